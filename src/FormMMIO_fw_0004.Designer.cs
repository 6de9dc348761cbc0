namespace Caldelio
{
    partial class FormMMIO_fw_0004
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.LbAOvalueHexa4 = new System.Windows.Forms.Label();
            this.CbAOChangeRange2 = new System.Windows.Forms.ComboBox();
            this.CbAOChangeRange1 = new System.Windows.Forms.ComboBox();
            this.LbAOvalueHexa3 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa2 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa1 = new System.Windows.Forms.Label();
            this.LbAIRange4 = new System.Windows.Forms.Label();
            this.LbAIRange3 = new System.Windows.Forms.Label();
            this.LbAIRange2 = new System.Windows.Forms.Label();
            this.LbAIRange1 = new System.Windows.Forms.Label();
            this.LbAIValue4 = new System.Windows.Forms.Label();
            this.LbAIValue3 = new System.Windows.Forms.Label();
            this.LbAIValue2 = new System.Windows.Forms.Label();
            this.LbAIvalue1 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.BtWritealleeprom = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.CbLDIState1 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CbLDIState2 = new System.Windows.Forms.ComboBox();
            this.BtLDI4 = new System.Windows.Forms.Button();
            this.CbLDIState3 = new System.Windows.Forms.ComboBox();
            this.BtLDI3 = new System.Windows.Forms.Button();
            this.CbStartActDO3 = new System.Windows.Forms.ComboBox();
            this.BtLDI2 = new System.Windows.Forms.Button();
            this.BtZeroLDI4 = new System.Windows.Forms.Button();
            this.CbLDIState4 = new System.Windows.Forms.ComboBox();
            this.BtLDI1 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.BtZeroLDI3 = new System.Windows.Forms.Button();
            this.CbOffllineActDO4 = new System.Windows.Forms.ComboBox();
            this.BtZeroLDI2 = new System.Windows.Forms.Button();
            this.BtZeroLDI1 = new System.Windows.Forms.Button();
            this.CbOffllineActDO6 = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.CbStartActDO7 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO2 = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CbWaitTime = new System.Windows.Forms.ComboBox();
            this.CbStartActDO2 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO5 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.CbOffllineActDO1 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO6 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CbOffllineActDO7 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.CbOffllineActDO3 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO4 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO1 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO5 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CbAO1 = new System.Windows.Forms.ComboBox();
            this.CbAO2 = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BtDI4 = new System.Windows.Forms.Button();
            this.BtDI3 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtRelay7 = new System.Windows.Forms.Button();
            this.BtRelay6 = new System.Windows.Forms.Button();
            this.BtRelay5 = new System.Windows.Forms.Button();
            this.BtRelay4 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.CbAOChangeRange4 = new System.Windows.Forms.ComboBox();
            this.CbAOChangeRange3 = new System.Windows.Forms.ComboBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.BtAbortInitialzitation = new System.Windows.Forms.Button();
            this.ChbSetAO = new System.Windows.Forms.CheckBox();
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.BtInitialization = new System.Windows.Forms.Button();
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
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Chb20mA = new System.Windows.Forms.CheckBox();
            this.Chb10V = new System.Windows.Forms.CheckBox();
            this.Chb5000Ohm = new System.Windows.Forms.CheckBox();
            this.Chb1600Ohm = new System.Windows.Forms.CheckBox();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.GbSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GbInitialization.SuspendLayout();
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
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // CalibratorSerialPort
            // 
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
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(8, 28);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(124, 23);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.Text = "groupBox6";
            // 
            // LbAOvalueHexa4
            // 
            this.LbAOvalueHexa4.Location = new System.Drawing.Point(138, 28);
            this.LbAOvalueHexa4.Name = "LbAOvalueHexa4";
            this.LbAOvalueHexa4.Size = new System.Drawing.Size(124, 20);
            this.LbAOvalueHexa4.TabIndex = 3;
            this.LbAOvalueHexa4.Text = "LbAOvalueHexa4";
            // 
            // CbAOChangeRange2
            // 
            this.CbAOChangeRange2.Location = new System.Drawing.Point(268, 28);
            this.CbAOChangeRange2.Name = "CbAOChangeRange2";
            this.CbAOChangeRange2.Size = new System.Drawing.Size(124, 21);
            this.CbAOChangeRange2.TabIndex = 4;
            this.CbAOChangeRange2.FormattingEnabled = true;
            this.CbAOChangeRange2.Items.AddRange(new object[] {
            "0-10V",
            "Pt1000/3850",
            "0-1600Ohm",
            "0-20mA",
            "0-5000Ohm"});
            this.CbAOChangeRange2.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange2_SelectedIndexChanged);
            // 
            // CbAOChangeRange1
            // 
            this.CbAOChangeRange1.Location = new System.Drawing.Point(398, 28);
            this.CbAOChangeRange1.Name = "CbAOChangeRange1";
            this.CbAOChangeRange1.Size = new System.Drawing.Size(124, 21);
            this.CbAOChangeRange1.TabIndex = 5;
            this.CbAOChangeRange1.FormattingEnabled = true;
            this.CbAOChangeRange1.Items.AddRange(new object[] {
            "0-10V",
            "Pt1000/3850",
            "0-1600Ohm",
            "0-20mA",
            "0-5000Ohm"});
            this.CbAOChangeRange1.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange1_SelectedIndexChanged);
            // 
            // LbAOvalueHexa3
            // 
            this.LbAOvalueHexa3.Location = new System.Drawing.Point(528, 28);
            this.LbAOvalueHexa3.Name = "LbAOvalueHexa3";
            this.LbAOvalueHexa3.Size = new System.Drawing.Size(124, 20);
            this.LbAOvalueHexa3.TabIndex = 6;
            this.LbAOvalueHexa3.Text = "LbAOvalueHexa3";
            // 
            // LbAOvalueHexa2
            // 
            this.LbAOvalueHexa2.Location = new System.Drawing.Point(658, 28);
            this.LbAOvalueHexa2.Name = "LbAOvalueHexa2";
            this.LbAOvalueHexa2.Size = new System.Drawing.Size(124, 20);
            this.LbAOvalueHexa2.TabIndex = 7;
            this.LbAOvalueHexa2.Text = "LbAOvalueHexa2";
            // 
            // LbAOvalueHexa1
            // 
            this.LbAOvalueHexa1.Location = new System.Drawing.Point(8, 54);
            this.LbAOvalueHexa1.Name = "LbAOvalueHexa1";
            this.LbAOvalueHexa1.Size = new System.Drawing.Size(124, 20);
            this.LbAOvalueHexa1.TabIndex = 8;
            this.LbAOvalueHexa1.Text = "LbAOvalueHexa1";
            // 
            // LbAIRange4
            // 
            this.LbAIRange4.Location = new System.Drawing.Point(138, 54);
            this.LbAIRange4.Name = "LbAIRange4";
            this.LbAIRange4.Size = new System.Drawing.Size(124, 20);
            this.LbAIRange4.TabIndex = 9;
            this.LbAIRange4.Text = "LbAIRange4";
            // 
            // LbAIRange3
            // 
            this.LbAIRange3.Location = new System.Drawing.Point(268, 54);
            this.LbAIRange3.Name = "LbAIRange3";
            this.LbAIRange3.Size = new System.Drawing.Size(124, 20);
            this.LbAIRange3.TabIndex = 10;
            this.LbAIRange3.Text = "LbAIRange3";
            // 
            // LbAIRange2
            // 
            this.LbAIRange2.Location = new System.Drawing.Point(398, 54);
            this.LbAIRange2.Name = "LbAIRange2";
            this.LbAIRange2.Size = new System.Drawing.Size(124, 20);
            this.LbAIRange2.TabIndex = 11;
            this.LbAIRange2.Text = "LbAIRange2";
            // 
            // LbAIRange1
            // 
            this.LbAIRange1.Location = new System.Drawing.Point(528, 54);
            this.LbAIRange1.Name = "LbAIRange1";
            this.LbAIRange1.Size = new System.Drawing.Size(124, 20);
            this.LbAIRange1.TabIndex = 12;
            this.LbAIRange1.Text = "LbAIRange1";
            // 
            // LbAIValue4
            // 
            this.LbAIValue4.Location = new System.Drawing.Point(658, 54);
            this.LbAIValue4.Name = "LbAIValue4";
            this.LbAIValue4.Size = new System.Drawing.Size(124, 20);
            this.LbAIValue4.TabIndex = 13;
            this.LbAIValue4.Text = "LbAIValue4";
            // 
            // LbAIValue3
            // 
            this.LbAIValue3.Location = new System.Drawing.Point(8, 80);
            this.LbAIValue3.Name = "LbAIValue3";
            this.LbAIValue3.Size = new System.Drawing.Size(124, 20);
            this.LbAIValue3.TabIndex = 14;
            this.LbAIValue3.Text = "LbAIValue3";
            // 
            // LbAIValue2
            // 
            this.LbAIValue2.Location = new System.Drawing.Point(138, 80);
            this.LbAIValue2.Name = "LbAIValue2";
            this.LbAIValue2.Size = new System.Drawing.Size(124, 20);
            this.LbAIValue2.TabIndex = 15;
            this.LbAIValue2.Text = "LbAIValue2";
            // 
            // LbAIvalue1
            // 
            this.LbAIvalue1.Location = new System.Drawing.Point(268, 80);
            this.LbAIvalue1.Name = "LbAIvalue1";
            this.LbAIvalue1.Size = new System.Drawing.Size(124, 20);
            this.LbAIvalue1.TabIndex = 16;
            this.LbAIvalue1.Text = "LbAIvalue1";
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(398, 80);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(124, 23);
            this.groupBox7.TabIndex = 17;
            this.groupBox7.Text = "groupBox7";
            // 
            // BtWritealleeprom
            // 
            this.BtWritealleeprom.Location = new System.Drawing.Point(528, 80);
            this.BtWritealleeprom.Name = "BtWritealleeprom";
            this.BtWritealleeprom.Size = new System.Drawing.Size(124, 23);
            this.BtWritealleeprom.TabIndex = 18;
            this.BtWritealleeprom.Text = "BtWritealleeprom";
            this.BtWritealleeprom.UseVisualStyleBackColor = true;
            this.BtWritealleeprom.Click += new System.EventHandler(this.BtWritealleeprom_Click);
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(658, 80);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(124, 20);
            this.LbModul.TabIndex = 19;
            this.LbModul.Text = "LbModul";
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(8, 106);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(124, 20);
            this.LbFirmware.TabIndex = 20;
            this.LbFirmware.Text = "LbFirmware";
            // 
            // LbAddress
            // 
            this.LbAddress.Location = new System.Drawing.Point(138, 106);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(124, 20);
            this.LbAddress.TabIndex = 21;
            this.LbAddress.Text = "LbAddress";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(268, 106);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(124, 20);
            this.LbBaudrate.TabIndex = 22;
            this.LbBaudrate.Text = "LbBaudrate";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(398, 106);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(124, 21);
            this.CbBaudrate.TabIndex = 23;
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
            // LbNewAddress
            // 
            this.LbNewAddress.Location = new System.Drawing.Point(528, 106);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(124, 20);
            this.LbNewAddress.TabIndex = 24;
            this.LbNewAddress.Text = "LbNewAddress";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(658, 106);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(124, 21);
            this.CbNewAddress.TabIndex = 25;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAdress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAdress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAdress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAdress_Leave);
            // 
            // GbSettings
            // 
            this.GbSettings.Location = new System.Drawing.Point(8, 132);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(124, 23);
            this.GbSettings.TabIndex = 26;
            this.GbSettings.Text = "GbSettings";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(138, 132);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(124, 20);
            this.label53.TabIndex = 27;
            this.label53.Text = "label53";
            // 
            // CbLDIState1
            // 
            this.CbLDIState1.Location = new System.Drawing.Point(268, 132);
            this.CbLDIState1.Name = "CbLDIState1";
            this.CbLDIState1.Size = new System.Drawing.Size(124, 21);
            this.CbLDIState1.TabIndex = 28;
            this.CbLDIState1.FormattingEnabled = true;
            this.CbLDIState1.Items.AddRange(new object[] {
            "Log(1)",
            "Log(0)"});
            this.CbLDIState1.SelectedIndexChanged += new System.EventHandler(this.CbLDIState1_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(398, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 20);
            this.label9.TabIndex = 29;
            this.label9.Text = "label9";
            // 
            // CbLDIState2
            // 
            this.CbLDIState2.Location = new System.Drawing.Point(528, 132);
            this.CbLDIState2.Name = "CbLDIState2";
            this.CbLDIState2.Size = new System.Drawing.Size(124, 21);
            this.CbLDIState2.TabIndex = 30;
            this.CbLDIState2.FormattingEnabled = true;
            this.CbLDIState2.Items.AddRange(new object[] {
            "Log(1)",
            "Log(0)"});
            this.CbLDIState2.SelectedIndexChanged += new System.EventHandler(this.CbLDIState2_SelectedIndexChanged);
            // 
            // BtLDI4
            // 
            this.BtLDI4.Location = new System.Drawing.Point(658, 132);
            this.BtLDI4.Name = "BtLDI4";
            this.BtLDI4.Size = new System.Drawing.Size(124, 23);
            this.BtLDI4.TabIndex = 31;
            this.BtLDI4.Text = "BtLDI4";
            this.BtLDI4.UseVisualStyleBackColor = true;
            // 
            // CbLDIState3
            // 
            this.CbLDIState3.Location = new System.Drawing.Point(8, 158);
            this.CbLDIState3.Name = "CbLDIState3";
            this.CbLDIState3.Size = new System.Drawing.Size(124, 21);
            this.CbLDIState3.TabIndex = 32;
            this.CbLDIState3.FormattingEnabled = true;
            this.CbLDIState3.Items.AddRange(new object[] {
            "Log(1)",
            "Log(0)"});
            this.CbLDIState3.SelectedIndexChanged += new System.EventHandler(this.CbLDIState3_SelectedIndexChanged);
            // 
            // BtLDI3
            // 
            this.BtLDI3.Location = new System.Drawing.Point(138, 158);
            this.BtLDI3.Name = "BtLDI3";
            this.BtLDI3.Size = new System.Drawing.Size(124, 23);
            this.BtLDI3.TabIndex = 33;
            this.BtLDI3.Text = "BtLDI3";
            this.BtLDI3.UseVisualStyleBackColor = true;
            // 
            // CbStartActDO3
            // 
            this.CbStartActDO3.Location = new System.Drawing.Point(268, 158);
            this.CbStartActDO3.Name = "CbStartActDO3";
            this.CbStartActDO3.Size = new System.Drawing.Size(124, 21);
            this.CbStartActDO3.TabIndex = 34;
            this.CbStartActDO3.FormattingEnabled = true;
            this.CbStartActDO3.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartActDO3.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO3_SelectedIndexChanged);
            // 
            // BtLDI2
            // 
            this.BtLDI2.Location = new System.Drawing.Point(398, 158);
            this.BtLDI2.Name = "BtLDI2";
            this.BtLDI2.Size = new System.Drawing.Size(124, 23);
            this.BtLDI2.TabIndex = 35;
            this.BtLDI2.Text = "BtLDI2";
            this.BtLDI2.UseVisualStyleBackColor = true;
            // 
            // BtZeroLDI4
            // 
            this.BtZeroLDI4.Location = new System.Drawing.Point(528, 158);
            this.BtZeroLDI4.Name = "BtZeroLDI4";
            this.BtZeroLDI4.Size = new System.Drawing.Size(124, 23);
            this.BtZeroLDI4.TabIndex = 36;
            this.BtZeroLDI4.Text = "BtZeroLDI4";
            this.BtZeroLDI4.UseVisualStyleBackColor = true;
            this.BtZeroLDI4.Click += new System.EventHandler(this.BtZeroLDI4_Click);
            // 
            // CbLDIState4
            // 
            this.CbLDIState4.Location = new System.Drawing.Point(658, 158);
            this.CbLDIState4.Name = "CbLDIState4";
            this.CbLDIState4.Size = new System.Drawing.Size(124, 21);
            this.CbLDIState4.TabIndex = 37;
            this.CbLDIState4.FormattingEnabled = true;
            this.CbLDIState4.Items.AddRange(new object[] {
            "Log(1)",
            "Log(0)"});
            this.CbLDIState4.SelectedIndexChanged += new System.EventHandler(this.CbLDIState4_SelectedIndexChanged);
            // 
            // BtLDI1
            // 
            this.BtLDI1.Location = new System.Drawing.Point(8, 184);
            this.BtLDI1.Name = "BtLDI1";
            this.BtLDI1.Size = new System.Drawing.Size(124, 23);
            this.BtLDI1.TabIndex = 38;
            this.BtLDI1.Text = "BtLDI1";
            this.BtLDI1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(138, 184);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 20);
            this.label12.TabIndex = 39;
            this.label12.Text = "label12";
            // 
            // BtZeroLDI3
            // 
            this.BtZeroLDI3.Location = new System.Drawing.Point(268, 184);
            this.BtZeroLDI3.Name = "BtZeroLDI3";
            this.BtZeroLDI3.Size = new System.Drawing.Size(124, 23);
            this.BtZeroLDI3.TabIndex = 40;
            this.BtZeroLDI3.Text = "BtZeroLDI3";
            this.BtZeroLDI3.UseVisualStyleBackColor = true;
            this.BtZeroLDI3.Click += new System.EventHandler(this.BtZeroLDI3_Click);
            // 
            // CbOffllineActDO4
            // 
            this.CbOffllineActDO4.Location = new System.Drawing.Point(398, 184);
            this.CbOffllineActDO4.Name = "CbOffllineActDO4";
            this.CbOffllineActDO4.Size = new System.Drawing.Size(124, 21);
            this.CbOffllineActDO4.TabIndex = 41;
            this.CbOffllineActDO4.FormattingEnabled = true;
            this.CbOffllineActDO4.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbOffllineActDO4.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO4_SelectedIndexChanged);
            // 
            // BtZeroLDI2
            // 
            this.BtZeroLDI2.Location = new System.Drawing.Point(528, 184);
            this.BtZeroLDI2.Name = "BtZeroLDI2";
            this.BtZeroLDI2.Size = new System.Drawing.Size(124, 23);
            this.BtZeroLDI2.TabIndex = 42;
            this.BtZeroLDI2.Text = "BtZeroLDI2";
            this.BtZeroLDI2.UseVisualStyleBackColor = true;
            this.BtZeroLDI2.Click += new System.EventHandler(this.BtZeroLDI2_Click);
            // 
            // BtZeroLDI1
            // 
            this.BtZeroLDI1.Location = new System.Drawing.Point(658, 184);
            this.BtZeroLDI1.Name = "BtZeroLDI1";
            this.BtZeroLDI1.Size = new System.Drawing.Size(124, 23);
            this.BtZeroLDI1.TabIndex = 43;
            this.BtZeroLDI1.Text = "BtZeroLDI1";
            this.BtZeroLDI1.UseVisualStyleBackColor = true;
            this.BtZeroLDI1.Click += new System.EventHandler(this.BtZeroLDI1_Click);
            // 
            // CbOffllineActDO6
            // 
            this.CbOffllineActDO6.Location = new System.Drawing.Point(8, 210);
            this.CbOffllineActDO6.Name = "CbOffllineActDO6";
            this.CbOffllineActDO6.Size = new System.Drawing.Size(124, 21);
            this.CbOffllineActDO6.TabIndex = 44;
            this.CbOffllineActDO6.FormattingEnabled = true;
            this.CbOffllineActDO6.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbOffllineActDO6.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO6_SelectedIndexChanged);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(138, 210);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(124, 20);
            this.label65.TabIndex = 45;
            this.label65.Text = "label65";
            // 
            // CbStartActDO7
            // 
            this.CbStartActDO7.Location = new System.Drawing.Point(268, 210);
            this.CbStartActDO7.Name = "CbStartActDO7";
            this.CbStartActDO7.Size = new System.Drawing.Size(124, 21);
            this.CbStartActDO7.TabIndex = 46;
            this.CbStartActDO7.FormattingEnabled = true;
            this.CbStartActDO7.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartActDO7.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO7_SelectedIndexChanged);
            // 
            // CbOffllineActDO2
            // 
            this.CbOffllineActDO2.Location = new System.Drawing.Point(398, 210);
            this.CbOffllineActDO2.Name = "CbOffllineActDO2";
            this.CbOffllineActDO2.Size = new System.Drawing.Size(124, 21);
            this.CbOffllineActDO2.TabIndex = 47;
            this.CbOffllineActDO2.FormattingEnabled = true;
            this.CbOffllineActDO2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbOffllineActDO2.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO2_SelectedIndexChanged);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(528, 210);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(124, 20);
            this.label52.TabIndex = 48;
            this.label52.Text = "label52";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(658, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 20);
            this.label5.TabIndex = 49;
            this.label5.Text = "label5";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 236);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(124, 20);
            this.label57.TabIndex = 50;
            this.label57.Text = "label57";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(138, 236);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 20);
            this.label11.TabIndex = 51;
            this.label11.Text = "label11";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(268, 236);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(124, 20);
            this.label59.TabIndex = 52;
            this.label59.Text = "label59";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(398, 236);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(124, 20);
            this.label50.TabIndex = 53;
            this.label50.Text = "label50";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(528, 236);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 20);
            this.label4.TabIndex = 54;
            this.label4.Text = "label4";
            // 
            // CbWaitTime
            // 
            this.CbWaitTime.Location = new System.Drawing.Point(658, 236);
            this.CbWaitTime.Name = "CbWaitTime";
            this.CbWaitTime.Size = new System.Drawing.Size(124, 21);
            this.CbWaitTime.TabIndex = 55;
            this.CbWaitTime.Enter += new System.EventHandler(this.CbWaitTime_Enter);
            this.CbWaitTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbWaitTime_KeyDown);
            this.CbWaitTime.Leave += new System.EventHandler(this.CbWaitTime_Leave);
            this.CbWaitTime.SelectedIndexChanged += new System.EventHandler(this.CbWaitTime_SelectedIndexChanged);
            // 
            // CbStartActDO2
            // 
            this.CbStartActDO2.Location = new System.Drawing.Point(8, 262);
            this.CbStartActDO2.Name = "CbStartActDO2";
            this.CbStartActDO2.Size = new System.Drawing.Size(124, 21);
            this.CbStartActDO2.TabIndex = 56;
            this.CbStartActDO2.FormattingEnabled = true;
            this.CbStartActDO2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartActDO2.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO2_SelectedIndexChanged);
            // 
            // CbOffllineActDO5
            // 
            this.CbOffllineActDO5.Location = new System.Drawing.Point(138, 262);
            this.CbOffllineActDO5.Name = "CbOffllineActDO5";
            this.CbOffllineActDO5.Size = new System.Drawing.Size(124, 21);
            this.CbOffllineActDO5.TabIndex = 57;
            this.CbOffllineActDO5.FormattingEnabled = true;
            this.CbOffllineActDO5.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbOffllineActDO5.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO5_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(268, 262);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(124, 20);
            this.label13.TabIndex = 58;
            this.label13.Text = "label13";
            // 
            // CbOffllineActDO1
            // 
            this.CbOffllineActDO1.Location = new System.Drawing.Point(398, 262);
            this.CbOffllineActDO1.Name = "CbOffllineActDO1";
            this.CbOffllineActDO1.Size = new System.Drawing.Size(124, 21);
            this.CbOffllineActDO1.TabIndex = 59;
            this.CbOffllineActDO1.FormattingEnabled = true;
            this.CbOffllineActDO1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbOffllineActDO1.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO1_SelectedIndexChanged);
            // 
            // CbStartActDO6
            // 
            this.CbStartActDO6.Location = new System.Drawing.Point(528, 262);
            this.CbStartActDO6.Name = "CbStartActDO6";
            this.CbStartActDO6.Size = new System.Drawing.Size(124, 21);
            this.CbStartActDO6.TabIndex = 60;
            this.CbStartActDO6.FormattingEnabled = true;
            this.CbStartActDO6.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartActDO6.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO6_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(658, 262);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.TabIndex = 61;
            this.label1.Text = "label1";
            // 
            // CbOffllineActDO7
            // 
            this.CbOffllineActDO7.Location = new System.Drawing.Point(8, 288);
            this.CbOffllineActDO7.Name = "CbOffllineActDO7";
            this.CbOffllineActDO7.Size = new System.Drawing.Size(124, 21);
            this.CbOffllineActDO7.TabIndex = 62;
            this.CbOffllineActDO7.FormattingEnabled = true;
            this.CbOffllineActDO7.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbOffllineActDO7.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO7_SelectedIndexChanged);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(138, 288);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(124, 20);
            this.label46.TabIndex = 63;
            this.label46.Text = "label46";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(268, 288);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 20);
            this.label10.TabIndex = 64;
            this.label10.Text = "label10";
            // 
            // CbOffllineActDO3
            // 
            this.CbOffllineActDO3.Location = new System.Drawing.Point(398, 288);
            this.CbOffllineActDO3.Name = "CbOffllineActDO3";
            this.CbOffllineActDO3.Size = new System.Drawing.Size(124, 21);
            this.CbOffllineActDO3.TabIndex = 65;
            this.CbOffllineActDO3.FormattingEnabled = true;
            this.CbOffllineActDO3.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbOffllineActDO3.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO3_SelectedIndexChanged);
            // 
            // CbStartActDO4
            // 
            this.CbStartActDO4.Location = new System.Drawing.Point(528, 288);
            this.CbStartActDO4.Name = "CbStartActDO4";
            this.CbStartActDO4.Size = new System.Drawing.Size(124, 21);
            this.CbStartActDO4.TabIndex = 66;
            this.CbStartActDO4.FormattingEnabled = true;
            this.CbStartActDO4.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartActDO4.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO4_SelectedIndexChanged);
            // 
            // CbStartActDO1
            // 
            this.CbStartActDO1.Location = new System.Drawing.Point(658, 288);
            this.CbStartActDO1.Name = "CbStartActDO1";
            this.CbStartActDO1.Size = new System.Drawing.Size(124, 21);
            this.CbStartActDO1.TabIndex = 67;
            this.CbStartActDO1.FormattingEnabled = true;
            this.CbStartActDO1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartActDO1.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO1_SelectedIndexChanged);
            // 
            // CbStartActDO5
            // 
            this.CbStartActDO5.Location = new System.Drawing.Point(8, 314);
            this.CbStartActDO5.Name = "CbStartActDO5";
            this.CbStartActDO5.Size = new System.Drawing.Size(124, 21);
            this.CbStartActDO5.TabIndex = 68;
            this.CbStartActDO5.FormattingEnabled = true;
            this.CbStartActDO5.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartActDO5.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO5_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(138, 314);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 20);
            this.label14.TabIndex = 69;
            this.label14.Text = "label14";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(268, 314);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(124, 20);
            this.label47.TabIndex = 70;
            this.label47.Text = "label47";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(398, 314);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 20);
            this.label6.TabIndex = 71;
            this.label6.Text = "label6";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(528, 314);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 20);
            this.label7.TabIndex = 72;
            this.label7.Text = "label7";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(658, 314);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(124, 23);
            this.groupBox4.TabIndex = 73;
            this.groupBox4.Text = "groupBox4";
            // 
            // CbAO1
            // 
            this.CbAO1.Location = new System.Drawing.Point(8, 340);
            this.CbAO1.Name = "CbAO1";
            this.CbAO1.Size = new System.Drawing.Size(124, 21);
            this.CbAO1.TabIndex = 74;
            this.CbAO1.FormattingEnabled = true;
            this.CbAO1.Items.AddRange(new object[] {
            "10,00"});
            this.CbAO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO1_KeyDown);
            this.CbAO1.Leave += new System.EventHandler(this.CbAO1_Leave);
            this.CbAO1.SelectedIndexChanged += new System.EventHandler(this.CbAO1_SelectedIndexChanged);
            this.CbAO1.Enter += new System.EventHandler(this.CbAO1_Enter);
            // 
            // CbAO2
            // 
            this.CbAO2.Location = new System.Drawing.Point(138, 340);
            this.CbAO2.Name = "CbAO2";
            this.CbAO2.Size = new System.Drawing.Size(124, 21);
            this.CbAO2.TabIndex = 75;
            this.CbAO2.FormattingEnabled = true;
            this.CbAO2.Items.AddRange(new object[] {
            "10,00"});
            this.CbAO2.SelectedIndexChanged += new System.EventHandler(this.CbAO2_SelectedIndexChanged);
            this.CbAO2.Leave += new System.EventHandler(this.CbAO2_Leave);
            this.CbAO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO2_KeyDown);
            this.CbAO2.Enter += new System.EventHandler(this.CbAO2_Enter);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(268, 340);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(124, 20);
            this.label62.TabIndex = 76;
            this.label62.Text = "label62";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(398, 340);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(124, 20);
            this.label61.TabIndex = 77;
            this.label61.Text = "label61";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(528, 340);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(124, 23);
            this.groupBox3.TabIndex = 78;
            this.groupBox3.Text = "groupBox3";
            // 
            // BtDI4
            // 
            this.BtDI4.Location = new System.Drawing.Point(658, 340);
            this.BtDI4.Name = "BtDI4";
            this.BtDI4.Size = new System.Drawing.Size(124, 23);
            this.BtDI4.TabIndex = 79;
            this.BtDI4.Text = "BtDI4";
            this.BtDI4.UseVisualStyleBackColor = true;
            // 
            // BtDI3
            // 
            this.BtDI3.Location = new System.Drawing.Point(8, 366);
            this.BtDI3.Name = "BtDI3";
            this.BtDI3.Size = new System.Drawing.Size(124, 23);
            this.BtDI3.TabIndex = 80;
            this.BtDI3.Text = "BtDI3";
            this.BtDI3.UseVisualStyleBackColor = true;
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(138, 366);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(124, 23);
            this.BtDI2.TabIndex = 81;
            this.BtDI2.Text = "BtDI2";
            this.BtDI2.UseVisualStyleBackColor = true;
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(268, 366);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(124, 23);
            this.BtDI1.TabIndex = 82;
            this.BtDI1.Text = "BtDI1";
            this.BtDI1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(398, 366);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(124, 23);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.Text = "groupBox1";
            // 
            // BtRelay7
            // 
            this.BtRelay7.Location = new System.Drawing.Point(528, 366);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(124, 23);
            this.BtRelay7.TabIndex = 84;
            this.BtRelay7.Text = "BtRelay7";
            this.BtRelay7.UseVisualStyleBackColor = true;
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // BtRelay6
            // 
            this.BtRelay6.Location = new System.Drawing.Point(658, 366);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(124, 23);
            this.BtRelay6.TabIndex = 85;
            this.BtRelay6.Text = "BtRelay6";
            this.BtRelay6.UseVisualStyleBackColor = true;
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.Location = new System.Drawing.Point(8, 392);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(124, 23);
            this.BtRelay5.TabIndex = 86;
            this.BtRelay5.Text = "BtRelay5";
            this.BtRelay5.UseVisualStyleBackColor = true;
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.Location = new System.Drawing.Point(138, 392);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(124, 23);
            this.BtRelay4.TabIndex = 87;
            this.BtRelay4.Text = "BtRelay4";
            this.BtRelay4.UseVisualStyleBackColor = true;
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(268, 392);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(124, 23);
            this.BtRelay3.TabIndex = 88;
            this.BtRelay3.Text = "BtRelay3";
            this.BtRelay3.UseVisualStyleBackColor = true;
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(398, 392);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(124, 23);
            this.BtRelay2.TabIndex = 89;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.UseVisualStyleBackColor = true;
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay1
            // 
            this.BtRelay1.Location = new System.Drawing.Point(528, 392);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(124, 23);
            this.BtRelay1.TabIndex = 90;
            this.BtRelay1.Text = "BtRelay1";
            this.BtRelay1.UseVisualStyleBackColor = true;
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // CbAOChangeRange4
            // 
            this.CbAOChangeRange4.Location = new System.Drawing.Point(658, 392);
            this.CbAOChangeRange4.Name = "CbAOChangeRange4";
            this.CbAOChangeRange4.Size = new System.Drawing.Size(124, 21);
            this.CbAOChangeRange4.TabIndex = 91;
            this.CbAOChangeRange4.FormattingEnabled = true;
            this.CbAOChangeRange4.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-1600Ohm",
            "0-5000Ohm"});
            this.CbAOChangeRange4.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange4_SelectedIndexChanged);
            // 
            // CbAOChangeRange3
            // 
            this.CbAOChangeRange3.Location = new System.Drawing.Point(8, 418);
            this.CbAOChangeRange3.Name = "CbAOChangeRange3";
            this.CbAOChangeRange3.Size = new System.Drawing.Size(124, 21);
            this.CbAOChangeRange3.TabIndex = 92;
            this.CbAOChangeRange3.FormattingEnabled = true;
            this.CbAOChangeRange3.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-1600Ohm",
            "0-5000Ohm"});
            this.CbAOChangeRange3.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange3_SelectedIndexChanged);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(138, 418);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(124, 23);
            this.GbInitialization.TabIndex = 93;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbInfo
            // 
            this.TbInfo.Location = new System.Drawing.Point(268, 418);
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new System.Drawing.Size(124, 20);
            this.TbInfo.TabIndex = 94;
            // 
            // BtAbortInitialzitation
            // 
            this.BtAbortInitialzitation.Location = new System.Drawing.Point(398, 418);
            this.BtAbortInitialzitation.Name = "BtAbortInitialzitation";
            this.BtAbortInitialzitation.Size = new System.Drawing.Size(124, 23);
            this.BtAbortInitialzitation.TabIndex = 95;
            this.BtAbortInitialzitation.Text = "BtAbortInitialzitation";
            this.BtAbortInitialzitation.UseVisualStyleBackColor = true;
            // 
            // ChbSetAO
            // 
            this.ChbSetAO.Location = new System.Drawing.Point(528, 418);
            this.ChbSetAO.Name = "ChbSetAO";
            this.ChbSetAO.Size = new System.Drawing.Size(124, 20);
            this.ChbSetAO.TabIndex = 96;
            this.ChbSetAO.Text = "ChbSetAO";
            this.ChbSetAO.UseVisualStyleBackColor = true;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(658, 418);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(124, 23);
            this.BtInitialization.TabIndex = 97;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // Chb20mA
            // 
            this.Chb20mA.Location = new System.Drawing.Point(8, 444);
            this.Chb20mA.Name = "Chb20mA";
            this.Chb20mA.Size = new System.Drawing.Size(124, 20);
            this.Chb20mA.TabIndex = 98;
            this.Chb20mA.Text = "Chb20mA";
            this.Chb20mA.UseVisualStyleBackColor = true;
            // 
            // Chb10V
            // 
            this.Chb10V.Location = new System.Drawing.Point(138, 444);
            this.Chb10V.Name = "Chb10V";
            this.Chb10V.Size = new System.Drawing.Size(124, 20);
            this.Chb10V.TabIndex = 99;
            this.Chb10V.Text = "Chb10V";
            this.Chb10V.UseVisualStyleBackColor = true;
            // 
            // Chb5000Ohm
            // 
            this.Chb5000Ohm.Location = new System.Drawing.Point(268, 444);
            this.Chb5000Ohm.Name = "Chb5000Ohm";
            this.Chb5000Ohm.Size = new System.Drawing.Size(124, 20);
            this.Chb5000Ohm.TabIndex = 100;
            this.Chb5000Ohm.Text = "Chb5000Ohm";
            this.Chb5000Ohm.UseVisualStyleBackColor = true;
            // 
            // Chb1600Ohm
            // 
            this.Chb1600Ohm.Location = new System.Drawing.Point(398, 444);
            this.Chb1600Ohm.Name = "Chb1600Ohm";
            this.Chb1600Ohm.Size = new System.Drawing.Size(124, 20);
            this.Chb1600Ohm.TabIndex = 101;
            this.Chb1600Ohm.Text = "Chb1600Ohm";
            this.Chb1600Ohm.UseVisualStyleBackColor = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(528, 444);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(124, 23);
            this.PbMinSize.TabIndex = 102;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(658, 444);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(124, 23);
            this.PbMaxSize.TabIndex = 103;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 470);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(124, 20);
            this.label16.TabIndex = 104;
            this.label16.Text = "label16";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(138, 470);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 20);
            this.label15.TabIndex = 105;
            this.label15.Text = "label15";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(268, 470);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 20);
            this.label8.TabIndex = 106;
            this.label8.Text = "label8";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(398, 470);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 20);
            this.label3.TabIndex = 107;
            this.label3.Text = "label3";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(528, 470);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 20);
            this.label18.TabIndex = 108;
            this.label18.Text = "label18";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(658, 470);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(124, 20);
            this.label17.TabIndex = 109;
            this.label17.Text = "label17";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(8, 496);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(124, 20);
            this.TbAddress.TabIndex = 110;
            this.TbAddress.Text = "TbAddress";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(138, 496);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(124, 20);
            this.TbFirmwareHex.TabIndex = 111;
            this.TbFirmwareHex.Text = "TbFirmwareHex";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(268, 496);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(124, 20);
            this.TbModulHexa.TabIndex = 112;
            this.TbModulHexa.Text = "TbModulHexa";
            // 
            // FormMMIO_fw_0004
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.LbAOvalueHexa4);
            this.Controls.Add(this.CbAOChangeRange2);
            this.Controls.Add(this.CbAOChangeRange1);
            this.Controls.Add(this.LbAOvalueHexa3);
            this.Controls.Add(this.LbAOvalueHexa2);
            this.Controls.Add(this.LbAOvalueHexa1);
            this.Controls.Add(this.LbAIRange4);
            this.Controls.Add(this.LbAIRange3);
            this.Controls.Add(this.LbAIRange2);
            this.Controls.Add(this.LbAIRange1);
            this.Controls.Add(this.LbAIValue4);
            this.Controls.Add(this.LbAIValue3);
            this.Controls.Add(this.LbAIValue2);
            this.Controls.Add(this.LbAIvalue1);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.BtWritealleeprom);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbAddress);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.LbNewAddress);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.CbLDIState1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CbLDIState2);
            this.Controls.Add(this.BtLDI4);
            this.Controls.Add(this.CbLDIState3);
            this.Controls.Add(this.BtLDI3);
            this.Controls.Add(this.CbStartActDO3);
            this.Controls.Add(this.BtLDI2);
            this.Controls.Add(this.BtZeroLDI4);
            this.Controls.Add(this.CbLDIState4);
            this.Controls.Add(this.BtLDI1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.BtZeroLDI3);
            this.Controls.Add(this.CbOffllineActDO4);
            this.Controls.Add(this.BtZeroLDI2);
            this.Controls.Add(this.BtZeroLDI1);
            this.Controls.Add(this.CbOffllineActDO6);
            this.Controls.Add(this.label65);
            this.Controls.Add(this.CbStartActDO7);
            this.Controls.Add(this.CbOffllineActDO2);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CbWaitTime);
            this.Controls.Add(this.CbStartActDO2);
            this.Controls.Add(this.CbOffllineActDO5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.CbOffllineActDO1);
            this.Controls.Add(this.CbStartActDO6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CbOffllineActDO7);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.CbOffllineActDO3);
            this.Controls.Add(this.CbStartActDO4);
            this.Controls.Add(this.CbStartActDO1);
            this.Controls.Add(this.CbStartActDO5);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.CbAO1);
            this.Controls.Add(this.CbAO2);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.BtDI4);
            this.Controls.Add(this.BtDI3);
            this.Controls.Add(this.BtDI2);
            this.Controls.Add(this.BtDI1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BtRelay7);
            this.Controls.Add(this.BtRelay6);
            this.Controls.Add(this.BtRelay5);
            this.Controls.Add(this.BtRelay4);
            this.Controls.Add(this.BtRelay3);
            this.Controls.Add(this.BtRelay2);
            this.Controls.Add(this.BtRelay1);
            this.Controls.Add(this.CbAOChangeRange4);
            this.Controls.Add(this.CbAOChangeRange3);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.TbInfo);
            this.Controls.Add(this.BtAbortInitialzitation);
            this.Controls.Add(this.ChbSetAO);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.Chb20mA);
            this.Controls.Add(this.Chb10V);
            this.Controls.Add(this.Chb5000Ohm);
            this.Controls.Add(this.Chb1600Ohm);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.Name = "FormMMIO_fw_0004";
            this.Text = "FormMMIO_fw_0004";
            this.Load += new System.EventHandler(this.FormMiniMulti_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMiniMulti_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMiniMulti_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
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
