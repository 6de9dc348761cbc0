namespace Caldelio
{
    partial class FormMultiIO
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.CalibratorPort = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.BtRelay7 = new System.Windows.Forms.Button();
            this.BtRelay6 = new System.Windows.Forms.Button();
            this.BtRelay5 = new System.Windows.Forms.Button();
            this.BtRelay4 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.BtRelay8 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.LbAI1Value = new System.Windows.Forms.Label();
            this.LbAI8Value = new System.Windows.Forms.Label();
            this.LbAI7Value = new System.Windows.Forms.Label();
            this.LbAI6Value = new System.Windows.Forms.Label();
            this.LbAI5Value = new System.Windows.Forms.Label();
            this.LbAI4Value = new System.Windows.Forms.Label();
            this.LbAI3Value = new System.Windows.Forms.Label();
            this.LbAI2Value = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.CbValueAO5 = new System.Windows.Forms.ComboBox();
            this.CbValueAO4 = new System.Windows.Forms.ComboBox();
            this.CbValueAO3 = new System.Windows.Forms.ComboBox();
            this.CbValueAO2 = new System.Windows.Forms.ComboBox();
            this.CbValueAO1 = new System.Windows.Forms.ComboBox();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.comboxoffline2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboxstart4 = new System.Windows.Forms.ComboBox();
            this.comboxoffline1 = new System.Windows.Forms.ComboBox();
            this.comboxoffline3 = new System.Windows.Forms.ComboBox();
            this.CbWaitTime = new System.Windows.Forms.ComboBox();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.comboxstart3 = new System.Windows.Forms.ComboBox();
            this.comboxoffline4 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboxstart2 = new System.Windows.Forms.ComboBox();
            this.comboxstart1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.comboxstart7 = new System.Windows.Forms.ComboBox();
            this.comboxoffline8 = new System.Windows.Forms.ComboBox();
            this.comboxoffline7 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboxoffline5 = new System.Windows.Forms.ComboBox();
            this.comboxstart6 = new System.Windows.Forms.ComboBox();
            this.comboxstart8 = new System.Windows.Forms.ComboBox();
            this.comboxstart5 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboxoffline6 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.TbLatchDI8 = new System.Windows.Forms.ComboBox();
            this.TbLatchDI7 = new System.Windows.Forms.ComboBox();
            this.TbLatchDI6 = new System.Windows.Forms.ComboBox();
            this.TbLatchDI5 = new System.Windows.Forms.ComboBox();
            this.TbLatchDI4 = new System.Windows.Forms.ComboBox();
            this.TbLatchDI3 = new System.Windows.Forms.ComboBox();
            this.TbLatchDI2 = new System.Windows.Forms.ComboBox();
            this.TbLatchDI1 = new System.Windows.Forms.ComboBox();
            this.BtNullLDI8 = new System.Windows.Forms.Button();
            this.BtNullLDI7 = new System.Windows.Forms.Button();
            this.BtNullLDI6 = new System.Windows.Forms.Button();
            this.BtNullLDI5 = new System.Windows.Forms.Button();
            this.BtNullLDI4 = new System.Windows.Forms.Button();
            this.BtNullLDI3 = new System.Windows.Forms.Button();
            this.BtNullLDI2 = new System.Windows.Forms.Button();
            this.BtNullLDI1 = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label67 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.BtDI8 = new System.Windows.Forms.Button();
            this.BtDI7 = new System.Windows.Forms.Button();
            this.BtDI6 = new System.Windows.Forms.Button();
            this.BtDI5 = new System.Windows.Forms.Button();
            this.BtDI4 = new System.Windows.Forms.Button();
            this.BtDI3 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtLDI8 = new System.Windows.Forms.Button();
            this.BtLDI7 = new System.Windows.Forms.Button();
            this.BtLDI6 = new System.Windows.Forms.Button();
            this.BtLDI5 = new System.Windows.Forms.Button();
            this.BtLDI4 = new System.Windows.Forms.Button();
            this.BtLDI3 = new System.Windows.Forms.Button();
            this.BtLDI2 = new System.Windows.Forms.Button();
            this.BtLDI1 = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.LbAI4HexaValue = new System.Windows.Forms.Label();
            this.CbAI2Range = new System.Windows.Forms.ComboBox();
            this.CbAI1Range = new System.Windows.Forms.ComboBox();
            this.LbAI8HexaValue = new System.Windows.Forms.Label();
            this.LbAI7HexaValue = new System.Windows.Forms.Label();
            this.LbAI6HexaValue = new System.Windows.Forms.Label();
            this.CbAI3Range = new System.Windows.Forms.ComboBox();
            this.LbAI3HexaValue = new System.Windows.Forms.Label();
            this.CbAI4Range = new System.Windows.Forms.ComboBox();
            this.CbAI8Range = new System.Windows.Forms.ComboBox();
            this.LbAI2HexaValue = new System.Windows.Forms.Label();
            this.CbAI5Range = new System.Windows.Forms.ComboBox();
            this.CbAI7Range = new System.Windows.Forms.ComboBox();
            this.LbAI1HexaValue = new System.Windows.Forms.Label();
            this.LbAI5HexaValue = new System.Windows.Forms.Label();
            this.CbAI6Range = new System.Windows.Forms.ComboBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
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
            this.LbDO1 = new System.Windows.Forms.Label();
            this.LbDO8 = new System.Windows.Forms.Label();
            this.LbDO4 = new System.Windows.Forms.Label();
            this.LbDO6 = new System.Windows.Forms.Label();
            this.LbDO2 = new System.Windows.Forms.Label();
            this.LbDO5 = new System.Windows.Forms.Label();
            this.LbDO3 = new System.Windows.Forms.Label();
            this.LbDO7 = new System.Windows.Forms.Label();
            this.LbDI1 = new System.Windows.Forms.Label();
            this.LbDI8 = new System.Windows.Forms.Label();
            this.LbDI7 = new System.Windows.Forms.Label();
            this.LbDI4 = new System.Windows.Forms.Label();
            this.LbDI3 = new System.Windows.Forms.Label();
            this.LbDI6 = new System.Windows.Forms.Label();
            this.LbDI5 = new System.Windows.Forms.Label();
            this.LbDI2 = new System.Windows.Forms.Label();
            this.LbAO1 = new System.Windows.Forms.Label();
            this.LbAO4 = new System.Windows.Forms.Label();
            this.LbAO2 = new System.Windows.Forms.Label();
            this.LbAO3 = new System.Windows.Forms.Label();
            this.LbAO5 = new System.Windows.Forms.Label();
            this.LbAI1 = new System.Windows.Forms.Label();
            this.LbAI8 = new System.Windows.Forms.Label();
            this.LbAI7 = new System.Windows.Forms.Label();
            this.LbAI4 = new System.Windows.Forms.Label();
            this.LbAI3 = new System.Windows.Forms.Label();
            this.LbAI6 = new System.Windows.Forms.Label();
            this.LbAI5 = new System.Windows.Forms.Label();
            this.LbAI2 = new System.Windows.Forms.Label();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.TbFirmware = new System.Windows.Forms.TextBox();
            this.TbIdentification = new System.Windows.Forms.TextBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LbAI1_8ApplyToAll = new System.Windows.Forms.Label();
            this.CbAI1_8ApplyToAll = new System.Windows.Forms.ComboBox();
            this.BtSetVarAO = new System.Windows.Forms.Button();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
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
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeToolStripMenuItem.Text = "Close";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem,
            this.initializationToolStripMenuItem,
            this.closeInitializationToolStripMenuItem});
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
            // initializationToolStripMenuItem
            // 
            this.initializationToolStripMenuItem.Name = "initializationToolStripMenuItem";
            this.initializationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.initializationToolStripMenuItem.Text = "Initialization";
            this.initializationToolStripMenuItem.Click += new System.EventHandler(this.initializationToolStripMenuItem_Click);
            // 
            // closeInitializationToolStripMenuItem
            // 
            this.closeInitializationToolStripMenuItem.Name = "closeInitializationToolStripMenuItem";
            this.closeInitializationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeInitializationToolStripMenuItem.Text = "Close initialization";
            this.closeInitializationToolStripMenuItem.Click += new System.EventHandler(this.closeInitializationToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT});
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
            // CalibratorPort
            // 
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.tmTick_Tick);
            // 
            // toolTip1
            // 
            // 
            // toolTip2
            // 
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "saveFileDialog1";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(8, 28);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(124, 20);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(138, 28);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(124, 20);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(268, 28);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(124, 20);
            this.checkBox3.TabIndex = 4;
            this.checkBox3.Text = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(398, 28);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(124, 20);
            this.checkBox4.TabIndex = 5;
            this.checkBox4.Text = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(528, 28);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(124, 23);
            this.button3.TabIndex = 6;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(658, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(124, 23);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.Text = "groupBox1";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(8, 54);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(124, 23);
            this.GbInitialization.TabIndex = 8;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(138, 54);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(124, 23);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.Text = "groupBox3";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(268, 54);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(124, 23);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.Text = "groupBox4";
            // 
            // BtRelay7
            // 
            this.BtRelay7.Location = new System.Drawing.Point(398, 54);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(124, 23);
            this.BtRelay7.TabIndex = 11;
            this.BtRelay7.Text = "BtRelay7";
            this.BtRelay7.UseVisualStyleBackColor = true;
            this.BtRelay7.Click += new System.EventHandler(this.button15_Click);
            // 
            // BtRelay6
            // 
            this.BtRelay6.Location = new System.Drawing.Point(528, 54);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(124, 23);
            this.BtRelay6.TabIndex = 12;
            this.BtRelay6.Text = "BtRelay6";
            this.BtRelay6.UseVisualStyleBackColor = true;
            this.BtRelay6.Click += new System.EventHandler(this.button14_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.Location = new System.Drawing.Point(658, 54);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(124, 23);
            this.BtRelay5.TabIndex = 13;
            this.BtRelay5.Text = "BtRelay5";
            this.BtRelay5.UseVisualStyleBackColor = true;
            this.BtRelay5.Click += new System.EventHandler(this.button13_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.Location = new System.Drawing.Point(8, 80);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(124, 23);
            this.BtRelay4.TabIndex = 14;
            this.BtRelay4.Text = "BtRelay4";
            this.BtRelay4.UseVisualStyleBackColor = true;
            this.BtRelay4.Click += new System.EventHandler(this.button12_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(138, 80);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(124, 23);
            this.BtRelay3.TabIndex = 15;
            this.BtRelay3.Text = "BtRelay3";
            this.BtRelay3.UseVisualStyleBackColor = true;
            this.BtRelay3.Click += new System.EventHandler(this.button11_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(268, 80);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(124, 23);
            this.BtRelay2.TabIndex = 16;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.UseVisualStyleBackColor = true;
            this.BtRelay2.Click += new System.EventHandler(this.button10_Click);
            // 
            // BtRelay1
            // 
            this.BtRelay1.Location = new System.Drawing.Point(398, 80);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(124, 23);
            this.BtRelay1.TabIndex = 17;
            this.BtRelay1.Text = "BtRelay1";
            this.BtRelay1.UseVisualStyleBackColor = true;
            this.BtRelay1.Click += new System.EventHandler(this.button9_Click);
            // 
            // BtRelay8
            // 
            this.BtRelay8.Location = new System.Drawing.Point(528, 80);
            this.BtRelay8.Name = "BtRelay8";
            this.BtRelay8.Size = new System.Drawing.Size(124, 23);
            this.BtRelay8.TabIndex = 18;
            this.BtRelay8.Text = "BtRelay8";
            this.BtRelay8.UseVisualStyleBackColor = true;
            this.BtRelay8.Click += new System.EventHandler(this.button16_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(658, 80);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(124, 23);
            this.groupBox6.TabIndex = 19;
            this.groupBox6.Text = "groupBox6";
            // 
            // LbAI1Value
            // 
            this.LbAI1Value.Location = new System.Drawing.Point(8, 106);
            this.LbAI1Value.Name = "LbAI1Value";
            this.LbAI1Value.Size = new System.Drawing.Size(124, 20);
            this.LbAI1Value.TabIndex = 20;
            this.LbAI1Value.Text = "LbAI1Value";
            // 
            // LbAI8Value
            // 
            this.LbAI8Value.Location = new System.Drawing.Point(138, 106);
            this.LbAI8Value.Name = "LbAI8Value";
            this.LbAI8Value.Size = new System.Drawing.Size(124, 20);
            this.LbAI8Value.TabIndex = 21;
            this.LbAI8Value.Text = "LbAI8Value";
            // 
            // LbAI7Value
            // 
            this.LbAI7Value.Location = new System.Drawing.Point(268, 106);
            this.LbAI7Value.Name = "LbAI7Value";
            this.LbAI7Value.Size = new System.Drawing.Size(124, 20);
            this.LbAI7Value.TabIndex = 22;
            this.LbAI7Value.Text = "LbAI7Value";
            // 
            // LbAI6Value
            // 
            this.LbAI6Value.Location = new System.Drawing.Point(398, 106);
            this.LbAI6Value.Name = "LbAI6Value";
            this.LbAI6Value.Size = new System.Drawing.Size(124, 20);
            this.LbAI6Value.TabIndex = 23;
            this.LbAI6Value.Text = "LbAI6Value";
            // 
            // LbAI5Value
            // 
            this.LbAI5Value.Location = new System.Drawing.Point(528, 106);
            this.LbAI5Value.Name = "LbAI5Value";
            this.LbAI5Value.Size = new System.Drawing.Size(124, 20);
            this.LbAI5Value.TabIndex = 24;
            this.LbAI5Value.Text = "LbAI5Value";
            // 
            // LbAI4Value
            // 
            this.LbAI4Value.Location = new System.Drawing.Point(658, 106);
            this.LbAI4Value.Name = "LbAI4Value";
            this.LbAI4Value.Size = new System.Drawing.Size(124, 20);
            this.LbAI4Value.TabIndex = 25;
            this.LbAI4Value.Text = "LbAI4Value";
            // 
            // LbAI3Value
            // 
            this.LbAI3Value.Location = new System.Drawing.Point(8, 132);
            this.LbAI3Value.Name = "LbAI3Value";
            this.LbAI3Value.Size = new System.Drawing.Size(124, 20);
            this.LbAI3Value.TabIndex = 26;
            this.LbAI3Value.Text = "LbAI3Value";
            // 
            // LbAI2Value
            // 
            this.LbAI2Value.Location = new System.Drawing.Point(138, 132);
            this.LbAI2Value.Name = "LbAI2Value";
            this.LbAI2Value.Size = new System.Drawing.Size(124, 20);
            this.LbAI2Value.TabIndex = 27;
            this.LbAI2Value.Text = "LbAI2Value";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(268, 132);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(124, 20);
            this.label38.TabIndex = 28;
            this.label38.Text = "label38";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(398, 132);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(124, 20);
            this.label45.TabIndex = 29;
            this.label45.Text = "label45";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(528, 132);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(124, 20);
            this.label44.TabIndex = 30;
            this.label44.Text = "label44";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(658, 132);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(124, 20);
            this.label43.TabIndex = 31;
            this.label43.Text = "label43";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 158);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(124, 20);
            this.label42.TabIndex = 32;
            this.label42.Text = "label42";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(138, 158);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(124, 20);
            this.label41.TabIndex = 33;
            this.label41.Text = "label41";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(268, 158);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(124, 20);
            this.label40.TabIndex = 34;
            this.label40.Text = "label40";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(398, 158);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(124, 20);
            this.label39.TabIndex = 35;
            this.label39.Text = "label39";
            // 
            // CbValueAO5
            // 
            this.CbValueAO5.Location = new System.Drawing.Point(528, 158);
            this.CbValueAO5.Name = "CbValueAO5";
            this.CbValueAO5.Size = new System.Drawing.Size(124, 21);
            this.CbValueAO5.TabIndex = 36;
            this.CbValueAO5.FormattingEnabled = true;
            this.CbValueAO5.Items.AddRange(new object[] {
            "10,00"});
            this.CbValueAO5.Enter += new System.EventHandler(this.CbValueAO5_Enter);
            this.CbValueAO5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbValueAO5_KeyDown);
            this.CbValueAO5.Leave += new System.EventHandler(this.CbValueAO5_Leave);
            this.CbValueAO5.SelectedIndexChanged += new System.EventHandler(this.CbValueAO5_SelectedIndexChanged);
            // 
            // CbValueAO4
            // 
            this.CbValueAO4.Location = new System.Drawing.Point(658, 158);
            this.CbValueAO4.Name = "CbValueAO4";
            this.CbValueAO4.Size = new System.Drawing.Size(124, 21);
            this.CbValueAO4.TabIndex = 37;
            this.CbValueAO4.FormattingEnabled = true;
            this.CbValueAO4.Items.AddRange(new object[] {
            "8,00"});
            this.CbValueAO4.Enter += new System.EventHandler(this.CbValueAO4_Enter);
            this.CbValueAO4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbValueAO4_KeyDown);
            this.CbValueAO4.Leave += new System.EventHandler(this.CbValueAO4_Leave);
            this.CbValueAO4.SelectedIndexChanged += new System.EventHandler(this.CbValueAO4_SelectedIndexChanged);
            // 
            // CbValueAO3
            // 
            this.CbValueAO3.Location = new System.Drawing.Point(8, 184);
            this.CbValueAO3.Name = "CbValueAO3";
            this.CbValueAO3.Size = new System.Drawing.Size(124, 21);
            this.CbValueAO3.TabIndex = 38;
            this.CbValueAO3.FormattingEnabled = true;
            this.CbValueAO3.Items.AddRange(new object[] {
            "6,00"});
            this.CbValueAO3.Enter += new System.EventHandler(this.CbValueAO3_Enter);
            this.CbValueAO3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbValueAO3_KeyDown);
            this.CbValueAO3.Leave += new System.EventHandler(this.CbValueAO3_Leave);
            this.CbValueAO3.SelectedIndexChanged += new System.EventHandler(this.CbValueAO3_SelectedIndexChanged);
            // 
            // CbValueAO2
            // 
            this.CbValueAO2.Location = new System.Drawing.Point(138, 184);
            this.CbValueAO2.Name = "CbValueAO2";
            this.CbValueAO2.Size = new System.Drawing.Size(124, 21);
            this.CbValueAO2.TabIndex = 39;
            this.CbValueAO2.FormattingEnabled = true;
            this.CbValueAO2.Items.AddRange(new object[] {
            "4,00"});
            this.CbValueAO2.Enter += new System.EventHandler(this.CbValueAO2_Enter);
            this.CbValueAO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbValueAO2_KeyDown);
            this.CbValueAO2.Leave += new System.EventHandler(this.CbValueAO2_Leave);
            this.CbValueAO2.SelectedIndexChanged += new System.EventHandler(this.CbValueAO2_SelectedIndexChanged);
            // 
            // CbValueAO1
            // 
            this.CbValueAO1.Location = new System.Drawing.Point(268, 184);
            this.CbValueAO1.Name = "CbValueAO1";
            this.CbValueAO1.Size = new System.Drawing.Size(124, 21);
            this.CbValueAO1.TabIndex = 40;
            this.CbValueAO1.FormattingEnabled = true;
            this.CbValueAO1.Items.AddRange(new object[] {
            "2,00"});
            this.CbValueAO1.Enter += new System.EventHandler(this.CbValueAO1_Enter);
            this.CbValueAO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbValueAO1_KeyDown);
            this.CbValueAO1.Leave += new System.EventHandler(this.CbValueAO1_Leave);
            this.CbValueAO1.SelectedIndexChanged += new System.EventHandler(this.CbValueAO1_SelectedIndexChanged);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(398, 184);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(124, 20);
            this.TbInitialization.TabIndex = 41;
            // 
            // comboxoffline2
            // 
            this.comboxoffline2.Location = new System.Drawing.Point(528, 184);
            this.comboxoffline2.Name = "comboxoffline2";
            this.comboxoffline2.Size = new System.Drawing.Size(124, 21);
            this.comboxoffline2.TabIndex = 42;
            this.comboxoffline2.FormattingEnabled = true;
            this.comboxoffline2.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(658, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 20);
            this.label9.TabIndex = 43;
            this.label9.Text = "label9";
            // 
            // comboxstart4
            // 
            this.comboxstart4.Location = new System.Drawing.Point(8, 210);
            this.comboxstart4.Name = "comboxstart4";
            this.comboxstart4.Size = new System.Drawing.Size(124, 21);
            this.comboxstart4.TabIndex = 44;
            this.comboxstart4.FormattingEnabled = true;
            this.comboxstart4.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxoffline1
            // 
            this.comboxoffline1.Location = new System.Drawing.Point(138, 210);
            this.comboxoffline1.Name = "comboxoffline1";
            this.comboxoffline1.Size = new System.Drawing.Size(124, 21);
            this.comboxoffline1.TabIndex = 45;
            this.comboxoffline1.FormattingEnabled = true;
            this.comboxoffline1.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxoffline3
            // 
            this.comboxoffline3.Location = new System.Drawing.Point(268, 210);
            this.comboxoffline3.Name = "comboxoffline3";
            this.comboxoffline3.Size = new System.Drawing.Size(124, 21);
            this.comboxoffline3.TabIndex = 46;
            this.comboxoffline3.FormattingEnabled = true;
            this.comboxoffline3.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // CbWaitTime
            // 
            this.CbWaitTime.Location = new System.Drawing.Point(398, 210);
            this.CbWaitTime.Name = "CbWaitTime";
            this.CbWaitTime.Size = new System.Drawing.Size(124, 21);
            this.CbWaitTime.TabIndex = 47;
            // 
            // comboxstart3
            // 
            this.comboxstart3.Location = new System.Drawing.Point(528, 210);
            this.comboxstart3.Name = "comboxstart3";
            this.comboxstart3.Size = new System.Drawing.Size(124, 21);
            this.comboxstart3.TabIndex = 48;
            this.comboxstart3.FormattingEnabled = true;
            this.comboxstart3.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxoffline4
            // 
            this.comboxoffline4.Location = new System.Drawing.Point(658, 210);
            this.comboxoffline4.Name = "comboxoffline4";
            this.comboxoffline4.Size = new System.Drawing.Size(124, 21);
            this.comboxoffline4.TabIndex = 49;
            this.comboxoffline4.FormattingEnabled = true;
            this.comboxoffline4.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 236);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(124, 20);
            this.label13.TabIndex = 50;
            this.label13.Text = "label13";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(138, 236);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 20);
            this.label10.TabIndex = 51;
            this.label10.Text = "label10";
            // 
            // comboxstart2
            // 
            this.comboxstart2.Location = new System.Drawing.Point(268, 236);
            this.comboxstart2.Name = "comboxstart2";
            this.comboxstart2.Size = new System.Drawing.Size(124, 21);
            this.comboxstart2.TabIndex = 52;
            this.comboxstart2.FormattingEnabled = true;
            this.comboxstart2.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxstart1
            // 
            this.comboxstart1.Location = new System.Drawing.Point(398, 236);
            this.comboxstart1.Name = "comboxstart1";
            this.comboxstart1.Size = new System.Drawing.Size(124, 21);
            this.comboxstart1.TabIndex = 53;
            this.comboxstart1.FormattingEnabled = true;
            this.comboxstart1.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(528, 236);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 20);
            this.label11.TabIndex = 54;
            this.label11.Text = "label11";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(658, 236);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 20);
            this.label14.TabIndex = 55;
            this.label14.Text = "label14";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 262);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 20);
            this.label12.TabIndex = 56;
            this.label12.Text = "label12";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(138, 262);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 20);
            this.label7.TabIndex = 57;
            this.label7.Text = "label7";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(268, 262);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(124, 20);
            this.label46.TabIndex = 58;
            this.label46.Text = "label46";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(398, 262);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(124, 20);
            this.label50.TabIndex = 59;
            this.label50.Text = "label50";
            // 
            // comboxstart7
            // 
            this.comboxstart7.Location = new System.Drawing.Point(528, 262);
            this.comboxstart7.Name = "comboxstart7";
            this.comboxstart7.Size = new System.Drawing.Size(124, 21);
            this.comboxstart7.TabIndex = 60;
            this.comboxstart7.FormattingEnabled = true;
            this.comboxstart7.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxoffline8
            // 
            this.comboxoffline8.Location = new System.Drawing.Point(658, 262);
            this.comboxoffline8.Name = "comboxoffline8";
            this.comboxoffline8.Size = new System.Drawing.Size(124, 21);
            this.comboxoffline8.TabIndex = 61;
            this.comboxoffline8.FormattingEnabled = true;
            this.comboxoffline8.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxoffline7
            // 
            this.comboxoffline7.Location = new System.Drawing.Point(8, 288);
            this.comboxoffline7.Name = "comboxoffline7";
            this.comboxoffline7.Size = new System.Drawing.Size(124, 21);
            this.comboxoffline7.TabIndex = 62;
            this.comboxoffline7.FormattingEnabled = true;
            this.comboxoffline7.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(138, 288);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.TabIndex = 63;
            this.label1.Text = "label1";
            // 
            // comboxoffline5
            // 
            this.comboxoffline5.Location = new System.Drawing.Point(268, 288);
            this.comboxoffline5.Name = "comboxoffline5";
            this.comboxoffline5.Size = new System.Drawing.Size(124, 21);
            this.comboxoffline5.TabIndex = 64;
            this.comboxoffline5.FormattingEnabled = true;
            this.comboxoffline5.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxstart6
            // 
            this.comboxstart6.Location = new System.Drawing.Point(398, 288);
            this.comboxstart6.Name = "comboxstart6";
            this.comboxstart6.Size = new System.Drawing.Size(124, 21);
            this.comboxstart6.TabIndex = 65;
            this.comboxstart6.FormattingEnabled = true;
            this.comboxstart6.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxstart8
            // 
            this.comboxstart8.Location = new System.Drawing.Point(528, 288);
            this.comboxstart8.Name = "comboxstart8";
            this.comboxstart8.Size = new System.Drawing.Size(124, 21);
            this.comboxstart8.TabIndex = 66;
            this.comboxstart8.FormattingEnabled = true;
            this.comboxstart8.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // comboxstart5
            // 
            this.comboxstart5.Location = new System.Drawing.Point(658, 288);
            this.comboxstart5.Name = "comboxstart5";
            this.comboxstart5.Size = new System.Drawing.Size(124, 21);
            this.comboxstart5.TabIndex = 67;
            this.comboxstart5.FormattingEnabled = true;
            this.comboxstart5.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 314);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 20);
            this.label4.TabIndex = 68;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(138, 314);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 20);
            this.label5.TabIndex = 69;
            this.label5.Text = "label5";
            // 
            // comboxoffline6
            // 
            this.comboxoffline6.Location = new System.Drawing.Point(268, 314);
            this.comboxoffline6.Name = "comboxoffline6";
            this.comboxoffline6.Size = new System.Drawing.Size(124, 21);
            this.comboxoffline6.TabIndex = 70;
            this.comboxoffline6.FormattingEnabled = true;
            this.comboxoffline6.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(398, 314);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 20);
            this.label6.TabIndex = 71;
            this.label6.Text = "label6";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(528, 314);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 20);
            this.label8.TabIndex = 72;
            this.label8.Text = "label8";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(658, 314);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(124, 20);
            this.label47.TabIndex = 73;
            this.label47.Text = "label47";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 340);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(124, 20);
            this.label51.TabIndex = 74;
            this.label51.Text = "label51";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(138, 340);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(124, 20);
            this.label52.TabIndex = 75;
            this.label52.Text = "label52";
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(268, 340);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(124, 20);
            this.label66.TabIndex = 76;
            this.label66.Text = "label66";
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(398, 340);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(124, 20);
            this.label65.TabIndex = 77;
            this.label65.Text = "label65";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(528, 340);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(124, 20);
            this.label60.TabIndex = 78;
            this.label60.Text = "label60";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(658, 340);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(124, 20);
            this.label59.TabIndex = 79;
            this.label59.Text = "label59";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 366);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(124, 20);
            this.label58.TabIndex = 80;
            this.label58.Text = "label58";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(138, 366);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(124, 20);
            this.label57.TabIndex = 81;
            this.label57.Text = "label57";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(268, 366);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(124, 20);
            this.label56.TabIndex = 82;
            this.label56.Text = "label56";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(398, 366);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(124, 20);
            this.label53.TabIndex = 83;
            this.label53.Text = "label53";
            // 
            // TbLatchDI8
            // 
            this.TbLatchDI8.Location = new System.Drawing.Point(528, 366);
            this.TbLatchDI8.Name = "TbLatchDI8";
            this.TbLatchDI8.Size = new System.Drawing.Size(124, 21);
            this.TbLatchDI8.TabIndex = 84;
            this.TbLatchDI8.FormattingEnabled = true;
            this.TbLatchDI8.Items.AddRange(new object[] {
            "Disabled",
            "Log(0)",
            "Log(1)"});
            // 
            // TbLatchDI7
            // 
            this.TbLatchDI7.Location = new System.Drawing.Point(658, 366);
            this.TbLatchDI7.Name = "TbLatchDI7";
            this.TbLatchDI7.Size = new System.Drawing.Size(124, 21);
            this.TbLatchDI7.TabIndex = 85;
            this.TbLatchDI7.FormattingEnabled = true;
            this.TbLatchDI7.Items.AddRange(new object[] {
            "Disabled",
            "Log(0)",
            "Log(1)"});
            // 
            // TbLatchDI6
            // 
            this.TbLatchDI6.Location = new System.Drawing.Point(8, 392);
            this.TbLatchDI6.Name = "TbLatchDI6";
            this.TbLatchDI6.Size = new System.Drawing.Size(124, 21);
            this.TbLatchDI6.TabIndex = 86;
            this.TbLatchDI6.FormattingEnabled = true;
            this.TbLatchDI6.Items.AddRange(new object[] {
            "Disabled",
            "Log(0)",
            "Log(1)"});
            // 
            // TbLatchDI5
            // 
            this.TbLatchDI5.Location = new System.Drawing.Point(138, 392);
            this.TbLatchDI5.Name = "TbLatchDI5";
            this.TbLatchDI5.Size = new System.Drawing.Size(124, 21);
            this.TbLatchDI5.TabIndex = 87;
            this.TbLatchDI5.FormattingEnabled = true;
            this.TbLatchDI5.Items.AddRange(new object[] {
            "Disabled",
            "Log(0)",
            "Log(1)"});
            // 
            // TbLatchDI4
            // 
            this.TbLatchDI4.Location = new System.Drawing.Point(268, 392);
            this.TbLatchDI4.Name = "TbLatchDI4";
            this.TbLatchDI4.Size = new System.Drawing.Size(124, 21);
            this.TbLatchDI4.TabIndex = 88;
            this.TbLatchDI4.FormattingEnabled = true;
            this.TbLatchDI4.Items.AddRange(new object[] {
            "Disabled",
            "Log(0)",
            "Log(1)"});
            // 
            // TbLatchDI3
            // 
            this.TbLatchDI3.Location = new System.Drawing.Point(398, 392);
            this.TbLatchDI3.Name = "TbLatchDI3";
            this.TbLatchDI3.Size = new System.Drawing.Size(124, 21);
            this.TbLatchDI3.TabIndex = 89;
            this.TbLatchDI3.FormattingEnabled = true;
            this.TbLatchDI3.Items.AddRange(new object[] {
            "Disabled",
            "Log(0)",
            "Log(1)"});
            // 
            // TbLatchDI2
            // 
            this.TbLatchDI2.Location = new System.Drawing.Point(528, 392);
            this.TbLatchDI2.Name = "TbLatchDI2";
            this.TbLatchDI2.Size = new System.Drawing.Size(124, 21);
            this.TbLatchDI2.TabIndex = 90;
            this.TbLatchDI2.FormattingEnabled = true;
            this.TbLatchDI2.Items.AddRange(new object[] {
            "Disabled",
            "Log(0)",
            "Log(1)"});
            // 
            // TbLatchDI1
            // 
            this.TbLatchDI1.Location = new System.Drawing.Point(658, 392);
            this.TbLatchDI1.Name = "TbLatchDI1";
            this.TbLatchDI1.Size = new System.Drawing.Size(124, 21);
            this.TbLatchDI1.TabIndex = 91;
            this.TbLatchDI1.FormattingEnabled = true;
            this.TbLatchDI1.Items.AddRange(new object[] {
            "Disabled",
            "Log(0)",
            "Log(1)"});
            // 
            // BtNullLDI8
            // 
            this.BtNullLDI8.Location = new System.Drawing.Point(8, 418);
            this.BtNullLDI8.Name = "BtNullLDI8";
            this.BtNullLDI8.Size = new System.Drawing.Size(124, 23);
            this.BtNullLDI8.TabIndex = 92;
            this.BtNullLDI8.Text = "BtNullLDI8";
            this.BtNullLDI8.UseVisualStyleBackColor = true;
            // 
            // BtNullLDI7
            // 
            this.BtNullLDI7.Location = new System.Drawing.Point(138, 418);
            this.BtNullLDI7.Name = "BtNullLDI7";
            this.BtNullLDI7.Size = new System.Drawing.Size(124, 23);
            this.BtNullLDI7.TabIndex = 93;
            this.BtNullLDI7.Text = "BtNullLDI7";
            this.BtNullLDI7.UseVisualStyleBackColor = true;
            // 
            // BtNullLDI6
            // 
            this.BtNullLDI6.Location = new System.Drawing.Point(268, 418);
            this.BtNullLDI6.Name = "BtNullLDI6";
            this.BtNullLDI6.Size = new System.Drawing.Size(124, 23);
            this.BtNullLDI6.TabIndex = 94;
            this.BtNullLDI6.Text = "BtNullLDI6";
            this.BtNullLDI6.UseVisualStyleBackColor = true;
            // 
            // BtNullLDI5
            // 
            this.BtNullLDI5.Location = new System.Drawing.Point(398, 418);
            this.BtNullLDI5.Name = "BtNullLDI5";
            this.BtNullLDI5.Size = new System.Drawing.Size(124, 23);
            this.BtNullLDI5.TabIndex = 95;
            this.BtNullLDI5.Text = "BtNullLDI5";
            this.BtNullLDI5.UseVisualStyleBackColor = true;
            // 
            // BtNullLDI4
            // 
            this.BtNullLDI4.Location = new System.Drawing.Point(528, 418);
            this.BtNullLDI4.Name = "BtNullLDI4";
            this.BtNullLDI4.Size = new System.Drawing.Size(124, 23);
            this.BtNullLDI4.TabIndex = 96;
            this.BtNullLDI4.Text = "BtNullLDI4";
            this.BtNullLDI4.UseVisualStyleBackColor = true;
            // 
            // BtNullLDI3
            // 
            this.BtNullLDI3.Location = new System.Drawing.Point(658, 418);
            this.BtNullLDI3.Name = "BtNullLDI3";
            this.BtNullLDI3.Size = new System.Drawing.Size(124, 23);
            this.BtNullLDI3.TabIndex = 97;
            this.BtNullLDI3.Text = "BtNullLDI3";
            this.BtNullLDI3.UseVisualStyleBackColor = true;
            // 
            // BtNullLDI2
            // 
            this.BtNullLDI2.Location = new System.Drawing.Point(8, 444);
            this.BtNullLDI2.Name = "BtNullLDI2";
            this.BtNullLDI2.Size = new System.Drawing.Size(124, 23);
            this.BtNullLDI2.TabIndex = 98;
            this.BtNullLDI2.Text = "BtNullLDI2";
            this.BtNullLDI2.UseVisualStyleBackColor = true;
            // 
            // BtNullLDI1
            // 
            this.BtNullLDI1.Location = new System.Drawing.Point(138, 444);
            this.BtNullLDI1.Name = "BtNullLDI1";
            this.BtNullLDI1.Size = new System.Drawing.Size(124, 23);
            this.BtNullLDI1.TabIndex = 99;
            this.BtNullLDI1.Text = "BtNullLDI1";
            this.BtNullLDI1.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Location = new System.Drawing.Point(268, 444);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(124, 23);
            this.groupBox12.TabIndex = 100;
            this.groupBox12.Text = "groupBox12";
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(398, 444);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(124, 20);
            this.label67.TabIndex = 101;
            this.label67.Text = "label67";
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(528, 444);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(124, 20);
            this.label64.TabIndex = 102;
            this.label64.Text = "label64";
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(658, 444);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(124, 20);
            this.label63.TabIndex = 103;
            this.label63.Text = "label63";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 470);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(124, 20);
            this.label62.TabIndex = 104;
            this.label62.Text = "label62";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(138, 470);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(124, 20);
            this.label61.TabIndex = 105;
            this.label61.Text = "label61";
            // 
            // BtDI8
            // 
            this.BtDI8.Location = new System.Drawing.Point(268, 470);
            this.BtDI8.Name = "BtDI8";
            this.BtDI8.Size = new System.Drawing.Size(124, 23);
            this.BtDI8.TabIndex = 106;
            this.BtDI8.Text = "BtDI8";
            this.BtDI8.UseVisualStyleBackColor = true;
            // 
            // BtDI7
            // 
            this.BtDI7.Location = new System.Drawing.Point(398, 470);
            this.BtDI7.Name = "BtDI7";
            this.BtDI7.Size = new System.Drawing.Size(124, 23);
            this.BtDI7.TabIndex = 107;
            this.BtDI7.Text = "BtDI7";
            this.BtDI7.UseVisualStyleBackColor = true;
            // 
            // BtDI6
            // 
            this.BtDI6.Location = new System.Drawing.Point(528, 470);
            this.BtDI6.Name = "BtDI6";
            this.BtDI6.Size = new System.Drawing.Size(124, 23);
            this.BtDI6.TabIndex = 108;
            this.BtDI6.Text = "BtDI6";
            this.BtDI6.UseVisualStyleBackColor = true;
            // 
            // BtDI5
            // 
            this.BtDI5.Location = new System.Drawing.Point(658, 470);
            this.BtDI5.Name = "BtDI5";
            this.BtDI5.Size = new System.Drawing.Size(124, 23);
            this.BtDI5.TabIndex = 109;
            this.BtDI5.Text = "BtDI5";
            this.BtDI5.UseVisualStyleBackColor = true;
            // 
            // BtDI4
            // 
            this.BtDI4.Location = new System.Drawing.Point(8, 496);
            this.BtDI4.Name = "BtDI4";
            this.BtDI4.Size = new System.Drawing.Size(124, 23);
            this.BtDI4.TabIndex = 110;
            this.BtDI4.Text = "BtDI4";
            this.BtDI4.UseVisualStyleBackColor = true;
            // 
            // BtDI3
            // 
            this.BtDI3.Location = new System.Drawing.Point(138, 496);
            this.BtDI3.Name = "BtDI3";
            this.BtDI3.Size = new System.Drawing.Size(124, 23);
            this.BtDI3.TabIndex = 111;
            this.BtDI3.Text = "BtDI3";
            this.BtDI3.UseVisualStyleBackColor = true;
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(268, 496);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(124, 23);
            this.BtDI2.TabIndex = 112;
            this.BtDI2.Text = "BtDI2";
            this.BtDI2.UseVisualStyleBackColor = true;
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(398, 496);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(124, 23);
            this.BtDI1.TabIndex = 113;
            this.BtDI1.Text = "BtDI1";
            this.BtDI1.UseVisualStyleBackColor = true;
            // 
            // BtLDI8
            // 
            this.BtLDI8.Location = new System.Drawing.Point(528, 496);
            this.BtLDI8.Name = "BtLDI8";
            this.BtLDI8.Size = new System.Drawing.Size(124, 23);
            this.BtLDI8.TabIndex = 114;
            this.BtLDI8.Text = "BtLDI8";
            this.BtLDI8.UseVisualStyleBackColor = true;
            // 
            // BtLDI7
            // 
            this.BtLDI7.Location = new System.Drawing.Point(658, 496);
            this.BtLDI7.Name = "BtLDI7";
            this.BtLDI7.Size = new System.Drawing.Size(124, 23);
            this.BtLDI7.TabIndex = 115;
            this.BtLDI7.Text = "BtLDI7";
            this.BtLDI7.UseVisualStyleBackColor = true;
            // 
            // BtLDI6
            // 
            this.BtLDI6.Location = new System.Drawing.Point(8, 522);
            this.BtLDI6.Name = "BtLDI6";
            this.BtLDI6.Size = new System.Drawing.Size(124, 23);
            this.BtLDI6.TabIndex = 116;
            this.BtLDI6.Text = "BtLDI6";
            this.BtLDI6.UseVisualStyleBackColor = true;
            // 
            // BtLDI5
            // 
            this.BtLDI5.Location = new System.Drawing.Point(138, 522);
            this.BtLDI5.Name = "BtLDI5";
            this.BtLDI5.Size = new System.Drawing.Size(124, 23);
            this.BtLDI5.TabIndex = 117;
            this.BtLDI5.Text = "BtLDI5";
            this.BtLDI5.UseVisualStyleBackColor = true;
            // 
            // BtLDI4
            // 
            this.BtLDI4.Location = new System.Drawing.Point(268, 522);
            this.BtLDI4.Name = "BtLDI4";
            this.BtLDI4.Size = new System.Drawing.Size(124, 23);
            this.BtLDI4.TabIndex = 118;
            this.BtLDI4.Text = "BtLDI4";
            this.BtLDI4.UseVisualStyleBackColor = true;
            // 
            // BtLDI3
            // 
            this.BtLDI3.Location = new System.Drawing.Point(398, 522);
            this.BtLDI3.Name = "BtLDI3";
            this.BtLDI3.Size = new System.Drawing.Size(124, 23);
            this.BtLDI3.TabIndex = 119;
            this.BtLDI3.Text = "BtLDI3";
            this.BtLDI3.UseVisualStyleBackColor = true;
            // 
            // BtLDI2
            // 
            this.BtLDI2.Location = new System.Drawing.Point(528, 522);
            this.BtLDI2.Name = "BtLDI2";
            this.BtLDI2.Size = new System.Drawing.Size(124, 23);
            this.BtLDI2.TabIndex = 120;
            this.BtLDI2.Text = "BtLDI2";
            this.BtLDI2.UseVisualStyleBackColor = true;
            // 
            // BtLDI1
            // 
            this.BtLDI1.Location = new System.Drawing.Point(658, 522);
            this.BtLDI1.Name = "BtLDI1";
            this.BtLDI1.Size = new System.Drawing.Size(124, 23);
            this.BtLDI1.TabIndex = 121;
            this.BtLDI1.Text = "BtLDI1";
            this.BtLDI1.UseVisualStyleBackColor = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(8, 548);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(124, 20);
            this.LbModul.TabIndex = 122;
            this.LbModul.Text = "LbModul";
            // 
            // comboBox24
            // 
            this.comboBox24.Location = new System.Drawing.Point(138, 548);
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.Size = new System.Drawing.Size(124, 21);
            this.comboBox24.TabIndex = 123;
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(268, 548);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(124, 21);
            this.CbBaudrate.TabIndex = 124;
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
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(398, 548);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(124, 20);
            this.label48.TabIndex = 125;
            this.label48.Text = "label48";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(528, 548);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 20);
            this.label2.TabIndex = 126;
            this.label2.Text = "label2";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(658, 548);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(124, 20);
            this.label49.TabIndex = 127;
            this.label49.Text = "label49";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 574);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(124, 20);
            this.label21.TabIndex = 128;
            this.label21.Text = "label21";
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(138, 574);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(124, 23);
            this.groupBox7.TabIndex = 129;
            this.groupBox7.Text = "groupBox7";
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(268, 574);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(124, 23);
            this.BtWriteAllToEeprom.TabIndex = 130;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(398, 574);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(124, 20);
            this.checkBox5.TabIndex = 131;
            this.checkBox5.Text = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(528, 574);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(124, 20);
            this.checkBox6.TabIndex = 132;
            this.checkBox6.Text = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(658, 574);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(124, 23);
            this.button4.TabIndex = 133;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(8, 600);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(124, 23);
            this.groupBox8.TabIndex = 134;
            this.groupBox8.Text = "groupBox8";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(138, 600);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(124, 20);
            this.label17.TabIndex = 135;
            this.label17.Text = "label17";
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(268, 600);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(124, 20);
            this.checkBox8.TabIndex = 136;
            this.checkBox8.Text = "checkBox8";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(398, 600);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(124, 20);
            this.checkBox7.TabIndex = 137;
            this.checkBox7.Text = "checkBox7";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(528, 600);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 20);
            this.label18.TabIndex = 138;
            this.label18.Text = "label18";
            // 
            // comboBox15
            // 
            this.comboBox15.Location = new System.Drawing.Point(658, 600);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(124, 21);
            this.comboBox15.TabIndex = 139;
            // 
            // comboBox14
            // 
            this.comboBox14.Location = new System.Drawing.Point(8, 626);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(124, 21);
            this.comboBox14.TabIndex = 140;
            // 
            // LbAI4HexaValue
            // 
            this.LbAI4HexaValue.Location = new System.Drawing.Point(138, 626);
            this.LbAI4HexaValue.Name = "LbAI4HexaValue";
            this.LbAI4HexaValue.Size = new System.Drawing.Size(124, 20);
            this.LbAI4HexaValue.TabIndex = 141;
            this.LbAI4HexaValue.Text = "LbAI4HexaValue";
            // 
            // CbAI2Range
            // 
            this.CbAI2Range.Location = new System.Drawing.Point(268, 626);
            this.CbAI2Range.Name = "CbAI2Range";
            this.CbAI2Range.Size = new System.Drawing.Size(124, 21);
            this.CbAI2Range.TabIndex = 142;
            this.CbAI2Range.FormattingEnabled = true;
            this.CbAI2Range.Items.AddRange(new object[] {
            "0-20mA",
            "20-200Ohm",
            "0-10V",
            "20-1600Ohm",
            "20-5000Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt500/3850",
            "Pt1000/3850"});
            // 
            // CbAI1Range
            // 
            this.CbAI1Range.Location = new System.Drawing.Point(398, 626);
            this.CbAI1Range.Name = "CbAI1Range";
            this.CbAI1Range.Size = new System.Drawing.Size(124, 21);
            this.CbAI1Range.TabIndex = 143;
            this.CbAI1Range.FormattingEnabled = true;
            this.CbAI1Range.Items.AddRange(new object[] {
            "0-20mA",
            "20-200Ohm",
            "0-10V",
            "20-1600Ohm",
            "20-5000Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt500/3850",
            "Pt1000/3850"});
            // 
            // LbAI8HexaValue
            // 
            this.LbAI8HexaValue.Location = new System.Drawing.Point(528, 626);
            this.LbAI8HexaValue.Name = "LbAI8HexaValue";
            this.LbAI8HexaValue.Size = new System.Drawing.Size(124, 20);
            this.LbAI8HexaValue.TabIndex = 144;
            this.LbAI8HexaValue.Text = "LbAI8HexaValue";
            // 
            // LbAI7HexaValue
            // 
            this.LbAI7HexaValue.Location = new System.Drawing.Point(658, 626);
            this.LbAI7HexaValue.Name = "LbAI7HexaValue";
            this.LbAI7HexaValue.Size = new System.Drawing.Size(124, 20);
            this.LbAI7HexaValue.TabIndex = 145;
            this.LbAI7HexaValue.Text = "LbAI7HexaValue";
            // 
            // LbAI6HexaValue
            // 
            this.LbAI6HexaValue.Location = new System.Drawing.Point(8, 652);
            this.LbAI6HexaValue.Name = "LbAI6HexaValue";
            this.LbAI6HexaValue.Size = new System.Drawing.Size(124, 20);
            this.LbAI6HexaValue.TabIndex = 146;
            this.LbAI6HexaValue.Text = "LbAI6HexaValue";
            // 
            // CbAI3Range
            // 
            this.CbAI3Range.Location = new System.Drawing.Point(138, 652);
            this.CbAI3Range.Name = "CbAI3Range";
            this.CbAI3Range.Size = new System.Drawing.Size(124, 21);
            this.CbAI3Range.TabIndex = 147;
            this.CbAI3Range.FormattingEnabled = true;
            this.CbAI3Range.Items.AddRange(new object[] {
            "0-20mA",
            "20-200Ohm",
            "0-10V",
            "20-1600Ohm",
            "20-5000Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt500/3850",
            "Pt1000/3850"});
            // 
            // LbAI3HexaValue
            // 
            this.LbAI3HexaValue.Location = new System.Drawing.Point(268, 652);
            this.LbAI3HexaValue.Name = "LbAI3HexaValue";
            this.LbAI3HexaValue.Size = new System.Drawing.Size(124, 20);
            this.LbAI3HexaValue.TabIndex = 148;
            this.LbAI3HexaValue.Text = "LbAI3HexaValue";
            // 
            // CbAI4Range
            // 
            this.CbAI4Range.Location = new System.Drawing.Point(398, 652);
            this.CbAI4Range.Name = "CbAI4Range";
            this.CbAI4Range.Size = new System.Drawing.Size(124, 21);
            this.CbAI4Range.TabIndex = 149;
            this.CbAI4Range.FormattingEnabled = true;
            this.CbAI4Range.Items.AddRange(new object[] {
            "0-20mA",
            "20-200Ohm",
            "0-10V",
            "20-1600Ohm",
            "20-5000Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt500/3850",
            "Pt1000/3850"});
            // 
            // CbAI8Range
            // 
            this.CbAI8Range.Location = new System.Drawing.Point(528, 652);
            this.CbAI8Range.Name = "CbAI8Range";
            this.CbAI8Range.Size = new System.Drawing.Size(124, 21);
            this.CbAI8Range.TabIndex = 150;
            this.CbAI8Range.FormattingEnabled = true;
            this.CbAI8Range.Items.AddRange(new object[] {
            "0-20mA",
            "20-200Ohm",
            "0-10V",
            "20-1600Ohm",
            "20-5000Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt500/3850",
            "Pt1000/3850"});
            // 
            // LbAI2HexaValue
            // 
            this.LbAI2HexaValue.Location = new System.Drawing.Point(658, 652);
            this.LbAI2HexaValue.Name = "LbAI2HexaValue";
            this.LbAI2HexaValue.Size = new System.Drawing.Size(124, 20);
            this.LbAI2HexaValue.TabIndex = 151;
            this.LbAI2HexaValue.Text = "LbAI2HexaValue";
            // 
            // CbAI5Range
            // 
            this.CbAI5Range.Location = new System.Drawing.Point(8, 678);
            this.CbAI5Range.Name = "CbAI5Range";
            this.CbAI5Range.Size = new System.Drawing.Size(124, 21);
            this.CbAI5Range.TabIndex = 152;
            this.CbAI5Range.FormattingEnabled = true;
            this.CbAI5Range.Items.AddRange(new object[] {
            "0-20mA",
            "20-200Ohm",
            "0-10V",
            "20-1600Ohm",
            "20-5000Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt500/3850",
            "Pt1000/3850"});
            // 
            // CbAI7Range
            // 
            this.CbAI7Range.Location = new System.Drawing.Point(138, 678);
            this.CbAI7Range.Name = "CbAI7Range";
            this.CbAI7Range.Size = new System.Drawing.Size(124, 21);
            this.CbAI7Range.TabIndex = 153;
            this.CbAI7Range.FormattingEnabled = true;
            this.CbAI7Range.Items.AddRange(new object[] {
            "0-20mA",
            "20-200Ohm",
            "0-10V",
            "20-1600Ohm",
            "20-5000Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt500/3850",
            "Pt1000/3850"});
            // 
            // LbAI1HexaValue
            // 
            this.LbAI1HexaValue.Location = new System.Drawing.Point(268, 678);
            this.LbAI1HexaValue.Name = "LbAI1HexaValue";
            this.LbAI1HexaValue.Size = new System.Drawing.Size(124, 20);
            this.LbAI1HexaValue.TabIndex = 154;
            this.LbAI1HexaValue.Text = "LbAI1HexaValue";
            // 
            // LbAI5HexaValue
            // 
            this.LbAI5HexaValue.Location = new System.Drawing.Point(398, 678);
            this.LbAI5HexaValue.Name = "LbAI5HexaValue";
            this.LbAI5HexaValue.Size = new System.Drawing.Size(124, 20);
            this.LbAI5HexaValue.TabIndex = 155;
            this.LbAI5HexaValue.Text = "LbAI5HexaValue";
            // 
            // CbAI6Range
            // 
            this.CbAI6Range.Location = new System.Drawing.Point(528, 678);
            this.CbAI6Range.Name = "CbAI6Range";
            this.CbAI6Range.Size = new System.Drawing.Size(124, 21);
            this.CbAI6Range.TabIndex = 156;
            this.CbAI6Range.FormattingEnabled = true;
            this.CbAI6Range.Items.AddRange(new object[] {
            "0-20mA",
            "20-200Ohm",
            "0-10V",
            "20-1600Ohm",
            "20-5000Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt500/3850",
            "Pt1000/3850"});
            // 
            // checkBox9
            // 
            this.checkBox9.Location = new System.Drawing.Point(658, 678);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(124, 20);
            this.checkBox9.TabIndex = 157;
            this.checkBox9.Text = "checkBox9";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // LbDO1
            // 
            this.LbDO1.Location = new System.Drawing.Point(8, 704);
            this.LbDO1.Name = "LbDO1";
            this.LbDO1.Size = new System.Drawing.Size(124, 20);
            this.LbDO1.TabIndex = 158;
            this.LbDO1.Text = "LbDO1";
            // 
            // LbDO8
            // 
            this.LbDO8.Location = new System.Drawing.Point(138, 704);
            this.LbDO8.Name = "LbDO8";
            this.LbDO8.Size = new System.Drawing.Size(124, 20);
            this.LbDO8.TabIndex = 159;
            this.LbDO8.Text = "LbDO8";
            // 
            // LbDO4
            // 
            this.LbDO4.Location = new System.Drawing.Point(268, 704);
            this.LbDO4.Name = "LbDO4";
            this.LbDO4.Size = new System.Drawing.Size(124, 20);
            this.LbDO4.TabIndex = 160;
            this.LbDO4.Text = "LbDO4";
            // 
            // LbDO6
            // 
            this.LbDO6.Location = new System.Drawing.Point(398, 704);
            this.LbDO6.Name = "LbDO6";
            this.LbDO6.Size = new System.Drawing.Size(124, 20);
            this.LbDO6.TabIndex = 161;
            this.LbDO6.Text = "LbDO6";
            // 
            // LbDO2
            // 
            this.LbDO2.Location = new System.Drawing.Point(528, 704);
            this.LbDO2.Name = "LbDO2";
            this.LbDO2.Size = new System.Drawing.Size(124, 20);
            this.LbDO2.TabIndex = 162;
            this.LbDO2.Text = "LbDO2";
            // 
            // LbDO5
            // 
            this.LbDO5.Location = new System.Drawing.Point(658, 704);
            this.LbDO5.Name = "LbDO5";
            this.LbDO5.Size = new System.Drawing.Size(124, 20);
            this.LbDO5.TabIndex = 163;
            this.LbDO5.Text = "LbDO5";
            // 
            // LbDO3
            // 
            this.LbDO3.Location = new System.Drawing.Point(8, 730);
            this.LbDO3.Name = "LbDO3";
            this.LbDO3.Size = new System.Drawing.Size(124, 20);
            this.LbDO3.TabIndex = 164;
            this.LbDO3.Text = "LbDO3";
            // 
            // LbDO7
            // 
            this.LbDO7.Location = new System.Drawing.Point(138, 730);
            this.LbDO7.Name = "LbDO7";
            this.LbDO7.Size = new System.Drawing.Size(124, 20);
            this.LbDO7.TabIndex = 165;
            this.LbDO7.Text = "LbDO7";
            // 
            // LbDI1
            // 
            this.LbDI1.Location = new System.Drawing.Point(268, 730);
            this.LbDI1.Name = "LbDI1";
            this.LbDI1.Size = new System.Drawing.Size(124, 20);
            this.LbDI1.TabIndex = 166;
            this.LbDI1.Text = "LbDI1";
            // 
            // LbDI8
            // 
            this.LbDI8.Location = new System.Drawing.Point(398, 730);
            this.LbDI8.Name = "LbDI8";
            this.LbDI8.Size = new System.Drawing.Size(124, 20);
            this.LbDI8.TabIndex = 167;
            this.LbDI8.Text = "LbDI8";
            // 
            // LbDI7
            // 
            this.LbDI7.Location = new System.Drawing.Point(528, 730);
            this.LbDI7.Name = "LbDI7";
            this.LbDI7.Size = new System.Drawing.Size(124, 20);
            this.LbDI7.TabIndex = 168;
            this.LbDI7.Text = "LbDI7";
            // 
            // LbDI4
            // 
            this.LbDI4.Location = new System.Drawing.Point(658, 730);
            this.LbDI4.Name = "LbDI4";
            this.LbDI4.Size = new System.Drawing.Size(124, 20);
            this.LbDI4.TabIndex = 169;
            this.LbDI4.Text = "LbDI4";
            // 
            // LbDI3
            // 
            this.LbDI3.Location = new System.Drawing.Point(8, 756);
            this.LbDI3.Name = "LbDI3";
            this.LbDI3.Size = new System.Drawing.Size(124, 20);
            this.LbDI3.TabIndex = 170;
            this.LbDI3.Text = "LbDI3";
            // 
            // LbDI6
            // 
            this.LbDI6.Location = new System.Drawing.Point(138, 756);
            this.LbDI6.Name = "LbDI6";
            this.LbDI6.Size = new System.Drawing.Size(124, 20);
            this.LbDI6.TabIndex = 171;
            this.LbDI6.Text = "LbDI6";
            // 
            // LbDI5
            // 
            this.LbDI5.Location = new System.Drawing.Point(268, 756);
            this.LbDI5.Name = "LbDI5";
            this.LbDI5.Size = new System.Drawing.Size(124, 20);
            this.LbDI5.TabIndex = 172;
            this.LbDI5.Text = "LbDI5";
            // 
            // LbDI2
            // 
            this.LbDI2.Location = new System.Drawing.Point(398, 756);
            this.LbDI2.Name = "LbDI2";
            this.LbDI2.Size = new System.Drawing.Size(124, 20);
            this.LbDI2.TabIndex = 173;
            this.LbDI2.Text = "LbDI2";
            // 
            // LbAO1
            // 
            this.LbAO1.Location = new System.Drawing.Point(528, 756);
            this.LbAO1.Name = "LbAO1";
            this.LbAO1.Size = new System.Drawing.Size(124, 20);
            this.LbAO1.TabIndex = 174;
            this.LbAO1.Text = "LbAO1";
            // 
            // LbAO4
            // 
            this.LbAO4.Location = new System.Drawing.Point(658, 756);
            this.LbAO4.Name = "LbAO4";
            this.LbAO4.Size = new System.Drawing.Size(124, 20);
            this.LbAO4.TabIndex = 175;
            this.LbAO4.Text = "LbAO4";
            // 
            // LbAO2
            // 
            this.LbAO2.Location = new System.Drawing.Point(8, 782);
            this.LbAO2.Name = "LbAO2";
            this.LbAO2.Size = new System.Drawing.Size(124, 20);
            this.LbAO2.TabIndex = 176;
            this.LbAO2.Text = "LbAO2";
            // 
            // LbAO3
            // 
            this.LbAO3.Location = new System.Drawing.Point(138, 782);
            this.LbAO3.Name = "LbAO3";
            this.LbAO3.Size = new System.Drawing.Size(124, 20);
            this.LbAO3.TabIndex = 177;
            this.LbAO3.Text = "LbAO3";
            // 
            // LbAO5
            // 
            this.LbAO5.Location = new System.Drawing.Point(268, 782);
            this.LbAO5.Name = "LbAO5";
            this.LbAO5.Size = new System.Drawing.Size(124, 20);
            this.LbAO5.TabIndex = 178;
            this.LbAO5.Text = "LbAO5";
            // 
            // LbAI1
            // 
            this.LbAI1.Location = new System.Drawing.Point(398, 782);
            this.LbAI1.Name = "LbAI1";
            this.LbAI1.Size = new System.Drawing.Size(124, 20);
            this.LbAI1.TabIndex = 179;
            this.LbAI1.Text = "LbAI1";
            // 
            // LbAI8
            // 
            this.LbAI8.Location = new System.Drawing.Point(528, 782);
            this.LbAI8.Name = "LbAI8";
            this.LbAI8.Size = new System.Drawing.Size(124, 20);
            this.LbAI8.TabIndex = 180;
            this.LbAI8.Text = "LbAI8";
            // 
            // LbAI7
            // 
            this.LbAI7.Location = new System.Drawing.Point(658, 782);
            this.LbAI7.Name = "LbAI7";
            this.LbAI7.Size = new System.Drawing.Size(124, 20);
            this.LbAI7.TabIndex = 181;
            this.LbAI7.Text = "LbAI7";
            // 
            // LbAI4
            // 
            this.LbAI4.Location = new System.Drawing.Point(8, 808);
            this.LbAI4.Name = "LbAI4";
            this.LbAI4.Size = new System.Drawing.Size(124, 20);
            this.LbAI4.TabIndex = 182;
            this.LbAI4.Text = "LbAI4";
            // 
            // LbAI3
            // 
            this.LbAI3.Location = new System.Drawing.Point(138, 808);
            this.LbAI3.Name = "LbAI3";
            this.LbAI3.Size = new System.Drawing.Size(124, 20);
            this.LbAI3.TabIndex = 183;
            this.LbAI3.Text = "LbAI3";
            // 
            // LbAI6
            // 
            this.LbAI6.Location = new System.Drawing.Point(268, 808);
            this.LbAI6.Name = "LbAI6";
            this.LbAI6.Size = new System.Drawing.Size(124, 20);
            this.LbAI6.TabIndex = 184;
            this.LbAI6.Text = "LbAI6";
            // 
            // LbAI5
            // 
            this.LbAI5.Location = new System.Drawing.Point(398, 808);
            this.LbAI5.Name = "LbAI5";
            this.LbAI5.Size = new System.Drawing.Size(124, 20);
            this.LbAI5.TabIndex = 185;
            this.LbAI5.Text = "LbAI5";
            // 
            // LbAI2
            // 
            this.LbAI2.Location = new System.Drawing.Point(528, 808);
            this.LbAI2.Name = "LbAI2";
            this.LbAI2.Size = new System.Drawing.Size(124, 20);
            this.LbAI2.TabIndex = 186;
            this.LbAI2.Text = "LbAI2";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(658, 808);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(124, 20);
            this.TbAddress.TabIndex = 187;
            // 
            // TbFirmware
            // 
            this.TbFirmware.Location = new System.Drawing.Point(8, 834);
            this.TbFirmware.Name = "TbFirmware";
            this.TbFirmware.Size = new System.Drawing.Size(124, 20);
            this.TbFirmware.TabIndex = 188;
            // 
            // TbIdentification
            // 
            this.TbIdentification.Location = new System.Drawing.Point(138, 834);
            this.TbIdentification.Name = "TbIdentification";
            this.TbIdentification.Size = new System.Drawing.Size(124, 20);
            this.TbIdentification.TabIndex = 189;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(268, 834);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(124, 23);
            this.PbMinSize.TabIndex = 190;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(398, 834);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(124, 23);
            this.PbMaxSize.TabIndex = 191;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // LbAI1_8ApplyToAll
            // 
            this.LbAI1_8ApplyToAll.Location = new System.Drawing.Point(528, 834);
            this.LbAI1_8ApplyToAll.Name = "LbAI1_8ApplyToAll";
            this.LbAI1_8ApplyToAll.Size = new System.Drawing.Size(124, 20);
            this.LbAI1_8ApplyToAll.TabIndex = 192;
            this.LbAI1_8ApplyToAll.Text = "LbAI1_8ApplyToAll";
            // 
            // CbAI1_8ApplyToAll
            // 
            this.CbAI1_8ApplyToAll.Location = new System.Drawing.Point(658, 834);
            this.CbAI1_8ApplyToAll.Name = "CbAI1_8ApplyToAll";
            this.CbAI1_8ApplyToAll.Size = new System.Drawing.Size(124, 21);
            this.CbAI1_8ApplyToAll.TabIndex = 193;
            this.CbAI1_8ApplyToAll.SelectedIndexChanged += new System.EventHandler(this.CbAI1_8ApplyToAll_SelectedIndexChanged);
            // 
            // BtSetVarAO
            // 
            this.BtSetVarAO.Location = new System.Drawing.Point(8, 860);
            this.BtSetVarAO.Name = "BtSetVarAO";
            this.BtSetVarAO.Size = new System.Drawing.Size(124, 23);
            this.BtSetVarAO.TabIndex = 194;
            this.BtSetVarAO.Text = "BtSetVarAO";
            this.BtSetVarAO.UseVisualStyleBackColor = true;
            this.BtSetVarAO.Click += new System.EventHandler(this.BtSetVarAO_Click);
            // 
            // FormMultiIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 700);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.BtRelay7);
            this.Controls.Add(this.BtRelay6);
            this.Controls.Add(this.BtRelay5);
            this.Controls.Add(this.BtRelay4);
            this.Controls.Add(this.BtRelay3);
            this.Controls.Add(this.BtRelay2);
            this.Controls.Add(this.BtRelay1);
            this.Controls.Add(this.BtRelay8);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.LbAI1Value);
            this.Controls.Add(this.LbAI8Value);
            this.Controls.Add(this.LbAI7Value);
            this.Controls.Add(this.LbAI6Value);
            this.Controls.Add(this.LbAI5Value);
            this.Controls.Add(this.LbAI4Value);
            this.Controls.Add(this.LbAI3Value);
            this.Controls.Add(this.LbAI2Value);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.CbValueAO5);
            this.Controls.Add(this.CbValueAO4);
            this.Controls.Add(this.CbValueAO3);
            this.Controls.Add(this.CbValueAO2);
            this.Controls.Add(this.CbValueAO1);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.comboxoffline2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboxstart4);
            this.Controls.Add(this.comboxoffline1);
            this.Controls.Add(this.comboxoffline3);
            this.Controls.Add(this.CbWaitTime);
            this.Controls.Add(this.comboxstart3);
            this.Controls.Add(this.comboxoffline4);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.comboxstart2);
            this.Controls.Add(this.comboxstart1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.comboxstart7);
            this.Controls.Add(this.comboxoffline8);
            this.Controls.Add(this.comboxoffline7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboxoffline5);
            this.Controls.Add(this.comboxstart6);
            this.Controls.Add(this.comboxstart8);
            this.Controls.Add(this.comboxstart5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboxoffline6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.label66);
            this.Controls.Add(this.label65);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.TbLatchDI8);
            this.Controls.Add(this.TbLatchDI7);
            this.Controls.Add(this.TbLatchDI6);
            this.Controls.Add(this.TbLatchDI5);
            this.Controls.Add(this.TbLatchDI4);
            this.Controls.Add(this.TbLatchDI3);
            this.Controls.Add(this.TbLatchDI2);
            this.Controls.Add(this.TbLatchDI1);
            this.Controls.Add(this.BtNullLDI8);
            this.Controls.Add(this.BtNullLDI7);
            this.Controls.Add(this.BtNullLDI6);
            this.Controls.Add(this.BtNullLDI5);
            this.Controls.Add(this.BtNullLDI4);
            this.Controls.Add(this.BtNullLDI3);
            this.Controls.Add(this.BtNullLDI2);
            this.Controls.Add(this.BtNullLDI1);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.label67);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.BtDI8);
            this.Controls.Add(this.BtDI7);
            this.Controls.Add(this.BtDI6);
            this.Controls.Add(this.BtDI5);
            this.Controls.Add(this.BtDI4);
            this.Controls.Add(this.BtDI3);
            this.Controls.Add(this.BtDI2);
            this.Controls.Add(this.BtDI1);
            this.Controls.Add(this.BtLDI8);
            this.Controls.Add(this.BtLDI7);
            this.Controls.Add(this.BtLDI6);
            this.Controls.Add(this.BtLDI5);
            this.Controls.Add(this.BtLDI4);
            this.Controls.Add(this.BtLDI3);
            this.Controls.Add(this.BtLDI2);
            this.Controls.Add(this.BtLDI1);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.comboBox24);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.comboBox15);
            this.Controls.Add(this.comboBox14);
            this.Controls.Add(this.LbAI4HexaValue);
            this.Controls.Add(this.CbAI2Range);
            this.Controls.Add(this.CbAI1Range);
            this.Controls.Add(this.LbAI8HexaValue);
            this.Controls.Add(this.LbAI7HexaValue);
            this.Controls.Add(this.LbAI6HexaValue);
            this.Controls.Add(this.CbAI3Range);
            this.Controls.Add(this.LbAI3HexaValue);
            this.Controls.Add(this.CbAI4Range);
            this.Controls.Add(this.CbAI8Range);
            this.Controls.Add(this.LbAI2HexaValue);
            this.Controls.Add(this.CbAI5Range);
            this.Controls.Add(this.CbAI7Range);
            this.Controls.Add(this.LbAI1HexaValue);
            this.Controls.Add(this.LbAI5HexaValue);
            this.Controls.Add(this.CbAI6Range);
            this.Controls.Add(this.checkBox9);
            this.Controls.Add(this.LbDO1);
            this.Controls.Add(this.LbDO8);
            this.Controls.Add(this.LbDO4);
            this.Controls.Add(this.LbDO6);
            this.Controls.Add(this.LbDO2);
            this.Controls.Add(this.LbDO5);
            this.Controls.Add(this.LbDO3);
            this.Controls.Add(this.LbDO7);
            this.Controls.Add(this.LbDI1);
            this.Controls.Add(this.LbDI8);
            this.Controls.Add(this.LbDI7);
            this.Controls.Add(this.LbDI4);
            this.Controls.Add(this.LbDI3);
            this.Controls.Add(this.LbDI6);
            this.Controls.Add(this.LbDI5);
            this.Controls.Add(this.LbDI2);
            this.Controls.Add(this.LbAO1);
            this.Controls.Add(this.LbAO4);
            this.Controls.Add(this.LbAO2);
            this.Controls.Add(this.LbAO3);
            this.Controls.Add(this.LbAO5);
            this.Controls.Add(this.LbAI1);
            this.Controls.Add(this.LbAI8);
            this.Controls.Add(this.LbAI7);
            this.Controls.Add(this.LbAI4);
            this.Controls.Add(this.LbAI3);
            this.Controls.Add(this.LbAI6);
            this.Controls.Add(this.LbAI5);
            this.Controls.Add(this.LbAI2);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.TbFirmware);
            this.Controls.Add(this.TbIdentification);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.LbAI1_8ApplyToAll);
            this.Controls.Add(this.CbAI1_8ApplyToAll);
            this.Controls.Add(this.BtSetVarAO);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.Name = "FormMultiIO";
            this.Text = "FormMultiIO";
            this.Load += new System.EventHandler(this.FormMultiIO_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMultiIO_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMultiIO_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem initializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeInitializationToolStripMenuItem;
    }
}
