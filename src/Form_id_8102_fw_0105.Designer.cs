namespace Caldelio
{
    partial class Form_id_8102_fw_0105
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
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.Chb5000Ohm = new System.Windows.Forms.CheckBox();
            this.Chb1600Ohm = new System.Windows.Forms.CheckBox();
            this.BtAbortInitialzitation = new System.Windows.Forms.Button();
            this.Chb20mA = new System.Windows.Forms.CheckBox();
            this.Chb10V = new System.Windows.Forms.CheckBox();
            this.ChbSetAO = new System.Windows.Forms.CheckBox();
            this.CbAO1 = new System.Windows.Forms.ComboBox();
            this.CbAO2 = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.CbAOChangeRange1 = new System.Windows.Forms.ComboBox();
            this.LbAIRange1 = new System.Windows.Forms.Label();
            this.CbStartActDO6 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO7 = new System.Windows.Forms.ComboBox();
            this.LbAIRange2 = new System.Windows.Forms.Label();
            this.CbWaitTime = new System.Windows.Forms.ComboBox();
            this.CbAOChangeRange2 = new System.Windows.Forms.ComboBox();
            this.CbAOChangeRange3 = new System.Windows.Forms.ComboBox();
            this.LbAIRange3 = new System.Windows.Forms.Label();
            this.CbAOChangeRange4 = new System.Windows.Forms.ComboBox();
            this.LbAIRange4 = new System.Windows.Forms.Label();
            this.CbLDIState1 = new System.Windows.Forms.ComboBox();
            this.BtZeroLDI1 = new System.Windows.Forms.Button();
            this.CbLDIState2 = new System.Windows.Forms.ComboBox();
            this.BtZeroLDI2 = new System.Windows.Forms.Button();
            this.CbLDIState3 = new System.Windows.Forms.ComboBox();
            this.BtZeroLDI3 = new System.Windows.Forms.Button();
            this.CbLDIState4 = new System.Windows.Forms.ComboBox();
            this.BtZeroLDI4 = new System.Windows.Forms.Button();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO1 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO2 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO3 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO4 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO5 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO6 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO7 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO1 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO2 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO3 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO4 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO5 = new System.Windows.Forms.ComboBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.BtLDI3 = new System.Windows.Forms.Button();
            this.BtLDI4 = new System.Windows.Forms.Button();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.BtDI3 = new System.Windows.Forms.Button();
            this.BtDI4 = new System.Windows.Forms.Button();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.BtRelay4 = new System.Windows.Forms.Button();
            this.BtRelay5 = new System.Windows.Forms.Button();
            this.BtRelay6 = new System.Windows.Forms.Button();
            this.BtRelay7 = new System.Windows.Forms.Button();
            this.LbAIvalue1 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa1 = new System.Windows.Forms.Label();
            this.LbAIValue2 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa2 = new System.Windows.Forms.Label();
            this.LbAIValue3 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa3 = new System.Windows.Forms.Label();
            this.LbAIValue4 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa4 = new System.Windows.Forms.Label();
            this.BtLDI1 = new System.Windows.Forms.Button();
            this.BtLDI2 = new System.Windows.Forms.Button();
            this.BtWritealleeprom = new System.Windows.Forms.Button();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // TbInfo
            // 
            this.TbInfo.Location = new System.Drawing.Point(12, 38);
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new System.Drawing.Size(150, 20);
            this.TbInfo.TabIndex = 0;
            // 
            // Chb5000Ohm
            // 
            this.Chb5000Ohm.Location = new System.Drawing.Point(172, 38);
            this.Chb5000Ohm.Name = "Chb5000Ohm";
            this.Chb5000Ohm.Size = new System.Drawing.Size(150, 20);
            this.Chb5000Ohm.TabIndex = 1;
            this.Chb5000Ohm.Text = "Chb5000Ohm";
            // 
            // Chb1600Ohm
            // 
            this.Chb1600Ohm.Location = new System.Drawing.Point(332, 38);
            this.Chb1600Ohm.Name = "Chb1600Ohm";
            this.Chb1600Ohm.Size = new System.Drawing.Size(150, 20);
            this.Chb1600Ohm.TabIndex = 2;
            this.Chb1600Ohm.Text = "Chb1600Ohm";
            // 
            // BtAbortInitialzitation
            // 
            this.BtAbortInitialzitation.Location = new System.Drawing.Point(172, 548);
            this.BtAbortInitialzitation.Name = "BtAbortInitialzitation";
            this.BtAbortInitialzitation.Size = new System.Drawing.Size(150, 20);
            this.BtAbortInitialzitation.TabIndex = 78;
            this.BtAbortInitialzitation.Text = "BtAbortInitialzitation";
            this.BtAbortInitialzitation.Click += new System.EventHandler(this.BtAbortInitialzitation_Click);
            // 
            // Chb20mA
            // 
            this.Chb20mA.Location = new System.Drawing.Point(492, 38);
            this.Chb20mA.Name = "Chb20mA";
            this.Chb20mA.Size = new System.Drawing.Size(150, 20);
            this.Chb20mA.TabIndex = 3;
            this.Chb20mA.Text = "Chb20mA";
            // 
            // Chb10V
            // 
            this.Chb10V.Location = new System.Drawing.Point(652, 38);
            this.Chb10V.Name = "Chb10V";
            this.Chb10V.Size = new System.Drawing.Size(150, 20);
            this.Chb10V.TabIndex = 4;
            this.Chb10V.Text = "Chb10V";
            // 
            // ChbSetAO
            // 
            this.ChbSetAO.Location = new System.Drawing.Point(12, 64);
            this.ChbSetAO.Name = "ChbSetAO";
            this.ChbSetAO.Size = new System.Drawing.Size(150, 20);
            this.ChbSetAO.TabIndex = 5;
            this.ChbSetAO.Text = "ChbSetAO";
            // 
            // CbAO1
            // 
            this.CbAO1.Location = new System.Drawing.Point(172, 64);
            this.CbAO1.Name = "CbAO1";
            this.CbAO1.Items.AddRange(new object[] { "10,00" });
            this.CbAO1.Size = new System.Drawing.Size(150, 20);
            this.CbAO1.TabIndex = 6;
            this.CbAO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO1_KeyDown);
            this.CbAO1.Leave += new System.EventHandler(this.CbAO1_Leave);
            this.CbAO1.SelectedIndexChanged += new System.EventHandler(this.CbAO1_SelectedIndexChanged);
            this.CbAO1.Enter += new System.EventHandler(this.CbAO1_Enter);
            // 
            // CbAO2
            // 
            this.CbAO2.Location = new System.Drawing.Point(332, 64);
            this.CbAO2.Name = "CbAO2";
            this.CbAO2.Items.AddRange(new object[] { "10,00" });
            this.CbAO2.Size = new System.Drawing.Size(150, 20);
            this.CbAO2.TabIndex = 7;
            this.CbAO2.SelectedIndexChanged += new System.EventHandler(this.CbAO2_SelectedIndexChanged);
            this.CbAO2.Leave += new System.EventHandler(this.CbAO2_Leave);
            this.CbAO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO2_KeyDown);
            this.CbAO2.Enter += new System.EventHandler(this.CbAO2_Enter);
            // 
            // CbAOChangeRange1
            // 
            this.CbAOChangeRange1.Location = new System.Drawing.Point(492, 64);
            this.CbAOChangeRange1.Name = "CbAOChangeRange1";
            this.CbAOChangeRange1.Items.AddRange(new object[] { "0-10V", "Pt1000/3850", "0-1600Ohm", "0-20mA", "0-5000Ohm" });
            this.CbAOChangeRange1.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange1.TabIndex = 8;
            this.CbAOChangeRange1.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange1_SelectedIndexChanged);
            // 
            // LbAIRange1
            // 
            this.LbAIRange1.Location = new System.Drawing.Point(652, 64);
            this.LbAIRange1.Name = "LbAIRange1";
            this.LbAIRange1.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange1.TabIndex = 9;
            this.LbAIRange1.Text = "LbAIRange1";
            this.LbAIRange1.AutoSize = true;
            // 
            // CbStartActDO6
            // 
            this.CbStartActDO6.Location = new System.Drawing.Point(12, 90);
            this.CbStartActDO6.Name = "CbStartActDO6";
            this.CbStartActDO6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO6.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO6.TabIndex = 10;
            this.CbStartActDO6.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO6_SelectedIndexChanged);
            // 
            // CbStartActDO7
            // 
            this.CbStartActDO7.Location = new System.Drawing.Point(172, 90);
            this.CbStartActDO7.Name = "CbStartActDO7";
            this.CbStartActDO7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO7.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO7.TabIndex = 11;
            this.CbStartActDO7.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO7_SelectedIndexChanged);
            // 
            // LbAIRange2
            // 
            this.LbAIRange2.Location = new System.Drawing.Point(332, 90);
            this.LbAIRange2.Name = "LbAIRange2";
            this.LbAIRange2.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange2.TabIndex = 12;
            this.LbAIRange2.Text = "LbAIRange2";
            this.LbAIRange2.AutoSize = true;
            // 
            // CbWaitTime
            // 
            this.CbWaitTime.Location = new System.Drawing.Point(492, 90);
            this.CbWaitTime.Name = "CbWaitTime";
            this.CbWaitTime.Size = new System.Drawing.Size(150, 20);
            this.CbWaitTime.TabIndex = 13;
            this.CbWaitTime.Enter += new System.EventHandler(this.CbWaitTime_Enter);
            this.CbWaitTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbWaitTime_KeyDown);
            this.CbWaitTime.Leave += new System.EventHandler(this.CbWaitTime_Leave);
            this.CbWaitTime.SelectedIndexChanged += new System.EventHandler(this.CbWaitTime_SelectedIndexChanged);
            // 
            // CbAOChangeRange2
            // 
            this.CbAOChangeRange2.Location = new System.Drawing.Point(652, 90);
            this.CbAOChangeRange2.Name = "CbAOChangeRange2";
            this.CbAOChangeRange2.Items.AddRange(new object[] { "0-10V", "Pt1000/3850", "0-1600Ohm", "0-20mA", "0-5000Ohm" });
            this.CbAOChangeRange2.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange2.TabIndex = 14;
            this.CbAOChangeRange2.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange2_SelectedIndexChanged);
            // 
            // CbAOChangeRange3
            // 
            this.CbAOChangeRange3.Location = new System.Drawing.Point(12, 116);
            this.CbAOChangeRange3.Name = "CbAOChangeRange3";
            this.CbAOChangeRange3.Items.AddRange(new object[] { "Pt1000/3850", "0-1600Ohm", "0-5000Ohm" });
            this.CbAOChangeRange3.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange3.TabIndex = 15;
            this.CbAOChangeRange3.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange3_SelectedIndexChanged);
            // 
            // LbAIRange3
            // 
            this.LbAIRange3.Location = new System.Drawing.Point(172, 116);
            this.LbAIRange3.Name = "LbAIRange3";
            this.LbAIRange3.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange3.TabIndex = 16;
            this.LbAIRange3.Text = "LbAIRange3";
            this.LbAIRange3.AutoSize = true;
            // 
            // CbAOChangeRange4
            // 
            this.CbAOChangeRange4.Location = new System.Drawing.Point(332, 116);
            this.CbAOChangeRange4.Name = "CbAOChangeRange4";
            this.CbAOChangeRange4.Items.AddRange(new object[] { "Pt1000/3850", "0-1600Ohm", "0-5000Ohm" });
            this.CbAOChangeRange4.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange4.TabIndex = 17;
            this.CbAOChangeRange4.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange4_SelectedIndexChanged);
            // 
            // LbAIRange4
            // 
            this.LbAIRange4.Location = new System.Drawing.Point(492, 116);
            this.LbAIRange4.Name = "LbAIRange4";
            this.LbAIRange4.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange4.TabIndex = 18;
            this.LbAIRange4.Text = "LbAIRange4";
            this.LbAIRange4.AutoSize = true;
            // 
            // CbLDIState1
            // 
            this.CbLDIState1.Location = new System.Drawing.Point(652, 116);
            this.CbLDIState1.Name = "CbLDIState1";
            this.CbLDIState1.Items.AddRange(new object[] { "Disable", "Log(0)", "Log(1)" });
            this.CbLDIState1.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState1.TabIndex = 19;
            this.CbLDIState1.SelectedIndexChanged += new System.EventHandler(this.CbLDIState1_SelectedIndexChanged);
            // 
            // BtZeroLDI1
            // 
            this.BtZeroLDI1.Location = new System.Drawing.Point(12, 142);
            this.BtZeroLDI1.Name = "BtZeroLDI1";
            this.BtZeroLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI1.TabIndex = 20;
            this.BtZeroLDI1.Text = "BtZeroLDI1";
            this.BtZeroLDI1.Click += new System.EventHandler(this.BtZeroLDI1_Click);
            // 
            // CbLDIState2
            // 
            this.CbLDIState2.Location = new System.Drawing.Point(172, 142);
            this.CbLDIState2.Name = "CbLDIState2";
            this.CbLDIState2.Items.AddRange(new object[] { "Disable", "Log(0)", "Log(1)" });
            this.CbLDIState2.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState2.TabIndex = 21;
            this.CbLDIState2.SelectedIndexChanged += new System.EventHandler(this.CbLDIState2_SelectedIndexChanged);
            // 
            // BtZeroLDI2
            // 
            this.BtZeroLDI2.Location = new System.Drawing.Point(332, 142);
            this.BtZeroLDI2.Name = "BtZeroLDI2";
            this.BtZeroLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI2.TabIndex = 22;
            this.BtZeroLDI2.Text = "BtZeroLDI2";
            this.BtZeroLDI2.Click += new System.EventHandler(this.BtZeroLDI2_Click);
            // 
            // CbLDIState3
            // 
            this.CbLDIState3.Location = new System.Drawing.Point(492, 142);
            this.CbLDIState3.Name = "CbLDIState3";
            this.CbLDIState3.Items.AddRange(new object[] { "Disable", "Log(0)", "Log(1)" });
            this.CbLDIState3.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState3.TabIndex = 23;
            this.CbLDIState3.SelectedIndexChanged += new System.EventHandler(this.CbLDIState3_SelectedIndexChanged);
            // 
            // BtZeroLDI3
            // 
            this.BtZeroLDI3.Location = new System.Drawing.Point(652, 142);
            this.BtZeroLDI3.Name = "BtZeroLDI3";
            this.BtZeroLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI3.TabIndex = 24;
            this.BtZeroLDI3.Text = "BtZeroLDI3";
            this.BtZeroLDI3.Click += new System.EventHandler(this.BtZeroLDI3_Click);
            // 
            // CbLDIState4
            // 
            this.CbLDIState4.Location = new System.Drawing.Point(12, 168);
            this.CbLDIState4.Name = "CbLDIState4";
            this.CbLDIState4.Items.AddRange(new object[] { "Disable", "Log(0)", "Log(1)" });
            this.CbLDIState4.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState4.TabIndex = 25;
            this.CbLDIState4.SelectedIndexChanged += new System.EventHandler(this.CbLDIState4_SelectedIndexChanged);
            // 
            // BtZeroLDI4
            // 
            this.BtZeroLDI4.Location = new System.Drawing.Point(172, 168);
            this.BtZeroLDI4.Name = "BtZeroLDI4";
            this.BtZeroLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI4.TabIndex = 26;
            this.BtZeroLDI4.Text = "BtZeroLDI4";
            this.BtZeroLDI4.Click += new System.EventHandler(this.BtZeroLDI4_Click);
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(332, 168);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 27;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(492, 168);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 28;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbOffllineActDO1
            // 
            this.CbOffllineActDO1.Location = new System.Drawing.Point(652, 168);
            this.CbOffllineActDO1.Name = "CbOffllineActDO1";
            this.CbOffllineActDO1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO1.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO1.TabIndex = 29;
            this.CbOffllineActDO1.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO1_SelectedIndexChanged);
            // 
            // CbOffllineActDO2
            // 
            this.CbOffllineActDO2.Location = new System.Drawing.Point(12, 194);
            this.CbOffllineActDO2.Name = "CbOffllineActDO2";
            this.CbOffllineActDO2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO2.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO2.TabIndex = 30;
            this.CbOffllineActDO2.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO2_SelectedIndexChanged);
            // 
            // CbOffllineActDO3
            // 
            this.CbOffllineActDO3.Location = new System.Drawing.Point(172, 194);
            this.CbOffllineActDO3.Name = "CbOffllineActDO3";
            this.CbOffllineActDO3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO3.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO3.TabIndex = 31;
            this.CbOffllineActDO3.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO3_SelectedIndexChanged);
            // 
            // CbOffllineActDO4
            // 
            this.CbOffllineActDO4.Location = new System.Drawing.Point(332, 194);
            this.CbOffllineActDO4.Name = "CbOffllineActDO4";
            this.CbOffllineActDO4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO4.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO4.TabIndex = 32;
            this.CbOffllineActDO4.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO4_SelectedIndexChanged);
            // 
            // CbOffllineActDO5
            // 
            this.CbOffllineActDO5.Location = new System.Drawing.Point(492, 194);
            this.CbOffllineActDO5.Name = "CbOffllineActDO5";
            this.CbOffllineActDO5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO5.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO5.TabIndex = 33;
            this.CbOffllineActDO5.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO5_SelectedIndexChanged);
            // 
            // CbOffllineActDO6
            // 
            this.CbOffllineActDO6.Location = new System.Drawing.Point(652, 194);
            this.CbOffllineActDO6.Name = "CbOffllineActDO6";
            this.CbOffllineActDO6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO6.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO6.TabIndex = 34;
            this.CbOffllineActDO6.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO6_SelectedIndexChanged);
            // 
            // CbOffllineActDO7
            // 
            this.CbOffllineActDO7.Location = new System.Drawing.Point(12, 220);
            this.CbOffllineActDO7.Name = "CbOffllineActDO7";
            this.CbOffllineActDO7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO7.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO7.TabIndex = 35;
            this.CbOffllineActDO7.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO7_SelectedIndexChanged);
            // 
            // CbStartActDO1
            // 
            this.CbStartActDO1.Location = new System.Drawing.Point(172, 220);
            this.CbStartActDO1.Name = "CbStartActDO1";
            this.CbStartActDO1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO1.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO1.TabIndex = 36;
            this.CbStartActDO1.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO1_SelectedIndexChanged);
            // 
            // CbStartActDO2
            // 
            this.CbStartActDO2.Location = new System.Drawing.Point(332, 220);
            this.CbStartActDO2.Name = "CbStartActDO2";
            this.CbStartActDO2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO2.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO2.TabIndex = 37;
            this.CbStartActDO2.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO2_SelectedIndexChanged);
            // 
            // CbStartActDO3
            // 
            this.CbStartActDO3.Location = new System.Drawing.Point(492, 220);
            this.CbStartActDO3.Name = "CbStartActDO3";
            this.CbStartActDO3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO3.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO3.TabIndex = 38;
            this.CbStartActDO3.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO3_SelectedIndexChanged);
            // 
            // CbStartActDO4
            // 
            this.CbStartActDO4.Location = new System.Drawing.Point(652, 220);
            this.CbStartActDO4.Name = "CbStartActDO4";
            this.CbStartActDO4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO4.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO4.TabIndex = 39;
            this.CbStartActDO4.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO4_SelectedIndexChanged);
            // 
            // CbStartActDO5
            // 
            this.CbStartActDO5.Location = new System.Drawing.Point(12, 246);
            this.CbStartActDO5.Name = "CbStartActDO5";
            this.CbStartActDO5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO5.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO5.TabIndex = 40;
            this.CbStartActDO5.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO5_SelectedIndexChanged);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(172, 246);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 41;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(332, 246);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 42;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(492, 246);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 43;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(652, 246);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 44;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(12, 332);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 45;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(172, 332);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 46;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(332, 332);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 47;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAdress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAdress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAdress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAdress_Leave);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(492, 332);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 48;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(652, 332);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 49;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(12, 358);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 50;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // GbSettings
            // 
            this.GbSettings.Location = new System.Drawing.Point(172, 358);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 80);
            this.GbSettings.TabIndex = 51;
            this.GbSettings.Text = "GbSettings";
            // 
            // BtLDI3
            // 
            this.BtLDI3.Location = new System.Drawing.Point(332, 358);
            this.BtLDI3.Name = "BtLDI3";
            this.BtLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtLDI3.TabIndex = 52;
            this.BtLDI3.Text = "BtLDI3";
            // 
            // BtLDI4
            // 
            this.BtLDI4.Location = new System.Drawing.Point(492, 358);
            this.BtLDI4.Name = "BtLDI4";
            this.BtLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtLDI4.TabIndex = 53;
            this.BtLDI4.Text = "BtLDI4";
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(652, 358);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 54;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(12, 444);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 55;
            this.BtDI2.Text = "BtDI2";
            // 
            // BtDI3
            // 
            this.BtDI3.Location = new System.Drawing.Point(172, 444);
            this.BtDI3.Name = "BtDI3";
            this.BtDI3.Size = new System.Drawing.Size(150, 20);
            this.BtDI3.TabIndex = 56;
            this.BtDI3.Text = "BtDI3";
            // 
            // BtDI4
            // 
            this.BtDI4.Location = new System.Drawing.Point(332, 444);
            this.BtDI4.Name = "BtDI4";
            this.BtDI4.Size = new System.Drawing.Size(150, 20);
            this.BtDI4.TabIndex = 57;
            this.BtDI4.Text = "BtDI4";
            // 
            // BtRelay1
            // 
            this.BtRelay1.Location = new System.Drawing.Point(492, 444);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(150, 20);
            this.BtRelay1.TabIndex = 58;
            this.BtRelay1.Text = "BtRelay1";
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(652, 444);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(150, 20);
            this.BtRelay2.TabIndex = 59;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(12, 470);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(150, 20);
            this.BtRelay3.TabIndex = 60;
            this.BtRelay3.Text = "BtRelay3";
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.Location = new System.Drawing.Point(172, 470);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(150, 20);
            this.BtRelay4.TabIndex = 61;
            this.BtRelay4.Text = "BtRelay4";
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.Location = new System.Drawing.Point(332, 470);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(150, 20);
            this.BtRelay5.TabIndex = 62;
            this.BtRelay5.Text = "BtRelay5";
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay6
            // 
            this.BtRelay6.Location = new System.Drawing.Point(492, 470);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(150, 20);
            this.BtRelay6.TabIndex = 63;
            this.BtRelay6.Text = "BtRelay6";
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay7
            // 
            this.BtRelay7.Location = new System.Drawing.Point(652, 470);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(150, 20);
            this.BtRelay7.TabIndex = 64;
            this.BtRelay7.Text = "BtRelay7";
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // LbAIvalue1
            // 
            this.LbAIvalue1.Location = new System.Drawing.Point(12, 496);
            this.LbAIvalue1.Name = "LbAIvalue1";
            this.LbAIvalue1.Size = new System.Drawing.Size(150, 20);
            this.LbAIvalue1.TabIndex = 65;
            this.LbAIvalue1.Text = "LbAIvalue1";
            this.LbAIvalue1.AutoSize = true;
            // 
            // LbAOvalueHexa1
            // 
            this.LbAOvalueHexa1.Location = new System.Drawing.Point(172, 496);
            this.LbAOvalueHexa1.Name = "LbAOvalueHexa1";
            this.LbAOvalueHexa1.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa1.TabIndex = 66;
            this.LbAOvalueHexa1.Text = "LbAOvalueHexa1";
            this.LbAOvalueHexa1.AutoSize = true;
            // 
            // LbAIValue2
            // 
            this.LbAIValue2.Location = new System.Drawing.Point(332, 496);
            this.LbAIValue2.Name = "LbAIValue2";
            this.LbAIValue2.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue2.TabIndex = 67;
            this.LbAIValue2.Text = "LbAIValue2";
            this.LbAIValue2.AutoSize = true;
            // 
            // LbAOvalueHexa2
            // 
            this.LbAOvalueHexa2.Location = new System.Drawing.Point(492, 496);
            this.LbAOvalueHexa2.Name = "LbAOvalueHexa2";
            this.LbAOvalueHexa2.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa2.TabIndex = 68;
            this.LbAOvalueHexa2.Text = "LbAOvalueHexa2";
            this.LbAOvalueHexa2.AutoSize = true;
            // 
            // LbAIValue3
            // 
            this.LbAIValue3.Location = new System.Drawing.Point(652, 496);
            this.LbAIValue3.Name = "LbAIValue3";
            this.LbAIValue3.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue3.TabIndex = 69;
            this.LbAIValue3.Text = "LbAIValue3";
            this.LbAIValue3.AutoSize = true;
            // 
            // LbAOvalueHexa3
            // 
            this.LbAOvalueHexa3.Location = new System.Drawing.Point(12, 522);
            this.LbAOvalueHexa3.Name = "LbAOvalueHexa3";
            this.LbAOvalueHexa3.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa3.TabIndex = 70;
            this.LbAOvalueHexa3.Text = "LbAOvalueHexa3";
            this.LbAOvalueHexa3.AutoSize = true;
            // 
            // LbAIValue4
            // 
            this.LbAIValue4.Location = new System.Drawing.Point(172, 522);
            this.LbAIValue4.Name = "LbAIValue4";
            this.LbAIValue4.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue4.TabIndex = 71;
            this.LbAIValue4.Text = "LbAIValue4";
            this.LbAIValue4.AutoSize = true;
            // 
            // LbAOvalueHexa4
            // 
            this.LbAOvalueHexa4.Location = new System.Drawing.Point(332, 522);
            this.LbAOvalueHexa4.Name = "LbAOvalueHexa4";
            this.LbAOvalueHexa4.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa4.TabIndex = 72;
            this.LbAOvalueHexa4.Text = "LbAOvalueHexa4";
            this.LbAOvalueHexa4.AutoSize = true;
            // 
            // BtLDI1
            // 
            this.BtLDI1.Location = new System.Drawing.Point(492, 522);
            this.BtLDI1.Name = "BtLDI1";
            this.BtLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLDI1.TabIndex = 73;
            this.BtLDI1.Text = "BtLDI1";
            // 
            // BtLDI2
            // 
            this.BtLDI2.Location = new System.Drawing.Point(652, 522);
            this.BtLDI2.Name = "BtLDI2";
            this.BtLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLDI2.TabIndex = 74;
            this.BtLDI2.Text = "BtLDI2";
            // 
            // BtWritealleeprom
            // 
            this.BtWritealleeprom.Location = new System.Drawing.Point(12, 548);
            this.BtWritealleeprom.Name = "BtWritealleeprom";
            this.BtWritealleeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWritealleeprom.TabIndex = 75;
            this.BtWritealleeprom.Text = "BtWritealleeprom";
            this.BtWritealleeprom.Click += new System.EventHandler(this.BtWritealleeprom_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 76;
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
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sWResetToolStripMenuItem.Text = "SW reset";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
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
            this.toolStripStatusUPTIME,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 77;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Text = "toolStripStatusEEPROMWRITE";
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
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // CalibratorSerialPort
            // 
            // 
            // toolTip1
            // 
            // 
            // Form_id_8102_fw_0105
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 552);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Controls.Add(this.TbInfo);
            this.Controls.Add(this.Chb5000Ohm);
            this.Controls.Add(this.Chb1600Ohm);
            this.Controls.Add(this.BtAbortInitialzitation);
            this.Controls.Add(this.Chb20mA);
            this.Controls.Add(this.Chb10V);
            this.Controls.Add(this.ChbSetAO);
            this.Controls.Add(this.CbAO1);
            this.Controls.Add(this.CbAO2);
            this.Controls.Add(this.CbAOChangeRange1);
            this.Controls.Add(this.LbAIRange1);
            this.Controls.Add(this.CbStartActDO6);
            this.Controls.Add(this.CbStartActDO7);
            this.Controls.Add(this.LbAIRange2);
            this.Controls.Add(this.CbWaitTime);
            this.Controls.Add(this.CbAOChangeRange2);
            this.Controls.Add(this.CbAOChangeRange3);
            this.Controls.Add(this.LbAIRange3);
            this.Controls.Add(this.CbAOChangeRange4);
            this.Controls.Add(this.LbAIRange4);
            this.Controls.Add(this.CbLDIState1);
            this.Controls.Add(this.BtZeroLDI1);
            this.Controls.Add(this.CbLDIState2);
            this.Controls.Add(this.BtZeroLDI2);
            this.Controls.Add(this.CbLDIState3);
            this.Controls.Add(this.BtZeroLDI3);
            this.Controls.Add(this.CbLDIState4);
            this.Controls.Add(this.BtZeroLDI4);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.CbOffllineActDO1);
            this.Controls.Add(this.CbOffllineActDO2);
            this.Controls.Add(this.CbOffllineActDO3);
            this.Controls.Add(this.CbOffllineActDO4);
            this.Controls.Add(this.CbOffllineActDO5);
            this.Controls.Add(this.CbOffllineActDO6);
            this.Controls.Add(this.CbOffllineActDO7);
            this.Controls.Add(this.CbStartActDO1);
            this.Controls.Add(this.CbStartActDO2);
            this.Controls.Add(this.CbStartActDO3);
            this.Controls.Add(this.CbStartActDO4);
            this.Controls.Add(this.CbStartActDO5);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.BtLDI3);
            this.Controls.Add(this.BtLDI4);
            this.Controls.Add(this.BtDI1);
            this.Controls.Add(this.BtDI2);
            this.Controls.Add(this.BtDI3);
            this.Controls.Add(this.BtDI4);
            this.Controls.Add(this.BtRelay1);
            this.Controls.Add(this.BtRelay2);
            this.Controls.Add(this.BtRelay3);
            this.Controls.Add(this.BtRelay4);
            this.Controls.Add(this.BtRelay5);
            this.Controls.Add(this.BtRelay6);
            this.Controls.Add(this.BtRelay7);
            this.Controls.Add(this.LbAIvalue1);
            this.Controls.Add(this.LbAOvalueHexa1);
            this.Controls.Add(this.LbAIValue2);
            this.Controls.Add(this.LbAOvalueHexa2);
            this.Controls.Add(this.LbAIValue3);
            this.Controls.Add(this.LbAOvalueHexa3);
            this.Controls.Add(this.LbAIValue4);
            this.Controls.Add(this.LbAOvalueHexa4);
            this.Controls.Add(this.BtLDI1);
            this.Controls.Add(this.BtLDI2);
            this.Controls.Add(this.BtWritealleeprom);
            this.Name = "Form_id_8102_fw_0105";
            this.Text = "Form_id_8102_fw_0105";
            this.Load += new System.EventHandler(this.FormMiniMulti_Load);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMiniMulti_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMiniMulti_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.CheckBox Chb5000Ohm;
        private System.Windows.Forms.CheckBox Chb1600Ohm;
        private System.Windows.Forms.Button BtAbortInitialzitation;
        private System.Windows.Forms.CheckBox Chb20mA;
        private System.Windows.Forms.CheckBox Chb10V;
        private System.Windows.Forms.CheckBox ChbSetAO;
        private System.Windows.Forms.ComboBox CbAO1;
        private System.Windows.Forms.ComboBox CbAO2;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.ComboBox CbAOChangeRange1;
        private System.Windows.Forms.Label LbAIRange1;
        private System.Windows.Forms.ComboBox CbStartActDO6;
        private System.Windows.Forms.ComboBox CbStartActDO7;
        private System.Windows.Forms.Label LbAIRange2;
        private System.Windows.Forms.ComboBox CbWaitTime;
        private System.Windows.Forms.ComboBox CbAOChangeRange2;
        private System.Windows.Forms.ComboBox CbAOChangeRange3;
        private System.Windows.Forms.Label LbAIRange3;
        private System.Windows.Forms.ComboBox CbAOChangeRange4;
        private System.Windows.Forms.Label LbAIRange4;
        private System.Windows.Forms.ComboBox CbLDIState1;
        private System.Windows.Forms.Button BtZeroLDI1;
        private System.Windows.Forms.ComboBox CbLDIState2;
        private System.Windows.Forms.Button BtZeroLDI2;
        private System.Windows.Forms.ComboBox CbLDIState3;
        private System.Windows.Forms.Button BtZeroLDI3;
        private System.Windows.Forms.ComboBox CbLDIState4;
        private System.Windows.Forms.Button BtZeroLDI4;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbOffllineActDO1;
        private System.Windows.Forms.ComboBox CbOffllineActDO2;
        private System.Windows.Forms.ComboBox CbOffllineActDO3;
        private System.Windows.Forms.ComboBox CbOffllineActDO4;
        private System.Windows.Forms.ComboBox CbOffllineActDO5;
        private System.Windows.Forms.ComboBox CbOffllineActDO6;
        private System.Windows.Forms.ComboBox CbOffllineActDO7;
        private System.Windows.Forms.ComboBox CbStartActDO1;
        private System.Windows.Forms.ComboBox CbStartActDO2;
        private System.Windows.Forms.ComboBox CbStartActDO3;
        private System.Windows.Forms.ComboBox CbStartActDO4;
        private System.Windows.Forms.ComboBox CbStartActDO5;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.Button BtLDI3;
        private System.Windows.Forms.Button BtLDI4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Button BtDI3;
        private System.Windows.Forms.Button BtDI4;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button BtRelay4;
        private System.Windows.Forms.Button BtRelay5;
        private System.Windows.Forms.Button BtRelay6;
        private System.Windows.Forms.Button BtRelay7;
        private System.Windows.Forms.Label LbAIvalue1;
        private System.Windows.Forms.Label LbAOvalueHexa1;
        private System.Windows.Forms.Label LbAIValue2;
        private System.Windows.Forms.Label LbAOvalueHexa2;
        private System.Windows.Forms.Label LbAIValue3;
        private System.Windows.Forms.Label LbAOvalueHexa3;
        private System.Windows.Forms.Label LbAIValue4;
        private System.Windows.Forms.Label LbAOvalueHexa4;
        private System.Windows.Forms.Button BtLDI1;
        private System.Windows.Forms.Button BtLDI2;
        private System.Windows.Forms.Button BtWritealleeprom;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
