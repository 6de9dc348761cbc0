namespace Caldelio
{
    partial class FormFA010_fw_0104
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
            this.PnContent = new System.Windows.Forms.Panel();
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btoutheat = new System.Windows.Forms.Button();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutfan1 = new System.Windows.Forms.Button();
            this.btoutfan2 = new System.Windows.Forms.Button();
            this.btoutfan3 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TpPresenceMode = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.TbEditModes = new System.Windows.Forms.TabPage();
            this.TpTemperature = new System.Windows.Forms.TabPage();
            this.TpInputs = new System.Windows.Forms.TabPage();
            this.TpOutputs = new System.Windows.Forms.TabPage();
            this.TpSerialPortsSettings = new System.Windows.Forms.TabPage();
            this.TpFanMode = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.TpSetStates = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsStopFanWhenHeating = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.GbValveExcerciseFC = new System.Windows.Forms.GroupBox();
            this.ValvePolarityFC010 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsAutoResetFan = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsSlave = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsDI2AlarmFunction = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsResetTempCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsRegulationType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsInputLevel = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsFancoilType = new System.Windows.Forms.GroupBox();
            this.TpSetValues = new System.Windows.Forms.TabPage();
            this.BtLatchDI1 = new System.Windows.Forms.Button();
            this.BtLatchDI2 = new System.Windows.Forms.Button();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.Tb_RTC_Time = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Day = new System.Windows.Forms.TextBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.Tb_RTC_Date = new System.Windows.Forms.TextBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbPIDCool = new System.Windows.Forms.TextBox();
            this.TbFanspeed = new System.Windows.Forms.TextBox();
            this.TbUCcommstate = new System.Windows.Forms.TextBox();
            this.TbActTemp = new System.Windows.Forms.TextBox();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.TbActMode = new System.Windows.Forms.TextBox();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbSetptCool = new System.Windows.Forms.TextBox();
            this.TbSetTempCorr = new System.Windows.Forms.TextBox();
            this.PictureEepromWrite = new System.Windows.Forms.Label();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Chb_FanMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Auto = new System.Windows.Forms.RadioButton();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.Chb_FanMode_Allowed_Off = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Off = new System.Windows.Forms.RadioButton();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.Chb_FanMode_Allowed_Man1 = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Man1 = new System.Windows.Forms.RadioButton();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.Chb_FanMode_Allowed_Man2 = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Man2 = new System.Windows.Forms.RadioButton();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.Chb_FanMode_Allowed_Man3 = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Man3 = new System.Windows.Forms.RadioButton();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.Chb_Outputs_ManualOverFan = new System.Windows.Forms.CheckBox();
            this.btdi1 = new System.Windows.Forms.Button();
            this.Chb_Outputs_ManualOverHeat = new System.Windows.Forms.CheckBox();
            this.BtInputsDI1 = new System.Windows.Forms.Button();
            this.Chb_Outputs_ManualOverCool = new System.Windows.Forms.CheckBox();
            this.ChbOutputsManualSWCO = new System.Windows.Forms.CheckBox();
            this.Cb_Outputs_ManualOverFan_Stage = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.Cb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.btdi2 = new System.Windows.Forms.Button();
            this.BtInputsDI2 = new System.Windows.Forms.Button();
            this.Tb_ControllerSettings_TempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_PresenceOffDelay = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TemperatureStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SetRhCorrection = new System.Windows.Forms.TextBox();
            this.Chb_ControllerSettings_ShowMode_Temp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Rh = new System.Windows.Forms.CheckBox();
            this.Tb_ControllerSettings_FanStartDelay = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_ShowTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Rb_ControllerSettings_QuickEditMode_None = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_QuickEditMode_Presence = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_QuickEditMode_Fan = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_LongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Rb_ControllerSettings_PresenceMode_Residential = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Relative = new System.Windows.Forms.RadioButton();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable = new System.Windows.Forms.RadioButton();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_NumberFanStage_3 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_NumberFanStage_2 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_NumberFanStage_1 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExercise_On = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExercise_Off = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NO = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NC = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_PBand = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_AutoResetFan_Enable = new System.Windows.Forms.RadioButton();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_AutoResetFan_Disable = new System.Windows.Forms.RadioButton();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Slave_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_NumberOfSlave = new System.Windows.Forms.TextBox();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_Slave_Disable = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDayTemp = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_CoolingNightTemp = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_CoolingDepressTemp = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_ResetTempCorrection_Disable = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_RegulationType_OnOff = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_Contrast = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Rb_SettingsStates_InputLevel_Physical = new System.Windows.Forms.RadioButton();
            this.Rb_SettingsStates_InputLevel_Logical = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerType_FancoilType_4pipe = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerType_FancoilType_2pipe = new System.Windows.Forms.RadioButton();
            this.Cb_SerialPortSettings_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_StopBits = new System.Windows.Forms.ComboBox();
            this.Cb_RFSettings_Frequence = new System.Windows.Forms.ComboBox();
            this.Chb_EditModes_FanMode = new System.Windows.Forms.CheckBox();
            this.Cb_UASettings_Power = new System.Windows.Forms.ComboBox();
            this.Cb_FASettings_Power = new System.Windows.Forms.ComboBox();
            this.Tb_RFSettings_Key = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_WmbusKey = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_UaAddr = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W1Addr = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W2Addr = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W3Addr = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W4Addr = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_LearnTO = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.Cb_Inputs_DI1_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI2_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI2_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStateDI1Enabled = new System.Windows.Forms.ComboBox();
            this.Bt_Digital_LatchDI1Clear = new System.Windows.Forms.Button();
            this.Cb_Digital_LatchStateDI2Enabled = new System.Windows.Forms.ComboBox();
            this.Bt_Digital_LatchDI2Clear = new System.Windows.Forms.Button();
            this.Tb_RFSettings_BkRssi = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_UaAddrHex = new System.Windows.Forms.TextBox();
            this.Cb_SerialPortSettings_Baudrate = new System.Windows.Forms.ComboBox();
            this.Tb_RFSettings_UaRssi = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_UaRssiRx = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W1AddrHex = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W2AddrHex = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W3AddrHex = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W4AddrHex = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W1Rssi = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W2Rssi = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W3Rssi = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_W4Rssi = new System.Windows.Forms.TextBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.Tb_RFSettings_UaBatteryVoltage = new System.Windows.Forms.TextBox();
            this.Tb_RFSettings_UaBattery = new System.Windows.Forms.TextBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.TbHardwareHex = new System.Windows.Forms.TextBox();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TpPresenceMode.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.TbEditModes.SuspendLayout();
            this.TpTemperature.SuspendLayout();
            this.TpInputs.SuspendLayout();
            this.TpOutputs.SuspendLayout();
            this.TpSerialPortsSettings.SuspendLayout();
            this.TpFanMode.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.TpSetStates.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsStopFanWhenHeating.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.GbValveExcerciseFC.SuspendLayout();
            this.ValvePolarityFC010.SuspendLayout();
            this.GbControllerSettingsAutoResetFan.SuspendLayout();
            this.GbControllerSettingsSlave.SuspendLayout();
            this.GbControllerSettingsDI2AlarmFunction.SuspendLayout();
            this.GbControllerSettingsResetTempCorrection.SuspendLayout();
            this.GbControllerSettingsRegulationType.SuspendLayout();
            this.GbControllerSettingsInputLevel.SuspendLayout();
            this.GbControllerSettingsFancoilType.SuspendLayout();
            this.TpSetValues.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Location = new System.Drawing.Point(3, 573);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(162, 71);
            this.GbInitialization.TabIndex = 12;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TpPresenceMode);
            this.tabControl1.Controls.Add(this.TbEditModes);
            this.tabControl1.Controls.Add(this.TpTemperature);
            this.tabControl1.Controls.Add(this.TpInputs);
            this.tabControl1.Controls.Add(this.TpOutputs);
            this.tabControl1.Controls.Add(this.TpSerialPortsSettings);
            this.tabControl1.Controls.Add(this.TpFanMode);
            this.tabControl1.Controls.Add(this.TpSetStates);
            this.tabControl1.Controls.Add(this.TpSetValues);
            this.tabControl1.Location = new System.Drawing.Point(328, 27);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(400, 425);
            this.tabControl1.TabIndex = 231;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TpPresenceMode
            // 
            this.TpPresenceMode.Controls.Add(this.tabControl2);
            this.TpPresenceMode.Location = new System.Drawing.Point(4, 22);
            this.TpPresenceMode.Name = "TpPresenceMode";
            this.TpPresenceMode.Padding = new System.Windows.Forms.Padding(3);
            this.TpPresenceMode.Size = new System.Drawing.Size(392, 355);
            this.TpPresenceMode.TabIndex = 0;
            this.TpPresenceMode.Text = "Presence mode";
            this.TpPresenceMode.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Location = new System.Drawing.Point(6, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(380, 343);
            this.tabControl2.TabIndex = 102;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox9);
            this.tabPage7.Controls.Add(this.groupBox10);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(372, 317);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "Allowed modes";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(162, 97);
            this.groupBox9.TabIndex = 176;
            this.groupBox9.Text = "groupBox9";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Location = new System.Drawing.Point(174, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(162, 149);
            this.groupBox10.TabIndex = 177;
            this.groupBox10.Text = "groupBox10";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox13);
            this.tabPage8.Controls.Add(this.groupBox12);
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(372, 317);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "Set mode";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Controls.Add(this.pictureBox29);
            this.groupBox13.Controls.Add(this.pictureBox28);
            this.groupBox13.Controls.Add(this.pictureBox30);
            this.groupBox13.Controls.Add(this.pictureBox27);
            this.groupBox13.Controls.Add(this.pictureBox26);
            this.groupBox13.Controls.Add(this.pictureBox20);
            this.groupBox13.Controls.Add(this.pictureBox9);
            this.groupBox13.Controls.Add(this.pictureBox8);
            this.groupBox13.Controls.Add(this.pictureBox7);
            this.groupBox13.Controls.Add(this.pictureBox6);
            this.groupBox13.Controls.Add(this.pictureBox5);
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(322, 227);
            this.groupBox13.TabIndex = 214;
            this.groupBox13.Text = "groupBox13";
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
            this.groupBox12.Location = new System.Drawing.Point(6, 239);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(322, 123);
            this.groupBox12.TabIndex = 215;
            this.groupBox12.Text = "groupBox12";
            // 
            // TbEditModes
            // 
            this.TbEditModes.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_DayTemp);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_NightTemp);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_Time);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_Contrast);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.TbEditModes.Controls.Add(this.Chb_EditModes_FanMode);
            this.TbEditModes.Location = new System.Drawing.Point(4, 22);
            this.TbEditModes.Name = "TbEditModes";
            this.TbEditModes.Padding = new System.Windows.Forms.Padding(3);
            this.TbEditModes.Size = new System.Drawing.Size(392, 355);
            this.TbEditModes.TabIndex = 1;
            this.TbEditModes.Text = "Edit modes";
            this.TbEditModes.UseVisualStyleBackColor = true;
            // 
            // TpTemperature
            // 
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.TpTemperature.Location = new System.Drawing.Point(4, 22);
            this.TpTemperature.Name = "TpTemperature";
            this.TpTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TpTemperature.Size = new System.Drawing.Size(392, 355);
            this.TpTemperature.TabIndex = 2;
            this.TpTemperature.Text = "Temperature";
            this.TpTemperature.UseVisualStyleBackColor = true;
            // 
            // TpInputs
            // 
            this.TpInputs.Controls.Add(this.BtLatchDI1);
            this.TpInputs.Controls.Add(this.BtLatchDI2);
            this.TpInputs.Controls.Add(this.BtInputsDI1);
            this.TpInputs.Controls.Add(this.BtInputsDI2);
            this.TpInputs.Controls.Add(this.Cb_Inputs_DI1_regulation);
            this.TpInputs.Controls.Add(this.Cb_Inputs_DI2_regulation);
            this.TpInputs.Controls.Add(this.Cb_Inputs_DI1_NormalState);
            this.TpInputs.Controls.Add(this.Cb_Inputs_DI2_NormalState);
            this.TpInputs.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.TpInputs.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.TpInputs.Controls.Add(this.Cb_Digital_LatchStateDI2Enabled);
            this.TpInputs.Controls.Add(this.Bt_Digital_LatchDI2Clear);
            this.TpInputs.Location = new System.Drawing.Point(4, 22);
            this.TpInputs.Name = "TpInputs";
            this.TpInputs.Padding = new System.Windows.Forms.Padding(3);
            this.TpInputs.Size = new System.Drawing.Size(392, 355);
            this.TpInputs.TabIndex = 3;
            this.TpInputs.Text = "Inputs";
            this.TpInputs.UseVisualStyleBackColor = true;
            // 
            // TpOutputs
            // 
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverFan);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverHeat);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverCool);
            this.TpOutputs.Controls.Add(this.ChbOutputsManualSWCO);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverFan_Stage);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverHeat_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverCool_Value);
            this.TpOutputs.Location = new System.Drawing.Point(4, 22);
            this.TpOutputs.Name = "TpOutputs";
            this.TpOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.TpOutputs.Size = new System.Drawing.Size(392, 355);
            this.TpOutputs.TabIndex = 4;
            this.TpOutputs.Text = "Outputs";
            this.TpOutputs.UseVisualStyleBackColor = true;
            // 
            // TpSerialPortsSettings
            // 
            this.TpSerialPortsSettings.Controls.Add(this.Cb_SerialPortSettings_Parity);
            this.TpSerialPortsSettings.Controls.Add(this.Cb_SerialPortSettings_StopBits);
            this.TpSerialPortsSettings.Controls.Add(this.Cb_RFSettings_Frequence);
            this.TpSerialPortsSettings.Controls.Add(this.Cb_UASettings_Power);
            this.TpSerialPortsSettings.Controls.Add(this.Cb_FASettings_Power);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_Key);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_WmbusKey);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_UaAddr);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W1Addr);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W2Addr);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W3Addr);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W4Addr);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_LearnTO);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_BkRssi);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_UaAddrHex);
            this.TpSerialPortsSettings.Controls.Add(this.Cb_SerialPortSettings_Baudrate);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_UaRssi);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_UaRssiRx);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W1AddrHex);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W2AddrHex);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W3AddrHex);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W4AddrHex);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W1Rssi);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W2Rssi);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W3Rssi);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_W4Rssi);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_UaBatteryVoltage);
            this.TpSerialPortsSettings.Controls.Add(this.Tb_RFSettings_UaBattery);
            this.TpSerialPortsSettings.AutoScroll = true;
            this.TpSerialPortsSettings.Location = new System.Drawing.Point(4, 22);
            this.TpSerialPortsSettings.Name = "TpSerialPortsSettings";
            this.TpSerialPortsSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TpSerialPortsSettings.Size = new System.Drawing.Size(392, 355);
            this.TpSerialPortsSettings.TabIndex = 5;
            this.TpSerialPortsSettings.Text = "SP settings";
            this.TpSerialPortsSettings.UseVisualStyleBackColor = true;
            // 
            // TpFanMode
            // 
            this.TpFanMode.Controls.Add(this.tabControl3);
            this.TpFanMode.Location = new System.Drawing.Point(4, 22);
            this.TpFanMode.Name = "TpFanMode";
            this.TpFanMode.Padding = new System.Windows.Forms.Padding(3);
            this.TpFanMode.Size = new System.Drawing.Size(392, 355);
            this.TpFanMode.TabIndex = 6;
            this.TpFanMode.Text = "Fan mode";
            this.TpFanMode.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage11);
            this.tabControl3.Controls.Add(this.tabPage12);
            this.tabControl3.Location = new System.Drawing.Point(6, 6);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(380, 343);
            this.tabControl3.TabIndex = 105;
            this.tabControl3.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Auto);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Off);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man1);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man2);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man3);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(372, 317);
            this.tabPage11.TabIndex = 0;
            this.tabPage11.Text = "Allowed modes";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Auto);
            this.tabPage12.Controls.Add(this.pictureBox40);
            this.tabPage12.Controls.Add(this.pictureBox41);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Off);
            this.tabPage12.Controls.Add(this.pictureBox38);
            this.tabPage12.Controls.Add(this.pictureBox36);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man1);
            this.tabPage12.Controls.Add(this.pictureBox34);
            this.tabPage12.Controls.Add(this.pictureBox35);
            this.tabPage12.Controls.Add(this.pictureBox37);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man2);
            this.tabPage12.Controls.Add(this.pictureBox31);
            this.tabPage12.Controls.Add(this.pictureBox32);
            this.tabPage12.Controls.Add(this.pictureBox33);
            this.tabPage12.Controls.Add(this.pictureBox39);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man3);
            this.tabPage12.Controls.Add(this.pictureBox43);
            this.tabPage12.Controls.Add(this.pictureBox44);
            this.tabPage12.Controls.Add(this.pictureBox45);
            this.tabPage12.Controls.Add(this.pictureBox46);
            this.tabPage12.Controls.Add(this.pictureBox47);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(372, 317);
            this.tabPage12.TabIndex = 1;
            this.tabPage12.Text = "Set mode";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // TpSetStates
            // 
            this.TpSetStates.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.TpSetStates.Controls.Add(this.Chb_ControllerSettings_ShowMode_OutTemp);
            this.TpSetStates.Controls.Add(this.Chb_ControllerSettings_ShowMode_Time);
            this.TpSetStates.Controls.Add(this.Chb_ControllerSettings_ShowMode_Rh);
            this.TpSetStates.Controls.Add(this.groupBox6);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsStopFanWhenHeating);
            this.TpSetStates.Controls.Add(this.groupBox1);
            this.TpSetStates.Controls.Add(this.groupBox4);
            this.TpSetStates.Controls.Add(this.GbValveExcerciseFC);
            this.TpSetStates.Controls.Add(this.ValvePolarityFC010);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsAutoResetFan);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsSlave);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsDI2AlarmFunction);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsResetTempCorrection);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsRegulationType);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsInputLevel);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsFancoilType);
            this.TpSetStates.AutoScroll = true;
            this.TpSetStates.Location = new System.Drawing.Point(4, 22);
            this.TpSetStates.Name = "TpSetStates";
            this.TpSetStates.Padding = new System.Windows.Forms.Padding(3);
            this.TpSetStates.Size = new System.Drawing.Size(392, 355);
            this.TpSetStates.TabIndex = 7;
            this.TpSetStates.Text = "Settings States";
            this.TpSetStates.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_None);
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_Presence);
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_Fan);
            this.groupBox6.Location = new System.Drawing.Point(6, 58);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(162, 97);
            this.groupBox6.TabIndex = 232;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Quick edit mode";
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Residential);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(174, 58);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsPresenceModeType.TabIndex = 233;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Relative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(6, 161);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 234;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // GbControllerSettingsStopFanWhenHeating
            // 
            this.GbControllerSettingsStopFanWhenHeating.Controls.Add(this.Rb_ControllerSettings_StopFanWhenHeating_Enable);
            this.GbControllerSettingsStopFanWhenHeating.Controls.Add(this.Rb_ControllerSettings_StopFanWhenHeating_Disable);
            this.GbControllerSettingsStopFanWhenHeating.Location = new System.Drawing.Point(174, 161);
            this.GbControllerSettingsStopFanWhenHeating.Name = "GbControllerSettingsStopFanWhenHeating";
            this.GbControllerSettingsStopFanWhenHeating.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsStopFanWhenHeating.TabIndex = 235;
            this.GbControllerSettingsStopFanWhenHeating.TabStop = false;
            this.GbControllerSettingsStopFanWhenHeating.Text = "Stop fan when heating";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Rb_ControllerSettings_StopFanWhenCooling_Enable);
            this.groupBox1.Controls.Add(this.Rb_ControllerSettings_StopFanWhenCooling_Disable);
            this.groupBox1.Location = new System.Drawing.Point(6, 238);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(162, 71);
            this.groupBox1.TabIndex = 236;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stop fan when cooling";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_3);
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_2);
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_1);
            this.groupBox4.Location = new System.Drawing.Point(174, 238);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(162, 97);
            this.groupBox4.TabIndex = 237;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Number of fan stages";
            // 
            // GbValveExcerciseFC
            // 
            this.GbValveExcerciseFC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_On);
            this.GbValveExcerciseFC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_Off);
            this.GbValveExcerciseFC.Location = new System.Drawing.Point(6, 341);
            this.GbValveExcerciseFC.Name = "GbValveExcerciseFC";
            this.GbValveExcerciseFC.Size = new System.Drawing.Size(162, 71);
            this.GbValveExcerciseFC.TabIndex = 238;
            this.GbValveExcerciseFC.TabStop = false;
            this.GbValveExcerciseFC.Text = "Valve exercise";
            // 
            // ValvePolarityFC010
            // 
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NC);
            this.ValvePolarityFC010.Location = new System.Drawing.Point(174, 341);
            this.ValvePolarityFC010.Name = "ValvePolarityFC010";
            this.ValvePolarityFC010.Size = new System.Drawing.Size(162, 71);
            this.ValvePolarityFC010.TabIndex = 239;
            this.ValvePolarityFC010.TabStop = false;
            this.ValvePolarityFC010.Text = "Valve polarity";
            // 
            // GbControllerSettingsAutoResetFan
            // 
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Enable);
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Disable);
            this.GbControllerSettingsAutoResetFan.Location = new System.Drawing.Point(6, 418);
            this.GbControllerSettingsAutoResetFan.Name = "GbControllerSettingsAutoResetFan";
            this.GbControllerSettingsAutoResetFan.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsAutoResetFan.TabIndex = 240;
            this.GbControllerSettingsAutoResetFan.TabStop = false;
            this.GbControllerSettingsAutoResetFan.Text = "Auto reset fan";
            // 
            // GbControllerSettingsSlave
            // 
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Enable);
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Disable);
            this.GbControllerSettingsSlave.Location = new System.Drawing.Point(174, 418);
            this.GbControllerSettingsSlave.Name = "GbControllerSettingsSlave";
            this.GbControllerSettingsSlave.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsSlave.TabIndex = 241;
            this.GbControllerSettingsSlave.TabStop = false;
            this.GbControllerSettingsSlave.Text = "Slave";
            // 
            // GbControllerSettingsDI2AlarmFunction
            // 
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Enable);
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Disable);
            this.GbControllerSettingsDI2AlarmFunction.Location = new System.Drawing.Point(6, 495);
            this.GbControllerSettingsDI2AlarmFunction.Name = "GbControllerSettingsDI2AlarmFunction";
            this.GbControllerSettingsDI2AlarmFunction.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsDI2AlarmFunction.TabIndex = 242;
            this.GbControllerSettingsDI2AlarmFunction.TabStop = false;
            this.GbControllerSettingsDI2AlarmFunction.Text = "DI2 alarm function";
            // 
            // GbControllerSettingsResetTempCorrection
            // 
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Disable);
            this.GbControllerSettingsResetTempCorrection.Location = new System.Drawing.Point(174, 495);
            this.GbControllerSettingsResetTempCorrection.Name = "GbControllerSettingsResetTempCorrection";
            this.GbControllerSettingsResetTempCorrection.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsResetTempCorrection.TabIndex = 243;
            this.GbControllerSettingsResetTempCorrection.TabStop = false;
            this.GbControllerSettingsResetTempCorrection.Text = "Reset temp correction";
            // 
            // GbControllerSettingsRegulationType
            // 
            this.GbControllerSettingsRegulationType.Controls.Add(this.Rb_ControllerSettings_RegulationType_OnOff);
            this.GbControllerSettingsRegulationType.Controls.Add(this.Rb_ControllerSettings_RegulationType_PI);
            this.GbControllerSettingsRegulationType.Location = new System.Drawing.Point(6, 572);
            this.GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
            this.GbControllerSettingsRegulationType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsRegulationType.TabIndex = 244;
            this.GbControllerSettingsRegulationType.TabStop = false;
            this.GbControllerSettingsRegulationType.Text = "DO type";
            // 
            // GbControllerSettingsInputLevel
            // 
            this.GbControllerSettingsInputLevel.Controls.Add(this.Rb_SettingsStates_InputLevel_Physical);
            this.GbControllerSettingsInputLevel.Controls.Add(this.Rb_SettingsStates_InputLevel_Logical);
            this.GbControllerSettingsInputLevel.Location = new System.Drawing.Point(174, 572);
            this.GbControllerSettingsInputLevel.Name = "GbControllerSettingsInputLevel";
            this.GbControllerSettingsInputLevel.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsInputLevel.TabIndex = 245;
            this.GbControllerSettingsInputLevel.TabStop = false;
            this.GbControllerSettingsInputLevel.Text = "Input level";
            // 
            // GbControllerSettingsFancoilType
            // 
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_4pipe);
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_2pipe);
            this.GbControllerSettingsFancoilType.Location = new System.Drawing.Point(6, 649);
            this.GbControllerSettingsFancoilType.Name = "GbControllerSettingsFancoilType";
            this.GbControllerSettingsFancoilType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsFancoilType.TabIndex = 246;
            this.GbControllerSettingsFancoilType.TabStop = false;
            this.GbControllerSettingsFancoilType.Text = "Fancoil type";
            // 
            // TpSetValues
            // 
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_PresenceOffDelay);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_SetRhCorrection);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_FanStartDelay);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_ShowTime);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_LongPushTime);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_PBand);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_NumberOfSlave);
            this.TpSetValues.Location = new System.Drawing.Point(4, 22);
            this.TpSetValues.Name = "TpSetValues";
            this.TpSetValues.Padding = new System.Windows.Forms.Padding(3);
            this.TpSetValues.Size = new System.Drawing.Size(392, 355);
            this.TpSetValues.TabIndex = 8;
            this.TpSetValues.Text = "Settings Values";
            this.TpSetValues.UseVisualStyleBackColor = true;
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(159, 157);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(150, 20);
            this.btoutheat.TabIndex = 0;
            this.btoutheat.Text = "btoutheat";
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(3, 183);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(150, 20);
            this.btoutcool.TabIndex = 1;
            this.btoutcool.Text = "btoutcool";
            // 
            // btoutfan1
            // 
            this.btoutfan1.Location = new System.Drawing.Point(159, 183);
            this.btoutfan1.Name = "btoutfan1";
            this.btoutfan1.Size = new System.Drawing.Size(150, 20);
            this.btoutfan1.TabIndex = 2;
            this.btoutfan1.Text = "btoutfan1";
            // 
            // btoutfan2
            // 
            this.btoutfan2.Location = new System.Drawing.Point(3, 209);
            this.btoutfan2.Name = "btoutfan2";
            this.btoutfan2.Size = new System.Drawing.Size(150, 20);
            this.btoutfan2.TabIndex = 3;
            this.btoutfan2.Text = "btoutfan2";
            // 
            // btoutfan3
            // 
            this.btoutfan3.Location = new System.Drawing.Point(159, 209);
            this.btoutfan3.Name = "btoutfan3";
            this.btoutfan3.Size = new System.Drawing.Size(150, 20);
            this.btoutfan3.TabIndex = 4;
            this.btoutfan3.Text = "btoutfan3";
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Location = new System.Drawing.Point(6, 6);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI1.TabIndex = 6;
            this.BtLatchDI1.Text = "BtLatchDI1";
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.Location = new System.Drawing.Point(162, 6);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI2.TabIndex = 7;
            this.BtLatchDI2.Text = "BtLatchDI2";
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(3, 365);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 8;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(159, 365);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 9;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // Tb_RTC_Time
            // 
            this.Tb_RTC_Time.Location = new System.Drawing.Point(3, 391);
            this.Tb_RTC_Time.Name = "Tb_RTC_Time";
            this.Tb_RTC_Time.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Time.TabIndex = 10;
            // 
            // Tb_RTC_Day
            // 
            this.Tb_RTC_Day.Location = new System.Drawing.Point(159, 391);
            this.Tb_RTC_Day.Name = "Tb_RTC_Day";
            this.Tb_RTC_Day.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Day.TabIndex = 11;
            // 
            // Tb_RTC_Date
            // 
            this.Tb_RTC_Date.Location = new System.Drawing.Point(3, 417);
            this.Tb_RTC_Date.Name = "Tb_RTC_Date";
            this.Tb_RTC_Date.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Date.TabIndex = 13;
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(159, 417);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 14;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(3, 443);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 15;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(159, 443);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 16;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(3, 469);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 17;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(159, 469);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 18;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(3, 495);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 19;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(159, 495);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 20;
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
            this.CbSynchronizeDay.Location = new System.Drawing.Point(3, 521);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 21;
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(3, 235);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(150, 20);
            this.TbPIDHeat.TabIndex = 22;
            // 
            // TbPIDCool
            // 
            this.TbPIDCool.Location = new System.Drawing.Point(159, 235);
            this.TbPIDCool.Name = "TbPIDCool";
            this.TbPIDCool.Size = new System.Drawing.Size(150, 20);
            this.TbPIDCool.TabIndex = 23;
            // 
            // TbFanspeed
            // 
            this.TbFanspeed.Location = new System.Drawing.Point(3, 261);
            this.TbFanspeed.Name = "TbFanspeed";
            this.TbFanspeed.Size = new System.Drawing.Size(150, 20);
            this.TbFanspeed.TabIndex = 24;
            // 
            // TbUCcommstate
            // 
            this.TbUCcommstate.Location = new System.Drawing.Point(159, 261);
            this.TbUCcommstate.Name = "TbUCcommstate";
            this.TbUCcommstate.Size = new System.Drawing.Size(150, 20);
            this.TbUCcommstate.TabIndex = 25;
            // 
            // TbActTemp
            // 
            this.TbActTemp.Location = new System.Drawing.Point(3, 287);
            this.TbActTemp.Name = "TbActTemp";
            this.TbActTemp.Size = new System.Drawing.Size(150, 20);
            this.TbActTemp.TabIndex = 26;
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(159, 287);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.TbOutsideTemp.TabIndex = 27;
            this.TbOutsideTemp.Enter += new System.EventHandler(this.TbOutsideTemp_Enter);
            this.TbOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOutsideTemp_KeyDown);
            this.TbOutsideTemp.Leave += new System.EventHandler(this.TbOutsideTemp_Leave);
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(3, 313);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(150, 20);
            this.TbActMode.TabIndex = 28;
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(159, 313);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(150, 20);
            this.TbSetptHeat.TabIndex = 29;
            // 
            // TbSetptCool
            // 
            this.TbSetptCool.Location = new System.Drawing.Point(3, 339);
            this.TbSetptCool.Name = "TbSetptCool";
            this.TbSetptCool.Size = new System.Drawing.Size(150, 20);
            this.TbSetptCool.TabIndex = 30;
            // 
            // TbSetTempCorr
            // 
            this.TbSetTempCorr.Location = new System.Drawing.Point(159, 339);
            this.TbSetTempCorr.Name = "TbSetTempCorr";
            this.TbSetTempCorr.Size = new System.Drawing.Size(150, 20);
            this.TbSetTempCorr.TabIndex = 31;
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Location = new System.Drawing.Point(3, 547);
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(150, 20);
            this.PictureEepromWrite.TabIndex = 32;
            this.PictureEepromWrite.Text = "PictureEepromWrite";
            this.PictureEepromWrite.AutoSize = true;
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
            this.CbBaudrate.Location = new System.Drawing.Point(159, 105);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 33;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(6, 19);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 34;
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 35;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(162, 6);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 36;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 37;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(162, 32);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 38;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 39;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(162, 58);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 40;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 41;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(162, 84);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 42;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(6, 110);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 43;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(162, 110);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 44;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(6, 136);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 45;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // Chb_FanMode_Allowed_Auto
            // 
            this.Chb_FanMode_Allowed_Auto.Location = new System.Drawing.Point(6, 6);
            this.Chb_FanMode_Allowed_Auto.Name = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Auto.TabIndex = 46;
            this.Chb_FanMode_Allowed_Auto.Text = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Auto_CheckedChanged);
            // 
            // Rb_FanMode_Set_Auto
            // 
            this.Rb_FanMode_Set_Auto.Location = new System.Drawing.Point(6, 6);
            this.Rb_FanMode_Set_Auto.Name = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Auto.TabIndex = 47;
            this.Rb_FanMode_Set_Auto.Text = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Auto_CheckedChanged);
            // 
            // pictureBox40
            // 
            this.pictureBox40.Location = new System.Drawing.Point(162, 6);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(150, 20);
            this.pictureBox40.TabIndex = 48;
            // 
            // pictureBox41
            // 
            this.pictureBox41.Location = new System.Drawing.Point(6, 32);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(150, 20);
            this.pictureBox41.TabIndex = 49;
            // 
            // Chb_FanMode_Allowed_Off
            // 
            this.Chb_FanMode_Allowed_Off.Location = new System.Drawing.Point(162, 6);
            this.Chb_FanMode_Allowed_Off.Name = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Off.TabIndex = 50;
            this.Chb_FanMode_Allowed_Off.Text = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Off_CheckedChanged);
            // 
            // Rb_FanMode_Set_Off
            // 
            this.Rb_FanMode_Set_Off.Location = new System.Drawing.Point(162, 32);
            this.Rb_FanMode_Set_Off.Name = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Off.TabIndex = 51;
            this.Rb_FanMode_Set_Off.Text = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Off_CheckedChanged);
            // 
            // pictureBox38
            // 
            this.pictureBox38.Location = new System.Drawing.Point(6, 58);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(150, 20);
            this.pictureBox38.TabIndex = 52;
            // 
            // pictureBox36
            // 
            this.pictureBox36.Location = new System.Drawing.Point(162, 58);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(150, 20);
            this.pictureBox36.TabIndex = 53;
            // 
            // Chb_FanMode_Allowed_Man1
            // 
            this.Chb_FanMode_Allowed_Man1.Location = new System.Drawing.Point(6, 32);
            this.Chb_FanMode_Allowed_Man1.Name = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man1.TabIndex = 54;
            this.Chb_FanMode_Allowed_Man1.Text = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man1_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man1
            // 
            this.Rb_FanMode_Set_Man1.Location = new System.Drawing.Point(6, 84);
            this.Rb_FanMode_Set_Man1.Name = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man1.TabIndex = 55;
            this.Rb_FanMode_Set_Man1.Text = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man1_CheckedChanged);
            // 
            // pictureBox34
            // 
            this.pictureBox34.Location = new System.Drawing.Point(162, 84);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(150, 20);
            this.pictureBox34.TabIndex = 56;
            // 
            // pictureBox35
            // 
            this.pictureBox35.Location = new System.Drawing.Point(6, 110);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(150, 20);
            this.pictureBox35.TabIndex = 57;
            // 
            // pictureBox37
            // 
            this.pictureBox37.Location = new System.Drawing.Point(162, 110);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(150, 20);
            this.pictureBox37.TabIndex = 58;
            // 
            // Chb_FanMode_Allowed_Man2
            // 
            this.Chb_FanMode_Allowed_Man2.Location = new System.Drawing.Point(162, 32);
            this.Chb_FanMode_Allowed_Man2.Name = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man2.TabIndex = 59;
            this.Chb_FanMode_Allowed_Man2.Text = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man2_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man2
            // 
            this.Rb_FanMode_Set_Man2.Location = new System.Drawing.Point(6, 136);
            this.Rb_FanMode_Set_Man2.Name = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man2.TabIndex = 60;
            this.Rb_FanMode_Set_Man2.Text = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man2_CheckedChanged);
            // 
            // pictureBox31
            // 
            this.pictureBox31.Location = new System.Drawing.Point(162, 136);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(150, 20);
            this.pictureBox31.TabIndex = 61;
            // 
            // pictureBox32
            // 
            this.pictureBox32.Location = new System.Drawing.Point(6, 162);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(150, 20);
            this.pictureBox32.TabIndex = 62;
            // 
            // pictureBox33
            // 
            this.pictureBox33.Location = new System.Drawing.Point(162, 162);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(150, 20);
            this.pictureBox33.TabIndex = 63;
            // 
            // pictureBox39
            // 
            this.pictureBox39.Location = new System.Drawing.Point(6, 188);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(150, 20);
            this.pictureBox39.TabIndex = 64;
            // 
            // Chb_FanMode_Allowed_Man3
            // 
            this.Chb_FanMode_Allowed_Man3.Location = new System.Drawing.Point(6, 58);
            this.Chb_FanMode_Allowed_Man3.Name = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man3.TabIndex = 65;
            this.Chb_FanMode_Allowed_Man3.Text = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man3_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man3
            // 
            this.Rb_FanMode_Set_Man3.Location = new System.Drawing.Point(162, 188);
            this.Rb_FanMode_Set_Man3.Name = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man3.TabIndex = 66;
            this.Rb_FanMode_Set_Man3.Text = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man3_CheckedChanged);
            // 
            // pictureBox43
            // 
            this.pictureBox43.Location = new System.Drawing.Point(6, 214);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(150, 20);
            this.pictureBox43.TabIndex = 67;
            // 
            // pictureBox44
            // 
            this.pictureBox44.Location = new System.Drawing.Point(162, 214);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(150, 20);
            this.pictureBox44.TabIndex = 68;
            // 
            // pictureBox45
            // 
            this.pictureBox45.Location = new System.Drawing.Point(6, 240);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(150, 20);
            this.pictureBox45.TabIndex = 69;
            // 
            // pictureBox46
            // 
            this.pictureBox46.Location = new System.Drawing.Point(162, 240);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(150, 20);
            this.pictureBox46.TabIndex = 70;
            // 
            // pictureBox47
            // 
            this.pictureBox47.Location = new System.Drawing.Point(6, 266);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(150, 20);
            this.pictureBox47.TabIndex = 71;
            // 
            // Chb_Outputs_ManualOverFan
            // 
            this.Chb_Outputs_ManualOverFan.Location = new System.Drawing.Point(6, 6);
            this.Chb_Outputs_ManualOverFan.Name = "Chb_Outputs_ManualOverFan";
            this.Chb_Outputs_ManualOverFan.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverFan.TabIndex = 72;
            this.Chb_Outputs_ManualOverFan.Text = "Chb_Outputs_ManualOverFan";
            this.Chb_Outputs_ManualOverFan.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverFan_CheckedChanged);
            // 
            // btdi1
            // 
            this.btdi1.Location = new System.Drawing.Point(159, 131);
            this.btdi1.Name = "btdi1";
            this.btdi1.Size = new System.Drawing.Size(150, 20);
            this.btdi1.TabIndex = 73;
            this.btdi1.Text = "btdi1";
            // 
            // Chb_Outputs_ManualOverHeat
            // 
            this.Chb_Outputs_ManualOverHeat.Location = new System.Drawing.Point(162, 6);
            this.Chb_Outputs_ManualOverHeat.Name = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverHeat.TabIndex = 74;
            this.Chb_Outputs_ManualOverHeat.Text = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverHeat_CheckedChanged);
            // 
            // BtInputsDI1
            // 
            this.BtInputsDI1.Location = new System.Drawing.Point(6, 32);
            this.BtInputsDI1.Name = "BtInputsDI1";
            this.BtInputsDI1.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI1.TabIndex = 75;
            this.BtInputsDI1.Text = "BtInputsDI1";
            // 
            // Chb_Outputs_ManualOverCool
            // 
            this.Chb_Outputs_ManualOverCool.Location = new System.Drawing.Point(6, 32);
            this.Chb_Outputs_ManualOverCool.Name = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverCool.TabIndex = 76;
            this.Chb_Outputs_ManualOverCool.Text = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverCool_CheckedChanged);
            // 
            // ChbOutputsManualSWCO
            // 
            this.ChbOutputsManualSWCO.Location = new System.Drawing.Point(162, 32);
            this.ChbOutputsManualSWCO.Name = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.Size = new System.Drawing.Size(150, 20);
            this.ChbOutputsManualSWCO.TabIndex = 77;
            this.ChbOutputsManualSWCO.Text = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.CheckedChanged += new System.EventHandler(this.ChbOutputsManualSWCO_CheckedChanged);
            // 
            // Cb_Outputs_ManualOverFan_Stage
            // 
            this.Cb_Outputs_ManualOverFan_Stage.Items.AddRange(new object[] {
            "Off",
            "Stage 1",
            "Stage 2",
            "Stage 3"});
            this.Cb_Outputs_ManualOverFan_Stage.Location = new System.Drawing.Point(6, 58);
            this.Cb_Outputs_ManualOverFan_Stage.Name = "Cb_Outputs_ManualOverFan_Stage";
            this.Cb_Outputs_ManualOverFan_Stage.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverFan_Stage.TabIndex = 78;
            this.Cb_Outputs_ManualOverFan_Stage.SelectedIndexChanged += new System.EventHandler(this.Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged);
            // 
            // Cb_Outputs_ManualOverHeat_Value
            // 
            this.Cb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(162, 58);
            this.Cb_Outputs_ManualOverHeat_Value.Name = "Cb_Outputs_ManualOverHeat_Value";
            this.Cb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverHeat_Value.TabIndex = 79;
            this.Cb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverHeat_Value_Enter);
            this.Cb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Cb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // Cb_Outputs_ManualOverCool_Value
            // 
            this.Cb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(6, 84);
            this.Cb_Outputs_ManualOverCool_Value.Name = "Cb_Outputs_ManualOverCool_Value";
            this.Cb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverCool_Value.TabIndex = 80;
            this.Cb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverCool_Value_Enter);
            this.Cb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverCool_Value_KeyDown);
            this.Cb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverCool_Value_Leave);
            // 
            // btdi2
            // 
            this.btdi2.Location = new System.Drawing.Point(3, 157);
            this.btdi2.Name = "btdi2";
            this.btdi2.Size = new System.Drawing.Size(150, 20);
            this.btdi2.TabIndex = 81;
            this.btdi2.Text = "btdi2";
            // 
            // BtInputsDI2
            // 
            this.BtInputsDI2.Location = new System.Drawing.Point(162, 32);
            this.BtInputsDI2.Name = "BtInputsDI2";
            this.BtInputsDI2.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI2.TabIndex = 82;
            this.BtInputsDI2.Text = "BtInputsDI2";
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(6, 6);
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 83;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // Tb_ControllerSettings_PresenceOffDelay
            // 
            this.Tb_ControllerSettings_PresenceOffDelay.Location = new System.Drawing.Point(162, 6);
            this.Tb_ControllerSettings_PresenceOffDelay.Name = "Tb_ControllerSettings_PresenceOffDelay";
            this.Tb_ControllerSettings_PresenceOffDelay.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_PresenceOffDelay.TabIndex = 84;
            this.Tb_ControllerSettings_PresenceOffDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PresenceOffDelay_KeyDown);
            this.Tb_ControllerSettings_PresenceOffDelay.Leave += new System.EventHandler(this.Tb_ControllerSettings_PresenceOffDelay_Leave);
            this.Tb_ControllerSettings_PresenceOffDelay.Enter += new System.EventHandler(this.Tb_ControllerSettings_PresenceOffDelay_Enter);
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(6, 32);
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 85;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(162, 32);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 86;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_ControllerSettings_SetRhCorrection
            // 
            this.Tb_ControllerSettings_SetRhCorrection.Location = new System.Drawing.Point(6, 58);
            this.Tb_ControllerSettings_SetRhCorrection.Name = "Tb_ControllerSettings_SetRhCorrection";
            this.Tb_ControllerSettings_SetRhCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SetRhCorrection.TabIndex = 87;
            this.Tb_ControllerSettings_SetRhCorrection.Enter += new System.EventHandler(this.Tb_ControllerSettings_SetRhCorrection_Enter);
            this.Tb_ControllerSettings_SetRhCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SetRhCorrection_KeyDown);
            this.Tb_ControllerSettings_SetRhCorrection.Leave += new System.EventHandler(this.Tb_ControllerSettings_SetRhCorrection_Leave);
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(6, 6);
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 88;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Temp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            this.Chb_ControllerSettings_ShowMode_OutTemp.Location = new System.Drawing.Point(162, 6);
            this.Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 89;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Text = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            this.Chb_ControllerSettings_ShowMode_Time.Location = new System.Drawing.Point(6, 32);
            this.Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Time.TabIndex = 90;
            this.Chb_ControllerSettings_ShowMode_Time.Text = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Rh
            // 
            this.Chb_ControllerSettings_ShowMode_Rh.Location = new System.Drawing.Point(162, 32);
            this.Chb_ControllerSettings_ShowMode_Rh.Name = "Chb_ControllerSettings_ShowMode_Rh";
            this.Chb_ControllerSettings_ShowMode_Rh.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Rh.TabIndex = 91;
            this.Chb_ControllerSettings_ShowMode_Rh.Text = "Chb_ControllerSettings_ShowMode_Rh";
            this.Chb_ControllerSettings_ShowMode_Rh.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Rh_CheckedChanged);
            // 
            // Tb_ControllerSettings_FanStartDelay
            // 
            this.Tb_ControllerSettings_FanStartDelay.Location = new System.Drawing.Point(162, 58);
            this.Tb_ControllerSettings_FanStartDelay.Name = "Tb_ControllerSettings_FanStartDelay";
            this.Tb_ControllerSettings_FanStartDelay.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_FanStartDelay.TabIndex = 92;
            this.Tb_ControllerSettings_FanStartDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_FanStartDelay_KeyDown);
            this.Tb_ControllerSettings_FanStartDelay.Enter += new System.EventHandler(this.Tb_ControllerSettings_FanStartDelay_Enter);
            this.Tb_ControllerSettings_FanStartDelay.Leave += new System.EventHandler(this.Tb_ControllerSettings_FanStartDelay_Leave);
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            this.Tb_ControllerSettings_ShowTime.Location = new System.Drawing.Point(6, 84);
            this.Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            this.Tb_ControllerSettings_ShowTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_ShowTime.TabIndex = 93;
            this.Tb_ControllerSettings_ShowTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Enter);
            this.Tb_ControllerSettings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ShowTime_KeyDown);
            this.Tb_ControllerSettings_ShowTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Leave);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(162, 84);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 94;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // Rb_ControllerSettings_QuickEditMode_None
            // 
            this.Rb_ControllerSettings_QuickEditMode_None.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_QuickEditMode_None.Name = "Rb_ControllerSettings_QuickEditMode_None";
            this.Rb_ControllerSettings_QuickEditMode_None.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_QuickEditMode_None.TabIndex = 95;
            this.Rb_ControllerSettings_QuickEditMode_None.Text = "Rb_ControllerSettings_QuickEditMode_None";
            this.Rb_ControllerSettings_QuickEditMode_None.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_None_CheckedChanged);
            // 
            // Rb_ControllerSettings_QuickEditMode_Presence
            // 
            this.Rb_ControllerSettings_QuickEditMode_Presence.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_QuickEditMode_Presence.Name = "Rb_ControllerSettings_QuickEditMode_Presence";
            this.Rb_ControllerSettings_QuickEditMode_Presence.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_QuickEditMode_Presence.TabIndex = 96;
            this.Rb_ControllerSettings_QuickEditMode_Presence.Text = "Rb_ControllerSettings_QuickEditMode_Presence";
            this.Rb_ControllerSettings_QuickEditMode_Presence.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged);
            // 
            // Rb_ControllerSettings_QuickEditMode_Fan
            // 
            this.Rb_ControllerSettings_QuickEditMode_Fan.Location = new System.Drawing.Point(6, 71);
            this.Rb_ControllerSettings_QuickEditMode_Fan.Name = "Rb_ControllerSettings_QuickEditMode_Fan";
            this.Rb_ControllerSettings_QuickEditMode_Fan.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_QuickEditMode_Fan.TabIndex = 97;
            this.Rb_ControllerSettings_QuickEditMode_Fan.Text = "Rb_ControllerSettings_QuickEditMode_Fan";
            this.Rb_ControllerSettings_QuickEditMode_Fan.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged);
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            this.Tb_ControllerSettings_LongPushTime.Location = new System.Drawing.Point(6, 110);
            this.Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            this.Tb_ControllerSettings_LongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_LongPushTime.TabIndex = 98;
            this.Tb_ControllerSettings_LongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Enter);
            this.Tb_ControllerSettings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_LongPushTime_KeyDown);
            this.Tb_ControllerSettings_LongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Leave);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(162, 110);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 99;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            // 
            // Rb_ControllerSettings_PresenceMode_Residential
            // 
            this.Rb_ControllerSettings_PresenceMode_Residential.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Residential.Name = "Rb_ControllerSettings_PresenceMode_Residential";
            this.Rb_ControllerSettings_PresenceMode_Residential.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Residential.TabIndex = 100;
            this.Rb_ControllerSettings_PresenceMode_Residential.Text = "Rb_ControllerSettings_PresenceMode_Residential";
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 101;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 103;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // Rb_ControllerSettings_TempCorr_Relative
            // 
            this.Rb_ControllerSettings_TempCorr_Relative.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_TempCorr_Relative.Name = "Rb_ControllerSettings_TempCorr_Relative";
            this.Rb_ControllerSettings_TempCorr_Relative.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TempCorr_Relative.TabIndex = 104;
            this.Rb_ControllerSettings_TempCorr_Relative.Text = "Rb_ControllerSettings_TempCorr_Relative";
            // 
            // Rb_ControllerSettings_StopFanWhenHeating_Enable
            // 
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Name = "Rb_ControllerSettings_StopFanWhenHeating_Enable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.TabIndex = 106;
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Text = "Rb_ControllerSettings_StopFanWhenHeating_Enable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_StopFanWhenHeating_Disable
            // 
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Name = "Rb_ControllerSettings_StopFanWhenHeating_Disable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.TabIndex = 107;
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Text = "Rb_ControllerSettings_StopFanWhenHeating_Disable";
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(159, 521);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 108;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // Rb_ControllerSettings_StopFanWhenCooling_Enable
            // 
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Name = "Rb_ControllerSettings_StopFanWhenCooling_Enable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.TabIndex = 109;
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Text = "Rb_ControllerSettings_StopFanWhenCooling_Enable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_StopFanWhenCooling_Disable
            // 
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Name = "Rb_ControllerSettings_StopFanWhenCooling_Disable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.TabIndex = 110;
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Text = "Rb_ControllerSettings_StopFanWhenCooling_Disable";
            // 
            // Rb_ControllerSettings_NumberFanStage_3
            // 
            this.Rb_ControllerSettings_NumberFanStage_3.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_NumberFanStage_3.Name = "Rb_ControllerSettings_NumberFanStage_3";
            this.Rb_ControllerSettings_NumberFanStage_3.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_NumberFanStage_3.TabIndex = 111;
            this.Rb_ControllerSettings_NumberFanStage_3.Text = "Rb_ControllerSettings_NumberFanStage_3";
            this.Rb_ControllerSettings_NumberFanStage_3.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_3_CheckedChanged);
            // 
            // Rb_ControllerSettings_NumberFanStage_2
            // 
            this.Rb_ControllerSettings_NumberFanStage_2.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_NumberFanStage_2.Name = "Rb_ControllerSettings_NumberFanStage_2";
            this.Rb_ControllerSettings_NumberFanStage_2.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_NumberFanStage_2.TabIndex = 112;
            this.Rb_ControllerSettings_NumberFanStage_2.Text = "Rb_ControllerSettings_NumberFanStage_2";
            this.Rb_ControllerSettings_NumberFanStage_2.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_2_CheckedChanged);
            // 
            // Rb_ControllerSettings_NumberFanStage_1
            // 
            this.Rb_ControllerSettings_NumberFanStage_1.Location = new System.Drawing.Point(6, 71);
            this.Rb_ControllerSettings_NumberFanStage_1.Name = "Rb_ControllerSettings_NumberFanStage_1";
            this.Rb_ControllerSettings_NumberFanStage_1.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_NumberFanStage_1.TabIndex = 113;
            this.Rb_ControllerSettings_NumberFanStage_1.Text = "Rb_ControllerSettings_NumberFanStage_1";
            this.Rb_ControllerSettings_NumberFanStage_1.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_1_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            this.Rb_ControllerSettings_ValveExercise_On.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExercise_On.TabIndex = 114;
            this.Rb_ControllerSettings_ValveExercise_On.Text = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExercise_On_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValveExercise_Off
            // 
            this.Rb_ControllerSettings_ValveExercise_Off.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ValveExercise_Off.Name = "Rb_ControllerSettings_ValveExercise_Off";
            this.Rb_ControllerSettings_ValveExercise_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExercise_Off.TabIndex = 115;
            this.Rb_ControllerSettings_ValveExercise_Off.Text = "Rb_ControllerSettings_ValveExercise_Off";
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 116;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValvePolarity_NC
            // 
            this.Rb_ControllerSettings_ValvePolarity_NC.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ValvePolarity_NC.Name = "Rb_ControllerSettings_ValvePolarity_NC";
            this.Rb_ControllerSettings_ValvePolarity_NC.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValvePolarity_NC.TabIndex = 117;
            this.Rb_ControllerSettings_ValvePolarity_NC.Text = "Rb_ControllerSettings_ValvePolarity_NC";
            // 
            // Tb_ControllerSettings_PBand
            // 
            this.Tb_ControllerSettings_PBand.Location = new System.Drawing.Point(6, 136);
            this.Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            this.Tb_ControllerSettings_PBand.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_PBand.TabIndex = 118;
            this.Tb_ControllerSettings_PBand.Enter += new System.EventHandler(this.Tb_ControllerSettings_PBand_Enter);
            this.Tb_ControllerSettings_PBand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PBand_KeyDown);
            this.Tb_ControllerSettings_PBand.Leave += new System.EventHandler(this.Tb_ControllerSettings_PBand_Leave);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(162, 136);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 119;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 120;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 121;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 71);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 122;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 123;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // Rb_ControllerSettings_AutoResetFan_Enable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_AutoResetFan_Enable.Name = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_AutoResetFan_Enable.TabIndex = 124;
            this.Rb_ControllerSettings_AutoResetFan_Enable.Text = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 125;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // Rb_ControllerSettings_AutoResetFan_Disable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_AutoResetFan_Disable.Name = "Rb_ControllerSettings_AutoResetFan_Disable";
            this.Rb_ControllerSettings_AutoResetFan_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_AutoResetFan_Disable.TabIndex = 126;
            this.Rb_ControllerSettings_AutoResetFan_Disable.Text = "Rb_ControllerSettings_AutoResetFan_Disable";
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 71);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 127;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(6, 97);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 128;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 123);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 129;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 130;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(166, 19);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 131;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 132;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Day.TabIndex = 133;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // Rb_ControllerSettings_Slave_Enable
            // 
            this.Rb_ControllerSettings_Slave_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_Slave_Enable.Name = "Rb_ControllerSettings_Slave_Enable";
            this.Rb_ControllerSettings_Slave_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Slave_Enable.TabIndex = 134;
            this.Rb_ControllerSettings_Slave_Enable.Text = "Rb_ControllerSettings_Slave_Enable";
            this.Rb_ControllerSettings_Slave_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Slave_Enable_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(166, 19);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Night.TabIndex = 135;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Tb_ControllerSettings_NumberOfSlave
            // 
            this.Tb_ControllerSettings_NumberOfSlave.Location = new System.Drawing.Point(6, 162);
            this.Tb_ControllerSettings_NumberOfSlave.Name = "Tb_ControllerSettings_NumberOfSlave";
            this.Tb_ControllerSettings_NumberOfSlave.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_NumberOfSlave.TabIndex = 136;
            this.Tb_ControllerSettings_NumberOfSlave.Enter += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Enter);
            this.Tb_ControllerSettings_NumberOfSlave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_NumberOfSlave_KeyDown);
            this.Tb_ControllerSettings_NumberOfSlave.Leave += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Leave);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 137;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(166, 45);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 138;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Party.TabIndex = 139;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TempCorrection.TabIndex = 140;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(162, 6);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DayTemp.TabIndex = 141;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DayTemp_CheckedChanged);
            // 
            // Rb_ControllerSettings_Slave_Disable
            // 
            this.Rb_ControllerSettings_Slave_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_Slave_Disable.Name = "Rb_ControllerSettings_Slave_Disable";
            this.Rb_ControllerSettings_Slave_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Slave_Disable.TabIndex = 142;
            this.Rb_ControllerSettings_Slave_Disable.Text = "Rb_ControllerSettings_Slave_Disable";
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(6, 32);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_NightTemp.TabIndex = 143;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_NightTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(162, 32);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DepressTemp.TabIndex = 144;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(6, 58);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 145;
            this.Chb_EditModes_CoolingDayTemp.Text = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDayTemp_CheckedChanged);
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Enable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.TabIndex = 146;
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Text = "Rb_ControllerSettings_DI2AlarmFunction_Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(162, 58);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 147;
            this.Chb_EditModes_CoolingNightTemp.Text = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingNightTemp_CheckedChanged);
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Disable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Disable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.TabIndex = 148;
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Text = "Rb_ControllerSettings_DI2AlarmFunction_Disable";
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(6, 84);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 149;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDepressTemp_CheckedChanged);
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 150;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(162, 84);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Time.TabIndex = 151;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.Chb_EditModes_Time_CheckedChanged);
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Disable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Name = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.TabIndex = 152;
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Text = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(6, 110);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TimeProgram.TabIndex = 153;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TimeProgram_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationType_OnOff
            // 
            this.Rb_ControllerSettings_RegulationType_OnOff.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_RegulationType_OnOff.Name = "Rb_ControllerSettings_RegulationType_OnOff";
            this.Rb_ControllerSettings_RegulationType_OnOff.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationType_OnOff.TabIndex = 154;
            this.Rb_ControllerSettings_RegulationType_OnOff.Text = "Rb_ControllerSettings_RegulationType_OnOff";
            this.Rb_ControllerSettings_RegulationType_OnOff.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged);
            // 
            // Chb_EditModes_Contrast
            // 
            this.Chb_EditModes_Contrast.Location = new System.Drawing.Point(162, 110);
            this.Chb_EditModes_Contrast.Name = "Chb_EditModes_Contrast";
            this.Chb_EditModes_Contrast.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Contrast.TabIndex = 155;
            this.Chb_EditModes_Contrast.Text = "Chb_EditModes_Contrast";
            this.Chb_EditModes_Contrast.CheckedChanged += new System.EventHandler(this.Chb_EditModes_Contrast_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationType_PI
            // 
            this.Rb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_RegulationType_PI.Name = "Rb_ControllerSettings_RegulationType_PI";
            this.Rb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationType_PI.TabIndex = 156;
            this.Rb_ControllerSettings_RegulationType_PI.Text = "Rb_ControllerSettings_RegulationType_PI";
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(6, 136);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_PresenceMode.TabIndex = 157;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_PresenceMode_CheckedChanged);
            // 
            // Rb_SettingsStates_InputLevel_Physical
            // 
            this.Rb_SettingsStates_InputLevel_Physical.Location = new System.Drawing.Point(6, 19);
            this.Rb_SettingsStates_InputLevel_Physical.Name = "Rb_SettingsStates_InputLevel_Physical";
            this.Rb_SettingsStates_InputLevel_Physical.Size = new System.Drawing.Size(150, 20);
            this.Rb_SettingsStates_InputLevel_Physical.TabIndex = 158;
            this.Rb_SettingsStates_InputLevel_Physical.Text = "Rb_SettingsStates_InputLevel_Physical";
            // 
            // Rb_SettingsStates_InputLevel_Logical
            // 
            this.Rb_SettingsStates_InputLevel_Logical.Location = new System.Drawing.Point(6, 45);
            this.Rb_SettingsStates_InputLevel_Logical.Name = "Rb_SettingsStates_InputLevel_Logical";
            this.Rb_SettingsStates_InputLevel_Logical.Size = new System.Drawing.Size(150, 20);
            this.Rb_SettingsStates_InputLevel_Logical.TabIndex = 159;
            this.Rb_SettingsStates_InputLevel_Logical.Text = "Rb_SettingsStates_InputLevel_Logical";
            this.Rb_SettingsStates_InputLevel_Logical.CheckedChanged += new System.EventHandler(this.Rb_SettingsStates_InputLevel_Logical_CheckedChanged);
            // 
            // Rb_ControllerType_FancoilType_4pipe
            // 
            this.Rb_ControllerType_FancoilType_4pipe.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerType_FancoilType_4pipe.Name = "Rb_ControllerType_FancoilType_4pipe";
            this.Rb_ControllerType_FancoilType_4pipe.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerType_FancoilType_4pipe.TabIndex = 160;
            this.Rb_ControllerType_FancoilType_4pipe.Text = "Rb_ControllerType_FancoilType_4pipe";
            // 
            // Rb_ControllerType_FancoilType_2pipe
            // 
            this.Rb_ControllerType_FancoilType_2pipe.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerType_FancoilType_2pipe.Name = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerType_FancoilType_2pipe.TabIndex = 161;
            this.Rb_ControllerType_FancoilType_2pipe.Text = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.CheckedChanged += new System.EventHandler(this.Rb_ControllerType_FancoilType_2pipe_CheckedChanged);
            // 
            // Cb_SerialPortSettings_Parity
            // 
            this.Cb_SerialPortSettings_Parity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(6, 6);
            this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
            this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(150, 20);
            this.Cb_SerialPortSettings_Parity.TabIndex = 162;
            this.Cb_SerialPortSettings_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_Parity_SelectedIndexChanged);
            // 
            // Cb_SerialPortSettings_StopBits
            // 
            this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(162, 6);
            this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
            this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(150, 20);
            this.Cb_SerialPortSettings_StopBits.TabIndex = 163;
            this.Cb_SerialPortSettings_StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_StopBits_SelectedIndexChanged);
            // 
            // Cb_RFSettings_Frequence
            // 
            this.Cb_RFSettings_Frequence.Items.AddRange(new object[] {
            "868.95 MHz (T)",
            "868.3 MHz (S)",
            "868.1 MHz (R)",
            "869.525 MHz (C)"});
            this.Cb_RFSettings_Frequence.Location = new System.Drawing.Point(6, 32);
            this.Cb_RFSettings_Frequence.Name = "Cb_RFSettings_Frequence";
            this.Cb_RFSettings_Frequence.Size = new System.Drawing.Size(150, 20);
            this.Cb_RFSettings_Frequence.TabIndex = 164;
            this.Cb_RFSettings_Frequence.SelectedIndexChanged += new System.EventHandler(this.Cb_RFSettings_Frequence_SelectedIndexChanged);
            // 
            // Chb_EditModes_FanMode
            // 
            this.Chb_EditModes_FanMode.Location = new System.Drawing.Point(162, 136);
            this.Chb_EditModes_FanMode.Name = "Chb_EditModes_FanMode";
            this.Chb_EditModes_FanMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_FanMode.TabIndex = 165;
            this.Chb_EditModes_FanMode.Text = "Chb_EditModes_FanMode";
            this.Chb_EditModes_FanMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_FanMode_CheckedChanged);
            // 
            // Cb_UASettings_Power
            // 
            this.Cb_UASettings_Power.Items.AddRange(new object[] {
            "+20 dBm",
            "+15 dBm",
            "+10 dBm",
            "+5 dBm",
            "0 dBm",
            "-5 dBm",
            "-10 dBm",
            "-15 dBm",
            "-20 dBm"});
            this.Cb_UASettings_Power.Location = new System.Drawing.Point(162, 32);
            this.Cb_UASettings_Power.Name = "Cb_UASettings_Power";
            this.Cb_UASettings_Power.Size = new System.Drawing.Size(150, 20);
            this.Cb_UASettings_Power.TabIndex = 166;
            this.Cb_UASettings_Power.SelectedIndexChanged += new System.EventHandler(this.Cb_UASettings_Power_SelectedIndexChanged);
            // 
            // Cb_FASettings_Power
            // 
            this.Cb_FASettings_Power.Items.AddRange(new object[] {
            "+20 dBm",
            "+15 dBm",
            "+10 dBm",
            "+5 dBm",
            "0 dBm",
            "-5 dBm",
            "-10 dBm",
            "-15 dBm",
            "-20 dBm"});
            this.Cb_FASettings_Power.Location = new System.Drawing.Point(6, 58);
            this.Cb_FASettings_Power.Name = "Cb_FASettings_Power";
            this.Cb_FASettings_Power.Size = new System.Drawing.Size(150, 20);
            this.Cb_FASettings_Power.TabIndex = 167;
            this.Cb_FASettings_Power.SelectedIndexChanged += new System.EventHandler(this.Cb_FASettings_Power_SelectedIndexChanged);
            // 
            // Tb_RFSettings_Key
            // 
            this.Tb_RFSettings_Key.Location = new System.Drawing.Point(162, 58);
            this.Tb_RFSettings_Key.Name = "Tb_RFSettings_Key";
            this.Tb_RFSettings_Key.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_Key.TabIndex = 168;
            this.Tb_RFSettings_Key.Enter += new System.EventHandler(this.Tb_RFSettings_Key_Enter);
            this.Tb_RFSettings_Key.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_RFSettings_Key_KeyDown);
            this.Tb_RFSettings_Key.Leave += new System.EventHandler(this.Tb_RFSettings_Key_Leave);
            // 
            // Tb_RFSettings_WmbusKey
            // 
            this.Tb_RFSettings_WmbusKey.Location = new System.Drawing.Point(6, 84);
            this.Tb_RFSettings_WmbusKey.Name = "Tb_RFSettings_WmbusKey";
            this.Tb_RFSettings_WmbusKey.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_WmbusKey.TabIndex = 169;
            this.Tb_RFSettings_WmbusKey.Enter += new System.EventHandler(this.Tb_RFSettings_WmbusKey_Enter);
            this.Tb_RFSettings_WmbusKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_RFSettings_WmbusKey_KeyDown);
            this.Tb_RFSettings_WmbusKey.Leave += new System.EventHandler(this.Tb_RFSettings_WmbusKey_Leave);
            // 
            // Tb_RFSettings_UaAddr
            // 
            this.Tb_RFSettings_UaAddr.Location = new System.Drawing.Point(162, 84);
            this.Tb_RFSettings_UaAddr.Name = "Tb_RFSettings_UaAddr";
            this.Tb_RFSettings_UaAddr.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_UaAddr.TabIndex = 170;
            this.Tb_RFSettings_UaAddr.Enter += new System.EventHandler(this.Tb_RFSettings_UaAddr_Enter);
            this.Tb_RFSettings_UaAddr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_RFSettings_UaAddr_KeyDown);
            this.Tb_RFSettings_UaAddr.Leave += new System.EventHandler(this.Tb_RFSettings_UaAddr_Leave);
            // 
            // Tb_RFSettings_W1Addr
            // 
            this.Tb_RFSettings_W1Addr.Location = new System.Drawing.Point(6, 110);
            this.Tb_RFSettings_W1Addr.Name = "Tb_RFSettings_W1Addr";
            this.Tb_RFSettings_W1Addr.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W1Addr.TabIndex = 171;
            this.Tb_RFSettings_W1Addr.Enter += new System.EventHandler(this.Tb_RFSettings_W1Addr_Enter);
            this.Tb_RFSettings_W1Addr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_RFSettings_W1Addr_KeyDown);
            this.Tb_RFSettings_W1Addr.Leave += new System.EventHandler(this.Tb_RFSettings_W1Addr_Leave);
            // 
            // Tb_RFSettings_W2Addr
            // 
            this.Tb_RFSettings_W2Addr.Location = new System.Drawing.Point(162, 110);
            this.Tb_RFSettings_W2Addr.Name = "Tb_RFSettings_W2Addr";
            this.Tb_RFSettings_W2Addr.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W2Addr.TabIndex = 172;
            this.Tb_RFSettings_W2Addr.Enter += new System.EventHandler(this.Tb_RFSettings_W2Addr_Enter);
            this.Tb_RFSettings_W2Addr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_RFSettings_W2Addr_KeyDown);
            this.Tb_RFSettings_W2Addr.Leave += new System.EventHandler(this.Tb_RFSettings_W2Addr_Leave);
            // 
            // Tb_RFSettings_W3Addr
            // 
            this.Tb_RFSettings_W3Addr.Location = new System.Drawing.Point(6, 136);
            this.Tb_RFSettings_W3Addr.Name = "Tb_RFSettings_W3Addr";
            this.Tb_RFSettings_W3Addr.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W3Addr.TabIndex = 173;
            this.Tb_RFSettings_W3Addr.Enter += new System.EventHandler(this.Tb_RFSettings_W3Addr_Enter);
            this.Tb_RFSettings_W3Addr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_RFSettings_W3Addr_KeyDown);
            this.Tb_RFSettings_W3Addr.Leave += new System.EventHandler(this.Tb_RFSettings_W3Addr_Leave);
            // 
            // Tb_RFSettings_W4Addr
            // 
            this.Tb_RFSettings_W4Addr.Location = new System.Drawing.Point(162, 136);
            this.Tb_RFSettings_W4Addr.Name = "Tb_RFSettings_W4Addr";
            this.Tb_RFSettings_W4Addr.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W4Addr.TabIndex = 174;
            this.Tb_RFSettings_W4Addr.Enter += new System.EventHandler(this.Tb_RFSettings_W4Addr_Enter);
            this.Tb_RFSettings_W4Addr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_RFSettings_W4Addr_KeyDown);
            this.Tb_RFSettings_W4Addr.Leave += new System.EventHandler(this.Tb_RFSettings_W4Addr_Leave);
            // 
            // Tb_RFSettings_LearnTO
            // 
            this.Tb_RFSettings_LearnTO.Location = new System.Drawing.Point(6, 162);
            this.Tb_RFSettings_LearnTO.Name = "Tb_RFSettings_LearnTO";
            this.Tb_RFSettings_LearnTO.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_LearnTO.TabIndex = 175;
            this.Tb_RFSettings_LearnTO.Enter += new System.EventHandler(this.Tb_RFSettings_LearnTo_Enter);
            this.Tb_RFSettings_LearnTO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_RFSettings_LearnTo_KeyDown);
            this.Tb_RFSettings_LearnTO.Leave += new System.EventHandler(this.Tb_RFSettings_LearnTo_Leave);
            // 
            // Cb_Inputs_DI1_regulation
            // 
            this.Cb_Inputs_DI1_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI1_regulation.Location = new System.Drawing.Point(6, 58);
            this.Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            this.Cb_Inputs_DI1_regulation.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI1_regulation.TabIndex = 178;
            this.Cb_Inputs_DI1_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_regulation_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI2_regulation
            // 
            this.Cb_Inputs_DI2_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI2_regulation.Location = new System.Drawing.Point(162, 58);
            this.Cb_Inputs_DI2_regulation.Name = "Cb_Inputs_DI2_regulation";
            this.Cb_Inputs_DI2_regulation.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI2_regulation.TabIndex = 179;
            this.Cb_Inputs_DI2_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_regulation_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            this.Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI1_NormalState.Location = new System.Drawing.Point(6, 84);
            this.Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            this.Cb_Inputs_DI1_NormalState.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI1_NormalState.TabIndex = 180;
            this.Cb_Inputs_DI1_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_NormalState_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI2_NormalState
            // 
            this.Cb_Inputs_DI2_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI2_NormalState.Location = new System.Drawing.Point(162, 84);
            this.Cb_Inputs_DI2_NormalState.Name = "Cb_Inputs_DI2_NormalState";
            this.Cb_Inputs_DI2_NormalState.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI2_NormalState.TabIndex = 181;
            this.Cb_Inputs_DI2_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_NormalState_SelectedIndexChanged);
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(6, 110);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 182;
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(162, 110);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 183;
            this.Bt_Digital_LatchDI1Clear.Text = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Click += new System.EventHandler(this.Bt_Digital_LatchDI1Clear_Click_1);
            // 
            // Cb_Digital_LatchStateDI2Enabled
            // 
            this.Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI2Enabled.Location = new System.Drawing.Point(6, 136);
            this.Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
            this.Cb_Digital_LatchStateDI2Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI2Enabled.TabIndex = 184;
            this.Cb_Digital_LatchStateDI2Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1);
            // 
            // Bt_Digital_LatchDI2Clear
            // 
            this.Bt_Digital_LatchDI2Clear.Location = new System.Drawing.Point(162, 136);
            this.Bt_Digital_LatchDI2Clear.Name = "Bt_Digital_LatchDI2Clear";
            this.Bt_Digital_LatchDI2Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI2Clear.TabIndex = 185;
            this.Bt_Digital_LatchDI2Clear.Text = "Bt_Digital_LatchDI2Clear";
            this.Bt_Digital_LatchDI2Clear.Click += new System.EventHandler(this.Bt_Digital_DI2Clear_Click);
            // 
            // Tb_RFSettings_BkRssi
            // 
            this.Tb_RFSettings_BkRssi.Location = new System.Drawing.Point(162, 162);
            this.Tb_RFSettings_BkRssi.Name = "Tb_RFSettings_BkRssi";
            this.Tb_RFSettings_BkRssi.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_BkRssi.TabIndex = 186;
            // 
            // Tb_RFSettings_UaAddrHex
            // 
            this.Tb_RFSettings_UaAddrHex.Location = new System.Drawing.Point(6, 188);
            this.Tb_RFSettings_UaAddrHex.Name = "Tb_RFSettings_UaAddrHex";
            this.Tb_RFSettings_UaAddrHex.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_UaAddrHex.TabIndex = 187;
            // 
            // Cb_SerialPortSettings_Baudrate
            // 
            this.Cb_SerialPortSettings_Baudrate.Location = new System.Drawing.Point(162, 188);
            this.Cb_SerialPortSettings_Baudrate.Name = "Cb_SerialPortSettings_Baudrate";
            this.Cb_SerialPortSettings_Baudrate.Size = new System.Drawing.Size(150, 20);
            this.Cb_SerialPortSettings_Baudrate.TabIndex = 188;
            // 
            // Tb_RFSettings_UaRssi
            // 
            this.Tb_RFSettings_UaRssi.Location = new System.Drawing.Point(6, 214);
            this.Tb_RFSettings_UaRssi.Name = "Tb_RFSettings_UaRssi";
            this.Tb_RFSettings_UaRssi.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_UaRssi.TabIndex = 189;
            // 
            // Tb_RFSettings_UaRssiRx
            // 
            this.Tb_RFSettings_UaRssiRx.Location = new System.Drawing.Point(162, 214);
            this.Tb_RFSettings_UaRssiRx.Name = "Tb_RFSettings_UaRssiRx";
            this.Tb_RFSettings_UaRssiRx.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_UaRssiRx.TabIndex = 190;
            // 
            // Tb_RFSettings_W1AddrHex
            // 
            this.Tb_RFSettings_W1AddrHex.Location = new System.Drawing.Point(6, 240);
            this.Tb_RFSettings_W1AddrHex.Name = "Tb_RFSettings_W1AddrHex";
            this.Tb_RFSettings_W1AddrHex.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W1AddrHex.TabIndex = 191;
            // 
            // Tb_RFSettings_W2AddrHex
            // 
            this.Tb_RFSettings_W2AddrHex.Location = new System.Drawing.Point(162, 240);
            this.Tb_RFSettings_W2AddrHex.Name = "Tb_RFSettings_W2AddrHex";
            this.Tb_RFSettings_W2AddrHex.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W2AddrHex.TabIndex = 192;
            // 
            // Tb_RFSettings_W3AddrHex
            // 
            this.Tb_RFSettings_W3AddrHex.Location = new System.Drawing.Point(6, 266);
            this.Tb_RFSettings_W3AddrHex.Name = "Tb_RFSettings_W3AddrHex";
            this.Tb_RFSettings_W3AddrHex.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W3AddrHex.TabIndex = 193;
            // 
            // Tb_RFSettings_W4AddrHex
            // 
            this.Tb_RFSettings_W4AddrHex.Location = new System.Drawing.Point(162, 266);
            this.Tb_RFSettings_W4AddrHex.Name = "Tb_RFSettings_W4AddrHex";
            this.Tb_RFSettings_W4AddrHex.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W4AddrHex.TabIndex = 194;
            // 
            // Tb_RFSettings_W1Rssi
            // 
            this.Tb_RFSettings_W1Rssi.Location = new System.Drawing.Point(6, 292);
            this.Tb_RFSettings_W1Rssi.Name = "Tb_RFSettings_W1Rssi";
            this.Tb_RFSettings_W1Rssi.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W1Rssi.TabIndex = 195;
            // 
            // Tb_RFSettings_W2Rssi
            // 
            this.Tb_RFSettings_W2Rssi.Location = new System.Drawing.Point(162, 292);
            this.Tb_RFSettings_W2Rssi.Name = "Tb_RFSettings_W2Rssi";
            this.Tb_RFSettings_W2Rssi.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W2Rssi.TabIndex = 196;
            // 
            // Tb_RFSettings_W3Rssi
            // 
            this.Tb_RFSettings_W3Rssi.Location = new System.Drawing.Point(6, 318);
            this.Tb_RFSettings_W3Rssi.Name = "Tb_RFSettings_W3Rssi";
            this.Tb_RFSettings_W3Rssi.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W3Rssi.TabIndex = 197;
            // 
            // Tb_RFSettings_W4Rssi
            // 
            this.Tb_RFSettings_W4Rssi.Location = new System.Drawing.Point(162, 318);
            this.Tb_RFSettings_W4Rssi.Name = "Tb_RFSettings_W4Rssi";
            this.Tb_RFSettings_W4Rssi.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_W4Rssi.TabIndex = 198;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(166, 71);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(150, 20);
            this.pictureBox29.TabIndex = 199;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(6, 97);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(150, 20);
            this.pictureBox28.TabIndex = 200;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(166, 97);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(150, 20);
            this.pictureBox30.TabIndex = 201;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(166, 45);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(150, 20);
            this.pictureBox4.TabIndex = 202;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 71);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 20);
            this.pictureBox1.TabIndex = 203;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(6, 123);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(150, 20);
            this.pictureBox27.TabIndex = 204;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(166, 123);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(150, 20);
            this.pictureBox26.TabIndex = 205;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(6, 149);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(150, 20);
            this.pictureBox20.TabIndex = 206;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(166, 71);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(150, 20);
            this.pictureBox3.TabIndex = 207;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(166, 149);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(150, 20);
            this.pictureBox9.TabIndex = 208;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 97);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 20);
            this.pictureBox2.TabIndex = 209;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(6, 175);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(150, 20);
            this.pictureBox8.TabIndex = 210;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(166, 175);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(150, 20);
            this.pictureBox7.TabIndex = 211;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(6, 201);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(150, 20);
            this.pictureBox6.TabIndex = 212;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(166, 201);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(150, 20);
            this.pictureBox5.TabIndex = 213;
            // 
            // Tb_RFSettings_UaBatteryVoltage
            // 
            this.Tb_RFSettings_UaBatteryVoltage.Location = new System.Drawing.Point(6, 344);
            this.Tb_RFSettings_UaBatteryVoltage.Name = "Tb_RFSettings_UaBatteryVoltage";
            this.Tb_RFSettings_UaBatteryVoltage.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_UaBatteryVoltage.TabIndex = 216;
            // 
            // Tb_RFSettings_UaBattery
            // 
            this.Tb_RFSettings_UaBattery.Location = new System.Drawing.Point(162, 344);
            this.Tb_RFSettings_UaBattery.Name = "Tb_RFSettings_UaBattery";
            this.Tb_RFSettings_UaBattery.Size = new System.Drawing.Size(150, 20);
            this.Tb_RFSettings_UaBattery.TabIndex = 217;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(159, 27);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 218;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(3, 27);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 219;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // TbHardwareHex
            // 
            this.TbHardwareHex.Location = new System.Drawing.Point(159, 547);
            this.TbHardwareHex.Name = "TbHardwareHex";
            this.TbHardwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbHardwareHex.TabIndex = 220;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(3, 53);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 221;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(159, 53);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 222;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(3, 79);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 223;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(159, 79);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 224;
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAdress_Enter);
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAdress_SelectedIndexChanged);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAdress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAdress_Leave);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(3, 105);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 225;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(3, 131);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 226;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(6, 45);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 227;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 229;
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
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem,
            this.timeScheduleToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // timeScheduleToolStripMenuItem
            // 
            this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            this.timeScheduleToolStripMenuItem.Text = "Time Schedule";
            this.timeScheduleToolStripMenuItem.Click += new System.EventHandler(this.timeScheduleToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Text = "SW Reset";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Text = "Write All To Eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusUPTIME,
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT,
            this.toolStripStatusCOMMISSIONING});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 230;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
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
            // toolStripStatusCOMMISSIONING
            // 
            this.toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
            this.toolStripStatusCOMMISSIONING.Text = "toolStripStatusCOMMISSIONING";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // FormFA010_fw_0104
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(728, 675);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.PnContent.Controls.Add(this.LbFirmware);
            this.PnContent.Controls.Add(this.TbFirmwareHex);
            this.PnContent.Controls.Add(this.LbModul);
            this.PnContent.Controls.Add(this.TbModulHexa);
            this.PnContent.Controls.Add(this.TbAddress);
            this.PnContent.Controls.Add(this.CbNewAddress);
            this.PnContent.Controls.Add(this.LbBaudrate);
            this.PnContent.Controls.Add(this.CbBaudrate);
            this.PnContent.Controls.Add(this.BtWriteAllToEeprom);
            this.PnContent.Controls.Add(this.btdi1);
            this.PnContent.Controls.Add(this.btdi2);
            this.PnContent.Controls.Add(this.btoutheat);
            this.PnContent.Controls.Add(this.btoutcool);
            this.PnContent.Controls.Add(this.btoutfan1);
            this.PnContent.Controls.Add(this.btoutfan2);
            this.PnContent.Controls.Add(this.btoutfan3);
            this.PnContent.Controls.Add(this.TbPIDHeat);
            this.PnContent.Controls.Add(this.TbPIDCool);
            this.PnContent.Controls.Add(this.TbFanspeed);
            this.PnContent.Controls.Add(this.TbUCcommstate);
            this.PnContent.Controls.Add(this.TbActTemp);
            this.PnContent.Controls.Add(this.TbOutsideTemp);
            this.PnContent.Controls.Add(this.TbActMode);
            this.PnContent.Controls.Add(this.TbSetptHeat);
            this.PnContent.Controls.Add(this.TbSetptCool);
            this.PnContent.Controls.Add(this.TbSetTempCorr);
            this.PnContent.Controls.Add(this.PbMaxSize);
            this.PnContent.Controls.Add(this.PbMinSize);
            this.PnContent.Controls.Add(this.Tb_RTC_Time);
            this.PnContent.Controls.Add(this.Tb_RTC_Day);
            this.PnContent.Controls.Add(this.Tb_RTC_Date);
            this.PnContent.Controls.Add(this.ChbSynchronizePCTime);
            this.PnContent.Controls.Add(this.TbSynchronizeSeconds);
            this.PnContent.Controls.Add(this.TbSynchronizeMinute);
            this.PnContent.Controls.Add(this.TbSynchronizeHour);
            this.PnContent.Controls.Add(this.TbSynchronizeDaynumber);
            this.PnContent.Controls.Add(this.TbSynchronizeMonth);
            this.PnContent.Controls.Add(this.TbSynchronizeYear);
            this.PnContent.Controls.Add(this.CbSynchronizeDay);
            this.PnContent.Controls.Add(this.BtSynchronize);
            this.PnContent.Controls.Add(this.PictureEepromWrite);
            this.PnContent.Controls.Add(this.TbHardwareHex);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.tabControl1);
            this.Name = "FormFA010_fw_0104";
            this.Text = "FormFA010_fw_0104";
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFC010_KeyDown);
            this.Activated += new System.EventHandler(this.FormFC010_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.TpPresenceMode.ResumeLayout(false);
            this.TpPresenceMode.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.TbEditModes.ResumeLayout(false);
            this.TbEditModes.PerformLayout();
            this.TpTemperature.ResumeLayout(false);
            this.TpTemperature.PerformLayout();
            this.TpInputs.ResumeLayout(false);
            this.TpInputs.PerformLayout();
            this.TpOutputs.ResumeLayout(false);
            this.TpOutputs.PerformLayout();
            this.TpSerialPortsSettings.ResumeLayout(false);
            this.TpSerialPortsSettings.PerformLayout();
            this.TpFanMode.ResumeLayout(false);
            this.TpFanMode.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.TpSetStates.ResumeLayout(false);
            this.TpSetStates.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsStopFanWhenHeating.ResumeLayout(false);
            this.GbControllerSettingsStopFanWhenHeating.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.GbValveExcerciseFC.ResumeLayout(false);
            this.GbValveExcerciseFC.PerformLayout();
            this.ValvePolarityFC010.ResumeLayout(false);
            this.ValvePolarityFC010.PerformLayout();
            this.GbControllerSettingsAutoResetFan.ResumeLayout(false);
            this.GbControllerSettingsAutoResetFan.PerformLayout();
            this.GbControllerSettingsSlave.ResumeLayout(false);
            this.GbControllerSettingsSlave.PerformLayout();
            this.GbControllerSettingsDI2AlarmFunction.ResumeLayout(false);
            this.GbControllerSettingsDI2AlarmFunction.PerformLayout();
            this.GbControllerSettingsResetTempCorrection.ResumeLayout(false);
            this.GbControllerSettingsResetTempCorrection.PerformLayout();
            this.GbControllerSettingsRegulationType.ResumeLayout(false);
            this.GbControllerSettingsRegulationType.PerformLayout();
            this.GbControllerSettingsInputLevel.ResumeLayout(false);
            this.GbControllerSettingsInputLevel.PerformLayout();
            this.GbControllerSettingsFancoilType.ResumeLayout(false);
            this.GbControllerSettingsFancoilType.PerformLayout();
            this.TpSetValues.ResumeLayout(false);
            this.TpSetValues.PerformLayout();
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutfan3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TpPresenceMode;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage TbEditModes;
        private System.Windows.Forms.TabPage TpTemperature;
        private System.Windows.Forms.TabPage TpInputs;
        private System.Windows.Forms.TabPage TpOutputs;
        private System.Windows.Forms.TabPage TpSerialPortsSettings;
        private System.Windows.Forms.TabPage TpFanMode;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage TpSetStates;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsStopFanWhenHeating;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox GbValveExcerciseFC;
        private System.Windows.Forms.GroupBox ValvePolarityFC010;
        private System.Windows.Forms.GroupBox GbControllerSettingsAutoResetFan;
        private System.Windows.Forms.GroupBox GbControllerSettingsSlave;
        private System.Windows.Forms.GroupBox GbControllerSettingsDI2AlarmFunction;
        private System.Windows.Forms.GroupBox GbControllerSettingsResetTempCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsRegulationType;
        private System.Windows.Forms.GroupBox GbControllerSettingsInputLevel;
        private System.Windows.Forms.GroupBox GbControllerSettingsFancoilType;
        private System.Windows.Forms.TabPage TpSetValues;
        private System.Windows.Forms.Button BtLatchDI1;
        private System.Windows.Forms.Button BtLatchDI2;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.TextBox Tb_RTC_Time;
        private System.Windows.Forms.TextBox Tb_RTC_Day;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox Tb_RTC_Date;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbPIDCool;
        private System.Windows.Forms.TextBox TbFanspeed;
        private System.Windows.Forms.TextBox TbUCcommstate;
        private System.Windows.Forms.TextBox TbActTemp;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.TextBox TbActMode;
        private System.Windows.Forms.TextBox TbSetptHeat;
        private System.Windows.Forms.TextBox TbSetptCool;
        private System.Windows.Forms.TextBox TbSetTempCorr;
        private System.Windows.Forms.Label PictureEepromWrite;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxUserSettingsTemp;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Auto;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Auto;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Off;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Off;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man1;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man1;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man2;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man2;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man3;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man3;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverFan;
        private System.Windows.Forms.Button btdi1;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverHeat;
        private System.Windows.Forms.Button BtInputsDI1;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverCool;
        private System.Windows.Forms.CheckBox ChbOutputsManualSWCO;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualOverFan_Stage;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.Button btdi2;
        private System.Windows.Forms.Button BtInputsDI2;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensorCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PresenceOffDelay;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TemperatureStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SetRhCorrection;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Time;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Rh;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_FanStartDelay;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ShowTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_QuickEditMode_None;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_QuickEditMode_Presence;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_QuickEditMode_Fan;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_LongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Residential;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Relative;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenHeating_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenHeating_Disable;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenCooling_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenCooling_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_3;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_2;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_1;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_On;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_Off;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NC;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PBand;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AutoResetFan_Enable;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AutoResetFan_Disable;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Slave_Enable;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_NumberOfSlave;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Slave_Disable;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DI2AlarmFunction_Enable;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DI2AlarmFunction_Disable;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Disable;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationType_OnOff;
        private System.Windows.Forms.CheckBox Chb_EditModes_Contrast;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.RadioButton Rb_SettingsStates_InputLevel_Physical;
        private System.Windows.Forms.RadioButton Rb_SettingsStates_InputLevel_Logical;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_4pipe;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_2pipe;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
        private System.Windows.Forms.ComboBox Cb_RFSettings_Frequence;
        private System.Windows.Forms.CheckBox Chb_EditModes_FanMode;
        private System.Windows.Forms.ComboBox Cb_UASettings_Power;
        private System.Windows.Forms.ComboBox Cb_FASettings_Power;
        private System.Windows.Forms.TextBox Tb_RFSettings_Key;
        private System.Windows.Forms.TextBox Tb_RFSettings_WmbusKey;
        private System.Windows.Forms.TextBox Tb_RFSettings_UaAddr;
        private System.Windows.Forms.TextBox Tb_RFSettings_W1Addr;
        private System.Windows.Forms.TextBox Tb_RFSettings_W2Addr;
        private System.Windows.Forms.TextBox Tb_RFSettings_W3Addr;
        private System.Windows.Forms.TextBox Tb_RFSettings_W4Addr;
        private System.Windows.Forms.TextBox Tb_RFSettings_LearnTO;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_regulation;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_NormalState;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
        private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI2Enabled;
        private System.Windows.Forms.Button Bt_Digital_LatchDI2Clear;
        private System.Windows.Forms.TextBox Tb_RFSettings_BkRssi;
        private System.Windows.Forms.TextBox Tb_RFSettings_UaAddrHex;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Baudrate;
        private System.Windows.Forms.TextBox Tb_RFSettings_UaRssi;
        private System.Windows.Forms.TextBox Tb_RFSettings_UaRssiRx;
        private System.Windows.Forms.TextBox Tb_RFSettings_W1AddrHex;
        private System.Windows.Forms.TextBox Tb_RFSettings_W2AddrHex;
        private System.Windows.Forms.TextBox Tb_RFSettings_W3AddrHex;
        private System.Windows.Forms.TextBox Tb_RFSettings_W4AddrHex;
        private System.Windows.Forms.TextBox Tb_RFSettings_W1Rssi;
        private System.Windows.Forms.TextBox Tb_RFSettings_W2Rssi;
        private System.Windows.Forms.TextBox Tb_RFSettings_W3Rssi;
        private System.Windows.Forms.TextBox Tb_RFSettings_W4Rssi;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox Tb_RFSettings_UaBatteryVoltage;
        private System.Windows.Forms.TextBox Tb_RFSettings_UaBattery;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.TextBox TbHardwareHex;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
