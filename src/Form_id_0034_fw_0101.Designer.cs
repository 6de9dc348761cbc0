namespace Caldelio
{
    partial class Form_id_0034_fw_0101
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CbOfflineSSR1 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR2 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR3 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR4 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR6 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR5 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR6 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR7 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR8 = new System.Windows.Forms.ComboBox();
            this.CbPWMTime = new System.Windows.Forms.ComboBox();
            this.CbStartSSR7 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR8 = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.TbAddress = new System.Windows.Forms.Label();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.GbOutputFunction = new System.Windows.Forms.GroupBox();
            this.GbSSROnTime = new System.Windows.Forms.GroupBox();
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.GbOfflineAction = new System.Windows.Forms.GroupBox();
            this.CbStartSSR1 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR2 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR3 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR4 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR5 = new System.Windows.Forms.ComboBox();
            this.GbRelay1 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay1 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay1 = new System.Windows.Forms.RadioButton();
            this.GbRelay2 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay2 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay2 = new System.Windows.Forms.RadioButton();
            this.GbRelay3 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay3 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay3 = new System.Windows.Forms.RadioButton();
            this.GbRelay4 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay4 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay4 = new System.Windows.Forms.RadioButton();
            this.GbRelay5 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay5 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay5 = new System.Windows.Forms.RadioButton();
            this.GbRelay6 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay6 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay6 = new System.Windows.Forms.RadioButton();
            this.GbRelay7 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay7 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay7 = new System.Windows.Forms.RadioButton();
            this.GbRelay8 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay8 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay8 = new System.Windows.Forms.RadioButton();
            this.CbOfflineTime = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime1 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime2 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime3 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime4 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime5 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime6 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime7 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime8 = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.BtSSR1 = new System.Windows.Forms.Button();
            this.BtSSR2 = new System.Windows.Forms.Button();
            this.BtSSR3 = new System.Windows.Forms.Button();
            this.BtSSR4 = new System.Windows.Forms.Button();
            this.BtSSR5 = new System.Windows.Forms.Button();
            this.BtSSR6 = new System.Windows.Forms.Button();
            this.BtSSR7 = new System.Windows.Forms.Button();
            this.BtSSR8 = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.GbRelay1.SuspendLayout();
            this.GbRelay2.SuspendLayout();
            this.GbRelay3.SuspendLayout();
            this.GbRelay4.SuspendLayout();
            this.GbRelay5.SuspendLayout();
            this.GbRelay6.SuspendLayout();
            this.GbRelay7.SuspendLayout();
            this.GbRelay8.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Text = "toolStripStatusINIT";
            // 
            // CbOfflineSSR1
            // 
            this.CbOfflineSSR1.Location = new System.Drawing.Point(12, 30);
            this.CbOfflineSSR1.Name = "CbOfflineSSR1";
            this.CbOfflineSSR1.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineSSR1.TabIndex = 2;
            this.CbOfflineSSR1.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR1_SelectedIndexChanged);
            // 
            // CbOfflineSSR2
            // 
            this.CbOfflineSSR2.Location = new System.Drawing.Point(172, 30);
            this.CbOfflineSSR2.Name = "CbOfflineSSR2";
            this.CbOfflineSSR2.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineSSR2.TabIndex = 3;
            this.CbOfflineSSR2.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR2_SelectedIndexChanged);
            // 
            // CbOfflineSSR3
            // 
            this.CbOfflineSSR3.Location = new System.Drawing.Point(332, 30);
            this.CbOfflineSSR3.Name = "CbOfflineSSR3";
            this.CbOfflineSSR3.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineSSR3.TabIndex = 4;
            this.CbOfflineSSR3.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR3_SelectedIndexChanged);
            // 
            // CbOfflineSSR4
            // 
            this.CbOfflineSSR4.Location = new System.Drawing.Point(492, 30);
            this.CbOfflineSSR4.Name = "CbOfflineSSR4";
            this.CbOfflineSSR4.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineSSR4.TabIndex = 5;
            this.CbOfflineSSR4.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR4_SelectedIndexChanged);
            // 
            // CbStartSSR6
            // 
            this.CbStartSSR6.Location = new System.Drawing.Point(652, 30);
            this.CbStartSSR6.Name = "CbStartSSR6";
            this.CbStartSSR6.Size = new System.Drawing.Size(150, 20);
            this.CbStartSSR6.TabIndex = 6;
            this.CbStartSSR6.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR6_SelectedIndexChanged);
            // 
            // CbOfflineSSR5
            // 
            this.CbOfflineSSR5.Location = new System.Drawing.Point(12, 56);
            this.CbOfflineSSR5.Name = "CbOfflineSSR5";
            this.CbOfflineSSR5.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineSSR5.TabIndex = 7;
            this.CbOfflineSSR5.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR5_SelectedIndexChanged);
            // 
            // CbOfflineSSR6
            // 
            this.CbOfflineSSR6.Location = new System.Drawing.Point(172, 56);
            this.CbOfflineSSR6.Name = "CbOfflineSSR6";
            this.CbOfflineSSR6.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineSSR6.TabIndex = 8;
            this.CbOfflineSSR6.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR6_SelectedIndexChanged);
            // 
            // CbOfflineSSR7
            // 
            this.CbOfflineSSR7.Location = new System.Drawing.Point(332, 56);
            this.CbOfflineSSR7.Name = "CbOfflineSSR7";
            this.CbOfflineSSR7.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineSSR7.TabIndex = 9;
            this.CbOfflineSSR7.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR7_SelectedIndexChanged);
            // 
            // CbOfflineSSR8
            // 
            this.CbOfflineSSR8.Location = new System.Drawing.Point(492, 56);
            this.CbOfflineSSR8.Name = "CbOfflineSSR8";
            this.CbOfflineSSR8.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineSSR8.TabIndex = 10;
            this.CbOfflineSSR8.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR8_SelectedIndexChanged);
            // 
            // CbPWMTime
            // 
            this.CbPWMTime.Location = new System.Drawing.Point(652, 56);
            this.CbPWMTime.Name = "CbPWMTime";
            this.CbPWMTime.Size = new System.Drawing.Size(150, 20);
            this.CbPWMTime.TabIndex = 11;
            this.CbPWMTime.SelectedIndexChanged += new System.EventHandler(this.CbPWMTime_SelectedIndexChanged);
            // 
            // CbStartSSR7
            // 
            this.CbStartSSR7.Location = new System.Drawing.Point(12, 82);
            this.CbStartSSR7.Name = "CbStartSSR7";
            this.CbStartSSR7.Size = new System.Drawing.Size(150, 20);
            this.CbStartSSR7.TabIndex = 12;
            this.CbStartSSR7.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR7_SelectedIndexChanged);
            // 
            // CbStartSSR8
            // 
            this.CbStartSSR8.Location = new System.Drawing.Point(172, 82);
            this.CbStartSSR8.Name = "CbStartSSR8";
            this.CbStartSSR8.Size = new System.Drawing.Size(150, 20);
            this.CbStartSSR8.TabIndex = 13;
            this.CbStartSSR8.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR8_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.CbNewAddress.Location = new System.Drawing.Point(332, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 14;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(492, 82);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 20);
            this.GbInitialization.TabIndex = 15;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(652, 82);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 16;
            this.TbFirmwareHex.Text = "TbFirmwareHex";
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(12, 108);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 17;
            this.LbFirmware.Text = "LbFirmware";
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(172, 108);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 18;
            this.LbModul.Text = "LbModul";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(332, 108);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 19;
            this.TbModulHexa.Text = "TbModulHexa";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(492, 108);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 20;
            this.TbAddress.Text = "TbAddress";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CbBaudrate.Location = new System.Drawing.Point(652, 108);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 21;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(12, 134);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 22;
            this.LbBaudrate.Text = "LbBaudrate";
            // 
            // GbOutputFunction
            // 
            this.GbOutputFunction.Location = new System.Drawing.Point(172, 134);
            this.GbOutputFunction.Name = "GbOutputFunction";
            this.GbOutputFunction.Size = new System.Drawing.Size(150, 20);
            this.GbOutputFunction.TabIndex = 23;
            this.GbOutputFunction.Text = "GbOutputFunction";
            // 
            // GbSSROnTime
            // 
            this.GbSSROnTime.Location = new System.Drawing.Point(332, 134);
            this.GbSSROnTime.Name = "GbSSROnTime";
            this.GbSSROnTime.Size = new System.Drawing.Size(150, 20);
            this.GbSSROnTime.TabIndex = 24;
            this.GbSSROnTime.Text = "GbSSROnTime";
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.Location = new System.Drawing.Point(492, 134);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(150, 20);
            this.GbDigitalOutputs.TabIndex = 25;
            this.GbDigitalOutputs.Text = "GbDigitalOutputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(652, 134);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 26;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(12, 160);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 27;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // GbOfflineAction
            // 
            this.GbOfflineAction.Location = new System.Drawing.Point(172, 160);
            this.GbOfflineAction.Name = "GbOfflineAction";
            this.GbOfflineAction.Size = new System.Drawing.Size(150, 20);
            this.GbOfflineAction.TabIndex = 28;
            this.GbOfflineAction.Text = "GbOfflineAction";
            // 
            // CbStartSSR1
            // 
            this.CbStartSSR1.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR1.Location = new System.Drawing.Point(332, 160);
            this.CbStartSSR1.Name = "CbStartSSR1";
            this.CbStartSSR1.Size = new System.Drawing.Size(150, 20);
            this.CbStartSSR1.TabIndex = 29;
            this.CbStartSSR1.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR1_SelectedIndexChanged);
            // 
            // CbStartSSR2
            // 
            this.CbStartSSR2.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR2.Location = new System.Drawing.Point(492, 160);
            this.CbStartSSR2.Name = "CbStartSSR2";
            this.CbStartSSR2.Size = new System.Drawing.Size(150, 20);
            this.CbStartSSR2.TabIndex = 30;
            this.CbStartSSR2.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR2_SelectedIndexChanged);
            // 
            // CbStartSSR3
            // 
            this.CbStartSSR3.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR3.Location = new System.Drawing.Point(652, 160);
            this.CbStartSSR3.Name = "CbStartSSR3";
            this.CbStartSSR3.Size = new System.Drawing.Size(150, 20);
            this.CbStartSSR3.TabIndex = 31;
            this.CbStartSSR3.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR3_SelectedIndexChanged);
            // 
            // CbStartSSR4
            // 
            this.CbStartSSR4.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR4.Location = new System.Drawing.Point(12, 186);
            this.CbStartSSR4.Name = "CbStartSSR4";
            this.CbStartSSR4.Size = new System.Drawing.Size(150, 20);
            this.CbStartSSR4.TabIndex = 32;
            this.CbStartSSR4.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR4_SelectedIndexChanged);
            // 
            // CbStartSSR5
            // 
            this.CbStartSSR5.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR5.Location = new System.Drawing.Point(172, 186);
            this.CbStartSSR5.Name = "CbStartSSR5";
            this.CbStartSSR5.Size = new System.Drawing.Size(150, 20);
            this.CbStartSSR5.TabIndex = 33;
            this.CbStartSSR5.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR5_SelectedIndexChanged);
            // 
            // GbRelay1
            // 
            this.GbRelay1.Controls.Add(this.RbPWMRelay1);
            this.GbRelay1.Controls.Add(this.RbSSRRelay1);
            this.GbRelay1.Location = new System.Drawing.Point(332, 186);
            this.GbRelay1.Name = "GbRelay1";
            this.GbRelay1.Size = new System.Drawing.Size(150, 48);
            this.GbRelay1.TabIndex = 34;
            this.GbRelay1.TabStop = false;
            this.GbRelay1.Text = "Relay 1";
            // 
            // RbPWMRelay1
            // 
            this.RbPWMRelay1.Location = new System.Drawing.Point(6, 12);
            this.RbPWMRelay1.Name = "RbPWMRelay1";
            this.RbPWMRelay1.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay1.TabIndex = 0;
            this.RbPWMRelay1.Text = "RbPWMRelay1";
            // 
            // RbSSRRelay1
            // 
            this.RbSSRRelay1.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay1.Name = "RbSSRRelay1";
            this.RbSSRRelay1.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay1.TabIndex = 1;
            this.RbSSRRelay1.Text = "RbSSRRelay1";
            // 
            // GbRelay2
            // 
            this.GbRelay2.Controls.Add(this.RbPWMRelay2);
            this.GbRelay2.Controls.Add(this.RbSSRRelay2);
            this.GbRelay2.Location = new System.Drawing.Point(492, 186);
            this.GbRelay2.Name = "GbRelay2";
            this.GbRelay2.Size = new System.Drawing.Size(150, 48);
            this.GbRelay2.TabIndex = 36;
            this.GbRelay2.TabStop = false;
            this.GbRelay2.Text = "Relay 2";
            // 
            // RbPWMRelay2
            // 
            this.RbPWMRelay2.Location = new System.Drawing.Point(6, 12);
            this.RbPWMRelay2.Name = "RbPWMRelay2";
            this.RbPWMRelay2.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay2.TabIndex = 0;
            this.RbPWMRelay2.Text = "RbPWMRelay2";
            // 
            // RbSSRRelay2
            // 
            this.RbSSRRelay2.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay2.Name = "RbSSRRelay2";
            this.RbSSRRelay2.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay2.TabIndex = 1;
            this.RbSSRRelay2.Text = "RbSSRRelay2";
            // 
            // GbRelay3
            // 
            this.GbRelay3.Controls.Add(this.RbPWMRelay3);
            this.GbRelay3.Controls.Add(this.RbSSRRelay3);
            this.GbRelay3.Location = new System.Drawing.Point(652, 186);
            this.GbRelay3.Name = "GbRelay3";
            this.GbRelay3.Size = new System.Drawing.Size(150, 48);
            this.GbRelay3.TabIndex = 38;
            this.GbRelay3.TabStop = false;
            this.GbRelay3.Text = "Relay 3";
            // 
            // RbPWMRelay3
            // 
            this.RbPWMRelay3.Location = new System.Drawing.Point(6, 12);
            this.RbPWMRelay3.Name = "RbPWMRelay3";
            this.RbPWMRelay3.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay3.TabIndex = 0;
            this.RbPWMRelay3.Text = "RbPWMRelay3";
            // 
            // RbSSRRelay3
            // 
            this.RbSSRRelay3.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay3.Name = "RbSSRRelay3";
            this.RbSSRRelay3.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay3.TabIndex = 1;
            this.RbSSRRelay3.Text = "RbSSRRelay3";
            // 
            // GbRelay4
            // 
            this.GbRelay4.Controls.Add(this.RbPWMRelay4);
            this.GbRelay4.Controls.Add(this.RbSSRRelay4);
            this.GbRelay4.Location = new System.Drawing.Point(12, 238);
            this.GbRelay4.Name = "GbRelay4";
            this.GbRelay4.Size = new System.Drawing.Size(150, 48);
            this.GbRelay4.TabIndex = 40;
            this.GbRelay4.TabStop = false;
            this.GbRelay4.Text = "Relay 4";
            // 
            // RbPWMRelay4
            // 
            this.RbPWMRelay4.Location = new System.Drawing.Point(6, 12);
            this.RbPWMRelay4.Name = "RbPWMRelay4";
            this.RbPWMRelay4.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay4.TabIndex = 0;
            this.RbPWMRelay4.Text = "RbPWMRelay4";
            // 
            // RbSSRRelay4
            // 
            this.RbSSRRelay4.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay4.Name = "RbSSRRelay4";
            this.RbSSRRelay4.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay4.TabIndex = 1;
            this.RbSSRRelay4.Text = "RbSSRRelay4";
            // 
            // GbRelay5
            // 
            this.GbRelay5.Controls.Add(this.RbPWMRelay5);
            this.GbRelay5.Controls.Add(this.RbSSRRelay5);
            this.GbRelay5.Location = new System.Drawing.Point(172, 238);
            this.GbRelay5.Name = "GbRelay5";
            this.GbRelay5.Size = new System.Drawing.Size(150, 48);
            this.GbRelay5.TabIndex = 42;
            this.GbRelay5.TabStop = false;
            this.GbRelay5.Text = "Relay 5";
            // 
            // RbPWMRelay5
            // 
            this.RbPWMRelay5.Location = new System.Drawing.Point(6, 12);
            this.RbPWMRelay5.Name = "RbPWMRelay5";
            this.RbPWMRelay5.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay5.TabIndex = 0;
            this.RbPWMRelay5.Text = "RbPWMRelay5";
            // 
            // RbSSRRelay5
            // 
            this.RbSSRRelay5.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay5.Name = "RbSSRRelay5";
            this.RbSSRRelay5.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay5.TabIndex = 1;
            this.RbSSRRelay5.Text = "RbSSRRelay5";
            // 
            // GbRelay6
            // 
            this.GbRelay6.Controls.Add(this.RbPWMRelay6);
            this.GbRelay6.Controls.Add(this.RbSSRRelay6);
            this.GbRelay6.Location = new System.Drawing.Point(332, 238);
            this.GbRelay6.Name = "GbRelay6";
            this.GbRelay6.Size = new System.Drawing.Size(150, 48);
            this.GbRelay6.TabIndex = 44;
            this.GbRelay6.TabStop = false;
            this.GbRelay6.Text = "Relay 6";
            // 
            // RbPWMRelay6
            // 
            this.RbPWMRelay6.Location = new System.Drawing.Point(6, 12);
            this.RbPWMRelay6.Name = "RbPWMRelay6";
            this.RbPWMRelay6.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay6.TabIndex = 0;
            this.RbPWMRelay6.Text = "RbPWMRelay6";
            // 
            // RbSSRRelay6
            // 
            this.RbSSRRelay6.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay6.Name = "RbSSRRelay6";
            this.RbSSRRelay6.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay6.TabIndex = 1;
            this.RbSSRRelay6.Text = "RbSSRRelay6";
            // 
            // GbRelay7
            // 
            this.GbRelay7.Controls.Add(this.RbPWMRelay7);
            this.GbRelay7.Controls.Add(this.RbSSRRelay7);
            this.GbRelay7.Location = new System.Drawing.Point(492, 238);
            this.GbRelay7.Name = "GbRelay7";
            this.GbRelay7.Size = new System.Drawing.Size(150, 48);
            this.GbRelay7.TabIndex = 46;
            this.GbRelay7.TabStop = false;
            this.GbRelay7.Text = "Relay 7";
            // 
            // RbPWMRelay7
            // 
            this.RbPWMRelay7.Location = new System.Drawing.Point(6, 12);
            this.RbPWMRelay7.Name = "RbPWMRelay7";
            this.RbPWMRelay7.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay7.TabIndex = 0;
            this.RbPWMRelay7.Text = "RbPWMRelay7";
            // 
            // RbSSRRelay7
            // 
            this.RbSSRRelay7.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay7.Name = "RbSSRRelay7";
            this.RbSSRRelay7.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay7.TabIndex = 1;
            this.RbSSRRelay7.Text = "RbSSRRelay7";
            // 
            // GbRelay8
            // 
            this.GbRelay8.Controls.Add(this.RbPWMRelay8);
            this.GbRelay8.Controls.Add(this.RbSSRRelay8);
            this.GbRelay8.Location = new System.Drawing.Point(652, 238);
            this.GbRelay8.Name = "GbRelay8";
            this.GbRelay8.Size = new System.Drawing.Size(150, 48);
            this.GbRelay8.TabIndex = 48;
            this.GbRelay8.TabStop = false;
            this.GbRelay8.Text = "Relay 8";
            // 
            // RbPWMRelay8
            // 
            this.RbPWMRelay8.Location = new System.Drawing.Point(6, 12);
            this.RbPWMRelay8.Name = "RbPWMRelay8";
            this.RbPWMRelay8.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay8.TabIndex = 0;
            this.RbPWMRelay8.Text = "RbPWMRelay8";
            // 
            // RbSSRRelay8
            // 
            this.RbSSRRelay8.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay8.Name = "RbSSRRelay8";
            this.RbSSRRelay8.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay8.TabIndex = 1;
            this.RbSSRRelay8.Text = "RbSSRRelay8";
            // 
            // CbOfflineTime
            // 
            this.CbOfflineTime.Location = new System.Drawing.Point(12, 212);
            this.CbOfflineTime.Name = "CbOfflineTime";
            this.CbOfflineTime.Size = new System.Drawing.Size(150, 20);
            this.CbOfflineTime.TabIndex = 50;
            // 
            // CbSSROnTime1
            // 
            this.CbSSROnTime1.Location = new System.Drawing.Point(172, 212);
            this.CbSSROnTime1.Name = "CbSSROnTime1";
            this.CbSSROnTime1.Size = new System.Drawing.Size(150, 20);
            this.CbSSROnTime1.TabIndex = 51;
            this.CbSSROnTime1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime1_KeyDown);
            this.CbSSROnTime1.Enter += new System.EventHandler(this.CbSSROnTime1_Enter);
            this.CbSSROnTime1.Leave += new System.EventHandler(this.CbSSROnTime1_Leave);
            // 
            // CbSSROnTime2
            // 
            this.CbSSROnTime2.Location = new System.Drawing.Point(12, 290);
            this.CbSSROnTime2.Name = "CbSSROnTime2";
            this.CbSSROnTime2.Size = new System.Drawing.Size(150, 20);
            this.CbSSROnTime2.TabIndex = 52;
            this.CbSSROnTime2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime2_KeyDown);
            this.CbSSROnTime2.Enter += new System.EventHandler(this.CbSSROnTime2_Enter);
            this.CbSSROnTime2.Leave += new System.EventHandler(this.CbSSROnTime2_Leave);
            // 
            // CbSSROnTime3
            // 
            this.CbSSROnTime3.Location = new System.Drawing.Point(172, 290);
            this.CbSSROnTime3.Name = "CbSSROnTime3";
            this.CbSSROnTime3.Size = new System.Drawing.Size(150, 20);
            this.CbSSROnTime3.TabIndex = 53;
            this.CbSSROnTime3.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime3_SelectedIndexChanged);
            this.CbSSROnTime3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime3_KeyDown);
            this.CbSSROnTime3.Enter += new System.EventHandler(this.CbSSROnTime3_Enter);
            this.CbSSROnTime3.Leave += new System.EventHandler(this.CbSSROnTime3_Leave);
            // 
            // CbSSROnTime4
            // 
            this.CbSSROnTime4.Location = new System.Drawing.Point(332, 290);
            this.CbSSROnTime4.Name = "CbSSROnTime4";
            this.CbSSROnTime4.Size = new System.Drawing.Size(150, 20);
            this.CbSSROnTime4.TabIndex = 54;
            this.CbSSROnTime4.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime4_SelectedIndexChanged);
            this.CbSSROnTime4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime4_KeyDown);
            this.CbSSROnTime4.Enter += new System.EventHandler(this.CbSSROnTime4_Enter);
            this.CbSSROnTime4.Leave += new System.EventHandler(this.CbSSROnTime4_Leave);
            // 
            // CbSSROnTime5
            // 
            this.CbSSROnTime5.Location = new System.Drawing.Point(492, 290);
            this.CbSSROnTime5.Name = "CbSSROnTime5";
            this.CbSSROnTime5.Size = new System.Drawing.Size(150, 20);
            this.CbSSROnTime5.TabIndex = 55;
            this.CbSSROnTime5.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime5_SelectedIndexChanged);
            this.CbSSROnTime5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime5_KeyDown);
            this.CbSSROnTime5.Enter += new System.EventHandler(this.CbSSROnTime5_Enter);
            this.CbSSROnTime5.Leave += new System.EventHandler(this.CbSSROnTime5_Leave);
            // 
            // CbSSROnTime6
            // 
            this.CbSSROnTime6.Location = new System.Drawing.Point(652, 290);
            this.CbSSROnTime6.Name = "CbSSROnTime6";
            this.CbSSROnTime6.Size = new System.Drawing.Size(150, 20);
            this.CbSSROnTime6.TabIndex = 56;
            this.CbSSROnTime6.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime6_SelectedIndexChanged);
            this.CbSSROnTime6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime6_KeyDown);
            this.CbSSROnTime6.Enter += new System.EventHandler(this.CbSSROnTime6_Enter);
            this.CbSSROnTime6.Leave += new System.EventHandler(this.CbSSROnTime6_Leave);
            // 
            // CbSSROnTime7
            // 
            this.CbSSROnTime7.Location = new System.Drawing.Point(12, 316);
            this.CbSSROnTime7.Name = "CbSSROnTime7";
            this.CbSSROnTime7.Size = new System.Drawing.Size(150, 20);
            this.CbSSROnTime7.TabIndex = 57;
            this.CbSSROnTime7.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime7_SelectedIndexChanged);
            this.CbSSROnTime7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime7_KeyDown);
            this.CbSSROnTime7.Enter += new System.EventHandler(this.CbSSROnTime7_Enter);
            this.CbSSROnTime7.Leave += new System.EventHandler(this.CbSSROnTime7_Leave);
            // 
            // CbSSROnTime8
            // 
            this.CbSSROnTime8.Location = new System.Drawing.Point(172, 316);
            this.CbSSROnTime8.Name = "CbSSROnTime8";
            this.CbSSROnTime8.Size = new System.Drawing.Size(150, 20);
            this.CbSSROnTime8.TabIndex = 58;
            this.CbSSROnTime8.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime8_SelectedIndexChanged);
            this.CbSSROnTime8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime8_KeyDown);
            this.CbSSROnTime8.Enter += new System.EventHandler(this.CbSSROnTime8_Enter);
            this.CbSSROnTime8.Leave += new System.EventHandler(this.CbSSROnTime8_Leave);
            // 
            // BtSSR1
            // 
            this.BtSSR1.Location = new System.Drawing.Point(332, 316);
            this.BtSSR1.Name = "BtSSR1";
            this.BtSSR1.Size = new System.Drawing.Size(150, 20);
            this.BtSSR1.TabIndex = 59;
            this.BtSSR1.Text = "BtSSR1";
            this.BtSSR1.Click += new System.EventHandler(this.BtSSR1_Click);
            // 
            // BtSSR2
            // 
            this.BtSSR2.Location = new System.Drawing.Point(492, 316);
            this.BtSSR2.Name = "BtSSR2";
            this.BtSSR2.Size = new System.Drawing.Size(150, 20);
            this.BtSSR2.TabIndex = 60;
            this.BtSSR2.Text = "BtSSR2";
            this.BtSSR2.Click += new System.EventHandler(this.BtSSR2_Click);
            // 
            // BtSSR3
            // 
            this.BtSSR3.Location = new System.Drawing.Point(652, 316);
            this.BtSSR3.Name = "BtSSR3";
            this.BtSSR3.Size = new System.Drawing.Size(150, 20);
            this.BtSSR3.TabIndex = 61;
            this.BtSSR3.Text = "BtSSR3";
            this.BtSSR3.Click += new System.EventHandler(this.BtSSR3_Click);
            // 
            // BtSSR4
            // 
            this.BtSSR4.Location = new System.Drawing.Point(12, 342);
            this.BtSSR4.Name = "BtSSR4";
            this.BtSSR4.Size = new System.Drawing.Size(150, 20);
            this.BtSSR4.TabIndex = 62;
            this.BtSSR4.Text = "BtSSR4";
            this.BtSSR4.Click += new System.EventHandler(this.BtSSR4_Click);
            // 
            // BtSSR5
            // 
            this.BtSSR5.Location = new System.Drawing.Point(172, 342);
            this.BtSSR5.Name = "BtSSR5";
            this.BtSSR5.Size = new System.Drawing.Size(150, 20);
            this.BtSSR5.TabIndex = 63;
            this.BtSSR5.Text = "BtSSR5";
            this.BtSSR5.Click += new System.EventHandler(this.BtSSR5_Click);
            // 
            // BtSSR6
            // 
            this.BtSSR6.Location = new System.Drawing.Point(332, 342);
            this.BtSSR6.Name = "BtSSR6";
            this.BtSSR6.Size = new System.Drawing.Size(150, 20);
            this.BtSSR6.TabIndex = 64;
            this.BtSSR6.Text = "BtSSR6";
            this.BtSSR6.Click += new System.EventHandler(this.BtSSR6_Click);
            // 
            // BtSSR7
            // 
            this.BtSSR7.Location = new System.Drawing.Point(492, 342);
            this.BtSSR7.Name = "BtSSR7";
            this.BtSSR7.Size = new System.Drawing.Size(150, 20);
            this.BtSSR7.TabIndex = 65;
            this.BtSSR7.Text = "BtSSR7";
            this.BtSSR7.Click += new System.EventHandler(this.BtSSR7_Click);
            // 
            // BtSSR8
            // 
            this.BtSSR8.Location = new System.Drawing.Point(652, 342);
            this.BtSSR8.Name = "BtSSR8";
            this.BtSSR8.Size = new System.Drawing.Size(150, 20);
            this.BtSSR8.TabIndex = 66;
            this.BtSSR8.Text = "BtSSR8";
            this.BtSSR8.Click += new System.EventHandler(this.BtSSR8_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(12, 368);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 67;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(332, 368);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 69;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(172, 368);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 68;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // toolTip1
            // 
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // Form_id_0034_fw_0101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(824, 424);
            this.Controls.Add(this.CbOfflineSSR1);
            this.Controls.Add(this.CbOfflineSSR2);
            this.Controls.Add(this.CbOfflineSSR3);
            this.Controls.Add(this.CbOfflineSSR4);
            this.Controls.Add(this.CbStartSSR6);
            this.Controls.Add(this.CbOfflineSSR5);
            this.Controls.Add(this.CbOfflineSSR6);
            this.Controls.Add(this.CbOfflineSSR7);
            this.Controls.Add(this.CbOfflineSSR8);
            this.Controls.Add(this.CbPWMTime);
            this.Controls.Add(this.CbStartSSR7);
            this.Controls.Add(this.CbStartSSR8);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.GbOutputFunction);
            this.Controls.Add(this.GbSSROnTime);
            this.Controls.Add(this.GbDigitalOutputs);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.GbOfflineAction);
            this.Controls.Add(this.CbStartSSR1);
            this.Controls.Add(this.CbStartSSR2);
            this.Controls.Add(this.CbStartSSR3);
            this.Controls.Add(this.CbStartSSR4);
            this.Controls.Add(this.CbStartSSR5);
            this.Controls.Add(this.GbRelay1);
            this.Controls.Add(this.GbRelay2);
            this.Controls.Add(this.GbRelay3);
            this.Controls.Add(this.GbRelay4);
            this.Controls.Add(this.GbRelay5);
            this.Controls.Add(this.GbRelay6);
            this.Controls.Add(this.GbRelay7);
            this.Controls.Add(this.GbRelay8);
            this.Controls.Add(this.CbOfflineTime);
            this.Controls.Add(this.CbSSROnTime1);
            this.Controls.Add(this.CbSSROnTime2);
            this.Controls.Add(this.CbSSROnTime3);
            this.Controls.Add(this.CbSSROnTime4);
            this.Controls.Add(this.CbSSROnTime5);
            this.Controls.Add(this.CbSSROnTime6);
            this.Controls.Add(this.CbSSROnTime7);
            this.Controls.Add(this.CbSSROnTime8);
            this.Controls.Add(this.BtSSR1);
            this.Controls.Add(this.BtSSR2);
            this.Controls.Add(this.BtSSR3);
            this.Controls.Add(this.BtSSR4);
            this.Controls.Add(this.BtSSR5);
            this.Controls.Add(this.BtSSR6);
            this.Controls.Add(this.BtSSR7);
            this.Controls.Add(this.BtSSR8);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_id_0034_fw_0101";
            this.Text = "Form_id_0034_fw_0101";
            this.Load += new System.EventHandler(this.Form300_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form300_FormClosed);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form300_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.GbRelay1.ResumeLayout(false);
            this.GbRelay2.ResumeLayout(false);
            this.GbRelay3.ResumeLayout(false);
            this.GbRelay4.ResumeLayout(false);
            this.GbRelay5.ResumeLayout(false);
            this.GbRelay6.ResumeLayout(false);
            this.GbRelay7.ResumeLayout(false);
            this.GbRelay8.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox GbRelay1;
        private System.Windows.Forms.GroupBox GbRelay2;
        private System.Windows.Forms.GroupBox GbRelay3;
        private System.Windows.Forms.GroupBox GbRelay4;
        private System.Windows.Forms.GroupBox GbRelay5;
        private System.Windows.Forms.GroupBox GbRelay6;
        private System.Windows.Forms.GroupBox GbRelay7;
        private System.Windows.Forms.GroupBox GbRelay8;

        private System.Windows.Forms.ComboBox CbOfflineSSR1;
        private System.Windows.Forms.ComboBox CbOfflineSSR2;
        private System.Windows.Forms.ComboBox CbOfflineSSR3;
        private System.Windows.Forms.ComboBox CbOfflineSSR4;
        private System.Windows.Forms.ComboBox CbStartSSR6;
        private System.Windows.Forms.ComboBox CbOfflineSSR5;
        private System.Windows.Forms.ComboBox CbOfflineSSR6;
        private System.Windows.Forms.ComboBox CbOfflineSSR7;
        private System.Windows.Forms.ComboBox CbOfflineSSR8;
        private System.Windows.Forms.ComboBox CbPWMTime;
        private System.Windows.Forms.ComboBox CbStartSSR7;
        private System.Windows.Forms.ComboBox CbStartSSR8;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.GroupBox GbOutputFunction;
        private System.Windows.Forms.GroupBox GbSSROnTime;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.GroupBox GbOfflineAction;
        private System.Windows.Forms.ComboBox CbStartSSR1;
        private System.Windows.Forms.ComboBox CbStartSSR2;
        private System.Windows.Forms.ComboBox CbStartSSR3;
        private System.Windows.Forms.ComboBox CbStartSSR4;
        private System.Windows.Forms.ComboBox CbStartSSR5;
        private System.Windows.Forms.RadioButton RbPWMRelay1;
        private System.Windows.Forms.RadioButton RbSSRRelay1;
        private System.Windows.Forms.RadioButton RbPWMRelay2;
        private System.Windows.Forms.RadioButton RbSSRRelay2;
        private System.Windows.Forms.RadioButton RbPWMRelay3;
        private System.Windows.Forms.RadioButton RbSSRRelay3;
        private System.Windows.Forms.RadioButton RbPWMRelay4;
        private System.Windows.Forms.RadioButton RbSSRRelay4;
        private System.Windows.Forms.RadioButton RbPWMRelay5;
        private System.Windows.Forms.RadioButton RbSSRRelay5;
        private System.Windows.Forms.RadioButton RbPWMRelay6;
        private System.Windows.Forms.RadioButton RbSSRRelay6;
        private System.Windows.Forms.RadioButton RbPWMRelay7;
        private System.Windows.Forms.RadioButton RbSSRRelay7;
        private System.Windows.Forms.RadioButton RbPWMRelay8;
        private System.Windows.Forms.RadioButton RbSSRRelay8;
        private System.Windows.Forms.ComboBox CbOfflineTime;
        private System.Windows.Forms.ComboBox CbSSROnTime1;
        private System.Windows.Forms.ComboBox CbSSROnTime2;
        private System.Windows.Forms.ComboBox CbSSROnTime3;
        private System.Windows.Forms.ComboBox CbSSROnTime4;
        private System.Windows.Forms.ComboBox CbSSROnTime5;
        private System.Windows.Forms.ComboBox CbSSROnTime6;
        private System.Windows.Forms.ComboBox CbSSROnTime7;
        private System.Windows.Forms.ComboBox CbSSROnTime8;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.Button BtSSR1;
        private System.Windows.Forms.Button BtSSR2;
        private System.Windows.Forms.Button BtSSR3;
        private System.Windows.Forms.Button BtSSR4;
        private System.Windows.Forms.Button BtSSR5;
        private System.Windows.Forms.Button BtSSR6;
        private System.Windows.Forms.Button BtSSR7;
        private System.Windows.Forms.Button BtSSR8;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
            private bool allowwrite;
        public string lastvalue;
}
}
