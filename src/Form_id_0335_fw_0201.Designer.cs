namespace Caldelio
{
    partial class Form_id_0335_fw_0201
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
            this.PnContent = new System.Windows.Forms.Panel();
            this.components = new System.ComponentModel.Container();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1_1 = new System.Windows.Forms.TabPage();
            this.tabPage1_2 = new System.Windows.Forms.TabPage();
            this.tabPage1_3 = new System.Windows.Forms.TabPage();
            this.tabPage1_4 = new System.Windows.Forms.TabPage();
            this.tabPage1_5 = new System.Windows.Forms.TabPage();
            this.tabPage1_6 = new System.Windows.Forms.TabPage();
            this.tabPage2_1 = new System.Windows.Forms.TabPage();
            this.tabPage2_2 = new System.Windows.Forms.TabPage();
            this.btdi1 = new System.Windows.Forms.Button();
            this.btdi2 = new System.Windows.Forms.Button();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutfan1 = new System.Windows.Forms.Button();
            this.btoutfan2 = new System.Windows.Forms.Button();
            this.btoutfan3 = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbInputsDI1regulationDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsDI1regulationDI2 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI2 = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbSerialPortSettingsParity = new System.Windows.Forms.ComboBox();
            this.CbSerialPortSettingsStopBits = new System.Windows.Forms.ComboBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.Chb_ControllerSettings_CoolOnly_Disable = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_CoolOnly_Enable = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_HeatOnly_Disable = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_HeatOnly_Enable = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_regulationtemp_External = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_regulationtemp_Internal = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Valvepolarity_NO = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.ChbManualOverCool = new System.Windows.Forms.CheckBox();
            this.ChbManualOverheat = new System.Windows.Forms.CheckBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbOutInfo = new System.Windows.Forms.Label();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbOutInfo = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExcercise_ON = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.RbPmResidential = new System.Windows.Forms.RadioButton();
            this.RbTcRelative = new System.Windows.Forms.RadioButton();
            this.RbValveExcerciseOff = new System.Windows.Forms.RadioButton();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.RegulationTypePI = new System.Windows.Forms.CheckBox();
            this.ResetTempCorrectionDisable = new System.Windows.Forms.CheckBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Pband = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.TbActMode = new System.Windows.Forms.TextBox();
            this.TbActTemp = new System.Windows.Forms.TextBox();
            this.TbActualRH = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.TbPIDCool = new System.Windows.Forms.TextBox();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbRTCDate = new System.Windows.Forms.TextBox();
            this.TbRTCDay = new System.Windows.Forms.TextBox();
            this.TbRTCTime = new System.Windows.Forms.TextBox();
            this.TbSetptCool = new System.Windows.Forms.TextBox();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbSetTempCorr = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeScheduleToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(720, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // timeScheduleToolStripMenuItem
            // 
            this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            this.timeScheduleToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.timeScheduleToolStripMenuItem.Text = "timeSchedule";
            this.timeScheduleToolStripMenuItem.Click += new System.EventHandler(this.timeScheduleToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusCOMMISSIONING,
            this.toolStripStatusINIT,
            this.toolStripStatusSTATUS,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 753);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(720, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusCOMMISSIONING
            // 
            this.toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
            this.toolStripStatusCOMMISSIONING.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusCOMMISSIONING.Text = "COMMISSIONING";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusINIT.Text = "INIT";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusSTATUS.Text = "STATUS";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusUPTIME.Text = "UPTIME";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1_1);
            this.tabControl1.Controls.Add(this.tabPage1_2);
            this.tabControl1.Controls.Add(this.tabPage1_3);
            this.tabControl1.Controls.Add(this.tabPage1_4);
            this.tabControl1.Controls.Add(this.tabPage1_5);
            this.tabControl1.Controls.Add(this.tabPage1_6);
            this.tabControl1.Location = new System.Drawing.Point(10, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(680, 347);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1_1
            // 
            this.tabPage1_1.Controls.Add(this.tabControl2);
            this.tabPage1_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_1.Name = "tabPage1_1";
            this.tabPage1_1.Size = new System.Drawing.Size(672, 321);
            this.tabPage1_1.TabIndex = 0;
            this.tabPage1_1.Text = "tabPage1_1";
            this.tabPage1_1.UseVisualStyleBackColor = true;
            // 
            // tabPage1_2
            // 
            this.tabPage1_2.Controls.Add(this.Chb_ControllerSettings_regulationtemp_External);
            this.tabPage1_2.Controls.Add(this.Chb_ControllerSettings_regulationtemp_Internal);
            this.tabPage1_2.Controls.Add(this.RbPmResidential);
            this.tabPage1_2.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.tabPage1_2.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.tabPage1_2.Controls.Add(this.RbTcRelative);
            this.tabPage1_2.Controls.Add(this.Rb_ControllerSettings_ValveExcercise_ON);
            this.tabPage1_2.Controls.Add(this.RbValveExcerciseOff);
            this.tabPage1_2.Controls.Add(this.Chb_ControllerSettings_Valvepolarity_NO);
            this.tabPage1_2.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.tabPage1_2.Controls.Add(this.ResetTempCorrectionDisable);
            this.tabPage1_2.Controls.Add(this.Chb_ControllerSettings_RegulationType_PI);
            this.tabPage1_2.Controls.Add(this.RegulationTypePI);
            this.tabPage1_2.Controls.Add(this.Chb_ControllerSettings_HeatOnly_Enable);
            this.tabPage1_2.Controls.Add(this.Chb_ControllerSettings_HeatOnly_Disable);
            this.tabPage1_2.Controls.Add(this.Chb_ControllerSettings_CoolOnly_Enable);
            this.tabPage1_2.Controls.Add(this.Chb_ControllerSettings_CoolOnly_Disable);
            this.tabPage1_2.Controls.Add(this.Tb_ControllerSettings_Pband);
            this.tabPage1_2.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabPage1_2.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.tabPage1_2.Controls.Add(this.Tb_ControllerSettings_TempSensCorr);
            this.tabPage1_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_2.Name = "tabPage1_2";
            this.tabPage1_2.Size = new System.Drawing.Size(672, 321);
            this.tabPage1_2.TabIndex = 1;
            this.tabPage1_2.Text = "tabPage1_2";
            this.tabPage1_2.UseVisualStyleBackColor = true;
            // 
            // tabPage1_3
            // 
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.tabPage1_3.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_3.Name = "tabPage1_3";
            this.tabPage1_3.Size = new System.Drawing.Size(672, 321);
            this.tabPage1_3.TabIndex = 2;
            this.tabPage1_3.Text = "tabPage1_3";
            this.tabPage1_3.UseVisualStyleBackColor = true;
            // 
            // tabPage1_4
            // 
            this.tabPage1_4.Controls.Add(this.CbInputsDI1regulationDI1);
            this.tabPage1_4.Controls.Add(this.CbInputsDI1regulationDI2);
            this.tabPage1_4.Controls.Add(this.CbInputsNormalStateDI1);
            this.tabPage1_4.Controls.Add(this.CbInputsNormalStateDI2);
            this.tabPage1_4.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_4.Name = "tabPage1_4";
            this.tabPage1_4.Size = new System.Drawing.Size(672, 321);
            this.tabPage1_4.TabIndex = 3;
            this.tabPage1_4.Text = "tabPage1_4";
            this.tabPage1_4.UseVisualStyleBackColor = true;
            // 
            // tabPage1_5
            // 
            this.tabPage1_5.Controls.Add(this.ChbManualOverheat);
            this.tabPage1_5.Controls.Add(this.Tb_Outputs_ManualOverHeat_Value);
            this.tabPage1_5.Controls.Add(this.ChbManualOverCool);
            this.tabPage1_5.Controls.Add(this.Tb_Outputs_ManualOverCool_Value);
            this.tabPage1_5.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_5.Name = "tabPage1_5";
            this.tabPage1_5.Size = new System.Drawing.Size(672, 321);
            this.tabPage1_5.TabIndex = 4;
            this.tabPage1_5.Text = "tabPage1_5";
            this.tabPage1_5.UseVisualStyleBackColor = true;
            // 
            // tabPage1_6
            // 
            this.tabPage1_6.Controls.Add(this.CbSerialPortSettingsParity);
            this.tabPage1_6.Controls.Add(this.CbSerialPortSettingsStopBits);
            this.tabPage1_6.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_6.Name = "tabPage1_6";
            this.tabPage1_6.Size = new System.Drawing.Size(672, 321);
            this.tabPage1_6.TabIndex = 5;
            this.tabPage1_6.Text = "tabPage1_6";
            this.tabPage1_6.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2_1);
            this.tabControl2.Controls.Add(this.tabPage2_2);
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(666, 315);
            this.tabControl2.TabIndex = 3;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage2_1
            // 
            this.tabPage2_1.Controls.Add(this.groupBox9);
            this.tabPage2_1.Controls.Add(this.groupBox10);
            this.tabPage2_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_1.Name = "tabPage2_1";
            this.tabPage2_1.Size = new System.Drawing.Size(658, 289);
            this.tabPage2_1.TabIndex = 0;
            this.tabPage2_1.Text = "tabPage2_1";
            this.tabPage2_1.UseVisualStyleBackColor = true;
            // 
            // tabPage2_2
            // 
            this.tabPage2_2.Controls.Add(this.groupBox12);
            this.tabPage2_2.Controls.Add(this.groupBox13);
            this.tabPage2_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_2.Name = "tabPage2_2";
            this.tabPage2_2.Size = new System.Drawing.Size(658, 289);
            this.tabPage2_2.TabIndex = 1;
            this.tabPage2_2.Text = "tabPage2_2";
            this.tabPage2_2.UseVisualStyleBackColor = true;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(10, 383);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(190, 22);
            this.GbInitialization.TabIndex = 4;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Location = new System.Drawing.Point(3, 55);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(652, 75);
            this.groupBox10.TabIndex = 5;
            this.groupBox10.Text = "groupBox10";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.groupBox12.Controls.Add(this.pictureBox4);
            this.groupBox12.Controls.Add(this.pictureBox1);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.groupBox12.Controls.Add(this.pictureBox3);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.groupBox12.Controls.Add(this.pictureBox2);
            this.groupBox12.Location = new System.Drawing.Point(3, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(652, 101);
            this.groupBox12.TabIndex = 6;
            this.groupBox12.Text = "groupBox12";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.pictureBox29);
            this.groupBox13.Controls.Add(this.pictureBox28);
            this.groupBox13.Controls.Add(this.pictureBox30);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.pictureBox27);
            this.groupBox13.Controls.Add(this.pictureBox26);
            this.groupBox13.Controls.Add(this.pictureBox20);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.pictureBox9);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.pictureBox8);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Controls.Add(this.pictureBox7);
            this.groupBox13.Controls.Add(this.pictureBox6);
            this.groupBox13.Controls.Add(this.pictureBox5);
            this.groupBox13.Location = new System.Drawing.Point(3, 107);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(652, 179);
            this.groupBox13.TabIndex = 7;
            this.groupBox13.Text = "groupBox13";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(3, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(652, 49);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.Text = "groupBox9";
            // 
            // btdi1
            // 
            this.btdi1.Location = new System.Drawing.Point(10, 539);
            this.btdi1.Name = "btdi1";
            this.btdi1.Size = new System.Drawing.Size(190, 22);
            this.btdi1.TabIndex = 9;
            this.btdi1.Text = "btdi1";
            // 
            // btdi2
            // 
            this.btdi2.Location = new System.Drawing.Point(210, 539);
            this.btdi2.Name = "btdi2";
            this.btdi2.Size = new System.Drawing.Size(190, 22);
            this.btdi2.TabIndex = 10;
            this.btdi2.Text = "btdi2";
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(10, 565);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(190, 22);
            this.btoutcool.TabIndex = 11;
            this.btoutcool.Text = "btoutcool";
            this.btoutcool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // btoutfan1
            // 
            this.btoutfan1.Location = new System.Drawing.Point(210, 565);
            this.btoutfan1.Name = "btoutfan1";
            this.btoutfan1.Size = new System.Drawing.Size(190, 22);
            this.btoutfan1.TabIndex = 12;
            this.btoutfan1.Text = "btoutfan1";
            this.btoutfan1.Click += new System.EventHandler(this.btoutfan1_Click);
            // 
            // btoutfan2
            // 
            this.btoutfan2.Location = new System.Drawing.Point(410, 565);
            this.btoutfan2.Name = "btoutfan2";
            this.btoutfan2.Size = new System.Drawing.Size(190, 22);
            this.btoutfan2.TabIndex = 13;
            this.btoutfan2.Text = "btoutfan2";
            this.btoutfan2.Click += new System.EventHandler(this.btoutfan2_Click);
            // 
            // btoutfan3
            // 
            this.btoutfan3.Location = new System.Drawing.Point(10, 591);
            this.btoutfan3.Name = "btoutfan3";
            this.btoutfan3.Size = new System.Drawing.Size(190, 22);
            this.btoutfan3.TabIndex = 14;
            this.btoutfan3.Text = "btoutfan3";
            this.btoutfan3.Click += new System.EventHandler(this.btoutfan3_Click);
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(410, 539);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(190, 22);
            this.btoutheat.TabIndex = 15;
            this.btoutheat.Text = "btoutheat";
            this.btoutheat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(10, 695);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(190, 22);
            this.BtSynchronize.TabIndex = 16;
            this.BtSynchronize.Text = "BtSynchronize";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(410, 435);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(190, 22);
            this.CbBaudrate.TabIndex = 18;
            // 
            // CbInputsDI1regulationDI1
            // 
            this.CbInputsDI1regulationDI1.Location = new System.Drawing.Point(6, 6);
            this.CbInputsDI1regulationDI1.Name = "CbInputsDI1regulationDI1";
            this.CbInputsDI1regulationDI1.Size = new System.Drawing.Size(190, 22);
            this.CbInputsDI1regulationDI1.TabIndex = 19;
            // 
            // CbInputsDI1regulationDI2
            // 
            this.CbInputsDI1regulationDI2.Location = new System.Drawing.Point(206, 6);
            this.CbInputsDI1regulationDI2.Name = "CbInputsDI1regulationDI2";
            this.CbInputsDI1regulationDI2.Size = new System.Drawing.Size(190, 22);
            this.CbInputsDI1regulationDI2.TabIndex = 20;
            // 
            // CbInputsNormalStateDI1
            // 
            this.CbInputsNormalStateDI1.Location = new System.Drawing.Point(406, 6);
            this.CbInputsNormalStateDI1.Name = "CbInputsNormalStateDI1";
            this.CbInputsNormalStateDI1.Size = new System.Drawing.Size(190, 22);
            this.CbInputsNormalStateDI1.TabIndex = 21;
            // 
            // CbInputsNormalStateDI2
            // 
            this.CbInputsNormalStateDI2.Location = new System.Drawing.Point(6, 32);
            this.CbInputsNormalStateDI2.Name = "CbInputsNormalStateDI2";
            this.CbInputsNormalStateDI2.Size = new System.Drawing.Size(190, 22);
            this.CbInputsNormalStateDI2.TabIndex = 22;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(10, 435);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(190, 22);
            this.CbNewAddress.TabIndex = 23;
            // 
            // CbSerialPortSettingsParity
            // 
            this.CbSerialPortSettingsParity.Location = new System.Drawing.Point(6, 6);
            this.CbSerialPortSettingsParity.Name = "CbSerialPortSettingsParity";
            this.CbSerialPortSettingsParity.Size = new System.Drawing.Size(190, 22);
            this.CbSerialPortSettingsParity.TabIndex = 24;
            // 
            // CbSerialPortSettingsStopBits
            // 
            this.CbSerialPortSettingsStopBits.Location = new System.Drawing.Point(206, 6);
            this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
            this.CbSerialPortSettingsStopBits.Size = new System.Drawing.Size(190, 22);
            this.CbSerialPortSettingsStopBits.TabIndex = 25;
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(410, 643);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(190, 22);
            this.CbSynchronizeDay.TabIndex = 26;
            // 
            // Chb_ControllerSettings_CoolOnly_Disable
            // 
            this.Chb_ControllerSettings_CoolOnly_Disable.Location = new System.Drawing.Point(206, 136);
            this.Chb_ControllerSettings_CoolOnly_Disable.Name = "Chb_ControllerSettings_CoolOnly_Disable";
            this.Chb_ControllerSettings_CoolOnly_Disable.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_CoolOnly_Disable.TabIndex = 27;
            this.Chb_ControllerSettings_CoolOnly_Disable.Text = "Chb_ControllerSettings_CoolOnly_Disable";
            // 
            // Chb_ControllerSettings_CoolOnly_Enable
            // 
            this.Chb_ControllerSettings_CoolOnly_Enable.Location = new System.Drawing.Point(6, 136);
            this.Chb_ControllerSettings_CoolOnly_Enable.Name = "Chb_ControllerSettings_CoolOnly_Enable";
            this.Chb_ControllerSettings_CoolOnly_Enable.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_CoolOnly_Enable.TabIndex = 28;
            this.Chb_ControllerSettings_CoolOnly_Enable.Text = "Chb_ControllerSettings_CoolOnly_Enable";
            // 
            // Chb_ControllerSettings_HeatOnly_Disable
            // 
            this.Chb_ControllerSettings_HeatOnly_Disable.Location = new System.Drawing.Point(406, 110);
            this.Chb_ControllerSettings_HeatOnly_Disable.Name = "Chb_ControllerSettings_HeatOnly_Disable";
            this.Chb_ControllerSettings_HeatOnly_Disable.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_HeatOnly_Disable.TabIndex = 29;
            this.Chb_ControllerSettings_HeatOnly_Disable.Text = "Chb_ControllerSettings_HeatOnly_Disable";
            // 
            // Chb_ControllerSettings_HeatOnly_Enable
            // 
            this.Chb_ControllerSettings_HeatOnly_Enable.Location = new System.Drawing.Point(206, 110);
            this.Chb_ControllerSettings_HeatOnly_Enable.Name = "Chb_ControllerSettings_HeatOnly_Enable";
            this.Chb_ControllerSettings_HeatOnly_Enable.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_HeatOnly_Enable.TabIndex = 30;
            this.Chb_ControllerSettings_HeatOnly_Enable.Text = "Chb_ControllerSettings_HeatOnly_Enable";
            // 
            // Chb_ControllerSettings_regulationtemp_External
            // 
            this.Chb_ControllerSettings_regulationtemp_External.Location = new System.Drawing.Point(6, 6);
            this.Chb_ControllerSettings_regulationtemp_External.Name = "Chb_ControllerSettings_regulationtemp_External";
            this.Chb_ControllerSettings_regulationtemp_External.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_regulationtemp_External.TabIndex = 31;
            this.Chb_ControllerSettings_regulationtemp_External.Text = "Chb_ControllerSettings_regulationtemp_External";
            // 
            // Chb_ControllerSettings_regulationtemp_Internal
            // 
            this.Chb_ControllerSettings_regulationtemp_Internal.Location = new System.Drawing.Point(206, 6);
            this.Chb_ControllerSettings_regulationtemp_Internal.Name = "Chb_ControllerSettings_regulationtemp_Internal";
            this.Chb_ControllerSettings_regulationtemp_Internal.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_regulationtemp_Internal.TabIndex = 32;
            this.Chb_ControllerSettings_regulationtemp_Internal.Text = "Chb_ControllerSettings_regulationtemp_Internal";
            // 
            // Chb_ControllerSettings_RegulationType_PI
            // 
            this.Chb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(406, 84);
            this.Chb_ControllerSettings_RegulationType_PI.Name = "Chb_ControllerSettings_RegulationType_PI";
            this.Chb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_RegulationType_PI.TabIndex = 33;
            this.Chb_ControllerSettings_RegulationType_PI.Text = "Chb_ControllerSettings_RegulationType_PI";
            // 
            // Chb_ControllerSettings_Valvepolarity_NO
            // 
            this.Chb_ControllerSettings_Valvepolarity_NO.Location = new System.Drawing.Point(406, 58);
            this.Chb_ControllerSettings_Valvepolarity_NO.Name = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_Valvepolarity_NO.TabIndex = 38;
            this.Chb_ControllerSettings_Valvepolarity_NO.Text = "Chb_ControllerSettings_Valvepolarity_NO";
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(190, 22);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 49;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(190, 22);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 50;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(190, 22);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 51;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(406, 19);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(190, 22);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 52;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(406, 19);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(190, 22);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 53;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(206, 19);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(190, 22);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 54;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(206, 45);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(190, 22);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 55;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(206, 19);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(190, 22);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 56;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            // 
            // ChbManualOverCool
            // 
            this.ChbManualOverCool.Location = new System.Drawing.Point(406, 6);
            this.ChbManualOverCool.Name = "ChbManualOverCool";
            this.ChbManualOverCool.Size = new System.Drawing.Size(190, 22);
            this.ChbManualOverCool.TabIndex = 67;
            this.ChbManualOverCool.Text = "ChbManualOverCool";
            // 
            // ChbManualOverheat
            // 
            this.ChbManualOverheat.Location = new System.Drawing.Point(6, 6);
            this.ChbManualOverheat.Name = "ChbManualOverheat";
            this.ChbManualOverheat.Size = new System.Drawing.Size(190, 22);
            this.ChbManualOverheat.TabIndex = 68;
            this.ChbManualOverheat.Text = "ChbManualOverheat";
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(210, 617);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(190, 22);
            this.ChbSynchronizePCTime.TabIndex = 69;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(210, 435);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(190, 22);
            this.LbBaudrate.TabIndex = 70;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = false;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(10, 409);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(190, 22);
            this.LbFirmware.TabIndex = 71;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = false;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(210, 383);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(190, 22);
            this.LbModul.TabIndex = 72;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = false;
            // 
            // LbOutInfo
            // 
            this.LbOutInfo.Location = new System.Drawing.Point(410, 695);
            this.LbOutInfo.Name = "LbOutInfo";
            this.LbOutInfo.Size = new System.Drawing.Size(190, 22);
            this.LbOutInfo.TabIndex = 73;
            this.LbOutInfo.Text = "LbOutInfo";
            this.LbOutInfo.AutoSize = false;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(210, 721);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(190, 22);
            this.PbMaxSize.TabIndex = 74;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(10, 721);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(190, 22);
            this.PbMinSize.TabIndex = 75;
            // 
            // PbOutInfo
            // 
            this.PbOutInfo.Location = new System.Drawing.Point(210, 695);
            this.PbOutInfo.Name = "PbOutInfo";
            this.PbOutInfo.Size = new System.Drawing.Size(190, 22);
            this.PbOutInfo.TabIndex = 76;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(406, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(190, 22);
            this.pictureBox1.TabIndex = 77;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 71);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(190, 22);
            this.pictureBox2.TabIndex = 78;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(206, 71);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(190, 22);
            this.pictureBox20.TabIndex = 79;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(6, 71);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(190, 22);
            this.pictureBox26.TabIndex = 80;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(406, 45);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(190, 22);
            this.pictureBox27.TabIndex = 81;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(406, 19);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(190, 22);
            this.pictureBox28.TabIndex = 82;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(206, 19);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(190, 22);
            this.pictureBox29.TabIndex = 83;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(206, 45);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(190, 22);
            this.pictureBox3.TabIndex = 84;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(6, 45);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(190, 22);
            this.pictureBox30.TabIndex = 85;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(206, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(190, 22);
            this.pictureBox4.TabIndex = 86;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(6, 149);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(190, 22);
            this.pictureBox5.TabIndex = 87;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(406, 123);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(190, 22);
            this.pictureBox6.TabIndex = 88;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(206, 123);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(190, 22);
            this.pictureBox7.TabIndex = 89;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(406, 97);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(190, 22);
            this.pictureBox8.TabIndex = 90;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(6, 97);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(190, 22);
            this.pictureBox9.TabIndex = 91;
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 32);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(190, 22);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 92;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 84);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(190, 22);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 93;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(206, 32);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(190, 22);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 94;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            // 
            // Rb_ControllerSettings_ValveExcercise_ON
            // 
            this.Rb_ControllerSettings_ValveExcercise_ON.Location = new System.Drawing.Point(6, 58);
            this.Rb_ControllerSettings_ValveExcercise_ON.Name = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.Size = new System.Drawing.Size(190, 22);
            this.Rb_ControllerSettings_ValveExcercise_ON.TabIndex = 95;
            this.Rb_ControllerSettings_ValveExcercise_ON.Text = "Rb_ControllerSettings_ValveExcercise_ON";
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(206, 97);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(190, 22);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 96;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(190, 22);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 97;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(190, 22);
            this.Rb_PresenceMode_SET_Day.TabIndex = 98;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(406, 71);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(190, 22);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 99;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(406, 45);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(190, 22);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 100;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(206, 45);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(190, 22);
            this.Rb_PresenceMode_SET_Night.TabIndex = 101;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 123);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(190, 22);
            this.Rb_PresenceMode_SET_Party.TabIndex = 102;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(190, 22);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 103;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            // 
            // RbPmResidential
            // 
            this.RbPmResidential.Location = new System.Drawing.Point(406, 6);
            this.RbPmResidential.Name = "RbPmResidential";
            this.RbPmResidential.Size = new System.Drawing.Size(190, 22);
            this.RbPmResidential.TabIndex = 104;
            this.RbPmResidential.Text = "RbPmResidential";
            // 
            // RbTcRelative
            // 
            this.RbTcRelative.Location = new System.Drawing.Point(406, 32);
            this.RbTcRelative.Name = "RbTcRelative";
            this.RbTcRelative.Size = new System.Drawing.Size(190, 22);
            this.RbTcRelative.TabIndex = 105;
            this.RbTcRelative.Text = "RbTcRelative";
            // 
            // RbValveExcerciseOff
            // 
            this.RbValveExcerciseOff.Location = new System.Drawing.Point(206, 58);
            this.RbValveExcerciseOff.Name = "RbValveExcerciseOff";
            this.RbValveExcerciseOff.Size = new System.Drawing.Size(190, 22);
            this.RbValveExcerciseOff.TabIndex = 106;
            this.RbValveExcerciseOff.Text = "RbValveExcerciseOff";
            // 
            // RegulationTypePI
            // 
            this.RegulationTypePI.Location = new System.Drawing.Point(6, 110);
            this.RegulationTypePI.Name = "RegulationTypePI";
            this.RegulationTypePI.Size = new System.Drawing.Size(190, 22);
            this.RegulationTypePI.TabIndex = 107;
            this.RegulationTypePI.Text = "RegulationTypePI";
            // 
            // ResetTempCorrectionDisable
            // 
            this.ResetTempCorrectionDisable.Location = new System.Drawing.Point(206, 84);
            this.ResetTempCorrectionDisable.Name = "ResetTempCorrectionDisable";
            this.ResetTempCorrectionDisable.Size = new System.Drawing.Size(190, 22);
            this.ResetTempCorrectionDisable.TabIndex = 108;
            this.ResetTempCorrectionDisable.Text = "ResetTempCorrectionDisable";
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(6, 162);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_Iconst.TabIndex = 110;
            // 
            // Tb_ControllerSettings_Pband
            // 
            this.Tb_ControllerSettings_Pband.Location = new System.Drawing.Point(406, 136);
            this.Tb_ControllerSettings_Pband.Name = "Tb_ControllerSettings_Pband";
            this.Tb_ControllerSettings_Pband.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_Pband.TabIndex = 111;
            // 
            // Tb_ControllerSettings_TempSensCorr
            // 
            this.Tb_ControllerSettings_TempSensCorr.Location = new System.Drawing.Point(406, 162);
            this.Tb_ControllerSettings_TempSensCorr.Name = "Tb_ControllerSettings_TempSensCorr";
            this.Tb_ControllerSettings_TempSensCorr.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_TempSensCorr.TabIndex = 115;
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(206, 162);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 117;
            // 
            // Tb_Outputs_ManualOverCool_Value
            // 
            this.Tb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(6, 32);
            this.Tb_Outputs_ManualOverCool_Value.Name = "Tb_Outputs_ManualOverCool_Value";
            this.Tb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(190, 22);
            this.Tb_Outputs_ManualOverCool_Value.TabIndex = 118;
            // 
            // Tb_Outputs_ManualOverHeat_Value
            // 
            this.Tb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(206, 6);
            this.Tb_Outputs_ManualOverHeat_Value.Name = "Tb_Outputs_ManualOverHeat_Value";
            this.Tb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(190, 22);
            this.Tb_Outputs_ManualOverHeat_Value.TabIndex = 119;
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(406, 58);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 120;
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(206, 84);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 121;
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(206, 58);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 122;
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 123;
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(206, 32);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 124;
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.SetDayCoolingTemp_Leave);
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.SetDayCoolingTemp_Enter);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 125;
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.TbSetDayHeatingTemp_Leave);
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.TbSetDayHeatingTemp_Enter);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 126;
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.TbSetDepressionCoolingTemp_Leave);
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.TbSetDepressionCoolingTemp_Enter);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(406, 6);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 127;
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.TbSetDepressionHeatingTemp_Leave);
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.TbSetDepressionHeatingTemp_Enter);
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(406, 32);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 128;
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.TbSetNightCoolingTemp_Leave);
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.TbSetNightCoolingTemp_Enter);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(206, 6);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 129;
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.TbSetNightHeatingTemp_Leave);
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.TbSetNightHeatingTemp_Enter);
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 130;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(410, 513);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(190, 22);
            this.TbActMode.TabIndex = 131;
            // 
            // TbActTemp
            // 
            this.TbActTemp.Location = new System.Drawing.Point(10, 461);
            this.TbActTemp.Name = "TbActTemp";
            this.TbActTemp.Size = new System.Drawing.Size(190, 22);
            this.TbActTemp.TabIndex = 132;
            // 
            // TbActualRH
            // 
            this.TbActualRH.Location = new System.Drawing.Point(210, 513);
            this.TbActualRH.Name = "TbActualRH";
            this.TbActualRH.Size = new System.Drawing.Size(190, 22);
            this.TbActualRH.TabIndex = 133;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(410, 409);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(190, 22);
            this.TbAddress.TabIndex = 134;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(210, 409);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(190, 22);
            this.TbFirmwareHex.TabIndex = 135;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(410, 383);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(190, 22);
            this.TbModulHexa.TabIndex = 140;
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(10, 513);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(190, 22);
            this.TbOutsideTemp.TabIndex = 141;
            // 
            // TbPIDCool
            // 
            this.TbPIDCool.Location = new System.Drawing.Point(210, 487);
            this.TbPIDCool.Name = "TbPIDCool";
            this.TbPIDCool.Size = new System.Drawing.Size(190, 22);
            this.TbPIDCool.TabIndex = 142;
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(10, 487);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(190, 22);
            this.TbPIDHeat.TabIndex = 143;
            // 
            // TbRTCDate
            // 
            this.TbRTCDate.Location = new System.Drawing.Point(10, 617);
            this.TbRTCDate.Name = "TbRTCDate";
            this.TbRTCDate.Size = new System.Drawing.Size(190, 22);
            this.TbRTCDate.TabIndex = 144;
            // 
            // TbRTCDay
            // 
            this.TbRTCDay.Location = new System.Drawing.Point(410, 591);
            this.TbRTCDay.Name = "TbRTCDay";
            this.TbRTCDay.Size = new System.Drawing.Size(190, 22);
            this.TbRTCDay.TabIndex = 145;
            // 
            // TbRTCTime
            // 
            this.TbRTCTime.Location = new System.Drawing.Point(210, 591);
            this.TbRTCTime.Name = "TbRTCTime";
            this.TbRTCTime.Size = new System.Drawing.Size(190, 22);
            this.TbRTCTime.TabIndex = 146;
            // 
            // TbSetptCool
            // 
            this.TbSetptCool.Location = new System.Drawing.Point(410, 461);
            this.TbSetptCool.Name = "TbSetptCool";
            this.TbSetptCool.Size = new System.Drawing.Size(190, 22);
            this.TbSetptCool.TabIndex = 152;
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(210, 461);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(190, 22);
            this.TbSetptHeat.TabIndex = 153;
            // 
            // TbSetTempCorr
            // 
            this.TbSetTempCorr.Location = new System.Drawing.Point(410, 487);
            this.TbSetTempCorr.Name = "TbSetTempCorr";
            this.TbSetTempCorr.Size = new System.Drawing.Size(190, 22);
            this.TbSetTempCorr.TabIndex = 154;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(10, 669);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeDaynumber.TabIndex = 155;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(410, 617);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeHour.TabIndex = 156;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(10, 643);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeMinute.TabIndex = 157;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(210, 669);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeMonth.TabIndex = 158;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(210, 643);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeSeconds.TabIndex = 159;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(410, 669);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeYear.TabIndex = 160;
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // serialPort1
            // 
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // Form_id_0335_fw_0201
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(720, 775);
            this.PnContent.Controls.Add(this.tabControl1);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.LbModul);
            this.PnContent.Controls.Add(this.TbModulHexa);
            this.PnContent.Controls.Add(this.LbFirmware);
            this.PnContent.Controls.Add(this.TbFirmwareHex);
            this.PnContent.Controls.Add(this.TbAddress);
            this.PnContent.Controls.Add(this.CbNewAddress);
            this.PnContent.Controls.Add(this.LbBaudrate);
            this.PnContent.Controls.Add(this.CbBaudrate);
            this.PnContent.Controls.Add(this.TbActTemp);
            this.PnContent.Controls.Add(this.TbSetptHeat);
            this.PnContent.Controls.Add(this.TbSetptCool);
            this.PnContent.Controls.Add(this.TbPIDHeat);
            this.PnContent.Controls.Add(this.TbPIDCool);
            this.PnContent.Controls.Add(this.TbSetTempCorr);
            this.PnContent.Controls.Add(this.TbOutsideTemp);
            this.PnContent.Controls.Add(this.TbActualRH);
            this.PnContent.Controls.Add(this.TbActMode);
            this.PnContent.Controls.Add(this.btdi1);
            this.PnContent.Controls.Add(this.btdi2);
            this.PnContent.Controls.Add(this.btoutheat);
            this.PnContent.Controls.Add(this.btoutcool);
            this.PnContent.Controls.Add(this.btoutfan1);
            this.PnContent.Controls.Add(this.btoutfan2);
            this.PnContent.Controls.Add(this.btoutfan3);
            this.PnContent.Controls.Add(this.TbRTCTime);
            this.PnContent.Controls.Add(this.TbRTCDay);
            this.PnContent.Controls.Add(this.TbRTCDate);
            this.PnContent.Controls.Add(this.ChbSynchronizePCTime);
            this.PnContent.Controls.Add(this.TbSynchronizeHour);
            this.PnContent.Controls.Add(this.TbSynchronizeMinute);
            this.PnContent.Controls.Add(this.TbSynchronizeSeconds);
            this.PnContent.Controls.Add(this.CbSynchronizeDay);
            this.PnContent.Controls.Add(this.TbSynchronizeDaynumber);
            this.PnContent.Controls.Add(this.TbSynchronizeMonth);
            this.PnContent.Controls.Add(this.TbSynchronizeYear);
            this.PnContent.Controls.Add(this.BtSynchronize);
            this.PnContent.Controls.Add(this.PbOutInfo);
            this.PnContent.Controls.Add(this.LbOutInfo);
            this.PnContent.Controls.Add(this.PbMinSize);
            this.PnContent.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_id_0335_fw_0201";
            this.Text = "Form_id_0335_fw_0201";
            this.Load += new System.EventHandler(this.FormUC230_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUC230_FormClosing);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUC230_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1_1;
        private System.Windows.Forms.TabPage tabPage1_2;
        private System.Windows.Forms.TabPage tabPage1_3;
        private System.Windows.Forms.TabPage tabPage1_4;
        private System.Windows.Forms.TabPage tabPage1_5;
        private System.Windows.Forms.TabPage tabPage1_6;
        private System.Windows.Forms.TabPage tabPage2_1;
        private System.Windows.Forms.TabPage tabPage2_2;
        private System.Windows.Forms.Button btdi1;
        private System.Windows.Forms.Button btdi2;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutfan3;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI1;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI2;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI1;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI2;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsParity;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsStopBits;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_CoolOnly_Disable;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_CoolOnly_Enable;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_HeatOnly_Disable;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_HeatOnly_Enable;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_regulationtemp_External;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_regulationtemp_Internal;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Valvepolarity_NO;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox ChbManualOverCool;
        private System.Windows.Forms.CheckBox ChbManualOverheat;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbOutInfo;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbOutInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExcercise_ON;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton RbPmResidential;
        private System.Windows.Forms.RadioButton RbTcRelative;
        private System.Windows.Forms.RadioButton RbValveExcerciseOff;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.CheckBox RegulationTypePI;
        private System.Windows.Forms.CheckBox ResetTempCorrectionDisable;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Pband;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTempCorrection;
        private System.Windows.Forms.TextBox TbActMode;
        private System.Windows.Forms.TextBox TbActTemp;
        private System.Windows.Forms.TextBox TbActualRH;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.TextBox TbPIDCool;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbRTCDate;
        private System.Windows.Forms.TextBox TbRTCDay;
        private System.Windows.Forms.TextBox TbRTCTime;
        private System.Windows.Forms.TextBox TbSetptCool;
        private System.Windows.Forms.TextBox TbSetptHeat;
        private System.Windows.Forms.TextBox TbSetTempCorr;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
    }
}
