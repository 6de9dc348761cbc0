namespace Caldelio
{
    partial class Form_id_8102_fw_0106
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.Chb20mA = new System.Windows.Forms.CheckBox();
            this.Chb10V = new System.Windows.Forms.CheckBox();
            this.ChbSetAO = new System.Windows.Forms.CheckBox();
            this.CbAO1 = new System.Windows.Forms.ComboBox();
            this.CbAO2 = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.CbAOChangeRange1 = new System.Windows.Forms.ComboBox();
            this.LbAIRange1 = new System.Windows.Forms.Label();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.CbAOChangeRange3 = new System.Windows.Forms.ComboBox();
            this.LbAIRange3 = new System.Windows.Forms.Label();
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
            this.CbAOChangeRange2 = new System.Windows.Forms.ComboBox();
            this.LbAIValue2 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa2 = new System.Windows.Forms.Label();
            this.LbAIValue3 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa3 = new System.Windows.Forms.Label();
            this.LbAIValue4 = new System.Windows.Forms.Label();
            this.LbAOvalueHexa4 = new System.Windows.Forms.Label();
            this.LbAIRange2 = new System.Windows.Forms.Label();
            this.BtLDI1 = new System.Windows.Forms.Button();
            this.BtLDI2 = new System.Windows.Forms.Button();
            this.BtLDI3 = new System.Windows.Forms.Button();
            this.BtLDI4 = new System.Windows.Forms.Button();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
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
            // 
            // CbAO2
            // 
            this.CbAO2.Location = new System.Drawing.Point(332, 64);
            this.CbAO2.Name = "CbAO2";
            this.CbAO2.Items.AddRange(new object[] { "10,00" });
            this.CbAO2.Size = new System.Drawing.Size(150, 20);
            this.CbAO2.TabIndex = 7;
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
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(12, 90);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 10;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(172, 90);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 11;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(332, 90);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 12;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(492, 90);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 13;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(652, 90);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 14;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(12, 176);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 15;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(172, 176);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 16;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAdress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAdress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAdress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAdress_Leave);
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(332, 176);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 17;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(492, 176);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 18;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(652, 176);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 19;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(12, 202);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 20;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // GbSettings
            // 
            this.GbSettings.Location = new System.Drawing.Point(172, 202);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 80);
            this.GbSettings.TabIndex = 21;
            this.GbSettings.Text = "GbSettings";
            // 
            // CbAOChangeRange3
            // 
            this.CbAOChangeRange3.Location = new System.Drawing.Point(332, 202);
            this.CbAOChangeRange3.Name = "CbAOChangeRange3";
            this.CbAOChangeRange3.Items.AddRange(new object[] { "Pt1000/3850", "0-1600Ohm", "0-5000Ohm" });
            this.CbAOChangeRange3.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange3.TabIndex = 22;
            // 
            // LbAIRange3
            // 
            this.LbAIRange3.Location = new System.Drawing.Point(492, 202);
            this.LbAIRange3.Name = "LbAIRange3";
            this.LbAIRange3.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange3.TabIndex = 23;
            this.LbAIRange3.Text = "LbAIRange3";
            this.LbAIRange3.AutoSize = true;
            // 
            // CbAOChangeRange4
            // 
            this.CbAOChangeRange4.Location = new System.Drawing.Point(652, 202);
            this.CbAOChangeRange4.Name = "CbAOChangeRange4";
            this.CbAOChangeRange4.Items.AddRange(new object[] { "Pt1000/3850", "0-1600Ohm", "0-5000Ohm" });
            this.CbAOChangeRange4.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange4.TabIndex = 24;
            // 
            // LbAIRange4
            // 
            this.LbAIRange4.Location = new System.Drawing.Point(12, 288);
            this.LbAIRange4.Name = "LbAIRange4";
            this.LbAIRange4.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange4.TabIndex = 25;
            this.LbAIRange4.Text = "LbAIRange4";
            this.LbAIRange4.AutoSize = true;
            // 
            // CbOffllineActDO1
            // 
            this.CbOffllineActDO1.Location = new System.Drawing.Point(172, 288);
            this.CbOffllineActDO1.Name = "CbOffllineActDO1";
            this.CbOffllineActDO1.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbOffllineActDO1.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO1.TabIndex = 26;
            // 
            // CbOffllineActDO2
            // 
            this.CbOffllineActDO2.Location = new System.Drawing.Point(332, 288);
            this.CbOffllineActDO2.Name = "CbOffllineActDO2";
            this.CbOffllineActDO2.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbOffllineActDO2.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO2.TabIndex = 27;
            // 
            // CbOffllineActDO3
            // 
            this.CbOffllineActDO3.Location = new System.Drawing.Point(492, 288);
            this.CbOffllineActDO3.Name = "CbOffllineActDO3";
            this.CbOffllineActDO3.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbOffllineActDO3.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO3.TabIndex = 28;
            // 
            // CbOffllineActDO4
            // 
            this.CbOffllineActDO4.Location = new System.Drawing.Point(652, 288);
            this.CbOffllineActDO4.Name = "CbOffllineActDO4";
            this.CbOffllineActDO4.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbOffllineActDO4.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO4.TabIndex = 29;
            // 
            // CbOffllineActDO5
            // 
            this.CbOffllineActDO5.Location = new System.Drawing.Point(12, 314);
            this.CbOffllineActDO5.Name = "CbOffllineActDO5";
            this.CbOffllineActDO5.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbOffllineActDO5.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO5.TabIndex = 30;
            // 
            // CbOffllineActDO6
            // 
            this.CbOffllineActDO6.Location = new System.Drawing.Point(172, 314);
            this.CbOffllineActDO6.Name = "CbOffllineActDO6";
            this.CbOffllineActDO6.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbOffllineActDO6.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO6.TabIndex = 31;
            // 
            // CbOffllineActDO7
            // 
            this.CbOffllineActDO7.Location = new System.Drawing.Point(332, 314);
            this.CbOffllineActDO7.Name = "CbOffllineActDO7";
            this.CbOffllineActDO7.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbOffllineActDO7.Size = new System.Drawing.Size(150, 20);
            this.CbOffllineActDO7.TabIndex = 32;
            // 
            // CbWaitTime
            // 
            this.CbWaitTime.Location = new System.Drawing.Point(492, 314);
            this.CbWaitTime.Name = "CbWaitTime";
            this.CbWaitTime.Size = new System.Drawing.Size(150, 20);
            this.CbWaitTime.TabIndex = 33;
            // 
            // CbLDIState1
            // 
            this.CbLDIState1.Location = new System.Drawing.Point(652, 314);
            this.CbLDIState1.Name = "CbLDIState1";
            this.CbLDIState1.Items.AddRange(new object[] { "Log(0)", "Log(1)", "Disable" });
            this.CbLDIState1.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState1.TabIndex = 34;
            // 
            // CbLDIState2
            // 
            this.CbLDIState2.Location = new System.Drawing.Point(12, 340);
            this.CbLDIState2.Name = "CbLDIState2";
            this.CbLDIState2.Items.AddRange(new object[] { "Log(0)", "Log(1)", "Disable" });
            this.CbLDIState2.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState2.TabIndex = 35;
            // 
            // CbLDIState3
            // 
            this.CbLDIState3.Location = new System.Drawing.Point(172, 340);
            this.CbLDIState3.Name = "CbLDIState3";
            this.CbLDIState3.Items.AddRange(new object[] { "Log(0)", "Log(1)", "Disable" });
            this.CbLDIState3.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState3.TabIndex = 36;
            // 
            // CbLDIState4
            // 
            this.CbLDIState4.Location = new System.Drawing.Point(332, 340);
            this.CbLDIState4.Name = "CbLDIState4";
            this.CbLDIState4.Items.AddRange(new object[] { "Log(0)", "Log(1)", "Disable" });
            this.CbLDIState4.Size = new System.Drawing.Size(150, 20);
            this.CbLDIState4.TabIndex = 37;
            // 
            // CbStartActDO1
            // 
            this.CbStartActDO1.Location = new System.Drawing.Point(492, 340);
            this.CbStartActDO1.Name = "CbStartActDO1";
            this.CbStartActDO1.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbStartActDO1.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO1.TabIndex = 38;
            // 
            // CbStartActDO2
            // 
            this.CbStartActDO2.Location = new System.Drawing.Point(652, 340);
            this.CbStartActDO2.Name = "CbStartActDO2";
            this.CbStartActDO2.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbStartActDO2.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO2.TabIndex = 39;
            // 
            // CbStartActDO3
            // 
            this.CbStartActDO3.Location = new System.Drawing.Point(12, 366);
            this.CbStartActDO3.Name = "CbStartActDO3";
            this.CbStartActDO3.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbStartActDO3.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO3.TabIndex = 40;
            // 
            // CbStartActDO4
            // 
            this.CbStartActDO4.Location = new System.Drawing.Point(172, 366);
            this.CbStartActDO4.Name = "CbStartActDO4";
            this.CbStartActDO4.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbStartActDO4.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO4.TabIndex = 41;
            // 
            // CbStartActDO5
            // 
            this.CbStartActDO5.Location = new System.Drawing.Point(332, 366);
            this.CbStartActDO5.Name = "CbStartActDO5";
            this.CbStartActDO5.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbStartActDO5.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO5.TabIndex = 42;
            // 
            // CbStartActDO6
            // 
            this.CbStartActDO6.Location = new System.Drawing.Point(492, 366);
            this.CbStartActDO6.Name = "CbStartActDO6";
            this.CbStartActDO6.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbStartActDO6.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO6.TabIndex = 43;
            // 
            // CbStartActDO7
            // 
            this.CbStartActDO7.Location = new System.Drawing.Point(652, 366);
            this.CbStartActDO7.Name = "CbStartActDO7";
            this.CbStartActDO7.Items.AddRange(new object[] { "Relay On", "Relay Off", "None" });
            this.CbStartActDO7.Size = new System.Drawing.Size(150, 20);
            this.CbStartActDO7.TabIndex = 44;
            // 
            // BtZeroLDI1
            // 
            this.BtZeroLDI1.Location = new System.Drawing.Point(12, 392);
            this.BtZeroLDI1.Name = "BtZeroLDI1";
            this.BtZeroLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI1.TabIndex = 45;
            this.BtZeroLDI1.Text = "BtZeroLDI1";
            // 
            // BtZeroLDI2
            // 
            this.BtZeroLDI2.Location = new System.Drawing.Point(172, 392);
            this.BtZeroLDI2.Name = "BtZeroLDI2";
            this.BtZeroLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI2.TabIndex = 46;
            this.BtZeroLDI2.Text = "BtZeroLDI2";
            // 
            // BtZeroLDI3
            // 
            this.BtZeroLDI3.Location = new System.Drawing.Point(332, 392);
            this.BtZeroLDI3.Name = "BtZeroLDI3";
            this.BtZeroLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI3.TabIndex = 47;
            this.BtZeroLDI3.Text = "BtZeroLDI3";
            // 
            // BtZeroLDI4
            // 
            this.BtZeroLDI4.Location = new System.Drawing.Point(492, 392);
            this.BtZeroLDI4.Name = "BtZeroLDI4";
            this.BtZeroLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtZeroLDI4.TabIndex = 48;
            this.BtZeroLDI4.Text = "BtZeroLDI4";
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(652, 392);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 49;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(12, 418);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 50;
            this.BtDI2.Text = "BtDI2";
            // 
            // BtDI3
            // 
            this.BtDI3.Location = new System.Drawing.Point(172, 418);
            this.BtDI3.Name = "BtDI3";
            this.BtDI3.Size = new System.Drawing.Size(150, 20);
            this.BtDI3.TabIndex = 51;
            this.BtDI3.Text = "BtDI3";
            // 
            // BtDI4
            // 
            this.BtDI4.Location = new System.Drawing.Point(332, 418);
            this.BtDI4.Name = "BtDI4";
            this.BtDI4.Size = new System.Drawing.Size(150, 20);
            this.BtDI4.TabIndex = 52;
            this.BtDI4.Text = "BtDI4";
            // 
            // BtRelay1
            // 
            this.BtRelay1.Location = new System.Drawing.Point(492, 418);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(150, 20);
            this.BtRelay1.TabIndex = 53;
            this.BtRelay1.Text = "BtRelay1";
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(652, 418);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(150, 20);
            this.BtRelay2.TabIndex = 54;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(12, 444);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(150, 20);
            this.BtRelay3.TabIndex = 55;
            this.BtRelay3.Text = "BtRelay3";
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.Location = new System.Drawing.Point(172, 444);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(150, 20);
            this.BtRelay4.TabIndex = 56;
            this.BtRelay4.Text = "BtRelay4";
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.Location = new System.Drawing.Point(332, 444);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(150, 20);
            this.BtRelay5.TabIndex = 57;
            this.BtRelay5.Text = "BtRelay5";
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay6
            // 
            this.BtRelay6.Location = new System.Drawing.Point(492, 444);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(150, 20);
            this.BtRelay6.TabIndex = 58;
            this.BtRelay6.Text = "BtRelay6";
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay7
            // 
            this.BtRelay7.Location = new System.Drawing.Point(652, 444);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(150, 20);
            this.BtRelay7.TabIndex = 59;
            this.BtRelay7.Text = "BtRelay7";
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // LbAIvalue1
            // 
            this.LbAIvalue1.Location = new System.Drawing.Point(12, 470);
            this.LbAIvalue1.Name = "LbAIvalue1";
            this.LbAIvalue1.Size = new System.Drawing.Size(150, 20);
            this.LbAIvalue1.TabIndex = 60;
            this.LbAIvalue1.Text = "LbAIvalue1";
            this.LbAIvalue1.AutoSize = true;
            // 
            // LbAOvalueHexa1
            // 
            this.LbAOvalueHexa1.Location = new System.Drawing.Point(172, 470);
            this.LbAOvalueHexa1.Name = "LbAOvalueHexa1";
            this.LbAOvalueHexa1.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa1.TabIndex = 61;
            this.LbAOvalueHexa1.Text = "LbAOvalueHexa1";
            this.LbAOvalueHexa1.AutoSize = true;
            // 
            // CbAOChangeRange2
            // 
            this.CbAOChangeRange2.Location = new System.Drawing.Point(332, 470);
            this.CbAOChangeRange2.Name = "CbAOChangeRange2";
            this.CbAOChangeRange2.Items.AddRange(new object[] { "Pt1000/3850", "0-10V", "0-1600Ohm", "0-20mA", "0-5000Ohm" });
            this.CbAOChangeRange2.Size = new System.Drawing.Size(150, 20);
            this.CbAOChangeRange2.TabIndex = 62;
            // 
            // LbAIValue2
            // 
            this.LbAIValue2.Location = new System.Drawing.Point(492, 470);
            this.LbAIValue2.Name = "LbAIValue2";
            this.LbAIValue2.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue2.TabIndex = 63;
            this.LbAIValue2.Text = "LbAIValue2";
            this.LbAIValue2.AutoSize = true;
            // 
            // LbAOvalueHexa2
            // 
            this.LbAOvalueHexa2.Location = new System.Drawing.Point(652, 470);
            this.LbAOvalueHexa2.Name = "LbAOvalueHexa2";
            this.LbAOvalueHexa2.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa2.TabIndex = 64;
            this.LbAOvalueHexa2.Text = "LbAOvalueHexa2";
            this.LbAOvalueHexa2.AutoSize = true;
            // 
            // LbAIValue3
            // 
            this.LbAIValue3.Location = new System.Drawing.Point(12, 496);
            this.LbAIValue3.Name = "LbAIValue3";
            this.LbAIValue3.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue3.TabIndex = 65;
            this.LbAIValue3.Text = "LbAIValue3";
            this.LbAIValue3.AutoSize = true;
            // 
            // LbAOvalueHexa3
            // 
            this.LbAOvalueHexa3.Location = new System.Drawing.Point(172, 496);
            this.LbAOvalueHexa3.Name = "LbAOvalueHexa3";
            this.LbAOvalueHexa3.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa3.TabIndex = 66;
            this.LbAOvalueHexa3.Text = "LbAOvalueHexa3";
            this.LbAOvalueHexa3.AutoSize = true;
            // 
            // LbAIValue4
            // 
            this.LbAIValue4.Location = new System.Drawing.Point(332, 496);
            this.LbAIValue4.Name = "LbAIValue4";
            this.LbAIValue4.Size = new System.Drawing.Size(150, 20);
            this.LbAIValue4.TabIndex = 67;
            this.LbAIValue4.Text = "LbAIValue4";
            this.LbAIValue4.AutoSize = true;
            // 
            // LbAOvalueHexa4
            // 
            this.LbAOvalueHexa4.Location = new System.Drawing.Point(492, 496);
            this.LbAOvalueHexa4.Name = "LbAOvalueHexa4";
            this.LbAOvalueHexa4.Size = new System.Drawing.Size(150, 20);
            this.LbAOvalueHexa4.TabIndex = 68;
            this.LbAOvalueHexa4.Text = "LbAOvalueHexa4";
            this.LbAOvalueHexa4.AutoSize = true;
            // 
            // LbAIRange2
            // 
            this.LbAIRange2.Location = new System.Drawing.Point(652, 496);
            this.LbAIRange2.Name = "LbAIRange2";
            this.LbAIRange2.Size = new System.Drawing.Size(150, 20);
            this.LbAIRange2.TabIndex = 69;
            this.LbAIRange2.Text = "LbAIRange2";
            this.LbAIRange2.AutoSize = true;
            // 
            // BtLDI1
            // 
            this.BtLDI1.Location = new System.Drawing.Point(12, 522);
            this.BtLDI1.Name = "BtLDI1";
            this.BtLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLDI1.TabIndex = 70;
            this.BtLDI1.Text = "BtLDI1";
            // 
            // BtLDI2
            // 
            this.BtLDI2.Location = new System.Drawing.Point(172, 522);
            this.BtLDI2.Name = "BtLDI2";
            this.BtLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLDI2.TabIndex = 71;
            this.BtLDI2.Text = "BtLDI2";
            // 
            // BtLDI3
            // 
            this.BtLDI3.Location = new System.Drawing.Point(332, 522);
            this.BtLDI3.Name = "BtLDI3";
            this.BtLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtLDI3.TabIndex = 72;
            this.BtLDI3.Text = "BtLDI3";
            // 
            // BtLDI4
            // 
            this.BtLDI4.Location = new System.Drawing.Point(492, 522);
            this.BtLDI4.Name = "BtLDI4";
            this.BtLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtLDI4.TabIndex = 73;
            this.BtLDI4.Text = "BtLDI4";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 74;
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
            this.toolStripStatusINIT,
            this.toolStripStatusUPTIME,
            this.toolStripStatusEEPROMWRITE});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 75;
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
            // Form_id_8102_fw_0106
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 520);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Controls.Add(this.TbInfo);
            this.Controls.Add(this.Chb5000Ohm);
            this.Controls.Add(this.Chb1600Ohm);
            this.Controls.Add(this.Chb20mA);
            this.Controls.Add(this.Chb10V);
            this.Controls.Add(this.ChbSetAO);
            this.Controls.Add(this.CbAO1);
            this.Controls.Add(this.CbAO2);
            this.Controls.Add(this.CbAOChangeRange1);
            this.Controls.Add(this.LbAIRange1);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.CbAOChangeRange3);
            this.Controls.Add(this.LbAIRange3);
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
            this.Controls.Add(this.CbAOChangeRange2);
            this.Controls.Add(this.LbAIValue2);
            this.Controls.Add(this.LbAOvalueHexa2);
            this.Controls.Add(this.LbAIValue3);
            this.Controls.Add(this.LbAOvalueHexa3);
            this.Controls.Add(this.LbAIValue4);
            this.Controls.Add(this.LbAOvalueHexa4);
            this.Controls.Add(this.LbAIRange2);
            this.Controls.Add(this.BtLDI1);
            this.Controls.Add(this.BtLDI2);
            this.Controls.Add(this.BtLDI3);
            this.Controls.Add(this.BtLDI4);
            this.Name = "Form_id_8102_fw_0106";
            this.Text = "Form_id_8102_fw_0106";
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
        private System.Windows.Forms.CheckBox Chb20mA;
        private System.Windows.Forms.CheckBox Chb10V;
        private System.Windows.Forms.CheckBox ChbSetAO;
        private System.Windows.Forms.ComboBox CbAO1;
        private System.Windows.Forms.ComboBox CbAO2;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.ComboBox CbAOChangeRange1;
        private System.Windows.Forms.Label LbAIRange1;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.ComboBox CbAOChangeRange3;
        private System.Windows.Forms.Label LbAIRange3;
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
        private System.Windows.Forms.ComboBox CbAOChangeRange2;
        private System.Windows.Forms.Label LbAIValue2;
        private System.Windows.Forms.Label LbAOvalueHexa2;
        private System.Windows.Forms.Label LbAIValue3;
        private System.Windows.Forms.Label LbAOvalueHexa3;
        private System.Windows.Forms.Label LbAIValue4;
        private System.Windows.Forms.Label LbAOvalueHexa4;
        private System.Windows.Forms.Label LbAIRange2;
        private System.Windows.Forms.Button BtLDI1;
        private System.Windows.Forms.Button BtLDI2;
        private System.Windows.Forms.Button BtLDI3;
        private System.Windows.Forms.Button BtLDI4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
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
