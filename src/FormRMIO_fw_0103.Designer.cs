namespace Caldelio
{
    partial class FormRMIO_fw_0103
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
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.CbAOChangeRange1 = new System.Windows.Forms.ComboBox();
            this.LbAIRange1 = new System.Windows.Forms.Label();
            this.BtRelay4 = new System.Windows.Forms.Button();
            this.BtRelay5 = new System.Windows.Forms.Button();
            this.CbAOChangeRange2 = new System.Windows.Forms.ComboBox();
            this.LbAIRange2 = new System.Windows.Forms.Label();
            this.BtRelay6 = new System.Windows.Forms.Button();
            this.CbAOChangeRange3 = new System.Windows.Forms.ComboBox();
            this.LbAIRange3 = new System.Windows.Forms.Label();
            this.BtRelay7 = new System.Windows.Forms.Button();
            this.CbAOChangeRange4 = new System.Windows.Forms.ComboBox();
            this.LbAIRange4 = new System.Windows.Forms.Label();
            this.CbOffllineActDO1 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO2 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO3 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO4 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO5 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO6 = new System.Windows.Forms.ComboBox();
            this.CbOffllineActDO7 = new System.Windows.Forms.ComboBox();
            this.CbWaitTime = new System.Windows.Forms.ComboBox();
            this.CbLDIState1 = new System.Windows.Forms.ComboBox();
            this.CbLDIState2 = new System.Windows.Forms.ComboBox();
            this.CbLDIState3 = new System.Windows.Forms.ComboBox();
            this.CbLDIState4 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO1 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO2 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO3 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO4 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO5 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO6 = new System.Windows.Forms.ComboBox();
            this.CbStartActDO7 = new System.Windows.Forms.ComboBox();
            this.BtZeroLDI1 = new System.Windows.Forms.Button();
            this.BtZeroLDI2 = new System.Windows.Forms.Button();
            this.BtZeroLDI3 = new System.Windows.Forms.Button();
            this.BtZeroLDI4 = new System.Windows.Forms.Button();
            this.LbAIvalue1 = new System.Windows.Forms.Label();
            this.CbAO1 = new System.Windows.Forms.ComboBox();
            this.CbAO2 = new System.Windows.Forms.ComboBox();
            this.LbAOvalueHexa1 = new System.Windows.Forms.Label();
            this.LbAIValue2 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa2 = new System.Windows.Forms.Label();
            this.LbAIValue3 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa3 = new System.Windows.Forms.Label();
            this.LbAIValue4 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa4 = new System.Windows.Forms.Label();
            this.BtLDI1 = new System.Windows.Forms.Button();
            this.BtLDI2 = new System.Windows.Forms.Button();
            this.BtLDI3 = new System.Windows.Forms.Button();
            this.BtLDI4 = new System.Windows.Forms.Button();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.Chb1600Ohm = new System.Windows.Forms.CheckBox();
            this.BtAbortInitialzitation = new System.Windows.Forms.Button();
            this.Chb5000Ohm = new System.Windows.Forms.CheckBox();
            this.Chb20mA = new System.Windows.Forms.CheckBox();
            this.Chb10V = new System.Windows.Forms.CheckBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.ChbSetAO = new System.Windows.Forms.CheckBox();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.BtDI3 = new System.Windows.Forms.Button();
            this.BtDI4 = new System.Windows.Forms.Button();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.BtWritealleeprom = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(12, 12);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 0;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(172, 12);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 1;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(332, 12);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 2;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(492, 12);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 3;
            // 
            // BtRelay1
            // 
            this.BtRelay1.Location = new System.Drawing.Point(652, 12);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(150, 20);
            this.BtRelay1.TabIndex = 4;
            this.BtRelay1.Text = "BtRelay1";
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(12, 98);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 5;
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(172, 98);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(150, 20);
            this.BtRelay2.TabIndex = 6;
            this.BtRelay2.Text = "BtRelay2";
            // 
            // GbSettings
            // 
            this.GbSettings.Location = new System.Drawing.Point(332, 98);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 80);
            this.GbSettings.TabIndex = 7;
            this.GbSettings.Text = "GbSettings";
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(492, 98);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(150, 20);
            this.BtRelay3.TabIndex = 8;
            this.BtRelay3.Text = "BtRelay3";
            // 
            // CbAOChangeRange1
            // 
            this.CbAOChangeRange1.Location = new System.Drawing.Point(652, 98);
            this.CbAOChangeRange1.Name = "CbAOChangeRange1";
            this.CbAOChangeRange1.Items.AddRange(new object[] { "0-10V", "Pt1000/3850", "0-20mA", "0-1600Ohm", "0-5000Ohm" });
            this.CbAOChangeRange1.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange1.TabIndex = 9;
            // 
            // LbAIRange1
            // 
            this.LbAIRange1.Location = new System.Drawing.Point(12, 184);
            this.LbAIRange1.Name = "LbAIRange1";
            this.LbAIRange1.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange1.TabIndex = 10;
            this.LbAIRange1.Text = "LbAIRange1";
            this.LbAIRange1.AutoSize = true;
            // 
            // BtRelay4
            // 
            this.BtRelay4.Location = new System.Drawing.Point(172, 184);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(150, 20);
            this.BtRelay4.TabIndex = 11;
            this.BtRelay4.Text = "BtRelay4";
            // 
            // BtRelay5
            // 
            this.BtRelay5.Location = new System.Drawing.Point(332, 184);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(150, 20);
            this.BtRelay5.TabIndex = 12;
            this.BtRelay5.Text = "BtRelay5";
            // 
            // CbAOChangeRange2
            // 
            this.CbAOChangeRange2.Location = new System.Drawing.Point(492, 184);
            this.CbAOChangeRange2.Name = "CbAOChangeRange2";
            this.CbAOChangeRange2.Items.AddRange(new object[] { "0-10V", "Pt1000/3850", "0-1600Ohm", "0-20mA", "0-5000Ohm" });
            this.CbAOChangeRange2.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange2.TabIndex = 13;
            this.CbAOChangeRange2.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange2_SelectedIndexChanged);
            // 
            // LbAIRange2
            // 
            this.LbAIRange2.Location = new System.Drawing.Point(652, 184);
            this.LbAIRange2.Name = "LbAIRange2";
            this.LbAIRange2.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange2.TabIndex = 14;
            this.LbAIRange2.Text = "LbAIRange2";
            this.LbAIRange2.AutoSize = true;
            // 
            // BtRelay6
            // 
            this.BtRelay6.Location = new System.Drawing.Point(12, 210);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(150, 20);
            this.BtRelay6.TabIndex = 15;
            this.BtRelay6.Text = "BtRelay6";
            // 
            // CbAOChangeRange3
            // 
            this.CbAOChangeRange3.Location = new System.Drawing.Point(172, 210);
            this.CbAOChangeRange3.Name = "CbAOChangeRange3";
            this.CbAOChangeRange3.Items.AddRange(new object[] { "Pt1000/3850", "0-1600Ohm", "0-5000Ohm" });
            this.CbAOChangeRange3.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange3.TabIndex = 16;
            this.CbAOChangeRange3.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange3_SelectedIndexChanged);
            // 
            // LbAIRange3
            // 
            this.LbAIRange3.Location = new System.Drawing.Point(332, 210);
            this.LbAIRange3.Name = "LbAIRange3";
            this.LbAIRange3.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange3.TabIndex = 17;
            this.LbAIRange3.Text = "LbAIRange3";
            this.LbAIRange3.AutoSize = true;
            // 
            // BtRelay7
            // 
            this.BtRelay7.Location = new System.Drawing.Point(492, 210);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(150, 20);
            this.BtRelay7.TabIndex = 18;
            this.BtRelay7.Text = "BtRelay7";
            // 
            // CbAOChangeRange4
            // 
            this.CbAOChangeRange4.Location = new System.Drawing.Point(652, 210);
            this.CbAOChangeRange4.Name = "CbAOChangeRange4";
            this.CbAOChangeRange4.Items.AddRange(new object[] { "Pt1000/3850", "0-1600Ohm", "0-5000Ohm" });
            this.CbAOChangeRange4.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange4.TabIndex = 19;
            this.CbAOChangeRange4.SelectedIndexChanged += new System.EventHandler(this.CbAOChangeRange4_SelectedIndexChanged);
            // 
            // LbAIRange4
            // 
            this.LbAIRange4.Location = new System.Drawing.Point(12, 236);
            this.LbAIRange4.Name = "LbAIRange4";
            this.LbAIRange4.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange4.TabIndex = 20;
            this.LbAIRange4.Text = "LbAIRange4";
            this.LbAIRange4.AutoSize = true;
            // 
            // CbOffllineActDO1
            // 
            this.CbOffllineActDO1.Location = new System.Drawing.Point(172, 236);
            this.CbOffllineActDO1.Name = "CbOffllineActDO1";
            this.CbOffllineActDO1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO1.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO1.TabIndex = 21;
            this.CbOffllineActDO1.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO1_SelectedIndexChanged);
            // 
            // CbOffllineActDO2
            // 
            this.CbOffllineActDO2.Location = new System.Drawing.Point(332, 236);
            this.CbOffllineActDO2.Name = "CbOffllineActDO2";
            this.CbOffllineActDO2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO2.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO2.TabIndex = 22;
            this.CbOffllineActDO2.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO2_SelectedIndexChanged);
            // 
            // CbOffllineActDO3
            // 
            this.CbOffllineActDO3.Location = new System.Drawing.Point(492, 236);
            this.CbOffllineActDO3.Name = "CbOffllineActDO3";
            this.CbOffllineActDO3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO3.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO3.TabIndex = 23;
            this.CbOffllineActDO3.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO3_SelectedIndexChanged);
            // 
            // CbOffllineActDO4
            // 
            this.CbOffllineActDO4.Location = new System.Drawing.Point(652, 236);
            this.CbOffllineActDO4.Name = "CbOffllineActDO4";
            this.CbOffllineActDO4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO4.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO4.TabIndex = 24;
            this.CbOffllineActDO4.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO4_SelectedIndexChanged);
            // 
            // CbOffllineActDO5
            // 
            this.CbOffllineActDO5.Location = new System.Drawing.Point(12, 262);
            this.CbOffllineActDO5.Name = "CbOffllineActDO5";
            this.CbOffllineActDO5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO5.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO5.TabIndex = 25;
            this.CbOffllineActDO5.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO5_SelectedIndexChanged);
            // 
            // CbOffllineActDO6
            // 
            this.CbOffllineActDO6.Location = new System.Drawing.Point(172, 262);
            this.CbOffllineActDO6.Name = "CbOffllineActDO6";
            this.CbOffllineActDO6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO6.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO6.TabIndex = 26;
            this.CbOffllineActDO6.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO6_SelectedIndexChanged);
            // 
            // CbOffllineActDO7
            // 
            this.CbOffllineActDO7.Location = new System.Drawing.Point(332, 262);
            this.CbOffllineActDO7.Name = "CbOffllineActDO7";
            this.CbOffllineActDO7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOffllineActDO7.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO7.TabIndex = 27;
            this.CbOffllineActDO7.SelectedIndexChanged += new System.EventHandler(this.CbOffllineActDO7_SelectedIndexChanged);
            // 
            // CbWaitTime
            // 
            this.CbWaitTime.Location = new System.Drawing.Point(492, 262);
            this.CbWaitTime.Name = "CbWaitTime";
            this.CbWaitTime.Size = new System.Drawing.Size(150, 20);
            this.CbWaitTime.TabIndex = 28;
            this.CbWaitTime.Enter += new System.EventHandler(this.CbWaitTime_Enter);
            this.CbWaitTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbWaitTime_KeyDown);
            this.CbWaitTime.Leave += new System.EventHandler(this.CbWaitTime_Leave);
            this.CbWaitTime.SelectedIndexChanged += new System.EventHandler(this.CbWaitTime_SelectedIndexChanged);
            // 
            // CbLDIState1
            // 
            this.CbLDIState1.Location = new System.Drawing.Point(652, 262);
            this.CbLDIState1.Name = "CbLDIState1";
            this.CbLDIState1.Items.AddRange(new object[] { "Log(1)", "Log(0)", "Disable" });
            this.CbLDIState1.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState1.TabIndex = 29;
            this.CbLDIState1.SelectedIndexChanged += new System.EventHandler(this.CbLDIState1_SelectedIndexChanged);
            // 
            // CbLDIState2
            // 
            this.CbLDIState2.Location = new System.Drawing.Point(12, 288);
            this.CbLDIState2.Name = "CbLDIState2";
            this.CbLDIState2.Items.AddRange(new object[] { "Log(1)", "Log(0)", "Disable" });
            this.CbLDIState2.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState2.TabIndex = 30;
            this.CbLDIState2.SelectedIndexChanged += new System.EventHandler(this.CbLDIState2_SelectedIndexChanged);
            // 
            // CbLDIState3
            // 
            this.CbLDIState3.Location = new System.Drawing.Point(172, 288);
            this.CbLDIState3.Name = "CbLDIState3";
            this.CbLDIState3.Items.AddRange(new object[] { "Log(1)", "Log(0)", "Disable" });
            this.CbLDIState3.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState3.TabIndex = 31;
            this.CbLDIState3.SelectedIndexChanged += new System.EventHandler(this.CbLDIState3_SelectedIndexChanged);
            // 
            // CbLDIState4
            // 
            this.CbLDIState4.Location = new System.Drawing.Point(332, 288);
            this.CbLDIState4.Name = "CbLDIState4";
            this.CbLDIState4.Items.AddRange(new object[] { "Log(1)", "Log(0)", "Disable" });
            this.CbLDIState4.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState4.TabIndex = 32;
            this.CbLDIState4.SelectedIndexChanged += new System.EventHandler(this.CbLDIState4_SelectedIndexChanged);
            // 
            // CbStartActDO1
            // 
            this.CbStartActDO1.Location = new System.Drawing.Point(492, 288);
            this.CbStartActDO1.Name = "CbStartActDO1";
            this.CbStartActDO1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO1.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO1.TabIndex = 33;
            this.CbStartActDO1.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO1_SelectedIndexChanged);
            // 
            // CbStartActDO2
            // 
            this.CbStartActDO2.Location = new System.Drawing.Point(652, 288);
            this.CbStartActDO2.Name = "CbStartActDO2";
            this.CbStartActDO2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO2.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO2.TabIndex = 34;
            this.CbStartActDO2.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO2_SelectedIndexChanged);
            // 
            // CbStartActDO3
            // 
            this.CbStartActDO3.Location = new System.Drawing.Point(12, 314);
            this.CbStartActDO3.Name = "CbStartActDO3";
            this.CbStartActDO3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO3.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO3.TabIndex = 35;
            this.CbStartActDO3.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO3_SelectedIndexChanged);
            // 
            // CbStartActDO4
            // 
            this.CbStartActDO4.Location = new System.Drawing.Point(172, 314);
            this.CbStartActDO4.Name = "CbStartActDO4";
            this.CbStartActDO4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO4.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO4.TabIndex = 36;
            this.CbStartActDO4.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO4_SelectedIndexChanged);
            // 
            // CbStartActDO5
            // 
            this.CbStartActDO5.Location = new System.Drawing.Point(332, 314);
            this.CbStartActDO5.Name = "CbStartActDO5";
            this.CbStartActDO5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO5.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO5.TabIndex = 37;
            this.CbStartActDO5.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO5_SelectedIndexChanged);
            // 
            // CbStartActDO6
            // 
            this.CbStartActDO6.Location = new System.Drawing.Point(492, 314);
            this.CbStartActDO6.Name = "CbStartActDO6";
            this.CbStartActDO6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO6.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO6.TabIndex = 38;
            this.CbStartActDO6.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO6_SelectedIndexChanged);
            // 
            // CbStartActDO7
            // 
            this.CbStartActDO7.Location = new System.Drawing.Point(652, 314);
            this.CbStartActDO7.Name = "CbStartActDO7";
            this.CbStartActDO7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartActDO7.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO7.TabIndex = 39;
            this.CbStartActDO7.SelectedIndexChanged += new System.EventHandler(this.CbStartActDO7_SelectedIndexChanged);
            // 
            // BtZeroLDI1
            // 
            this.BtZeroLDI1.Location = new System.Drawing.Point(12, 340);
            this.BtZeroLDI1.Name = "BtZeroLDI1";
            this.BtZeroLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI1.TabIndex = 40;
            this.BtZeroLDI1.Text = "BtZeroLDI1";
            this.BtZeroLDI1.Click += new System.EventHandler(this.BtZeroLDI1_Click);
            // 
            // BtZeroLDI2
            // 
            this.BtZeroLDI2.Location = new System.Drawing.Point(172, 340);
            this.BtZeroLDI2.Name = "BtZeroLDI2";
            this.BtZeroLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI2.TabIndex = 41;
            this.BtZeroLDI2.Text = "BtZeroLDI2";
            this.BtZeroLDI2.Click += new System.EventHandler(this.BtZeroLDI2_Click);
            // 
            // BtZeroLDI3
            // 
            this.BtZeroLDI3.Location = new System.Drawing.Point(332, 340);
            this.BtZeroLDI3.Name = "BtZeroLDI3";
            this.BtZeroLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI3.TabIndex = 42;
            this.BtZeroLDI3.Text = "BtZeroLDI3";
            this.BtZeroLDI3.Click += new System.EventHandler(this.BtZeroLDI3_Click);
            // 
            // BtZeroLDI4
            // 
            this.BtZeroLDI4.Location = new System.Drawing.Point(492, 340);
            this.BtZeroLDI4.Name = "BtZeroLDI4";
            this.BtZeroLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI4.TabIndex = 43;
            this.BtZeroLDI4.Text = "BtZeroLDI4";
            this.BtZeroLDI4.Click += new System.EventHandler(this.BtZeroLDI4_Click);
            // 
            // LbAIvalue1
            // 
            this.LbAIvalue1.Location = new System.Drawing.Point(652, 340);
            this.LbAIvalue1.Name = "LbAIvalue1";
            this.LbAIvalue1.Size = new System.Drawing.Size(150, 20);
            this.LbAIvalue1.TabIndex = 44;
            this.LbAIvalue1.Text = "LbAIvalue1";
            this.LbAIvalue1.AutoSize = true;
            // 
            // CbAO1
            // 
            this.CbAO1.Location = new System.Drawing.Point(12, 366);
            this.CbAO1.Name = "CbAO1";
            this.CbAO1.Items.AddRange(new object[] { "10,00" });
            this.CbAO1.Size = new System.Drawing.Size(150, 20);
            this.CbAO1.TabIndex = 45;
            this.CbAO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO1_KeyDown);
            this.CbAO1.Leave += new System.EventHandler(this.CbAO1_Leave);
            this.CbAO1.SelectedIndexChanged += new System.EventHandler(this.CbAO1_SelectedIndexChanged);
            this.CbAO1.Enter += new System.EventHandler(this.CbAO1_Enter);
            // 
            // CbAO2
            // 
            this.CbAO2.Location = new System.Drawing.Point(172, 366);
            this.CbAO2.Name = "CbAO2";
            this.CbAO2.Items.AddRange(new object[] { "10,00" });
            this.CbAO2.Size = new System.Drawing.Size(150, 20);
            this.CbAO2.TabIndex = 46;
            this.CbAO2.SelectedIndexChanged += new System.EventHandler(this.CbAO2_SelectedIndexChanged);
            this.CbAO2.Leave += new System.EventHandler(this.CbAO2_Leave);
            this.CbAO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO2_KeyDown);
            this.CbAO2.Enter += new System.EventHandler(this.CbAO2_Enter);
            // 
            // LbAOvalueHexa1
            // 
            this.LbAOvalueHexa1.Location = new System.Drawing.Point(332, 366);
            this.LbAOvalueHexa1.Name = "LbAOvalueHexa1";
            this.LbAOvalueHexa1.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa1.TabIndex = 47;
            this.LbAOvalueHexa1.Text = "LbAOvalueHexa1";
            this.LbAOvalueHexa1.AutoSize = true;
            // 
            // LbAIValue2
            // 
            this.LbAIValue2.Location = new System.Drawing.Point(492, 366);
            this.LbAIValue2.Name = "LbAIValue2";
            this.LbAIValue2.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue2.TabIndex = 48;
            this.LbAIValue2.Text = "LbAIValue2";
            this.LbAIValue2.AutoSize = true;
            // 
            // LbAOvalueHexa2
            // 
            this.LbAOvalueHexa2.Location = new System.Drawing.Point(652, 366);
            this.LbAOvalueHexa2.Name = "LbAOvalueHexa2";
            this.LbAOvalueHexa2.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa2.TabIndex = 49;
            this.LbAOvalueHexa2.Text = "LbAOvalueHexa2";
            this.LbAOvalueHexa2.AutoSize = true;
            // 
            // LbAIValue3
            // 
            this.LbAIValue3.Location = new System.Drawing.Point(12, 392);
            this.LbAIValue3.Name = "LbAIValue3";
            this.LbAIValue3.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue3.TabIndex = 50;
            this.LbAIValue3.Text = "LbAIValue3";
            this.LbAIValue3.AutoSize = true;
            // 
            // LbAOvalueHexa3
            // 
            this.LbAOvalueHexa3.Location = new System.Drawing.Point(172, 392);
            this.LbAOvalueHexa3.Name = "LbAOvalueHexa3";
            this.LbAOvalueHexa3.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa3.TabIndex = 51;
            this.LbAOvalueHexa3.Text = "LbAOvalueHexa3";
            this.LbAOvalueHexa3.AutoSize = true;
            // 
            // LbAIValue4
            // 
            this.LbAIValue4.Location = new System.Drawing.Point(332, 392);
            this.LbAIValue4.Name = "LbAIValue4";
            this.LbAIValue4.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue4.TabIndex = 52;
            this.LbAIValue4.Text = "LbAIValue4";
            this.LbAIValue4.AutoSize = true;
            // 
            // LbAOvalueHexa4
            // 
            this.LbAOvalueHexa4.Location = new System.Drawing.Point(492, 392);
            this.LbAOvalueHexa4.Name = "LbAOvalueHexa4";
            this.LbAOvalueHexa4.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa4.TabIndex = 53;
            this.LbAOvalueHexa4.Text = "LbAOvalueHexa4";
            this.LbAOvalueHexa4.AutoSize = true;
            // 
            // BtLDI1
            // 
            this.BtLDI1.Location = new System.Drawing.Point(652, 392);
            this.BtLDI1.Name = "BtLDI1";
            this.BtLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLDI1.TabIndex = 54;
            this.BtLDI1.Text = "BtLDI1";
            // 
            // BtLDI2
            // 
            this.BtLDI2.Location = new System.Drawing.Point(12, 418);
            this.BtLDI2.Name = "BtLDI2";
            this.BtLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLDI2.TabIndex = 55;
            this.BtLDI2.Text = "BtLDI2";
            // 
            // BtLDI3
            // 
            this.BtLDI3.Location = new System.Drawing.Point(172, 418);
            this.BtLDI3.Name = "BtLDI3";
            this.BtLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtLDI3.TabIndex = 56;
            this.BtLDI3.Text = "BtLDI3";
            // 
            // BtLDI4
            // 
            this.BtLDI4.Location = new System.Drawing.Point(332, 418);
            this.BtLDI4.Name = "BtLDI4";
            this.BtLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtLDI4.TabIndex = 57;
            this.BtLDI4.Text = "BtLDI4";
            // 
            // TbInfo
            // 
            this.TbInfo.Location = new System.Drawing.Point(492, 418);
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new System.Drawing.Size(150, 20);
            this.TbInfo.TabIndex = 58;
            // 
            // Chb1600Ohm
            // 
            this.Chb1600Ohm.Location = new System.Drawing.Point(652, 418);
            this.Chb1600Ohm.Name = "Chb1600Ohm";
            this.Chb1600Ohm.Size = new System.Drawing.Size(150, 20);
            this.Chb1600Ohm.TabIndex = 59;
            this.Chb1600Ohm.Text = "Chb1600Ohm";
            // 
            // BtAbortInitialzitation
            // 
            this.BtAbortInitialzitation.Location = new System.Drawing.Point(172, 522);
            this.BtAbortInitialzitation.Name = "BtAbortInitialzitation";
            this.BtAbortInitialzitation.Size = new System.Drawing.Size(150, 20);
            this.BtAbortInitialzitation.TabIndex = 77;
            this.BtAbortInitialzitation.Text = "BtAbortInitialzitation";
            this.BtAbortInitialzitation.Click += new System.EventHandler(this.BtAbortInitialzitation_Click);
            // 
            // Chb5000Ohm
            // 
            this.Chb5000Ohm.Location = new System.Drawing.Point(12, 444);
            this.Chb5000Ohm.Name = "Chb5000Ohm";
            this.Chb5000Ohm.Size = new System.Drawing.Size(150, 20);
            this.Chb5000Ohm.TabIndex = 60;
            this.Chb5000Ohm.Text = "Chb5000Ohm";
            // 
            // Chb20mA
            // 
            this.Chb20mA.Location = new System.Drawing.Point(172, 444);
            this.Chb20mA.Name = "Chb20mA";
            this.Chb20mA.Size = new System.Drawing.Size(150, 20);
            this.Chb20mA.TabIndex = 61;
            this.Chb20mA.Text = "Chb20mA";
            // 
            // Chb10V
            // 
            this.Chb10V.Location = new System.Drawing.Point(332, 444);
            this.Chb10V.Name = "Chb10V";
            this.Chb10V.Size = new System.Drawing.Size(150, 20);
            this.Chb10V.TabIndex = 62;
            this.Chb10V.Text = "Chb10V";
            // 
            // ChbSetAO
            // 
            this.ChbSetAO.Location = new System.Drawing.Point(492, 444);
            this.ChbSetAO.Name = "ChbSetAO";
            this.ChbSetAO.Size = new System.Drawing.Size(150, 20);
            this.ChbSetAO.TabIndex = 63;
            this.ChbSetAO.Text = "ChbSetAO";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(652, 444);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 64;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(12, 470);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 65;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(172, 470);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 66;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(332, 470);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 67;
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(492, 470);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 68;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(652, 470);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 69;
            this.BtDI2.Text = "BtDI2";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(12, 496);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 70;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(172, 496);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 71;
            // 
            // BtDI3
            // 
            this.BtDI3.Location = new System.Drawing.Point(332, 496);
            this.BtDI3.Name = "BtDI3";
            this.BtDI3.Size = new System.Drawing.Size(150, 20);
            this.BtDI3.TabIndex = 72;
            this.BtDI3.Text = "BtDI3";
            // 
            // BtDI4
            // 
            this.BtDI4.Location = new System.Drawing.Point(492, 496);
            this.BtDI4.Name = "BtDI4";
            this.BtDI4.Size = new System.Drawing.Size(150, 20);
            this.BtDI4.TabIndex = 73;
            this.BtDI4.Text = "BtDI4";
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(652, 496);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 74;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // BtWritealleeprom
            // 
            this.BtWritealleeprom.Location = new System.Drawing.Point(12, 522);
            this.BtWritealleeprom.Name = "BtWritealleeprom";
            this.BtWritealleeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWritealleeprom.TabIndex = 75;
            this.BtWritealleeprom.Text = "BtWritealleeprom";
            this.BtWritealleeprom.Click += new System.EventHandler(this.BtWritealleeprom_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusUPTIME,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 76;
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
            // FormRMIO_fw_0103
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 552);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.BtRelay1);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.BtRelay2);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.BtRelay3);
            this.Controls.Add(this.CbAOChangeRange1);
            this.Controls.Add(this.LbAIRange1);
            this.Controls.Add(this.BtRelay4);
            this.Controls.Add(this.BtRelay5);
            this.Controls.Add(this.CbAOChangeRange2);
            this.Controls.Add(this.LbAIRange2);
            this.Controls.Add(this.BtRelay6);
            this.Controls.Add(this.CbAOChangeRange3);
            this.Controls.Add(this.LbAIRange3);
            this.Controls.Add(this.BtRelay7);
            this.Controls.Add(this.CbAOChangeRange4);
            this.Controls.Add(this.LbAIRange4);
            this.Controls.Add(this.CbOffllineActDO1);
            this.Controls.Add(this.CbOffllineActDO2);
            this.Controls.Add(this.CbOffllineActDO3);
            this.Controls.Add(this.CbOffllineActDO4);
            this.Controls.Add(this.CbOffllineActDO5);
            this.Controls.Add(this.CbOffllineActDO6);
            this.Controls.Add(this.CbOffllineActDO7);
            this.Controls.Add(this.CbWaitTime);
            this.Controls.Add(this.CbLDIState1);
            this.Controls.Add(this.CbLDIState2);
            this.Controls.Add(this.CbLDIState3);
            this.Controls.Add(this.CbLDIState4);
            this.Controls.Add(this.CbStartActDO1);
            this.Controls.Add(this.CbStartActDO2);
            this.Controls.Add(this.CbStartActDO3);
            this.Controls.Add(this.CbStartActDO4);
            this.Controls.Add(this.CbStartActDO5);
            this.Controls.Add(this.CbStartActDO6);
            this.Controls.Add(this.CbStartActDO7);
            this.Controls.Add(this.BtZeroLDI1);
            this.Controls.Add(this.BtZeroLDI2);
            this.Controls.Add(this.BtZeroLDI3);
            this.Controls.Add(this.BtZeroLDI4);
            this.Controls.Add(this.LbAIvalue1);
            this.Controls.Add(this.CbAO1);
            this.Controls.Add(this.CbAO2);
            this.Controls.Add(this.LbAOvalueHexa1);
            this.Controls.Add(this.LbAIValue2);
            this.Controls.Add(this.LbAOvalueHexa2);
            this.Controls.Add(this.LbAIValue3);
            this.Controls.Add(this.LbAOvalueHexa3);
            this.Controls.Add(this.LbAIValue4);
            this.Controls.Add(this.LbAOvalueHexa4);
            this.Controls.Add(this.BtLDI1);
            this.Controls.Add(this.BtLDI2);
            this.Controls.Add(this.BtLDI3);
            this.Controls.Add(this.BtLDI4);
            this.Controls.Add(this.TbInfo);
            this.Controls.Add(this.Chb1600Ohm);
            this.Controls.Add(this.BtAbortInitialzitation);
            this.Controls.Add(this.Chb5000Ohm);
            this.Controls.Add(this.Chb20mA);
            this.Controls.Add(this.Chb10V);
            this.Controls.Add(this.ChbSetAO);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.BtDI1);
            this.Controls.Add(this.BtDI2);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.BtDI3);
            this.Controls.Add(this.BtDI4);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.BtWritealleeprom);
            this.Name = "FormRMIO_fw_0103";
            this.Text = "FormRMIO_fw_0103";
            this.Load += new System.EventHandler(this.FormMiniMulti_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMiniMulti_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.ComboBox CbAOChangeRange1;
        private System.Windows.Forms.Label LbAIRange1;
        private System.Windows.Forms.Button BtRelay4;
        private System.Windows.Forms.Button BtRelay5;
        private System.Windows.Forms.ComboBox CbAOChangeRange2;
        private System.Windows.Forms.Label LbAIRange2;
        private System.Windows.Forms.Button BtRelay6;
        private System.Windows.Forms.ComboBox CbAOChangeRange3;
        private System.Windows.Forms.Label LbAIRange3;
        private System.Windows.Forms.Button BtRelay7;
        private System.Windows.Forms.ComboBox CbAOChangeRange4;
        private System.Windows.Forms.Label LbAIRange4;
        private System.Windows.Forms.ComboBox CbOffllineActDO1;
        private System.Windows.Forms.ComboBox CbOffllineActDO2;
        private System.Windows.Forms.ComboBox CbOffllineActDO3;
        private System.Windows.Forms.ComboBox CbOffllineActDO4;
        private System.Windows.Forms.ComboBox CbOffllineActDO5;
        private System.Windows.Forms.ComboBox CbOffllineActDO6;
        private System.Windows.Forms.ComboBox CbOffllineActDO7;
        private System.Windows.Forms.ComboBox CbWaitTime;
        private System.Windows.Forms.ComboBox CbLDIState1;
        private System.Windows.Forms.ComboBox CbLDIState2;
        private System.Windows.Forms.ComboBox CbLDIState3;
        private System.Windows.Forms.ComboBox CbLDIState4;
        private System.Windows.Forms.ComboBox CbStartActDO1;
        private System.Windows.Forms.ComboBox CbStartActDO2;
        private System.Windows.Forms.ComboBox CbStartActDO3;
        private System.Windows.Forms.ComboBox CbStartActDO4;
        private System.Windows.Forms.ComboBox CbStartActDO5;
        private System.Windows.Forms.ComboBox CbStartActDO6;
        private System.Windows.Forms.ComboBox CbStartActDO7;
        private System.Windows.Forms.Button BtZeroLDI1;
        private System.Windows.Forms.Button BtZeroLDI2;
        private System.Windows.Forms.Button BtZeroLDI3;
        private System.Windows.Forms.Button BtZeroLDI4;
        private System.Windows.Forms.Label LbAIvalue1;
        private System.Windows.Forms.ComboBox CbAO1;
        private System.Windows.Forms.ComboBox CbAO2;
        private System.Windows.Forms.Label LbAOvalueHexa1;
        private System.Windows.Forms.Label LbAIValue2;
        private System.Windows.Forms.Label LbAOvalueHexa2;
        private System.Windows.Forms.Label LbAIValue3;
        private System.Windows.Forms.Label LbAOvalueHexa3;
        private System.Windows.Forms.Label LbAIValue4;
        private System.Windows.Forms.Label LbAOvalueHexa4;
        private System.Windows.Forms.Button BtLDI1;
        private System.Windows.Forms.Button BtLDI2;
        private System.Windows.Forms.Button BtLDI3;
        private System.Windows.Forms.Button BtLDI4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.CheckBox Chb1600Ohm;
        private System.Windows.Forms.Button BtAbortInitialzitation;
        private System.Windows.Forms.CheckBox Chb5000Ohm;
        private System.Windows.Forms.CheckBox Chb20mA;
        private System.Windows.Forms.CheckBox Chb10V;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.CheckBox ChbSetAO;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Button BtDI3;
        private System.Windows.Forms.Button BtDI4;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.Button BtWritealleeprom;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
