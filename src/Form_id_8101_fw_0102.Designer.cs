namespace Caldelio
{
    partial class Form_id_8101_fw_0102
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
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.AI6Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah6 = new System.Windows.Forms.ComboBox();
            this.CbRozsah7 = new System.Windows.Forms.ComboBox();
            this.AI7Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah8 = new System.Windows.Forms.ComboBox();
            this.AI8Jednotka = new System.Windows.Forms.Label();
            this.CbLatchStateDI1 = new System.Windows.Forms.ComboBox();
            this.CbLatchStateDI2 = new System.Windows.Forms.ComboBox();
            this.CbLatchStateDI3 = new System.Windows.Forms.ComboBox();
            this.CbLatchStateDI4 = new System.Windows.Forms.ComboBox();
            this.CbLatchStateDI5 = new System.Windows.Forms.ComboBox();
            this.CbLatchStateDI6 = new System.Windows.Forms.ComboBox();
            this.CbLatchStateDI7 = new System.Windows.Forms.ComboBox();
            this.CbLatchStateDI8 = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.Calibration1600Ohm = new System.Windows.Forms.CheckBox();
            this.BtAbortInitialization = new System.Windows.Forms.Button();
            this.Calibration5000Ohm = new System.Windows.Forms.CheckBox();
            this.Calibration10V = new System.Windows.Forms.CheckBox();
            this.Calibration20mA = new System.Windows.Forms.CheckBox();
            this.CbAnalogOutputsTest = new System.Windows.Forms.CheckBox();
            this.CbRelaysTest = new System.Windows.Forms.CheckBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.BtDI3 = new System.Windows.Forms.Button();
            this.CbValueAO1 = new System.Windows.Forms.ComboBox();
            this.CbValueAO2 = new System.Windows.Forms.ComboBox();
            this.CbValueAO3 = new System.Windows.Forms.ComboBox();
            this.CbValueAO4 = new System.Windows.Forms.ComboBox();
            this.CbValueAO5 = new System.Windows.Forms.ComboBox();
            this.CbAI1Range = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.BtDI4 = new System.Windows.Forms.Button();
            this.CbAI2Range = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.CbAI3Range = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.CbAI4Range = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.BtDI5 = new System.Windows.Forms.Button();
            this.CbAI5Range = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.CbAI6Range = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.CbAI7Range = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.BtDI6 = new System.Windows.Forms.Button();
            this.CbAI8Range = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.comboxoffline1 = new System.Windows.Forms.ComboBox();
            this.comboxoffline2 = new System.Windows.Forms.ComboBox();
            this.comboxoffline3 = new System.Windows.Forms.ComboBox();
            this.BtDI7 = new System.Windows.Forms.Button();
            this.comboxoffline4 = new System.Windows.Forms.ComboBox();
            this.comboxoffline5 = new System.Windows.Forms.ComboBox();
            this.comboxoffline6 = new System.Windows.Forms.ComboBox();
            this.comboxoffline7 = new System.Windows.Forms.ComboBox();
            this.comboxoffline8 = new System.Windows.Forms.ComboBox();
            this.CbWaitTime = new System.Windows.Forms.ComboBox();
            this.BtDI8 = new System.Windows.Forms.Button();
            this.TbLatchDI1 = new System.Windows.Forms.TextBox();
            this.TbLatchDI2 = new System.Windows.Forms.TextBox();
            this.TbLatchDI3 = new System.Windows.Forms.TextBox();
            this.TbLatchDI4 = new System.Windows.Forms.TextBox();
            this.TbLatchDI5 = new System.Windows.Forms.TextBox();
            this.TbLatchDI6 = new System.Windows.Forms.TextBox();
            this.TbLatchDI7 = new System.Windows.Forms.TextBox();
            this.TbLatchDI8 = new System.Windows.Forms.TextBox();
            this.comboxstart1 = new System.Windows.Forms.ComboBox();
            this.comboxstart2 = new System.Windows.Forms.ComboBox();
            this.comboxstart3 = new System.Windows.Forms.ComboBox();
            this.comboxstart4 = new System.Windows.Forms.ComboBox();
            this.comboxstart5 = new System.Windows.Forms.ComboBox();
            this.comboxstart6 = new System.Windows.Forms.ComboBox();
            this.comboxstart7 = new System.Windows.Forms.ComboBox();
            this.comboxstart8 = new System.Windows.Forms.ComboBox();
            this.BtLDI1 = new System.Windows.Forms.Button();
            this.BtLDI2 = new System.Windows.Forms.Button();
            this.BtLDI3 = new System.Windows.Forms.Button();
            this.BtLDI4 = new System.Windows.Forms.Button();
            this.BtLDI5 = new System.Windows.Forms.Button();
            this.BtLDI6 = new System.Windows.Forms.Button();
            this.BtLDI7 = new System.Windows.Forms.Button();
            this.BtLDI8 = new System.Windows.Forms.Button();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.BtRelay4 = new System.Windows.Forms.Button();
            this.BtRelay5 = new System.Windows.Forms.Button();
            this.BtRelay6 = new System.Windows.Forms.Button();
            this.BtRelay7 = new System.Windows.Forms.Button();
            this.BtRelay8 = new System.Windows.Forms.Button();
            this.LbAI1Value = new System.Windows.Forms.Label();
            this.LbAI1HexaValue = new System.Windows.Forms.Label();
            this.LbAI2Value = new System.Windows.Forms.Label();
            this.LbAI2HexaValue = new System.Windows.Forms.Label();
            this.LbAI3Value = new System.Windows.Forms.Label();
            this.LbAI3HexaValue = new System.Windows.Forms.Label();
            this.LbAI4Value = new System.Windows.Forms.Label();
            this.LbAI4HexaValue = new System.Windows.Forms.Label();
            this.LbAI5Value = new System.Windows.Forms.Label();
            this.LbAI5HexaValue = new System.Windows.Forms.Label();
            this.LbAI6Value = new System.Windows.Forms.Label();
            this.LbAI6HexaValue = new System.Windows.Forms.Label();
            this.LbAI7Value = new System.Windows.Forms.Label();
            this.LbAI7HexaValue = new System.Windows.Forms.Label();
            this.LbAI8Value = new System.Windows.Forms.Label();
            this.LbAI8HexaValue = new System.Windows.Forms.Label();
            this.CalibratorPort = new System.IO.Ports.SerialPort(this.components);
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.BtSetVarAO = new System.Windows.Forms.Button();
            this.LbAI1_8ApplyToAll = new System.Windows.Forms.Label();
            this.CbAI1_8ApplyToAll = new System.Windows.Forms.ComboBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.TbFirmware = new System.Windows.Forms.TextBox();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbIdentification = new System.Windows.Forms.TextBox();
            this.CbAO4 = new System.Windows.Forms.ComboBox();
            this.CbAO5 = new System.Windows.Forms.ComboBox();
            this.CbAO6 = new System.Windows.Forms.ComboBox();
            this.CbAO1 = new System.Windows.Forms.ComboBox();
            this.CbRozsah1 = new System.Windows.Forms.ComboBox();
            this.AI1Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah2 = new System.Windows.Forms.ComboBox();
            this.AI2Jednotka = new System.Windows.Forms.Label();
            this.CbAO2 = new System.Windows.Forms.ComboBox();
            this.CbRozsah3 = new System.Windows.Forms.ComboBox();
            this.AI3Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah4 = new System.Windows.Forms.ComboBox();
            this.AI4Jednotka = new System.Windows.Forms.Label();
            this.CbAO3 = new System.Windows.Forms.ComboBox();
            this.CbRozsah5 = new System.Windows.Forms.ComboBox();
            this.AI5Jednotka = new System.Windows.Forms.Label();
            this.ButtonZero1 = new System.Windows.Forms.Button();
            this.ButtonZero2 = new System.Windows.Forms.Button();
            this.ButtonZero3 = new System.Windows.Forms.Button();
            this.ButtonZero4 = new System.Windows.Forms.Button();
            this.ButtonZero5 = new System.Windows.Forms.Button();
            this.ButtonZero6 = new System.Windows.Forms.Button();
            this.ButtonZero7 = new System.Windows.Forms.Button();
            this.ButtonZero8 = new System.Windows.Forms.Button();
            this.BtWriteToEeprom = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // AI6Jednotka
            // 
            this.AI6Jednotka.Location = new System.Drawing.Point(12, 38);
            this.AI6Jednotka.Name = "AI6Jednotka";
            this.AI6Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI6Jednotka.TabIndex = 0;
            this.AI6Jednotka.Text = "AI6Jednotka";
            this.AI6Jednotka.AutoSize = true;
            // 
            // CbRozsah6
            // 
            this.CbRozsah6.Location = new System.Drawing.Point(172, 38);
            this.CbRozsah6.Name = "CbRozsah6";
            this.CbRozsah6.Items.AddRange(new object[] { "Pt1000", "0-10V", "0-1600Ohm", "0-5000Ohm", "Ni1000/5000", "Ni1000/6180", "Pt1000/3850" });
            this.CbRozsah6.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah6.TabIndex = 1;
            this.CbRozsah6.SelectedIndexChanged += new System.EventHandler(this.CbRozsah6_SelectedIndexChanged);
            // 
            // CbRozsah7
            // 
            this.CbRozsah7.Location = new System.Drawing.Point(332, 38);
            this.CbRozsah7.Name = "CbRozsah7";
            this.CbRozsah7.Items.AddRange(new object[] { "Pt1000", "0-10V", "0-1600Ohm", "0-5000Ohm", "Ni1000/5000", "Ni1000/6180", "Pt1000/3850" });
            this.CbRozsah7.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah7.TabIndex = 2;
            this.CbRozsah7.SelectedIndexChanged += new System.EventHandler(this.CbRozsah7_SelectedIndexChanged);
            // 
            // AI7Jednotka
            // 
            this.AI7Jednotka.Location = new System.Drawing.Point(492, 38);
            this.AI7Jednotka.Name = "AI7Jednotka";
            this.AI7Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI7Jednotka.TabIndex = 3;
            this.AI7Jednotka.Text = "AI7Jednotka";
            this.AI7Jednotka.AutoSize = true;
            // 
            // CbRozsah8
            // 
            this.CbRozsah8.Location = new System.Drawing.Point(652, 38);
            this.CbRozsah8.Name = "CbRozsah8";
            this.CbRozsah8.Items.AddRange(new object[] { "Pt1000", "0-10V", "0-1600Ohm", "0-5000Ohm", "Ni1000/5000", "Ni1000/6180", "Pt1000/3850" });
            this.CbRozsah8.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah8.TabIndex = 4;
            this.CbRozsah8.SelectedIndexChanged += new System.EventHandler(this.CbRozsah8_SelectedIndexChanged);
            // 
            // AI8Jednotka
            // 
            this.AI8Jednotka.Location = new System.Drawing.Point(12, 64);
            this.AI8Jednotka.Name = "AI8Jednotka";
            this.AI8Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI8Jednotka.TabIndex = 5;
            this.AI8Jednotka.Text = "AI8Jednotka";
            this.AI8Jednotka.AutoSize = true;
            // 
            // CbLatchStateDI1
            // 
            this.CbLatchStateDI1.Location = new System.Drawing.Point(172, 64);
            this.CbLatchStateDI1.Name = "CbLatchStateDI1";
            this.CbLatchStateDI1.Items.AddRange(new object[] { "Log(1)", "Log(0)", "None" });
            this.CbLatchStateDI1.Size = new System.Drawing.Size(150, 20);
            this.CbLatchStateDI1.TabIndex = 6;
            this.CbLatchStateDI1.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI1_SelectedIndexChanged);
            // 
            // CbLatchStateDI2
            // 
            this.CbLatchStateDI2.Location = new System.Drawing.Point(332, 64);
            this.CbLatchStateDI2.Name = "CbLatchStateDI2";
            this.CbLatchStateDI2.Items.AddRange(new object[] { "Log(1)", "Log(0)", "None" });
            this.CbLatchStateDI2.Size = new System.Drawing.Size(150, 20);
            this.CbLatchStateDI2.TabIndex = 7;
            this.CbLatchStateDI2.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI2_SelectedIndexChanged);
            // 
            // CbLatchStateDI3
            // 
            this.CbLatchStateDI3.Location = new System.Drawing.Point(492, 64);
            this.CbLatchStateDI3.Name = "CbLatchStateDI3";
            this.CbLatchStateDI3.Items.AddRange(new object[] { "Log(1)", "Log(0)", "None" });
            this.CbLatchStateDI3.Size = new System.Drawing.Size(150, 20);
            this.CbLatchStateDI3.TabIndex = 8;
            this.CbLatchStateDI3.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI3_SelectedIndexChanged);
            // 
            // CbLatchStateDI4
            // 
            this.CbLatchStateDI4.Location = new System.Drawing.Point(652, 64);
            this.CbLatchStateDI4.Name = "CbLatchStateDI4";
            this.CbLatchStateDI4.Items.AddRange(new object[] { "Log(1)", "Log(0)", "None" });
            this.CbLatchStateDI4.Size = new System.Drawing.Size(150, 20);
            this.CbLatchStateDI4.TabIndex = 9;
            this.CbLatchStateDI4.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI4_SelectedIndexChanged);
            // 
            // CbLatchStateDI5
            // 
            this.CbLatchStateDI5.Location = new System.Drawing.Point(12, 90);
            this.CbLatchStateDI5.Name = "CbLatchStateDI5";
            this.CbLatchStateDI5.Items.AddRange(new object[] { "Log(1)", "Log(0)", "None" });
            this.CbLatchStateDI5.Size = new System.Drawing.Size(150, 20);
            this.CbLatchStateDI5.TabIndex = 10;
            this.CbLatchStateDI5.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI5_SelectedIndexChanged);
            // 
            // CbLatchStateDI6
            // 
            this.CbLatchStateDI6.Location = new System.Drawing.Point(172, 90);
            this.CbLatchStateDI6.Name = "CbLatchStateDI6";
            this.CbLatchStateDI6.Items.AddRange(new object[] { "Log(1)", "Log(0)", "None" });
            this.CbLatchStateDI6.Size = new System.Drawing.Size(150, 20);
            this.CbLatchStateDI6.TabIndex = 11;
            this.CbLatchStateDI6.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI6_SelectedIndexChanged);
            // 
            // CbLatchStateDI7
            // 
            this.CbLatchStateDI7.Location = new System.Drawing.Point(332, 90);
            this.CbLatchStateDI7.Name = "CbLatchStateDI7";
            this.CbLatchStateDI7.Items.AddRange(new object[] { "Log(1)", "Log(0)", "None" });
            this.CbLatchStateDI7.Size = new System.Drawing.Size(150, 20);
            this.CbLatchStateDI7.TabIndex = 12;
            this.CbLatchStateDI7.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI7_SelectedIndexChanged);
            // 
            // CbLatchStateDI8
            // 
            this.CbLatchStateDI8.Location = new System.Drawing.Point(492, 90);
            this.CbLatchStateDI8.Name = "CbLatchStateDI8";
            this.CbLatchStateDI8.Items.AddRange(new object[] { "Log(1)", "Log(0)", "None" });
            this.CbLatchStateDI8.Size = new System.Drawing.Size(150, 20);
            this.CbLatchStateDI8.TabIndex = 13;
            this.CbLatchStateDI8.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI8_SelectedIndexChanged);
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(652, 90);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 14;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(12, 116);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 15;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(172, 116);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 16;
            // 
            // Calibration1600Ohm
            // 
            this.Calibration1600Ohm.Location = new System.Drawing.Point(332, 116);
            this.Calibration1600Ohm.Name = "Calibration1600Ohm";
            this.Calibration1600Ohm.Size = new System.Drawing.Size(150, 20);
            this.Calibration1600Ohm.TabIndex = 17;
            this.Calibration1600Ohm.Text = "Calibration1600Ohm";
            // 
            // BtAbortInitialization
            // 
            this.BtAbortInitialization.Location = new System.Drawing.Point(492, 878);
            this.BtAbortInitialization.Name = "BtAbortInitialization";
            this.BtAbortInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtAbortInitialization.TabIndex = 155;
            this.BtAbortInitialization.Text = "BtAbortInitialization";
            this.BtAbortInitialization.Click += new System.EventHandler(this.BtAbortInitialization_Click);
            // 
            // Calibration5000Ohm
            // 
            this.Calibration5000Ohm.Location = new System.Drawing.Point(492, 116);
            this.Calibration5000Ohm.Name = "Calibration5000Ohm";
            this.Calibration5000Ohm.Size = new System.Drawing.Size(150, 20);
            this.Calibration5000Ohm.TabIndex = 18;
            this.Calibration5000Ohm.Text = "Calibration5000Ohm";
            // 
            // Calibration10V
            // 
            this.Calibration10V.Location = new System.Drawing.Point(652, 116);
            this.Calibration10V.Name = "Calibration10V";
            this.Calibration10V.Size = new System.Drawing.Size(150, 20);
            this.Calibration10V.TabIndex = 19;
            this.Calibration10V.Text = "Calibration10V";
            // 
            // Calibration20mA
            // 
            this.Calibration20mA.Location = new System.Drawing.Point(12, 142);
            this.Calibration20mA.Name = "Calibration20mA";
            this.Calibration20mA.Size = new System.Drawing.Size(150, 20);
            this.Calibration20mA.TabIndex = 20;
            this.Calibration20mA.Text = "Calibration20mA";
            // 
            // CbAnalogOutputsTest
            // 
            this.CbAnalogOutputsTest.Location = new System.Drawing.Point(172, 142);
            this.CbAnalogOutputsTest.Name = "CbAnalogOutputsTest";
            this.CbAnalogOutputsTest.Size = new System.Drawing.Size(150, 20);
            this.CbAnalogOutputsTest.TabIndex = 21;
            this.CbAnalogOutputsTest.Text = "CbAnalogOutputsTest";
            // 
            // CbRelaysTest
            // 
            this.CbRelaysTest.Location = new System.Drawing.Point(332, 142);
            this.CbRelaysTest.Name = "CbRelaysTest";
            this.CbRelaysTest.Size = new System.Drawing.Size(150, 20);
            this.CbRelaysTest.TabIndex = 22;
            this.CbRelaysTest.Text = "CbRelaysTest";
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(492, 142);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 23;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(652, 142);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 24;
            this.BtDI2.Text = "BtDI2";
            // 
            // BtDI3
            // 
            this.BtDI3.Location = new System.Drawing.Point(12, 168);
            this.BtDI3.Name = "BtDI3";
            this.BtDI3.Size = new System.Drawing.Size(150, 20);
            this.BtDI3.TabIndex = 25;
            this.BtDI3.Text = "BtDI3";
            // 
            // CbValueAO1
            // 
            this.CbValueAO1.Location = new System.Drawing.Point(172, 168);
            this.CbValueAO1.Name = "CbValueAO1";
            this.CbValueAO1.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO1.TabIndex = 26;
            // 
            // CbValueAO2
            // 
            this.CbValueAO2.Location = new System.Drawing.Point(332, 168);
            this.CbValueAO2.Name = "CbValueAO2";
            this.CbValueAO2.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO2.TabIndex = 27;
            // 
            // CbValueAO3
            // 
            this.CbValueAO3.Location = new System.Drawing.Point(492, 168);
            this.CbValueAO3.Name = "CbValueAO3";
            this.CbValueAO3.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO3.TabIndex = 28;
            // 
            // CbValueAO4
            // 
            this.CbValueAO4.Location = new System.Drawing.Point(652, 168);
            this.CbValueAO4.Name = "CbValueAO4";
            this.CbValueAO4.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO4.TabIndex = 29;
            // 
            // CbValueAO5
            // 
            this.CbValueAO5.Location = new System.Drawing.Point(12, 194);
            this.CbValueAO5.Name = "CbValueAO5";
            this.CbValueAO5.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO5.TabIndex = 30;
            // 
            // CbAI1Range
            // 
            this.CbAI1Range.Location = new System.Drawing.Point(172, 194);
            this.CbAI1Range.Name = "CbAI1Range";
            this.CbAI1Range.Items.AddRange(new object[] { "Ni1000/5000", "Ni1000/6180", "Pt100/3850", "Pt500/3850", "Pt1000/3850", "0-20mA", "20-200Ohm", "0-10V", "20-1600Ohm", "20-5000Ohm" });
            this.CbAI1Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI1Range.TabIndex = 31;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(332, 194);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(150, 20);
            this.label38.TabIndex = 32;
            this.label38.Text = "label38";
            this.label38.AutoSize = true;
            // 
            // BtDI4
            // 
            this.BtDI4.Location = new System.Drawing.Point(492, 194);
            this.BtDI4.Name = "BtDI4";
            this.BtDI4.Size = new System.Drawing.Size(150, 20);
            this.BtDI4.TabIndex = 33;
            this.BtDI4.Text = "BtDI4";
            // 
            // CbAI2Range
            // 
            this.CbAI2Range.Location = new System.Drawing.Point(652, 194);
            this.CbAI2Range.Name = "CbAI2Range";
            this.CbAI2Range.Items.AddRange(new object[] { "Ni1000/5000", "Ni1000/6180", "Pt100/3850", "Pt500/3850", "Pt1000/3850", "0-20mA", "20-200Ohm", "0-10V", "20-1600Ohm", "20-5000Ohm" });
            this.CbAI2Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI2Range.TabIndex = 34;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(12, 220);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 20);
            this.label39.TabIndex = 35;
            this.label39.Text = "label39";
            this.label39.AutoSize = true;
            // 
            // CbAI3Range
            // 
            this.CbAI3Range.Location = new System.Drawing.Point(172, 220);
            this.CbAI3Range.Name = "CbAI3Range";
            this.CbAI3Range.Items.AddRange(new object[] { "Ni1000/5000", "Ni1000/6180", "Pt100/3850", "Pt500/3850", "Pt1000/3850", "0-20mA", "20-200Ohm", "0-10V", "20-1600Ohm", "20-5000Ohm" });
            this.CbAI3Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI3Range.TabIndex = 36;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(332, 220);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 20);
            this.label40.TabIndex = 37;
            this.label40.Text = "label40";
            this.label40.AutoSize = true;
            // 
            // CbAI4Range
            // 
            this.CbAI4Range.Location = new System.Drawing.Point(492, 220);
            this.CbAI4Range.Name = "CbAI4Range";
            this.CbAI4Range.Items.AddRange(new object[] { "Ni1000/5000", "Ni1000/6180", "Pt100/3850", "Pt500/3850", "Pt1000/3850", "0-20mA", "20-200Ohm", "0-10V", "20-1600Ohm", "20-5000Ohm" });
            this.CbAI4Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI4Range.TabIndex = 38;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(652, 220);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(150, 20);
            this.label41.TabIndex = 39;
            this.label41.Text = "label41";
            this.label41.AutoSize = true;
            // 
            // BtDI5
            // 
            this.BtDI5.Location = new System.Drawing.Point(12, 246);
            this.BtDI5.Name = "BtDI5";
            this.BtDI5.Size = new System.Drawing.Size(150, 20);
            this.BtDI5.TabIndex = 40;
            this.BtDI5.Text = "BtDI5";
            // 
            // CbAI5Range
            // 
            this.CbAI5Range.Location = new System.Drawing.Point(172, 246);
            this.CbAI5Range.Name = "CbAI5Range";
            this.CbAI5Range.Items.AddRange(new object[] { "Ni1000/5000", "Ni1000/6180", "Pt100/3850", "Pt500/3850", "Pt1000/3850", "0-20mA", "20-200Ohm", "0-10V", "20-1600Ohm", "20-5000Ohm" });
            this.CbAI5Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI5Range.TabIndex = 41;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(332, 246);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(150, 20);
            this.label42.TabIndex = 42;
            this.label42.Text = "label42";
            this.label42.AutoSize = true;
            // 
            // CbAI6Range
            // 
            this.CbAI6Range.Location = new System.Drawing.Point(492, 246);
            this.CbAI6Range.Name = "CbAI6Range";
            this.CbAI6Range.Items.AddRange(new object[] { "Ni1000/5000", "Ni1000/6180", "Pt100/3850", "Pt500/3850", "Pt1000/3850", "0-20mA", "20-200Ohm", "0-10V", "20-1600Ohm", "20-5000Ohm" });
            this.CbAI6Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI6Range.TabIndex = 43;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(652, 246);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(150, 20);
            this.label43.TabIndex = 44;
            this.label43.Text = "label43";
            this.label43.AutoSize = true;
            // 
            // CbAI7Range
            // 
            this.CbAI7Range.Location = new System.Drawing.Point(12, 272);
            this.CbAI7Range.Name = "CbAI7Range";
            this.CbAI7Range.Items.AddRange(new object[] { "Ni1000/5000", "Ni1000/6180", "Pt100/3850", "Pt500/3850", "Pt1000/3850", "0-20mA", "20-200Ohm", "0-10V", "20-1600Ohm", "20-5000Ohm" });
            this.CbAI7Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI7Range.TabIndex = 45;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(172, 272);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 20);
            this.label44.TabIndex = 46;
            this.label44.Text = "label44";
            this.label44.AutoSize = true;
            // 
            // BtDI6
            // 
            this.BtDI6.Location = new System.Drawing.Point(332, 272);
            this.BtDI6.Name = "BtDI6";
            this.BtDI6.Size = new System.Drawing.Size(150, 20);
            this.BtDI6.TabIndex = 47;
            this.BtDI6.Text = "BtDI6";
            // 
            // CbAI8Range
            // 
            this.CbAI8Range.Location = new System.Drawing.Point(492, 272);
            this.CbAI8Range.Name = "CbAI8Range";
            this.CbAI8Range.Items.AddRange(new object[] { "Ni1000/5000", "Ni1000/6180", "Pt100/3850", "Pt500/3850", "Pt1000/3850", "0-20mA", "20-200Ohm", "0-10V", "20-1600Ohm", "20-5000Ohm" });
            this.CbAI8Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI8Range.TabIndex = 48;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(652, 272);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 20);
            this.label45.TabIndex = 49;
            this.label45.Text = "label45";
            this.label45.AutoSize = true;
            // 
            // comboBox14
            // 
            this.comboBox14.Location = new System.Drawing.Point(12, 298);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(150, 20);
            this.comboBox14.TabIndex = 50;
            // 
            // comboBox15
            // 
            this.comboBox15.Location = new System.Drawing.Point(172, 298);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(150, 20);
            this.comboBox15.TabIndex = 51;
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(332, 298);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(150, 20);
            this.checkBox7.TabIndex = 52;
            this.checkBox7.Text = "checkBox7";
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(492, 298);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(150, 20);
            this.checkBox8.TabIndex = 53;
            this.checkBox8.Text = "checkBox8";
            // 
            // comboxoffline1
            // 
            this.comboxoffline1.Location = new System.Drawing.Point(652, 298);
            this.comboxoffline1.Name = "comboxoffline1";
            this.comboxoffline1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxoffline1.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline1.TabIndex = 54;
            this.comboxoffline1.SelectedIndexChanged += new System.EventHandler(this.comboxoffline1_SelectedIndexChanged);
            // 
            // comboxoffline2
            // 
            this.comboxoffline2.Location = new System.Drawing.Point(12, 324);
            this.comboxoffline2.Name = "comboxoffline2";
            this.comboxoffline2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxoffline2.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline2.TabIndex = 55;
            this.comboxoffline2.SelectedIndexChanged += new System.EventHandler(this.comboxoffline2_SelectedIndexChanged);
            // 
            // comboxoffline3
            // 
            this.comboxoffline3.Location = new System.Drawing.Point(172, 324);
            this.comboxoffline3.Name = "comboxoffline3";
            this.comboxoffline3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxoffline3.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline3.TabIndex = 56;
            this.comboxoffline3.SelectedIndexChanged += new System.EventHandler(this.comboxoffline3_SelectedIndexChanged);
            // 
            // BtDI7
            // 
            this.BtDI7.Location = new System.Drawing.Point(332, 324);
            this.BtDI7.Name = "BtDI7";
            this.BtDI7.Size = new System.Drawing.Size(150, 20);
            this.BtDI7.TabIndex = 57;
            this.BtDI7.Text = "BtDI7";
            // 
            // comboxoffline4
            // 
            this.comboxoffline4.Location = new System.Drawing.Point(492, 324);
            this.comboxoffline4.Name = "comboxoffline4";
            this.comboxoffline4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxoffline4.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline4.TabIndex = 58;
            this.comboxoffline4.SelectedIndexChanged += new System.EventHandler(this.comboxoffline4_SelectedIndexChanged);
            // 
            // comboxoffline5
            // 
            this.comboxoffline5.Location = new System.Drawing.Point(652, 324);
            this.comboxoffline5.Name = "comboxoffline5";
            this.comboxoffline5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxoffline5.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline5.TabIndex = 59;
            this.comboxoffline5.SelectedIndexChanged += new System.EventHandler(this.comboxoffline5_SelectedIndexChanged);
            // 
            // comboxoffline6
            // 
            this.comboxoffline6.Location = new System.Drawing.Point(12, 350);
            this.comboxoffline6.Name = "comboxoffline6";
            this.comboxoffline6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxoffline6.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline6.TabIndex = 60;
            this.comboxoffline6.SelectedIndexChanged += new System.EventHandler(this.comboxoffline6_SelectedIndexChanged);
            // 
            // comboxoffline7
            // 
            this.comboxoffline7.Location = new System.Drawing.Point(172, 350);
            this.comboxoffline7.Name = "comboxoffline7";
            this.comboxoffline7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxoffline7.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline7.TabIndex = 61;
            this.comboxoffline7.SelectedIndexChanged += new System.EventHandler(this.comboxoffline7_SelectedIndexChanged);
            // 
            // comboxoffline8
            // 
            this.comboxoffline8.Location = new System.Drawing.Point(332, 350);
            this.comboxoffline8.Name = "comboxoffline8";
            this.comboxoffline8.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxoffline8.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline8.TabIndex = 62;
            this.comboxoffline8.SelectedIndexChanged += new System.EventHandler(this.comboxoffline8_SelectedIndexChanged);
            // 
            // CbWaitTime
            // 
            this.CbWaitTime.Location = new System.Drawing.Point(492, 350);
            this.CbWaitTime.Name = "CbWaitTime";
            this.CbWaitTime.Size = new System.Drawing.Size(150, 20);
            this.CbWaitTime.TabIndex = 63;
            this.CbWaitTime.Enter += new System.EventHandler(this.CbWaitTime_Enter);
            this.CbWaitTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbWaitTime_KeyDown);
            this.CbWaitTime.Leave += new System.EventHandler(this.CbWaitTime_Leave);
            this.CbWaitTime.SelectedIndexChanged += new System.EventHandler(this.CbWaitTime_SelectedIndexChanged);
            // 
            // BtDI8
            // 
            this.BtDI8.Location = new System.Drawing.Point(652, 350);
            this.BtDI8.Name = "BtDI8";
            this.BtDI8.Size = new System.Drawing.Size(150, 20);
            this.BtDI8.TabIndex = 64;
            this.BtDI8.Text = "BtDI8";
            // 
            // TbLatchDI1
            // 
            this.TbLatchDI1.Location = new System.Drawing.Point(12, 376);
            this.TbLatchDI1.Name = "TbLatchDI1";
            this.TbLatchDI1.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI1.TabIndex = 65;
            // 
            // TbLatchDI2
            // 
            this.TbLatchDI2.Location = new System.Drawing.Point(172, 376);
            this.TbLatchDI2.Name = "TbLatchDI2";
            this.TbLatchDI2.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI2.TabIndex = 66;
            // 
            // TbLatchDI3
            // 
            this.TbLatchDI3.Location = new System.Drawing.Point(332, 376);
            this.TbLatchDI3.Name = "TbLatchDI3";
            this.TbLatchDI3.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI3.TabIndex = 67;
            // 
            // TbLatchDI4
            // 
            this.TbLatchDI4.Location = new System.Drawing.Point(492, 376);
            this.TbLatchDI4.Name = "TbLatchDI4";
            this.TbLatchDI4.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI4.TabIndex = 68;
            // 
            // TbLatchDI5
            // 
            this.TbLatchDI5.Location = new System.Drawing.Point(652, 376);
            this.TbLatchDI5.Name = "TbLatchDI5";
            this.TbLatchDI5.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI5.TabIndex = 69;
            // 
            // TbLatchDI6
            // 
            this.TbLatchDI6.Location = new System.Drawing.Point(12, 402);
            this.TbLatchDI6.Name = "TbLatchDI6";
            this.TbLatchDI6.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI6.TabIndex = 70;
            // 
            // TbLatchDI7
            // 
            this.TbLatchDI7.Location = new System.Drawing.Point(172, 402);
            this.TbLatchDI7.Name = "TbLatchDI7";
            this.TbLatchDI7.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI7.TabIndex = 71;
            // 
            // TbLatchDI8
            // 
            this.TbLatchDI8.Location = new System.Drawing.Point(332, 402);
            this.TbLatchDI8.Name = "TbLatchDI8";
            this.TbLatchDI8.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI8.TabIndex = 72;
            // 
            // comboxstart1
            // 
            this.comboxstart1.Location = new System.Drawing.Point(492, 402);
            this.comboxstart1.Name = "comboxstart1";
            this.comboxstart1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxstart1.Size = new System.Drawing.Size(150, 20);
            this.comboxstart1.TabIndex = 73;
            this.comboxstart1.SelectedIndexChanged += new System.EventHandler(this.comboxstart1_SelectedIndexChanged);
            // 
            // comboxstart2
            // 
            this.comboxstart2.Location = new System.Drawing.Point(652, 402);
            this.comboxstart2.Name = "comboxstart2";
            this.comboxstart2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxstart2.Size = new System.Drawing.Size(150, 20);
            this.comboxstart2.TabIndex = 74;
            this.comboxstart2.SelectedIndexChanged += new System.EventHandler(this.comboxstart2_SelectedIndexChanged);
            // 
            // comboxstart3
            // 
            this.comboxstart3.Location = new System.Drawing.Point(12, 428);
            this.comboxstart3.Name = "comboxstart3";
            this.comboxstart3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxstart3.Size = new System.Drawing.Size(150, 20);
            this.comboxstart3.TabIndex = 75;
            this.comboxstart3.SelectedIndexChanged += new System.EventHandler(this.comboxstart3_SelectedIndexChanged);
            // 
            // comboxstart4
            // 
            this.comboxstart4.Location = new System.Drawing.Point(172, 428);
            this.comboxstart4.Name = "comboxstart4";
            this.comboxstart4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxstart4.Size = new System.Drawing.Size(150, 20);
            this.comboxstart4.TabIndex = 76;
            this.comboxstart4.SelectedIndexChanged += new System.EventHandler(this.comboxstart4_SelectedIndexChanged);
            // 
            // comboxstart5
            // 
            this.comboxstart5.Location = new System.Drawing.Point(332, 428);
            this.comboxstart5.Name = "comboxstart5";
            this.comboxstart5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxstart5.Size = new System.Drawing.Size(150, 20);
            this.comboxstart5.TabIndex = 77;
            this.comboxstart5.SelectedIndexChanged += new System.EventHandler(this.comboxstart5_SelectedIndexChanged);
            // 
            // comboxstart6
            // 
            this.comboxstart6.Location = new System.Drawing.Point(492, 428);
            this.comboxstart6.Name = "comboxstart6";
            this.comboxstart6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxstart6.Size = new System.Drawing.Size(150, 20);
            this.comboxstart6.TabIndex = 78;
            this.comboxstart6.SelectedIndexChanged += new System.EventHandler(this.comboxstart6_SelectedIndexChanged);
            // 
            // comboxstart7
            // 
            this.comboxstart7.Location = new System.Drawing.Point(652, 428);
            this.comboxstart7.Name = "comboxstart7";
            this.comboxstart7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxstart7.Size = new System.Drawing.Size(150, 20);
            this.comboxstart7.TabIndex = 79;
            this.comboxstart7.SelectedIndexChanged += new System.EventHandler(this.comboxstart7_SelectedIndexChanged);
            // 
            // comboxstart8
            // 
            this.comboxstart8.Location = new System.Drawing.Point(12, 454);
            this.comboxstart8.Name = "comboxstart8";
            this.comboxstart8.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.comboxstart8.Size = new System.Drawing.Size(150, 20);
            this.comboxstart8.TabIndex = 80;
            this.comboxstart8.SelectedIndexChanged += new System.EventHandler(this.comboxstart8_SelectedIndexChanged);
            // 
            // BtLDI1
            // 
            this.BtLDI1.Location = new System.Drawing.Point(172, 454);
            this.BtLDI1.Name = "BtLDI1";
            this.BtLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLDI1.TabIndex = 81;
            this.BtLDI1.Text = "BtLDI1";
            // 
            // BtLDI2
            // 
            this.BtLDI2.Location = new System.Drawing.Point(332, 454);
            this.BtLDI2.Name = "BtLDI2";
            this.BtLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLDI2.TabIndex = 82;
            this.BtLDI2.Text = "BtLDI2";
            // 
            // BtLDI3
            // 
            this.BtLDI3.Location = new System.Drawing.Point(492, 454);
            this.BtLDI3.Name = "BtLDI3";
            this.BtLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtLDI3.TabIndex = 83;
            this.BtLDI3.Text = "BtLDI3";
            // 
            // BtLDI4
            // 
            this.BtLDI4.Location = new System.Drawing.Point(652, 454);
            this.BtLDI4.Name = "BtLDI4";
            this.BtLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtLDI4.TabIndex = 84;
            this.BtLDI4.Text = "BtLDI4";
            // 
            // BtLDI5
            // 
            this.BtLDI5.Location = new System.Drawing.Point(12, 480);
            this.BtLDI5.Name = "BtLDI5";
            this.BtLDI5.Size = new System.Drawing.Size(150, 20);
            this.BtLDI5.TabIndex = 85;
            this.BtLDI5.Text = "BtLDI5";
            // 
            // BtLDI6
            // 
            this.BtLDI6.Location = new System.Drawing.Point(172, 480);
            this.BtLDI6.Name = "BtLDI6";
            this.BtLDI6.Size = new System.Drawing.Size(150, 20);
            this.BtLDI6.TabIndex = 86;
            this.BtLDI6.Text = "BtLDI6";
            // 
            // BtLDI7
            // 
            this.BtLDI7.Location = new System.Drawing.Point(332, 480);
            this.BtLDI7.Name = "BtLDI7";
            this.BtLDI7.Size = new System.Drawing.Size(150, 20);
            this.BtLDI7.TabIndex = 87;
            this.BtLDI7.Text = "BtLDI7";
            // 
            // BtLDI8
            // 
            this.BtLDI8.Location = new System.Drawing.Point(492, 480);
            this.BtLDI8.Name = "BtLDI8";
            this.BtLDI8.Size = new System.Drawing.Size(150, 20);
            this.BtLDI8.TabIndex = 88;
            this.BtLDI8.Text = "BtLDI8";
            // 
            // BtRelay1
            // 
            this.BtRelay1.Location = new System.Drawing.Point(652, 480);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(150, 20);
            this.BtRelay1.TabIndex = 89;
            this.BtRelay1.Text = "BtRelay1";
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(12, 506);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(150, 20);
            this.BtRelay2.TabIndex = 90;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(172, 506);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(150, 20);
            this.BtRelay3.TabIndex = 91;
            this.BtRelay3.Text = "BtRelay3";
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.Location = new System.Drawing.Point(332, 506);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(150, 20);
            this.BtRelay4.TabIndex = 92;
            this.BtRelay4.Text = "BtRelay4";
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.Location = new System.Drawing.Point(492, 506);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(150, 20);
            this.BtRelay5.TabIndex = 93;
            this.BtRelay5.Text = "BtRelay5";
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay6
            // 
            this.BtRelay6.Location = new System.Drawing.Point(652, 506);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(150, 20);
            this.BtRelay6.TabIndex = 94;
            this.BtRelay6.Text = "BtRelay6";
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay7
            // 
            this.BtRelay7.Location = new System.Drawing.Point(12, 532);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(150, 20);
            this.BtRelay7.TabIndex = 95;
            this.BtRelay7.Text = "BtRelay7";
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // BtRelay8
            // 
            this.BtRelay8.Location = new System.Drawing.Point(172, 532);
            this.BtRelay8.Name = "BtRelay8";
            this.BtRelay8.Size = new System.Drawing.Size(150, 20);
            this.BtRelay8.TabIndex = 96;
            this.BtRelay8.Text = "BtRelay8";
            this.BtRelay8.Click += new System.EventHandler(this.BtRelay8_Click);
            // 
            // LbAI1Value
            // 
            this.LbAI1Value.Location = new System.Drawing.Point(332, 532);
            this.LbAI1Value.Name = "LbAI1Value";
            this.LbAI1Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI1Value.TabIndex = 97;
            this.LbAI1Value.Text = "LbAI1Value";
            this.LbAI1Value.AutoSize = true;
            // 
            // LbAI1HexaValue
            // 
            this.LbAI1HexaValue.Location = new System.Drawing.Point(492, 532);
            this.LbAI1HexaValue.Name = "LbAI1HexaValue";
            this.LbAI1HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI1HexaValue.TabIndex = 98;
            this.LbAI1HexaValue.Text = "LbAI1HexaValue";
            this.LbAI1HexaValue.AutoSize = true;
            // 
            // LbAI2Value
            // 
            this.LbAI2Value.Location = new System.Drawing.Point(652, 532);
            this.LbAI2Value.Name = "LbAI2Value";
            this.LbAI2Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI2Value.TabIndex = 99;
            this.LbAI2Value.Text = "LbAI2Value";
            this.LbAI2Value.AutoSize = true;
            // 
            // LbAI2HexaValue
            // 
            this.LbAI2HexaValue.Location = new System.Drawing.Point(12, 558);
            this.LbAI2HexaValue.Name = "LbAI2HexaValue";
            this.LbAI2HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI2HexaValue.TabIndex = 100;
            this.LbAI2HexaValue.Text = "LbAI2HexaValue";
            this.LbAI2HexaValue.AutoSize = true;
            // 
            // LbAI3Value
            // 
            this.LbAI3Value.Location = new System.Drawing.Point(172, 558);
            this.LbAI3Value.Name = "LbAI3Value";
            this.LbAI3Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI3Value.TabIndex = 101;
            this.LbAI3Value.Text = "LbAI3Value";
            this.LbAI3Value.AutoSize = true;
            // 
            // LbAI3HexaValue
            // 
            this.LbAI3HexaValue.Location = new System.Drawing.Point(332, 558);
            this.LbAI3HexaValue.Name = "LbAI3HexaValue";
            this.LbAI3HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI3HexaValue.TabIndex = 102;
            this.LbAI3HexaValue.Text = "LbAI3HexaValue";
            this.LbAI3HexaValue.AutoSize = true;
            // 
            // LbAI4Value
            // 
            this.LbAI4Value.Location = new System.Drawing.Point(492, 558);
            this.LbAI4Value.Name = "LbAI4Value";
            this.LbAI4Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI4Value.TabIndex = 103;
            this.LbAI4Value.Text = "LbAI4Value";
            this.LbAI4Value.AutoSize = true;
            // 
            // LbAI4HexaValue
            // 
            this.LbAI4HexaValue.Location = new System.Drawing.Point(652, 558);
            this.LbAI4HexaValue.Name = "LbAI4HexaValue";
            this.LbAI4HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI4HexaValue.TabIndex = 104;
            this.LbAI4HexaValue.Text = "LbAI4HexaValue";
            this.LbAI4HexaValue.AutoSize = true;
            // 
            // LbAI5Value
            // 
            this.LbAI5Value.Location = new System.Drawing.Point(12, 584);
            this.LbAI5Value.Name = "LbAI5Value";
            this.LbAI5Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI5Value.TabIndex = 105;
            this.LbAI5Value.Text = "LbAI5Value";
            this.LbAI5Value.AutoSize = true;
            // 
            // LbAI5HexaValue
            // 
            this.LbAI5HexaValue.Location = new System.Drawing.Point(172, 584);
            this.LbAI5HexaValue.Name = "LbAI5HexaValue";
            this.LbAI5HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI5HexaValue.TabIndex = 106;
            this.LbAI5HexaValue.Text = "LbAI5HexaValue";
            this.LbAI5HexaValue.AutoSize = true;
            // 
            // LbAI6Value
            // 
            this.LbAI6Value.Location = new System.Drawing.Point(332, 584);
            this.LbAI6Value.Name = "LbAI6Value";
            this.LbAI6Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI6Value.TabIndex = 107;
            this.LbAI6Value.Text = "LbAI6Value";
            this.LbAI6Value.AutoSize = true;
            // 
            // LbAI6HexaValue
            // 
            this.LbAI6HexaValue.Location = new System.Drawing.Point(492, 584);
            this.LbAI6HexaValue.Name = "LbAI6HexaValue";
            this.LbAI6HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI6HexaValue.TabIndex = 108;
            this.LbAI6HexaValue.Text = "LbAI6HexaValue";
            this.LbAI6HexaValue.AutoSize = true;
            // 
            // LbAI7Value
            // 
            this.LbAI7Value.Location = new System.Drawing.Point(652, 584);
            this.LbAI7Value.Name = "LbAI7Value";
            this.LbAI7Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI7Value.TabIndex = 109;
            this.LbAI7Value.Text = "LbAI7Value";
            this.LbAI7Value.AutoSize = true;
            // 
            // LbAI7HexaValue
            // 
            this.LbAI7HexaValue.Location = new System.Drawing.Point(12, 610);
            this.LbAI7HexaValue.Name = "LbAI7HexaValue";
            this.LbAI7HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI7HexaValue.TabIndex = 110;
            this.LbAI7HexaValue.Text = "LbAI7HexaValue";
            this.LbAI7HexaValue.AutoSize = true;
            // 
            // LbAI8Value
            // 
            this.LbAI8Value.Location = new System.Drawing.Point(172, 610);
            this.LbAI8Value.Name = "LbAI8Value";
            this.LbAI8Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI8Value.TabIndex = 111;
            this.LbAI8Value.Text = "LbAI8Value";
            this.LbAI8Value.AutoSize = true;
            // 
            // LbAI8HexaValue
            // 
            this.LbAI8HexaValue.Location = new System.Drawing.Point(332, 610);
            this.LbAI8HexaValue.Name = "LbAI8HexaValue";
            this.LbAI8HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI8HexaValue.TabIndex = 112;
            this.LbAI8HexaValue.Text = "LbAI8HexaValue";
            this.LbAI8HexaValue.AutoSize = true;
            // 
            // comboBox24
            // 
            this.comboBox24.Location = new System.Drawing.Point(492, 610);
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.Size = new System.Drawing.Size(150, 20);
            this.comboBox24.TabIndex = 113;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(652, 610);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 114;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(12, 636);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 115;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(172, 636);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 116;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(332, 636);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(150, 20);
            this.label49.TabIndex = 117;
            this.label49.Text = "label49";
            this.label49.AutoSize = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Location = new System.Drawing.Point(492, 636);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(150, 80);
            this.groupBox12.TabIndex = 118;
            this.groupBox12.Text = "groupBox12";
            // 
            // BtSetVarAO
            // 
            this.BtSetVarAO.Location = new System.Drawing.Point(652, 636);
            this.BtSetVarAO.Name = "BtSetVarAO";
            this.BtSetVarAO.Size = new System.Drawing.Size(150, 20);
            this.BtSetVarAO.TabIndex = 119;
            this.BtSetVarAO.Text = "BtSetVarAO";
            // 
            // LbAI1_8ApplyToAll
            // 
            this.LbAI1_8ApplyToAll.Location = new System.Drawing.Point(12, 722);
            this.LbAI1_8ApplyToAll.Name = "LbAI1_8ApplyToAll";
            this.LbAI1_8ApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.LbAI1_8ApplyToAll.TabIndex = 120;
            this.LbAI1_8ApplyToAll.Text = "LbAI1_8ApplyToAll";
            this.LbAI1_8ApplyToAll.AutoSize = true;
            // 
            // CbAI1_8ApplyToAll
            // 
            this.CbAI1_8ApplyToAll.Location = new System.Drawing.Point(172, 722);
            this.CbAI1_8ApplyToAll.Name = "CbAI1_8ApplyToAll";
            this.CbAI1_8ApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.CbAI1_8ApplyToAll.TabIndex = 121;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(332, 722);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 122;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(492, 722);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 20);
            this.label21.TabIndex = 123;
            this.label21.Text = "label21";
            this.label21.AutoSize = true;
            // 
            // TbFirmware
            // 
            this.TbFirmware.Location = new System.Drawing.Point(652, 722);
            this.TbFirmware.Name = "TbFirmware";
            this.TbFirmware.Size = new System.Drawing.Size(150, 20);
            this.TbFirmware.TabIndex = 124;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(12, 748);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 125;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbIdentification
            // 
            this.TbIdentification.Location = new System.Drawing.Point(172, 748);
            this.TbIdentification.Name = "TbIdentification";
            this.TbIdentification.Size = new System.Drawing.Size(150, 20);
            this.TbIdentification.TabIndex = 126;
            // 
            // CbAO4
            // 
            this.CbAO4.Location = new System.Drawing.Point(332, 748);
            this.CbAO4.Name = "CbAO4";
            this.CbAO4.Items.AddRange(new object[] { "8,00" });
            this.CbAO4.Size = new System.Drawing.Size(150, 20);
            this.CbAO4.TabIndex = 127;
            this.CbAO4.Enter += new System.EventHandler(this.CbAO4_Enter);
            this.CbAO4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO4_KeyDown);
            this.CbAO4.Leave += new System.EventHandler(this.CbAO4_Leave);
            this.CbAO4.SelectedIndexChanged += new System.EventHandler(this.CbAO4_SelectedIndexChanged);
            // 
            // CbAO5
            // 
            this.CbAO5.Location = new System.Drawing.Point(492, 748);
            this.CbAO5.Name = "CbAO5";
            this.CbAO5.Items.AddRange(new object[] { "10,00" });
            this.CbAO5.Size = new System.Drawing.Size(150, 20);
            this.CbAO5.TabIndex = 128;
            this.CbAO5.Enter += new System.EventHandler(this.CbAO5_Enter);
            this.CbAO5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO5_KeyDown);
            this.CbAO5.Leave += new System.EventHandler(this.CbAO5_Leave);
            this.CbAO5.SelectedIndexChanged += new System.EventHandler(this.CbAO5_SelectedIndexChanged);
            // 
            // CbAO6
            // 
            this.CbAO6.Location = new System.Drawing.Point(652, 748);
            this.CbAO6.Name = "CbAO6";
            this.CbAO6.Items.AddRange(new object[] { "5,00" });
            this.CbAO6.Size = new System.Drawing.Size(150, 20);
            this.CbAO6.TabIndex = 129;
            this.CbAO6.Enter += new System.EventHandler(this.CbAO6_Enter);
            this.CbAO6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO6_KeyDown);
            this.CbAO6.Leave += new System.EventHandler(this.CbAO6_Leave);
            this.CbAO6.SelectedIndexChanged += new System.EventHandler(this.CbAO6_SelectedIndexChanged);
            // 
            // CbAO1
            // 
            this.CbAO1.Location = new System.Drawing.Point(12, 774);
            this.CbAO1.Name = "CbAO1";
            this.CbAO1.Items.AddRange(new object[] { "2,00" });
            this.CbAO1.Size = new System.Drawing.Size(150, 20);
            this.CbAO1.TabIndex = 130;
            this.CbAO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO1_KeyDown);
            this.CbAO1.Leave += new System.EventHandler(this.CbAO1_Leave);
            this.CbAO1.SelectedIndexChanged += new System.EventHandler(this.CbAO1_SelectedIndexChanged);
            this.CbAO1.Enter += new System.EventHandler(this.CbAO1_Enter);
            // 
            // CbRozsah1
            // 
            this.CbRozsah1.Location = new System.Drawing.Point(172, 774);
            this.CbRozsah1.Name = "CbRozsah1";
            this.CbRozsah1.Items.AddRange(new object[] { "Pt1000", "0-10V", "0-1600Ohm", "0-20mA", "0-5000Ohm", "Ni1000/5000 (conversion)", "Ni1000/6180", "Pt1000/3850" });
            this.CbRozsah1.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah1.TabIndex = 131;
            this.CbRozsah1.SelectedIndexChanged += new System.EventHandler(this.CbRozsah1_SelectedIndexChanged);
            // 
            // AI1Jednotka
            // 
            this.AI1Jednotka.Location = new System.Drawing.Point(332, 774);
            this.AI1Jednotka.Name = "AI1Jednotka";
            this.AI1Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI1Jednotka.TabIndex = 132;
            this.AI1Jednotka.Text = "AI1Jednotka";
            this.AI1Jednotka.AutoSize = true;
            // 
            // CbRozsah2
            // 
            this.CbRozsah2.Location = new System.Drawing.Point(492, 774);
            this.CbRozsah2.Name = "CbRozsah2";
            this.CbRozsah2.Items.AddRange(new object[] { "Pt1000", "0-10V", "0-1600Ohm", "0-20mA", "0-5000Ohm", "Ni1000/5000", "Ni1000/6180", "Pt1000/3850" });
            this.CbRozsah2.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah2.TabIndex = 133;
            this.CbRozsah2.SelectedIndexChanged += new System.EventHandler(this.CbRozsah2_SelectedIndexChanged);
            // 
            // AI2Jednotka
            // 
            this.AI2Jednotka.Location = new System.Drawing.Point(652, 774);
            this.AI2Jednotka.Name = "AI2Jednotka";
            this.AI2Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI2Jednotka.TabIndex = 134;
            this.AI2Jednotka.Text = "AI2Jednotka";
            this.AI2Jednotka.AutoSize = true;
            // 
            // CbAO2
            // 
            this.CbAO2.Location = new System.Drawing.Point(12, 800);
            this.CbAO2.Name = "CbAO2";
            this.CbAO2.Items.AddRange(new object[] { "4,00" });
            this.CbAO2.Size = new System.Drawing.Size(150, 20);
            this.CbAO2.TabIndex = 135;
            this.CbAO2.Enter += new System.EventHandler(this.CbAO2_Enter);
            this.CbAO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO2_KeyDown);
            this.CbAO2.Leave += new System.EventHandler(this.CbAO2_Leave);
            this.CbAO2.SelectedIndexChanged += new System.EventHandler(this.CbAO2_SelectedIndexChanged);
            // 
            // CbRozsah3
            // 
            this.CbRozsah3.Location = new System.Drawing.Point(172, 800);
            this.CbRozsah3.Name = "CbRozsah3";
            this.CbRozsah3.Items.AddRange(new object[] { "Pt1000", "0-10V", "0-1600Ohm", "0-20mA", "0-5000Ohm", "Ni1000/5000", "Ni1000/6180", "Pt1000/3850" });
            this.CbRozsah3.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah3.TabIndex = 136;
            this.CbRozsah3.SelectedIndexChanged += new System.EventHandler(this.CbRozsah3_SelectedIndexChanged);
            // 
            // AI3Jednotka
            // 
            this.AI3Jednotka.Location = new System.Drawing.Point(332, 800);
            this.AI3Jednotka.Name = "AI3Jednotka";
            this.AI3Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI3Jednotka.TabIndex = 137;
            this.AI3Jednotka.Text = "AI3Jednotka";
            this.AI3Jednotka.AutoSize = true;
            // 
            // CbRozsah4
            // 
            this.CbRozsah4.Location = new System.Drawing.Point(492, 800);
            this.CbRozsah4.Name = "CbRozsah4";
            this.CbRozsah4.Items.AddRange(new object[] { "Pt1000", "0-10V", "0-1600Ohm", "0-20mA", "0-5000Ohm", "Ni1000/5000", "Ni1000/6180", "Pt1000/3850" });
            this.CbRozsah4.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah4.TabIndex = 138;
            this.CbRozsah4.SelectedIndexChanged += new System.EventHandler(this.CbRozsah4_SelectedIndexChanged);
            // 
            // AI4Jednotka
            // 
            this.AI4Jednotka.Location = new System.Drawing.Point(652, 800);
            this.AI4Jednotka.Name = "AI4Jednotka";
            this.AI4Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI4Jednotka.TabIndex = 139;
            this.AI4Jednotka.Text = "AI4Jednotka";
            this.AI4Jednotka.AutoSize = true;
            // 
            // CbAO3
            // 
            this.CbAO3.Location = new System.Drawing.Point(12, 826);
            this.CbAO3.Name = "CbAO3";
            this.CbAO3.Items.AddRange(new object[] { "6,00" });
            this.CbAO3.Size = new System.Drawing.Size(150, 20);
            this.CbAO3.TabIndex = 140;
            this.CbAO3.Enter += new System.EventHandler(this.CbAO3_Enter);
            this.CbAO3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO3_KeyDown);
            this.CbAO3.Leave += new System.EventHandler(this.CbAO3_Leave);
            this.CbAO3.SelectedIndexChanged += new System.EventHandler(this.CbAO3_SelectedIndexChanged);
            // 
            // CbRozsah5
            // 
            this.CbRozsah5.Location = new System.Drawing.Point(172, 826);
            this.CbRozsah5.Name = "CbRozsah5";
            this.CbRozsah5.Items.AddRange(new object[] { "Pt1000", "0-10V", "0-1600Ohm", "0-5000Ohm", "Ni1000/5000", "Ni1000/6180", "Pt1000/3850" });
            this.CbRozsah5.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah5.TabIndex = 141;
            this.CbRozsah5.SelectedIndexChanged += new System.EventHandler(this.CbRozsah5_SelectedIndexChanged);
            // 
            // AI5Jednotka
            // 
            this.AI5Jednotka.Location = new System.Drawing.Point(332, 826);
            this.AI5Jednotka.Name = "AI5Jednotka";
            this.AI5Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI5Jednotka.TabIndex = 142;
            this.AI5Jednotka.Text = "AI5Jednotka";
            this.AI5Jednotka.AutoSize = true;
            // 
            // ButtonZero1
            // 
            this.ButtonZero1.Location = new System.Drawing.Point(492, 826);
            this.ButtonZero1.Name = "ButtonZero1";
            this.ButtonZero1.Size = new System.Drawing.Size(150, 20);
            this.ButtonZero1.TabIndex = 143;
            this.ButtonZero1.Text = "ButtonZero1";
            this.ButtonZero1.Click += new System.EventHandler(this.ButtonZero1_Click);
            // 
            // ButtonZero2
            // 
            this.ButtonZero2.Location = new System.Drawing.Point(652, 826);
            this.ButtonZero2.Name = "ButtonZero2";
            this.ButtonZero2.Size = new System.Drawing.Size(150, 20);
            this.ButtonZero2.TabIndex = 144;
            this.ButtonZero2.Text = "ButtonZero2";
            this.ButtonZero2.Click += new System.EventHandler(this.ButtonZero2_Click);
            // 
            // ButtonZero3
            // 
            this.ButtonZero3.Location = new System.Drawing.Point(12, 852);
            this.ButtonZero3.Name = "ButtonZero3";
            this.ButtonZero3.Size = new System.Drawing.Size(150, 20);
            this.ButtonZero3.TabIndex = 145;
            this.ButtonZero3.Text = "ButtonZero3";
            this.ButtonZero3.Click += new System.EventHandler(this.ButtonZero3_Click);
            // 
            // ButtonZero4
            // 
            this.ButtonZero4.Location = new System.Drawing.Point(172, 852);
            this.ButtonZero4.Name = "ButtonZero4";
            this.ButtonZero4.Size = new System.Drawing.Size(150, 20);
            this.ButtonZero4.TabIndex = 146;
            this.ButtonZero4.Text = "ButtonZero4";
            this.ButtonZero4.Click += new System.EventHandler(this.ButtonZero4_Click);
            // 
            // ButtonZero5
            // 
            this.ButtonZero5.Location = new System.Drawing.Point(332, 852);
            this.ButtonZero5.Name = "ButtonZero5";
            this.ButtonZero5.Size = new System.Drawing.Size(150, 20);
            this.ButtonZero5.TabIndex = 147;
            this.ButtonZero5.Text = "ButtonZero5";
            this.ButtonZero5.Click += new System.EventHandler(this.ButtonZero5_Click);
            // 
            // ButtonZero6
            // 
            this.ButtonZero6.Location = new System.Drawing.Point(492, 852);
            this.ButtonZero6.Name = "ButtonZero6";
            this.ButtonZero6.Size = new System.Drawing.Size(150, 20);
            this.ButtonZero6.TabIndex = 148;
            this.ButtonZero6.Text = "ButtonZero6";
            this.ButtonZero6.Click += new System.EventHandler(this.ButtonZero6_Click);
            // 
            // ButtonZero7
            // 
            this.ButtonZero7.Location = new System.Drawing.Point(652, 852);
            this.ButtonZero7.Name = "ButtonZero7";
            this.ButtonZero7.Size = new System.Drawing.Size(150, 20);
            this.ButtonZero7.TabIndex = 149;
            this.ButtonZero7.Text = "ButtonZero7";
            this.ButtonZero7.Click += new System.EventHandler(this.ButtonZero7_Click);
            // 
            // ButtonZero8
            // 
            this.ButtonZero8.Location = new System.Drawing.Point(12, 878);
            this.ButtonZero8.Name = "ButtonZero8";
            this.ButtonZero8.Size = new System.Drawing.Size(150, 20);
            this.ButtonZero8.TabIndex = 150;
            this.ButtonZero8.Text = "ButtonZero8";
            this.ButtonZero8.Click += new System.EventHandler(this.ButtonZero8_Click);
            // 
            // BtWriteToEeprom
            // 
            this.BtWriteToEeprom.Location = new System.Drawing.Point(172, 878);
            this.BtWriteToEeprom.Name = "BtWriteToEeprom";
            this.BtWriteToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteToEeprom.TabIndex = 151;
            this.BtWriteToEeprom.Text = "BtWriteToEeprom";
            this.BtWriteToEeprom.Click += new System.EventHandler(this.BtWriteToEeprom_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(332, 878);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 20);
            this.button1.TabIndex = 152;
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 153;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Text = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 154;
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
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // CalibratorPort
            // 
            // 
            // Form_id_8101_fw_0102
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 760);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Controls.Add(this.AI6Jednotka);
            this.Controls.Add(this.CbRozsah6);
            this.Controls.Add(this.CbRozsah7);
            this.Controls.Add(this.AI7Jednotka);
            this.Controls.Add(this.CbRozsah8);
            this.Controls.Add(this.AI8Jednotka);
            this.Controls.Add(this.CbLatchStateDI1);
            this.Controls.Add(this.CbLatchStateDI2);
            this.Controls.Add(this.CbLatchStateDI3);
            this.Controls.Add(this.CbLatchStateDI4);
            this.Controls.Add(this.CbLatchStateDI5);
            this.Controls.Add(this.CbLatchStateDI6);
            this.Controls.Add(this.CbLatchStateDI7);
            this.Controls.Add(this.CbLatchStateDI8);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.Calibration1600Ohm);
            this.Controls.Add(this.BtAbortInitialization);
            this.Controls.Add(this.Calibration5000Ohm);
            this.Controls.Add(this.Calibration10V);
            this.Controls.Add(this.Calibration20mA);
            this.Controls.Add(this.CbAnalogOutputsTest);
            this.Controls.Add(this.CbRelaysTest);
            this.Controls.Add(this.BtDI1);
            this.Controls.Add(this.BtDI2);
            this.Controls.Add(this.BtDI3);
            this.Controls.Add(this.CbValueAO1);
            this.Controls.Add(this.CbValueAO2);
            this.Controls.Add(this.CbValueAO3);
            this.Controls.Add(this.CbValueAO4);
            this.Controls.Add(this.CbValueAO5);
            this.Controls.Add(this.CbAI1Range);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.BtDI4);
            this.Controls.Add(this.CbAI2Range);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.CbAI3Range);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.CbAI4Range);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.BtDI5);
            this.Controls.Add(this.CbAI5Range);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.CbAI6Range);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.CbAI7Range);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.BtDI6);
            this.Controls.Add(this.CbAI8Range);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.comboBox14);
            this.Controls.Add(this.comboBox15);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.comboxoffline1);
            this.Controls.Add(this.comboxoffline2);
            this.Controls.Add(this.comboxoffline3);
            this.Controls.Add(this.BtDI7);
            this.Controls.Add(this.comboxoffline4);
            this.Controls.Add(this.comboxoffline5);
            this.Controls.Add(this.comboxoffline6);
            this.Controls.Add(this.comboxoffline7);
            this.Controls.Add(this.comboxoffline8);
            this.Controls.Add(this.CbWaitTime);
            this.Controls.Add(this.BtDI8);
            this.Controls.Add(this.TbLatchDI1);
            this.Controls.Add(this.TbLatchDI2);
            this.Controls.Add(this.TbLatchDI3);
            this.Controls.Add(this.TbLatchDI4);
            this.Controls.Add(this.TbLatchDI5);
            this.Controls.Add(this.TbLatchDI6);
            this.Controls.Add(this.TbLatchDI7);
            this.Controls.Add(this.TbLatchDI8);
            this.Controls.Add(this.comboxstart1);
            this.Controls.Add(this.comboxstart2);
            this.Controls.Add(this.comboxstart3);
            this.Controls.Add(this.comboxstart4);
            this.Controls.Add(this.comboxstart5);
            this.Controls.Add(this.comboxstart6);
            this.Controls.Add(this.comboxstart7);
            this.Controls.Add(this.comboxstart8);
            this.Controls.Add(this.BtLDI1);
            this.Controls.Add(this.BtLDI2);
            this.Controls.Add(this.BtLDI3);
            this.Controls.Add(this.BtLDI4);
            this.Controls.Add(this.BtLDI5);
            this.Controls.Add(this.BtLDI6);
            this.Controls.Add(this.BtLDI7);
            this.Controls.Add(this.BtLDI8);
            this.Controls.Add(this.BtRelay1);
            this.Controls.Add(this.BtRelay2);
            this.Controls.Add(this.BtRelay3);
            this.Controls.Add(this.BtRelay4);
            this.Controls.Add(this.BtRelay5);
            this.Controls.Add(this.BtRelay6);
            this.Controls.Add(this.BtRelay7);
            this.Controls.Add(this.BtRelay8);
            this.Controls.Add(this.LbAI1Value);
            this.Controls.Add(this.LbAI1HexaValue);
            this.Controls.Add(this.LbAI2Value);
            this.Controls.Add(this.LbAI2HexaValue);
            this.Controls.Add(this.LbAI3Value);
            this.Controls.Add(this.LbAI3HexaValue);
            this.Controls.Add(this.LbAI4Value);
            this.Controls.Add(this.LbAI4HexaValue);
            this.Controls.Add(this.LbAI5Value);
            this.Controls.Add(this.LbAI5HexaValue);
            this.Controls.Add(this.LbAI6Value);
            this.Controls.Add(this.LbAI6HexaValue);
            this.Controls.Add(this.LbAI7Value);
            this.Controls.Add(this.LbAI7HexaValue);
            this.Controls.Add(this.LbAI8Value);
            this.Controls.Add(this.LbAI8HexaValue);
            this.Controls.Add(this.comboBox24);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.BtSetVarAO);
            this.Controls.Add(this.LbAI1_8ApplyToAll);
            this.Controls.Add(this.CbAI1_8ApplyToAll);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.TbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.TbIdentification);
            this.Controls.Add(this.CbAO4);
            this.Controls.Add(this.CbAO5);
            this.Controls.Add(this.CbAO6);
            this.Controls.Add(this.CbAO1);
            this.Controls.Add(this.CbRozsah1);
            this.Controls.Add(this.AI1Jednotka);
            this.Controls.Add(this.CbRozsah2);
            this.Controls.Add(this.AI2Jednotka);
            this.Controls.Add(this.CbAO2);
            this.Controls.Add(this.CbRozsah3);
            this.Controls.Add(this.AI3Jednotka);
            this.Controls.Add(this.CbRozsah4);
            this.Controls.Add(this.AI4Jednotka);
            this.Controls.Add(this.CbAO3);
            this.Controls.Add(this.CbRozsah5);
            this.Controls.Add(this.AI5Jednotka);
            this.Controls.Add(this.ButtonZero1);
            this.Controls.Add(this.ButtonZero2);
            this.Controls.Add(this.ButtonZero3);
            this.Controls.Add(this.ButtonZero4);
            this.Controls.Add(this.ButtonZero5);
            this.Controls.Add(this.ButtonZero6);
            this.Controls.Add(this.ButtonZero7);
            this.Controls.Add(this.ButtonZero8);
            this.Controls.Add(this.BtWriteToEeprom);
            this.Controls.Add(this.button1);
            this.Name = "Form_id_8101_fw_0102";
            this.Text = "Form_id_8101_fw_0102";
            this.Load += new System.EventHandler(this.FormMultiIO_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMultiIO_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.Label AI6Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah6;
        private System.Windows.Forms.ComboBox CbRozsah7;
        private System.Windows.Forms.Label AI7Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah8;
        private System.Windows.Forms.Label AI8Jednotka;
        private System.Windows.Forms.ComboBox CbLatchStateDI1;
        private System.Windows.Forms.ComboBox CbLatchStateDI2;
        private System.Windows.Forms.ComboBox CbLatchStateDI3;
        private System.Windows.Forms.ComboBox CbLatchStateDI4;
        private System.Windows.Forms.ComboBox CbLatchStateDI5;
        private System.Windows.Forms.ComboBox CbLatchStateDI6;
        private System.Windows.Forms.ComboBox CbLatchStateDI7;
        private System.Windows.Forms.ComboBox CbLatchStateDI8;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.CheckBox Calibration1600Ohm;
        private System.Windows.Forms.Button BtAbortInitialization;
        private System.Windows.Forms.CheckBox Calibration5000Ohm;
        private System.Windows.Forms.CheckBox Calibration10V;
        private System.Windows.Forms.CheckBox Calibration20mA;
        private System.Windows.Forms.CheckBox CbAnalogOutputsTest;
        private System.Windows.Forms.CheckBox CbRelaysTest;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Button BtDI3;
        private System.Windows.Forms.ComboBox CbValueAO1;
        private System.Windows.Forms.ComboBox CbValueAO2;
        private System.Windows.Forms.ComboBox CbValueAO3;
        private System.Windows.Forms.ComboBox CbValueAO4;
        private System.Windows.Forms.ComboBox CbValueAO5;
        private System.Windows.Forms.ComboBox CbAI1Range;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button BtDI4;
        private System.Windows.Forms.ComboBox CbAI2Range;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox CbAI3Range;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox CbAI4Range;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button BtDI5;
        private System.Windows.Forms.ComboBox CbAI5Range;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox CbAI6Range;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox CbAI7Range;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button BtDI6;
        private System.Windows.Forms.ComboBox CbAI8Range;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.ComboBox comboxoffline1;
        private System.Windows.Forms.ComboBox comboxoffline2;
        private System.Windows.Forms.ComboBox comboxoffline3;
        private System.Windows.Forms.Button BtDI7;
        private System.Windows.Forms.ComboBox comboxoffline4;
        private System.Windows.Forms.ComboBox comboxoffline5;
        private System.Windows.Forms.ComboBox comboxoffline6;
        private System.Windows.Forms.ComboBox comboxoffline7;
        private System.Windows.Forms.ComboBox comboxoffline8;
        private System.Windows.Forms.ComboBox CbWaitTime;
        private System.Windows.Forms.Button BtDI8;
        private System.Windows.Forms.TextBox TbLatchDI1;
        private System.Windows.Forms.TextBox TbLatchDI2;
        private System.Windows.Forms.TextBox TbLatchDI3;
        private System.Windows.Forms.TextBox TbLatchDI4;
        private System.Windows.Forms.TextBox TbLatchDI5;
        private System.Windows.Forms.TextBox TbLatchDI6;
        private System.Windows.Forms.TextBox TbLatchDI7;
        private System.Windows.Forms.TextBox TbLatchDI8;
        private System.Windows.Forms.ComboBox comboxstart1;
        private System.Windows.Forms.ComboBox comboxstart2;
        private System.Windows.Forms.ComboBox comboxstart3;
        private System.Windows.Forms.ComboBox comboxstart4;
        private System.Windows.Forms.ComboBox comboxstart5;
        private System.Windows.Forms.ComboBox comboxstart6;
        private System.Windows.Forms.ComboBox comboxstart7;
        private System.Windows.Forms.ComboBox comboxstart8;
        private System.Windows.Forms.Button BtLDI1;
        private System.Windows.Forms.Button BtLDI2;
        private System.Windows.Forms.Button BtLDI3;
        private System.Windows.Forms.Button BtLDI4;
        private System.Windows.Forms.Button BtLDI5;
        private System.Windows.Forms.Button BtLDI6;
        private System.Windows.Forms.Button BtLDI7;
        private System.Windows.Forms.Button BtLDI8;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button BtRelay4;
        private System.Windows.Forms.Button BtRelay5;
        private System.Windows.Forms.Button BtRelay6;
        private System.Windows.Forms.Button BtRelay7;
        private System.Windows.Forms.Button BtRelay8;
        private System.Windows.Forms.Label LbAI1Value;
        private System.Windows.Forms.Label LbAI1HexaValue;
        private System.Windows.Forms.Label LbAI2Value;
        private System.Windows.Forms.Label LbAI2HexaValue;
        private System.Windows.Forms.Label LbAI3Value;
        private System.Windows.Forms.Label LbAI3HexaValue;
        private System.Windows.Forms.Label LbAI4Value;
        private System.Windows.Forms.Label LbAI4HexaValue;
        private System.Windows.Forms.Label LbAI5Value;
        private System.Windows.Forms.Label LbAI5HexaValue;
        private System.Windows.Forms.Label LbAI6Value;
        private System.Windows.Forms.Label LbAI6HexaValue;
        private System.Windows.Forms.Label LbAI7Value;
        private System.Windows.Forms.Label LbAI7HexaValue;
        private System.Windows.Forms.Label LbAI8Value;
        private System.Windows.Forms.Label LbAI8HexaValue;
        private System.IO.Ports.SerialPort CalibratorPort;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button BtSetVarAO;
        private System.Windows.Forms.Label LbAI1_8ApplyToAll;
        private System.Windows.Forms.ComboBox CbAI1_8ApplyToAll;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox TbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbIdentification;
        private System.Windows.Forms.ComboBox CbAO4;
        private System.Windows.Forms.ComboBox CbAO5;
        private System.Windows.Forms.ComboBox CbAO6;
        private System.Windows.Forms.ComboBox CbAO1;
        private System.Windows.Forms.ComboBox CbRozsah1;
        private System.Windows.Forms.Label AI1Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah2;
        private System.Windows.Forms.Label AI2Jednotka;
        private System.Windows.Forms.ComboBox CbAO2;
        private System.Windows.Forms.ComboBox CbRozsah3;
        private System.Windows.Forms.Label AI3Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah4;
        private System.Windows.Forms.Label AI4Jednotka;
        private System.Windows.Forms.ComboBox CbAO3;
        private System.Windows.Forms.ComboBox CbRozsah5;
        private System.Windows.Forms.Label AI5Jednotka;
        private System.Windows.Forms.Button ButtonZero1;
        private System.Windows.Forms.Button ButtonZero2;
        private System.Windows.Forms.Button ButtonZero3;
        private System.Windows.Forms.Button ButtonZero4;
        private System.Windows.Forms.Button ButtonZero5;
        private System.Windows.Forms.Button ButtonZero6;
        private System.Windows.Forms.Button ButtonZero7;
        private System.Windows.Forms.Button ButtonZero8;
        private System.Windows.Forms.Button BtWriteToEeprom;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
