namespace Caldelio
{
    partial class FormMCIO2_fw_0002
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
            this.CbValueAO1 = new System.Windows.Forms.ComboBox();
            this.CbValueAO2 = new System.Windows.Forms.ComboBox();
            this.CbValueAO3 = new System.Windows.Forms.ComboBox();
            this.CbValueAO4 = new System.Windows.Forms.ComboBox();
            this.CbValueAO5 = new System.Windows.Forms.ComboBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.TbLatchDI1 = new System.Windows.Forms.TextBox();
            this.TbLatchDI2 = new System.Windows.Forms.TextBox();
            this.TbLatchDI3 = new System.Windows.Forms.TextBox();
            this.TbLatchDI4 = new System.Windows.Forms.TextBox();
            this.TbLatchDI5 = new System.Windows.Forms.TextBox();
            this.TbLatchDI6 = new System.Windows.Forms.TextBox();
            this.TbLatchDI7 = new System.Windows.Forms.TextBox();
            this.TbLatchDI8 = new System.Windows.Forms.TextBox();
            this.CbWaitTime = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.Calibration5000Ohm = new System.Windows.Forms.CheckBox();
            this.Calibration10V = new System.Windows.Forms.CheckBox();
            this.Calibration20mA = new System.Windows.Forms.CheckBox();
            this.Calibration1600Ohm = new System.Windows.Forms.CheckBox();
            this.CbAnalogOutputsTest = new System.Windows.Forms.CheckBox();
            this.CbAO1 = new System.Windows.Forms.ComboBox();
            this.CbAO2 = new System.Windows.Forms.ComboBox();
            this.CbAO3 = new System.Windows.Forms.ComboBox();
            this.CbAO4 = new System.Windows.Forms.ComboBox();
            this.CbAO5 = new System.Windows.Forms.ComboBox();
            this.CbAO6 = new System.Windows.Forms.ComboBox();
            this.CbRelaysTest = new System.Windows.Forms.CheckBox();
            this.CbRozsah1 = new System.Windows.Forms.ComboBox();
            this.AI1Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah2 = new System.Windows.Forms.ComboBox();
            this.AI2Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah3 = new System.Windows.Forms.ComboBox();
            this.AI3Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah4 = new System.Windows.Forms.ComboBox();
            this.AI4Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah5 = new System.Windows.Forms.ComboBox();
            this.AI5Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah6 = new System.Windows.Forms.ComboBox();
            this.AI6Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah7 = new System.Windows.Forms.ComboBox();
            this.AI7Jednotka = new System.Windows.Forms.Label();
            this.CbRozsah8 = new System.Windows.Forms.ComboBox();
            this.AI8Jednotka = new System.Windows.Forms.Label();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.BtDI3 = new System.Windows.Forms.Button();
            this.BtDI4 = new System.Windows.Forms.Button();
            this.BtDI5 = new System.Windows.Forms.Button();
            this.BtDI6 = new System.Windows.Forms.Button();
            this.BtDI7 = new System.Windows.Forms.Button();
            this.BtDI8 = new System.Windows.Forms.Button();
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
            this.BtSetVarAO = new System.Windows.Forms.Button();
            this.CbAI1Range = new System.Windows.Forms.ComboBox();
            this.CbAI1_8ApplyToAll = new System.Windows.Forms.ComboBox();
            this.CbAI2Range = new System.Windows.Forms.ComboBox();
            this.CbAI3Range = new System.Windows.Forms.ComboBox();
            this.CbAI4Range = new System.Windows.Forms.ComboBox();
            this.CbAI5Range = new System.Windows.Forms.ComboBox();
            this.CbAI6Range = new System.Windows.Forms.ComboBox();
            this.CbAI7Range = new System.Windows.Forms.ComboBox();
            this.CbAI8Range = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.LbAI1HexaValue = new System.Windows.Forms.Label();
            this.LbAI1Value = new System.Windows.Forms.Label();
            this.LbAI1_8ApplyToAll = new System.Windows.Forms.Label();
            this.LbAI2HexaValue = new System.Windows.Forms.Label();
            this.LbAI2Value = new System.Windows.Forms.Label();
            this.LbAI3HexaValue = new System.Windows.Forms.Label();
            this.LbAI3Value = new System.Windows.Forms.Label();
            this.LbAI4HexaValue = new System.Windows.Forms.Label();
            this.LbAI4Value = new System.Windows.Forms.Label();
            this.LbAI5HexaValue = new System.Windows.Forms.Label();
            this.LbAI5Value = new System.Windows.Forms.Label();
            this.LbAI6HexaValue = new System.Windows.Forms.Label();
            this.LbAI6Value = new System.Windows.Forms.Label();
            this.LbAI7HexaValue = new System.Windows.Forms.Label();
            this.LbAI7Value = new System.Windows.Forms.Label();
            this.LbAI8HexaValue = new System.Windows.Forms.Label();
            this.LbAI8Value = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.TbFirmware = new System.Windows.Forms.TextBox();
            this.TbIdentification = new System.Windows.Forms.TextBox();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.comboxoffline1 = new System.Windows.Forms.ComboBox();
            this.comboxoffline2 = new System.Windows.Forms.ComboBox();
            this.comboxoffline3 = new System.Windows.Forms.ComboBox();
            this.comboxoffline4 = new System.Windows.Forms.ComboBox();
            this.comboxoffline5 = new System.Windows.Forms.ComboBox();
            this.comboxoffline6 = new System.Windows.Forms.ComboBox();
            this.comboxoffline7 = new System.Windows.Forms.ComboBox();
            this.comboxoffline8 = new System.Windows.Forms.ComboBox();
            this.comboxstart1 = new System.Windows.Forms.ComboBox();
            this.comboxstart2 = new System.Windows.Forms.ComboBox();
            this.comboxstart3 = new System.Windows.Forms.ComboBox();
            this.comboxstart4 = new System.Windows.Forms.ComboBox();
            this.comboxstart5 = new System.Windows.Forms.ComboBox();
            this.comboxstart6 = new System.Windows.Forms.ComboBox();
            this.comboxstart7 = new System.Windows.Forms.ComboBox();
            this.comboxstart8 = new System.Windows.Forms.ComboBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            this.SuspendLayout();
            // 
            // CbValueAO1
            // 
            this.CbValueAO1.Location = new System.Drawing.Point(12, 12);
            this.CbValueAO1.Name = "CbValueAO1";
            this.CbValueAO1.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO1.TabIndex = 0;
            // 
            // CbValueAO2
            // 
            this.CbValueAO2.Location = new System.Drawing.Point(172, 12);
            this.CbValueAO2.Name = "CbValueAO2";
            this.CbValueAO2.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO2.TabIndex = 1;
            // 
            // CbValueAO3
            // 
            this.CbValueAO3.Location = new System.Drawing.Point(332, 12);
            this.CbValueAO3.Name = "CbValueAO3";
            this.CbValueAO3.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO3.TabIndex = 2;
            // 
            // CbValueAO4
            // 
            this.CbValueAO4.Location = new System.Drawing.Point(492, 12);
            this.CbValueAO4.Name = "CbValueAO4";
            this.CbValueAO4.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO4.TabIndex = 3;
            // 
            // CbValueAO5
            // 
            this.CbValueAO5.Location = new System.Drawing.Point(652, 12);
            this.CbValueAO5.Name = "CbValueAO5";
            this.CbValueAO5.Size = new System.Drawing.Size(150, 20);
            this.CbValueAO5.TabIndex = 4;
            // 
            // comboBox14
            // 
            this.comboBox14.Location = new System.Drawing.Point(12, 38);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(150, 20);
            this.comboBox14.TabIndex = 5;
            // 
            // comboBox15
            // 
            this.comboBox15.Location = new System.Drawing.Point(172, 38);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(150, 20);
            this.comboBox15.TabIndex = 6;
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(332, 38);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(150, 20);
            this.checkBox7.TabIndex = 7;
            this.checkBox7.Text = "checkBox7";
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(492, 38);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(150, 20);
            this.checkBox8.TabIndex = 8;
            this.checkBox8.Text = "checkBox8";
            // 
            // TbLatchDI1
            // 
            this.TbLatchDI1.Location = new System.Drawing.Point(652, 38);
            this.TbLatchDI1.Name = "TbLatchDI1";
            this.TbLatchDI1.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI1.TabIndex = 9;
            // 
            // TbLatchDI2
            // 
            this.TbLatchDI2.Location = new System.Drawing.Point(12, 64);
            this.TbLatchDI2.Name = "TbLatchDI2";
            this.TbLatchDI2.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI2.TabIndex = 10;
            // 
            // TbLatchDI3
            // 
            this.TbLatchDI3.Location = new System.Drawing.Point(172, 64);
            this.TbLatchDI3.Name = "TbLatchDI3";
            this.TbLatchDI3.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI3.TabIndex = 11;
            // 
            // TbLatchDI4
            // 
            this.TbLatchDI4.Location = new System.Drawing.Point(332, 64);
            this.TbLatchDI4.Name = "TbLatchDI4";
            this.TbLatchDI4.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI4.TabIndex = 12;
            // 
            // TbLatchDI5
            // 
            this.TbLatchDI5.Location = new System.Drawing.Point(492, 64);
            this.TbLatchDI5.Name = "TbLatchDI5";
            this.TbLatchDI5.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI5.TabIndex = 13;
            // 
            // TbLatchDI6
            // 
            this.TbLatchDI6.Location = new System.Drawing.Point(652, 64);
            this.TbLatchDI6.Name = "TbLatchDI6";
            this.TbLatchDI6.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI6.TabIndex = 14;
            // 
            // TbLatchDI7
            // 
            this.TbLatchDI7.Location = new System.Drawing.Point(12, 90);
            this.TbLatchDI7.Name = "TbLatchDI7";
            this.TbLatchDI7.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI7.TabIndex = 15;
            // 
            // TbLatchDI8
            // 
            this.TbLatchDI8.Location = new System.Drawing.Point(172, 90);
            this.TbLatchDI8.Name = "TbLatchDI8";
            this.TbLatchDI8.Size = new System.Drawing.Size(150, 20);
            this.TbLatchDI8.TabIndex = 16;
            // 
            // CbWaitTime
            // 
            this.CbWaitTime.Location = new System.Drawing.Point(332, 90);
            this.CbWaitTime.Name = "CbWaitTime";
            this.CbWaitTime.Size = new System.Drawing.Size(150, 20);
            this.CbWaitTime.TabIndex = 17;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(492, 90);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(150, 20);
            this.label38.TabIndex = 18;
            this.label38.Text = "label38";
            this.label38.AutoSize = true;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(652, 90);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 20);
            this.label39.TabIndex = 19;
            this.label39.Text = "label39";
            this.label39.AutoSize = true;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(12, 116);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 20);
            this.label40.TabIndex = 20;
            this.label40.Text = "label40";
            this.label40.AutoSize = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(172, 116);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(150, 20);
            this.label41.TabIndex = 21;
            this.label41.Text = "label41";
            this.label41.AutoSize = true;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(332, 116);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(150, 20);
            this.label42.TabIndex = 22;
            this.label42.Text = "label42";
            this.label42.AutoSize = true;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(492, 116);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(150, 20);
            this.label43.TabIndex = 23;
            this.label43.Text = "label43";
            this.label43.AutoSize = true;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(652, 116);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 20);
            this.label44.TabIndex = 24;
            this.label44.Text = "label44";
            this.label44.AutoSize = true;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(12, 142);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 20);
            this.label45.TabIndex = 25;
            this.label45.Text = "label45";
            this.label45.AutoSize = true;
            // 
            // Calibration5000Ohm
            // 
            this.Calibration5000Ohm.Location = new System.Drawing.Point(172, 142);
            this.Calibration5000Ohm.Name = "Calibration5000Ohm";
            this.Calibration5000Ohm.Size = new System.Drawing.Size(150, 20);
            this.Calibration5000Ohm.TabIndex = 26;
            this.Calibration5000Ohm.Text = "Calibration5000Ohm";
            // 
            // Calibration10V
            // 
            this.Calibration10V.Location = new System.Drawing.Point(332, 142);
            this.Calibration10V.Name = "Calibration10V";
            this.Calibration10V.Size = new System.Drawing.Size(150, 20);
            this.Calibration10V.TabIndex = 27;
            this.Calibration10V.Text = "Calibration10V";
            // 
            // Calibration20mA
            // 
            this.Calibration20mA.Location = new System.Drawing.Point(492, 142);
            this.Calibration20mA.Name = "Calibration20mA";
            this.Calibration20mA.Size = new System.Drawing.Size(150, 20);
            this.Calibration20mA.TabIndex = 28;
            this.Calibration20mA.Text = "Calibration20mA";
            // 
            // Calibration1600Ohm
            // 
            this.Calibration1600Ohm.Location = new System.Drawing.Point(652, 142);
            this.Calibration1600Ohm.Name = "Calibration1600Ohm";
            this.Calibration1600Ohm.Size = new System.Drawing.Size(150, 20);
            this.Calibration1600Ohm.TabIndex = 29;
            this.Calibration1600Ohm.Text = "Calibration1600Ohm";
            // 
            // CbAnalogOutputsTest
            // 
            this.CbAnalogOutputsTest.Location = new System.Drawing.Point(12, 168);
            this.CbAnalogOutputsTest.Name = "CbAnalogOutputsTest";
            this.CbAnalogOutputsTest.Size = new System.Drawing.Size(150, 20);
            this.CbAnalogOutputsTest.TabIndex = 30;
            this.CbAnalogOutputsTest.Text = "CbAnalogOutputsTest";
            // 
            // CbAO1
            // 
            this.CbAO1.Location = new System.Drawing.Point(172, 168);
            this.CbAO1.Name = "CbAO1";
            this.CbAO1.Size = new System.Drawing.Size(150, 20);
            this.CbAO1.TabIndex = 31;
            // 
            // CbAO2
            // 
            this.CbAO2.Location = new System.Drawing.Point(332, 168);
            this.CbAO2.Name = "CbAO2";
            this.CbAO2.Size = new System.Drawing.Size(150, 20);
            this.CbAO2.TabIndex = 32;
            // 
            // CbAO3
            // 
            this.CbAO3.Location = new System.Drawing.Point(492, 168);
            this.CbAO3.Name = "CbAO3";
            this.CbAO3.Size = new System.Drawing.Size(150, 20);
            this.CbAO3.TabIndex = 33;
            // 
            // CbAO4
            // 
            this.CbAO4.Location = new System.Drawing.Point(652, 168);
            this.CbAO4.Name = "CbAO4";
            this.CbAO4.Size = new System.Drawing.Size(150, 20);
            this.CbAO4.TabIndex = 34;
            // 
            // CbAO5
            // 
            this.CbAO5.Location = new System.Drawing.Point(12, 194);
            this.CbAO5.Name = "CbAO5";
            this.CbAO5.Size = new System.Drawing.Size(150, 20);
            this.CbAO5.TabIndex = 35;
            // 
            // CbAO6
            // 
            this.CbAO6.Location = new System.Drawing.Point(172, 194);
            this.CbAO6.Name = "CbAO6";
            this.CbAO6.Size = new System.Drawing.Size(150, 20);
            this.CbAO6.TabIndex = 36;
            // 
            // CbRelaysTest
            // 
            this.CbRelaysTest.Location = new System.Drawing.Point(332, 194);
            this.CbRelaysTest.Name = "CbRelaysTest";
            this.CbRelaysTest.Size = new System.Drawing.Size(150, 20);
            this.CbRelaysTest.TabIndex = 37;
            this.CbRelaysTest.Text = "CbRelaysTest";
            // 
            // CbRozsah1
            // 
            this.CbRozsah1.Location = new System.Drawing.Point(492, 194);
            this.CbRozsah1.Name = "CbRozsah1";
            this.CbRozsah1.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah1.TabIndex = 38;
            // 
            // AI1Jednotka
            // 
            this.AI1Jednotka.Location = new System.Drawing.Point(652, 194);
            this.AI1Jednotka.Name = "AI1Jednotka";
            this.AI1Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI1Jednotka.TabIndex = 39;
            this.AI1Jednotka.Text = "AI1Jednotka";
            this.AI1Jednotka.AutoSize = true;
            // 
            // CbRozsah2
            // 
            this.CbRozsah2.Location = new System.Drawing.Point(12, 220);
            this.CbRozsah2.Name = "CbRozsah2";
            this.CbRozsah2.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah2.TabIndex = 40;
            // 
            // AI2Jednotka
            // 
            this.AI2Jednotka.Location = new System.Drawing.Point(172, 220);
            this.AI2Jednotka.Name = "AI2Jednotka";
            this.AI2Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI2Jednotka.TabIndex = 41;
            this.AI2Jednotka.Text = "AI2Jednotka";
            this.AI2Jednotka.AutoSize = true;
            // 
            // CbRozsah3
            // 
            this.CbRozsah3.Location = new System.Drawing.Point(332, 220);
            this.CbRozsah3.Name = "CbRozsah3";
            this.CbRozsah3.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah3.TabIndex = 42;
            // 
            // AI3Jednotka
            // 
            this.AI3Jednotka.Location = new System.Drawing.Point(492, 220);
            this.AI3Jednotka.Name = "AI3Jednotka";
            this.AI3Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI3Jednotka.TabIndex = 43;
            this.AI3Jednotka.Text = "AI3Jednotka";
            this.AI3Jednotka.AutoSize = true;
            // 
            // CbRozsah4
            // 
            this.CbRozsah4.Location = new System.Drawing.Point(652, 220);
            this.CbRozsah4.Name = "CbRozsah4";
            this.CbRozsah4.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah4.TabIndex = 44;
            // 
            // AI4Jednotka
            // 
            this.AI4Jednotka.Location = new System.Drawing.Point(12, 246);
            this.AI4Jednotka.Name = "AI4Jednotka";
            this.AI4Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI4Jednotka.TabIndex = 45;
            this.AI4Jednotka.Text = "AI4Jednotka";
            this.AI4Jednotka.AutoSize = true;
            // 
            // CbRozsah5
            // 
            this.CbRozsah5.Location = new System.Drawing.Point(172, 246);
            this.CbRozsah5.Name = "CbRozsah5";
            this.CbRozsah5.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah5.TabIndex = 46;
            // 
            // AI5Jednotka
            // 
            this.AI5Jednotka.Location = new System.Drawing.Point(332, 246);
            this.AI5Jednotka.Name = "AI5Jednotka";
            this.AI5Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI5Jednotka.TabIndex = 47;
            this.AI5Jednotka.Text = "AI5Jednotka";
            this.AI5Jednotka.AutoSize = true;
            // 
            // CbRozsah6
            // 
            this.CbRozsah6.Location = new System.Drawing.Point(492, 246);
            this.CbRozsah6.Name = "CbRozsah6";
            this.CbRozsah6.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah6.TabIndex = 48;
            // 
            // AI6Jednotka
            // 
            this.AI6Jednotka.Location = new System.Drawing.Point(652, 246);
            this.AI6Jednotka.Name = "AI6Jednotka";
            this.AI6Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI6Jednotka.TabIndex = 49;
            this.AI6Jednotka.Text = "AI6Jednotka";
            this.AI6Jednotka.AutoSize = true;
            // 
            // CbRozsah7
            // 
            this.CbRozsah7.Location = new System.Drawing.Point(12, 272);
            this.CbRozsah7.Name = "CbRozsah7";
            this.CbRozsah7.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah7.TabIndex = 50;
            // 
            // AI7Jednotka
            // 
            this.AI7Jednotka.Location = new System.Drawing.Point(172, 272);
            this.AI7Jednotka.Name = "AI7Jednotka";
            this.AI7Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI7Jednotka.TabIndex = 51;
            this.AI7Jednotka.Text = "AI7Jednotka";
            this.AI7Jednotka.AutoSize = true;
            // 
            // CbRozsah8
            // 
            this.CbRozsah8.Location = new System.Drawing.Point(332, 272);
            this.CbRozsah8.Name = "CbRozsah8";
            this.CbRozsah8.Size = new System.Drawing.Size(150, 20);
            this.CbRozsah8.TabIndex = 52;
            // 
            // AI8Jednotka
            // 
            this.AI8Jednotka.Location = new System.Drawing.Point(492, 272);
            this.AI8Jednotka.Name = "AI8Jednotka";
            this.AI8Jednotka.Size = new System.Drawing.Size(150, 20);
            this.AI8Jednotka.TabIndex = 53;
            this.AI8Jednotka.Text = "AI8Jednotka";
            this.AI8Jednotka.AutoSize = true;
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(652, 272);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 54;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(12, 298);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 55;
            this.BtDI2.Text = "BtDI2";
            // 
            // BtDI3
            // 
            this.BtDI3.Location = new System.Drawing.Point(172, 298);
            this.BtDI3.Name = "BtDI3";
            this.BtDI3.Size = new System.Drawing.Size(150, 20);
            this.BtDI3.TabIndex = 56;
            this.BtDI3.Text = "BtDI3";
            // 
            // BtDI4
            // 
            this.BtDI4.Location = new System.Drawing.Point(332, 298);
            this.BtDI4.Name = "BtDI4";
            this.BtDI4.Size = new System.Drawing.Size(150, 20);
            this.BtDI4.TabIndex = 57;
            this.BtDI4.Text = "BtDI4";
            // 
            // BtDI5
            // 
            this.BtDI5.Location = new System.Drawing.Point(492, 298);
            this.BtDI5.Name = "BtDI5";
            this.BtDI5.Size = new System.Drawing.Size(150, 20);
            this.BtDI5.TabIndex = 58;
            this.BtDI5.Text = "BtDI5";
            // 
            // BtDI6
            // 
            this.BtDI6.Location = new System.Drawing.Point(652, 298);
            this.BtDI6.Name = "BtDI6";
            this.BtDI6.Size = new System.Drawing.Size(150, 20);
            this.BtDI6.TabIndex = 59;
            this.BtDI6.Text = "BtDI6";
            // 
            // BtDI7
            // 
            this.BtDI7.Location = new System.Drawing.Point(12, 324);
            this.BtDI7.Name = "BtDI7";
            this.BtDI7.Size = new System.Drawing.Size(150, 20);
            this.BtDI7.TabIndex = 60;
            this.BtDI7.Text = "BtDI7";
            // 
            // BtDI8
            // 
            this.BtDI8.Location = new System.Drawing.Point(172, 324);
            this.BtDI8.Name = "BtDI8";
            this.BtDI8.Size = new System.Drawing.Size(150, 20);
            this.BtDI8.TabIndex = 61;
            this.BtDI8.Text = "BtDI8";
            // 
            // BtLDI1
            // 
            this.BtLDI1.Location = new System.Drawing.Point(332, 324);
            this.BtLDI1.Name = "BtLDI1";
            this.BtLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLDI1.TabIndex = 62;
            this.BtLDI1.Text = "BtLDI1";
            // 
            // BtLDI2
            // 
            this.BtLDI2.Location = new System.Drawing.Point(492, 324);
            this.BtLDI2.Name = "BtLDI2";
            this.BtLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLDI2.TabIndex = 63;
            this.BtLDI2.Text = "BtLDI2";
            // 
            // BtLDI3
            // 
            this.BtLDI3.Location = new System.Drawing.Point(652, 324);
            this.BtLDI3.Name = "BtLDI3";
            this.BtLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtLDI3.TabIndex = 64;
            this.BtLDI3.Text = "BtLDI3";
            // 
            // BtLDI4
            // 
            this.BtLDI4.Location = new System.Drawing.Point(12, 350);
            this.BtLDI4.Name = "BtLDI4";
            this.BtLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtLDI4.TabIndex = 65;
            this.BtLDI4.Text = "BtLDI4";
            // 
            // BtLDI5
            // 
            this.BtLDI5.Location = new System.Drawing.Point(172, 350);
            this.BtLDI5.Name = "BtLDI5";
            this.BtLDI5.Size = new System.Drawing.Size(150, 20);
            this.BtLDI5.TabIndex = 66;
            this.BtLDI5.Text = "BtLDI5";
            // 
            // BtLDI6
            // 
            this.BtLDI6.Location = new System.Drawing.Point(332, 350);
            this.BtLDI6.Name = "BtLDI6";
            this.BtLDI6.Size = new System.Drawing.Size(150, 20);
            this.BtLDI6.TabIndex = 67;
            this.BtLDI6.Text = "BtLDI6";
            // 
            // BtLDI7
            // 
            this.BtLDI7.Location = new System.Drawing.Point(492, 350);
            this.BtLDI7.Name = "BtLDI7";
            this.BtLDI7.Size = new System.Drawing.Size(150, 20);
            this.BtLDI7.TabIndex = 68;
            this.BtLDI7.Text = "BtLDI7";
            // 
            // BtLDI8
            // 
            this.BtLDI8.Location = new System.Drawing.Point(652, 350);
            this.BtLDI8.Name = "BtLDI8";
            this.BtLDI8.Size = new System.Drawing.Size(150, 20);
            this.BtLDI8.TabIndex = 69;
            this.BtLDI8.Text = "BtLDI8";
            // 
            // BtRelay1
            // 
            this.BtRelay1.Location = new System.Drawing.Point(12, 376);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(150, 20);
            this.BtRelay1.TabIndex = 70;
            this.BtRelay1.Text = "BtRelay1";
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(172, 376);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(150, 20);
            this.BtRelay2.TabIndex = 71;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(332, 376);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(150, 20);
            this.BtRelay3.TabIndex = 72;
            this.BtRelay3.Text = "BtRelay3";
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.Location = new System.Drawing.Point(492, 376);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(150, 20);
            this.BtRelay4.TabIndex = 73;
            this.BtRelay4.Text = "BtRelay4";
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.Location = new System.Drawing.Point(652, 376);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(150, 20);
            this.BtRelay5.TabIndex = 74;
            this.BtRelay5.Text = "BtRelay5";
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay6
            // 
            this.BtRelay6.Location = new System.Drawing.Point(12, 402);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(150, 20);
            this.BtRelay6.TabIndex = 75;
            this.BtRelay6.Text = "BtRelay6";
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay7
            // 
            this.BtRelay7.Location = new System.Drawing.Point(172, 402);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(150, 20);
            this.BtRelay7.TabIndex = 76;
            this.BtRelay7.Text = "BtRelay7";
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // BtRelay8
            // 
            this.BtRelay8.Location = new System.Drawing.Point(332, 402);
            this.BtRelay8.Name = "BtRelay8";
            this.BtRelay8.Size = new System.Drawing.Size(150, 20);
            this.BtRelay8.TabIndex = 77;
            this.BtRelay8.Text = "BtRelay8";
            this.BtRelay8.Click += new System.EventHandler(this.BtRelay8_Click);
            // 
            // BtSetVarAO
            // 
            this.BtSetVarAO.Location = new System.Drawing.Point(492, 402);
            this.BtSetVarAO.Name = "BtSetVarAO";
            this.BtSetVarAO.Size = new System.Drawing.Size(150, 20);
            this.BtSetVarAO.TabIndex = 78;
            this.BtSetVarAO.Text = "BtSetVarAO";
            // 
            // CbAI1Range
            // 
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
            this.CbAI1Range.Location = new System.Drawing.Point(652, 402);
            this.CbAI1Range.Name = "CbAI1Range";
            this.CbAI1Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI1Range.TabIndex = 79;
            // 
            // CbAI1_8ApplyToAll
            // 
            this.CbAI1_8ApplyToAll.Location = new System.Drawing.Point(12, 428);
            this.CbAI1_8ApplyToAll.Name = "CbAI1_8ApplyToAll";
            this.CbAI1_8ApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.CbAI1_8ApplyToAll.TabIndex = 80;
            // 
            // CbAI2Range
            // 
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
            this.CbAI2Range.Location = new System.Drawing.Point(172, 428);
            this.CbAI2Range.Name = "CbAI2Range";
            this.CbAI2Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI2Range.TabIndex = 81;
            // 
            // CbAI3Range
            // 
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
            this.CbAI3Range.Location = new System.Drawing.Point(332, 428);
            this.CbAI3Range.Name = "CbAI3Range";
            this.CbAI3Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI3Range.TabIndex = 82;
            // 
            // CbAI4Range
            // 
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
            this.CbAI4Range.Location = new System.Drawing.Point(492, 428);
            this.CbAI4Range.Name = "CbAI4Range";
            this.CbAI4Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI4Range.TabIndex = 83;
            // 
            // CbAI5Range
            // 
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
            this.CbAI5Range.Location = new System.Drawing.Point(652, 428);
            this.CbAI5Range.Name = "CbAI5Range";
            this.CbAI5Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI5Range.TabIndex = 84;
            // 
            // CbAI6Range
            // 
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
            this.CbAI6Range.Location = new System.Drawing.Point(12, 454);
            this.CbAI6Range.Name = "CbAI6Range";
            this.CbAI6Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI6Range.TabIndex = 85;
            // 
            // CbAI7Range
            // 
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
            this.CbAI7Range.Location = new System.Drawing.Point(172, 454);
            this.CbAI7Range.Name = "CbAI7Range";
            this.CbAI7Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI7Range.TabIndex = 86;
            // 
            // CbAI8Range
            // 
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
            this.CbAI8Range.Location = new System.Drawing.Point(332, 454);
            this.CbAI8Range.Name = "CbAI8Range";
            this.CbAI8Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI8Range.TabIndex = 87;
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(492, 454);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 88;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(652, 454);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 89;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // LbAI1HexaValue
            // 
            this.LbAI1HexaValue.Location = new System.Drawing.Point(12, 540);
            this.LbAI1HexaValue.Name = "LbAI1HexaValue";
            this.LbAI1HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI1HexaValue.TabIndex = 90;
            this.LbAI1HexaValue.Text = "LbAI1HexaValue";
            this.LbAI1HexaValue.AutoSize = true;
            // 
            // LbAI1Value
            // 
            this.LbAI1Value.Location = new System.Drawing.Point(172, 540);
            this.LbAI1Value.Name = "LbAI1Value";
            this.LbAI1Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI1Value.TabIndex = 91;
            this.LbAI1Value.Text = "LbAI1Value";
            this.LbAI1Value.AutoSize = true;
            // 
            // LbAI1_8ApplyToAll
            // 
            this.LbAI1_8ApplyToAll.Location = new System.Drawing.Point(332, 540);
            this.LbAI1_8ApplyToAll.Name = "LbAI1_8ApplyToAll";
            this.LbAI1_8ApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.LbAI1_8ApplyToAll.TabIndex = 92;
            this.LbAI1_8ApplyToAll.Text = "LbAI1_8ApplyToAll";
            this.LbAI1_8ApplyToAll.AutoSize = true;
            // 
            // LbAI2HexaValue
            // 
            this.LbAI2HexaValue.Location = new System.Drawing.Point(492, 540);
            this.LbAI2HexaValue.Name = "LbAI2HexaValue";
            this.LbAI2HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI2HexaValue.TabIndex = 93;
            this.LbAI2HexaValue.Text = "LbAI2HexaValue";
            this.LbAI2HexaValue.AutoSize = true;
            // 
            // LbAI2Value
            // 
            this.LbAI2Value.Location = new System.Drawing.Point(652, 540);
            this.LbAI2Value.Name = "LbAI2Value";
            this.LbAI2Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI2Value.TabIndex = 94;
            this.LbAI2Value.Text = "LbAI2Value";
            this.LbAI2Value.AutoSize = true;
            // 
            // LbAI3HexaValue
            // 
            this.LbAI3HexaValue.Location = new System.Drawing.Point(12, 566);
            this.LbAI3HexaValue.Name = "LbAI3HexaValue";
            this.LbAI3HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI3HexaValue.TabIndex = 95;
            this.LbAI3HexaValue.Text = "LbAI3HexaValue";
            this.LbAI3HexaValue.AutoSize = true;
            // 
            // LbAI3Value
            // 
            this.LbAI3Value.Location = new System.Drawing.Point(172, 566);
            this.LbAI3Value.Name = "LbAI3Value";
            this.LbAI3Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI3Value.TabIndex = 96;
            this.LbAI3Value.Text = "LbAI3Value";
            this.LbAI3Value.AutoSize = true;
            // 
            // LbAI4HexaValue
            // 
            this.LbAI4HexaValue.Location = new System.Drawing.Point(332, 566);
            this.LbAI4HexaValue.Name = "LbAI4HexaValue";
            this.LbAI4HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI4HexaValue.TabIndex = 97;
            this.LbAI4HexaValue.Text = "LbAI4HexaValue";
            this.LbAI4HexaValue.AutoSize = true;
            // 
            // LbAI4Value
            // 
            this.LbAI4Value.Location = new System.Drawing.Point(492, 566);
            this.LbAI4Value.Name = "LbAI4Value";
            this.LbAI4Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI4Value.TabIndex = 98;
            this.LbAI4Value.Text = "LbAI4Value";
            this.LbAI4Value.AutoSize = true;
            // 
            // LbAI5HexaValue
            // 
            this.LbAI5HexaValue.Location = new System.Drawing.Point(652, 566);
            this.LbAI5HexaValue.Name = "LbAI5HexaValue";
            this.LbAI5HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI5HexaValue.TabIndex = 99;
            this.LbAI5HexaValue.Text = "LbAI5HexaValue";
            this.LbAI5HexaValue.AutoSize = true;
            // 
            // LbAI5Value
            // 
            this.LbAI5Value.Location = new System.Drawing.Point(12, 592);
            this.LbAI5Value.Name = "LbAI5Value";
            this.LbAI5Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI5Value.TabIndex = 100;
            this.LbAI5Value.Text = "LbAI5Value";
            this.LbAI5Value.AutoSize = true;
            // 
            // LbAI6HexaValue
            // 
            this.LbAI6HexaValue.Location = new System.Drawing.Point(172, 592);
            this.LbAI6HexaValue.Name = "LbAI6HexaValue";
            this.LbAI6HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI6HexaValue.TabIndex = 101;
            this.LbAI6HexaValue.Text = "LbAI6HexaValue";
            this.LbAI6HexaValue.AutoSize = true;
            // 
            // LbAI6Value
            // 
            this.LbAI6Value.Location = new System.Drawing.Point(332, 592);
            this.LbAI6Value.Name = "LbAI6Value";
            this.LbAI6Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI6Value.TabIndex = 102;
            this.LbAI6Value.Text = "LbAI6Value";
            this.LbAI6Value.AutoSize = true;
            // 
            // LbAI7HexaValue
            // 
            this.LbAI7HexaValue.Location = new System.Drawing.Point(492, 592);
            this.LbAI7HexaValue.Name = "LbAI7HexaValue";
            this.LbAI7HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI7HexaValue.TabIndex = 103;
            this.LbAI7HexaValue.Text = "LbAI7HexaValue";
            this.LbAI7HexaValue.AutoSize = true;
            // 
            // LbAI7Value
            // 
            this.LbAI7Value.Location = new System.Drawing.Point(652, 592);
            this.LbAI7Value.Name = "LbAI7Value";
            this.LbAI7Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI7Value.TabIndex = 104;
            this.LbAI7Value.Text = "LbAI7Value";
            this.LbAI7Value.AutoSize = true;
            // 
            // LbAI8HexaValue
            // 
            this.LbAI8HexaValue.Location = new System.Drawing.Point(12, 618);
            this.LbAI8HexaValue.Name = "LbAI8HexaValue";
            this.LbAI8HexaValue.Size = new System.Drawing.Size(150, 20);
            this.LbAI8HexaValue.TabIndex = 105;
            this.LbAI8HexaValue.Text = "LbAI8HexaValue";
            this.LbAI8HexaValue.AutoSize = true;
            // 
            // LbAI8Value
            // 
            this.LbAI8Value.Location = new System.Drawing.Point(172, 618);
            this.LbAI8Value.Name = "LbAI8Value";
            this.LbAI8Value.Size = new System.Drawing.Size(150, 20);
            this.LbAI8Value.TabIndex = 106;
            this.LbAI8Value.Text = "LbAI8Value";
            this.LbAI8Value.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(332, 618);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 107;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(492, 618);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 108;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(652, 618);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 109;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(12, 644);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 110;
            // 
            // TbFirmware
            // 
            this.TbFirmware.Location = new System.Drawing.Point(172, 644);
            this.TbFirmware.Name = "TbFirmware";
            this.TbFirmware.Size = new System.Drawing.Size(150, 20);
            this.TbFirmware.TabIndex = 111;
            // 
            // TbIdentification
            // 
            this.TbIdentification.Location = new System.Drawing.Point(332, 644);
            this.TbIdentification.Name = "TbIdentification";
            this.TbIdentification.Size = new System.Drawing.Size(150, 20);
            this.TbIdentification.TabIndex = 112;
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(492, 644);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 113;
            // 
            // comboBox24
            // 
            this.comboBox24.Location = new System.Drawing.Point(652, 644);
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.Size = new System.Drawing.Size(150, 20);
            this.comboBox24.TabIndex = 114;
            // 
            // comboxoffline1
            // 
            this.comboxoffline1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxoffline1.Location = new System.Drawing.Point(12, 670);
            this.comboxoffline1.Name = "comboxoffline1";
            this.comboxoffline1.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline1.TabIndex = 115;
            this.comboxoffline1.SelectedIndexChanged += new System.EventHandler(this.comboxoffline1_SelectedIndexChanged);
            // 
            // comboxoffline2
            // 
            this.comboxoffline2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxoffline2.Location = new System.Drawing.Point(172, 670);
            this.comboxoffline2.Name = "comboxoffline2";
            this.comboxoffline2.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline2.TabIndex = 116;
            this.comboxoffline2.SelectedIndexChanged += new System.EventHandler(this.comboxoffline2_SelectedIndexChanged);
            // 
            // comboxoffline3
            // 
            this.comboxoffline3.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxoffline3.Location = new System.Drawing.Point(332, 670);
            this.comboxoffline3.Name = "comboxoffline3";
            this.comboxoffline3.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline3.TabIndex = 117;
            this.comboxoffline3.SelectedIndexChanged += new System.EventHandler(this.comboxoffline3_SelectedIndexChanged);
            // 
            // comboxoffline4
            // 
            this.comboxoffline4.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxoffline4.Location = new System.Drawing.Point(492, 670);
            this.comboxoffline4.Name = "comboxoffline4";
            this.comboxoffline4.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline4.TabIndex = 118;
            this.comboxoffline4.SelectedIndexChanged += new System.EventHandler(this.comboxoffline4_SelectedIndexChanged);
            // 
            // comboxoffline5
            // 
            this.comboxoffline5.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxoffline5.Location = new System.Drawing.Point(652, 670);
            this.comboxoffline5.Name = "comboxoffline5";
            this.comboxoffline5.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline5.TabIndex = 119;
            this.comboxoffline5.SelectedIndexChanged += new System.EventHandler(this.comboxoffline5_SelectedIndexChanged);
            // 
            // comboxoffline6
            // 
            this.comboxoffline6.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxoffline6.Location = new System.Drawing.Point(12, 696);
            this.comboxoffline6.Name = "comboxoffline6";
            this.comboxoffline6.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline6.TabIndex = 120;
            this.comboxoffline6.SelectedIndexChanged += new System.EventHandler(this.comboxoffline6_SelectedIndexChanged);
            // 
            // comboxoffline7
            // 
            this.comboxoffline7.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxoffline7.Location = new System.Drawing.Point(172, 696);
            this.comboxoffline7.Name = "comboxoffline7";
            this.comboxoffline7.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline7.TabIndex = 121;
            this.comboxoffline7.SelectedIndexChanged += new System.EventHandler(this.comboxoffline7_SelectedIndexChanged);
            // 
            // comboxoffline8
            // 
            this.comboxoffline8.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxoffline8.Location = new System.Drawing.Point(332, 696);
            this.comboxoffline8.Name = "comboxoffline8";
            this.comboxoffline8.Size = new System.Drawing.Size(150, 20);
            this.comboxoffline8.TabIndex = 122;
            this.comboxoffline8.SelectedIndexChanged += new System.EventHandler(this.comboxoffline8_SelectedIndexChanged);
            // 
            // comboxstart1
            // 
            this.comboxstart1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxstart1.Location = new System.Drawing.Point(492, 696);
            this.comboxstart1.Name = "comboxstart1";
            this.comboxstart1.Size = new System.Drawing.Size(150, 20);
            this.comboxstart1.TabIndex = 123;
            this.comboxstart1.SelectedIndexChanged += new System.EventHandler(this.comboxstart1_SelectedIndexChanged);
            // 
            // comboxstart2
            // 
            this.comboxstart2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxstart2.Location = new System.Drawing.Point(652, 696);
            this.comboxstart2.Name = "comboxstart2";
            this.comboxstart2.Size = new System.Drawing.Size(150, 20);
            this.comboxstart2.TabIndex = 124;
            this.comboxstart2.SelectedIndexChanged += new System.EventHandler(this.comboxstart2_SelectedIndexChanged);
            // 
            // comboxstart3
            // 
            this.comboxstart3.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxstart3.Location = new System.Drawing.Point(12, 722);
            this.comboxstart3.Name = "comboxstart3";
            this.comboxstart3.Size = new System.Drawing.Size(150, 20);
            this.comboxstart3.TabIndex = 125;
            this.comboxstart3.SelectedIndexChanged += new System.EventHandler(this.comboxstart3_SelectedIndexChanged);
            // 
            // comboxstart4
            // 
            this.comboxstart4.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxstart4.Location = new System.Drawing.Point(172, 722);
            this.comboxstart4.Name = "comboxstart4";
            this.comboxstart4.Size = new System.Drawing.Size(150, 20);
            this.comboxstart4.TabIndex = 126;
            this.comboxstart4.SelectedIndexChanged += new System.EventHandler(this.comboxstart4_SelectedIndexChanged);
            // 
            // comboxstart5
            // 
            this.comboxstart5.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxstart5.Location = new System.Drawing.Point(332, 722);
            this.comboxstart5.Name = "comboxstart5";
            this.comboxstart5.Size = new System.Drawing.Size(150, 20);
            this.comboxstart5.TabIndex = 127;
            this.comboxstart5.SelectedIndexChanged += new System.EventHandler(this.comboxstart5_SelectedIndexChanged);
            // 
            // comboxstart6
            // 
            this.comboxstart6.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxstart6.Location = new System.Drawing.Point(492, 722);
            this.comboxstart6.Name = "comboxstart6";
            this.comboxstart6.Size = new System.Drawing.Size(150, 20);
            this.comboxstart6.TabIndex = 128;
            this.comboxstart6.SelectedIndexChanged += new System.EventHandler(this.comboxstart6_SelectedIndexChanged);
            // 
            // comboxstart7
            // 
            this.comboxstart7.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxstart7.Location = new System.Drawing.Point(652, 722);
            this.comboxstart7.Name = "comboxstart7";
            this.comboxstart7.Size = new System.Drawing.Size(150, 20);
            this.comboxstart7.TabIndex = 129;
            this.comboxstart7.SelectedIndexChanged += new System.EventHandler(this.comboxstart7_SelectedIndexChanged);
            // 
            // comboxstart8
            // 
            this.comboxstart8.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.comboxstart8.Location = new System.Drawing.Point(12, 748);
            this.comboxstart8.Name = "comboxstart8";
            this.comboxstart8.Size = new System.Drawing.Size(150, 20);
            this.comboxstart8.TabIndex = 130;
            this.comboxstart8.SelectedIndexChanged += new System.EventHandler(this.comboxstart8_SelectedIndexChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Location = new System.Drawing.Point(172, 748);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(150, 80);
            this.groupBox12.TabIndex = 131;
            this.groupBox12.Text = "groupBox12";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(332, 748);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 20);
            this.label21.TabIndex = 132;
            this.label21.Text = "label21";
            this.label21.AutoSize = true;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(492, 748);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(150, 20);
            this.label49.TabIndex = 133;
            this.label49.Text = "label49";
            this.label49.AutoSize = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusINIT,
            this.toolStripStatusSTATUS});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 134;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Text = "toolStripStatusINIT";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.tmTick_Tick);
            // 
            // FormMCIO2_fw_0002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 856);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CbValueAO1);
            this.Controls.Add(this.CbValueAO2);
            this.Controls.Add(this.CbValueAO3);
            this.Controls.Add(this.CbValueAO4);
            this.Controls.Add(this.CbValueAO5);
            this.Controls.Add(this.comboBox14);
            this.Controls.Add(this.comboBox15);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.TbLatchDI1);
            this.Controls.Add(this.TbLatchDI2);
            this.Controls.Add(this.TbLatchDI3);
            this.Controls.Add(this.TbLatchDI4);
            this.Controls.Add(this.TbLatchDI5);
            this.Controls.Add(this.TbLatchDI6);
            this.Controls.Add(this.TbLatchDI7);
            this.Controls.Add(this.TbLatchDI8);
            this.Controls.Add(this.CbWaitTime);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.Calibration5000Ohm);
            this.Controls.Add(this.Calibration10V);
            this.Controls.Add(this.Calibration20mA);
            this.Controls.Add(this.Calibration1600Ohm);
            this.Controls.Add(this.CbAnalogOutputsTest);
            this.Controls.Add(this.CbAO1);
            this.Controls.Add(this.CbAO2);
            this.Controls.Add(this.CbAO3);
            this.Controls.Add(this.CbAO4);
            this.Controls.Add(this.CbAO5);
            this.Controls.Add(this.CbAO6);
            this.Controls.Add(this.CbRelaysTest);
            this.Controls.Add(this.CbRozsah1);
            this.Controls.Add(this.AI1Jednotka);
            this.Controls.Add(this.CbRozsah2);
            this.Controls.Add(this.AI2Jednotka);
            this.Controls.Add(this.CbRozsah3);
            this.Controls.Add(this.AI3Jednotka);
            this.Controls.Add(this.CbRozsah4);
            this.Controls.Add(this.AI4Jednotka);
            this.Controls.Add(this.CbRozsah5);
            this.Controls.Add(this.AI5Jednotka);
            this.Controls.Add(this.CbRozsah6);
            this.Controls.Add(this.AI6Jednotka);
            this.Controls.Add(this.CbRozsah7);
            this.Controls.Add(this.AI7Jednotka);
            this.Controls.Add(this.CbRozsah8);
            this.Controls.Add(this.AI8Jednotka);
            this.Controls.Add(this.BtDI1);
            this.Controls.Add(this.BtDI2);
            this.Controls.Add(this.BtDI3);
            this.Controls.Add(this.BtDI4);
            this.Controls.Add(this.BtDI5);
            this.Controls.Add(this.BtDI6);
            this.Controls.Add(this.BtDI7);
            this.Controls.Add(this.BtDI8);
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
            this.Controls.Add(this.BtSetVarAO);
            this.Controls.Add(this.CbAI1Range);
            this.Controls.Add(this.CbAI1_8ApplyToAll);
            this.Controls.Add(this.CbAI2Range);
            this.Controls.Add(this.CbAI3Range);
            this.Controls.Add(this.CbAI4Range);
            this.Controls.Add(this.CbAI5Range);
            this.Controls.Add(this.CbAI6Range);
            this.Controls.Add(this.CbAI7Range);
            this.Controls.Add(this.CbAI8Range);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.LbAI1HexaValue);
            this.Controls.Add(this.LbAI1Value);
            this.Controls.Add(this.LbAI1_8ApplyToAll);
            this.Controls.Add(this.LbAI2HexaValue);
            this.Controls.Add(this.LbAI2Value);
            this.Controls.Add(this.LbAI3HexaValue);
            this.Controls.Add(this.LbAI3Value);
            this.Controls.Add(this.LbAI4HexaValue);
            this.Controls.Add(this.LbAI4Value);
            this.Controls.Add(this.LbAI5HexaValue);
            this.Controls.Add(this.LbAI5Value);
            this.Controls.Add(this.LbAI6HexaValue);
            this.Controls.Add(this.LbAI6Value);
            this.Controls.Add(this.LbAI7HexaValue);
            this.Controls.Add(this.LbAI7Value);
            this.Controls.Add(this.LbAI8HexaValue);
            this.Controls.Add(this.LbAI8Value);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.TbFirmware);
            this.Controls.Add(this.TbIdentification);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.comboBox24);
            this.Controls.Add(this.comboxoffline1);
            this.Controls.Add(this.comboxoffline2);
            this.Controls.Add(this.comboxoffline3);
            this.Controls.Add(this.comboxoffline4);
            this.Controls.Add(this.comboxoffline5);
            this.Controls.Add(this.comboxoffline6);
            this.Controls.Add(this.comboxoffline7);
            this.Controls.Add(this.comboxoffline8);
            this.Controls.Add(this.comboxstart1);
            this.Controls.Add(this.comboxstart2);
            this.Controls.Add(this.comboxstart3);
            this.Controls.Add(this.comboxstart4);
            this.Controls.Add(this.comboxstart5);
            this.Controls.Add(this.comboxstart6);
            this.Controls.Add(this.comboxstart7);
            this.Controls.Add(this.comboxstart8);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label49);
            this.Name = "FormMCIO2_fw_0002";
            this.Text = "FormMCIO2_fw_0002";
            this.Load += new System.EventHandler(this.FormMCIO2_fw_0002_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMCIO2_fw_0002_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox CbValueAO1;
        private System.Windows.Forms.ComboBox CbValueAO2;
        private System.Windows.Forms.ComboBox CbValueAO3;
        private System.Windows.Forms.ComboBox CbValueAO4;
        private System.Windows.Forms.ComboBox CbValueAO5;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.TextBox TbLatchDI1;
        private System.Windows.Forms.TextBox TbLatchDI2;
        private System.Windows.Forms.TextBox TbLatchDI3;
        private System.Windows.Forms.TextBox TbLatchDI4;
        private System.Windows.Forms.TextBox TbLatchDI5;
        private System.Windows.Forms.TextBox TbLatchDI6;
        private System.Windows.Forms.TextBox TbLatchDI7;
        private System.Windows.Forms.TextBox TbLatchDI8;
        private System.Windows.Forms.ComboBox CbWaitTime;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.CheckBox Calibration5000Ohm;
        private System.Windows.Forms.CheckBox Calibration10V;
        private System.Windows.Forms.CheckBox Calibration20mA;
        private System.Windows.Forms.CheckBox Calibration1600Ohm;
        private System.Windows.Forms.CheckBox CbAnalogOutputsTest;
        private System.Windows.Forms.ComboBox CbAO1;
        private System.Windows.Forms.ComboBox CbAO2;
        private System.Windows.Forms.ComboBox CbAO3;
        private System.Windows.Forms.ComboBox CbAO4;
        private System.Windows.Forms.ComboBox CbAO5;
        private System.Windows.Forms.ComboBox CbAO6;
        private System.Windows.Forms.CheckBox CbRelaysTest;
        private System.Windows.Forms.ComboBox CbRozsah1;
        private System.Windows.Forms.Label AI1Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah2;
        private System.Windows.Forms.Label AI2Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah3;
        private System.Windows.Forms.Label AI3Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah4;
        private System.Windows.Forms.Label AI4Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah5;
        private System.Windows.Forms.Label AI5Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah6;
        private System.Windows.Forms.Label AI6Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah7;
        private System.Windows.Forms.Label AI7Jednotka;
        private System.Windows.Forms.ComboBox CbRozsah8;
        private System.Windows.Forms.Label AI8Jednotka;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
