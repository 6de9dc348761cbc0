namespace Caldelio
{
    partial class Form_id_8033_fw_0101
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtSSR1 = new System.Windows.Forms.Button();
            this.BtSSR2 = new System.Windows.Forms.Button();
            this.BtSSR3 = new System.Windows.Forms.Button();
            this.BtSSR4 = new System.Windows.Forms.Button();
            this.BtSSR5 = new System.Windows.Forms.Button();
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.BtSSR8 = new System.Windows.Forms.Button();
            this.BtSSR7 = new System.Windows.Forms.Button();
            this.BtSSR6 = new System.Windows.Forms.Button();
            this.CbStartSSR1 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR2 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR3 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR4 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR5 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR6 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR7 = new System.Windows.Forms.ComboBox();
            this.CbStartSSR8 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR1 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR2 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR3 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR4 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR5 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR6 = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.CbOfflineSSR7 = new System.Windows.Forms.ComboBox();
            this.CbOfflineSSR8 = new System.Windows.Forms.ComboBox();
            this.CbOfflineTime = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.GbOfflineAction = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.GbStartAction = new System.Windows.Forms.GroupBox();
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
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.GbRelay1 = new System.Windows.Forms.GroupBox();
            this.RbPWMRelay1 = new System.Windows.Forms.RadioButton();
            this.RbSSRRelay1 = new System.Windows.Forms.RadioButton();
            this.GbOutputFunction = new System.Windows.Forms.GroupBox();
            this.GbSSROnTime = new System.Windows.Forms.GroupBox();
            this.CbSSROnTime1 = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.CbSSROnTime8 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime4 = new System.Windows.Forms.ComboBox();
            this.CbSSROnTime6 = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.CbSSROnTime2 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.CbSSROnTime7 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.CbSSROnTime3 = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.CbSSROnTime5 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.GbRelay8 = new System.Windows.Forms.GroupBox();
            this.RbSSRRelay8 = new System.Windows.Forms.RadioButton();
            this.RbPWMRelay8 = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.GbRelay4 = new System.Windows.Forms.GroupBox();
            this.RbSSRRelay4 = new System.Windows.Forms.RadioButton();
            this.RbPWMRelay4 = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.GbRelay6 = new System.Windows.Forms.GroupBox();
            this.RbSSRRelay6 = new System.Windows.Forms.RadioButton();
            this.RbPWMRelay6 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GbRelay2 = new System.Windows.Forms.GroupBox();
            this.RbSSRRelay2 = new System.Windows.Forms.RadioButton();
            this.RbPWMRelay2 = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.GbRelay7 = new System.Windows.Forms.GroupBox();
            this.RbSSRRelay7 = new System.Windows.Forms.RadioButton();
            this.RbPWMRelay7 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.GbRelay3 = new System.Windows.Forms.GroupBox();
            this.RbSSRRelay3 = new System.Windows.Forms.RadioButton();
            this.RbPWMRelay3 = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.GbRelay5 = new System.Windows.Forms.GroupBox();
            this.RbSSRRelay5 = new System.Windows.Forms.RadioButton();
            this.RbPWMRelay5 = new System.Windows.Forms.RadioButton();
            this.label60 = new System.Windows.Forms.Label();
            this.CbPWMTime = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.GbDigitalOutputs.SuspendLayout();
            this.GbOfflineAction.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.GbStartAction.SuspendLayout();
            this.GbOutputFunction.SuspendLayout();
            this.GbSSROnTime.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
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
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.writeAllToEepromToolStripMenuItem.Text = "writeAllToEeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeToolStripMenuItem.Text = "close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.graphToolStripMenuItem.Text = "graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createRegisterFileToolStripMenuItem.Text = "createRegisterFile";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openSettingFileToolStripMenuItem.Text = "openSettingFile";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshToolStripMenuItem.Text = "refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // BtSSR1
            // 
            this.BtSSR1.Location = new System.Drawing.Point(12, 30);
            this.BtSSR1.Name = "BtSSR1";
            this.BtSSR1.Size = new System.Drawing.Size(150, 23);
            this.BtSSR1.TabIndex = 1;
            this.BtSSR1.Text = "BtSSR1";
            this.BtSSR1.UseVisualStyleBackColor = true;
            this.BtSSR1.Click += new System.EventHandler(this.BtSSR1_Click);
            // 
            // BtSSR2
            // 
            this.BtSSR2.Location = new System.Drawing.Point(12, 57);
            this.BtSSR2.Name = "BtSSR2";
            this.BtSSR2.Size = new System.Drawing.Size(150, 23);
            this.BtSSR2.TabIndex = 2;
            this.BtSSR2.Text = "BtSSR2";
            this.BtSSR2.UseVisualStyleBackColor = true;
            this.BtSSR2.Click += new System.EventHandler(this.BtSSR2_Click);
            // 
            // BtSSR3
            // 
            this.BtSSR3.Location = new System.Drawing.Point(12, 84);
            this.BtSSR3.Name = "BtSSR3";
            this.BtSSR3.Size = new System.Drawing.Size(150, 23);
            this.BtSSR3.TabIndex = 3;
            this.BtSSR3.Text = "BtSSR3";
            this.BtSSR3.UseVisualStyleBackColor = true;
            this.BtSSR3.Click += new System.EventHandler(this.BtSSR3_Click);
            // 
            // BtSSR4
            // 
            this.BtSSR4.Location = new System.Drawing.Point(12, 111);
            this.BtSSR4.Name = "BtSSR4";
            this.BtSSR4.Size = new System.Drawing.Size(150, 23);
            this.BtSSR4.TabIndex = 4;
            this.BtSSR4.Text = "BtSSR4";
            this.BtSSR4.UseVisualStyleBackColor = true;
            this.BtSSR4.Click += new System.EventHandler(this.BtSSR4_Click);
            // 
            // BtSSR5
            // 
            this.BtSSR5.Location = new System.Drawing.Point(12, 138);
            this.BtSSR5.Name = "BtSSR5";
            this.BtSSR5.Size = new System.Drawing.Size(150, 23);
            this.BtSSR5.TabIndex = 5;
            this.BtSSR5.Text = "BtSSR5";
            this.BtSSR5.UseVisualStyleBackColor = true;
            this.BtSSR5.Click += new System.EventHandler(this.BtSSR5_Click);
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.Location = new System.Drawing.Point(12, 165);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(150, 23);
            this.GbDigitalOutputs.TabIndex = 6;
            this.GbDigitalOutputs.Text = "GbDigitalOutputs";
            // 
            // BtSSR8
            // 
            this.BtSSR8.Location = new System.Drawing.Point(12, 192);
            this.BtSSR8.Name = "BtSSR8";
            this.BtSSR8.Size = new System.Drawing.Size(150, 23);
            this.BtSSR8.TabIndex = 7;
            this.BtSSR8.Text = "BtSSR8";
            this.BtSSR8.UseVisualStyleBackColor = true;
            this.BtSSR8.Click += new System.EventHandler(this.BtSSR8_Click);
            // 
            // BtSSR7
            // 
            this.BtSSR7.Location = new System.Drawing.Point(12, 219);
            this.BtSSR7.Name = "BtSSR7";
            this.BtSSR7.Size = new System.Drawing.Size(150, 23);
            this.BtSSR7.TabIndex = 8;
            this.BtSSR7.Text = "BtSSR7";
            this.BtSSR7.UseVisualStyleBackColor = true;
            this.BtSSR7.Click += new System.EventHandler(this.BtSSR7_Click);
            // 
            // BtSSR6
            // 
            this.BtSSR6.Location = new System.Drawing.Point(12, 246);
            this.BtSSR6.Name = "BtSSR6";
            this.BtSSR6.Size = new System.Drawing.Size(150, 23);
            this.BtSSR6.TabIndex = 9;
            this.BtSSR6.Text = "BtSSR6";
            this.BtSSR6.UseVisualStyleBackColor = true;
            this.BtSSR6.Click += new System.EventHandler(this.BtSSR6_Click);
            // 
            // CbStartSSR1
            // 
            this.CbStartSSR1.FormattingEnabled = true;
            this.CbStartSSR1.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR1.Location = new System.Drawing.Point(12, 273);
            this.CbStartSSR1.Name = "CbStartSSR1";
            this.CbStartSSR1.Size = new System.Drawing.Size(150, 21);
            this.CbStartSSR1.TabIndex = 10;
            this.CbStartSSR1.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR1_SelectedIndexChanged);
            // 
            // CbStartSSR2
            // 
            this.CbStartSSR2.FormattingEnabled = true;
            this.CbStartSSR2.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR2.Location = new System.Drawing.Point(12, 300);
            this.CbStartSSR2.Name = "CbStartSSR2";
            this.CbStartSSR2.Size = new System.Drawing.Size(150, 21);
            this.CbStartSSR2.TabIndex = 11;
            this.CbStartSSR2.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR2_SelectedIndexChanged);
            // 
            // CbStartSSR3
            // 
            this.CbStartSSR3.FormattingEnabled = true;
            this.CbStartSSR3.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR3.Location = new System.Drawing.Point(12, 327);
            this.CbStartSSR3.Name = "CbStartSSR3";
            this.CbStartSSR3.Size = new System.Drawing.Size(150, 21);
            this.CbStartSSR3.TabIndex = 12;
            this.CbStartSSR3.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR3_SelectedIndexChanged);
            // 
            // CbStartSSR4
            // 
            this.CbStartSSR4.FormattingEnabled = true;
            this.CbStartSSR4.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR4.Location = new System.Drawing.Point(12, 354);
            this.CbStartSSR4.Name = "CbStartSSR4";
            this.CbStartSSR4.Size = new System.Drawing.Size(150, 21);
            this.CbStartSSR4.TabIndex = 13;
            this.CbStartSSR4.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR4_SelectedIndexChanged);
            // 
            // CbStartSSR5
            // 
            this.CbStartSSR5.FormattingEnabled = true;
            this.CbStartSSR5.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR5.Location = new System.Drawing.Point(12, 381);
            this.CbStartSSR5.Name = "CbStartSSR5";
            this.CbStartSSR5.Size = new System.Drawing.Size(150, 21);
            this.CbStartSSR5.TabIndex = 14;
            this.CbStartSSR5.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR5_SelectedIndexChanged);
            // 
            // CbStartSSR6
            // 
            this.CbStartSSR6.FormattingEnabled = true;
            this.CbStartSSR6.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR6.Location = new System.Drawing.Point(12, 408);
            this.CbStartSSR6.Name = "CbStartSSR6";
            this.CbStartSSR6.Size = new System.Drawing.Size(150, 21);
            this.CbStartSSR6.TabIndex = 15;
            this.CbStartSSR6.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR6_SelectedIndexChanged);
            // 
            // CbStartSSR7
            // 
            this.CbStartSSR7.FormattingEnabled = true;
            this.CbStartSSR7.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR7.Location = new System.Drawing.Point(12, 435);
            this.CbStartSSR7.Name = "CbStartSSR7";
            this.CbStartSSR7.Size = new System.Drawing.Size(150, 21);
            this.CbStartSSR7.TabIndex = 16;
            this.CbStartSSR7.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR7_SelectedIndexChanged);
            // 
            // CbStartSSR8
            // 
            this.CbStartSSR8.FormattingEnabled = true;
            this.CbStartSSR8.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbStartSSR8.Location = new System.Drawing.Point(12, 462);
            this.CbStartSSR8.Name = "CbStartSSR8";
            this.CbStartSSR8.Size = new System.Drawing.Size(150, 21);
            this.CbStartSSR8.TabIndex = 17;
            this.CbStartSSR8.SelectedIndexChanged += new System.EventHandler(this.CbStartSSR8_SelectedIndexChanged);
            // 
            // CbOfflineSSR1
            // 
            this.CbOfflineSSR1.FormattingEnabled = true;
            this.CbOfflineSSR1.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbOfflineSSR1.Location = new System.Drawing.Point(12, 489);
            this.CbOfflineSSR1.Name = "CbOfflineSSR1";
            this.CbOfflineSSR1.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineSSR1.TabIndex = 18;
            this.CbOfflineSSR1.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR1_SelectedIndexChanged);
            // 
            // CbOfflineSSR2
            // 
            this.CbOfflineSSR2.FormattingEnabled = true;
            this.CbOfflineSSR2.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbOfflineSSR2.Location = new System.Drawing.Point(12, 516);
            this.CbOfflineSSR2.Name = "CbOfflineSSR2";
            this.CbOfflineSSR2.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineSSR2.TabIndex = 19;
            this.CbOfflineSSR2.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR2_SelectedIndexChanged);
            // 
            // CbOfflineSSR3
            // 
            this.CbOfflineSSR3.FormattingEnabled = true;
            this.CbOfflineSSR3.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbOfflineSSR3.Location = new System.Drawing.Point(12, 543);
            this.CbOfflineSSR3.Name = "CbOfflineSSR3";
            this.CbOfflineSSR3.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineSSR3.TabIndex = 20;
            this.CbOfflineSSR3.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR3_SelectedIndexChanged);
            // 
            // CbOfflineSSR4
            // 
            this.CbOfflineSSR4.FormattingEnabled = true;
            this.CbOfflineSSR4.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbOfflineSSR4.Location = new System.Drawing.Point(12, 570);
            this.CbOfflineSSR4.Name = "CbOfflineSSR4";
            this.CbOfflineSSR4.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineSSR4.TabIndex = 21;
            this.CbOfflineSSR4.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR4_SelectedIndexChanged);
            // 
            // CbOfflineSSR5
            // 
            this.CbOfflineSSR5.FormattingEnabled = true;
            this.CbOfflineSSR5.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbOfflineSSR5.Location = new System.Drawing.Point(12, 597);
            this.CbOfflineSSR5.Name = "CbOfflineSSR5";
            this.CbOfflineSSR5.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineSSR5.TabIndex = 22;
            this.CbOfflineSSR5.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR5_SelectedIndexChanged);
            // 
            // CbOfflineSSR6
            // 
            this.CbOfflineSSR6.FormattingEnabled = true;
            this.CbOfflineSSR6.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbOfflineSSR6.Location = new System.Drawing.Point(177, 30);
            this.CbOfflineSSR6.Name = "CbOfflineSSR6";
            this.CbOfflineSSR6.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineSSR6.TabIndex = 23;
            this.CbOfflineSSR6.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR6_SelectedIndexChanged);
            // 
            // CbOfflineSSR7
            // 
            this.CbOfflineSSR7.FormattingEnabled = true;
            this.CbOfflineSSR7.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbOfflineSSR7.Location = new System.Drawing.Point(177, 57);
            this.CbOfflineSSR7.Name = "CbOfflineSSR7";
            this.CbOfflineSSR7.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineSSR7.TabIndex = 24;
            this.CbOfflineSSR7.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR7_SelectedIndexChanged);
            // 
            // CbOfflineSSR8
            // 
            this.CbOfflineSSR8.FormattingEnabled = true;
            this.CbOfflineSSR8.Items.AddRange(new object[] {
            "None",
            "OC On",
            "OC Off"});
            this.CbOfflineSSR8.Location = new System.Drawing.Point(177, 84);
            this.CbOfflineSSR8.Name = "CbOfflineSSR8";
            this.CbOfflineSSR8.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineSSR8.TabIndex = 25;
            this.CbOfflineSSR8.SelectedIndexChanged += new System.EventHandler(this.CbOfflineSSR8_SelectedIndexChanged);
            // 
            // CbOfflineTime
            // 
            this.CbOfflineTime.Location = new System.Drawing.Point(177, 111);
            this.CbOfflineTime.Name = "CbOfflineTime";
            this.CbOfflineTime.Size = new System.Drawing.Size(150, 21);
            this.CbOfflineTime.TabIndex = 26;
            this.CbOfflineTime.SelectedIndexChanged += new System.EventHandler(this.CbOfflineTime_SelectedIndexChanged);
            this.CbOfflineTime.Enter += new System.EventHandler(this.CbOfflineTime_Enter);
            this.CbOfflineTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbOfflineTime_KeyDown);
            this.CbOfflineTime.Leave += new System.EventHandler(this.CbOfflineTime_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(177, 138);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 13);
            this.label23.TabIndex = 27;
            this.label23.Text = "label23";
            // 
            // GbOfflineAction
            // 
            this.GbOfflineAction.Location = new System.Drawing.Point(177, 165);
            this.GbOfflineAction.Name = "GbOfflineAction";
            this.GbOfflineAction.Size = new System.Drawing.Size(150, 23);
            this.GbOfflineAction.TabIndex = 28;
            this.GbOfflineAction.Text = "GbOfflineAction";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(177, 192);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 23);
            this.GbInitialization.TabIndex = 29;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(177, 219);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 30;
            this.TbInitialization.Multiline = true;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(177, 246);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 23);
            this.BtInitialization.TabIndex = 31;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(177, 273);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 23);
            this.groupBox4.TabIndex = 32;
            this.groupBox4.Text = "groupBox4";
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Location = new System.Drawing.Point(177, 300);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(150, 13);
            this.LbAddress.TabIndex = 33;
            this.LbAddress.Text = "LbAddress";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Location = new System.Drawing.Point(177, 327);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 13);
            this.LbFirmware.TabIndex = 34;
            this.LbFirmware.Text = "LbFirmware";
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Location = new System.Drawing.Point(177, 354);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 13);
            this.LbModul.TabIndex = 35;
            this.LbModul.Text = "LbModul";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Location = new System.Drawing.Point(177, 381);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(150, 13);
            this.LbNewAddress.TabIndex = 36;
            this.LbNewAddress.Text = "LbNewAddress";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(177, 408);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 21);
            this.CbNewAddress.TabIndex = 37;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // CbBaudrate
            // 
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
            this.CbBaudrate.Location = new System.Drawing.Point(177, 435);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 21);
            this.CbBaudrate.TabIndex = 38;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Location = new System.Drawing.Point(177, 462);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 13);
            this.LbBaudrate.TabIndex = 39;
            this.LbBaudrate.Text = "LbBaudrate";
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(177, 489);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 23);
            this.BtWriteAllToEeprom.TabIndex = 40;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // GbStartAction
            // 
            this.GbStartAction.Location = new System.Drawing.Point(177, 516);
            this.GbStartAction.Name = "GbStartAction";
            this.GbStartAction.Size = new System.Drawing.Size(150, 23);
            this.GbStartAction.TabIndex = 41;
            this.GbStartAction.Text = "GbStartAction";
            // 
            // TbAddress
            // 
            this.TbAddress.AutoSize = true;
            this.TbAddress.Location = new System.Drawing.Point(177, 543);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 13);
            this.TbAddress.TabIndex = 42;
            this.TbAddress.Text = "TbAddress";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.AutoSize = true;
            this.TbFirmwareHex.Location = new System.Drawing.Point(177, 570);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 13);
            this.TbFirmwareHex.TabIndex = 43;
            this.TbFirmwareHex.Text = "TbFirmwareHex";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.AutoSize = true;
            this.TbModulHexa.Location = new System.Drawing.Point(177, 597);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 13);
            this.TbModulHexa.TabIndex = 44;
            this.TbModulHexa.Text = "TbModulHexa";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(342, 30);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(24, 24);
            this.PbMinSize.TabIndex = 45;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(342, 57);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(24, 24);
            this.PbMaxSize.TabIndex = 46;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(342, 84);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(150, 13);
            this.label32.TabIndex = 47;
            this.label32.Text = "label32";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(342, 111);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(150, 13);
            this.label31.TabIndex = 48;
            this.label31.Text = "label31";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(342, 138);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(150, 13);
            this.label30.TabIndex = 49;
            this.label30.Text = "label30";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(342, 165);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 13);
            this.label29.TabIndex = 50;
            this.label29.Text = "label29";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(342, 192);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "label1";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(342, 219);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(150, 13);
            this.label26.TabIndex = 52;
            this.label26.Text = "label26";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(342, 246);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 13);
            this.label28.TabIndex = 53;
            this.label28.Text = "label28";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(342, 273);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 13);
            this.label27.TabIndex = 54;
            this.label27.Text = "label27";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(342, 300);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 13);
            this.label17.TabIndex = 55;
            this.label17.Text = "label17";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(342, 327);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 13);
            this.label16.TabIndex = 56;
            this.label16.Text = "label16";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(342, 354);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 13);
            this.label15.TabIndex = 57;
            this.label15.Text = "label15";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(342, 381);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(342, 408);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 13);
            this.label3.TabIndex = 59;
            this.label3.Text = "label3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(342, 435);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 13);
            this.label6.TabIndex = 60;
            this.label6.Text = "label6";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(342, 462);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 13);
            this.label4.TabIndex = 61;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(342, 489);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.TabIndex = 62;
            this.label5.Text = "label5";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(342, 516);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 13);
            this.label14.TabIndex = 63;
            this.label14.Text = "label14";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(342, 543);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 13);
            this.label13.TabIndex = 64;
            this.label13.Text = "label13";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(342, 570);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 13);
            this.label12.TabIndex = 65;
            this.label12.Text = "label12";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(342, 597);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 13);
            this.label7.TabIndex = 66;
            this.label7.Text = "label7";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(507, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 13);
            this.label8.TabIndex = 67;
            this.label8.Text = "label8";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(507, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 13);
            this.label9.TabIndex = 68;
            this.label9.Text = "label9";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(507, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 13);
            this.label10.TabIndex = 69;
            this.label10.Text = "label10";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(507, 111);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 13);
            this.label11.TabIndex = 70;
            this.label11.Text = "label11";
            // 
            // GbRelay1
            // 
            this.GbRelay1.Controls.Add(this.RbPWMRelay1);
            this.GbRelay1.Controls.Add(this.RbSSRRelay1);
            this.GbRelay1.Location = new System.Drawing.Point(507, 138);
            this.GbRelay1.Name = "GbRelay1";
            this.GbRelay1.Size = new System.Drawing.Size(150, 50);
            this.GbRelay1.TabIndex = 71;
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
            this.RbPWMRelay1.UseVisualStyleBackColor = true;
            // 
            // RbSSRRelay1
            // 
            this.RbSSRRelay1.Location = new System.Drawing.Point(6, 29);
            this.RbSSRRelay1.Name = "RbSSRRelay1";
            this.RbSSRRelay1.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay1.TabIndex = 1;
            this.RbSSRRelay1.Text = "RbSSRRelay1";
            this.RbSSRRelay1.UseVisualStyleBackColor = true;
            this.RbSSRRelay1.CheckedChanged += new System.EventHandler(this.RbSSRRelay1_CheckedChanged);
            // 
            // GbOutputFunction
            // 
            this.GbOutputFunction.Location = new System.Drawing.Point(507, 192);
            this.GbOutputFunction.Name = "GbOutputFunction";
            this.GbOutputFunction.Size = new System.Drawing.Size(150, 23);
            this.GbOutputFunction.TabIndex = 73;
            this.GbOutputFunction.Text = "GbOutputFunction";
            // 
            // GbSSROnTime
            // 
            this.GbSSROnTime.Location = new System.Drawing.Point(507, 219);
            this.GbSSROnTime.Name = "GbSSROnTime";
            this.GbSSROnTime.Size = new System.Drawing.Size(150, 23);
            this.GbSSROnTime.TabIndex = 74;
            this.GbSSROnTime.Text = "GbSSROnTime";
            // 
            // CbSSROnTime1
            // 
            this.CbSSROnTime1.FormattingEnabled = true;
            this.CbSSROnTime1.Items.AddRange(new object[] {
            ""});
            this.CbSSROnTime1.Location = new System.Drawing.Point(507, 246);
            this.CbSSROnTime1.Name = "CbSSROnTime1";
            this.CbSSROnTime1.Size = new System.Drawing.Size(150, 21);
            this.CbSSROnTime1.TabIndex = 75;
            this.CbSSROnTime1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime1_KeyDown);
            this.CbSSROnTime1.Enter += new System.EventHandler(this.CbSSROnTime1_Enter);
            this.CbSSROnTime1.Leave += new System.EventHandler(this.CbSSROnTime1_Leave);
            this.CbSSROnTime1.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime1_SelectedIndexChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(507, 273);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(150, 13);
            this.label50.TabIndex = 76;
            this.label50.Text = "label50";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(507, 300);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(150, 13);
            this.label49.TabIndex = 77;
            this.label49.Text = "label49";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(507, 327);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(150, 13);
            this.label42.TabIndex = 78;
            this.label42.Text = "label42";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(507, 354);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(150, 13);
            this.label38.TabIndex = 79;
            this.label38.Text = "label38";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(507, 381);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(150, 13);
            this.label41.TabIndex = 80;
            this.label41.Text = "label41";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(507, 408);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(150, 13);
            this.label36.TabIndex = 81;
            this.label36.Text = "label36";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(507, 435);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 13);
            this.label40.TabIndex = 82;
            this.label40.Text = "label40";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(507, 462);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(150, 13);
            this.label37.TabIndex = 83;
            this.label37.Text = "label37";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(507, 489);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(150, 13);
            this.label48.TabIndex = 84;
            this.label48.Text = "label48";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(507, 516);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 13);
            this.label39.TabIndex = 85;
            this.label39.Text = "label39";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(507, 543);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(150, 13);
            this.label35.TabIndex = 86;
            this.label35.Text = "label35";
            // 
            // CbSSROnTime8
            // 
            this.CbSSROnTime8.FormattingEnabled = true;
            this.CbSSROnTime8.Items.AddRange(new object[] {
            ""});
            this.CbSSROnTime8.Location = new System.Drawing.Point(507, 570);
            this.CbSSROnTime8.Name = "CbSSROnTime8";
            this.CbSSROnTime8.Size = new System.Drawing.Size(150, 21);
            this.CbSSROnTime8.TabIndex = 87;
            this.CbSSROnTime8.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime8_SelectedIndexChanged);
            this.CbSSROnTime8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime8_KeyDown);
            this.CbSSROnTime8.Enter += new System.EventHandler(this.CbSSROnTime8_Enter);
            this.CbSSROnTime8.Leave += new System.EventHandler(this.CbSSROnTime8_Leave);
            // 
            // CbSSROnTime4
            // 
            this.CbSSROnTime4.FormattingEnabled = true;
            this.CbSSROnTime4.Items.AddRange(new object[] {
            ""});
            this.CbSSROnTime4.Location = new System.Drawing.Point(507, 597);
            this.CbSSROnTime4.Name = "CbSSROnTime4";
            this.CbSSROnTime4.Size = new System.Drawing.Size(150, 21);
            this.CbSSROnTime4.TabIndex = 88;
            this.CbSSROnTime4.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime4_SelectedIndexChanged);
            this.CbSSROnTime4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime4_KeyDown);
            this.CbSSROnTime4.Enter += new System.EventHandler(this.CbSSROnTime4_Enter);
            this.CbSSROnTime4.Leave += new System.EventHandler(this.CbSSROnTime4_Leave);
            // 
            // CbSSROnTime6
            // 
            this.CbSSROnTime6.FormattingEnabled = true;
            this.CbSSROnTime6.Items.AddRange(new object[] {
            ""});
            this.CbSSROnTime6.Location = new System.Drawing.Point(672, 30);
            this.CbSSROnTime6.Name = "CbSSROnTime6";
            this.CbSSROnTime6.Size = new System.Drawing.Size(150, 21);
            this.CbSSROnTime6.TabIndex = 89;
            this.CbSSROnTime6.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime6_SelectedIndexChanged);
            this.CbSSROnTime6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime6_KeyDown);
            this.CbSSROnTime6.Enter += new System.EventHandler(this.CbSSROnTime6_Enter);
            this.CbSSROnTime6.Leave += new System.EventHandler(this.CbSSROnTime6_Leave);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(672, 57);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(150, 13);
            this.label47.TabIndex = 90;
            this.label47.Text = "label47";
            // 
            // CbSSROnTime2
            // 
            this.CbSSROnTime2.FormattingEnabled = true;
            this.CbSSROnTime2.Items.AddRange(new object[] {
            ""});
            this.CbSSROnTime2.Location = new System.Drawing.Point(672, 84);
            this.CbSSROnTime2.Name = "CbSSROnTime2";
            this.CbSSROnTime2.Size = new System.Drawing.Size(150, 21);
            this.CbSSROnTime2.TabIndex = 91;
            this.CbSSROnTime2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime2_KeyDown);
            this.CbSSROnTime2.Enter += new System.EventHandler(this.CbSSROnTime2_Enter);
            this.CbSSROnTime2.Leave += new System.EventHandler(this.CbSSROnTime2_Leave);
            this.CbSSROnTime2.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime2_SelectedIndexChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(672, 111);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(150, 13);
            this.label46.TabIndex = 92;
            this.label46.Text = "label46";
            // 
            // CbSSROnTime7
            // 
            this.CbSSROnTime7.FormattingEnabled = true;
            this.CbSSROnTime7.Items.AddRange(new object[] {
            ""});
            this.CbSSROnTime7.Location = new System.Drawing.Point(672, 138);
            this.CbSSROnTime7.Name = "CbSSROnTime7";
            this.CbSSROnTime7.Size = new System.Drawing.Size(150, 21);
            this.CbSSROnTime7.TabIndex = 93;
            this.CbSSROnTime7.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime7_SelectedIndexChanged);
            this.CbSSROnTime7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime7_KeyDown);
            this.CbSSROnTime7.Enter += new System.EventHandler(this.CbSSROnTime7_Enter);
            this.CbSSROnTime7.Leave += new System.EventHandler(this.CbSSROnTime7_Leave);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(672, 165);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 13);
            this.label45.TabIndex = 94;
            this.label45.Text = "label45";
            // 
            // CbSSROnTime3
            // 
            this.CbSSROnTime3.FormattingEnabled = true;
            this.CbSSROnTime3.Items.AddRange(new object[] {
            ""});
            this.CbSSROnTime3.Location = new System.Drawing.Point(672, 192);
            this.CbSSROnTime3.Name = "CbSSROnTime3";
            this.CbSSROnTime3.Size = new System.Drawing.Size(150, 21);
            this.CbSSROnTime3.TabIndex = 95;
            this.CbSSROnTime3.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime3_SelectedIndexChanged);
            this.CbSSROnTime3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime3_KeyDown);
            this.CbSSROnTime3.Enter += new System.EventHandler(this.CbSSROnTime3_Enter);
            this.CbSSROnTime3.Leave += new System.EventHandler(this.CbSSROnTime3_Leave);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(672, 219);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 13);
            this.label44.TabIndex = 96;
            this.label44.Text = "label44";
            // 
            // CbSSROnTime5
            // 
            this.CbSSROnTime5.FormattingEnabled = true;
            this.CbSSROnTime5.Items.AddRange(new object[] {
            ""});
            this.CbSSROnTime5.Location = new System.Drawing.Point(672, 246);
            this.CbSSROnTime5.Name = "CbSSROnTime5";
            this.CbSSROnTime5.Size = new System.Drawing.Size(150, 21);
            this.CbSSROnTime5.TabIndex = 97;
            this.CbSSROnTime5.SelectedIndexChanged += new System.EventHandler(this.CbSSROnTime5_SelectedIndexChanged);
            this.CbSSROnTime5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSSROnTime5_KeyDown);
            this.CbSSROnTime5.Enter += new System.EventHandler(this.CbSSROnTime5_Enter);
            this.CbSSROnTime5.Leave += new System.EventHandler(this.CbSSROnTime5_Leave);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(672, 273);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(150, 13);
            this.label43.TabIndex = 98;
            this.label43.Text = "label43";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(672, 300);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(150, 13);
            this.label58.TabIndex = 99;
            this.label58.Text = "label58";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(672, 327);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(150, 13);
            this.label57.TabIndex = 100;
            this.label57.Text = "label57";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(672, 354);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 23);
            this.panel1.TabIndex = 101;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(672, 381);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(150, 13);
            this.label51.TabIndex = 102;
            this.label51.Text = "label51";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(672, 408);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(150, 13);
            this.label52.TabIndex = 103;
            this.label52.Text = "label52";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(672, 435);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(150, 13);
            this.label53.TabIndex = 104;
            this.label53.Text = "label53";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(672, 462);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(150, 13);
            this.label54.TabIndex = 105;
            this.label54.Text = "label54";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(672, 489);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(150, 13);
            this.label55.TabIndex = 106;
            this.label55.Text = "label55";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(672, 516);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(150, 13);
            this.label56.TabIndex = 107;
            this.label56.Text = "label56";
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(672, 543);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(150, 23);
            this.panel8.TabIndex = 108;
            // 
            // GbRelay8
            // 
            this.GbRelay8.Controls.Add(this.RbSSRRelay8);
            this.GbRelay8.Controls.Add(this.RbPWMRelay8);
            this.GbRelay8.Location = new System.Drawing.Point(672, 570);
            this.GbRelay8.Name = "GbRelay8";
            this.GbRelay8.Size = new System.Drawing.Size(150, 50);
            this.GbRelay8.TabIndex = 109;
            this.GbRelay8.TabStop = false;
            this.GbRelay8.Text = "Relay 8";
            // 
            // RbSSRRelay8
            // 
            this.RbSSRRelay8.Location = new System.Drawing.Point(6, 12);
            this.RbSSRRelay8.Name = "RbSSRRelay8";
            this.RbSSRRelay8.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay8.TabIndex = 0;
            this.RbSSRRelay8.Text = "RbSSRRelay8";
            this.RbSSRRelay8.UseVisualStyleBackColor = true;
            this.RbSSRRelay8.CheckedChanged += new System.EventHandler(this.RbSSRRelay8_CheckedChanged);
            // 
            // RbPWMRelay8
            // 
            this.RbPWMRelay8.Location = new System.Drawing.Point(6, 29);
            this.RbPWMRelay8.Name = "RbPWMRelay8";
            this.RbPWMRelay8.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay8.TabIndex = 1;
            this.RbPWMRelay8.Text = "RbPWMRelay8";
            this.RbPWMRelay8.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(837, 30);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(150, 23);
            this.panel4.TabIndex = 111;
            // 
            // GbRelay4
            // 
            this.GbRelay4.Controls.Add(this.RbSSRRelay4);
            this.GbRelay4.Controls.Add(this.RbPWMRelay4);
            this.GbRelay4.Location = new System.Drawing.Point(837, 57);
            this.GbRelay4.Name = "GbRelay4";
            this.GbRelay4.Size = new System.Drawing.Size(150, 50);
            this.GbRelay4.TabIndex = 112;
            this.GbRelay4.TabStop = false;
            this.GbRelay4.Text = "Relay 4";
            // 
            // RbSSRRelay4
            // 
            this.RbSSRRelay4.Location = new System.Drawing.Point(6, 12);
            this.RbSSRRelay4.Name = "RbSSRRelay4";
            this.RbSSRRelay4.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay4.TabIndex = 0;
            this.RbSSRRelay4.Text = "RbSSRRelay4";
            this.RbSSRRelay4.UseVisualStyleBackColor = true;
            this.RbSSRRelay4.CheckedChanged += new System.EventHandler(this.RbSSRRelay4_CheckedChanged);
            // 
            // RbPWMRelay4
            // 
            this.RbPWMRelay4.Location = new System.Drawing.Point(6, 29);
            this.RbPWMRelay4.Name = "RbPWMRelay4";
            this.RbPWMRelay4.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay4.TabIndex = 1;
            this.RbPWMRelay4.Text = "RbPWMRelay4";
            this.RbPWMRelay4.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(837, 111);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(150, 23);
            this.panel7.TabIndex = 114;
            // 
            // GbRelay6
            // 
            this.GbRelay6.Controls.Add(this.RbSSRRelay6);
            this.GbRelay6.Controls.Add(this.RbPWMRelay6);
            this.GbRelay6.Location = new System.Drawing.Point(837, 138);
            this.GbRelay6.Name = "GbRelay6";
            this.GbRelay6.Size = new System.Drawing.Size(150, 50);
            this.GbRelay6.TabIndex = 115;
            this.GbRelay6.TabStop = false;
            this.GbRelay6.Text = "Relay 6";
            // 
            // RbSSRRelay6
            // 
            this.RbSSRRelay6.Location = new System.Drawing.Point(6, 12);
            this.RbSSRRelay6.Name = "RbSSRRelay6";
            this.RbSSRRelay6.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay6.TabIndex = 0;
            this.RbSSRRelay6.Text = "RbSSRRelay6";
            this.RbSSRRelay6.UseVisualStyleBackColor = true;
            this.RbSSRRelay6.CheckedChanged += new System.EventHandler(this.RbSSRRelay6_CheckedChanged);
            // 
            // RbPWMRelay6
            // 
            this.RbPWMRelay6.Location = new System.Drawing.Point(6, 29);
            this.RbPWMRelay6.Name = "RbPWMRelay6";
            this.RbPWMRelay6.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay6.TabIndex = 1;
            this.RbPWMRelay6.Text = "RbPWMRelay6";
            this.RbPWMRelay6.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(837, 192);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 23);
            this.panel2.TabIndex = 117;
            // 
            // GbRelay2
            // 
            this.GbRelay2.Controls.Add(this.RbSSRRelay2);
            this.GbRelay2.Controls.Add(this.RbPWMRelay2);
            this.GbRelay2.Location = new System.Drawing.Point(837, 219);
            this.GbRelay2.Name = "GbRelay2";
            this.GbRelay2.Size = new System.Drawing.Size(150, 50);
            this.GbRelay2.TabIndex = 118;
            this.GbRelay2.TabStop = false;
            this.GbRelay2.Text = "Relay 2";
            // 
            // RbSSRRelay2
            // 
            this.RbSSRRelay2.Location = new System.Drawing.Point(6, 12);
            this.RbSSRRelay2.Name = "RbSSRRelay2";
            this.RbSSRRelay2.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay2.TabIndex = 0;
            this.RbSSRRelay2.Text = "RbSSRRelay2";
            this.RbSSRRelay2.UseVisualStyleBackColor = true;
            this.RbSSRRelay2.CheckedChanged += new System.EventHandler(this.RbSSRRelay2_CheckedChanged);
            // 
            // RbPWMRelay2
            // 
            this.RbPWMRelay2.Location = new System.Drawing.Point(6, 29);
            this.RbPWMRelay2.Name = "RbPWMRelay2";
            this.RbPWMRelay2.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay2.TabIndex = 1;
            this.RbPWMRelay2.Text = "RbPWMRelay2";
            this.RbPWMRelay2.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(837, 273);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(150, 23);
            this.panel6.TabIndex = 120;
            // 
            // GbRelay7
            // 
            this.GbRelay7.Controls.Add(this.RbSSRRelay7);
            this.GbRelay7.Controls.Add(this.RbPWMRelay7);
            this.GbRelay7.Location = new System.Drawing.Point(837, 300);
            this.GbRelay7.Name = "GbRelay7";
            this.GbRelay7.Size = new System.Drawing.Size(150, 50);
            this.GbRelay7.TabIndex = 121;
            this.GbRelay7.TabStop = false;
            this.GbRelay7.Text = "Relay 7";
            // 
            // RbSSRRelay7
            // 
            this.RbSSRRelay7.Location = new System.Drawing.Point(6, 12);
            this.RbSSRRelay7.Name = "RbSSRRelay7";
            this.RbSSRRelay7.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay7.TabIndex = 0;
            this.RbSSRRelay7.Text = "RbSSRRelay7";
            this.RbSSRRelay7.UseVisualStyleBackColor = true;
            this.RbSSRRelay7.CheckedChanged += new System.EventHandler(this.RbSSRRelay7_CheckedChanged);
            // 
            // RbPWMRelay7
            // 
            this.RbPWMRelay7.Location = new System.Drawing.Point(6, 29);
            this.RbPWMRelay7.Name = "RbPWMRelay7";
            this.RbPWMRelay7.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay7.TabIndex = 1;
            this.RbPWMRelay7.Text = "RbPWMRelay7";
            this.RbPWMRelay7.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(837, 354);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(150, 23);
            this.panel3.TabIndex = 123;
            // 
            // GbRelay3
            // 
            this.GbRelay3.Controls.Add(this.RbSSRRelay3);
            this.GbRelay3.Controls.Add(this.RbPWMRelay3);
            this.GbRelay3.Location = new System.Drawing.Point(837, 381);
            this.GbRelay3.Name = "GbRelay3";
            this.GbRelay3.Size = new System.Drawing.Size(150, 50);
            this.GbRelay3.TabIndex = 124;
            this.GbRelay3.TabStop = false;
            this.GbRelay3.Text = "Relay 3";
            // 
            // RbSSRRelay3
            // 
            this.RbSSRRelay3.Location = new System.Drawing.Point(6, 12);
            this.RbSSRRelay3.Name = "RbSSRRelay3";
            this.RbSSRRelay3.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay3.TabIndex = 0;
            this.RbSSRRelay3.Text = "RbSSRRelay3";
            this.RbSSRRelay3.UseVisualStyleBackColor = true;
            this.RbSSRRelay3.CheckedChanged += new System.EventHandler(this.RbSSRRelay3_CheckedChanged);
            // 
            // RbPWMRelay3
            // 
            this.RbPWMRelay3.Location = new System.Drawing.Point(6, 29);
            this.RbPWMRelay3.Name = "RbPWMRelay3";
            this.RbPWMRelay3.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay3.TabIndex = 1;
            this.RbPWMRelay3.Text = "RbPWMRelay3";
            this.RbPWMRelay3.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(837, 435);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(150, 23);
            this.panel5.TabIndex = 126;
            // 
            // GbRelay5
            // 
            this.GbRelay5.Controls.Add(this.RbSSRRelay5);
            this.GbRelay5.Controls.Add(this.RbPWMRelay5);
            this.GbRelay5.Location = new System.Drawing.Point(837, 462);
            this.GbRelay5.Name = "GbRelay5";
            this.GbRelay5.Size = new System.Drawing.Size(150, 50);
            this.GbRelay5.TabIndex = 127;
            this.GbRelay5.TabStop = false;
            this.GbRelay5.Text = "Relay 5";
            // 
            // RbSSRRelay5
            // 
            this.RbSSRRelay5.Location = new System.Drawing.Point(6, 12);
            this.RbSSRRelay5.Name = "RbSSRRelay5";
            this.RbSSRRelay5.Size = new System.Drawing.Size(138, 17);
            this.RbSSRRelay5.TabIndex = 0;
            this.RbSSRRelay5.Text = "RbSSRRelay5";
            this.RbSSRRelay5.UseVisualStyleBackColor = true;
            this.RbSSRRelay5.CheckedChanged += new System.EventHandler(this.RbSSRRelay5_CheckedChanged);
            // 
            // RbPWMRelay5
            // 
            this.RbPWMRelay5.Location = new System.Drawing.Point(6, 29);
            this.RbPWMRelay5.Name = "RbPWMRelay5";
            this.RbPWMRelay5.Size = new System.Drawing.Size(138, 17);
            this.RbPWMRelay5.TabIndex = 1;
            this.RbPWMRelay5.Text = "RbPWMRelay5";
            this.RbPWMRelay5.UseVisualStyleBackColor = true;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(837, 516);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(150, 13);
            this.label60.TabIndex = 129;
            this.label60.Text = "label60";
            // 
            // CbPWMTime
            // 
            this.CbPWMTime.FormattingEnabled = true;
            this.CbPWMTime.Items.AddRange(new object[] {
            ""});
            this.CbPWMTime.Location = new System.Drawing.Point(837, 543);
            this.CbPWMTime.Name = "CbPWMTime";
            this.CbPWMTime.Size = new System.Drawing.Size(150, 21);
            this.CbPWMTime.TabIndex = 130;
            this.CbPWMTime.SelectedIndexChanged += new System.EventHandler(this.CbPWMTime_SelectedIndexChanged);
            this.CbPWMTime.Leave += new System.EventHandler(this.CbPWMTime_Leave);
            this.CbPWMTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbPWMTime_KeyDown);
            this.CbPWMTime.Enter += new System.EventHandler(this.CbPWMTime_Enter);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(837, 570);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(150, 13);
            this.label59.TabIndex = 131;
            this.label59.Text = "label59";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT});
            this.statusStrip1.Location = new System.Drawing.Point(0, 654);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1020, 22);
            this.statusStrip1.TabIndex = 132;
            this.statusStrip1.Text = "statusStrip1";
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
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            // 
            // Form_id_8033_fw_0101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 676);
            this.Controls.Add(this.BtSSR1);
            this.Controls.Add(this.BtSSR2);
            this.Controls.Add(this.BtSSR3);
            this.Controls.Add(this.BtSSR4);
            this.Controls.Add(this.BtSSR5);
            this.Controls.Add(this.GbDigitalOutputs);
            this.Controls.Add(this.BtSSR8);
            this.Controls.Add(this.BtSSR7);
            this.Controls.Add(this.BtSSR6);
            this.Controls.Add(this.CbStartSSR1);
            this.Controls.Add(this.CbStartSSR2);
            this.Controls.Add(this.CbStartSSR3);
            this.Controls.Add(this.CbStartSSR4);
            this.Controls.Add(this.CbStartSSR5);
            this.Controls.Add(this.CbStartSSR6);
            this.Controls.Add(this.CbStartSSR7);
            this.Controls.Add(this.CbStartSSR8);
            this.Controls.Add(this.CbOfflineSSR1);
            this.Controls.Add(this.CbOfflineSSR2);
            this.Controls.Add(this.CbOfflineSSR3);
            this.Controls.Add(this.CbOfflineSSR4);
            this.Controls.Add(this.CbOfflineSSR5);
            this.Controls.Add(this.CbOfflineSSR6);
            this.Controls.Add(this.CbOfflineSSR7);
            this.Controls.Add(this.CbOfflineSSR8);
            this.Controls.Add(this.CbOfflineTime);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.GbOfflineAction);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.LbAddress);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.LbNewAddress);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.GbStartAction);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.GbRelay1);
            this.Controls.Add(this.GbOutputFunction);
            this.Controls.Add(this.GbSSROnTime);
            this.Controls.Add(this.CbSSROnTime1);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.CbSSROnTime8);
            this.Controls.Add(this.CbSSROnTime4);
            this.Controls.Add(this.CbSSROnTime6);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.CbSSROnTime2);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.CbSSROnTime7);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.CbSSROnTime3);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.CbSSROnTime5);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.GbRelay8);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.GbRelay4);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.GbRelay6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.GbRelay2);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.GbRelay7);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.GbRelay3);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.GbRelay5);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.CbPWMTime);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.AutoScroll = true;
            this.Name = "Form_id_8033_fw_0101";
            this.Text = "Form_id_8033_fw_0101";
            this.Load += new System.EventHandler(this.Form300_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form300_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form300_KeyDown);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.GbSSROnTime.ResumeLayout(false);
            this.GbSSROnTime.PerformLayout();
            this.GbOutputFunction.ResumeLayout(false);
            this.GbOutputFunction.PerformLayout();
            this.GbStartAction.ResumeLayout(false);
            this.GbStartAction.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbOfflineAction.ResumeLayout(false);
            this.GbOfflineAction.PerformLayout();
            this.GbDigitalOutputs.ResumeLayout(false);
            this.GbDigitalOutputs.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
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

    }
}
