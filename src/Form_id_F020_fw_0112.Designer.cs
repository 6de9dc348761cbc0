namespace Caldelio
{
    partial class Form_id_F020_fw_0112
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
            this.PnContent = new System.Windows.Forms.Panel();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsAutoResetFan = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsDI2AlarmFunction = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsNumberFanStage = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsQuickEditMode = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsRegulationType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsResetTempCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsSlave = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsStopFanWhenCooling = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsStopFanWhenHeating = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValveExercise = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValvePolarityDO2 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValvePolarity = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsFancoilType = new System.Windows.Forms.GroupBox();
            this.GbFanModeSet = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsInputLevel = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabControl3 = new System.Windows.Forms.TabControl();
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
            this.tabPage3_1 = new System.Windows.Forms.TabPage();
            this.tabPage3_2 = new System.Windows.Forms.TabPage();
            this.Bt_Digital_LatchDI1Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_LatchDI2Clear = new System.Windows.Forms.Button();
            this.btdi1 = new System.Windows.Forms.Button();
            this.btdi2 = new System.Windows.Forms.Button();
            this.BtInputsDI1 = new System.Windows.Forms.Button();
            this.BtInputsDI2 = new System.Windows.Forms.Button();
            this.BtLatchDI1 = new System.Windows.Forms.Button();
            this.BtLatchDI2 = new System.Windows.Forms.Button();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.Cb_Digital_LatchStateDI1Enabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStateDI2Enabled = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI2_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI2_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO1_Max_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO1_Min_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO2_Max_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO2_Min_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO3_Max_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO3_Min_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualDigitalCool_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualDigitalHeat_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualOverCool_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualOverFan_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO1_Cool_0_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO1_Cool_100_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO1_Heat_0_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO1_Heat_100_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO2_Cool_0_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO2_Cool_100_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO2_Heat_0_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO2_Heat_100_Value = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_Baudrate = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_StopBits = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.Chb_ControllerSettings_Regulation_ExternalTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Regulation_SplitAO1 = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Regulation_SplitAO2 = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Humidity = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Temp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_TempCorr = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingNightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_FanMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man1 = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man2 = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man3 = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Off = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_Manual_DO1 = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_Manual_DO2 = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualCoolDigitalOutput = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualHeatDigitalOutput = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualOverFan = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.ChbOutputsManualSWCO = new System.Windows.Forms.CheckBox();
            this.ChbOutputsSplitAO1 = new System.Windows.Forms.CheckBox();
            this.ChbOutputsSplitAO2 = new System.Windows.Forms.CheckBox();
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
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.PictureEepromWrite = new System.Windows.Forms.PictureBox();
            this.Rb_ControllerSettings_AutoResetFan_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_AutoResetFan_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_NumberFanStage_1 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_NumberFanStage_2 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_NumberFanStage_3 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_PresenceMode_Residential = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_QuickEditMode_Fan = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_QuickEditMode_None = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_QuickEditMode_Presence = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RegulationType_OnOff = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Slave_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Slave_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Relative = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExercise_Off = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExercise_On = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NC = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NO = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarityDO2_NC = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarityDO2_NO = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerType_FancoilType_2pipe = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerType_FancoilType_4pipe = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Man1 = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Man2 = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Man3 = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Off = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.Rb_SettingsStates_InputLevel_Logical = new System.Windows.Forms.RadioButton();
            this.Rb_SettingsStates_InputLevel_Physical = new System.Windows.Forms.RadioButton();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Tb_ControllerSettings_ChangeOverPeriod = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_FanStartDelay = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_LongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_NumberOfSlave = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_PBand = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_PresenceOffDelay = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_ShowTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TemperatureStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Date = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Day = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Time = new System.Windows.Forms.TextBox();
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
            this.TbActRH = new System.Windows.Forms.TextBox();
            this.TbActTemp = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.TbAO1 = new System.Windows.Forms.TextBox();
            this.TbAO2 = new System.Windows.Forms.TextBox();
            this.TbAO3 = new System.Windows.Forms.TextBox();
            this.TbFanspeed = new System.Windows.Forms.TextBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.TbPIDCool = new System.Windows.Forms.TextBox();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbSetptCool = new System.Windows.Forms.TextBox();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbSetTempCorr = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.TbUCcommstate = new System.Windows.Forms.TextBox();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUCFw = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage2_1.SuspendLayout();
            this.tabPage2_2.SuspendLayout();
            this.tabPage3_1.SuspendLayout();
            this.tabPage3_2.SuspendLayout();
            this.tabPage1_1.SuspendLayout();
            this.tabPage1_2.SuspendLayout();
            this.tabPage1_3.SuspendLayout();
            this.tabPage1_4.SuspendLayout();
            this.tabPage1_5.SuspendLayout();
            this.tabPage1_6.SuspendLayout();
            this.tabPage1_7.SuspendLayout();
            this.tabPage1_8.SuspendLayout();
            this.tabPage1_9.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsAutoResetFan.SuspendLayout();
            this.GbControllerSettingsDI2AlarmFunction.SuspendLayout();
            this.GbControllerSettingsNumberFanStage.SuspendLayout();
            this.GbControllerSettingsQuickEditMode.SuspendLayout();
            this.GbControllerSettingsRegulationType.SuspendLayout();
            this.GbControllerSettingsResetTempCorrection.SuspendLayout();
            this.GbControllerSettingsSlave.SuspendLayout();
            this.GbControllerSettingsStopFanWhenCooling.SuspendLayout();
            this.GbControllerSettingsStopFanWhenHeating.SuspendLayout();
            this.GbControllerSettingsValveExercise.SuspendLayout();
            this.GbControllerSettingsValvePolarityDO2.SuspendLayout();
            this.GbControllerSettingsValvePolarity.SuspendLayout();
            this.GbControllerSettingsFancoilType.SuspendLayout();
            this.GbFanModeSet.SuspendLayout();
            this.GbControllerSettingsInputLevel.SuspendLayout();
            this.PnContent.SuspendLayout();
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
            this.toolStripStatusLabelUCFw,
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
            // toolStripStatusLabelUCFw
            // 
            this.toolStripStatusLabelUCFw.Name = "toolStripStatusLabelUCFw";
            this.toolStripStatusLabelUCFw.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusLabelUCFw.Text = "LabelUCFw";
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
            this.tabControl1.Controls.Add(this.tabPage1_7);
            this.tabControl1.Controls.Add(this.tabPage1_8);
            this.tabControl1.Controls.Add(this.tabPage1_9);
            this.tabControl1.Location = new System.Drawing.Point(10, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(580, 592);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1_1
            // 
            this.tabPage1_1.Controls.Add(this.tabControl2);
            this.tabPage1_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_1.Name = "tabPage1_1";
            this.tabPage1_1.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_1.TabIndex = 0;
            this.tabPage1_1.Text = "Presence mode";
            this.tabPage1_1.UseVisualStyleBackColor = true;
            // 
            // tabPage1_2
            // 
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_DayTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_NightTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_Time);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_FanMode);
            this.tabPage1_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_2.Name = "tabPage1_2";
            this.tabPage1_2.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_2.TabIndex = 1;
            this.tabPage1_2.Text = "Edit modes";
            this.tabPage1_2.UseVisualStyleBackColor = true;
            // 
            // tabPage1_3
            // 
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.tabPage1_3.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.tabPage1_3.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_3.Name = "tabPage1_3";
            this.tabPage1_3.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_3.TabIndex = 2;
            this.tabPage1_3.Text = "Temperature";
            this.tabPage1_3.UseVisualStyleBackColor = true;
            // 
            // tabPage1_4
            // 
            this.tabPage1_4.Controls.Add(this.BtInputsDI1);
            this.tabPage1_4.Controls.Add(this.Cb_Inputs_DI1_regulation);
            this.tabPage1_4.Controls.Add(this.Cb_Inputs_DI1_NormalState);
            this.tabPage1_4.Controls.Add(this.BtInputsDI2);
            this.tabPage1_4.Controls.Add(this.Cb_Inputs_DI2_regulation);
            this.tabPage1_4.Controls.Add(this.Cb_Inputs_DI2_NormalState);
            this.tabPage1_4.Controls.Add(this.BtLatchDI1);
            this.tabPage1_4.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.tabPage1_4.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.tabPage1_4.Controls.Add(this.BtLatchDI2);
            this.tabPage1_4.Controls.Add(this.Bt_Digital_LatchDI2Clear);
            this.tabPage1_4.Controls.Add(this.Cb_Digital_LatchStateDI2Enabled);
            this.tabPage1_4.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_4.Name = "tabPage1_4";
            this.tabPage1_4.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_4.TabIndex = 3;
            this.tabPage1_4.Text = "Inputs";
            this.tabPage1_4.UseVisualStyleBackColor = true;
            // 
            // tabPage1_5
            // 
            this.tabPage1_5.Controls.Add(this.Chb_Outputs_ManualOverFan);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_ManualOverFan_Value);
            this.tabPage1_5.Controls.Add(this.ChbOutputsManualSWCO);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_ManualOverHeat_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_ManualOverCool_Value);
            this.tabPage1_5.Controls.Add(this.Chb_Outputs_Manual_DO1);
            this.tabPage1_5.Controls.Add(this.Chb_Outputs_Manual_DO2);
            this.tabPage1_5.Controls.Add(this.Chb_Outputs_ManualHeatDigitalOutput);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_ManualDigitalHeat_Value);
            this.tabPage1_5.Controls.Add(this.Chb_Outputs_ManualCoolDigitalOutput);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_ManualDigitalCool_Value);
            this.tabPage1_5.Controls.Add(this.ChbOutputsSplitAO1);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_SplitAO1_Heat_0_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_SplitAO1_Heat_100_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_SplitAO1_Cool_0_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_SplitAO1_Cool_100_Value);
            this.tabPage1_5.Controls.Add(this.ChbOutputsSplitAO2);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_SplitAO2_Heat_0_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_SplitAO2_Heat_100_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_SplitAO2_Cool_0_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_SplitAO2_Cool_100_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_AO1_Min_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_AO1_Max_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_AO2_Min_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_AO2_Max_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_AO3_Min_Value);
            this.tabPage1_5.Controls.Add(this.Cb_Outputs_AO3_Max_Value);
            this.tabPage1_5.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_5.Name = "tabPage1_5";
            this.tabPage1_5.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_5.TabIndex = 4;
            this.tabPage1_5.Text = "Outputs";
            this.tabPage1_5.UseVisualStyleBackColor = true;
            // 
            // tabPage1_6
            // 
            this.tabPage1_6.Controls.Add(this.Cb_SerialPortSettings_Baudrate);
            this.tabPage1_6.Controls.Add(this.Cb_SerialPortSettings_Parity);
            this.tabPage1_6.Controls.Add(this.Cb_SerialPortSettings_StopBits);
            this.tabPage1_6.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_6.Name = "tabPage1_6";
            this.tabPage1_6.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_6.TabIndex = 5;
            this.tabPage1_6.Text = "Serial port settings";
            this.tabPage1_6.UseVisualStyleBackColor = true;
            // 
            // tabPage1_7
            // 
            this.tabPage1_7.Controls.Add(this.tabControl3);
            this.tabPage1_7.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_7.Name = "tabPage1_7";
            this.tabPage1_7.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_7.TabIndex = 6;
            this.tabPage1_7.Text = "Fan mode";
            this.tabPage1_7.UseVisualStyleBackColor = true;
            // 
            // tabPage1_8
            // 
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsRegulationType);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsNumberFanStage);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsQuickEditMode);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsFancoilType);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsValveExercise);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsValvePolarity);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsValvePolarityDO2);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsStopFanWhenHeating);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsStopFanWhenCooling);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsAutoResetFan);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsSlave);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsDI2AlarmFunction);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsResetTempCorrection);
            this.tabPage1_8.Controls.Add(this.GbControllerSettingsInputLevel);
            this.tabPage1_8.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.tabPage1_8.Controls.Add(this.Chb_ControllerSettings_ShowMode_OutTemp);
            this.tabPage1_8.Controls.Add(this.Chb_ControllerSettings_ShowMode_Time);
            this.tabPage1_8.Controls.Add(this.Chb_ControllerSettings_ShowMode_TempCorr);
            this.tabPage1_8.Controls.Add(this.Chb_ControllerSettings_ShowMode_Humidity);
            this.tabPage1_8.Controls.Add(this.Chb_ControllerSettings_Regulation_SplitAO1);
            this.tabPage1_8.Controls.Add(this.Chb_ControllerSettings_Regulation_SplitAO2);
            this.tabPage1_8.Controls.Add(this.Chb_ControllerSettings_Regulation_ExternalTemp);
            this.tabPage1_8.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_8.Name = "tabPage1_8";
            this.tabPage1_8.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_8.TabIndex = 7;
            this.tabPage1_8.Text = "Settings States";
            this.tabPage1_8.UseVisualStyleBackColor = true;
            // 
            // tabPage1_9
            // 
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_ChangeOverPeriod);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_FanStartDelay);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_LongPushTime);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_NumberOfSlave);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_PBand);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_PresenceOffDelay);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_ShowTime);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.tabPage1_9.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.tabPage1_9.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_9.Name = "tabPage1_9";
            this.tabPage1_9.Size = new System.Drawing.Size(572, 566);
            this.tabPage1_9.TabIndex = 8;
            this.tabPage1_9.Text = "Settings Values";
            this.tabPage1_9.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2_1);
            this.tabControl2.Controls.Add(this.tabPage2_2);
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(564, 182);
            this.tabControl2.TabIndex = 3;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage2_1
            // 
            this.tabPage2_1.Controls.Add(this.groupBox9);
            this.tabPage2_1.Controls.Add(this.groupBox10);
            this.tabPage2_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_1.Name = "tabPage2_1";
            this.tabPage2_1.Size = new System.Drawing.Size(556, 156);
            this.tabPage2_1.TabIndex = 0;
            this.tabPage2_1.Text = "Allowed modes";
            this.tabPage2_1.UseVisualStyleBackColor = true;
            // 
            // tabPage2_2
            // 
            this.tabPage2_2.Controls.Add(this.groupBox12);
            this.tabPage2_2.Controls.Add(this.groupBox13);
            this.tabPage2_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_2.Name = "tabPage2_2";
            this.tabPage2_2.Size = new System.Drawing.Size(556, 156);
            this.tabPage2_2.TabIndex = 1;
            this.tabPage2_2.Text = "Set mode";
            this.tabPage2_2.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage3_1);
            this.tabControl3.Controls.Add(this.tabPage3_2);
            this.tabControl3.Location = new System.Drawing.Point(3, 3);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(564, 182);
            this.tabControl3.TabIndex = 4;
            this.tabControl3.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            // 
            // tabPage3_1
            // 
            this.tabPage3_1.Controls.Add(this.Chb_FanMode_Allowed_Auto);
            this.tabPage3_1.Controls.Add(this.Chb_FanMode_Allowed_Off);
            this.tabPage3_1.Controls.Add(this.Chb_FanMode_Allowed_Man1);
            this.tabPage3_1.Controls.Add(this.Chb_FanMode_Allowed_Man2);
            this.tabPage3_1.Controls.Add(this.Chb_FanMode_Allowed_Man3);
            this.tabPage3_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage3_1.Name = "tabPage3_1";
            this.tabPage3_1.Size = new System.Drawing.Size(556, 156);
            this.tabPage3_1.TabIndex = 0;
            this.tabPage3_1.Text = "Allowed modes";
            this.tabPage3_1.UseVisualStyleBackColor = true;
            // 
            // tabPage3_2
            // 
            this.tabPage3_2.Controls.Add(this.GbFanModeSet);
            this.tabPage3_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage3_2.Name = "tabPage3_2";
            this.tabPage3_2.Size = new System.Drawing.Size(556, 156);
            this.tabPage3_2.TabIndex = 1;
            this.tabPage3_2.Text = "Set mode";
            this.tabPage3_2.UseVisualStyleBackColor = true;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(10, 630);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(190, 22);
            this.GbInitialization.TabIndex = 5;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Location = new System.Drawing.Point(192, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(180, 144);
            this.groupBox10.TabIndex = 6;
            this.groupBox10.Text = "Residential";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(180, 96);
            this.groupBox12.TabIndex = 227;
            this.groupBox12.Text = "Hotel";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Location = new System.Drawing.Point(192, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(180, 144);
            this.groupBox13.TabIndex = 228;
            this.groupBox13.Text = "Residential";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(180, 96);
            this.groupBox9.TabIndex = 9;
            this.groupBox9.Text = "Hotel";
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(192, 58);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(180, 22);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 10;
            this.Bt_Digital_LatchDI1Clear.Text = "Clear latch";
            // 
            // Bt_Digital_LatchDI2Clear
            // 
            this.Bt_Digital_LatchDI2Clear.Location = new System.Drawing.Point(192, 84);
            this.Bt_Digital_LatchDI2Clear.Name = "Bt_Digital_LatchDI2Clear";
            this.Bt_Digital_LatchDI2Clear.Size = new System.Drawing.Size(180, 22);
            this.Bt_Digital_LatchDI2Clear.TabIndex = 11;
            this.Bt_Digital_LatchDI2Clear.Text = "Clear latch";
            // 
            // btdi1
            // 
            this.btdi1.Location = new System.Drawing.Point(210, 630);
            this.btdi1.Name = "btdi1";
            this.btdi1.Size = new System.Drawing.Size(190, 22);
            this.btdi1.TabIndex = 12;
            this.btdi1.Text = "btdi1";
            // 
            // btdi2
            // 
            this.btdi2.Location = new System.Drawing.Point(410, 630);
            this.btdi2.Name = "btdi2";
            this.btdi2.Size = new System.Drawing.Size(190, 22);
            this.btdi2.TabIndex = 13;
            this.btdi2.Text = "btdi2";
            // 
            // BtInputsDI1
            // 
            this.BtInputsDI1.Location = new System.Drawing.Point(6, 6);
            this.BtInputsDI1.Name = "BtInputsDI1";
            this.BtInputsDI1.Size = new System.Drawing.Size(180, 22);
            this.BtInputsDI1.TabIndex = 14;
            this.BtInputsDI1.Text = "DI1";
            // 
            // BtInputsDI2
            // 
            this.BtInputsDI2.Location = new System.Drawing.Point(6, 32);
            this.BtInputsDI2.Name = "BtInputsDI2";
            this.BtInputsDI2.Size = new System.Drawing.Size(180, 22);
            this.BtInputsDI2.TabIndex = 15;
            this.BtInputsDI2.Text = "DI2";
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Location = new System.Drawing.Point(6, 58);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(180, 22);
            this.BtLatchDI1.TabIndex = 16;
            this.BtLatchDI1.Text = "L DI1";
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.Location = new System.Drawing.Point(6, 84);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new System.Drawing.Size(180, 22);
            this.BtLatchDI2.TabIndex = 17;
            this.BtLatchDI2.Text = "L DI2";
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(610, 630);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(190, 22);
            this.btoutcool.TabIndex = 18;
            this.btoutcool.Text = "btoutcool";
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(10, 656);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(190, 22);
            this.btoutheat.TabIndex = 19;
            this.btoutheat.Text = "btoutheat";
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(210, 656);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(190, 22);
            this.BtSynchronize.TabIndex = 20;
            this.BtSynchronize.Text = "BtSynchronize";
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(378, 58);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(180, 22);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 21;
            // 
            // Cb_Digital_LatchStateDI2Enabled
            // 
            this.Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI2Enabled.Location = new System.Drawing.Point(378, 84);
            this.Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
            this.Cb_Digital_LatchStateDI2Enabled.Size = new System.Drawing.Size(180, 22);
            this.Cb_Digital_LatchStateDI2Enabled.TabIndex = 22;
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            this.Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI1_NormalState.Location = new System.Drawing.Point(378, 6);
            this.Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            this.Cb_Inputs_DI1_NormalState.Size = new System.Drawing.Size(180, 22);
            this.Cb_Inputs_DI1_NormalState.TabIndex = 23;
            // 
            // Cb_Inputs_DI1_regulation
            // 
            this.Cb_Inputs_DI1_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI1_regulation.Location = new System.Drawing.Point(192, 6);
            this.Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            this.Cb_Inputs_DI1_regulation.Size = new System.Drawing.Size(180, 22);
            this.Cb_Inputs_DI1_regulation.TabIndex = 24;
            // 
            // Cb_Inputs_DI2_NormalState
            // 
            this.Cb_Inputs_DI2_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI2_NormalState.Location = new System.Drawing.Point(378, 32);
            this.Cb_Inputs_DI2_NormalState.Name = "Cb_Inputs_DI2_NormalState";
            this.Cb_Inputs_DI2_NormalState.Size = new System.Drawing.Size(180, 22);
            this.Cb_Inputs_DI2_NormalState.TabIndex = 25;
            // 
            // Cb_Inputs_DI2_regulation
            // 
            this.Cb_Inputs_DI2_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI2_regulation.Location = new System.Drawing.Point(192, 32);
            this.Cb_Inputs_DI2_regulation.Name = "Cb_Inputs_DI2_regulation";
            this.Cb_Inputs_DI2_regulation.Size = new System.Drawing.Size(180, 22);
            this.Cb_Inputs_DI2_regulation.TabIndex = 26;
            // 
            // Cb_Outputs_AO1_Max_Value
            // 
            this.Cb_Outputs_AO1_Max_Value.Location = new System.Drawing.Point(378, 240);
            this.Cb_Outputs_AO1_Max_Value.Name = "Cb_Outputs_AO1_Max_Value";
            this.Cb_Outputs_AO1_Max_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_AO1_Max_Value.TabIndex = 27;
            // 
            // Cb_Outputs_AO1_Min_Value
            // 
            this.Cb_Outputs_AO1_Min_Value.Location = new System.Drawing.Point(192, 240);
            this.Cb_Outputs_AO1_Min_Value.Name = "Cb_Outputs_AO1_Min_Value";
            this.Cb_Outputs_AO1_Min_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_AO1_Min_Value.TabIndex = 28;
            // 
            // Cb_Outputs_AO2_Max_Value
            // 
            this.Cb_Outputs_AO2_Max_Value.Location = new System.Drawing.Point(378, 266);
            this.Cb_Outputs_AO2_Max_Value.Name = "Cb_Outputs_AO2_Max_Value";
            this.Cb_Outputs_AO2_Max_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_AO2_Max_Value.TabIndex = 29;
            // 
            // Cb_Outputs_AO2_Min_Value
            // 
            this.Cb_Outputs_AO2_Min_Value.Location = new System.Drawing.Point(192, 266);
            this.Cb_Outputs_AO2_Min_Value.Name = "Cb_Outputs_AO2_Min_Value";
            this.Cb_Outputs_AO2_Min_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_AO2_Min_Value.TabIndex = 30;
            // 
            // Cb_Outputs_AO3_Max_Value
            // 
            this.Cb_Outputs_AO3_Max_Value.Location = new System.Drawing.Point(378, 292);
            this.Cb_Outputs_AO3_Max_Value.Name = "Cb_Outputs_AO3_Max_Value";
            this.Cb_Outputs_AO3_Max_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_AO3_Max_Value.TabIndex = 31;
            // 
            // Cb_Outputs_AO3_Min_Value
            // 
            this.Cb_Outputs_AO3_Min_Value.Location = new System.Drawing.Point(192, 292);
            this.Cb_Outputs_AO3_Min_Value.Name = "Cb_Outputs_AO3_Min_Value";
            this.Cb_Outputs_AO3_Min_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_AO3_Min_Value.TabIndex = 32;
            // 
            // Cb_Outputs_ManualDigitalCool_Value
            // 
            this.Cb_Outputs_ManualDigitalCool_Value.Location = new System.Drawing.Point(192, 110);
            this.Cb_Outputs_ManualDigitalCool_Value.Name = "Cb_Outputs_ManualDigitalCool_Value";
            this.Cb_Outputs_ManualDigitalCool_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_ManualDigitalCool_Value.TabIndex = 33;
            // 
            // Cb_Outputs_ManualDigitalHeat_Value
            // 
            this.Cb_Outputs_ManualDigitalHeat_Value.Location = new System.Drawing.Point(192, 84);
            this.Cb_Outputs_ManualDigitalHeat_Value.Name = "Cb_Outputs_ManualDigitalHeat_Value";
            this.Cb_Outputs_ManualDigitalHeat_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_ManualDigitalHeat_Value.TabIndex = 34;
            // 
            // Cb_Outputs_ManualOverCool_Value
            // 
            this.Cb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(378, 32);
            this.Cb_Outputs_ManualOverCool_Value.Name = "Cb_Outputs_ManualOverCool_Value";
            this.Cb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_ManualOverCool_Value.TabIndex = 35;
            // 
            // Cb_Outputs_ManualOverFan_Value
            // 
            this.Cb_Outputs_ManualOverFan_Value.Location = new System.Drawing.Point(192, 6);
            this.Cb_Outputs_ManualOverFan_Value.Name = "Cb_Outputs_ManualOverFan_Value";
            this.Cb_Outputs_ManualOverFan_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_ManualOverFan_Value.TabIndex = 36;
            // 
            // Cb_Outputs_ManualOverHeat_Value
            // 
            this.Cb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(192, 32);
            this.Cb_Outputs_ManualOverHeat_Value.Name = "Cb_Outputs_ManualOverHeat_Value";
            this.Cb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_ManualOverHeat_Value.TabIndex = 37;
            // 
            // Cb_Outputs_SplitAO1_Cool_0_Value
            // 
            this.Cb_Outputs_SplitAO1_Cool_0_Value.Location = new System.Drawing.Point(192, 162);
            this.Cb_Outputs_SplitAO1_Cool_0_Value.Name = "Cb_Outputs_SplitAO1_Cool_0_Value";
            this.Cb_Outputs_SplitAO1_Cool_0_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_SplitAO1_Cool_0_Value.TabIndex = 38;
            // 
            // Cb_Outputs_SplitAO1_Cool_100_Value
            // 
            this.Cb_Outputs_SplitAO1_Cool_100_Value.Location = new System.Drawing.Point(378, 162);
            this.Cb_Outputs_SplitAO1_Cool_100_Value.Name = "Cb_Outputs_SplitAO1_Cool_100_Value";
            this.Cb_Outputs_SplitAO1_Cool_100_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_SplitAO1_Cool_100_Value.TabIndex = 39;
            // 
            // Cb_Outputs_SplitAO1_Heat_0_Value
            // 
            this.Cb_Outputs_SplitAO1_Heat_0_Value.Location = new System.Drawing.Point(192, 136);
            this.Cb_Outputs_SplitAO1_Heat_0_Value.Name = "Cb_Outputs_SplitAO1_Heat_0_Value";
            this.Cb_Outputs_SplitAO1_Heat_0_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_SplitAO1_Heat_0_Value.TabIndex = 40;
            // 
            // Cb_Outputs_SplitAO1_Heat_100_Value
            // 
            this.Cb_Outputs_SplitAO1_Heat_100_Value.Location = new System.Drawing.Point(378, 136);
            this.Cb_Outputs_SplitAO1_Heat_100_Value.Name = "Cb_Outputs_SplitAO1_Heat_100_Value";
            this.Cb_Outputs_SplitAO1_Heat_100_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_SplitAO1_Heat_100_Value.TabIndex = 41;
            // 
            // Cb_Outputs_SplitAO2_Cool_0_Value
            // 
            this.Cb_Outputs_SplitAO2_Cool_0_Value.Location = new System.Drawing.Point(192, 214);
            this.Cb_Outputs_SplitAO2_Cool_0_Value.Name = "Cb_Outputs_SplitAO2_Cool_0_Value";
            this.Cb_Outputs_SplitAO2_Cool_0_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_SplitAO2_Cool_0_Value.TabIndex = 42;
            // 
            // Cb_Outputs_SplitAO2_Cool_100_Value
            // 
            this.Cb_Outputs_SplitAO2_Cool_100_Value.Location = new System.Drawing.Point(378, 214);
            this.Cb_Outputs_SplitAO2_Cool_100_Value.Name = "Cb_Outputs_SplitAO2_Cool_100_Value";
            this.Cb_Outputs_SplitAO2_Cool_100_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_SplitAO2_Cool_100_Value.TabIndex = 43;
            // 
            // Cb_Outputs_SplitAO2_Heat_0_Value
            // 
            this.Cb_Outputs_SplitAO2_Heat_0_Value.Location = new System.Drawing.Point(192, 188);
            this.Cb_Outputs_SplitAO2_Heat_0_Value.Name = "Cb_Outputs_SplitAO2_Heat_0_Value";
            this.Cb_Outputs_SplitAO2_Heat_0_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_SplitAO2_Heat_0_Value.TabIndex = 44;
            // 
            // Cb_Outputs_SplitAO2_Heat_100_Value
            // 
            this.Cb_Outputs_SplitAO2_Heat_100_Value.Location = new System.Drawing.Point(378, 188);
            this.Cb_Outputs_SplitAO2_Heat_100_Value.Name = "Cb_Outputs_SplitAO2_Heat_100_Value";
            this.Cb_Outputs_SplitAO2_Heat_100_Value.Size = new System.Drawing.Size(180, 22);
            this.Cb_Outputs_SplitAO2_Heat_100_Value.TabIndex = 45;
            // 
            // Cb_SerialPortSettings_Baudrate
            // 
            this.Cb_SerialPortSettings_Baudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200"});
            this.Cb_SerialPortSettings_Baudrate.Location = new System.Drawing.Point(6, 6);
            this.Cb_SerialPortSettings_Baudrate.Name = "Cb_SerialPortSettings_Baudrate";
            this.Cb_SerialPortSettings_Baudrate.Size = new System.Drawing.Size(180, 22);
            this.Cb_SerialPortSettings_Baudrate.TabIndex = 46;
            // 
            // Cb_SerialPortSettings_Parity
            // 
            this.Cb_SerialPortSettings_Parity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(192, 6);
            this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
            this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(180, 22);
            this.Cb_SerialPortSettings_Parity.TabIndex = 47;
            this.Cb_SerialPortSettings_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_Parity_SelectedIndexChanged);
            // 
            // Cb_SerialPortSettings_StopBits
            // 
            this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(378, 6);
            this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
            this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(180, 22);
            this.Cb_SerialPortSettings_StopBits.TabIndex = 48;
            this.Cb_SerialPortSettings_StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_StopBits_SelectedIndexChanged);
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CbBaudrate.Location = new System.Drawing.Point(410, 656);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(190, 22);
            this.CbBaudrate.TabIndex = 49;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(610, 656);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(190, 22);
            this.CbNewAddress.TabIndex = 50;
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.CbSynchronizeDay.Location = new System.Drawing.Point(10, 682);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(190, 22);
            this.CbSynchronizeDay.TabIndex = 51;
            // 
            // Chb_ControllerSettings_Regulation_ExternalTemp
            // 
            this.Chb_ControllerSettings_Regulation_ExternalTemp.Location = new System.Drawing.Point(378, 538);
            this.Chb_ControllerSettings_Regulation_ExternalTemp.Name = "Chb_ControllerSettings_Regulation_ExternalTemp";
            this.Chb_ControllerSettings_Regulation_ExternalTemp.Size = new System.Drawing.Size(180, 22);
            this.Chb_ControllerSettings_Regulation_ExternalTemp.TabIndex = 52;
            this.Chb_ControllerSettings_Regulation_ExternalTemp.Text = "Regulation by external temp";
            // 
            // Chb_ControllerSettings_Regulation_SplitAO1
            // 
            this.Chb_ControllerSettings_Regulation_SplitAO1.Location = new System.Drawing.Point(6, 538);
            this.Chb_ControllerSettings_Regulation_SplitAO1.Name = "Chb_ControllerSettings_Regulation_SplitAO1";
            this.Chb_ControllerSettings_Regulation_SplitAO1.Size = new System.Drawing.Size(180, 22);
            this.Chb_ControllerSettings_Regulation_SplitAO1.TabIndex = 53;
            this.Chb_ControllerSettings_Regulation_SplitAO1.Text = "Regulation split AO1";
            // 
            // Chb_ControllerSettings_Regulation_SplitAO2
            // 
            this.Chb_ControllerSettings_Regulation_SplitAO2.Location = new System.Drawing.Point(192, 538);
            this.Chb_ControllerSettings_Regulation_SplitAO2.Name = "Chb_ControllerSettings_Regulation_SplitAO2";
            this.Chb_ControllerSettings_Regulation_SplitAO2.Size = new System.Drawing.Size(180, 22);
            this.Chb_ControllerSettings_Regulation_SplitAO2.TabIndex = 54;
            this.Chb_ControllerSettings_Regulation_SplitAO2.Text = "Regulation split AO2";
            // 
            // Chb_ControllerSettings_ShowMode_Humidity
            // 
            this.Chb_ControllerSettings_ShowMode_Humidity.Location = new System.Drawing.Point(192, 512);
            this.Chb_ControllerSettings_ShowMode_Humidity.Name = "Chb_ControllerSettings_ShowMode_Humidity";
            this.Chb_ControllerSettings_ShowMode_Humidity.Size = new System.Drawing.Size(180, 22);
            this.Chb_ControllerSettings_ShowMode_Humidity.TabIndex = 55;
            this.Chb_ControllerSettings_ShowMode_Humidity.Text = "Show humidity";
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            this.Chb_ControllerSettings_ShowMode_OutTemp.Location = new System.Drawing.Point(192, 486);
            this.Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.Size = new System.Drawing.Size(180, 22);
            this.Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 56;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Text = "Show out temp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(6, 486);
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(180, 22);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 57;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Show temp";
            this.Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Temp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_TempCorr
            // 
            this.Chb_ControllerSettings_ShowMode_TempCorr.Location = new System.Drawing.Point(6, 512);
            this.Chb_ControllerSettings_ShowMode_TempCorr.Name = "Chb_ControllerSettings_ShowMode_TempCorr";
            this.Chb_ControllerSettings_ShowMode_TempCorr.Size = new System.Drawing.Size(180, 22);
            this.Chb_ControllerSettings_ShowMode_TempCorr.TabIndex = 58;
            this.Chb_ControllerSettings_ShowMode_TempCorr.Text = "Show temp correction";
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            this.Chb_ControllerSettings_ShowMode_Time.Location = new System.Drawing.Point(378, 486);
            this.Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.Size = new System.Drawing.Size(180, 22);
            this.Chb_ControllerSettings_ShowMode_Time.TabIndex = 59;
            this.Chb_ControllerSettings_ShowMode_Time.Text = "Show time";
            this.Chb_ControllerSettings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(192, 32);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 60;
            this.Chb_EditModes_CoolingDayTemp.Text = "Cooling day temp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(6, 58);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 61;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Cooling depress temp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(378, 32);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 62;
            this.Chb_EditModes_CoolingNightTemp.Text = "Cooling night temp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(192, 6);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_DayTemp.TabIndex = 63;
            this.Chb_EditModes_DayTemp.Text = "Day temp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DayTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(6, 32);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_DepressTemp.TabIndex = 64;
            this.Chb_EditModes_DepressTemp.Text = "Depress temp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_FanMode
            // 
            this.Chb_EditModes_FanMode.Location = new System.Drawing.Point(192, 84);
            this.Chb_EditModes_FanMode.Name = "Chb_EditModes_FanMode";
            this.Chb_EditModes_FanMode.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_FanMode.TabIndex = 65;
            this.Chb_EditModes_FanMode.Text = "Fan mode";
            this.Chb_EditModes_FanMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_FanMode_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(378, 6);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_NightTemp.TabIndex = 66;
            this.Chb_EditModes_NightTemp.Text = "Night temp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_NightTemp_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(6, 84);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_PresenceMode.TabIndex = 67;
            this.Chb_EditModes_PresenceMode.Text = "Presence mode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_PresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_TempCorrection.TabIndex = 68;
            this.Chb_EditModes_TempCorrection.Text = "Temp correction";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(192, 58);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_Time.TabIndex = 69;
            this.Chb_EditModes_Time.Text = "Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.Chb_EditModes_Time_CheckedChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(378, 58);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(180, 22);
            this.Chb_EditModes_TimeProgram.TabIndex = 70;
            this.Chb_EditModes_TimeProgram.Text = "Time program";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TimeProgram_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Auto
            // 
            this.Chb_FanMode_Allowed_Auto.Location = new System.Drawing.Point(6, 6);
            this.Chb_FanMode_Allowed_Auto.Name = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.Size = new System.Drawing.Size(180, 22);
            this.Chb_FanMode_Allowed_Auto.TabIndex = 71;
            this.Chb_FanMode_Allowed_Auto.Text = "Auto";
            this.Chb_FanMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man1
            // 
            this.Chb_FanMode_Allowed_Man1.Location = new System.Drawing.Point(378, 6);
            this.Chb_FanMode_Allowed_Man1.Name = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.Size = new System.Drawing.Size(180, 22);
            this.Chb_FanMode_Allowed_Man1.TabIndex = 72;
            this.Chb_FanMode_Allowed_Man1.Text = "Man 1";
            this.Chb_FanMode_Allowed_Man1.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man1_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man2
            // 
            this.Chb_FanMode_Allowed_Man2.Location = new System.Drawing.Point(6, 32);
            this.Chb_FanMode_Allowed_Man2.Name = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.Size = new System.Drawing.Size(180, 22);
            this.Chb_FanMode_Allowed_Man2.TabIndex = 73;
            this.Chb_FanMode_Allowed_Man2.Text = "Man 2";
            this.Chb_FanMode_Allowed_Man2.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man2_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man3
            // 
            this.Chb_FanMode_Allowed_Man3.Location = new System.Drawing.Point(192, 32);
            this.Chb_FanMode_Allowed_Man3.Name = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.Size = new System.Drawing.Size(180, 22);
            this.Chb_FanMode_Allowed_Man3.TabIndex = 74;
            this.Chb_FanMode_Allowed_Man3.Text = "Man 3";
            this.Chb_FanMode_Allowed_Man3.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man3_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Off
            // 
            this.Chb_FanMode_Allowed_Off.Location = new System.Drawing.Point(192, 6);
            this.Chb_FanMode_Allowed_Off.Name = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.Size = new System.Drawing.Size(180, 22);
            this.Chb_FanMode_Allowed_Off.TabIndex = 75;
            this.Chb_FanMode_Allowed_Off.Text = "Off";
            this.Chb_FanMode_Allowed_Off.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Off_CheckedChanged);
            // 
            // Chb_Outputs_Manual_DO1
            // 
            this.Chb_Outputs_Manual_DO1.Location = new System.Drawing.Point(6, 58);
            this.Chb_Outputs_Manual_DO1.Name = "Chb_Outputs_Manual_DO1";
            this.Chb_Outputs_Manual_DO1.Size = new System.Drawing.Size(180, 22);
            this.Chb_Outputs_Manual_DO1.TabIndex = 76;
            this.Chb_Outputs_Manual_DO1.Text = "Manual DO1";
            // 
            // Chb_Outputs_Manual_DO2
            // 
            this.Chb_Outputs_Manual_DO2.Location = new System.Drawing.Point(192, 58);
            this.Chb_Outputs_Manual_DO2.Name = "Chb_Outputs_Manual_DO2";
            this.Chb_Outputs_Manual_DO2.Size = new System.Drawing.Size(180, 22);
            this.Chb_Outputs_Manual_DO2.TabIndex = 77;
            this.Chb_Outputs_Manual_DO2.Text = "Manual DO2";
            // 
            // Chb_Outputs_ManualCoolDigitalOutput
            // 
            this.Chb_Outputs_ManualCoolDigitalOutput.Location = new System.Drawing.Point(6, 110);
            this.Chb_Outputs_ManualCoolDigitalOutput.Name = "Chb_Outputs_ManualCoolDigitalOutput";
            this.Chb_Outputs_ManualCoolDigitalOutput.Size = new System.Drawing.Size(180, 22);
            this.Chb_Outputs_ManualCoolDigitalOutput.TabIndex = 78;
            this.Chb_Outputs_ManualCoolDigitalOutput.Text = "Manual cool output";
            // 
            // Chb_Outputs_ManualHeatDigitalOutput
            // 
            this.Chb_Outputs_ManualHeatDigitalOutput.Location = new System.Drawing.Point(6, 84);
            this.Chb_Outputs_ManualHeatDigitalOutput.Name = "Chb_Outputs_ManualHeatDigitalOutput";
            this.Chb_Outputs_ManualHeatDigitalOutput.Size = new System.Drawing.Size(180, 22);
            this.Chb_Outputs_ManualHeatDigitalOutput.TabIndex = 79;
            this.Chb_Outputs_ManualHeatDigitalOutput.Text = "Manual heat output";
            // 
            // Chb_Outputs_ManualOverFan
            // 
            this.Chb_Outputs_ManualOverFan.Location = new System.Drawing.Point(6, 6);
            this.Chb_Outputs_ManualOverFan.Name = "Chb_Outputs_ManualOverFan";
            this.Chb_Outputs_ManualOverFan.Size = new System.Drawing.Size(180, 22);
            this.Chb_Outputs_ManualOverFan.TabIndex = 80;
            this.Chb_Outputs_ManualOverFan.Text = "Manual override fan";
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(6, 91);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(168, 22);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 81;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(168, 22);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 82;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(168, 22);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 83;
            this.Chb_PresenceMode_Allowed_Day.Text = "Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 67);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(168, 22);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 84;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 67);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(168, 22);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 85;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(6, 43);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(168, 22);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 86;
            this.Chb_PresenceMode_Allowed_Night.Text = "Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 115);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(168, 22);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 87;
            this.Chb_PresenceMode_Allowed_Party.Text = "Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(6, 43);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(168, 22);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 88;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // ChbOutputsManualSWCO
            // 
            this.ChbOutputsManualSWCO.Location = new System.Drawing.Point(378, 6);
            this.ChbOutputsManualSWCO.Name = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.Size = new System.Drawing.Size(180, 22);
            this.ChbOutputsManualSWCO.TabIndex = 89;
            this.ChbOutputsManualSWCO.Text = "Manual SW C/O";
            // 
            // ChbOutputsSplitAO1
            // 
            this.ChbOutputsSplitAO1.Location = new System.Drawing.Point(6, 136);
            this.ChbOutputsSplitAO1.Name = "ChbOutputsSplitAO1";
            this.ChbOutputsSplitAO1.Size = new System.Drawing.Size(180, 22);
            this.ChbOutputsSplitAO1.TabIndex = 90;
            this.ChbOutputsSplitAO1.Text = "Split AO1";
            // 
            // ChbOutputsSplitAO2
            // 
            this.ChbOutputsSplitAO2.Location = new System.Drawing.Point(6, 188);
            this.ChbOutputsSplitAO2.Name = "ChbOutputsSplitAO2";
            this.ChbOutputsSplitAO2.Size = new System.Drawing.Size(180, 22);
            this.ChbOutputsSplitAO2.TabIndex = 91;
            this.ChbOutputsSplitAO2.Text = "Split AO2";
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(210, 682);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(190, 22);
            this.ChbSynchronizePCTime.TabIndex = 92;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(410, 682);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(190, 22);
            this.LbBaudrate.TabIndex = 93;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = false;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(610, 682);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(190, 22);
            this.LbFirmware.TabIndex = 94;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = false;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(10, 708);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(190, 22);
            this.LbModul.TabIndex = 95;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = false;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(210, 708);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(190, 22);
            this.PbMaxSize.TabIndex = 96;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(410, 708);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(190, 22);
            this.PbMinSize.TabIndex = 97;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(610, 708);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(190, 22);
            this.pictureBox1.TabIndex = 98;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(10, 734);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(190, 22);
            this.pictureBox2.TabIndex = 99;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(210, 734);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(190, 22);
            this.pictureBox20.TabIndex = 100;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(410, 734);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(190, 22);
            this.pictureBox26.TabIndex = 101;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(610, 734);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(190, 22);
            this.pictureBox27.TabIndex = 102;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(10, 760);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(190, 22);
            this.pictureBox28.TabIndex = 103;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(210, 760);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(190, 22);
            this.pictureBox29.TabIndex = 104;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(410, 760);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(190, 22);
            this.pictureBox3.TabIndex = 105;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(610, 760);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(190, 22);
            this.pictureBox30.TabIndex = 106;
            // 
            // pictureBox31
            // 
            this.pictureBox31.Location = new System.Drawing.Point(10, 786);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(190, 22);
            this.pictureBox31.TabIndex = 107;
            // 
            // pictureBox32
            // 
            this.pictureBox32.Location = new System.Drawing.Point(210, 786);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(190, 22);
            this.pictureBox32.TabIndex = 108;
            // 
            // pictureBox33
            // 
            this.pictureBox33.Location = new System.Drawing.Point(410, 786);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(190, 22);
            this.pictureBox33.TabIndex = 109;
            // 
            // pictureBox34
            // 
            this.pictureBox34.Location = new System.Drawing.Point(610, 786);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(190, 22);
            this.pictureBox34.TabIndex = 110;
            // 
            // pictureBox35
            // 
            this.pictureBox35.Location = new System.Drawing.Point(10, 812);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(190, 22);
            this.pictureBox35.TabIndex = 111;
            // 
            // pictureBox36
            // 
            this.pictureBox36.Location = new System.Drawing.Point(210, 812);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(190, 22);
            this.pictureBox36.TabIndex = 112;
            // 
            // pictureBox37
            // 
            this.pictureBox37.Location = new System.Drawing.Point(410, 812);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(190, 22);
            this.pictureBox37.TabIndex = 113;
            // 
            // pictureBox38
            // 
            this.pictureBox38.Location = new System.Drawing.Point(610, 812);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(190, 22);
            this.pictureBox38.TabIndex = 114;
            // 
            // pictureBox39
            // 
            this.pictureBox39.Location = new System.Drawing.Point(10, 838);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(190, 22);
            this.pictureBox39.TabIndex = 115;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(210, 838);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(190, 22);
            this.pictureBox4.TabIndex = 116;
            // 
            // pictureBox40
            // 
            this.pictureBox40.Location = new System.Drawing.Point(410, 838);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(190, 22);
            this.pictureBox40.TabIndex = 117;
            // 
            // pictureBox41
            // 
            this.pictureBox41.Location = new System.Drawing.Point(610, 838);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(190, 22);
            this.pictureBox41.TabIndex = 118;
            // 
            // pictureBox43
            // 
            this.pictureBox43.Location = new System.Drawing.Point(10, 864);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(190, 22);
            this.pictureBox43.TabIndex = 119;
            // 
            // pictureBox44
            // 
            this.pictureBox44.Location = new System.Drawing.Point(210, 864);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(190, 22);
            this.pictureBox44.TabIndex = 120;
            // 
            // pictureBox45
            // 
            this.pictureBox45.Location = new System.Drawing.Point(410, 864);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(190, 22);
            this.pictureBox45.TabIndex = 121;
            // 
            // pictureBox46
            // 
            this.pictureBox46.Location = new System.Drawing.Point(610, 864);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(190, 22);
            this.pictureBox46.TabIndex = 122;
            // 
            // pictureBox47
            // 
            this.pictureBox47.Location = new System.Drawing.Point(10, 890);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(190, 22);
            this.pictureBox47.TabIndex = 123;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(210, 890);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(190, 22);
            this.pictureBox5.TabIndex = 124;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(410, 890);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(190, 22);
            this.pictureBox6.TabIndex = 125;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(610, 890);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(190, 22);
            this.pictureBox7.TabIndex = 126;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(10, 916);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(190, 22);
            this.pictureBox8.TabIndex = 127;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(210, 916);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(190, 22);
            this.pictureBox9.TabIndex = 128;
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Location = new System.Drawing.Point(410, 916);
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(190, 22);
            this.PictureEepromWrite.TabIndex = 129;
            // 
            // Rb_ControllerSettings_AutoResetFan_Disable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_AutoResetFan_Disable.Name = "Rb_ControllerSettings_AutoResetFan_Disable";
            this.Rb_ControllerSettings_AutoResetFan_Disable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_AutoResetFan_Disable.TabIndex = 0;
            this.Rb_ControllerSettings_AutoResetFan_Disable.Text = "Disable";
            // 
            // Rb_ControllerSettings_AutoResetFan_Enable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Enable.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_AutoResetFan_Enable.Name = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_AutoResetFan_Enable.TabIndex = 1;
            this.Rb_ControllerSettings_AutoResetFan_Enable.Text = "Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Disable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Disable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.TabIndex = 0;
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Text = "Disable";
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Enable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.TabIndex = 1;
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Text = "Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_NumberFanStage_1
            // 
            this.Rb_ControllerSettings_NumberFanStage_1.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_NumberFanStage_1.Name = "Rb_ControllerSettings_NumberFanStage_1";
            this.Rb_ControllerSettings_NumberFanStage_1.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_NumberFanStage_1.TabIndex = 0;
            this.Rb_ControllerSettings_NumberFanStage_1.Text = "1";
            this.Rb_ControllerSettings_NumberFanStage_1.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_1_CheckedChanged);
            // 
            // Rb_ControllerSettings_NumberFanStage_2
            // 
            this.Rb_ControllerSettings_NumberFanStage_2.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_NumberFanStage_2.Name = "Rb_ControllerSettings_NumberFanStage_2";
            this.Rb_ControllerSettings_NumberFanStage_2.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_NumberFanStage_2.TabIndex = 1;
            this.Rb_ControllerSettings_NumberFanStage_2.Text = "2";
            this.Rb_ControllerSettings_NumberFanStage_2.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_2_CheckedChanged);
            // 
            // Rb_ControllerSettings_NumberFanStage_3
            // 
            this.Rb_ControllerSettings_NumberFanStage_3.Location = new System.Drawing.Point(6, 67);
            this.Rb_ControllerSettings_NumberFanStage_3.Name = "Rb_ControllerSettings_NumberFanStage_3";
            this.Rb_ControllerSettings_NumberFanStage_3.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_NumberFanStage_3.TabIndex = 2;
            this.Rb_ControllerSettings_NumberFanStage_3.Text = "3";
            this.Rb_ControllerSettings_NumberFanStage_3.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_3_CheckedChanged);
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 0;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // Rb_ControllerSettings_PresenceMode_Residential
            // 
            this.Rb_ControllerSettings_PresenceMode_Residential.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_PresenceMode_Residential.Name = "Rb_ControllerSettings_PresenceMode_Residential";
            this.Rb_ControllerSettings_PresenceMode_Residential.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_PresenceMode_Residential.TabIndex = 1;
            this.Rb_ControllerSettings_PresenceMode_Residential.Text = "Residential";
            // 
            // Rb_ControllerSettings_QuickEditMode_Fan
            // 
            this.Rb_ControllerSettings_QuickEditMode_Fan.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_QuickEditMode_Fan.Name = "Rb_ControllerSettings_QuickEditMode_Fan";
            this.Rb_ControllerSettings_QuickEditMode_Fan.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_QuickEditMode_Fan.TabIndex = 0;
            this.Rb_ControllerSettings_QuickEditMode_Fan.Text = "Fan";
            this.Rb_ControllerSettings_QuickEditMode_Fan.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged);
            // 
            // Rb_ControllerSettings_QuickEditMode_None
            // 
            this.Rb_ControllerSettings_QuickEditMode_None.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_QuickEditMode_None.Name = "Rb_ControllerSettings_QuickEditMode_None";
            this.Rb_ControllerSettings_QuickEditMode_None.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_QuickEditMode_None.TabIndex = 1;
            this.Rb_ControllerSettings_QuickEditMode_None.Text = "None";
            this.Rb_ControllerSettings_QuickEditMode_None.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_None_CheckedChanged);
            // 
            // Rb_ControllerSettings_QuickEditMode_Presence
            // 
            this.Rb_ControllerSettings_QuickEditMode_Presence.Location = new System.Drawing.Point(6, 67);
            this.Rb_ControllerSettings_QuickEditMode_Presence.Name = "Rb_ControllerSettings_QuickEditMode_Presence";
            this.Rb_ControllerSettings_QuickEditMode_Presence.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_QuickEditMode_Presence.TabIndex = 2;
            this.Rb_ControllerSettings_QuickEditMode_Presence.Text = "Presence";
            this.Rb_ControllerSettings_QuickEditMode_Presence.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationType_OnOff
            // 
            this.Rb_ControllerSettings_RegulationType_OnOff.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_RegulationType_OnOff.Name = "Rb_ControllerSettings_RegulationType_OnOff";
            this.Rb_ControllerSettings_RegulationType_OnOff.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_RegulationType_OnOff.TabIndex = 0;
            this.Rb_ControllerSettings_RegulationType_OnOff.Text = "On/Off";
            this.Rb_ControllerSettings_RegulationType_OnOff.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationType_PI
            // 
            this.Rb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_RegulationType_PI.Name = "Rb_ControllerSettings_RegulationType_PI";
            this.Rb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_RegulationType_PI.TabIndex = 1;
            this.Rb_ControllerSettings_RegulationType_PI.Text = "PI";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Disable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Name = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.TabIndex = 0;
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Text = "Disable";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 1;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_Slave_Disable
            // 
            this.Rb_ControllerSettings_Slave_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_Slave_Disable.Name = "Rb_ControllerSettings_Slave_Disable";
            this.Rb_ControllerSettings_Slave_Disable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_Slave_Disable.TabIndex = 0;
            this.Rb_ControllerSettings_Slave_Disable.Text = "Master";
            // 
            // Rb_ControllerSettings_Slave_Enable
            // 
            this.Rb_ControllerSettings_Slave_Enable.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_Slave_Enable.Name = "Rb_ControllerSettings_Slave_Enable";
            this.Rb_ControllerSettings_Slave_Enable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_Slave_Enable.TabIndex = 1;
            this.Rb_ControllerSettings_Slave_Enable.Text = "Slave";
            this.Rb_ControllerSettings_Slave_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Slave_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_StopFanWhenCooling_Disable
            // 
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Name = "Rb_ControllerSettings_StopFanWhenCooling_Disable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.TabIndex = 0;
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Text = "Disable";
            // 
            // Rb_ControllerSettings_StopFanWhenCooling_Enable
            // 
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Name = "Rb_ControllerSettings_StopFanWhenCooling_Enable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.TabIndex = 1;
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Text = "Enable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_StopFanWhenHeating_Disable
            // 
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Name = "Rb_ControllerSettings_StopFanWhenHeating_Disable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.TabIndex = 0;
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Text = "Disable";
            // 
            // Rb_ControllerSettings_StopFanWhenHeating_Enable
            // 
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Name = "Rb_ControllerSettings_StopFanWhenHeating_Enable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.TabIndex = 1;
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Text = "Enable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 0;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // Rb_ControllerSettings_TempCorr_Relative
            // 
            this.Rb_ControllerSettings_TempCorr_Relative.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_TempCorr_Relative.Name = "Rb_ControllerSettings_TempCorr_Relative";
            this.Rb_ControllerSettings_TempCorr_Relative.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_TempCorr_Relative.TabIndex = 1;
            this.Rb_ControllerSettings_TempCorr_Relative.Text = "Relative";
            // 
            // Rb_ControllerSettings_ValveExercise_Off
            // 
            this.Rb_ControllerSettings_ValveExercise_Off.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExercise_Off.Name = "Rb_ControllerSettings_ValveExercise_Off";
            this.Rb_ControllerSettings_ValveExercise_Off.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_ValveExercise_Off.TabIndex = 0;
            this.Rb_ControllerSettings_ValveExercise_Off.Text = "Off";
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            this.Rb_ControllerSettings_ValveExercise_On.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_ValveExercise_On.TabIndex = 1;
            this.Rb_ControllerSettings_ValveExercise_On.Text = "On";
            this.Rb_ControllerSettings_ValveExercise_On.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExercise_On_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValvePolarity_NC
            // 
            this.Rb_ControllerSettings_ValvePolarity_NC.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValvePolarity_NC.Name = "Rb_ControllerSettings_ValvePolarity_NC";
            this.Rb_ControllerSettings_ValvePolarity_NC.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_ValvePolarity_NC.TabIndex = 0;
            this.Rb_ControllerSettings_ValvePolarity_NC.Text = "NC";
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 1;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValvePolarityDO2_NC
            // 
            this.Rb_ControllerSettings_ValvePolarityDO2_NC.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValvePolarityDO2_NC.Name = "Rb_ControllerSettings_ValvePolarityDO2_NC";
            this.Rb_ControllerSettings_ValvePolarityDO2_NC.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_ValvePolarityDO2_NC.TabIndex = 0;
            this.Rb_ControllerSettings_ValvePolarityDO2_NC.Text = "NC";
            // 
            // Rb_ControllerSettings_ValvePolarityDO2_NO
            // 
            this.Rb_ControllerSettings_ValvePolarityDO2_NO.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_ValvePolarityDO2_NO.Name = "Rb_ControllerSettings_ValvePolarityDO2_NO";
            this.Rb_ControllerSettings_ValvePolarityDO2_NO.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerSettings_ValvePolarityDO2_NO.TabIndex = 1;
            this.Rb_ControllerSettings_ValvePolarityDO2_NO.Text = "NO";
            this.Rb_ControllerSettings_ValvePolarityDO2_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged);
            // 
            // Rb_ControllerType_FancoilType_2pipe
            // 
            this.Rb_ControllerType_FancoilType_2pipe.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerType_FancoilType_2pipe.Name = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerType_FancoilType_2pipe.TabIndex = 0;
            this.Rb_ControllerType_FancoilType_2pipe.Text = "2-pipe";
            // 
            // Rb_ControllerType_FancoilType_4pipe
            // 
            this.Rb_ControllerType_FancoilType_4pipe.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerType_FancoilType_4pipe.Name = "Rb_ControllerType_FancoilType_4pipe";
            this.Rb_ControllerType_FancoilType_4pipe.Size = new System.Drawing.Size(168, 22);
            this.Rb_ControllerType_FancoilType_4pipe.TabIndex = 1;
            this.Rb_ControllerType_FancoilType_4pipe.Text = "4-pipe";
            // 
            // Rb_FanMode_Set_Auto
            // 
            this.Rb_FanMode_Set_Auto.Location = new System.Drawing.Point(6, 19);
            this.Rb_FanMode_Set_Auto.Name = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.Size = new System.Drawing.Size(168, 22);
            this.Rb_FanMode_Set_Auto.TabIndex = 0;
            this.Rb_FanMode_Set_Auto.Text = "Auto";
            this.Rb_FanMode_Set_Auto.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Auto_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man1
            // 
            this.Rb_FanMode_Set_Man1.Location = new System.Drawing.Point(6, 43);
            this.Rb_FanMode_Set_Man1.Name = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.Size = new System.Drawing.Size(168, 22);
            this.Rb_FanMode_Set_Man1.TabIndex = 1;
            this.Rb_FanMode_Set_Man1.Text = "Man 1";
            this.Rb_FanMode_Set_Man1.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man1_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man2
            // 
            this.Rb_FanMode_Set_Man2.Location = new System.Drawing.Point(6, 67);
            this.Rb_FanMode_Set_Man2.Name = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.Size = new System.Drawing.Size(168, 22);
            this.Rb_FanMode_Set_Man2.TabIndex = 2;
            this.Rb_FanMode_Set_Man2.Text = "Man 2";
            this.Rb_FanMode_Set_Man2.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man2_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man3
            // 
            this.Rb_FanMode_Set_Man3.Location = new System.Drawing.Point(6, 91);
            this.Rb_FanMode_Set_Man3.Name = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.Size = new System.Drawing.Size(168, 22);
            this.Rb_FanMode_Set_Man3.TabIndex = 3;
            this.Rb_FanMode_Set_Man3.Text = "Man 3";
            this.Rb_FanMode_Set_Man3.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man3_CheckedChanged);
            // 
            // Rb_FanMode_Set_Off
            // 
            this.Rb_FanMode_Set_Off.Location = new System.Drawing.Point(6, 115);
            this.Rb_FanMode_Set_Off.Name = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.Size = new System.Drawing.Size(168, 22);
            this.Rb_FanMode_Set_Off.TabIndex = 4;
            this.Rb_FanMode_Set_Off.Text = "Off";
            this.Rb_FanMode_Set_Off.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Off_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(6, 91);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(168, 22);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 3;
            this.Rb_PresenceMode_SET_Auto.Text = "Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(168, 22);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 0;
            this.Rb_PresenceMode_SET_Comfort.Text = "Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(168, 22);
            this.Rb_PresenceMode_SET_Day.TabIndex = 0;
            this.Rb_PresenceMode_SET_Day.Text = "Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 67);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(168, 22);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 2;
            this.Rb_PresenceMode_SET_Depression.Text = "Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 67);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(168, 22);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 2;
            this.Rb_PresenceMode_SET_Economy.Text = "Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(6, 43);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(168, 22);
            this.Rb_PresenceMode_SET_Night.TabIndex = 1;
            this.Rb_PresenceMode_SET_Night.Text = "Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 115);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(168, 22);
            this.Rb_PresenceMode_SET_Party.TabIndex = 4;
            this.Rb_PresenceMode_SET_Party.Text = "Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 43);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(168, 22);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 1;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_SettingsStates_InputLevel_Logical
            // 
            this.Rb_SettingsStates_InputLevel_Logical.Location = new System.Drawing.Point(6, 19);
            this.Rb_SettingsStates_InputLevel_Logical.Name = "Rb_SettingsStates_InputLevel_Logical";
            this.Rb_SettingsStates_InputLevel_Logical.Size = new System.Drawing.Size(168, 22);
            this.Rb_SettingsStates_InputLevel_Logical.TabIndex = 0;
            this.Rb_SettingsStates_InputLevel_Logical.Text = "Logical";
            // 
            // Rb_SettingsStates_InputLevel_Physical
            // 
            this.Rb_SettingsStates_InputLevel_Physical.Location = new System.Drawing.Point(6, 43);
            this.Rb_SettingsStates_InputLevel_Physical.Name = "Rb_SettingsStates_InputLevel_Physical";
            this.Rb_SettingsStates_InputLevel_Physical.Size = new System.Drawing.Size(168, 22);
            this.Rb_SettingsStates_InputLevel_Physical.TabIndex = 1;
            this.Rb_SettingsStates_InputLevel_Physical.Text = "Physical";
            // 
            // Tb_ControllerSettings_ChangeOverPeriod
            // 
            this.Tb_ControllerSettings_ChangeOverPeriod.Location = new System.Drawing.Point(6, 6);
            this.Tb_ControllerSettings_ChangeOverPeriod.Name = "Tb_ControllerSettings_ChangeOverPeriod";
            this.Tb_ControllerSettings_ChangeOverPeriod.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_ChangeOverPeriod.TabIndex = 177;
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(192, 6);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 178;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // Tb_ControllerSettings_FanStartDelay
            // 
            this.Tb_ControllerSettings_FanStartDelay.Location = new System.Drawing.Point(378, 6);
            this.Tb_ControllerSettings_FanStartDelay.Name = "Tb_ControllerSettings_FanStartDelay";
            this.Tb_ControllerSettings_FanStartDelay.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_FanStartDelay.TabIndex = 179;
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(6, 32);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_Iconst.TabIndex = 180;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            this.Tb_ControllerSettings_LongPushTime.Location = new System.Drawing.Point(192, 32);
            this.Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            this.Tb_ControllerSettings_LongPushTime.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_LongPushTime.TabIndex = 181;
            this.Tb_ControllerSettings_LongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Enter);
            this.Tb_ControllerSettings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_LongPushTime_KeyDown);
            this.Tb_ControllerSettings_LongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Leave);
            // 
            // Tb_ControllerSettings_NumberOfSlave
            // 
            this.Tb_ControllerSettings_NumberOfSlave.Location = new System.Drawing.Point(378, 32);
            this.Tb_ControllerSettings_NumberOfSlave.Name = "Tb_ControllerSettings_NumberOfSlave";
            this.Tb_ControllerSettings_NumberOfSlave.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_NumberOfSlave.TabIndex = 182;
            this.Tb_ControllerSettings_NumberOfSlave.Enter += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Enter);
            this.Tb_ControllerSettings_NumberOfSlave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_NumberOfSlave_KeyDown);
            this.Tb_ControllerSettings_NumberOfSlave.Leave += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Leave);
            // 
            // Tb_ControllerSettings_PBand
            // 
            this.Tb_ControllerSettings_PBand.Location = new System.Drawing.Point(6, 58);
            this.Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            this.Tb_ControllerSettings_PBand.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_PBand.TabIndex = 183;
            this.Tb_ControllerSettings_PBand.Enter += new System.EventHandler(this.Tb_ControllerSettings_PBand_Enter);
            this.Tb_ControllerSettings_PBand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PBand_KeyDown);
            this.Tb_ControllerSettings_PBand.Leave += new System.EventHandler(this.Tb_ControllerSettings_PBand_Leave);
            // 
            // Tb_ControllerSettings_PresenceOffDelay
            // 
            this.Tb_ControllerSettings_PresenceOffDelay.Location = new System.Drawing.Point(192, 58);
            this.Tb_ControllerSettings_PresenceOffDelay.Name = "Tb_ControllerSettings_PresenceOffDelay";
            this.Tb_ControllerSettings_PresenceOffDelay.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_PresenceOffDelay.TabIndex = 184;
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            this.Tb_ControllerSettings_ShowTime.Location = new System.Drawing.Point(378, 58);
            this.Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            this.Tb_ControllerSettings_ShowTime.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_ShowTime.TabIndex = 185;
            this.Tb_ControllerSettings_ShowTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Enter);
            this.Tb_ControllerSettings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ShowTime_KeyDown);
            this.Tb_ControllerSettings_ShowTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Leave);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(6, 84);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 186;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(378, 84);
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 187;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(192, 84);
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 188;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(6, 110);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(180, 22);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 189;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_RTC_Date
            // 
            this.Tb_RTC_Date.Location = new System.Drawing.Point(610, 916);
            this.Tb_RTC_Date.Name = "Tb_RTC_Date";
            this.Tb_RTC_Date.Size = new System.Drawing.Size(190, 22);
            this.Tb_RTC_Date.TabIndex = 190;
            // 
            // Tb_RTC_Day
            // 
            this.Tb_RTC_Day.Location = new System.Drawing.Point(10, 942);
            this.Tb_RTC_Day.Name = "Tb_RTC_Day";
            this.Tb_RTC_Day.Size = new System.Drawing.Size(190, 22);
            this.Tb_RTC_Day.TabIndex = 191;
            // 
            // Tb_RTC_Time
            // 
            this.Tb_RTC_Time.Location = new System.Drawing.Point(210, 942);
            this.Tb_RTC_Time.Name = "Tb_RTC_Time";
            this.Tb_RTC_Time.Size = new System.Drawing.Size(190, 22);
            this.Tb_RTC_Time.TabIndex = 192;
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(378, 6);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 193;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(192, 84);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 194;
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(192, 6);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 195;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 196;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 197;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 198;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(378, 58);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 199;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(378, 32);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 200;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(192, 58);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 201;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(192, 32);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 202;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(180, 22);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 203;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(410, 942);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(190, 22);
            this.TbActMode.TabIndex = 204;
            // 
            // TbActRH
            // 
            this.TbActRH.Location = new System.Drawing.Point(610, 942);
            this.TbActRH.Name = "TbActRH";
            this.TbActRH.Size = new System.Drawing.Size(190, 22);
            this.TbActRH.TabIndex = 205;
            // 
            // TbActTemp
            // 
            this.TbActTemp.Location = new System.Drawing.Point(10, 968);
            this.TbActTemp.Name = "TbActTemp";
            this.TbActTemp.Size = new System.Drawing.Size(190, 22);
            this.TbActTemp.TabIndex = 206;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(210, 968);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(190, 22);
            this.TbAddress.TabIndex = 207;
            // 
            // TbAO1
            // 
            this.TbAO1.Location = new System.Drawing.Point(410, 968);
            this.TbAO1.Name = "TbAO1";
            this.TbAO1.Size = new System.Drawing.Size(190, 22);
            this.TbAO1.TabIndex = 208;
            // 
            // TbAO2
            // 
            this.TbAO2.Location = new System.Drawing.Point(610, 968);
            this.TbAO2.Name = "TbAO2";
            this.TbAO2.Size = new System.Drawing.Size(190, 22);
            this.TbAO2.TabIndex = 209;
            // 
            // TbAO3
            // 
            this.TbAO3.Location = new System.Drawing.Point(10, 994);
            this.TbAO3.Name = "TbAO3";
            this.TbAO3.Size = new System.Drawing.Size(190, 22);
            this.TbAO3.TabIndex = 210;
            // 
            // TbFanspeed
            // 
            this.TbFanspeed.Location = new System.Drawing.Point(210, 994);
            this.TbFanspeed.Name = "TbFanspeed";
            this.TbFanspeed.Size = new System.Drawing.Size(190, 22);
            this.TbFanspeed.TabIndex = 211;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(410, 994);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(190, 22);
            this.TbFirmwareHex.TabIndex = 212;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(610, 994);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(190, 22);
            this.TbModulHexa.TabIndex = 213;
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(10, 1020);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(190, 22);
            this.TbOutsideTemp.TabIndex = 214;
            // 
            // TbPIDCool
            // 
            this.TbPIDCool.Location = new System.Drawing.Point(210, 1020);
            this.TbPIDCool.Name = "TbPIDCool";
            this.TbPIDCool.Size = new System.Drawing.Size(190, 22);
            this.TbPIDCool.TabIndex = 215;
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(410, 1020);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(190, 22);
            this.TbPIDHeat.TabIndex = 216;
            // 
            // TbSetptCool
            // 
            this.TbSetptCool.Location = new System.Drawing.Point(610, 1020);
            this.TbSetptCool.Name = "TbSetptCool";
            this.TbSetptCool.Size = new System.Drawing.Size(190, 22);
            this.TbSetptCool.TabIndex = 217;
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(10, 1046);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(190, 22);
            this.TbSetptHeat.TabIndex = 218;
            // 
            // TbSetTempCorr
            // 
            this.TbSetTempCorr.Location = new System.Drawing.Point(210, 1046);
            this.TbSetTempCorr.Name = "TbSetTempCorr";
            this.TbSetTempCorr.Size = new System.Drawing.Size(190, 22);
            this.TbSetTempCorr.TabIndex = 219;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(410, 1046);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeDaynumber.TabIndex = 220;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(610, 1046);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeHour.TabIndex = 221;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(10, 1072);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeMinute.TabIndex = 222;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(210, 1072);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeMonth.TabIndex = 223;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(410, 1072);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeSeconds.TabIndex = 224;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(610, 1072);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeYear.TabIndex = 225;
            // 
            // TbUCcommstate
            // 
            this.TbUCcommstate.Location = new System.Drawing.Point(10, 1098);
            this.TbUCcommstate.Name = "TbUCcommstate";
            this.TbUCcommstate.Size = new System.Drawing.Size(190, 22);
            this.TbUCcommstate.TabIndex = 226;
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
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Relative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(192, 6);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 229;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Residential);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(6, 6);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsPresenceModeType.TabIndex = 230;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // GbControllerSettingsAutoResetFan
            // 
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Disable);
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Enable);
            this.GbControllerSettingsAutoResetFan.Location = new System.Drawing.Point(378, 258);
            this.GbControllerSettingsAutoResetFan.Name = "GbControllerSettingsAutoResetFan";
            this.GbControllerSettingsAutoResetFan.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsAutoResetFan.TabIndex = 231;
            this.GbControllerSettingsAutoResetFan.TabStop = false;
            this.GbControllerSettingsAutoResetFan.Text = "Auto reset fan";
            // 
            // GbControllerSettingsDI2AlarmFunction
            // 
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Disable);
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Enable);
            this.GbControllerSettingsDI2AlarmFunction.Location = new System.Drawing.Point(192, 334);
            this.GbControllerSettingsDI2AlarmFunction.Name = "GbControllerSettingsDI2AlarmFunction";
            this.GbControllerSettingsDI2AlarmFunction.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsDI2AlarmFunction.TabIndex = 232;
            this.GbControllerSettingsDI2AlarmFunction.TabStop = false;
            this.GbControllerSettingsDI2AlarmFunction.Text = "DI2 alarm function";
            // 
            // GbControllerSettingsNumberFanStage
            // 
            this.GbControllerSettingsNumberFanStage.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_1);
            this.GbControllerSettingsNumberFanStage.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_2);
            this.GbControllerSettingsNumberFanStage.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_3);
            this.GbControllerSettingsNumberFanStage.Location = new System.Drawing.Point(6, 82);
            this.GbControllerSettingsNumberFanStage.Name = "GbControllerSettingsNumberFanStage";
            this.GbControllerSettingsNumberFanStage.Size = new System.Drawing.Size(180, 96);
            this.GbControllerSettingsNumberFanStage.TabIndex = 233;
            this.GbControllerSettingsNumberFanStage.TabStop = false;
            this.GbControllerSettingsNumberFanStage.Text = "Number of fan stages";
            // 
            // GbControllerSettingsQuickEditMode
            // 
            this.GbControllerSettingsQuickEditMode.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_Fan);
            this.GbControllerSettingsQuickEditMode.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_None);
            this.GbControllerSettingsQuickEditMode.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_Presence);
            this.GbControllerSettingsQuickEditMode.Location = new System.Drawing.Point(192, 82);
            this.GbControllerSettingsQuickEditMode.Name = "GbControllerSettingsQuickEditMode";
            this.GbControllerSettingsQuickEditMode.Size = new System.Drawing.Size(180, 96);
            this.GbControllerSettingsQuickEditMode.TabIndex = 234;
            this.GbControllerSettingsQuickEditMode.TabStop = false;
            this.GbControllerSettingsQuickEditMode.Text = "Quick edit mode";
            // 
            // GbControllerSettingsRegulationType
            // 
            this.GbControllerSettingsRegulationType.Controls.Add(this.Rb_ControllerSettings_RegulationType_OnOff);
            this.GbControllerSettingsRegulationType.Controls.Add(this.Rb_ControllerSettings_RegulationType_PI);
            this.GbControllerSettingsRegulationType.Location = new System.Drawing.Point(378, 6);
            this.GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
            this.GbControllerSettingsRegulationType.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsRegulationType.TabIndex = 235;
            this.GbControllerSettingsRegulationType.TabStop = false;
            this.GbControllerSettingsRegulationType.Text = "Regulation type";
            // 
            // GbControllerSettingsResetTempCorrection
            // 
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Disable);
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.GbControllerSettingsResetTempCorrection.Location = new System.Drawing.Point(378, 334);
            this.GbControllerSettingsResetTempCorrection.Name = "GbControllerSettingsResetTempCorrection";
            this.GbControllerSettingsResetTempCorrection.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsResetTempCorrection.TabIndex = 236;
            this.GbControllerSettingsResetTempCorrection.TabStop = false;
            this.GbControllerSettingsResetTempCorrection.Text = "Reset temp correction";
            // 
            // GbControllerSettingsSlave
            // 
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Disable);
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Enable);
            this.GbControllerSettingsSlave.Location = new System.Drawing.Point(6, 334);
            this.GbControllerSettingsSlave.Name = "GbControllerSettingsSlave";
            this.GbControllerSettingsSlave.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsSlave.TabIndex = 237;
            this.GbControllerSettingsSlave.TabStop = false;
            this.GbControllerSettingsSlave.Text = "Slave";
            // 
            // GbControllerSettingsStopFanWhenCooling
            // 
            this.GbControllerSettingsStopFanWhenCooling.Controls.Add(this.Rb_ControllerSettings_StopFanWhenCooling_Disable);
            this.GbControllerSettingsStopFanWhenCooling.Controls.Add(this.Rb_ControllerSettings_StopFanWhenCooling_Enable);
            this.GbControllerSettingsStopFanWhenCooling.Location = new System.Drawing.Point(192, 258);
            this.GbControllerSettingsStopFanWhenCooling.Name = "GbControllerSettingsStopFanWhenCooling";
            this.GbControllerSettingsStopFanWhenCooling.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsStopFanWhenCooling.TabIndex = 238;
            this.GbControllerSettingsStopFanWhenCooling.TabStop = false;
            this.GbControllerSettingsStopFanWhenCooling.Text = "Stop fan when cooling";
            // 
            // GbControllerSettingsStopFanWhenHeating
            // 
            this.GbControllerSettingsStopFanWhenHeating.Controls.Add(this.Rb_ControllerSettings_StopFanWhenHeating_Disable);
            this.GbControllerSettingsStopFanWhenHeating.Controls.Add(this.Rb_ControllerSettings_StopFanWhenHeating_Enable);
            this.GbControllerSettingsStopFanWhenHeating.Location = new System.Drawing.Point(6, 258);
            this.GbControllerSettingsStopFanWhenHeating.Name = "GbControllerSettingsStopFanWhenHeating";
            this.GbControllerSettingsStopFanWhenHeating.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsStopFanWhenHeating.TabIndex = 239;
            this.GbControllerSettingsStopFanWhenHeating.TabStop = false;
            this.GbControllerSettingsStopFanWhenHeating.Text = "Stop fan when heating";
            // 
            // GbControllerSettingsValveExercise
            // 
            this.GbControllerSettingsValveExercise.Controls.Add(this.Rb_ControllerSettings_ValveExercise_Off);
            this.GbControllerSettingsValveExercise.Controls.Add(this.Rb_ControllerSettings_ValveExercise_On);
            this.GbControllerSettingsValveExercise.Location = new System.Drawing.Point(6, 182);
            this.GbControllerSettingsValveExercise.Name = "GbControllerSettingsValveExercise";
            this.GbControllerSettingsValveExercise.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsValveExercise.TabIndex = 240;
            this.GbControllerSettingsValveExercise.TabStop = false;
            this.GbControllerSettingsValveExercise.Text = "Valve exercise";
            // 
            // GbControllerSettingsValvePolarityDO2
            // 
            this.GbControllerSettingsValvePolarityDO2.Controls.Add(this.Rb_ControllerSettings_ValvePolarityDO2_NC);
            this.GbControllerSettingsValvePolarityDO2.Controls.Add(this.Rb_ControllerSettings_ValvePolarityDO2_NO);
            this.GbControllerSettingsValvePolarityDO2.Location = new System.Drawing.Point(378, 182);
            this.GbControllerSettingsValvePolarityDO2.Name = "GbControllerSettingsValvePolarityDO2";
            this.GbControllerSettingsValvePolarityDO2.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsValvePolarityDO2.TabIndex = 241;
            this.GbControllerSettingsValvePolarityDO2.TabStop = false;
            this.GbControllerSettingsValvePolarityDO2.Text = "Valve polarity DO2";
            // 
            // GbControllerSettingsValvePolarity
            // 
            this.GbControllerSettingsValvePolarity.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NC);
            this.GbControllerSettingsValvePolarity.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.GbControllerSettingsValvePolarity.Location = new System.Drawing.Point(192, 182);
            this.GbControllerSettingsValvePolarity.Name = "GbControllerSettingsValvePolarity";
            this.GbControllerSettingsValvePolarity.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsValvePolarity.TabIndex = 242;
            this.GbControllerSettingsValvePolarity.TabStop = false;
            this.GbControllerSettingsValvePolarity.Text = "Valve polarity";
            // 
            // GbControllerSettingsFancoilType
            // 
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_2pipe);
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_4pipe);
            this.GbControllerSettingsFancoilType.Location = new System.Drawing.Point(378, 82);
            this.GbControllerSettingsFancoilType.Name = "GbControllerSettingsFancoilType";
            this.GbControllerSettingsFancoilType.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsFancoilType.TabIndex = 243;
            this.GbControllerSettingsFancoilType.TabStop = false;
            this.GbControllerSettingsFancoilType.Text = "Fancoil type";
            // 
            // GbFanModeSet
            // 
            this.GbFanModeSet.Controls.Add(this.Rb_FanMode_Set_Auto);
            this.GbFanModeSet.Controls.Add(this.Rb_FanMode_Set_Man1);
            this.GbFanModeSet.Controls.Add(this.Rb_FanMode_Set_Man2);
            this.GbFanModeSet.Controls.Add(this.Rb_FanMode_Set_Man3);
            this.GbFanModeSet.Controls.Add(this.Rb_FanMode_Set_Off);
            this.GbFanModeSet.Location = new System.Drawing.Point(6, 6);
            this.GbFanModeSet.Name = "GbFanModeSet";
            this.GbFanModeSet.Size = new System.Drawing.Size(180, 144);
            this.GbFanModeSet.TabIndex = 244;
            this.GbFanModeSet.TabStop = false;
            this.GbFanModeSet.Text = "Fan mode";
            // 
            // GbControllerSettingsInputLevel
            // 
            this.GbControllerSettingsInputLevel.Controls.Add(this.Rb_SettingsStates_InputLevel_Logical);
            this.GbControllerSettingsInputLevel.Controls.Add(this.Rb_SettingsStates_InputLevel_Physical);
            this.GbControllerSettingsInputLevel.Location = new System.Drawing.Point(6, 410);
            this.GbControllerSettingsInputLevel.Name = "GbControllerSettingsInputLevel";
            this.GbControllerSettingsInputLevel.Size = new System.Drawing.Size(180, 72);
            this.GbControllerSettingsInputLevel.TabIndex = 245;
            this.GbControllerSettingsInputLevel.TabStop = false;
            this.GbControllerSettingsInputLevel.Text = "Input level";
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // Form_id_F020_fw_0112
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(840, 662);
            this.PnContent.Controls.Add(this.tabControl1);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.btdi1);
            this.PnContent.Controls.Add(this.btdi2);
            this.PnContent.Controls.Add(this.btoutcool);
            this.PnContent.Controls.Add(this.btoutheat);
            this.PnContent.Controls.Add(this.BtSynchronize);
            this.PnContent.Controls.Add(this.CbBaudrate);
            this.PnContent.Controls.Add(this.CbNewAddress);
            this.PnContent.Controls.Add(this.CbSynchronizeDay);
            this.PnContent.Controls.Add(this.ChbSynchronizePCTime);
            this.PnContent.Controls.Add(this.LbBaudrate);
            this.PnContent.Controls.Add(this.LbFirmware);
            this.PnContent.Controls.Add(this.LbModul);
            this.PnContent.Controls.Add(this.PbMaxSize);
            this.PnContent.Controls.Add(this.PbMinSize);
            this.PnContent.Controls.Add(this.pictureBox1);
            this.PnContent.Controls.Add(this.pictureBox2);
            this.PnContent.Controls.Add(this.pictureBox20);
            this.PnContent.Controls.Add(this.pictureBox26);
            this.PnContent.Controls.Add(this.pictureBox27);
            this.PnContent.Controls.Add(this.pictureBox28);
            this.PnContent.Controls.Add(this.pictureBox29);
            this.PnContent.Controls.Add(this.pictureBox3);
            this.PnContent.Controls.Add(this.pictureBox30);
            this.PnContent.Controls.Add(this.pictureBox31);
            this.PnContent.Controls.Add(this.pictureBox32);
            this.PnContent.Controls.Add(this.pictureBox33);
            this.PnContent.Controls.Add(this.pictureBox34);
            this.PnContent.Controls.Add(this.pictureBox35);
            this.PnContent.Controls.Add(this.pictureBox36);
            this.PnContent.Controls.Add(this.pictureBox37);
            this.PnContent.Controls.Add(this.pictureBox38);
            this.PnContent.Controls.Add(this.pictureBox39);
            this.PnContent.Controls.Add(this.pictureBox4);
            this.PnContent.Controls.Add(this.pictureBox40);
            this.PnContent.Controls.Add(this.pictureBox41);
            this.PnContent.Controls.Add(this.pictureBox43);
            this.PnContent.Controls.Add(this.pictureBox44);
            this.PnContent.Controls.Add(this.pictureBox45);
            this.PnContent.Controls.Add(this.pictureBox46);
            this.PnContent.Controls.Add(this.pictureBox47);
            this.PnContent.Controls.Add(this.pictureBox5);
            this.PnContent.Controls.Add(this.pictureBox6);
            this.PnContent.Controls.Add(this.pictureBox7);
            this.PnContent.Controls.Add(this.pictureBox8);
            this.PnContent.Controls.Add(this.pictureBox9);
            this.PnContent.Controls.Add(this.PictureEepromWrite);
            this.PnContent.Controls.Add(this.Tb_RTC_Date);
            this.PnContent.Controls.Add(this.Tb_RTC_Day);
            this.PnContent.Controls.Add(this.Tb_RTC_Time);
            this.PnContent.Controls.Add(this.TbActMode);
            this.PnContent.Controls.Add(this.TbActRH);
            this.PnContent.Controls.Add(this.TbActTemp);
            this.PnContent.Controls.Add(this.TbAddress);
            this.PnContent.Controls.Add(this.TbAO1);
            this.PnContent.Controls.Add(this.TbAO2);
            this.PnContent.Controls.Add(this.TbAO3);
            this.PnContent.Controls.Add(this.TbFanspeed);
            this.PnContent.Controls.Add(this.TbFirmwareHex);
            this.PnContent.Controls.Add(this.TbModulHexa);
            this.PnContent.Controls.Add(this.TbOutsideTemp);
            this.PnContent.Controls.Add(this.TbPIDCool);
            this.PnContent.Controls.Add(this.TbPIDHeat);
            this.PnContent.Controls.Add(this.TbSetptCool);
            this.PnContent.Controls.Add(this.TbSetptHeat);
            this.PnContent.Controls.Add(this.TbSetTempCorr);
            this.PnContent.Controls.Add(this.TbSynchronizeDaynumber);
            this.PnContent.Controls.Add(this.TbSynchronizeHour);
            this.PnContent.Controls.Add(this.TbSynchronizeMinute);
            this.PnContent.Controls.Add(this.TbSynchronizeMonth);
            this.PnContent.Controls.Add(this.TbSynchronizeSeconds);
            this.PnContent.Controls.Add(this.TbSynchronizeYear);
            this.PnContent.Controls.Add(this.TbUCcommstate);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_id_F020_fw_0112";
            this.Text = "Form_id_F020_fw_0112";
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFC010_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage2_1.ResumeLayout(false);
            this.tabPage2_1.PerformLayout();
            this.tabPage2_2.ResumeLayout(false);
            this.tabPage2_2.PerformLayout();
            this.tabPage3_1.ResumeLayout(false);
            this.tabPage3_1.PerformLayout();
            this.tabPage3_2.ResumeLayout(false);
            this.tabPage3_2.PerformLayout();
            this.tabPage1_1.ResumeLayout(false);
            this.tabPage1_1.PerformLayout();
            this.tabPage1_2.ResumeLayout(false);
            this.tabPage1_2.PerformLayout();
            this.tabPage1_3.ResumeLayout(false);
            this.tabPage1_3.PerformLayout();
            this.tabPage1_4.ResumeLayout(false);
            this.tabPage1_4.PerformLayout();
            this.tabPage1_5.ResumeLayout(false);
            this.tabPage1_5.PerformLayout();
            this.tabPage1_6.ResumeLayout(false);
            this.tabPage1_6.PerformLayout();
            this.tabPage1_7.ResumeLayout(false);
            this.tabPage1_7.PerformLayout();
            this.tabPage1_8.ResumeLayout(false);
            this.tabPage1_8.PerformLayout();
            this.tabPage1_9.ResumeLayout(false);
            this.tabPage1_9.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.GbControllerSettingsAutoResetFan.ResumeLayout(false);
            this.GbControllerSettingsAutoResetFan.PerformLayout();
            this.GbControllerSettingsDI2AlarmFunction.ResumeLayout(false);
            this.GbControllerSettingsDI2AlarmFunction.PerformLayout();
            this.GbControllerSettingsNumberFanStage.ResumeLayout(false);
            this.GbControllerSettingsNumberFanStage.PerformLayout();
            this.GbControllerSettingsQuickEditMode.ResumeLayout(false);
            this.GbControllerSettingsQuickEditMode.PerformLayout();
            this.GbControllerSettingsRegulationType.ResumeLayout(false);
            this.GbControllerSettingsRegulationType.PerformLayout();
            this.GbControllerSettingsResetTempCorrection.ResumeLayout(false);
            this.GbControllerSettingsResetTempCorrection.PerformLayout();
            this.GbControllerSettingsSlave.ResumeLayout(false);
            this.GbControllerSettingsSlave.PerformLayout();
            this.GbControllerSettingsStopFanWhenCooling.ResumeLayout(false);
            this.GbControllerSettingsStopFanWhenCooling.PerformLayout();
            this.GbControllerSettingsStopFanWhenHeating.ResumeLayout(false);
            this.GbControllerSettingsStopFanWhenHeating.PerformLayout();
            this.GbControllerSettingsValveExercise.ResumeLayout(false);
            this.GbControllerSettingsValveExercise.PerformLayout();
            this.GbControllerSettingsValvePolarityDO2.ResumeLayout(false);
            this.GbControllerSettingsValvePolarityDO2.PerformLayout();
            this.GbControllerSettingsValvePolarity.ResumeLayout(false);
            this.GbControllerSettingsValvePolarity.PerformLayout();
            this.GbControllerSettingsFancoilType.ResumeLayout(false);
            this.GbControllerSettingsFancoilType.PerformLayout();
            this.GbFanModeSet.ResumeLayout(false);
            this.GbFanModeSet.PerformLayout();
            this.GbControllerSettingsInputLevel.ResumeLayout(false);
            this.GbControllerSettingsInputLevel.PerformLayout();
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.GroupBox GbControllerSettingsAutoResetFan;
        private System.Windows.Forms.GroupBox GbControllerSettingsDI2AlarmFunction;
        private System.Windows.Forms.GroupBox GbControllerSettingsNumberFanStage;
        private System.Windows.Forms.GroupBox GbControllerSettingsQuickEditMode;
        private System.Windows.Forms.GroupBox GbControllerSettingsRegulationType;
        private System.Windows.Forms.GroupBox GbControllerSettingsResetTempCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsSlave;
        private System.Windows.Forms.GroupBox GbControllerSettingsStopFanWhenCooling;
        private System.Windows.Forms.GroupBox GbControllerSettingsStopFanWhenHeating;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExercise;
        private System.Windows.Forms.GroupBox GbControllerSettingsValvePolarityDO2;
        private System.Windows.Forms.GroupBox GbControllerSettingsValvePolarity;
        private System.Windows.Forms.GroupBox GbControllerSettingsFancoilType;
        private System.Windows.Forms.GroupBox GbFanModeSet;
        private System.Windows.Forms.GroupBox GbControllerSettingsInputLevel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabControl tabControl3;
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
        private System.Windows.Forms.TabPage tabPage3_1;
        private System.Windows.Forms.TabPage tabPage3_2;
        private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
        private System.Windows.Forms.Button Bt_Digital_LatchDI2Clear;
        private System.Windows.Forms.Button btdi1;
        private System.Windows.Forms.Button btdi2;
        private System.Windows.Forms.Button BtInputsDI1;
        private System.Windows.Forms.Button BtInputsDI2;
        private System.Windows.Forms.Button BtLatchDI1;
        private System.Windows.Forms.Button BtLatchDI2;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI2Enabled;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_regulation;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO1_Max_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO1_Min_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO2_Max_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO2_Min_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO3_Max_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO3_Min_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualDigitalCool_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualDigitalHeat_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualOverFan_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO1_Cool_0_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO1_Cool_100_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO1_Heat_0_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO1_Heat_100_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO2_Cool_0_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO2_Cool_100_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO2_Heat_0_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO2_Heat_100_Value;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Baudrate;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Regulation_ExternalTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Regulation_SplitAO1;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Regulation_SplitAO2;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Humidity;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_TempCorr;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_FanMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man1;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man2;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man3;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Off;
        private System.Windows.Forms.CheckBox Chb_Outputs_Manual_DO1;
        private System.Windows.Forms.CheckBox Chb_Outputs_Manual_DO2;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualCoolDigitalOutput;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualHeatDigitalOutput;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverFan;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox ChbOutputsManualSWCO;
        private System.Windows.Forms.CheckBox ChbOutputsSplitAO1;
        private System.Windows.Forms.CheckBox ChbOutputsSplitAO2;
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
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox PictureEepromWrite;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AutoResetFan_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AutoResetFan_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DI2AlarmFunction_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DI2AlarmFunction_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_1;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_2;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_3;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Residential;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_QuickEditMode_Fan;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_QuickEditMode_None;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_QuickEditMode_Presence;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationType_OnOff;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Slave_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Slave_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenCooling_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenCooling_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenHeating_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenHeating_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Relative;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_Off;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_On;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NC;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarityDO2_NC;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarityDO2_NO;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_2pipe;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_4pipe;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Auto;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man1;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man2;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man3;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Off;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton Rb_SettingsStates_InputLevel_Logical;
        private System.Windows.Forms.RadioButton Rb_SettingsStates_InputLevel_Physical;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ChangeOverPeriod;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_FanStartDelay;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_LongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_NumberOfSlave;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PBand;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PresenceOffDelay;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ShowTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TemperatureStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensorCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_RTC_Date;
        private System.Windows.Forms.TextBox Tb_RTC_Day;
        private System.Windows.Forms.TextBox Tb_RTC_Time;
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
        private System.Windows.Forms.TextBox TbActRH;
        private System.Windows.Forms.TextBox TbActTemp;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.TextBox TbAO1;
        private System.Windows.Forms.TextBox TbAO2;
        private System.Windows.Forms.TextBox TbAO3;
        private System.Windows.Forms.TextBox TbFanspeed;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.TextBox TbPIDCool;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbSetptCool;
        private System.Windows.Forms.TextBox TbSetptHeat;
        private System.Windows.Forms.TextBox TbSetTempCorr;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.TextBox TbUCcommstate;
        private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUCFw;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
