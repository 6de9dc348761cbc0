namespace Caldelio
{
    partial class Form_id_F009_fw_0105
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GBsettings = new System.Windows.Forms.GroupBox();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.napisAdress = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.LBnewadress = new System.Windows.Forms.Label();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BTinitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.CBofflineactiontime = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc1 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc1 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc2 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc2 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc3 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc3 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc4 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc4 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc5 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc5 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc6 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc6 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc7 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc7 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc8 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc8 = new System.Windows.Forms.ComboBox();
            this.GbDigitalOutputs1 = new System.Windows.Forms.GroupBox();
            this.BToc8 = new System.Windows.Forms.Button();
            this.BToc5 = new System.Windows.Forms.Button();
            this.BToc7 = new System.Windows.Forms.Button();
            this.BToc2 = new System.Windows.Forms.Button();
            this.BToc6 = new System.Windows.Forms.Button();
            this.BToc1 = new System.Windows.Forms.Button();
            this.BToc3 = new System.Windows.Forms.Button();
            this.BToc4 = new System.Windows.Forms.Button();
            this.BToc10 = new System.Windows.Forms.Button();
            this.BToc9 = new System.Windows.Forms.Button();
            this.BToc11 = new System.Windows.Forms.Button();
            this.BToc12 = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.CBofflineactionoc9 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc10 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc11 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc12 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc9 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc10 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc11 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc12 = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.GbDigitalOutputs2 = new System.Windows.Forms.GroupBox();
            this.BToc24 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.BToc21 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.BToc23 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.BToc18 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.BToc22 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.BToc17 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.BToc19 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.BToc20 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.CBStartactionoc17 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc18 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc24 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc17 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc19 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc23 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc18 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc22 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc19 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc20 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc21 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc20 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc21 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc22 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc23 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc24 = new System.Windows.Forms.ComboBox();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BToc16 = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.BToc13 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.BToc15 = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.BToc14 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.CBStartactionoc16 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc15 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc14 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc13 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc13 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc14 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc15 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc16 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc35 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc34 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc33 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc33 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc34 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc35 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc25 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc26 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc25 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc32 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc27 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc26 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc31 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc27 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc30 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc28 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc28 = new System.Windows.Forms.ComboBox();
            this.CBStartactionoc29 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc29 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc30 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc31 = new System.Windows.Forms.ComboBox();
            this.CBofflineactionoc32 = new System.Windows.Forms.ComboBox();
            this.BToc35 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.BToc34 = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.BToc33 = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.BToc32 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.BToc29 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.BToc31 = new System.Windows.Forms.Button();
            this.BToc26 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.BToc30 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.BToc25 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.BToc27 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.BToc28 = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GBsettings.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.GbDigitalOutputs1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.GbDigitalOutputs2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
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
            this.sWResetToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.mainToolStripMenuItem.Text = "Main";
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
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sWResetToolStripMenuItem.Text = "SW reset";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 17);
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusINIT.Text = "toolStripStatusINIT";
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusEEPROMWRITE.Text = "toolStripStatusEEPROMWRITE";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "saveFileDialog1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            // 
            // GBsettings
            // 
            this.GBsettings.Location = new System.Drawing.Point(8, 28);
            this.GBsettings.Name = "GBsettings";
            this.GBsettings.Size = new System.Drawing.Size(124, 23);
            this.GBsettings.TabIndex = 2;
            this.GBsettings.Text = "GBsettings";
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(138, 28);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(124, 23);
            this.BtWriteAllToEeprom.TabIndex = 3;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BTwritetoeeprom_Click);
            // 
            // napisAdress
            // 
            this.napisAdress.Location = new System.Drawing.Point(268, 28);
            this.napisAdress.Name = "napisAdress";
            this.napisAdress.Size = new System.Drawing.Size(124, 20);
            this.napisAdress.TabIndex = 4;
            this.napisAdress.Text = "napisAdress";
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(398, 28);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(124, 20);
            this.LbFirmware.TabIndex = 5;
            this.LbFirmware.Text = "LbFirmware";
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(528, 28);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(124, 20);
            this.LbModul.TabIndex = 6;
            this.LbModul.Text = "LbModul";
            // 
            // LBnewadress
            // 
            this.LBnewadress.Location = new System.Drawing.Point(658, 28);
            this.LBnewadress.Name = "LBnewadress";
            this.LBnewadress.Size = new System.Drawing.Size(124, 20);
            this.LBnewadress.TabIndex = 7;
            this.LBnewadress.Text = "LBnewadress";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(8, 54);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(124, 21);
            this.CbNewAddress.TabIndex = 8;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CBnewadress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CBnewadress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBnewadress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CBnewadress_Leave);
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(138, 54);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(124, 21);
            this.CbBaudrate.TabIndex = 9;
            this.CbBaudrate.FormattingEnabled = true;
            this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(268, 54);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(124, 20);
            this.LbBaudrate.TabIndex = 10;
            this.LbBaudrate.Text = "LbBaudrate";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(398, 54);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(124, 23);
            this.GbInitialization.TabIndex = 11;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // BTinitialization
            // 
            this.BTinitialization.Location = new System.Drawing.Point(528, 54);
            this.BTinitialization.Name = "BTinitialization";
            this.BTinitialization.Size = new System.Drawing.Size(124, 23);
            this.BTinitialization.TabIndex = 12;
            this.BTinitialization.Text = "BTinitialization";
            this.BTinitialization.UseVisualStyleBackColor = true;
            this.BTinitialization.Click += new System.EventHandler(this.BTinitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(658, 54);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(124, 20);
            this.TbInitialization.TabIndex = 13;
            // 
            // CBofflineactiontime
            // 
            this.CBofflineactiontime.Location = new System.Drawing.Point(8, 80);
            this.CBofflineactiontime.Name = "CBofflineactiontime";
            this.CBofflineactiontime.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactiontime.TabIndex = 14;
            this.CBofflineactiontime.FormattingEnabled = true;
            this.CBofflineactiontime.Items.AddRange(new object[] {
            "1"});
            this.CBofflineactiontime.SelectedIndexChanged += new System.EventHandler(this.CBofflineactiontime_SelectedIndexChanged);
            this.CBofflineactiontime.Enter += new System.EventHandler(this.CBofflineactiontime_Enter);
            this.CBofflineactiontime.Leave += new System.EventHandler(this.CBofflineactiontime_Leave);
            this.CBofflineactiontime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBofflineactiontime_KeyDown);
            // 
            // CBStartactionoc1
            // 
            this.CBStartactionoc1.Location = new System.Drawing.Point(138, 80);
            this.CBStartactionoc1.Name = "CBStartactionoc1";
            this.CBStartactionoc1.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc1.TabIndex = 15;
            this.CBStartactionoc1.FormattingEnabled = true;
            this.CBStartactionoc1.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc1.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc1_SelectedIndexChanged);
            // 
            // CBofflineactionoc1
            // 
            this.CBofflineactionoc1.Location = new System.Drawing.Point(268, 80);
            this.CBofflineactionoc1.Name = "CBofflineactionoc1";
            this.CBofflineactionoc1.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc1.TabIndex = 16;
            this.CBofflineactionoc1.FormattingEnabled = true;
            this.CBofflineactionoc1.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc1.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc1_SelectedIndexChanged);
            // 
            // CBStartactionoc2
            // 
            this.CBStartactionoc2.Location = new System.Drawing.Point(398, 80);
            this.CBStartactionoc2.Name = "CBStartactionoc2";
            this.CBStartactionoc2.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc2.TabIndex = 17;
            this.CBStartactionoc2.FormattingEnabled = true;
            this.CBStartactionoc2.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc2.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc2_SelectedIndexChanged);
            // 
            // CBofflineactionoc2
            // 
            this.CBofflineactionoc2.Location = new System.Drawing.Point(528, 80);
            this.CBofflineactionoc2.Name = "CBofflineactionoc2";
            this.CBofflineactionoc2.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc2.TabIndex = 18;
            this.CBofflineactionoc2.FormattingEnabled = true;
            this.CBofflineactionoc2.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc2.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc2_SelectedIndexChanged);
            // 
            // CBStartactionoc3
            // 
            this.CBStartactionoc3.Location = new System.Drawing.Point(658, 80);
            this.CBStartactionoc3.Name = "CBStartactionoc3";
            this.CBStartactionoc3.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc3.TabIndex = 19;
            this.CBStartactionoc3.FormattingEnabled = true;
            this.CBStartactionoc3.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc3.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc3_SelectedIndexChanged);
            // 
            // CBofflineactionoc3
            // 
            this.CBofflineactionoc3.Location = new System.Drawing.Point(8, 106);
            this.CBofflineactionoc3.Name = "CBofflineactionoc3";
            this.CBofflineactionoc3.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc3.TabIndex = 20;
            this.CBofflineactionoc3.FormattingEnabled = true;
            this.CBofflineactionoc3.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc3.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc3_SelectedIndexChanged);
            // 
            // CBStartactionoc4
            // 
            this.CBStartactionoc4.Location = new System.Drawing.Point(138, 106);
            this.CBStartactionoc4.Name = "CBStartactionoc4";
            this.CBStartactionoc4.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc4.TabIndex = 21;
            this.CBStartactionoc4.FormattingEnabled = true;
            this.CBStartactionoc4.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc4.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc4_SelectedIndexChanged);
            // 
            // CBofflineactionoc4
            // 
            this.CBofflineactionoc4.Location = new System.Drawing.Point(268, 106);
            this.CBofflineactionoc4.Name = "CBofflineactionoc4";
            this.CBofflineactionoc4.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc4.TabIndex = 22;
            this.CBofflineactionoc4.FormattingEnabled = true;
            this.CBofflineactionoc4.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc4.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc4_SelectedIndexChanged);
            // 
            // CBStartactionoc5
            // 
            this.CBStartactionoc5.Location = new System.Drawing.Point(398, 106);
            this.CBStartactionoc5.Name = "CBStartactionoc5";
            this.CBStartactionoc5.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc5.TabIndex = 23;
            this.CBStartactionoc5.FormattingEnabled = true;
            this.CBStartactionoc5.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc5.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc5_SelectedIndexChanged);
            // 
            // CBofflineactionoc5
            // 
            this.CBofflineactionoc5.Location = new System.Drawing.Point(528, 106);
            this.CBofflineactionoc5.Name = "CBofflineactionoc5";
            this.CBofflineactionoc5.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc5.TabIndex = 24;
            this.CBofflineactionoc5.FormattingEnabled = true;
            this.CBofflineactionoc5.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc5.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc5_SelectedIndexChanged);
            // 
            // CBStartactionoc6
            // 
            this.CBStartactionoc6.Location = new System.Drawing.Point(658, 106);
            this.CBStartactionoc6.Name = "CBStartactionoc6";
            this.CBStartactionoc6.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc6.TabIndex = 25;
            this.CBStartactionoc6.FormattingEnabled = true;
            this.CBStartactionoc6.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc6.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc6_SelectedIndexChanged);
            // 
            // CBofflineactionoc6
            // 
            this.CBofflineactionoc6.Location = new System.Drawing.Point(8, 132);
            this.CBofflineactionoc6.Name = "CBofflineactionoc6";
            this.CBofflineactionoc6.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc6.TabIndex = 26;
            this.CBofflineactionoc6.FormattingEnabled = true;
            this.CBofflineactionoc6.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc6.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc6_SelectedIndexChanged);
            // 
            // CBStartactionoc7
            // 
            this.CBStartactionoc7.Location = new System.Drawing.Point(138, 132);
            this.CBStartactionoc7.Name = "CBStartactionoc7";
            this.CBStartactionoc7.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc7.TabIndex = 27;
            this.CBStartactionoc7.FormattingEnabled = true;
            this.CBStartactionoc7.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc7.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc7_SelectedIndexChanged);
            // 
            // CBofflineactionoc7
            // 
            this.CBofflineactionoc7.Location = new System.Drawing.Point(268, 132);
            this.CBofflineactionoc7.Name = "CBofflineactionoc7";
            this.CBofflineactionoc7.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc7.TabIndex = 28;
            this.CBofflineactionoc7.FormattingEnabled = true;
            this.CBofflineactionoc7.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc7.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc7_SelectedIndexChanged);
            // 
            // CBStartactionoc8
            // 
            this.CBStartactionoc8.Location = new System.Drawing.Point(398, 132);
            this.CBStartactionoc8.Name = "CBStartactionoc8";
            this.CBStartactionoc8.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc8.TabIndex = 29;
            this.CBStartactionoc8.FormattingEnabled = true;
            this.CBStartactionoc8.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc8.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc8_SelectedIndexChanged);
            // 
            // CBofflineactionoc8
            // 
            this.CBofflineactionoc8.Location = new System.Drawing.Point(528, 132);
            this.CBofflineactionoc8.Name = "CBofflineactionoc8";
            this.CBofflineactionoc8.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc8.TabIndex = 30;
            this.CBofflineactionoc8.FormattingEnabled = true;
            this.CBofflineactionoc8.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc8.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc8_SelectedIndexChanged);
            // 
            // GbDigitalOutputs1
            // 
            this.GbDigitalOutputs1.Location = new System.Drawing.Point(658, 132);
            this.GbDigitalOutputs1.Name = "GbDigitalOutputs1";
            this.GbDigitalOutputs1.Size = new System.Drawing.Size(124, 23);
            this.GbDigitalOutputs1.TabIndex = 31;
            this.GbDigitalOutputs1.Text = "GbDigitalOutputs1";
            // 
            // BToc8
            // 
            this.BToc8.Location = new System.Drawing.Point(8, 158);
            this.BToc8.Name = "BToc8";
            this.BToc8.Size = new System.Drawing.Size(124, 23);
            this.BToc8.TabIndex = 32;
            this.BToc8.Text = "BToc8";
            this.BToc8.UseVisualStyleBackColor = true;
            this.BToc8.Click += new System.EventHandler(this.BToc8_Click);
            // 
            // BToc5
            // 
            this.BToc5.Location = new System.Drawing.Point(138, 158);
            this.BToc5.Name = "BToc5";
            this.BToc5.Size = new System.Drawing.Size(124, 23);
            this.BToc5.TabIndex = 33;
            this.BToc5.Text = "BToc5";
            this.BToc5.UseVisualStyleBackColor = true;
            this.BToc5.Click += new System.EventHandler(this.BToc5_Click);
            // 
            // BToc7
            // 
            this.BToc7.Location = new System.Drawing.Point(268, 158);
            this.BToc7.Name = "BToc7";
            this.BToc7.Size = new System.Drawing.Size(124, 23);
            this.BToc7.TabIndex = 34;
            this.BToc7.Text = "BToc7";
            this.BToc7.UseVisualStyleBackColor = true;
            this.BToc7.Click += new System.EventHandler(this.BToc7_Click);
            // 
            // BToc2
            // 
            this.BToc2.Location = new System.Drawing.Point(398, 158);
            this.BToc2.Name = "BToc2";
            this.BToc2.Size = new System.Drawing.Size(124, 23);
            this.BToc2.TabIndex = 35;
            this.BToc2.Text = "BToc2";
            this.BToc2.UseVisualStyleBackColor = true;
            this.BToc2.Click += new System.EventHandler(this.BToc2_Click);
            // 
            // BToc6
            // 
            this.BToc6.Location = new System.Drawing.Point(528, 158);
            this.BToc6.Name = "BToc6";
            this.BToc6.Size = new System.Drawing.Size(124, 23);
            this.BToc6.TabIndex = 36;
            this.BToc6.Text = "BToc6";
            this.BToc6.UseVisualStyleBackColor = true;
            this.BToc6.Click += new System.EventHandler(this.BToc6_Click);
            // 
            // BToc1
            // 
            this.BToc1.Location = new System.Drawing.Point(658, 158);
            this.BToc1.Name = "BToc1";
            this.BToc1.Size = new System.Drawing.Size(124, 23);
            this.BToc1.TabIndex = 37;
            this.BToc1.Text = "BToc1";
            this.BToc1.UseVisualStyleBackColor = true;
            this.BToc1.Click += new System.EventHandler(this.BToc1_Click);
            // 
            // BToc3
            // 
            this.BToc3.Location = new System.Drawing.Point(8, 184);
            this.BToc3.Name = "BToc3";
            this.BToc3.Size = new System.Drawing.Size(124, 23);
            this.BToc3.TabIndex = 38;
            this.BToc3.Text = "BToc3";
            this.BToc3.UseVisualStyleBackColor = true;
            this.BToc3.Click += new System.EventHandler(this.BToc3_Click);
            // 
            // BToc4
            // 
            this.BToc4.Location = new System.Drawing.Point(138, 184);
            this.BToc4.Name = "BToc4";
            this.BToc4.Size = new System.Drawing.Size(124, 23);
            this.BToc4.TabIndex = 39;
            this.BToc4.Text = "BToc4";
            this.BToc4.UseVisualStyleBackColor = true;
            this.BToc4.Click += new System.EventHandler(this.BToc4_Click);
            // 
            // BToc10
            // 
            this.BToc10.Location = new System.Drawing.Point(268, 184);
            this.BToc10.Name = "BToc10";
            this.BToc10.Size = new System.Drawing.Size(124, 23);
            this.BToc10.TabIndex = 40;
            this.BToc10.Text = "BToc10";
            this.BToc10.UseVisualStyleBackColor = true;
            this.BToc10.Click += new System.EventHandler(this.BToc10_Click);
            // 
            // BToc9
            // 
            this.BToc9.Location = new System.Drawing.Point(398, 184);
            this.BToc9.Name = "BToc9";
            this.BToc9.Size = new System.Drawing.Size(124, 23);
            this.BToc9.TabIndex = 41;
            this.BToc9.Text = "BToc9";
            this.BToc9.UseVisualStyleBackColor = true;
            this.BToc9.Click += new System.EventHandler(this.BToc9_Click);
            // 
            // BToc11
            // 
            this.BToc11.Location = new System.Drawing.Point(528, 184);
            this.BToc11.Name = "BToc11";
            this.BToc11.Size = new System.Drawing.Size(124, 23);
            this.BToc11.TabIndex = 42;
            this.BToc11.Text = "BToc11";
            this.BToc11.UseVisualStyleBackColor = true;
            this.BToc11.Click += new System.EventHandler(this.BToc11_Click);
            // 
            // BToc12
            // 
            this.BToc12.Location = new System.Drawing.Point(658, 184);
            this.BToc12.Name = "BToc12";
            this.BToc12.Size = new System.Drawing.Size(124, 23);
            this.BToc12.TabIndex = 43;
            this.BToc12.Text = "BToc12";
            this.BToc12.UseVisualStyleBackColor = true;
            this.BToc12.Click += new System.EventHandler(this.BToc12_Click);
            // 
            // CBofflineactionoc9
            // 
            this.CBofflineactionoc9.Location = new System.Drawing.Point(8, 210);
            this.CBofflineactionoc9.Name = "CBofflineactionoc9";
            this.CBofflineactionoc9.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc9.TabIndex = 44;
            this.CBofflineactionoc9.FormattingEnabled = true;
            this.CBofflineactionoc9.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc9.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc9_SelectedIndexChanged);
            // 
            // CBofflineactionoc10
            // 
            this.CBofflineactionoc10.Location = new System.Drawing.Point(138, 210);
            this.CBofflineactionoc10.Name = "CBofflineactionoc10";
            this.CBofflineactionoc10.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc10.TabIndex = 45;
            this.CBofflineactionoc10.FormattingEnabled = true;
            this.CBofflineactionoc10.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc10.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc10_SelectedIndexChanged);
            // 
            // CBofflineactionoc11
            // 
            this.CBofflineactionoc11.Location = new System.Drawing.Point(268, 210);
            this.CBofflineactionoc11.Name = "CBofflineactionoc11";
            this.CBofflineactionoc11.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc11.TabIndex = 46;
            this.CBofflineactionoc11.FormattingEnabled = true;
            this.CBofflineactionoc11.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc11.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc11_SelectedIndexChanged);
            // 
            // CBofflineactionoc12
            // 
            this.CBofflineactionoc12.Location = new System.Drawing.Point(398, 210);
            this.CBofflineactionoc12.Name = "CBofflineactionoc12";
            this.CBofflineactionoc12.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc12.TabIndex = 47;
            this.CBofflineactionoc12.FormattingEnabled = true;
            this.CBofflineactionoc12.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc12.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc12_SelectedIndexChanged);
            // 
            // CBStartactionoc9
            // 
            this.CBStartactionoc9.Location = new System.Drawing.Point(528, 210);
            this.CBStartactionoc9.Name = "CBStartactionoc9";
            this.CBStartactionoc9.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc9.TabIndex = 48;
            this.CBStartactionoc9.FormattingEnabled = true;
            this.CBStartactionoc9.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc9.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc9_SelectedIndexChanged);
            // 
            // CBStartactionoc10
            // 
            this.CBStartactionoc10.Location = new System.Drawing.Point(658, 210);
            this.CBStartactionoc10.Name = "CBStartactionoc10";
            this.CBStartactionoc10.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc10.TabIndex = 49;
            this.CBStartactionoc10.FormattingEnabled = true;
            this.CBStartactionoc10.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc10.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc10_SelectedIndexChanged);
            // 
            // CBStartactionoc11
            // 
            this.CBStartactionoc11.Location = new System.Drawing.Point(8, 236);
            this.CBStartactionoc11.Name = "CBStartactionoc11";
            this.CBStartactionoc11.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc11.TabIndex = 50;
            this.CBStartactionoc11.FormattingEnabled = true;
            this.CBStartactionoc11.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc11.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc11_SelectedIndexChanged);
            // 
            // CBStartactionoc12
            // 
            this.CBStartactionoc12.Location = new System.Drawing.Point(138, 236);
            this.CBStartactionoc12.Name = "CBStartactionoc12";
            this.CBStartactionoc12.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc12.TabIndex = 51;
            this.CBStartactionoc12.FormattingEnabled = true;
            this.CBStartactionoc12.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc12.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc12_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(268, 236);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(124, 23);
            this.groupBox3.TabIndex = 52;
            this.groupBox3.Text = "groupBox3";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(398, 236);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(124, 20);
            this.label17.TabIndex = 53;
            this.label17.Text = "label17";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(528, 236);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 20);
            this.label15.TabIndex = 54;
            this.label15.Text = "label15";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(658, 236);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 20);
            this.label18.TabIndex = 55;
            this.label18.Text = "label18";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 262);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(124, 20);
            this.label22.TabIndex = 56;
            this.label22.Text = "label22";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(138, 262);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(124, 20);
            this.label19.TabIndex = 57;
            this.label19.Text = "label19";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(268, 262);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 20);
            this.label30.TabIndex = 58;
            this.label30.Text = "label30";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(398, 262);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(124, 20);
            this.label16.TabIndex = 59;
            this.label16.Text = "label16";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(528, 262);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(124, 20);
            this.label31.TabIndex = 60;
            this.label31.Text = "label31";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(658, 262);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(124, 20);
            this.label34.TabIndex = 61;
            this.label34.Text = "label34";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 288);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(124, 20);
            this.label32.TabIndex = 62;
            this.label32.Text = "label32";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(138, 288);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(124, 20);
            this.label21.TabIndex = 63;
            this.label21.Text = "label21";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(268, 288);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(124, 20);
            this.label20.TabIndex = 64;
            this.label20.Text = "label20";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(398, 288);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(124, 23);
            this.PbMinSize.TabIndex = 65;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(528, 288);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(124, 23);
            this.PbMaxSize.TabIndex = 66;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(658, 288);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(124, 20);
            this.TbAddress.TabIndex = 67;
            this.TbAddress.Text = "TbAddress";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(8, 314);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(124, 20);
            this.TbFirmwareHex.TabIndex = 68;
            this.TbFirmwareHex.Text = "TbFirmwareHex";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(138, 314);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(124, 20);
            this.TbModulHexa.TabIndex = 69;
            this.TbModulHexa.Text = "TbModulHexa";
            // 
            // GbDigitalOutputs2
            // 
            this.GbDigitalOutputs2.Location = new System.Drawing.Point(268, 314);
            this.GbDigitalOutputs2.Name = "GbDigitalOutputs2";
            this.GbDigitalOutputs2.Size = new System.Drawing.Size(124, 23);
            this.GbDigitalOutputs2.TabIndex = 70;
            this.GbDigitalOutputs2.Text = "GbDigitalOutputs2";
            // 
            // BToc24
            // 
            this.BToc24.Location = new System.Drawing.Point(398, 314);
            this.BToc24.Name = "BToc24";
            this.BToc24.Size = new System.Drawing.Size(124, 23);
            this.BToc24.TabIndex = 71;
            this.BToc24.Text = "BToc24";
            this.BToc24.UseVisualStyleBackColor = true;
            this.BToc24.Click += new System.EventHandler(this.BToc24_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(528, 314);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 20);
            this.label2.TabIndex = 72;
            this.label2.Text = "label2";
            // 
            // BToc21
            // 
            this.BToc21.Location = new System.Drawing.Point(658, 314);
            this.BToc21.Name = "BToc21";
            this.BToc21.Size = new System.Drawing.Size(124, 23);
            this.BToc21.TabIndex = 73;
            this.BToc21.Text = "BToc21";
            this.BToc21.UseVisualStyleBackColor = true;
            this.BToc21.Click += new System.EventHandler(this.BToc21_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 340);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 20);
            this.label3.TabIndex = 74;
            this.label3.Text = "label3";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(138, 340);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 20);
            this.label5.TabIndex = 75;
            this.label5.Text = "label5";
            // 
            // BToc23
            // 
            this.BToc23.Location = new System.Drawing.Point(268, 340);
            this.BToc23.Name = "BToc23";
            this.BToc23.Size = new System.Drawing.Size(124, 23);
            this.BToc23.TabIndex = 76;
            this.BToc23.Text = "BToc23";
            this.BToc23.UseVisualStyleBackColor = true;
            this.BToc23.Click += new System.EventHandler(this.BToc23_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(398, 340);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 20);
            this.label6.TabIndex = 77;
            this.label6.Text = "label6";
            // 
            // BToc18
            // 
            this.BToc18.Location = new System.Drawing.Point(528, 340);
            this.BToc18.Name = "BToc18";
            this.BToc18.Size = new System.Drawing.Size(124, 23);
            this.BToc18.TabIndex = 78;
            this.BToc18.Text = "BToc18";
            this.BToc18.UseVisualStyleBackColor = true;
            this.BToc18.Click += new System.EventHandler(this.BToc18_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(658, 340);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 20);
            this.label8.TabIndex = 79;
            this.label8.Text = "label8";
            // 
            // BToc22
            // 
            this.BToc22.Location = new System.Drawing.Point(8, 366);
            this.BToc22.Name = "BToc22";
            this.BToc22.Size = new System.Drawing.Size(124, 23);
            this.BToc22.TabIndex = 80;
            this.BToc22.Text = "BToc22";
            this.BToc22.UseVisualStyleBackColor = true;
            this.BToc22.Click += new System.EventHandler(this.BToc22_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(138, 366);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 20);
            this.label10.TabIndex = 81;
            this.label10.Text = "label10";
            // 
            // BToc17
            // 
            this.BToc17.Location = new System.Drawing.Point(268, 366);
            this.BToc17.Name = "BToc17";
            this.BToc17.Size = new System.Drawing.Size(124, 23);
            this.BToc17.TabIndex = 82;
            this.BToc17.Text = "BToc17";
            this.BToc17.UseVisualStyleBackColor = true;
            this.BToc17.Click += new System.EventHandler(this.BToc17_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(398, 366);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 20);
            this.label14.TabIndex = 83;
            this.label14.Text = "label14";
            // 
            // BToc19
            // 
            this.BToc19.Location = new System.Drawing.Point(528, 366);
            this.BToc19.Name = "BToc19";
            this.BToc19.Size = new System.Drawing.Size(124, 23);
            this.BToc19.TabIndex = 84;
            this.BToc19.Text = "BToc19";
            this.BToc19.UseVisualStyleBackColor = true;
            this.BToc19.Click += new System.EventHandler(this.BToc19_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(658, 366);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(124, 20);
            this.label24.TabIndex = 85;
            this.label24.Text = "label24";
            // 
            // BToc20
            // 
            this.BToc20.Location = new System.Drawing.Point(8, 392);
            this.BToc20.Name = "BToc20";
            this.BToc20.Size = new System.Drawing.Size(124, 23);
            this.BToc20.TabIndex = 86;
            this.BToc20.Text = "BToc20";
            this.BToc20.UseVisualStyleBackColor = true;
            this.BToc20.Click += new System.EventHandler(this.BToc20_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(138, 392);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(124, 23);
            this.groupBox5.TabIndex = 87;
            this.groupBox5.Text = "groupBox5";
            // 
            // CBStartactionoc17
            // 
            this.CBStartactionoc17.Location = new System.Drawing.Point(268, 392);
            this.CBStartactionoc17.Name = "CBStartactionoc17";
            this.CBStartactionoc17.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc17.TabIndex = 88;
            this.CBStartactionoc17.FormattingEnabled = true;
            this.CBStartactionoc17.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc17.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc17_SelectedIndexChanged);
            // 
            // CBStartactionoc18
            // 
            this.CBStartactionoc18.Location = new System.Drawing.Point(398, 392);
            this.CBStartactionoc18.Name = "CBStartactionoc18";
            this.CBStartactionoc18.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc18.TabIndex = 89;
            this.CBStartactionoc18.FormattingEnabled = true;
            this.CBStartactionoc18.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc18.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc18_SelectedIndexChanged);
            // 
            // CBStartactionoc24
            // 
            this.CBStartactionoc24.Location = new System.Drawing.Point(528, 392);
            this.CBStartactionoc24.Name = "CBStartactionoc24";
            this.CBStartactionoc24.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc24.TabIndex = 90;
            this.CBStartactionoc24.FormattingEnabled = true;
            this.CBStartactionoc24.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc24.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc24_SelectedIndexChanged);
            // 
            // CBofflineactionoc17
            // 
            this.CBofflineactionoc17.Location = new System.Drawing.Point(658, 392);
            this.CBofflineactionoc17.Name = "CBofflineactionoc17";
            this.CBofflineactionoc17.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc17.TabIndex = 91;
            this.CBofflineactionoc17.FormattingEnabled = true;
            this.CBofflineactionoc17.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc17.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc17_SelectedIndexChanged);
            // 
            // CBStartactionoc19
            // 
            this.CBStartactionoc19.Location = new System.Drawing.Point(8, 418);
            this.CBStartactionoc19.Name = "CBStartactionoc19";
            this.CBStartactionoc19.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc19.TabIndex = 92;
            this.CBStartactionoc19.FormattingEnabled = true;
            this.CBStartactionoc19.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc19.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc19_SelectedIndexChanged);
            // 
            // CBStartactionoc23
            // 
            this.CBStartactionoc23.Location = new System.Drawing.Point(138, 418);
            this.CBStartactionoc23.Name = "CBStartactionoc23";
            this.CBStartactionoc23.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc23.TabIndex = 93;
            this.CBStartactionoc23.FormattingEnabled = true;
            this.CBStartactionoc23.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc23.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc23_SelectedIndexChanged);
            // 
            // CBofflineactionoc18
            // 
            this.CBofflineactionoc18.Location = new System.Drawing.Point(268, 418);
            this.CBofflineactionoc18.Name = "CBofflineactionoc18";
            this.CBofflineactionoc18.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc18.TabIndex = 94;
            this.CBofflineactionoc18.FormattingEnabled = true;
            this.CBofflineactionoc18.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc18.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc18_SelectedIndexChanged);
            // 
            // CBStartactionoc22
            // 
            this.CBStartactionoc22.Location = new System.Drawing.Point(398, 418);
            this.CBStartactionoc22.Name = "CBStartactionoc22";
            this.CBStartactionoc22.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc22.TabIndex = 95;
            this.CBStartactionoc22.FormattingEnabled = true;
            this.CBStartactionoc22.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc22.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc22_SelectedIndexChanged);
            // 
            // CBofflineactionoc19
            // 
            this.CBofflineactionoc19.Location = new System.Drawing.Point(528, 418);
            this.CBofflineactionoc19.Name = "CBofflineactionoc19";
            this.CBofflineactionoc19.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc19.TabIndex = 96;
            this.CBofflineactionoc19.FormattingEnabled = true;
            this.CBofflineactionoc19.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc19.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc19_SelectedIndexChanged);
            // 
            // CBStartactionoc20
            // 
            this.CBStartactionoc20.Location = new System.Drawing.Point(658, 418);
            this.CBStartactionoc20.Name = "CBStartactionoc20";
            this.CBStartactionoc20.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc20.TabIndex = 97;
            this.CBStartactionoc20.FormattingEnabled = true;
            this.CBStartactionoc20.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc20.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc20_SelectedIndexChanged);
            // 
            // CBStartactionoc21
            // 
            this.CBStartactionoc21.Location = new System.Drawing.Point(8, 444);
            this.CBStartactionoc21.Name = "CBStartactionoc21";
            this.CBStartactionoc21.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc21.TabIndex = 98;
            this.CBStartactionoc21.FormattingEnabled = true;
            this.CBStartactionoc21.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc21.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc21_SelectedIndexChanged);
            // 
            // CBofflineactionoc20
            // 
            this.CBofflineactionoc20.Location = new System.Drawing.Point(138, 444);
            this.CBofflineactionoc20.Name = "CBofflineactionoc20";
            this.CBofflineactionoc20.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc20.TabIndex = 99;
            this.CBofflineactionoc20.FormattingEnabled = true;
            this.CBofflineactionoc20.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc20.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc20_SelectedIndexChanged);
            // 
            // CBofflineactionoc21
            // 
            this.CBofflineactionoc21.Location = new System.Drawing.Point(268, 444);
            this.CBofflineactionoc21.Name = "CBofflineactionoc21";
            this.CBofflineactionoc21.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc21.TabIndex = 100;
            this.CBofflineactionoc21.FormattingEnabled = true;
            this.CBofflineactionoc21.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc21.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc21_SelectedIndexChanged);
            // 
            // CBofflineactionoc22
            // 
            this.CBofflineactionoc22.Location = new System.Drawing.Point(398, 444);
            this.CBofflineactionoc22.Name = "CBofflineactionoc22";
            this.CBofflineactionoc22.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc22.TabIndex = 101;
            this.CBofflineactionoc22.FormattingEnabled = true;
            this.CBofflineactionoc22.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc22.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc22_SelectedIndexChanged);
            // 
            // CBofflineactionoc23
            // 
            this.CBofflineactionoc23.Location = new System.Drawing.Point(528, 444);
            this.CBofflineactionoc23.Name = "CBofflineactionoc23";
            this.CBofflineactionoc23.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc23.TabIndex = 102;
            this.CBofflineactionoc23.FormattingEnabled = true;
            this.CBofflineactionoc23.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc23.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc23_SelectedIndexChanged);
            // 
            // CBofflineactionoc24
            // 
            this.CBofflineactionoc24.Location = new System.Drawing.Point(658, 444);
            this.CBofflineactionoc24.Name = "CBofflineactionoc24";
            this.CBofflineactionoc24.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc24.TabIndex = 103;
            this.CBofflineactionoc24.FormattingEnabled = true;
            this.CBofflineactionoc24.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc24.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc24_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 470);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(124, 20);
            this.label23.TabIndex = 104;
            this.label23.Text = "label23";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(138, 470);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(124, 20);
            this.label26.TabIndex = 105;
            this.label26.Text = "label26";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(268, 470);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(124, 23);
            this.groupBox2.TabIndex = 106;
            this.groupBox2.Text = "groupBox2";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(398, 470);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(124, 23);
            this.groupBox1.TabIndex = 107;
            this.groupBox1.Text = "groupBox1";
            // 
            // BToc16
            // 
            this.BToc16.Location = new System.Drawing.Point(528, 470);
            this.BToc16.Name = "BToc16";
            this.BToc16.Size = new System.Drawing.Size(124, 23);
            this.BToc16.TabIndex = 108;
            this.BToc16.Text = "BToc16";
            this.BToc16.UseVisualStyleBackColor = true;
            this.BToc16.Click += new System.EventHandler(this.BToc16_Click);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(658, 470);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(124, 20);
            this.label36.TabIndex = 109;
            this.label36.Text = "label36";
            // 
            // BToc13
            // 
            this.BToc13.Location = new System.Drawing.Point(8, 496);
            this.BToc13.Name = "BToc13";
            this.BToc13.Size = new System.Drawing.Size(124, 23);
            this.BToc13.TabIndex = 110;
            this.BToc13.Text = "BToc13";
            this.BToc13.UseVisualStyleBackColor = true;
            this.BToc13.Click += new System.EventHandler(this.BToc13_Click);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(138, 496);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(124, 20);
            this.label35.TabIndex = 111;
            this.label35.Text = "label35";
            // 
            // BToc15
            // 
            this.BToc15.Location = new System.Drawing.Point(268, 496);
            this.BToc15.Name = "BToc15";
            this.BToc15.Size = new System.Drawing.Size(124, 23);
            this.BToc15.TabIndex = 112;
            this.BToc15.Text = "BToc15";
            this.BToc15.UseVisualStyleBackColor = true;
            this.BToc15.Click += new System.EventHandler(this.BToc15_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(398, 496);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(124, 20);
            this.label29.TabIndex = 113;
            this.label29.Text = "label29";
            // 
            // BToc14
            // 
            this.BToc14.Location = new System.Drawing.Point(528, 496);
            this.BToc14.Name = "BToc14";
            this.BToc14.Size = new System.Drawing.Size(124, 23);
            this.BToc14.TabIndex = 114;
            this.BToc14.Text = "BToc14";
            this.BToc14.UseVisualStyleBackColor = true;
            this.BToc14.Click += new System.EventHandler(this.BToc14_Click);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(658, 496);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(124, 20);
            this.label33.TabIndex = 115;
            this.label33.Text = "label33";
            // 
            // CBStartactionoc16
            // 
            this.CBStartactionoc16.Location = new System.Drawing.Point(8, 522);
            this.CBStartactionoc16.Name = "CBStartactionoc16";
            this.CBStartactionoc16.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc16.TabIndex = 116;
            this.CBStartactionoc16.FormattingEnabled = true;
            this.CBStartactionoc16.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc16.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc16_SelectedIndexChanged);
            // 
            // CBStartactionoc15
            // 
            this.CBStartactionoc15.Location = new System.Drawing.Point(138, 522);
            this.CBStartactionoc15.Name = "CBStartactionoc15";
            this.CBStartactionoc15.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc15.TabIndex = 117;
            this.CBStartactionoc15.FormattingEnabled = true;
            this.CBStartactionoc15.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc15.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc15_SelectedIndexChanged);
            // 
            // CBStartactionoc14
            // 
            this.CBStartactionoc14.Location = new System.Drawing.Point(268, 522);
            this.CBStartactionoc14.Name = "CBStartactionoc14";
            this.CBStartactionoc14.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc14.TabIndex = 118;
            this.CBStartactionoc14.FormattingEnabled = true;
            this.CBStartactionoc14.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc14.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc14_SelectedIndexChanged);
            // 
            // CBStartactionoc13
            // 
            this.CBStartactionoc13.Location = new System.Drawing.Point(398, 522);
            this.CBStartactionoc13.Name = "CBStartactionoc13";
            this.CBStartactionoc13.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc13.TabIndex = 119;
            this.CBStartactionoc13.FormattingEnabled = true;
            this.CBStartactionoc13.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc13.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc13_SelectedIndexChanged);
            // 
            // CBofflineactionoc13
            // 
            this.CBofflineactionoc13.Location = new System.Drawing.Point(528, 522);
            this.CBofflineactionoc13.Name = "CBofflineactionoc13";
            this.CBofflineactionoc13.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc13.TabIndex = 120;
            this.CBofflineactionoc13.FormattingEnabled = true;
            this.CBofflineactionoc13.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc13.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc13_SelectedIndexChanged);
            // 
            // CBofflineactionoc14
            // 
            this.CBofflineactionoc14.Location = new System.Drawing.Point(658, 522);
            this.CBofflineactionoc14.Name = "CBofflineactionoc14";
            this.CBofflineactionoc14.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc14.TabIndex = 121;
            this.CBofflineactionoc14.FormattingEnabled = true;
            this.CBofflineactionoc14.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc14.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc14_SelectedIndexChanged);
            // 
            // CBofflineactionoc15
            // 
            this.CBofflineactionoc15.Location = new System.Drawing.Point(8, 548);
            this.CBofflineactionoc15.Name = "CBofflineactionoc15";
            this.CBofflineactionoc15.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc15.TabIndex = 122;
            this.CBofflineactionoc15.FormattingEnabled = true;
            this.CBofflineactionoc15.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc15.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc15_SelectedIndexChanged);
            // 
            // CBofflineactionoc16
            // 
            this.CBofflineactionoc16.Location = new System.Drawing.Point(138, 548);
            this.CBofflineactionoc16.Name = "CBofflineactionoc16";
            this.CBofflineactionoc16.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc16.TabIndex = 123;
            this.CBofflineactionoc16.FormattingEnabled = true;
            this.CBofflineactionoc16.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc16.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc16_SelectedIndexChanged);
            // 
            // CBStartactionoc35
            // 
            this.CBStartactionoc35.Location = new System.Drawing.Point(268, 548);
            this.CBStartactionoc35.Name = "CBStartactionoc35";
            this.CBStartactionoc35.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc35.TabIndex = 124;
            this.CBStartactionoc35.FormattingEnabled = true;
            this.CBStartactionoc35.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc35.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc35_SelectedIndexChanged);
            // 
            // CBStartactionoc34
            // 
            this.CBStartactionoc34.Location = new System.Drawing.Point(398, 548);
            this.CBStartactionoc34.Name = "CBStartactionoc34";
            this.CBStartactionoc34.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc34.TabIndex = 125;
            this.CBStartactionoc34.FormattingEnabled = true;
            this.CBStartactionoc34.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc34.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc34_SelectedIndexChanged);
            // 
            // CBStartactionoc33
            // 
            this.CBStartactionoc33.Location = new System.Drawing.Point(528, 548);
            this.CBStartactionoc33.Name = "CBStartactionoc33";
            this.CBStartactionoc33.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc33.TabIndex = 126;
            this.CBStartactionoc33.FormattingEnabled = true;
            this.CBStartactionoc33.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc33.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc33_SelectedIndexChanged);
            // 
            // CBofflineactionoc33
            // 
            this.CBofflineactionoc33.Location = new System.Drawing.Point(658, 548);
            this.CBofflineactionoc33.Name = "CBofflineactionoc33";
            this.CBofflineactionoc33.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc33.TabIndex = 127;
            this.CBofflineactionoc33.FormattingEnabled = true;
            this.CBofflineactionoc33.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc33.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc33_SelectedIndexChanged);
            // 
            // CBofflineactionoc34
            // 
            this.CBofflineactionoc34.Location = new System.Drawing.Point(8, 574);
            this.CBofflineactionoc34.Name = "CBofflineactionoc34";
            this.CBofflineactionoc34.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc34.TabIndex = 128;
            this.CBofflineactionoc34.FormattingEnabled = true;
            this.CBofflineactionoc34.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc34.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc34_SelectedIndexChanged);
            // 
            // CBofflineactionoc35
            // 
            this.CBofflineactionoc35.Location = new System.Drawing.Point(138, 574);
            this.CBofflineactionoc35.Name = "CBofflineactionoc35";
            this.CBofflineactionoc35.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc35.TabIndex = 129;
            this.CBofflineactionoc35.FormattingEnabled = true;
            this.CBofflineactionoc35.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc35.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc35_SelectedIndexChanged);
            // 
            // CBStartactionoc25
            // 
            this.CBStartactionoc25.Location = new System.Drawing.Point(268, 574);
            this.CBStartactionoc25.Name = "CBStartactionoc25";
            this.CBStartactionoc25.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc25.TabIndex = 130;
            this.CBStartactionoc25.FormattingEnabled = true;
            this.CBStartactionoc25.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc25.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc25_SelectedIndexChanged);
            // 
            // CBStartactionoc26
            // 
            this.CBStartactionoc26.Location = new System.Drawing.Point(398, 574);
            this.CBStartactionoc26.Name = "CBStartactionoc26";
            this.CBStartactionoc26.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc26.TabIndex = 131;
            this.CBStartactionoc26.FormattingEnabled = true;
            this.CBStartactionoc26.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc26.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc26_SelectedIndexChanged);
            // 
            // CBofflineactionoc25
            // 
            this.CBofflineactionoc25.Location = new System.Drawing.Point(528, 574);
            this.CBofflineactionoc25.Name = "CBofflineactionoc25";
            this.CBofflineactionoc25.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc25.TabIndex = 132;
            this.CBofflineactionoc25.FormattingEnabled = true;
            this.CBofflineactionoc25.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc25.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc25_SelectedIndexChanged);
            // 
            // CBStartactionoc32
            // 
            this.CBStartactionoc32.Location = new System.Drawing.Point(658, 574);
            this.CBStartactionoc32.Name = "CBStartactionoc32";
            this.CBStartactionoc32.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc32.TabIndex = 133;
            this.CBStartactionoc32.FormattingEnabled = true;
            this.CBStartactionoc32.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc32.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc32_SelectedIndexChanged);
            // 
            // CBStartactionoc27
            // 
            this.CBStartactionoc27.Location = new System.Drawing.Point(8, 600);
            this.CBStartactionoc27.Name = "CBStartactionoc27";
            this.CBStartactionoc27.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc27.TabIndex = 134;
            this.CBStartactionoc27.FormattingEnabled = true;
            this.CBStartactionoc27.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc27.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc27_SelectedIndexChanged);
            // 
            // CBofflineactionoc26
            // 
            this.CBofflineactionoc26.Location = new System.Drawing.Point(138, 600);
            this.CBofflineactionoc26.Name = "CBofflineactionoc26";
            this.CBofflineactionoc26.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc26.TabIndex = 135;
            this.CBofflineactionoc26.FormattingEnabled = true;
            this.CBofflineactionoc26.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc26.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc26_SelectedIndexChanged);
            // 
            // CBStartactionoc31
            // 
            this.CBStartactionoc31.Location = new System.Drawing.Point(268, 600);
            this.CBStartactionoc31.Name = "CBStartactionoc31";
            this.CBStartactionoc31.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc31.TabIndex = 136;
            this.CBStartactionoc31.FormattingEnabled = true;
            this.CBStartactionoc31.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc31.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc31_SelectedIndexChanged);
            // 
            // CBofflineactionoc27
            // 
            this.CBofflineactionoc27.Location = new System.Drawing.Point(398, 600);
            this.CBofflineactionoc27.Name = "CBofflineactionoc27";
            this.CBofflineactionoc27.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc27.TabIndex = 137;
            this.CBofflineactionoc27.FormattingEnabled = true;
            this.CBofflineactionoc27.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc27.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc27_SelectedIndexChanged);
            // 
            // CBStartactionoc30
            // 
            this.CBStartactionoc30.Location = new System.Drawing.Point(528, 600);
            this.CBStartactionoc30.Name = "CBStartactionoc30";
            this.CBStartactionoc30.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc30.TabIndex = 138;
            this.CBStartactionoc30.FormattingEnabled = true;
            this.CBStartactionoc30.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc30.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc30_SelectedIndexChanged);
            // 
            // CBStartactionoc28
            // 
            this.CBStartactionoc28.Location = new System.Drawing.Point(658, 600);
            this.CBStartactionoc28.Name = "CBStartactionoc28";
            this.CBStartactionoc28.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc28.TabIndex = 139;
            this.CBStartactionoc28.FormattingEnabled = true;
            this.CBStartactionoc28.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc28.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc28_SelectedIndexChanged);
            // 
            // CBofflineactionoc28
            // 
            this.CBofflineactionoc28.Location = new System.Drawing.Point(8, 626);
            this.CBofflineactionoc28.Name = "CBofflineactionoc28";
            this.CBofflineactionoc28.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc28.TabIndex = 140;
            this.CBofflineactionoc28.FormattingEnabled = true;
            this.CBofflineactionoc28.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc28.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc28_SelectedIndexChanged);
            // 
            // CBStartactionoc29
            // 
            this.CBStartactionoc29.Location = new System.Drawing.Point(138, 626);
            this.CBStartactionoc29.Name = "CBStartactionoc29";
            this.CBStartactionoc29.Size = new System.Drawing.Size(124, 21);
            this.CBStartactionoc29.TabIndex = 141;
            this.CBStartactionoc29.FormattingEnabled = true;
            this.CBStartactionoc29.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBStartactionoc29.SelectedIndexChanged += new System.EventHandler(this.CBStartactionoc29_SelectedIndexChanged);
            // 
            // CBofflineactionoc29
            // 
            this.CBofflineactionoc29.Location = new System.Drawing.Point(268, 626);
            this.CBofflineactionoc29.Name = "CBofflineactionoc29";
            this.CBofflineactionoc29.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc29.TabIndex = 142;
            this.CBofflineactionoc29.FormattingEnabled = true;
            this.CBofflineactionoc29.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc29.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc29_SelectedIndexChanged);
            // 
            // CBofflineactionoc30
            // 
            this.CBofflineactionoc30.Location = new System.Drawing.Point(398, 626);
            this.CBofflineactionoc30.Name = "CBofflineactionoc30";
            this.CBofflineactionoc30.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc30.TabIndex = 143;
            this.CBofflineactionoc30.FormattingEnabled = true;
            this.CBofflineactionoc30.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc30.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc30_SelectedIndexChanged);
            // 
            // CBofflineactionoc31
            // 
            this.CBofflineactionoc31.Location = new System.Drawing.Point(528, 626);
            this.CBofflineactionoc31.Name = "CBofflineactionoc31";
            this.CBofflineactionoc31.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc31.TabIndex = 144;
            this.CBofflineactionoc31.FormattingEnabled = true;
            this.CBofflineactionoc31.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc31.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc31_SelectedIndexChanged);
            // 
            // CBofflineactionoc32
            // 
            this.CBofflineactionoc32.Location = new System.Drawing.Point(658, 626);
            this.CBofflineactionoc32.Name = "CBofflineactionoc32";
            this.CBofflineactionoc32.Size = new System.Drawing.Size(124, 21);
            this.CBofflineactionoc32.TabIndex = 145;
            this.CBofflineactionoc32.FormattingEnabled = true;
            this.CBofflineactionoc32.Items.AddRange(new object[] {
            "OC On",
            "OC Off",
            "None"});
            this.CBofflineactionoc32.SelectedIndexChanged += new System.EventHandler(this.CBofflineactionoc32_SelectedIndexChanged);
            // 
            // BToc35
            // 
            this.BToc35.Location = new System.Drawing.Point(8, 652);
            this.BToc35.Name = "BToc35";
            this.BToc35.Size = new System.Drawing.Size(124, 23);
            this.BToc35.TabIndex = 146;
            this.BToc35.Text = "BToc35";
            this.BToc35.UseVisualStyleBackColor = true;
            this.BToc35.Click += new System.EventHandler(this.BToc35_Click);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(138, 652);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(124, 20);
            this.label27.TabIndex = 147;
            this.label27.Text = "label27";
            // 
            // BToc34
            // 
            this.BToc34.Location = new System.Drawing.Point(268, 652);
            this.BToc34.Name = "BToc34";
            this.BToc34.Size = new System.Drawing.Size(124, 23);
            this.BToc34.TabIndex = 148;
            this.BToc34.Text = "BToc34";
            this.BToc34.UseVisualStyleBackColor = true;
            this.BToc34.Click += new System.EventHandler(this.BToc34_Click);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(398, 652);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(124, 20);
            this.label28.TabIndex = 149;
            this.label28.Text = "label28";
            // 
            // BToc33
            // 
            this.BToc33.Location = new System.Drawing.Point(528, 652);
            this.BToc33.Name = "BToc33";
            this.BToc33.Size = new System.Drawing.Size(124, 23);
            this.BToc33.TabIndex = 150;
            this.BToc33.Text = "BToc33";
            this.BToc33.UseVisualStyleBackColor = true;
            this.BToc33.Click += new System.EventHandler(this.BToc33_Click);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(658, 652);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(124, 20);
            this.label37.TabIndex = 151;
            this.label37.Text = "label37";
            // 
            // BToc32
            // 
            this.BToc32.Location = new System.Drawing.Point(8, 678);
            this.BToc32.Name = "BToc32";
            this.BToc32.Size = new System.Drawing.Size(124, 23);
            this.BToc32.TabIndex = 152;
            this.BToc32.Text = "BToc32";
            this.BToc32.UseVisualStyleBackColor = true;
            this.BToc32.Click += new System.EventHandler(this.BToc32_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(138, 678);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.TabIndex = 153;
            this.label1.Text = "label1";
            // 
            // BToc29
            // 
            this.BToc29.Location = new System.Drawing.Point(268, 678);
            this.BToc29.Name = "BToc29";
            this.BToc29.Size = new System.Drawing.Size(124, 23);
            this.BToc29.TabIndex = 154;
            this.BToc29.Text = "BToc29";
            this.BToc29.UseVisualStyleBackColor = true;
            this.BToc29.Click += new System.EventHandler(this.BToc29_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(398, 678);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 20);
            this.label4.TabIndex = 155;
            this.label4.Text = "label4";
            // 
            // BToc31
            // 
            this.BToc31.Location = new System.Drawing.Point(528, 678);
            this.BToc31.Name = "BToc31";
            this.BToc31.Size = new System.Drawing.Size(124, 23);
            this.BToc31.TabIndex = 156;
            this.BToc31.Text = "BToc31";
            this.BToc31.UseVisualStyleBackColor = true;
            this.BToc31.Click += new System.EventHandler(this.BToc31_Click);
            // 
            // BToc26
            // 
            this.BToc26.Location = new System.Drawing.Point(658, 678);
            this.BToc26.Name = "BToc26";
            this.BToc26.Size = new System.Drawing.Size(124, 23);
            this.BToc26.TabIndex = 157;
            this.BToc26.Text = "BToc26";
            this.BToc26.UseVisualStyleBackColor = true;
            this.BToc26.Click += new System.EventHandler(this.BToc26_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 704);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 20);
            this.label7.TabIndex = 158;
            this.label7.Text = "label7";
            // 
            // BToc30
            // 
            this.BToc30.Location = new System.Drawing.Point(138, 704);
            this.BToc30.Name = "BToc30";
            this.BToc30.Size = new System.Drawing.Size(124, 23);
            this.BToc30.TabIndex = 159;
            this.BToc30.Text = "BToc30";
            this.BToc30.UseVisualStyleBackColor = true;
            this.BToc30.Click += new System.EventHandler(this.BToc30_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(268, 704);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 20);
            this.label9.TabIndex = 160;
            this.label9.Text = "label9";
            // 
            // BToc25
            // 
            this.BToc25.Location = new System.Drawing.Point(398, 704);
            this.BToc25.Name = "BToc25";
            this.BToc25.Size = new System.Drawing.Size(124, 23);
            this.BToc25.TabIndex = 161;
            this.BToc25.Text = "BToc25";
            this.BToc25.UseVisualStyleBackColor = true;
            this.BToc25.Click += new System.EventHandler(this.BToc25_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(528, 704);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 20);
            this.label11.TabIndex = 162;
            this.label11.Text = "label11";
            // 
            // BToc27
            // 
            this.BToc27.Location = new System.Drawing.Point(658, 704);
            this.BToc27.Name = "BToc27";
            this.BToc27.Size = new System.Drawing.Size(124, 23);
            this.BToc27.TabIndex = 163;
            this.BToc27.Text = "BToc27";
            this.BToc27.UseVisualStyleBackColor = true;
            this.BToc27.Click += new System.EventHandler(this.BToc27_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 730);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 20);
            this.label12.TabIndex = 164;
            this.label12.Text = "label12";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(138, 730);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(124, 20);
            this.label13.TabIndex = 165;
            this.label13.Text = "label13";
            // 
            // BToc28
            // 
            this.BToc28.Location = new System.Drawing.Point(268, 730);
            this.BToc28.Name = "BToc28";
            this.BToc28.Size = new System.Drawing.Size(124, 23);
            this.BToc28.TabIndex = 166;
            this.BToc28.Text = "BToc28";
            this.BToc28.UseVisualStyleBackColor = true;
            this.BToc28.Click += new System.EventHandler(this.BToc28_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(398, 730);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(124, 20);
            this.label25.TabIndex = 167;
            this.label25.Text = "label25";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(8, 764);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(770, 150);
            this.tabControl1.TabIndex = 168;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(762, 124);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(762, 124);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(762, 124);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // Form_id_F009_fw_0105
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 700);
            this.Controls.Add(this.GBsettings);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.napisAdress);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.LBnewadress);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.BTinitialization);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.CBofflineactiontime);
            this.Controls.Add(this.CBStartactionoc1);
            this.Controls.Add(this.CBofflineactionoc1);
            this.Controls.Add(this.CBStartactionoc2);
            this.Controls.Add(this.CBofflineactionoc2);
            this.Controls.Add(this.CBStartactionoc3);
            this.Controls.Add(this.CBofflineactionoc3);
            this.Controls.Add(this.CBStartactionoc4);
            this.Controls.Add(this.CBofflineactionoc4);
            this.Controls.Add(this.CBStartactionoc5);
            this.Controls.Add(this.CBofflineactionoc5);
            this.Controls.Add(this.CBStartactionoc6);
            this.Controls.Add(this.CBofflineactionoc6);
            this.Controls.Add(this.CBStartactionoc7);
            this.Controls.Add(this.CBofflineactionoc7);
            this.Controls.Add(this.CBStartactionoc8);
            this.Controls.Add(this.CBofflineactionoc8);
            this.Controls.Add(this.GbDigitalOutputs1);
            this.Controls.Add(this.BToc8);
            this.Controls.Add(this.BToc5);
            this.Controls.Add(this.BToc7);
            this.Controls.Add(this.BToc2);
            this.Controls.Add(this.BToc6);
            this.Controls.Add(this.BToc1);
            this.Controls.Add(this.BToc3);
            this.Controls.Add(this.BToc4);
            this.Controls.Add(this.BToc10);
            this.Controls.Add(this.BToc9);
            this.Controls.Add(this.BToc11);
            this.Controls.Add(this.BToc12);
            this.Controls.Add(this.CBofflineactionoc9);
            this.Controls.Add(this.CBofflineactionoc10);
            this.Controls.Add(this.CBofflineactionoc11);
            this.Controls.Add(this.CBofflineactionoc12);
            this.Controls.Add(this.CBStartactionoc9);
            this.Controls.Add(this.CBStartactionoc10);
            this.Controls.Add(this.CBStartactionoc11);
            this.Controls.Add(this.CBStartactionoc12);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.GbDigitalOutputs2);
            this.Controls.Add(this.BToc24);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BToc21);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.BToc23);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.BToc18);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BToc22);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.BToc17);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.BToc19);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.BToc20);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.CBStartactionoc17);
            this.Controls.Add(this.CBStartactionoc18);
            this.Controls.Add(this.CBStartactionoc24);
            this.Controls.Add(this.CBofflineactionoc17);
            this.Controls.Add(this.CBStartactionoc19);
            this.Controls.Add(this.CBStartactionoc23);
            this.Controls.Add(this.CBofflineactionoc18);
            this.Controls.Add(this.CBStartactionoc22);
            this.Controls.Add(this.CBofflineactionoc19);
            this.Controls.Add(this.CBStartactionoc20);
            this.Controls.Add(this.CBStartactionoc21);
            this.Controls.Add(this.CBofflineactionoc20);
            this.Controls.Add(this.CBofflineactionoc21);
            this.Controls.Add(this.CBofflineactionoc22);
            this.Controls.Add(this.CBofflineactionoc23);
            this.Controls.Add(this.CBofflineactionoc24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BToc16);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.BToc13);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.BToc15);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.BToc14);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.CBStartactionoc16);
            this.Controls.Add(this.CBStartactionoc15);
            this.Controls.Add(this.CBStartactionoc14);
            this.Controls.Add(this.CBStartactionoc13);
            this.Controls.Add(this.CBofflineactionoc13);
            this.Controls.Add(this.CBofflineactionoc14);
            this.Controls.Add(this.CBofflineactionoc15);
            this.Controls.Add(this.CBofflineactionoc16);
            this.Controls.Add(this.CBStartactionoc35);
            this.Controls.Add(this.CBStartactionoc34);
            this.Controls.Add(this.CBStartactionoc33);
            this.Controls.Add(this.CBofflineactionoc33);
            this.Controls.Add(this.CBofflineactionoc34);
            this.Controls.Add(this.CBofflineactionoc35);
            this.Controls.Add(this.CBStartactionoc25);
            this.Controls.Add(this.CBStartactionoc26);
            this.Controls.Add(this.CBofflineactionoc25);
            this.Controls.Add(this.CBStartactionoc32);
            this.Controls.Add(this.CBStartactionoc27);
            this.Controls.Add(this.CBofflineactionoc26);
            this.Controls.Add(this.CBStartactionoc31);
            this.Controls.Add(this.CBofflineactionoc27);
            this.Controls.Add(this.CBStartactionoc30);
            this.Controls.Add(this.CBStartactionoc28);
            this.Controls.Add(this.CBofflineactionoc28);
            this.Controls.Add(this.CBStartactionoc29);
            this.Controls.Add(this.CBofflineactionoc29);
            this.Controls.Add(this.CBofflineactionoc30);
            this.Controls.Add(this.CBofflineactionoc31);
            this.Controls.Add(this.CBofflineactionoc32);
            this.Controls.Add(this.BToc35);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.BToc34);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.BToc33);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.BToc32);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BToc29);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BToc31);
            this.Controls.Add(this.BToc26);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.BToc30);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.BToc25);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.BToc27);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.BToc28);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.Name = "Form_id_F009_fw_0105";
            this.Text = "Form_id_F009_fw_0105";
            this.Load += new System.EventHandler(this.Form330_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form330_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form330_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GBsettings.ResumeLayout(false);
            this.GBsettings.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbDigitalOutputs1.ResumeLayout(false);
            this.GbDigitalOutputs1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.GbDigitalOutputs2.ResumeLayout(false);
            this.GbDigitalOutputs2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
