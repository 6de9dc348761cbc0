namespace Caldelio
{
    partial class Form_id_0337_fw_0209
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
            this.tabPage1_7 = new System.Windows.Forms.TabPage();
            this.tabPage1_8 = new System.Windows.Forms.TabPage();
            this.tabPage1_9 = new System.Windows.Forms.TabPage();
            this.tabPage2_1 = new System.Windows.Forms.TabPage();
            this.tabPage2_2 = new System.Windows.Forms.TabPage();
            this.btdi1 = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.Cb_Backlight_Afterglow = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_Knob = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_LCD = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_Mode = new System.Windows.Forms.ComboBox();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_StopBits = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.Chb_ControllerSettings_RegulationType_ONOFF = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Humidity = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_RegulationTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Temp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Tempcorr = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualOverHeat = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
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
            this.PictureEepromWrite = new System.Windows.Forms.PictureBox();
            this.Rb_ControllerSettings_ControllerType_FloorController = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_DIFunction_Window = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TracingRegulation_ON = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExercise_On = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NO = new System.Windows.Forms.RadioButton();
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
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Tb_Backlight_KNOBAfterglow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBIntensityHight = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBIntensityLow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDAfterglow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDIntensityHight = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDIntensityLow = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_LongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_OutTempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_PBand = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_ShowTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TemperatureStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxExternalTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxTracingExternalTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.TbActRH = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.TbDate = new System.Windows.Forms.TextBox();
            this.TbDay = new System.Windows.Forms.TextBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbRHCorr = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.TbTime = new System.Windows.Forms.TextBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PnContent = new System.Windows.Forms.Panel();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.GbActualValues = new System.Windows.Forms.GroupBox();
            this.GbDigitalInputs = new System.Windows.Forms.GroupBox();
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.GbRTC = new System.Windows.Forms.GroupBox();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.LbPIDHeat = new System.Windows.Forms.Label();
            this.LbSetpointHeat = new System.Windows.Forms.Label();
            this.LbActualTemp = new System.Windows.Forms.Label();
            this.LbOutsideTemp = new System.Windows.Forms.Label();
            this.LbActualMode = new System.Windows.Forms.Label();
            this.LbSetTempCorr = new System.Windows.Forms.Label();
            this.LbActualRH = new System.Windows.Forms.Label();
            this.LbPresence = new System.Windows.Forms.Label();
            this.LbHeat = new System.Windows.Forms.Label();
            this.LbTime = new System.Windows.Forms.Label();
            this.LbDay = new System.Windows.Forms.Label();
            this.LbDate = new System.Windows.Forms.Label();
            this.LbSynchronizeTime = new System.Windows.Forms.Label();
            this.LbSynchronizeDay = new System.Windows.Forms.Label();
            this.LbSynchronizeDate = new System.Windows.Forms.Label();
            this.GbEditModesInstant = new System.Windows.Forms.GroupBox();
            this.GbEditModesSuperLong = new System.Windows.Forms.GroupBox();
            this.GbEditModesLong = new System.Windows.Forms.GroupBox();
            this.GbEditModesQuickSuperLong = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValveExercise = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValvePolarity = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTracingRegulation = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsRegulationType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsResetTempCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsDIFunction = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsControllerType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsShowMode = new System.Windows.Forms.GroupBox();
            this.LbQuickEditMode = new System.Windows.Forms.Label();
            this.LbShowTime = new System.Windows.Forms.Label();
            this.LbLongPushTime = new System.Windows.Forms.Label();
            this.LbSuperLongPushTime = new System.Windows.Forms.Label();
            this.LbPBand = new System.Windows.Forms.Label();
            this.LbIconst = new System.Windows.Forms.Label();
            this.LbTimeSchedStep = new System.Windows.Forms.Label();
            this.LbEditReturnTime = new System.Windows.Forms.Label();
            this.LbTemperatureStep = new System.Windows.Forms.Label();
            this.LbTempSensorCorr = new System.Windows.Forms.Label();
            this.LbOutTempSensorCorr = new System.Windows.Forms.Label();
            this.LbSetTempCorrection = new System.Windows.Forms.Label();
            this.LbSetDayHeatingTemp = new System.Windows.Forms.Label();
            this.LbSetNightHeatingTemp = new System.Windows.Forms.Label();
            this.LbSetDepressionHeatingTemp = new System.Windows.Forms.Label();
            this.LbMinRelativeTempCorrection = new System.Windows.Forms.Label();
            this.LbMaxRelativeTempCorrection = new System.Windows.Forms.Label();
            this.LbMinUserSettingsTemp = new System.Windows.Forms.Label();
            this.LbMaxUserSettingsTemp = new System.Windows.Forms.Label();
            this.LbMaxExternalTemp = new System.Windows.Forms.Label();
            this.LbMaxTracingExternalTemp = new System.Windows.Forms.Label();
            this.GbInputsDI1 = new System.Windows.Forms.GroupBox();
            this.LbOutputsManualOverHeatUnit = new System.Windows.Forms.Label();
            this.LbParity = new System.Windows.Forms.Label();
            this.LbStopBits = new System.Windows.Forms.Label();
            this.GbBacklightMode = new System.Windows.Forms.GroupBox();
            this.GbBacklightLCD = new System.Windows.Forms.GroupBox();
            this.GbBacklightKnob = new System.Windows.Forms.GroupBox();
            this.LbBacklightMode = new System.Windows.Forms.Label();
            this.LbBacklightLCD = new System.Windows.Forms.Label();
            this.LbBacklightKnob = new System.Windows.Forms.Label();
            this.LbBacklightAfterglow = new System.Windows.Forms.Label();
            this.LbLCDIntensityHight = new System.Windows.Forms.Label();
            this.LbLCDIntensityLow = new System.Windows.Forms.Label();
            this.LbLCDAfterglow = new System.Windows.Forms.Label();
            this.LbKNOBIntensityHight = new System.Windows.Forms.Label();
            this.LbKNOBIntensityLow = new System.Windows.Forms.Label();
            this.LbKNOBAfterglow = new System.Windows.Forms.Label();
            this.LbRHCorr = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.GbSettings.SuspendLayout();
            this.GbActualValues.SuspendLayout();
            this.GbDigitalInputs.SuspendLayout();
            this.GbDigitalOutputs.SuspendLayout();
            this.GbRTC.SuspendLayout();
            this.tabPage1_1.SuspendLayout();
            this.tabPage2_1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage2_2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabPage1_2.SuspendLayout();
            this.GbEditModesInstant.SuspendLayout();
            this.GbEditModesSuperLong.SuspendLayout();
            this.GbEditModesLong.SuspendLayout();
            this.GbEditModesQuickSuperLong.SuspendLayout();
            this.tabPage1_3.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsValveExercise.SuspendLayout();
            this.GbControllerSettingsValvePolarity.SuspendLayout();
            this.GbControllerSettingsTracingRegulation.SuspendLayout();
            this.GbControllerSettingsRegulationType.SuspendLayout();
            this.GbControllerSettingsResetTempCorrection.SuspendLayout();
            this.GbControllerSettingsDIFunction.SuspendLayout();
            this.GbControllerSettingsControllerType.SuspendLayout();
            this.GbControllerSettingsShowMode.SuspendLayout();
            this.tabPage1_4.SuspendLayout();
            this.tabPage1_5.SuspendLayout();
            this.GbInputsDI1.SuspendLayout();
            this.tabPage1_6.SuspendLayout();
            this.tabPage1_7.SuspendLayout();
            this.tabPage1_8.SuspendLayout();
            this.GbBacklightMode.SuspendLayout();
            this.GbBacklightLCD.SuspendLayout();
            this.GbBacklightKnob.SuspendLayout();
            this.tabPage1_9.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeScheduleToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(840, 24);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 640);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(840, 22);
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
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Controls.Add(this.GbSettings);
            this.PnContent.Controls.Add(this.GbActualValues);
            this.PnContent.Controls.Add(this.GbDigitalInputs);
            this.PnContent.Controls.Add(this.GbDigitalOutputs);
            this.PnContent.Controls.Add(this.GbRTC);
            this.PnContent.Controls.Add(this.tabControl1);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Location = new System.Drawing.Point(0, 24);
            this.PnContent.Name = "PnContent";
            this.PnContent.Size = new System.Drawing.Size(840, 616);
            this.PnContent.TabIndex = 401;
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add(this.LbModul);
            this.GbSettings.Controls.Add(this.TbModulHexa);
            this.GbSettings.Controls.Add(this.LbFirmware);
            this.GbSettings.Controls.Add(this.TbFirmwareHex);
            this.GbSettings.Controls.Add(this.LbAddress);
            this.GbSettings.Controls.Add(this.TbAddress);
            this.GbSettings.Controls.Add(this.LbNewAddress);
            this.GbSettings.Controls.Add(this.CbNewAddress);
            this.GbSettings.Controls.Add(this.LbBaudrate);
            this.GbSettings.Controls.Add(this.CbBaudrate);
            this.GbSettings.Location = new System.Drawing.Point(3, 3);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(146, 136);
            this.GbSettings.TabIndex = 402;
            this.GbSettings.Text = "Settings";
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(65, 13);
            this.LbModul.TabIndex = 50;
            this.LbModul.Text = "Module id:";
            this.LbModul.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(72, 16);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(64, 20);
            this.TbModulHexa.TabIndex = 121;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(6, 43);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(58, 13);
            this.LbFirmware.TabIndex = 49;
            this.LbFirmware.Text = "Firmware:";
            this.LbFirmware.AutoSize = true;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(72, 40);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(64, 20);
            this.TbFirmwareHex.TabIndex = 120;
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Location = new System.Drawing.Point(6, 67);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(52, 13);
            this.LbAddress.TabIndex = 403;
            this.LbAddress.Text = "Address:";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(72, 64);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(64, 20);
            this.TbAddress.TabIndex = 117;
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Location = new System.Drawing.Point(6, 91);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(77, 13);
            this.LbNewAddress.TabIndex = 404;
            this.LbNewAddress.Text = "New address:";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(72, 88);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(64, 21);
            this.CbNewAddress.TabIndex = 21;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(6, 115);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(58, 13);
            this.LbBaudrate.TabIndex = 48;
            this.LbBaudrate.Text = "Baudrate:";
            this.LbBaudrate.AutoSize = true;
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(72, 112);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(64, 21);
            this.CbBaudrate.TabIndex = 20;
            // 
            // GbActualValues
            // 
            this.GbActualValues.Controls.Add(this.LbPIDHeat);
            this.GbActualValues.Controls.Add(this.TbPIDHeat);
            this.GbActualValues.Controls.Add(this.LbSetpointHeat);
            this.GbActualValues.Controls.Add(this.textBox19);
            this.GbActualValues.Controls.Add(this.LbActualTemp);
            this.GbActualValues.Controls.Add(this.textBox23);
            this.GbActualValues.Controls.Add(this.LbOutsideTemp);
            this.GbActualValues.Controls.Add(this.textBox24);
            this.GbActualValues.Controls.Add(this.LbActualMode);
            this.GbActualValues.Controls.Add(this.textBox42);
            this.GbActualValues.Controls.Add(this.LbSetTempCorr);
            this.GbActualValues.Controls.Add(this.textBox36);
            this.GbActualValues.Controls.Add(this.LbActualRH);
            this.GbActualValues.Controls.Add(this.TbActRH);
            this.GbActualValues.Location = new System.Drawing.Point(3, 143);
            this.GbActualValues.Name = "GbActualValues";
            this.GbActualValues.Size = new System.Drawing.Size(146, 190);
            this.GbActualValues.TabIndex = 405;
            this.GbActualValues.Text = "Actual values";
            // 
            // LbPIDHeat
            // 
            this.LbPIDHeat.AutoSize = true;
            this.LbPIDHeat.Location = new System.Drawing.Point(6, 19);
            this.LbPIDHeat.Name = "LbPIDHeat";
            this.LbPIDHeat.Size = new System.Drawing.Size(52, 13);
            this.LbPIDHeat.TabIndex = 406;
            this.LbPIDHeat.Text = "PID heat";
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(78, 16);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(62, 20);
            this.TbPIDHeat.TabIndex = 122;
            // 
            // LbSetpointHeat
            // 
            this.LbSetpointHeat.AutoSize = true;
            this.LbSetpointHeat.Location = new System.Drawing.Point(6, 43);
            this.LbSetpointHeat.Name = "LbSetpointHeat";
            this.LbSetpointHeat.Size = new System.Drawing.Size(65, 13);
            this.LbSetpointHeat.TabIndex = 407;
            this.LbSetpointHeat.Text = "Setp. heat";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(78, 40);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(62, 20);
            this.textBox19.TabIndex = 131;
            // 
            // LbActualTemp
            // 
            this.LbActualTemp.AutoSize = true;
            this.LbActualTemp.Location = new System.Drawing.Point(6, 67);
            this.LbActualTemp.Name = "LbActualTemp";
            this.LbActualTemp.Size = new System.Drawing.Size(58, 13);
            this.LbActualTemp.TabIndex = 408;
            this.LbActualTemp.Text = "Act. temp";
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(78, 64);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(62, 20);
            this.textBox23.TabIndex = 132;
            // 
            // LbOutsideTemp
            // 
            this.LbOutsideTemp.AutoSize = true;
            this.LbOutsideTemp.Location = new System.Drawing.Point(6, 91);
            this.LbOutsideTemp.Name = "LbOutsideTemp";
            this.LbOutsideTemp.Size = new System.Drawing.Size(77, 13);
            this.LbOutsideTemp.TabIndex = 409;
            this.LbOutsideTemp.Text = "Outside temp";
            // 
            // textBox24
            // 
            this.textBox24.Location = new System.Drawing.Point(78, 88);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(62, 20);
            this.textBox24.TabIndex = 133;
            // 
            // LbActualMode
            // 
            this.LbActualMode.AutoSize = true;
            this.LbActualMode.Location = new System.Drawing.Point(6, 115);
            this.LbActualMode.Name = "LbActualMode";
            this.LbActualMode.Size = new System.Drawing.Size(71, 13);
            this.LbActualMode.TabIndex = 410;
            this.LbActualMode.Text = "Actual mode";
            // 
            // textBox42
            // 
            this.textBox42.Location = new System.Drawing.Point(78, 112);
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(62, 20);
            this.textBox42.TabIndex = 135;
            // 
            // LbSetTempCorr
            // 
            this.LbSetTempCorr.AutoSize = true;
            this.LbSetTempCorr.Location = new System.Drawing.Point(6, 139);
            this.LbSetTempCorr.Name = "LbSetTempCorr";
            this.LbSetTempCorr.Size = new System.Drawing.Size(83, 13);
            this.LbSetTempCorr.TabIndex = 411;
            this.LbSetTempCorr.Text = "Set temp corr";
            // 
            // textBox36
            // 
            this.textBox36.Location = new System.Drawing.Point(78, 136);
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new System.Drawing.Size(62, 20);
            this.textBox36.TabIndex = 134;
            // 
            // LbActualRH
            // 
            this.LbActualRH.AutoSize = true;
            this.LbActualRH.Location = new System.Drawing.Point(6, 163);
            this.LbActualRH.Name = "LbActualRH";
            this.LbActualRH.Size = new System.Drawing.Size(46, 13);
            this.LbActualRH.TabIndex = 412;
            this.LbActualRH.Text = "Act. RH";
            // 
            // TbActRH
            // 
            this.TbActRH.Location = new System.Drawing.Point(78, 160);
            this.TbActRH.Name = "TbActRH";
            this.TbActRH.Size = new System.Drawing.Size(62, 20);
            this.TbActRH.TabIndex = 116;
            // 
            // GbDigitalInputs
            // 
            this.GbDigitalInputs.Controls.Add(this.LbPresence);
            this.GbDigitalInputs.Controls.Add(this.btdi1);
            this.GbDigitalInputs.Location = new System.Drawing.Point(3, 337);
            this.GbDigitalInputs.Name = "GbDigitalInputs";
            this.GbDigitalInputs.Size = new System.Drawing.Size(146, 48);
            this.GbDigitalInputs.TabIndex = 413;
            this.GbDigitalInputs.Text = "Digital inputs";
            // 
            // LbPresence
            // 
            this.LbPresence.AutoSize = true;
            this.LbPresence.Location = new System.Drawing.Point(6, 20);
            this.LbPresence.Name = "LbPresence";
            this.LbPresence.Size = new System.Drawing.Size(52, 13);
            this.LbPresence.TabIndex = 414;
            this.LbPresence.Text = "Presence";
            // 
            // btdi1
            // 
            this.btdi1.Location = new System.Drawing.Point(72, 15);
            this.btdi1.Name = "btdi1";
            this.btdi1.Size = new System.Drawing.Size(64, 23);
            this.btdi1.TabIndex = 9;
            this.btdi1.Text = "DI1";
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.Controls.Add(this.LbHeat);
            this.GbDigitalOutputs.Controls.Add(this.btoutheat);
            this.GbDigitalOutputs.Location = new System.Drawing.Point(3, 389);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(146, 48);
            this.GbDigitalOutputs.TabIndex = 415;
            this.GbDigitalOutputs.Text = "Digital outputs";
            // 
            // LbHeat
            // 
            this.LbHeat.AutoSize = true;
            this.LbHeat.Location = new System.Drawing.Point(6, 20);
            this.LbHeat.Name = "LbHeat";
            this.LbHeat.Size = new System.Drawing.Size(27, 13);
            this.LbHeat.TabIndex = 416;
            this.LbHeat.Text = "Heat";
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(72, 15);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(64, 23);
            this.btoutheat.TabIndex = 10;
            this.btoutheat.Text = "DO Heat";
            // 
            // GbRTC
            // 
            this.GbRTC.Controls.Add(this.LbTime);
            this.GbRTC.Controls.Add(this.TbTime);
            this.GbRTC.Controls.Add(this.LbDay);
            this.GbRTC.Controls.Add(this.TbDay);
            this.GbRTC.Controls.Add(this.LbDate);
            this.GbRTC.Controls.Add(this.TbDate);
            this.GbRTC.Controls.Add(this.ChbSynchronizePCTime);
            this.GbRTC.Controls.Add(this.LbSynchronizeTime);
            this.GbRTC.Controls.Add(this.TbSynchronizeHour);
            this.GbRTC.Controls.Add(this.TbSynchronizeMinute);
            this.GbRTC.Controls.Add(this.TbSynchronizeSeconds);
            this.GbRTC.Controls.Add(this.LbSynchronizeDay);
            this.GbRTC.Controls.Add(this.CbSynchronizeDay);
            this.GbRTC.Controls.Add(this.LbSynchronizeDate);
            this.GbRTC.Controls.Add(this.TbSynchronizeDaynumber);
            this.GbRTC.Controls.Add(this.TbSynchronizeMonth);
            this.GbRTC.Controls.Add(this.TbSynchronizeYear);
            this.GbRTC.Controls.Add(this.PictureEepromWrite);
            this.GbRTC.Controls.Add(this.PbMinSize);
            this.GbRTC.Controls.Add(this.PbMaxSize);
            this.GbRTC.Location = new System.Drawing.Point(3, 441);
            this.GbRTC.Name = "GbRTC";
            this.GbRTC.Size = new System.Drawing.Size(146, 220);
            this.GbRTC.TabIndex = 417;
            this.GbRTC.Text = "RTC";
            // 
            // LbTime
            // 
            this.LbTime.AutoSize = true;
            this.LbTime.Location = new System.Drawing.Point(6, 19);
            this.LbTime.Name = "LbTime";
            this.LbTime.Size = new System.Drawing.Size(34, 13);
            this.LbTime.TabIndex = 418;
            this.LbTime.Text = "Time:";
            // 
            // TbTime
            // 
            this.TbTime.Location = new System.Drawing.Point(40, 16);
            this.TbTime.Name = "TbTime";
            this.TbTime.Size = new System.Drawing.Size(94, 20);
            this.TbTime.TabIndex = 130;
            // 
            // LbDay
            // 
            this.LbDay.AutoSize = true;
            this.LbDay.Location = new System.Drawing.Point(6, 43);
            this.LbDay.Name = "LbDay";
            this.LbDay.Size = new System.Drawing.Size(27, 13);
            this.LbDay.TabIndex = 419;
            this.LbDay.Text = "Day:";
            // 
            // TbDay
            // 
            this.TbDay.Location = new System.Drawing.Point(40, 40);
            this.TbDay.Name = "TbDay";
            this.TbDay.Size = new System.Drawing.Size(94, 20);
            this.TbDay.TabIndex = 119;
            // 
            // LbDate
            // 
            this.LbDate.AutoSize = true;
            this.LbDate.Location = new System.Drawing.Point(6, 67);
            this.LbDate.Name = "LbDate";
            this.LbDate.Size = new System.Drawing.Size(34, 13);
            this.LbDate.TabIndex = 420;
            this.LbDate.Text = "Date:";
            // 
            // TbDate
            // 
            this.TbDate.Location = new System.Drawing.Point(40, 64);
            this.TbDate.Name = "TbDate";
            this.TbDate.Size = new System.Drawing.Size(94, 20);
            this.TbDate.TabIndex = 118;
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(6, 90);
            this.ChbSynchronizePCTime.AutoSize = true;
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(64, 17);
            this.ChbSynchronizePCTime.TabIndex = 47;
            this.ChbSynchronizePCTime.Text = "PC Time";
            // 
            // LbSynchronizeTime
            // 
            this.LbSynchronizeTime.AutoSize = true;
            this.LbSynchronizeTime.Location = new System.Drawing.Point(6, 117);
            this.LbSynchronizeTime.Name = "LbSynchronizeTime";
            this.LbSynchronizeTime.Size = new System.Drawing.Size(34, 13);
            this.LbSynchronizeTime.TabIndex = 421;
            this.LbSynchronizeTime.Text = "Time:";
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(40, 114);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(28, 20);
            this.TbSynchronizeHour.TabIndex = 125;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(72, 114);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(28, 20);
            this.TbSynchronizeMinute.TabIndex = 126;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(104, 114);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(28, 20);
            this.TbSynchronizeSeconds.TabIndex = 128;
            // 
            // LbSynchronizeDay
            // 
            this.LbSynchronizeDay.AutoSize = true;
            this.LbSynchronizeDay.Location = new System.Drawing.Point(6, 141);
            this.LbSynchronizeDay.Name = "LbSynchronizeDay";
            this.LbSynchronizeDay.Size = new System.Drawing.Size(27, 13);
            this.LbSynchronizeDay.TabIndex = 422;
            this.LbSynchronizeDay.Text = "Day:";
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(40, 138);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(94, 21);
            this.CbSynchronizeDay.TabIndex = 22;
            // 
            // LbSynchronizeDate
            // 
            this.LbSynchronizeDate.AutoSize = true;
            this.LbSynchronizeDate.Location = new System.Drawing.Point(6, 165);
            this.LbSynchronizeDate.Name = "LbSynchronizeDate";
            this.LbSynchronizeDate.Size = new System.Drawing.Size(34, 13);
            this.LbSynchronizeDate.TabIndex = 423;
            this.LbSynchronizeDate.Text = "Date:";
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(40, 162);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(28, 20);
            this.TbSynchronizeDaynumber.TabIndex = 124;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(72, 162);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(28, 20);
            this.TbSynchronizeMonth.TabIndex = 127;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(104, 162);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(30, 20);
            this.TbSynchronizeYear.TabIndex = 129;
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Location = new System.Drawing.Point(6, 192);
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(21, 21);
            this.PictureEepromWrite.TabIndex = 68;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(88, 192);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 52;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(113, 192);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 51;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1_1);
            this.tabControl1.Controls.Add(this.tabPage1_2);
            this.tabControl1.Controls.Add(this.tabPage1_3);
            this.tabControl1.Controls.Add(this.tabPage1_4);
            this.tabControl1.Controls.Add(this.tabPage1_5);
            this.tabControl1.Controls.Add(this.tabPage1_6);
            this.tabControl1.Controls.Add(this.tabPage1_7);
            this.tabControl1.Controls.Add(this.tabPage1_8);
            this.tabControl1.Controls.Add(this.tabPage1_9);
            this.tabControl1.Location = new System.Drawing.Point(153, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(434, 480);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1_1
            // 
            this.tabPage1_1.Controls.Add(this.tabControl2);
            this.tabPage1_1.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_1.Name = "tabPage1_1";
            this.tabPage1_1.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_1.TabIndex = 0;
            this.tabPage1_1.Text = "Presence mode";
            this.tabPage1_1.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2_1);
            this.tabControl2.Controls.Add(this.tabPage2_2);
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(420, 400);
            this.tabControl2.TabIndex = 3;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage2_1
            // 
            this.tabPage2_1.Controls.Add(this.groupBox9);
            this.tabPage2_1.Controls.Add(this.groupBox10);
            this.tabPage2_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_1.Name = "tabPage2_1";
            this.tabPage2_1.Size = new System.Drawing.Size(412, 374);
            this.tabPage2_1.TabIndex = 0;
            this.tabPage2_1.Text = "Allowed modes";
            this.tabPage2_1.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(3, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(190, 150);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.Text = "Hotel";
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 34);
            this.Chb_PresenceMode_Allowed_Comfort.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(64, 17);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 40;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Comfort";
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(6, 74);
            this.Chb_PresenceMode_Allowed_Precomfort.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(83, 17);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 46;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Precomfort";
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 117);
            this.Chb_PresenceMode_Allowed_Economy.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(64, 17);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 43;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Economy";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Location = new System.Drawing.Point(199, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(190, 225);
            this.groupBox10.TabIndex = 5;
            this.groupBox10.Text = "Residential";
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 34);
            this.Chb_PresenceMode_Allowed_Day.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(39, 17);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 41;
            this.Chb_PresenceMode_Allowed_Day.Text = "Day";
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(6, 76);
            this.Chb_PresenceMode_Allowed_Night.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(52, 17);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 44;
            this.Chb_PresenceMode_Allowed_Night.Text = "Night";
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 117);
            this.Chb_PresenceMode_Allowed_Depression.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(83, 17);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 42;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Depression";
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(6, 157);
            this.Chb_PresenceMode_Allowed_Auto.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(45, 17);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 39;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Auto";
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 196);
            this.Chb_PresenceMode_Allowed_Party.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(52, 17);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 45;
            this.Chb_PresenceMode_Allowed_Party.Text = "Party";
            // 
            // tabPage2_2
            // 
            this.tabPage2_2.Controls.Add(this.groupBox12);
            this.tabPage2_2.Controls.Add(this.groupBox13);
            this.tabPage2_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_2.Name = "tabPage2_2";
            this.tabPage2_2.Size = new System.Drawing.Size(412, 374);
            this.tabPage2_2.TabIndex = 1;
            this.tabPage2_2.Text = "Set mode";
            this.tabPage2_2.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.groupBox12.Controls.Add(this.pictureBox4);
            this.groupBox12.Controls.Add(this.pictureBox1);
            this.groupBox12.Controls.Add(this.pictureBox3);
            this.groupBox12.Controls.Add(this.pictureBox2);
            this.groupBox12.Location = new System.Drawing.Point(3, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(190, 150);
            this.groupBox12.TabIndex = 6;
            this.groupBox12.Text = "Hotel";
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 34);
            this.Rb_PresenceMode_SET_Comfort.AutoSize = true;
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(64, 17);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 80;
            this.Rb_PresenceMode_SET_Comfort.Text = "Comfort";
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 74);
            this.Rb_PresenceMode_SET_Precomfort.AutoSize = true;
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(83, 17);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 86;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Precomfort";
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 117);
            this.Rb_PresenceMode_SET_Economy.AutoSize = true;
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(64, 17);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 83;
            this.Rb_PresenceMode_SET_Economy.Text = "Economy";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(140, 16);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(46, 35);
            this.pictureBox4.TabIndex = 62;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(151, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 25);
            this.pictureBox1.TabIndex = 53;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(140, 56);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(46, 35);
            this.pictureBox3.TabIndex = 60;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(140, 99);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(46, 35);
            this.pictureBox2.TabIndex = 54;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Controls.Add(this.pictureBox29);
            this.groupBox13.Controls.Add(this.pictureBox30);
            this.groupBox13.Controls.Add(this.pictureBox28);
            this.groupBox13.Controls.Add(this.pictureBox27);
            this.groupBox13.Controls.Add(this.pictureBox26);
            this.groupBox13.Controls.Add(this.pictureBox20);
            this.groupBox13.Controls.Add(this.pictureBox9);
            this.groupBox13.Controls.Add(this.pictureBox8);
            this.groupBox13.Controls.Add(this.pictureBox7);
            this.groupBox13.Controls.Add(this.pictureBox6);
            this.groupBox13.Controls.Add(this.pictureBox5);
            this.groupBox13.Location = new System.Drawing.Point(199, 3);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(190, 225);
            this.groupBox13.TabIndex = 7;
            this.groupBox13.Text = "Residential";
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 34);
            this.Rb_PresenceMode_SET_Day.AutoSize = true;
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(39, 17);
            this.Rb_PresenceMode_SET_Day.TabIndex = 81;
            this.Rb_PresenceMode_SET_Day.Text = "Day";
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(6, 76);
            this.Rb_PresenceMode_SET_Night.AutoSize = true;
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(52, 17);
            this.Rb_PresenceMode_SET_Night.TabIndex = 84;
            this.Rb_PresenceMode_SET_Night.Text = "Night";
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 117);
            this.Rb_PresenceMode_SET_Depression.AutoSize = true;
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(83, 17);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 82;
            this.Rb_PresenceMode_SET_Depression.Text = "Depression";
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(6, 157);
            this.Rb_PresenceMode_SET_Auto.AutoSize = true;
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(45, 17);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 79;
            this.Rb_PresenceMode_SET_Auto.Text = "Auto";
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 196);
            this.Rb_PresenceMode_SET_Party.AutoSize = true;
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(52, 17);
            this.Rb_PresenceMode_SET_Party.TabIndex = 85;
            this.Rb_PresenceMode_SET_Party.Text = "Party";
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(95, 16);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(35, 35);
            this.pictureBox29.TabIndex = 59;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(136, 16);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(46, 35);
            this.pictureBox30.TabIndex = 61;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(151, 27);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(16, 25);
            this.pictureBox28.TabIndex = 58;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(95, 59);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(26, 37);
            this.pictureBox27.TabIndex = 57;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(136, 58);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(46, 35);
            this.pictureBox26.TabIndex = 56;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(151, 68);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(16, 25);
            this.pictureBox20.TabIndex = 55;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(136, 99);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(46, 35);
            this.pictureBox9.TabIndex = 67;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(145, 136);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(37, 37);
            this.pictureBox8.TabIndex = 66;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(72, 178);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(35, 35);
            this.pictureBox7.TabIndex = 65;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(113, 176);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(26, 37);
            this.pictureBox6.TabIndex = 64;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(145, 176);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(37, 37);
            this.pictureBox5.TabIndex = 63;
            // 
            // tabPage1_2
            // 
            this.tabPage1_2.Controls.Add(this.GbEditModesInstant);
            this.tabPage1_2.Controls.Add(this.GbEditModesSuperLong);
            this.tabPage1_2.Controls.Add(this.GbEditModesLong);
            this.tabPage1_2.Controls.Add(this.GbEditModesQuickSuperLong);
            this.tabPage1_2.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_2.Name = "tabPage1_2";
            this.tabPage1_2.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_2.TabIndex = 1;
            this.tabPage1_2.Text = "Edit modes";
            this.tabPage1_2.UseVisualStyleBackColor = true;
            // 
            // GbEditModesInstant
            // 
            this.GbEditModesInstant.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.GbEditModesInstant.Location = new System.Drawing.Point(5, 3);
            this.GbEditModesInstant.Name = "GbEditModesInstant";
            this.GbEditModesInstant.Size = new System.Drawing.Size(200, 44);
            this.GbEditModesInstant.TabIndex = 424;
            this.GbEditModesInstant.Text = "Instant edit";
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(13, 17);
            this.Chb_EditModes_TempCorrection.AutoSize = true;
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(114, 17);
            this.Chb_EditModes_TempCorrection.TabIndex = 35;
            this.Chb_EditModes_TempCorrection.Text = "Temp correction";
            // 
            // GbEditModesSuperLong
            // 
            this.GbEditModesSuperLong.Controls.Add(this.Chb_EditModes_DayTemp);
            this.GbEditModesSuperLong.Controls.Add(this.Chb_EditModes_NightTemp);
            this.GbEditModesSuperLong.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.GbEditModesSuperLong.Controls.Add(this.Chb_EditModes_Time);
            this.GbEditModesSuperLong.Location = new System.Drawing.Point(5, 51);
            this.GbEditModesSuperLong.Name = "GbEditModesSuperLong";
            this.GbEditModesSuperLong.Size = new System.Drawing.Size(200, 112);
            this.GbEditModesSuperLong.TabIndex = 425;
            this.GbEditModesSuperLong.Text = "Super long edit";
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(13, 19);
            this.Chb_EditModes_DayTemp.AutoSize = true;
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(70, 17);
            this.Chb_EditModes_DayTemp.TabIndex = 31;
            this.Chb_EditModes_DayTemp.Text = "Day temp";
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(13, 41);
            this.Chb_EditModes_NightTemp.AutoSize = true;
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(83, 17);
            this.Chb_EditModes_NightTemp.TabIndex = 33;
            this.Chb_EditModes_NightTemp.Text = "Night temp";
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(13, 63);
            this.Chb_EditModes_DepressTemp.AutoSize = true;
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(95, 17);
            this.Chb_EditModes_DepressTemp.TabIndex = 32;
            this.Chb_EditModes_DepressTemp.Text = "Depress temp";
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(13, 85);
            this.Chb_EditModes_Time.AutoSize = true;
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(45, 17);
            this.Chb_EditModes_Time.TabIndex = 36;
            this.Chb_EditModes_Time.Text = "Time";
            // 
            // GbEditModesLong
            // 
            this.GbEditModesLong.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.GbEditModesLong.Location = new System.Drawing.Point(5, 167);
            this.GbEditModesLong.Name = "GbEditModesLong";
            this.GbEditModesLong.Size = new System.Drawing.Size(200, 44);
            this.GbEditModesLong.TabIndex = 426;
            this.GbEditModesLong.Text = "Long edit";
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(13, 17);
            this.Chb_EditModes_TimeProgram.AutoSize = true;
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(95, 17);
            this.Chb_EditModes_TimeProgram.TabIndex = 37;
            this.Chb_EditModes_TimeProgram.Text = "Time program";
            // 
            // GbEditModesQuickSuperLong
            // 
            this.GbEditModesQuickSuperLong.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.GbEditModesQuickSuperLong.Location = new System.Drawing.Point(5, 215);
            this.GbEditModesQuickSuperLong.Name = "GbEditModesQuickSuperLong";
            this.GbEditModesQuickSuperLong.Size = new System.Drawing.Size(200, 44);
            this.GbEditModesQuickSuperLong.TabIndex = 427;
            this.GbEditModesQuickSuperLong.Text = "Quick/super long edit";
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(13, 17);
            this.Chb_EditModes_PresenceMode.AutoSize = true;
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(101, 17);
            this.Chb_EditModes_PresenceMode.TabIndex = 34;
            this.Chb_EditModes_PresenceMode.Text = "Presence mode";
            // 
            // tabPage1_3
            // 
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsValveExercise);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsValvePolarity);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsTracingRegulation);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsRegulationType);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsResetTempCorrection);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsDIFunction);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsControllerType);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsShowMode);
            this.tabPage1_3.Controls.Add(this.LbQuickEditMode);
            this.tabPage1_3.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.tabPage1_3.Controls.Add(this.LbShowTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_ShowTime);
            this.tabPage1_3.Controls.Add(this.LbLongPushTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_LongPushTime);
            this.tabPage1_3.Controls.Add(this.LbSuperLongPushTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.tabPage1_3.Controls.Add(this.LbPBand);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_PBand);
            this.tabPage1_3.Controls.Add(this.LbIconst);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabPage1_3.Controls.Add(this.LbTimeSchedStep);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.tabPage1_3.Controls.Add(this.LbEditReturnTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.tabPage1_3.Controls.Add(this.LbTemperatureStep);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.tabPage1_3.Controls.Add(this.LbTempSensorCorr);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.tabPage1_3.Controls.Add(this.LbOutTempSensorCorr);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_OutTempSensorCorr);
            this.tabPage1_3.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_3.Name = "tabPage1_3";
            this.tabPage1_3.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_3.TabIndex = 2;
            this.tabPage1_3.Text = "Controller settings";
            this.tabPage1_3.UseVisualStyleBackColor = true;
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.RbPmResidential);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(3, 3);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(195, 40);
            this.GbControllerSettingsPresenceModeType.TabIndex = 428;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 16);
            this.Rb_ControllerSettings_PresenceMode_Hotel.AutoSize = true;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(52, 17);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 73;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Hotel";
            // 
            // RbPmResidential
            // 
            this.RbPmResidential.Location = new System.Drawing.Point(99, 16);
            this.RbPmResidential.AutoSize = true;
            this.RbPmResidential.Name = "RbPmResidential";
            this.RbPmResidential.Size = new System.Drawing.Size(89, 17);
            this.RbPmResidential.TabIndex = 87;
            this.RbPmResidential.Text = "Residential";
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.RbTcRelative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(3, 46);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(195, 40);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 429;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 16);
            this.Rb_ControllerSettings_TempCorr_Absolute.AutoSize = true;
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(70, 17);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 75;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Absolute";
            // 
            // RbTcRelative
            // 
            this.RbTcRelative.Location = new System.Drawing.Point(99, 16);
            this.RbTcRelative.AutoSize = true;
            this.RbTcRelative.Name = "RbTcRelative";
            this.RbTcRelative.Size = new System.Drawing.Size(70, 17);
            this.RbTcRelative.TabIndex = 88;
            this.RbTcRelative.Text = "Relative";
            // 
            // GbControllerSettingsValveExercise
            // 
            this.GbControllerSettingsValveExercise.Controls.Add(this.Rb_ControllerSettings_ValveExercise_On);
            this.GbControllerSettingsValveExercise.Location = new System.Drawing.Point(3, 89);
            this.GbControllerSettingsValveExercise.Name = "GbControllerSettingsValveExercise";
            this.GbControllerSettingsValveExercise.Size = new System.Drawing.Size(195, 40);
            this.GbControllerSettingsValveExercise.TabIndex = 430;
            this.GbControllerSettingsValveExercise.Text = "Valve exercise";
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            this.Rb_ControllerSettings_ValveExercise_On.Location = new System.Drawing.Point(6, 16);
            this.Rb_ControllerSettings_ValveExercise_On.AutoSize = true;
            this.Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.Size = new System.Drawing.Size(33, 17);
            this.Rb_ControllerSettings_ValveExercise_On.TabIndex = 77;
            this.Rb_ControllerSettings_ValveExercise_On.Text = "On";
            // 
            // GbControllerSettingsValvePolarity
            // 
            this.GbControllerSettingsValvePolarity.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.GbControllerSettingsValvePolarity.Location = new System.Drawing.Point(3, 132);
            this.GbControllerSettingsValvePolarity.Name = "GbControllerSettingsValvePolarity";
            this.GbControllerSettingsValvePolarity.Size = new System.Drawing.Size(195, 40);
            this.GbControllerSettingsValvePolarity.TabIndex = 431;
            this.GbControllerSettingsValvePolarity.Text = "Valve polarity";
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(6, 16);
            this.Rb_ControllerSettings_ValvePolarity_NO.AutoSize = true;
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(33, 17);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 78;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "NO";
            // 
            // GbControllerSettingsTracingRegulation
            // 
            this.GbControllerSettingsTracingRegulation.Controls.Add(this.Rb_ControllerSettings_TracingRegulation_ON);
            this.GbControllerSettingsTracingRegulation.Location = new System.Drawing.Point(3, 175);
            this.GbControllerSettingsTracingRegulation.Name = "GbControllerSettingsTracingRegulation";
            this.GbControllerSettingsTracingRegulation.Size = new System.Drawing.Size(195, 40);
            this.GbControllerSettingsTracingRegulation.TabIndex = 432;
            this.GbControllerSettingsTracingRegulation.Text = "Tracing regulation";
            // 
            // Rb_ControllerSettings_TracingRegulation_ON
            // 
            this.Rb_ControllerSettings_TracingRegulation_ON.Location = new System.Drawing.Point(6, 16);
            this.Rb_ControllerSettings_TracingRegulation_ON.AutoSize = true;
            this.Rb_ControllerSettings_TracingRegulation_ON.Name = "Rb_ControllerSettings_TracingRegulation_ON";
            this.Rb_ControllerSettings_TracingRegulation_ON.Size = new System.Drawing.Size(33, 17);
            this.Rb_ControllerSettings_TracingRegulation_ON.TabIndex = 76;
            this.Rb_ControllerSettings_TracingRegulation_ON.Text = "On";
            // 
            // GbControllerSettingsRegulationType
            // 
            this.GbControllerSettingsRegulationType.Controls.Add(this.Chb_ControllerSettings_RegulationType_PI);
            this.GbControllerSettingsRegulationType.Controls.Add(this.Chb_ControllerSettings_RegulationType_ONOFF);
            this.GbControllerSettingsRegulationType.Location = new System.Drawing.Point(3, 218);
            this.GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
            this.GbControllerSettingsRegulationType.Size = new System.Drawing.Size(195, 40);
            this.GbControllerSettingsRegulationType.TabIndex = 433;
            this.GbControllerSettingsRegulationType.Text = "Regulation type";
            // 
            // Chb_ControllerSettings_RegulationType_PI
            // 
            this.Chb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(6, 16);
            this.Chb_ControllerSettings_RegulationType_PI.AutoSize = true;
            this.Chb_ControllerSettings_RegulationType_PI.Name = "Chb_ControllerSettings_RegulationType_PI";
            this.Chb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(33, 17);
            this.Chb_ControllerSettings_RegulationType_PI.TabIndex = 24;
            this.Chb_ControllerSettings_RegulationType_PI.Text = "PI";
            // 
            // Chb_ControllerSettings_RegulationType_ONOFF
            // 
            this.Chb_ControllerSettings_RegulationType_ONOFF.Location = new System.Drawing.Point(99, 16);
            this.Chb_ControllerSettings_RegulationType_ONOFF.AutoSize = true;
            this.Chb_ControllerSettings_RegulationType_ONOFF.Name = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.Size = new System.Drawing.Size(58, 17);
            this.Chb_ControllerSettings_RegulationType_ONOFF.TabIndex = 23;
            this.Chb_ControllerSettings_RegulationType_ONOFF.Text = "On/Off";
            // 
            // GbControllerSettingsResetTempCorrection
            // 
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.GbControllerSettingsResetTempCorrection.Location = new System.Drawing.Point(3, 261);
            this.GbControllerSettingsResetTempCorrection.Name = "GbControllerSettingsResetTempCorrection";
            this.GbControllerSettingsResetTempCorrection.Size = new System.Drawing.Size(195, 40);
            this.GbControllerSettingsResetTempCorrection.TabIndex = 434;
            this.GbControllerSettingsResetTempCorrection.Text = "Reset temp correction";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 16);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.AutoSize = true;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(58, 17);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 74;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Enable";
            // 
            // GbControllerSettingsDIFunction
            // 
            this.GbControllerSettingsDIFunction.Controls.Add(this.Rb_ControllerSettings_DIFunction_Window);
            this.GbControllerSettingsDIFunction.Location = new System.Drawing.Point(3, 304);
            this.GbControllerSettingsDIFunction.Name = "GbControllerSettingsDIFunction";
            this.GbControllerSettingsDIFunction.Size = new System.Drawing.Size(195, 40);
            this.GbControllerSettingsDIFunction.TabIndex = 435;
            this.GbControllerSettingsDIFunction.Text = "DI function";
            // 
            // Rb_ControllerSettings_DIFunction_Window
            // 
            this.Rb_ControllerSettings_DIFunction_Window.Location = new System.Drawing.Point(6, 16);
            this.Rb_ControllerSettings_DIFunction_Window.Name = "Rb_ControllerSettings_DIFunction_Window";
            this.Rb_ControllerSettings_DIFunction_Window.Size = new System.Drawing.Size(190, 22);
            this.Rb_ControllerSettings_DIFunction_Window.TabIndex = 72;
            this.Rb_ControllerSettings_DIFunction_Window.Text = "Window";
            this.Rb_ControllerSettings_DIFunction_Window.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_DIFunction_Window_CheckedChanged);
            // 
            // GbControllerSettingsControllerType
            // 
            this.GbControllerSettingsControllerType.Controls.Add(this.Rb_ControllerSettings_ControllerType_FloorController);
            this.GbControllerSettingsControllerType.Controls.Add(this.Rb_ControllerSettings_ControllerType_IRCExternalTemp);
            this.GbControllerSettingsControllerType.Controls.Add(this.Rb_ControllerSettings_ControllerType_IRCAverageTemp);
            this.GbControllerSettingsControllerType.Location = new System.Drawing.Point(3, 347);
            this.GbControllerSettingsControllerType.Name = "GbControllerSettingsControllerType";
            this.GbControllerSettingsControllerType.Size = new System.Drawing.Size(195, 80);
            this.GbControllerSettingsControllerType.TabIndex = 436;
            this.GbControllerSettingsControllerType.Text = "Controller type";
            // 
            // Rb_ControllerSettings_ControllerType_FloorController
            // 
            this.Rb_ControllerSettings_ControllerType_FloorController.Location = new System.Drawing.Point(6, 16);
            this.Rb_ControllerSettings_ControllerType_FloorController.AutoSize = true;
            this.Rb_ControllerSettings_ControllerType_FloorController.Name = "Rb_ControllerSettings_ControllerType_FloorController";
            this.Rb_ControllerSettings_ControllerType_FloorController.Size = new System.Drawing.Size(120, 17);
            this.Rb_ControllerSettings_ControllerType_FloorController.TabIndex = 69;
            this.Rb_ControllerSettings_ControllerType_FloorController.Text = "Floor controller";
            // 
            // Rb_ControllerSettings_ControllerType_IRCExternalTemp
            // 
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Location = new System.Drawing.Point(6, 36);
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.AutoSize = true;
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Name = "Rb_ControllerSettings_ControllerType_IRCExternalTemp";
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Size = new System.Drawing.Size(138, 17);
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.TabIndex = 71;
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Text = "IRC (external temp)";
            // 
            // Rb_ControllerSettings_ControllerType_IRCAverageTemp
            // 
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Location = new System.Drawing.Point(6, 56);
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.AutoSize = true;
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Name = "Rb_ControllerSettings_ControllerType_IRCAverageTemp";
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Size = new System.Drawing.Size(132, 17);
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.TabIndex = 70;
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Text = "IRC (average temp)";
            // 
            // GbControllerSettingsShowMode
            // 
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_OutTemp);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_RegulationTemp);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_Time);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_Tempcorr);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_Humidity);
            this.GbControllerSettingsShowMode.Location = new System.Drawing.Point(204, 300);
            this.GbControllerSettingsShowMode.Name = "GbControllerSettingsShowMode";
            this.GbControllerSettingsShowMode.Size = new System.Drawing.Size(200, 80);
            this.GbControllerSettingsShowMode.TabIndex = 437;
            this.GbControllerSettingsShowMode.Text = "Show mode";
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(6, 16);
            this.Chb_ControllerSettings_ShowMode_Temp.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(45, 17);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 28;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Temp";
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            this.Chb_ControllerSettings_ShowMode_OutTemp.Location = new System.Drawing.Point(120, 16);
            this.Chb_ControllerSettings_ShowMode_OutTemp.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.Size = new System.Drawing.Size(70, 17);
            this.Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 26;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Text = "Out temp";
            // 
            // Chb_ControllerSettings_ShowMode_RegulationTemp
            // 
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Location = new System.Drawing.Point(6, 36);
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Name = "Chb_ControllerSettings_ShowMode_RegulationTemp";
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Size = new System.Drawing.Size(114, 17);
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.TabIndex = 27;
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Text = "Regulation temp";
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            this.Chb_ControllerSettings_ShowMode_Time.Location = new System.Drawing.Point(120, 56);
            this.Chb_ControllerSettings_ShowMode_Time.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.Size = new System.Drawing.Size(45, 17);
            this.Chb_ControllerSettings_ShowMode_Time.TabIndex = 30;
            this.Chb_ControllerSettings_ShowMode_Time.Text = "Time";
            // 
            // Chb_ControllerSettings_ShowMode_Tempcorr
            // 
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Location = new System.Drawing.Point(6, 56);
            this.Chb_ControllerSettings_ShowMode_Tempcorr.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Name = "Chb_ControllerSettings_ShowMode_Tempcorr";
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Size = new System.Drawing.Size(76, 17);
            this.Chb_ControllerSettings_ShowMode_Tempcorr.TabIndex = 29;
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Text = "Temp corr";
            // 
            // Chb_ControllerSettings_ShowMode_Humidity
            // 
            this.Chb_ControllerSettings_ShowMode_Humidity.Location = new System.Drawing.Point(120, 36);
            this.Chb_ControllerSettings_ShowMode_Humidity.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_Humidity.Name = "Chb_ControllerSettings_ShowMode_Humidity";
            this.Chb_ControllerSettings_ShowMode_Humidity.Size = new System.Drawing.Size(70, 17);
            this.Chb_ControllerSettings_ShowMode_Humidity.TabIndex = 25;
            this.Chb_ControllerSettings_ShowMode_Humidity.Text = "Humidity";
            this.Chb_ControllerSettings_ShowMode_Humidity.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged);
            // 
            // LbQuickEditMode
            // 
            this.LbQuickEditMode.AutoSize = true;
            this.LbQuickEditMode.Location = new System.Drawing.Point(204, 9);
            this.LbQuickEditMode.Name = "LbQuickEditMode";
            this.LbQuickEditMode.Size = new System.Drawing.Size(96, 13);
            this.LbQuickEditMode.TabIndex = 438;
            this.LbQuickEditMode.Text = "Quick edit mode";
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.FormattingEnabled = true;
            this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence",
            "Fan mode"});
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(344, 6);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(84, 21);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 15;
            // 
            // LbShowTime
            // 
            this.LbShowTime.AutoSize = true;
            this.LbShowTime.Location = new System.Drawing.Point(204, 35);
            this.LbShowTime.Name = "LbShowTime";
            this.LbShowTime.Size = new System.Drawing.Size(83, 13);
            this.LbShowTime.TabIndex = 439;
            this.LbShowTime.Text = "Show time [s]";
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            this.Tb_ControllerSettings_ShowTime.Location = new System.Drawing.Point(344, 32);
            this.Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            this.Tb_ControllerSettings_ShowTime.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_ShowTime.TabIndex = 100;
            // 
            // LbLongPushTime
            // 
            this.LbLongPushTime.AutoSize = true;
            this.LbLongPushTime.Location = new System.Drawing.Point(204, 61);
            this.LbLongPushTime.Name = "LbLongPushTime";
            this.LbLongPushTime.Size = new System.Drawing.Size(114, 13);
            this.LbLongPushTime.TabIndex = 440;
            this.LbLongPushTime.Text = "Long push time [s]";
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            this.Tb_ControllerSettings_LongPushTime.Location = new System.Drawing.Point(344, 58);
            this.Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            this.Tb_ControllerSettings_LongPushTime.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_LongPushTime.TabIndex = 97;
            // 
            // LbSuperLongPushTime
            // 
            this.LbSuperLongPushTime.AutoSize = true;
            this.LbSuperLongPushTime.Location = new System.Drawing.Point(204, 87);
            this.LbSuperLongPushTime.Name = "LbSuperLongPushTime";
            this.LbSuperLongPushTime.Size = new System.Drawing.Size(151, 13);
            this.LbSuperLongPushTime.TabIndex = 441;
            this.LbSuperLongPushTime.Text = "Super long push time [s]";
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(344, 84);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 101;
            // 
            // LbPBand
            // 
            this.LbPBand.AutoSize = true;
            this.LbPBand.Location = new System.Drawing.Point(204, 113);
            this.LbPBand.Name = "LbPBand";
            this.LbPBand.Size = new System.Drawing.Size(65, 13);
            this.LbPBand.TabIndex = 442;
            this.LbPBand.Text = "P band [K]";
            // 
            // Tb_ControllerSettings_PBand
            // 
            this.Tb_ControllerSettings_PBand.Location = new System.Drawing.Point(344, 110);
            this.Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            this.Tb_ControllerSettings_PBand.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_PBand.TabIndex = 99;
            // 
            // LbIconst
            // 
            this.LbIconst.AutoSize = true;
            this.LbIconst.Location = new System.Drawing.Point(204, 139);
            this.LbIconst.Name = "LbIconst";
            this.LbIconst.Size = new System.Drawing.Size(83, 13);
            this.LbIconst.TabIndex = 443;
            this.LbIconst.Text = "I const [min]";
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(344, 136);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 96;
            // 
            // LbTimeSchedStep
            // 
            this.LbTimeSchedStep.AutoSize = true;
            this.LbTimeSchedStep.Location = new System.Drawing.Point(204, 165);
            this.LbTimeSchedStep.Name = "LbTimeSchedStep";
            this.LbTimeSchedStep.Size = new System.Drawing.Size(139, 13);
            this.LbTimeSchedStep.TabIndex = 444;
            this.LbTimeSchedStep.Text = "Time sched. step [min]";
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(344, 162);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 104;
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // LbEditReturnTime
            // 
            this.LbEditReturnTime.AutoSize = true;
            this.LbEditReturnTime.Location = new System.Drawing.Point(204, 191);
            this.LbEditReturnTime.Name = "LbEditReturnTime";
            this.LbEditReturnTime.Size = new System.Drawing.Size(127, 13);
            this.LbEditReturnTime.TabIndex = 445;
            this.LbEditReturnTime.Text = "Edit return time [s]";
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(344, 188);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 95;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // LbTemperatureStep
            // 
            this.LbTemperatureStep.AutoSize = true;
            this.LbTemperatureStep.Location = new System.Drawing.Point(204, 217);
            this.LbTemperatureStep.Name = "LbTemperatureStep";
            this.LbTemperatureStep.Size = new System.Drawing.Size(133, 13);
            this.LbTemperatureStep.TabIndex = 446;
            this.LbTemperatureStep.Text = "Temperature step [°C]";
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(344, 214);
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 102;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // LbTempSensorCorr
            // 
            this.LbTempSensorCorr.AutoSize = true;
            this.LbTempSensorCorr.Location = new System.Drawing.Point(204, 243);
            this.LbTempSensorCorr.Name = "LbTempSensorCorr";
            this.LbTempSensorCorr.Size = new System.Drawing.Size(139, 13);
            this.LbTempSensorCorr.TabIndex = 447;
            this.LbTempSensorCorr.Text = "Temp sensor corr. [°C]";
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(344, 240);
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 103;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // LbOutTempSensorCorr
            // 
            this.LbOutTempSensorCorr.AutoSize = true;
            this.LbOutTempSensorCorr.Location = new System.Drawing.Point(204, 269);
            this.LbOutTempSensorCorr.Name = "LbOutTempSensorCorr";
            this.LbOutTempSensorCorr.Size = new System.Drawing.Size(164, 13);
            this.LbOutTempSensorCorr.TabIndex = 448;
            this.LbOutTempSensorCorr.Text = "Out temp sensor corr. [°C]";
            // 
            // Tb_ControllerSettings_OutTempSensorCorr
            // 
            this.Tb_ControllerSettings_OutTempSensorCorr.Location = new System.Drawing.Point(344, 266);
            this.Tb_ControllerSettings_OutTempSensorCorr.Name = "Tb_ControllerSettings_OutTempSensorCorr";
            this.Tb_ControllerSettings_OutTempSensorCorr.Size = new System.Drawing.Size(60, 20);
            this.Tb_ControllerSettings_OutTempSensorCorr.TabIndex = 98;
            this.Tb_ControllerSettings_OutTempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_Enter);
            this.Tb_ControllerSettings_OutTempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_OutTempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_Leave);
            // 
            // tabPage1_4
            // 
            this.tabPage1_4.Controls.Add(this.LbSetTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.tabPage1_4.Controls.Add(this.LbSetDayHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabPage1_4.Controls.Add(this.LbSetNightHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabPage1_4.Controls.Add(this.LbSetDepressionHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabPage1_4.Controls.Add(this.LbMinRelativeTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.tabPage1_4.Controls.Add(this.LbMaxRelativeTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.tabPage1_4.Controls.Add(this.LbMinUserSettingsTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.tabPage1_4.Controls.Add(this.LbMaxUserSettingsTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.tabPage1_4.Controls.Add(this.LbMaxExternalTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxExternalTemp);
            this.tabPage1_4.Controls.Add(this.LbMaxTracingExternalTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxTracingExternalTemp);
            this.tabPage1_4.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_4.Name = "tabPage1_4";
            this.tabPage1_4.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_4.TabIndex = 3;
            this.tabPage1_4.Text = "Temperature";
            this.tabPage1_4.UseVisualStyleBackColor = true;
            // 
            // LbSetTempCorrection
            // 
            this.LbSetTempCorrection.AutoSize = true;
            this.LbSetTempCorrection.Location = new System.Drawing.Point(6, 9);
            this.LbSetTempCorrection.Name = "LbSetTempCorrection";
            this.LbSetTempCorrection.Size = new System.Drawing.Size(151, 13);
            this.LbSetTempCorrection.TabIndex = 449;
            this.LbSetTempCorrection.Text = "Set temp correction [°C]";
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(206, 6);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 115;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // LbSetDayHeatingTemp
            // 
            this.LbSetDayHeatingTemp.AutoSize = true;
            this.LbSetDayHeatingTemp.Location = new System.Drawing.Point(6, 35);
            this.LbSetDayHeatingTemp.Name = "LbSetDayHeatingTemp";
            this.LbSetDayHeatingTemp.Size = new System.Drawing.Size(158, 13);
            this.LbSetDayHeatingTemp.TabIndex = 450;
            this.LbSetDayHeatingTemp.Text = "Set day heating temp [°C]";
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(206, 32);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 112;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // LbSetNightHeatingTemp
            // 
            this.LbSetNightHeatingTemp.AutoSize = true;
            this.LbSetNightHeatingTemp.Location = new System.Drawing.Point(6, 61);
            this.LbSetNightHeatingTemp.Name = "LbSetNightHeatingTemp";
            this.LbSetNightHeatingTemp.Size = new System.Drawing.Size(170, 13);
            this.LbSetNightHeatingTemp.TabIndex = 451;
            this.LbSetNightHeatingTemp.Text = "Set night heating temp [°C]";
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(206, 58);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 114;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // LbSetDepressionHeatingTemp
            // 
            this.LbSetDepressionHeatingTemp.AutoSize = true;
            this.LbSetDepressionHeatingTemp.Location = new System.Drawing.Point(6, 87);
            this.LbSetDepressionHeatingTemp.Name = "LbSetDepressionHeatingTemp";
            this.LbSetDepressionHeatingTemp.Size = new System.Drawing.Size(201, 13);
            this.LbSetDepressionHeatingTemp.TabIndex = 452;
            this.LbSetDepressionHeatingTemp.Text = "Set depression heating temp [°C]";
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(206, 84);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 113;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // LbMinRelativeTempCorrection
            // 
            this.LbMinRelativeTempCorrection.AutoSize = true;
            this.LbMinRelativeTempCorrection.Location = new System.Drawing.Point(6, 113);
            this.LbMinRelativeTempCorrection.Name = "LbMinRelativeTempCorrection";
            this.LbMinRelativeTempCorrection.Size = new System.Drawing.Size(207, 13);
            this.LbMinRelativeTempCorrection.TabIndex = 453;
            this.LbMinRelativeTempCorrection.Text = "Min relative temp correction [°C]";
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(206, 110);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 110;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // LbMaxRelativeTempCorrection
            // 
            this.LbMaxRelativeTempCorrection.AutoSize = true;
            this.LbMaxRelativeTempCorrection.Location = new System.Drawing.Point(6, 139);
            this.LbMaxRelativeTempCorrection.Name = "LbMaxRelativeTempCorrection";
            this.LbMaxRelativeTempCorrection.Size = new System.Drawing.Size(207, 13);
            this.LbMaxRelativeTempCorrection.TabIndex = 454;
            this.LbMaxRelativeTempCorrection.Text = "Max relative temp correction [°C]";
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(206, 136);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 107;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // LbMinUserSettingsTemp
            // 
            this.LbMinUserSettingsTemp.AutoSize = true;
            this.LbMinUserSettingsTemp.Location = new System.Drawing.Point(6, 165);
            this.LbMinUserSettingsTemp.Name = "LbMinUserSettingsTemp";
            this.LbMinUserSettingsTemp.Size = new System.Drawing.Size(170, 13);
            this.LbMinUserSettingsTemp.TabIndex = 455;
            this.LbMinUserSettingsTemp.Text = "Min user settings temp [°C]";
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(206, 162);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 111;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // LbMaxUserSettingsTemp
            // 
            this.LbMaxUserSettingsTemp.AutoSize = true;
            this.LbMaxUserSettingsTemp.Location = new System.Drawing.Point(6, 191);
            this.LbMaxUserSettingsTemp.Name = "LbMaxUserSettingsTemp";
            this.LbMaxUserSettingsTemp.Size = new System.Drawing.Size(170, 13);
            this.LbMaxUserSettingsTemp.TabIndex = 456;
            this.LbMaxUserSettingsTemp.Text = "Max user settings temp [°C]";
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(206, 188);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 109;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // LbMaxExternalTemp
            // 
            this.LbMaxExternalTemp.AutoSize = true;
            this.LbMaxExternalTemp.Location = new System.Drawing.Point(6, 217);
            this.LbMaxExternalTemp.Name = "LbMaxExternalTemp";
            this.LbMaxExternalTemp.Size = new System.Drawing.Size(139, 13);
            this.LbMaxExternalTemp.TabIndex = 457;
            this.LbMaxExternalTemp.Text = "Max external temp [°C]";
            // 
            // Tb_Temperature_MaxExternalTemp
            // 
            this.Tb_Temperature_MaxExternalTemp.Location = new System.Drawing.Point(206, 214);
            this.Tb_Temperature_MaxExternalTemp.Name = "Tb_Temperature_MaxExternalTemp";
            this.Tb_Temperature_MaxExternalTemp.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_MaxExternalTemp.TabIndex = 106;
            this.Tb_Temperature_MaxExternalTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxExternalTemp_Enter);
            this.Tb_Temperature_MaxExternalTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxExternalTemp_KeyDown);
            this.Tb_Temperature_MaxExternalTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxExternalTemp_Leave);
            // 
            // LbMaxTracingExternalTemp
            // 
            this.LbMaxTracingExternalTemp.AutoSize = true;
            this.LbMaxTracingExternalTemp.Location = new System.Drawing.Point(6, 243);
            this.LbMaxTracingExternalTemp.Name = "LbMaxTracingExternalTemp";
            this.LbMaxTracingExternalTemp.Size = new System.Drawing.Size(189, 13);
            this.LbMaxTracingExternalTemp.TabIndex = 458;
            this.LbMaxTracingExternalTemp.Text = "Max tracing external temp [°C]";
            // 
            // Tb_Temperature_MaxTracingExternalTemp
            // 
            this.Tb_Temperature_MaxTracingExternalTemp.Location = new System.Drawing.Point(206, 240);
            this.Tb_Temperature_MaxTracingExternalTemp.Name = "Tb_Temperature_MaxTracingExternalTemp";
            this.Tb_Temperature_MaxTracingExternalTemp.Size = new System.Drawing.Size(60, 20);
            this.Tb_Temperature_MaxTracingExternalTemp.TabIndex = 108;
            this.Tb_Temperature_MaxTracingExternalTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxTracingExternalTemp_Enter);
            this.Tb_Temperature_MaxTracingExternalTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxTracingExternalTemp_KeyDown);
            this.Tb_Temperature_MaxTracingExternalTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxTracingExternalTemp_Leave);
            // 
            // tabPage1_5
            // 
            this.tabPage1_5.Controls.Add(this.GbInputsDI1);
            this.tabPage1_5.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_5.Name = "tabPage1_5";
            this.tabPage1_5.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_5.TabIndex = 4;
            this.tabPage1_5.Text = "Inputs";
            this.tabPage1_5.UseVisualStyleBackColor = true;
            // 
            // GbInputsDI1
            // 
            this.GbInputsDI1.Controls.Add(this.Cb_Inputs_DI1_regulation);
            this.GbInputsDI1.Controls.Add(this.Cb_Inputs_DI1_NormalState);
            this.GbInputsDI1.Location = new System.Drawing.Point(3, 3);
            this.GbInputsDI1.Name = "GbInputsDI1";
            this.GbInputsDI1.Size = new System.Drawing.Size(400, 48);
            this.GbInputsDI1.TabIndex = 459;
            this.GbInputsDI1.Text = "DI1";
            // 
            // Cb_Inputs_DI1_regulation
            // 
            this.Cb_Inputs_DI1_regulation.FormattingEnabled = true;
            this.Cb_Inputs_DI1_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI1_regulation.Location = new System.Drawing.Point(6, 17);
            this.Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            this.Cb_Inputs_DI1_regulation.Size = new System.Drawing.Size(170, 21);
            this.Cb_Inputs_DI1_regulation.TabIndex = 17;
            this.Cb_Inputs_DI1_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_regulation_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            this.Cb_Inputs_DI1_NormalState.FormattingEnabled = true;
            this.Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI1_NormalState.Location = new System.Drawing.Point(186, 17);
            this.Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            this.Cb_Inputs_DI1_NormalState.Size = new System.Drawing.Size(150, 21);
            this.Cb_Inputs_DI1_NormalState.TabIndex = 16;
            this.Cb_Inputs_DI1_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_NormalState_SelectedIndexChanged);
            // 
            // tabPage1_6
            // 
            this.tabPage1_6.Controls.Add(this.Chb_Outputs_ManualOverHeat);
            this.tabPage1_6.Controls.Add(this.Tb_Outputs_ManualOverHeat_Value);
            this.tabPage1_6.Controls.Add(this.LbOutputsManualOverHeatUnit);
            this.tabPage1_6.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_6.Name = "tabPage1_6";
            this.tabPage1_6.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_6.TabIndex = 5;
            this.tabPage1_6.Text = "Outputs";
            this.tabPage1_6.UseVisualStyleBackColor = true;
            // 
            // Chb_Outputs_ManualOverHeat
            // 
            this.Chb_Outputs_ManualOverHeat.Location = new System.Drawing.Point(6, 10);
            this.Chb_Outputs_ManualOverHeat.AutoSize = true;
            this.Chb_Outputs_ManualOverHeat.Name = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.Size = new System.Drawing.Size(145, 17);
            this.Chb_Outputs_ManualOverHeat.TabIndex = 38;
            this.Chb_Outputs_ManualOverHeat.Text = "Manual override heat";
            this.Chb_Outputs_ManualOverHeat.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverHeat_CheckedChanged);
            // 
            // Tb_Outputs_ManualOverHeat_Value
            // 
            this.Tb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(200, 8);
            this.Tb_Outputs_ManualOverHeat_Value.Name = "Tb_Outputs_ManualOverHeat_Value";
            this.Tb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(60, 20);
            this.Tb_Outputs_ManualOverHeat_Value.TabIndex = 105;
            this.Tb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Enter);
            this.Tb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverHeat_Value_KeyDown);
            // 
            // LbOutputsManualOverHeatUnit
            // 
            this.LbOutputsManualOverHeatUnit.AutoSize = true;
            this.LbOutputsManualOverHeatUnit.Location = new System.Drawing.Point(264, 11);
            this.LbOutputsManualOverHeatUnit.Name = "LbOutputsManualOverHeatUnit";
            this.LbOutputsManualOverHeatUnit.Size = new System.Drawing.Size(9, 13);
            this.LbOutputsManualOverHeatUnit.TabIndex = 460;
            this.LbOutputsManualOverHeatUnit.Text = "%";
            // 
            // tabPage1_7
            // 
            this.tabPage1_7.Controls.Add(this.LbParity);
            this.tabPage1_7.Controls.Add(this.Cb_SerialPortSettings_Parity);
            this.tabPage1_7.Controls.Add(this.LbStopBits);
            this.tabPage1_7.Controls.Add(this.Cb_SerialPortSettings_StopBits);
            this.tabPage1_7.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_7.Name = "tabPage1_7";
            this.tabPage1_7.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_7.TabIndex = 6;
            this.tabPage1_7.Text = "Serial port settings";
            this.tabPage1_7.UseVisualStyleBackColor = true;
            // 
            // LbParity
            // 
            this.LbParity.AutoSize = true;
            this.LbParity.Location = new System.Drawing.Point(6, 9);
            this.LbParity.Name = "LbParity";
            this.LbParity.Size = new System.Drawing.Size(40, 13);
            this.LbParity.TabIndex = 461;
            this.LbParity.Text = "Parity";
            // 
            // Cb_SerialPortSettings_Parity
            // 
            this.Cb_SerialPortSettings_Parity.FormattingEnabled = true;
            this.Cb_SerialPortSettings_Parity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(86, 6);
            this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
            this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(80, 21);
            this.Cb_SerialPortSettings_Parity.TabIndex = 18;
            // 
            // LbStopBits
            // 
            this.LbStopBits.AutoSize = true;
            this.LbStopBits.Location = new System.Drawing.Point(6, 35);
            this.LbStopBits.Name = "LbStopBits";
            this.LbStopBits.Size = new System.Drawing.Size(58, 13);
            this.LbStopBits.TabIndex = 462;
            this.LbStopBits.Text = "Stop bits";
            // 
            // Cb_SerialPortSettings_StopBits
            // 
            this.Cb_SerialPortSettings_StopBits.FormattingEnabled = true;
            this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(86, 32);
            this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
            this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(80, 21);
            this.Cb_SerialPortSettings_StopBits.TabIndex = 19;
            // 
            // tabPage1_8
            // 
            this.tabPage1_8.Controls.Add(this.GbBacklightMode);
            this.tabPage1_8.Controls.Add(this.GbBacklightLCD);
            this.tabPage1_8.Controls.Add(this.GbBacklightKnob);
            this.tabPage1_8.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_8.Name = "tabPage1_8";
            this.tabPage1_8.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_8.TabIndex = 7;
            this.tabPage1_8.Text = "Backlight";
            this.tabPage1_8.UseVisualStyleBackColor = true;
            // 
            // GbBacklightMode
            // 
            this.GbBacklightMode.Controls.Add(this.LbBacklightMode);
            this.GbBacklightMode.Controls.Add(this.Cb_Backlight_Mode);
            this.GbBacklightMode.Controls.Add(this.LbBacklightLCD);
            this.GbBacklightMode.Controls.Add(this.Cb_Backlight_LCD);
            this.GbBacklightMode.Controls.Add(this.LbBacklightKnob);
            this.GbBacklightMode.Controls.Add(this.Cb_Backlight_Knob);
            this.GbBacklightMode.Controls.Add(this.LbBacklightAfterglow);
            this.GbBacklightMode.Controls.Add(this.Cb_Backlight_Afterglow);
            this.GbBacklightMode.Location = new System.Drawing.Point(5, 3);
            this.GbBacklightMode.Name = "GbBacklightMode";
            this.GbBacklightMode.Size = new System.Drawing.Size(260, 120);
            this.GbBacklightMode.TabIndex = 463;
            this.GbBacklightMode.Text = "Mode";
            // 
            // LbBacklightMode
            // 
            this.LbBacklightMode.AutoSize = true;
            this.LbBacklightMode.Location = new System.Drawing.Point(6, 19);
            this.LbBacklightMode.Name = "LbBacklightMode";
            this.LbBacklightMode.Size = new System.Drawing.Size(71, 13);
            this.LbBacklightMode.TabIndex = 464;
            this.LbBacklightMode.Text = "Central BL:";
            // 
            // Cb_Backlight_Mode
            // 
            this.Cb_Backlight_Mode.FormattingEnabled = true;
            this.Cb_Backlight_Mode.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.Cb_Backlight_Mode.Location = new System.Drawing.Point(116, 16);
            this.Cb_Backlight_Mode.Name = "Cb_Backlight_Mode";
            this.Cb_Backlight_Mode.Size = new System.Drawing.Size(110, 21);
            this.Cb_Backlight_Mode.TabIndex = 14;
            // 
            // LbBacklightLCD
            // 
            this.LbBacklightLCD.AutoSize = true;
            this.LbBacklightLCD.Location = new System.Drawing.Point(6, 43);
            this.LbBacklightLCD.Name = "LbBacklightLCD";
            this.LbBacklightLCD.Size = new System.Drawing.Size(27, 13);
            this.LbBacklightLCD.TabIndex = 465;
            this.LbBacklightLCD.Text = "LCD:";
            // 
            // Cb_Backlight_LCD
            // 
            this.Cb_Backlight_LCD.FormattingEnabled = true;
            this.Cb_Backlight_LCD.Items.AddRange(new object[] {
            "Manual low",
            "Manual high"});
            this.Cb_Backlight_LCD.Location = new System.Drawing.Point(116, 40);
            this.Cb_Backlight_LCD.Name = "Cb_Backlight_LCD";
            this.Cb_Backlight_LCD.Size = new System.Drawing.Size(110, 21);
            this.Cb_Backlight_LCD.TabIndex = 13;
            // 
            // LbBacklightKnob
            // 
            this.LbBacklightKnob.AutoSize = true;
            this.LbBacklightKnob.Location = new System.Drawing.Point(6, 67);
            this.LbBacklightKnob.Name = "LbBacklightKnob";
            this.LbBacklightKnob.Size = new System.Drawing.Size(34, 13);
            this.LbBacklightKnob.TabIndex = 466;
            this.LbBacklightKnob.Text = "KNOB:";
            // 
            // Cb_Backlight_Knob
            // 
            this.Cb_Backlight_Knob.FormattingEnabled = true;
            this.Cb_Backlight_Knob.Items.AddRange(new object[] {
            "Manual low",
            "Manual high"});
            this.Cb_Backlight_Knob.Location = new System.Drawing.Point(116, 64);
            this.Cb_Backlight_Knob.Name = "Cb_Backlight_Knob";
            this.Cb_Backlight_Knob.Size = new System.Drawing.Size(110, 21);
            this.Cb_Backlight_Knob.TabIndex = 12;
            // 
            // LbBacklightAfterglow
            // 
            this.LbBacklightAfterglow.AutoSize = true;
            this.LbBacklightAfterglow.Location = new System.Drawing.Point(6, 91);
            this.LbBacklightAfterglow.Name = "LbBacklightAfterglow";
            this.LbBacklightAfterglow.Size = new System.Drawing.Size(65, 13);
            this.LbBacklightAfterglow.TabIndex = 467;
            this.LbBacklightAfterglow.Text = "Afterglow:";
            // 
            // Cb_Backlight_Afterglow
            // 
            this.Cb_Backlight_Afterglow.FormattingEnabled = true;
            this.Cb_Backlight_Afterglow.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.Cb_Backlight_Afterglow.Location = new System.Drawing.Point(116, 88);
            this.Cb_Backlight_Afterglow.Name = "Cb_Backlight_Afterglow";
            this.Cb_Backlight_Afterglow.Size = new System.Drawing.Size(110, 21);
            this.Cb_Backlight_Afterglow.TabIndex = 11;
            // 
            // GbBacklightLCD
            // 
            this.GbBacklightLCD.Controls.Add(this.LbLCDIntensityHight);
            this.GbBacklightLCD.Controls.Add(this.Tb_Backlight_LCDIntensityHight);
            this.GbBacklightLCD.Controls.Add(this.LbLCDIntensityLow);
            this.GbBacklightLCD.Controls.Add(this.Tb_Backlight_LCDIntensityLow);
            this.GbBacklightLCD.Controls.Add(this.LbLCDAfterglow);
            this.GbBacklightLCD.Controls.Add(this.Tb_Backlight_LCDAfterglow);
            this.GbBacklightLCD.Location = new System.Drawing.Point(5, 127);
            this.GbBacklightLCD.Name = "GbBacklightLCD";
            this.GbBacklightLCD.Size = new System.Drawing.Size(260, 92);
            this.GbBacklightLCD.TabIndex = 468;
            this.GbBacklightLCD.Text = "LCD";
            // 
            // LbLCDIntensityHight
            // 
            this.LbLCDIntensityHight.AutoSize = true;
            this.LbLCDIntensityHight.Location = new System.Drawing.Point(6, 19);
            this.LbLCDIntensityHight.Name = "LbLCDIntensityHight";
            this.LbLCDIntensityHight.Size = new System.Drawing.Size(120, 13);
            this.LbLCDIntensityHight.TabIndex = 469;
            this.LbLCDIntensityHight.Text = "Intensity high [%]:";
            // 
            // Tb_Backlight_LCDIntensityHight
            // 
            this.Tb_Backlight_LCDIntensityHight.Location = new System.Drawing.Point(116, 16);
            this.Tb_Backlight_LCDIntensityHight.Name = "Tb_Backlight_LCDIntensityHight";
            this.Tb_Backlight_LCDIntensityHight.Size = new System.Drawing.Size(70, 20);
            this.Tb_Backlight_LCDIntensityHight.TabIndex = 93;
            // 
            // LbLCDIntensityLow
            // 
            this.LbLCDIntensityLow.AutoSize = true;
            this.LbLCDIntensityLow.Location = new System.Drawing.Point(6, 43);
            this.LbLCDIntensityLow.Name = "LbLCDIntensityLow";
            this.LbLCDIntensityLow.Size = new System.Drawing.Size(114, 13);
            this.LbLCDIntensityLow.TabIndex = 470;
            this.LbLCDIntensityLow.Text = "Intensity low [%]:";
            // 
            // Tb_Backlight_LCDIntensityLow
            // 
            this.Tb_Backlight_LCDIntensityLow.Location = new System.Drawing.Point(116, 40);
            this.Tb_Backlight_LCDIntensityLow.Name = "Tb_Backlight_LCDIntensityLow";
            this.Tb_Backlight_LCDIntensityLow.Size = new System.Drawing.Size(70, 20);
            this.Tb_Backlight_LCDIntensityLow.TabIndex = 94;
            // 
            // LbLCDAfterglow
            // 
            this.LbLCDAfterglow.AutoSize = true;
            this.LbLCDAfterglow.Location = new System.Drawing.Point(6, 67);
            this.LbLCDAfterglow.Name = "LbLCDAfterglow";
            this.LbLCDAfterglow.Size = new System.Drawing.Size(89, 13);
            this.LbLCDAfterglow.TabIndex = 471;
            this.LbLCDAfterglow.Text = "Afterglow [s]:";
            // 
            // Tb_Backlight_LCDAfterglow
            // 
            this.Tb_Backlight_LCDAfterglow.Location = new System.Drawing.Point(116, 64);
            this.Tb_Backlight_LCDAfterglow.Name = "Tb_Backlight_LCDAfterglow";
            this.Tb_Backlight_LCDAfterglow.Size = new System.Drawing.Size(70, 20);
            this.Tb_Backlight_LCDAfterglow.TabIndex = 92;
            // 
            // GbBacklightKnob
            // 
            this.GbBacklightKnob.Controls.Add(this.LbKNOBIntensityHight);
            this.GbBacklightKnob.Controls.Add(this.Tb_Backlight_KNOBIntensityHight);
            this.GbBacklightKnob.Controls.Add(this.LbKNOBIntensityLow);
            this.GbBacklightKnob.Controls.Add(this.Tb_Backlight_KNOBIntensityLow);
            this.GbBacklightKnob.Controls.Add(this.LbKNOBAfterglow);
            this.GbBacklightKnob.Controls.Add(this.Tb_Backlight_KNOBAfterglow);
            this.GbBacklightKnob.Location = new System.Drawing.Point(5, 223);
            this.GbBacklightKnob.Name = "GbBacklightKnob";
            this.GbBacklightKnob.Size = new System.Drawing.Size(260, 92);
            this.GbBacklightKnob.TabIndex = 472;
            this.GbBacklightKnob.Text = "KNOB";
            // 
            // LbKNOBIntensityHight
            // 
            this.LbKNOBIntensityHight.AutoSize = true;
            this.LbKNOBIntensityHight.Location = new System.Drawing.Point(6, 19);
            this.LbKNOBIntensityHight.Name = "LbKNOBIntensityHight";
            this.LbKNOBIntensityHight.Size = new System.Drawing.Size(120, 13);
            this.LbKNOBIntensityHight.TabIndex = 473;
            this.LbKNOBIntensityHight.Text = "Intensity high [%]:";
            // 
            // Tb_Backlight_KNOBIntensityHight
            // 
            this.Tb_Backlight_KNOBIntensityHight.Location = new System.Drawing.Point(116, 16);
            this.Tb_Backlight_KNOBIntensityHight.Name = "Tb_Backlight_KNOBIntensityHight";
            this.Tb_Backlight_KNOBIntensityHight.Size = new System.Drawing.Size(70, 20);
            this.Tb_Backlight_KNOBIntensityHight.TabIndex = 90;
            // 
            // LbKNOBIntensityLow
            // 
            this.LbKNOBIntensityLow.AutoSize = true;
            this.LbKNOBIntensityLow.Location = new System.Drawing.Point(6, 43);
            this.LbKNOBIntensityLow.Name = "LbKNOBIntensityLow";
            this.LbKNOBIntensityLow.Size = new System.Drawing.Size(114, 13);
            this.LbKNOBIntensityLow.TabIndex = 474;
            this.LbKNOBIntensityLow.Text = "Intensity low [%]:";
            // 
            // Tb_Backlight_KNOBIntensityLow
            // 
            this.Tb_Backlight_KNOBIntensityLow.Location = new System.Drawing.Point(116, 40);
            this.Tb_Backlight_KNOBIntensityLow.Name = "Tb_Backlight_KNOBIntensityLow";
            this.Tb_Backlight_KNOBIntensityLow.Size = new System.Drawing.Size(70, 20);
            this.Tb_Backlight_KNOBIntensityLow.TabIndex = 91;
            // 
            // LbKNOBAfterglow
            // 
            this.LbKNOBAfterglow.AutoSize = true;
            this.LbKNOBAfterglow.Location = new System.Drawing.Point(6, 67);
            this.LbKNOBAfterglow.Name = "LbKNOBAfterglow";
            this.LbKNOBAfterglow.Size = new System.Drawing.Size(89, 13);
            this.LbKNOBAfterglow.TabIndex = 475;
            this.LbKNOBAfterglow.Text = "Afterglow [s]:";
            // 
            // Tb_Backlight_KNOBAfterglow
            // 
            this.Tb_Backlight_KNOBAfterglow.Location = new System.Drawing.Point(116, 64);
            this.Tb_Backlight_KNOBAfterglow.Name = "Tb_Backlight_KNOBAfterglow";
            this.Tb_Backlight_KNOBAfterglow.Size = new System.Drawing.Size(70, 20);
            this.Tb_Backlight_KNOBAfterglow.TabIndex = 89;
            // 
            // tabPage1_9
            // 
            this.tabPage1_9.Controls.Add(this.LbRHCorr);
            this.tabPage1_9.Controls.Add(this.TbRHCorr);
            this.tabPage1_9.Location = new System.Drawing.Point(4, 40);
            this.tabPage1_9.Name = "tabPage1_9";
            this.tabPage1_9.Size = new System.Drawing.Size(432, 436);
            this.tabPage1_9.TabIndex = 8;
            this.tabPage1_9.Text = "RH";
            this.tabPage1_9.UseVisualStyleBackColor = true;
            // 
            // LbRHCorr
            // 
            this.LbRHCorr.AutoSize = true;
            this.LbRHCorr.Location = new System.Drawing.Point(6, 9);
            this.LbRHCorr.Name = "LbRHCorr";
            this.LbRHCorr.Size = new System.Drawing.Size(158, 13);
            this.LbRHCorr.TabIndex = 476;
            this.LbRHCorr.Text = "RH sensor correction [%]:";
            // 
            // TbRHCorr
            // 
            this.TbRHCorr.Location = new System.Drawing.Point(166, 6);
            this.TbRHCorr.Name = "TbRHCorr";
            this.TbRHCorr.Size = new System.Drawing.Size(60, 20);
            this.TbRHCorr.TabIndex = 123;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(153, 487);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(434, 40);
            this.GbInitialization.TabIndex = 4;
            this.GbInitialization.Text = "Initialization";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // serialPort1
            // 
            // 
            // toolTip1
            // 
            // 
            // Form_id_0337_fw_0209
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 662);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_id_0337_fw_0209";
            this.Text = "Form_id_0337_fw_0209";
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.Activated += new System.EventHandler(this.FormFC010_Activated);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUC300_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1_9.ResumeLayout(false);
            this.tabPage1_9.PerformLayout();
            this.GbBacklightKnob.ResumeLayout(false);
            this.GbBacklightKnob.PerformLayout();
            this.GbBacklightLCD.ResumeLayout(false);
            this.GbBacklightLCD.PerformLayout();
            this.GbBacklightMode.ResumeLayout(false);
            this.GbBacklightMode.PerformLayout();
            this.tabPage1_8.ResumeLayout(false);
            this.tabPage1_8.PerformLayout();
            this.tabPage1_7.ResumeLayout(false);
            this.tabPage1_7.PerformLayout();
            this.tabPage1_6.ResumeLayout(false);
            this.tabPage1_6.PerformLayout();
            this.GbInputsDI1.ResumeLayout(false);
            this.GbInputsDI1.PerformLayout();
            this.tabPage1_5.ResumeLayout(false);
            this.tabPage1_5.PerformLayout();
            this.tabPage1_4.ResumeLayout(false);
            this.tabPage1_4.PerformLayout();
            this.GbControllerSettingsShowMode.ResumeLayout(false);
            this.GbControllerSettingsShowMode.PerformLayout();
            this.GbControllerSettingsControllerType.ResumeLayout(false);
            this.GbControllerSettingsControllerType.PerformLayout();
            this.GbControllerSettingsDIFunction.ResumeLayout(false);
            this.GbControllerSettingsDIFunction.PerformLayout();
            this.GbControllerSettingsResetTempCorrection.ResumeLayout(false);
            this.GbControllerSettingsResetTempCorrection.PerformLayout();
            this.GbControllerSettingsRegulationType.ResumeLayout(false);
            this.GbControllerSettingsRegulationType.PerformLayout();
            this.GbControllerSettingsTracingRegulation.ResumeLayout(false);
            this.GbControllerSettingsTracingRegulation.PerformLayout();
            this.GbControllerSettingsValvePolarity.ResumeLayout(false);
            this.GbControllerSettingsValvePolarity.PerformLayout();
            this.GbControllerSettingsValveExercise.ResumeLayout(false);
            this.GbControllerSettingsValveExercise.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.tabPage1_3.ResumeLayout(false);
            this.tabPage1_3.PerformLayout();
            this.GbEditModesQuickSuperLong.ResumeLayout(false);
            this.GbEditModesQuickSuperLong.PerformLayout();
            this.GbEditModesLong.ResumeLayout(false);
            this.GbEditModesLong.PerformLayout();
            this.GbEditModesSuperLong.ResumeLayout(false);
            this.GbEditModesSuperLong.PerformLayout();
            this.GbEditModesInstant.ResumeLayout(false);
            this.GbEditModesInstant.PerformLayout();
            this.tabPage1_2.ResumeLayout(false);
            this.tabPage1_2.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage2_2.ResumeLayout(false);
            this.tabPage2_2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage2_1.ResumeLayout(false);
            this.tabPage2_1.PerformLayout();
            this.tabPage1_1.ResumeLayout(false);
            this.tabPage1_1.PerformLayout();
            this.GbRTC.ResumeLayout(false);
            this.GbRTC.PerformLayout();
            this.GbDigitalOutputs.ResumeLayout(false);
            this.GbDigitalOutputs.PerformLayout();
            this.GbDigitalInputs.ResumeLayout(false);
            this.GbDigitalInputs.PerformLayout();
            this.GbActualValues.ResumeLayout(false);
            this.GbActualValues.PerformLayout();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.PnContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox9;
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
        private System.Windows.Forms.TabPage tabPage1_7;
        private System.Windows.Forms.TabPage tabPage1_8;
        private System.Windows.Forms.TabPage tabPage1_9;
        private System.Windows.Forms.TabPage tabPage2_1;
        private System.Windows.Forms.TabPage tabPage2_2;
        private System.Windows.Forms.Button btdi1;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.ComboBox Cb_Backlight_Afterglow;
        private System.Windows.Forms.ComboBox Cb_Backlight_Knob;
        private System.Windows.Forms.ComboBox Cb_Backlight_LCD;
        private System.Windows.Forms.ComboBox Cb_Backlight_Mode;
        private System.Windows.Forms.ComboBox Cb_ControllerSettings_QuickEditMode;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_RegulationType_ONOFF;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Humidity;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_RegulationTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Tempcorr;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverHeat;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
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
        private System.Windows.Forms.PictureBox PictureEepromWrite;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ControllerType_FloorController;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ControllerType_IRCAverageTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ControllerType_IRCExternalTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TracingRegulation_ON;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_On;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NO;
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
        private System.Windows.Forms.Timer ReadingTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBAfterglow;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityLow;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDAfterglow;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDIntensityLow;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_LongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PBand;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ShowTime;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxExternalTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxTracingExternalTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
        private System.Windows.Forms.TextBox TbActRH;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.TextBox TbDate;
        private System.Windows.Forms.TextBox TbDay;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbRHCorr;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.TextBox TbTime;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.GroupBox GbActualValues;
        private System.Windows.Forms.GroupBox GbDigitalInputs;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.GroupBox GbRTC;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.Label LbPIDHeat;
        private System.Windows.Forms.Label LbSetpointHeat;
        private System.Windows.Forms.Label LbActualTemp;
        private System.Windows.Forms.Label LbOutsideTemp;
        private System.Windows.Forms.Label LbActualMode;
        private System.Windows.Forms.Label LbSetTempCorr;
        private System.Windows.Forms.Label LbActualRH;
        private System.Windows.Forms.Label LbPresence;
        private System.Windows.Forms.Label LbHeat;
        private System.Windows.Forms.Label LbTime;
        private System.Windows.Forms.Label LbDay;
        private System.Windows.Forms.Label LbDate;
        private System.Windows.Forms.Label LbSynchronizeTime;
        private System.Windows.Forms.Label LbSynchronizeDay;
        private System.Windows.Forms.Label LbSynchronizeDate;
        private System.Windows.Forms.GroupBox GbEditModesInstant;
        private System.Windows.Forms.GroupBox GbEditModesSuperLong;
        private System.Windows.Forms.GroupBox GbEditModesLong;
        private System.Windows.Forms.GroupBox GbEditModesQuickSuperLong;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExercise;
        private System.Windows.Forms.GroupBox GbControllerSettingsValvePolarity;
        private System.Windows.Forms.GroupBox GbControllerSettingsTracingRegulation;
        private System.Windows.Forms.GroupBox GbControllerSettingsRegulationType;
        private System.Windows.Forms.GroupBox GbControllerSettingsResetTempCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsDIFunction;
        private System.Windows.Forms.GroupBox GbControllerSettingsControllerType;
        private System.Windows.Forms.GroupBox GbControllerSettingsShowMode;
        private System.Windows.Forms.Label LbQuickEditMode;
        private System.Windows.Forms.Label LbShowTime;
        private System.Windows.Forms.Label LbLongPushTime;
        private System.Windows.Forms.Label LbSuperLongPushTime;
        private System.Windows.Forms.Label LbPBand;
        private System.Windows.Forms.Label LbIconst;
        private System.Windows.Forms.Label LbTimeSchedStep;
        private System.Windows.Forms.Label LbEditReturnTime;
        private System.Windows.Forms.Label LbTemperatureStep;
        private System.Windows.Forms.Label LbTempSensorCorr;
        private System.Windows.Forms.Label LbOutTempSensorCorr;
        private System.Windows.Forms.Label LbSetTempCorrection;
        private System.Windows.Forms.Label LbSetDayHeatingTemp;
        private System.Windows.Forms.Label LbSetNightHeatingTemp;
        private System.Windows.Forms.Label LbSetDepressionHeatingTemp;
        private System.Windows.Forms.Label LbMinRelativeTempCorrection;
        private System.Windows.Forms.Label LbMaxRelativeTempCorrection;
        private System.Windows.Forms.Label LbMinUserSettingsTemp;
        private System.Windows.Forms.Label LbMaxUserSettingsTemp;
        private System.Windows.Forms.Label LbMaxExternalTemp;
        private System.Windows.Forms.Label LbMaxTracingExternalTemp;
        private System.Windows.Forms.GroupBox GbInputsDI1;
        private System.Windows.Forms.Label LbOutputsManualOverHeatUnit;
        private System.Windows.Forms.Label LbParity;
        private System.Windows.Forms.Label LbStopBits;
        private System.Windows.Forms.GroupBox GbBacklightMode;
        private System.Windows.Forms.GroupBox GbBacklightLCD;
        private System.Windows.Forms.GroupBox GbBacklightKnob;
        private System.Windows.Forms.Label LbBacklightMode;
        private System.Windows.Forms.Label LbBacklightLCD;
        private System.Windows.Forms.Label LbBacklightKnob;
        private System.Windows.Forms.Label LbBacklightAfterglow;
        private System.Windows.Forms.Label LbLCDIntensityHight;
        private System.Windows.Forms.Label LbLCDIntensityLow;
        private System.Windows.Forms.Label LbLCDAfterglow;
        private System.Windows.Forms.Label LbKNOBIntensityHight;
        private System.Windows.Forms.Label LbKNOBIntensityLow;
        private System.Windows.Forms.Label LbKNOBAfterglow;
        private System.Windows.Forms.Label LbRHCorr;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
