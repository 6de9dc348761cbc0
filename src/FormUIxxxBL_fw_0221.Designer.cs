namespace Caldelio
{
    partial class FormUIxxxBL_fw_0221
    {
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.Tb_Rem0_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Max = new System.Windows.Forms.TextBox();
            this.Tb_CO2_CO2corr = new System.Windows.Forms.TextBox();
            this.Tb_CO2_CO2set = new System.Windows.Forms.TextBox();
            this.Cb_CO2_OperationMode = new System.Windows.Forms.ComboBox();
            this.Tb_CO2_CO2Hysteresis = new System.Windows.Forms.TextBox();
            this.Cb_CO2_DO1settings = new System.Windows.Forms.ComboBox();
            this.Rb_TPG_Off = new System.Windows.Forms.RadioButton();
            this.Rb_TPG_Presence = new System.Windows.Forms.RadioButton();
            this.Rb_TPG_DayNight = new System.Windows.Forms.RadioButton();
            this.Rb_TPG_Analog = new System.Windows.Forms.RadioButton();
            this.Tb_TPG_MinTime = new System.Windows.Forms.TextBox();
            this.Tb_TPG_MaxTime = new System.Windows.Forms.TextBox();
            this.Tb_TPG_TimeStep = new System.Windows.Forms.TextBox();
            this.Tb_TPG_TimeDecPlaces = new System.Windows.Forms.TextBox();
            this.TPG_Step_Minutes = new System.Windows.Forms.Label();
            this.Cb_Backlight_Mode = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_LCD = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_Knob = new System.Windows.Forms.ComboBox();
            this.Tb_Backlight_LCDIntensityHight = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDIntensityLow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDAfterglow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBIntensityHight = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBIntensityLow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBAfterglow = new System.Windows.Forms.TextBox();
            this.Cb_Backlight_Afterglow = new System.Windows.Forms.ComboBox();
            this.Tb_CO2_CO2calib = new System.Windows.Forms.TextBox();
            this.TbAIExternalTempCorr = new System.Windows.Forms.TextBox();
            this.Chb_Settings_ShowMode_AItemp = new System.Windows.Forms.CheckBox();
            this.Cb_Digital_LatchStateDI2Enabled = new System.Windows.Forms.ComboBox();
            this.Bt_Digital_LatchDI2Clear = new System.Windows.Forms.Button();
            this.Cb_Digital_WaitTime = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO2_OfflineAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStatePIREnabled = new System.Windows.Forms.ComboBox();
            this.Bt_Digital_LatchPIRClear = new System.Windows.Forms.Button();
            this.CbPIRSensorDelay = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_UserCorr = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_UsercorrRH = new System.Windows.Forms.TextBox();
            this.Tb_CO2_CO2usercorr = new System.Windows.Forms.TextBox();
            this.Tb_OutTemperature_UserCorr = new System.Windows.Forms.TextBox();
            this.Chb_Settings_ShowMode_Rn1h = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Rn24h = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Rn7d = new System.Windows.Forms.CheckBox();
            this.Cb_Digital_DO2_StartAction = new System.Windows.Forms.ComboBox();
            this.Chb_Settings_ShowMode_Rn28d = new System.Windows.Forms.CheckBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_SetTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetHeatingCurve = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTemp_Max = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp_Max = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp_Max = new System.Windows.Forms.TextBox();
            this.Cb_Temperature_OperationMode = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_DecShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_DecSetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_Corr = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_Step = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_SetRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_MinRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_MaxRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_CorrRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_DecShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_DecSetPlaces = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_Step1 = new System.Windows.Forms.TextBox();
            this.Bt_Digital_LatchDI1Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_PUSHClear = new System.Windows.Forms.Button();
            this.Cb_Digital_LatchStateDI1Enabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStatePUSHEnabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO1_StartAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO1_OfflineAction = new System.Windows.Forms.ComboBox();
            this.ChBPIRActive = new System.Windows.Forms.CheckBox();
            this.Tb_RN_1haverageBq = new System.Windows.Forms.TextBox();
            this.Tb_RN_24haverageBq = new System.Windows.Forms.TextBox();
            this.Tb_RN_7daverageBq = new System.Windows.Forms.TextBox();
            this.Tb_RN_28daverageBq = new System.Windows.Forms.TextBox();
            this.Cb_Settings_SerialPort_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_Settings_SerialPort__StopBits = new System.Windows.Forms.ComboBox();
            this.BtPush = new System.Windows.Forms.Button();
            this.BtPIR = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.BtLatchDI1 = new System.Windows.Forms.Button();
            this.BtLatchDI2 = new System.Windows.Forms.Button();
            this.BtLatchPush = new System.Windows.Forms.Button();
            this.BtLatchPIR = new System.Windows.Forms.Button();
            this.BTRelay1 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.TbTimeSetTemp = new System.Windows.Forms.TextBox();
            this.TbTimeActualTemp = new System.Windows.Forms.TextBox();
            this.TbRHSetRH = new System.Windows.Forms.TextBox();
            this.TbRHActualRH = new System.Windows.Forms.TextBox();
            this.Tb_CO2_ActualCO2ppm = new System.Windows.Forms.TextBox();
            this.Tb_CO2_ActualCO2percent = new System.Windows.Forms.TextBox();
            this.TbTime = new System.Windows.Forms.TextBox();
            this.TbDay = new System.Windows.Forms.TextBox();
            this.TbDate = new System.Windows.Forms.TextBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.LbCountDI1 = new System.Windows.Forms.Label();
            this.LbCountDI2 = new System.Windows.Forms.Label();
            this.LbCountPUSH = new System.Windows.Forms.Label();
            this.LbCountPIR = new System.Windows.Forms.Label();
            this.TbActualExternalTemp = new System.Windows.Forms.TextBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.ChbPt1000 = new System.Windows.Forms.CheckBox();
            this.PictureInit = new System.Windows.Forms.PictureBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.PictureWriteLock = new System.Windows.Forms.PictureBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Display_Display = new Display_V2.Display_V2();
            this.Display_Remote = new Display_V2.Display_V2();
            this.display_Remote0 = new Display_V2.Display_V2();
            this.display_Remote1 = new Display_V2.Display_V2();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.display_Remote2 = new Display_V2.Display_V2();
            this.display_Remote3 = new Display_V2.Display_V2();
            this.display_Remote4 = new Display_V2.Display_V2();
            this.LbModul = new System.Windows.Forms.Label();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PictureEepromWrite = new System.Windows.Forms.PictureBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.Tb_Settings_ShowTime = new System.Windows.Forms.TextBox();
            this.Chb_Settings_ShowMode_Temperature = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Humidity = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_OutsideTemp = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_DHWTemp = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_HeatingCurve = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Remote0 = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Remote1 = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Remote2 = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Remote3 = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_Remote4 = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_TPO = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_CO2 = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_ShowMode_SetTemp = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_KnobSettings_InstantEdit = new System.Windows.Forms.ComboBox();
            this.Chb_Settings_KnobSettings_LongEdit = new System.Windows.Forms.ComboBox();
            this.Tb_Settings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_Settings_LongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_Settings_DelayTime = new System.Windows.Forms.TextBox();
            this.Chb_Settings_MBReceive_PerPartes = new System.Windows.Forms.CheckBox();
            this.Cb_Settings_MBReceive_Timeout = new System.Windows.Forms.ComboBox();
            this.Cb_Settings_MBReceive_AnswerDelay = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Temp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Humidity = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_DayTemp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_NightTemp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_OutsideTemp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_DHWTemp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_HeatingCurve = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote0 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote1 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote2 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote3 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote4 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_TPG = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Time = new System.Windows.Forms.ComboBox();
            this.CbModesPresencemode = new System.Windows.Forms.ComboBox();
            this.RbModesPresenceSetComfort = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetStandby = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetParty = new System.Windows.Forms.RadioButton();
            this.ChbModesPresenceComfort = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceStandby = new System.Windows.Forms.CheckBox();
            this.CbModesDaynightmode = new System.Windows.Forms.ComboBox();
            this.Rb_Modes_DayNight_DayAuto = new System.Windows.Forms.RadioButton();
            this.Rb_Modes_DayNight_Nightauto = new System.Windows.Forms.RadioButton();
            this.Rb_Modes_DayNight_DayManual = new System.Windows.Forms.RadioButton();
            this.Rb_Modes_DayNight_NightManual = new System.Windows.Forms.RadioButton();
            this.Rb_Modes_DayNight_Off = new System.Windows.Forms.RadioButton();
            this.Rb_Modes_DayNight_Automode = new System.Windows.Forms.RadioButton();
            this.ChB_Modes_DayNight_DayAuto = new System.Windows.Forms.CheckBox();
            this.ChB_Modes_DayNight_Nightauto = new System.Windows.Forms.CheckBox();
            this.ChB_Modes_DayNight_DayManual = new System.Windows.Forms.CheckBox();
            this.ChB_Modes_DayNight_NightManual = new System.Windows.Forms.CheckBox();
            this.ChB_Modes_DayNight_Off = new System.Windows.Forms.CheckBox();
            this.ChB_Modes_DayNight_Automode = new System.Windows.Forms.CheckBox();
            this.ChB_Modes_DayNight_Holiday = new System.Windows.Forms.CheckBox();
            this.Rb_Modes_DayNight_Holiday = new System.Windows.Forms.RadioButton();
            this.ChbModesPresenceOff = new System.Windows.Forms.CheckBox();
            this.CbModesHeatCool = new System.Windows.Forms.ComboBox();
            this.RbModesHeatCoolSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetHeatonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetCoolonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetFanonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetAuto = new System.Windows.Forms.RadioButton();
            this.ChbModesHeatCoolOff = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolHeatonly = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolCoolonly = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolFanonly = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolAuto = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceParty = new System.Windows.Forms.CheckBox();
            this.CbModesFan = new System.Windows.Forms.ComboBox();
            this.RbModesFanSetAuto = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan1 = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan2 = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan3 = new System.Windows.Forms.RadioButton();
            this.ChbModesFanAuto = new System.Windows.Forms.CheckBox();
            this.ChbModesFanOff = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan1 = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan2 = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan3 = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceAuto = new System.Windows.Forms.CheckBox();
            this.CbModesUserPaternEnable = new System.Windows.Forms.ComboBox();
            this.RbModesPresenceSetAuto = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet1 = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet2 = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet3 = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet4 = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet5 = new System.Windows.Forms.RadioButton();
            this.CbModesUserPatern1 = new System.Windows.Forms.CheckBox();
            this.CbModesUserPatern2 = new System.Windows.Forms.CheckBox();
            this.CbModesUserPatern3 = new System.Windows.Forms.CheckBox();
            this.CbModesUserPatern4 = new System.Windows.Forms.CheckBox();
            this.CbModesUserPatern5 = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceVacation = new System.Windows.Forms.CheckBox();
            this.RbModesPresenceSetVacation = new System.Windows.Forms.RadioButton();
            this.Tb_Rem0_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_Min = new System.Windows.Forms.TextBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.CbModesHeatcoolmode = new System.Windows.Forms.ComboBox();
            this.Rb_Settings_QuickEditMode_None = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_QuickEditMode_PresenceMode = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_QuickEditMode_DayNIghtMode = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_QuickEditMode_Fan = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_QuickEditMode_HeatCoolMode = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_QuickEditMode_ChangeShowMode = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_QuickEditMode_UserPatternMode = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_Temp = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_Humidity = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_DayTemp = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_NightTemp = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_OutsideTemp = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_DHWTemp = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_HeatingCurve = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_Remote0 = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_Remote1 = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_Remote2 = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_Remote3 = new System.Windows.Forms.RadioButton();
            this.Rb_Settings_InstantEdit_Remote4 = new System.Windows.Forms.RadioButton();
            this.webSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PictureSerialNumber = new System.Windows.Forms.PictureBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.Panel_PushButton = new System.Windows.Forms.Panel();
            this.PanelLatchPUSH = new System.Windows.Forms.Panel();
            this.GbKnobSettings = new System.Windows.Forms.GroupBox();
            this.GboxDI = new System.Windows.Forms.GroupBox();
            this.GboxRTC = new System.Windows.Forms.GroupBox();
            this.TPTPG = new System.Windows.Forms.TabPage();
            this.Panel_DO1 = new System.Windows.Forms.Panel();
            this.PanelDO1 = new System.Windows.Forms.Panel();
            this.Gb_Digital_DigitalOutputs = new System.Windows.Forms.GroupBox();
            this.Gbox_Digital = new System.Windows.Forms.GroupBox();
            this.Panel_DO2 = new System.Windows.Forms.Panel();
            this.PanelDO2 = new System.Windows.Forms.Panel();
            this.PanelLatchDI1 = new System.Windows.Forms.Panel();
            this.PanelLatchDI2 = new System.Windows.Forms.Panel();
            this.Panel_DI1 = new System.Windows.Forms.Panel();
            this.Panel_DI2 = new System.Windows.Forms.Panel();
            this.GbCO2 = new System.Windows.Forms.GroupBox();
            this.TPCO2 = new System.Windows.Forms.TabPage();
            this.Bt_CO2_Corr_calc = new System.Windows.Forms.Button();
            this.TPBL = new System.Windows.Forms.TabPage();
            this.GbAI = new System.Windows.Forms.GroupBox();
            this.TPAI = new System.Windows.Forms.TabPage();
            this.Panel_PIR = new System.Windows.Forms.Panel();
            this.GbPIR = new System.Windows.Forms.GroupBox();
            this.GbModesPresence = new System.Windows.Forms.GroupBox();
            this.BtModesPresenceReset = new System.Windows.Forms.Button();
            this.GbModesDayNight = new System.Windows.Forms.GroupBox();
            this.BtModesDayNightReset = new System.Windows.Forms.Button();
            this.GbModesHeatCool = new System.Windows.Forms.GroupBox();
            this.BtModesHeatCoolReset = new System.Windows.Forms.Button();
            this.GbModesFan = new System.Windows.Forms.GroupBox();
            this.BtModesFanReset = new System.Windows.Forms.Button();
            this.GbModesUserPatern = new System.Windows.Forms.GroupBox();
            this.BtModesUserPatternReset = new System.Windows.Forms.Button();
            this.GbQuickEditMode = new System.Windows.Forms.GroupBox();
            this.GbInstantEdit = new System.Windows.Forms.GroupBox();
            this.TPRN = new System.Windows.Forms.TabPage();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.TPTemperature = new System.Windows.Forms.TabPage();
            this.TPHumidity = new System.Windows.Forms.TabPage();
            this.TPDigital = new System.Windows.Forms.TabPage();
            this.TPSettings = new System.Windows.Forms.TabPage();
            this.TPModes = new System.Windows.Forms.TabPage();
            this.TPSymbolControl = new System.Windows.Forms.TabPage();
            this.TPUserPattern = new System.Windows.Forms.TabPage();
            this.TPRemote0 = new System.Windows.Forms.TabPage();
            this.TPRemote1 = new System.Windows.Forms.TabPage();
            this.TPRemote2 = new System.Windows.Forms.TabPage();
            this.TPRemote3 = new System.Windows.Forms.TabPage();
            this.TPRemote4 = new System.Windows.Forms.TabPage();
            this.Tb_Rem3_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Min = new System.Windows.Forms.TextBox();
            this.display_V2_UserPattern2 = new Display_V2.Display_V2();
            this.display_V2_UserPattern3 = new Display_V2.Display_V2();
            this.display_V2_UserPattern4 = new Display_V2.Display_V2();
            this.display_V2_UserPattern5 = new Display_V2.Display_V2();
            this.display_V2_UserPattern1 = new Display_V2.Display_V2();
            this.Tb_CO2_0percentCO2 = new System.Windows.Forms.TextBox();
            this.Tb_CO2_100percentCO2 = new System.Windows.Forms.TextBox();
            this.BtTimeSchedule = new System.Windows.Forms.Button();
            this.Bt_Digital_DI2Clear = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Bt_Digital_LatchPUSHClear = new System.Windows.Forms.Button();
            this.BtModesPresenceWriteToEeprom = new System.Windows.Forms.Button();
            this.BtModesDayNightWriteToEeprom = new System.Windows.Forms.Button();
            this.BtModesHeatCoolWriteToEeprom = new System.Windows.Forms.Button();
            this.BtModesFanWriteToEeprom = new System.Windows.Forms.Button();
            this.BtModesUserpatternWriteToEeprom = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureInit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureWriteLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEepromWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.TPTemperature.SuspendLayout();
            this.TPHumidity.SuspendLayout();
            this.TPDigital.SuspendLayout();
            this.TPSettings.SuspendLayout();
            this.GbQuickEditMode.SuspendLayout();
            this.GbInstantEdit.SuspendLayout();
            this.TPModes.SuspendLayout();
            this.GbModesPresence.SuspendLayout();
            this.GbModesDayNight.SuspendLayout();
            this.GbModesHeatCool.SuspendLayout();
            this.GbModesFan.SuspendLayout();
            this.GbModesUserPatern.SuspendLayout();
            this.TPSymbolControl.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.TPUserPattern.SuspendLayout();
            this.TPRemote0.SuspendLayout();
            this.TPRemote1.SuspendLayout();
            this.TPRemote2.SuspendLayout();
            this.TPRemote3.SuspendLayout();
            this.TPRemote4.SuspendLayout();
            this.TPCO2.SuspendLayout();
            this.TPBL.SuspendLayout();
            this.TPTPG.SuspendLayout();
            this.TPAI.SuspendLayout();
            this.TPRN.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TPTemperature);
            this.tabControl1.Controls.Add(this.TPHumidity);
            this.tabControl1.Controls.Add(this.TPDigital);
            this.tabControl1.Controls.Add(this.TPSettings);
            this.tabControl1.Controls.Add(this.TPModes);
            this.tabControl1.Controls.Add(this.TPSymbolControl);
            this.tabControl1.Controls.Add(this.TPUserPattern);
            this.tabControl1.Controls.Add(this.TPRemote0);
            this.tabControl1.Controls.Add(this.TPRemote1);
            this.tabControl1.Controls.Add(this.TPRemote2);
            this.tabControl1.Controls.Add(this.TPRemote3);
            this.tabControl1.Controls.Add(this.TPRemote4);
            this.tabControl1.Controls.Add(this.TPCO2);
            this.tabControl1.Controls.Add(this.TPBL);
            this.tabControl1.Controls.Add(this.TPTPG);
            this.tabControl1.Controls.Add(this.TPAI);
            this.tabControl1.Controls.Add(this.TPRN);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(844, 630);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TPTemperature
            // 
            this.TPTemperature.Controls.Add(this.Tb_Temperature_UserCorr);
            this.TPTemperature.Controls.Add(this.Tb_OutTemperature_UserCorr);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetDayTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetNightTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetHeatingCurve);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetTemp_Min);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetTemp_Max);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Min);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Max);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp_Min);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp_Max);
            this.TPTemperature.Controls.Add(this.Cb_Temperature_OperationMode);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_DecShowPlace);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_DecSetPlace);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_Corr);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_Step);
            this.TPTemperature.AutoScroll = true;
            this.TPTemperature.Location = new System.Drawing.Point(4, 22);
            this.TPTemperature.Name = "TPTemperature";
            this.TPTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TPTemperature.Size = new System.Drawing.Size(812, 620);
            this.TPTemperature.TabIndex = 1;
            this.TPTemperature.Text = "TPTemperature";
            this.TPTemperature.UseVisualStyleBackColor = true;
            // 
            // TPHumidity
            // 
            this.TPHumidity.Controls.Add(this.Tb_Humidity_UsercorrRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_SetRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_MinRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_MaxRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_CorrRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_DecShowPlace);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_DecSetPlaces);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_Step1);
            this.TPHumidity.Controls.Add(this.TbRHSetRH);
            this.TPHumidity.Controls.Add(this.TbRHActualRH);
            this.TPHumidity.AutoScroll = true;
            this.TPHumidity.Location = new System.Drawing.Point(4, 22);
            this.TPHumidity.Name = "TPHumidity";
            this.TPHumidity.Padding = new System.Windows.Forms.Padding(3);
            this.TPHumidity.Size = new System.Drawing.Size(812, 620);
            this.TPHumidity.TabIndex = 2;
            this.TPHumidity.Text = "TPHumidity";
            this.TPHumidity.UseVisualStyleBackColor = true;
            // 
            // TPDigital
            // 
            this.TPDigital.Controls.Add(this.Cb_Digital_LatchStateDI2Enabled);
            this.TPDigital.Controls.Add(this.Bt_Digital_LatchDI2Clear);
            this.TPDigital.Controls.Add(this.Cb_Digital_WaitTime);
            this.TPDigital.Controls.Add(this.Cb_Digital_DO2_OfflineAction);
            this.TPDigital.Controls.Add(this.Cb_Digital_LatchStatePIREnabled);
            this.TPDigital.Controls.Add(this.Bt_Digital_LatchPIRClear);
            this.TPDigital.Controls.Add(this.CbPIRSensorDelay);
            this.TPDigital.Controls.Add(this.Cb_Digital_DO2_StartAction);
            this.TPDigital.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.TPDigital.Controls.Add(this.Bt_Digital_PUSHClear);
            this.TPDigital.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.TPDigital.Controls.Add(this.Cb_Digital_LatchStatePUSHEnabled);
            this.TPDigital.Controls.Add(this.Cb_Digital_DO1_StartAction);
            this.TPDigital.Controls.Add(this.Cb_Digital_DO1_OfflineAction);
            this.TPDigital.Controls.Add(this.ChBPIRActive);
            this.TPDigital.Controls.Add(this.BtPush);
            this.TPDigital.Controls.Add(this.BtPIR);
            this.TPDigital.Controls.Add(this.BtLatchDI1);
            this.TPDigital.Controls.Add(this.BtLatchDI2);
            this.TPDigital.Controls.Add(this.BtLatchPush);
            this.TPDigital.Controls.Add(this.BtLatchPIR);
            this.TPDigital.Controls.Add(this.BTRelay1);
            this.TPDigital.Controls.Add(this.BtRelay2);
            this.TPDigital.Controls.Add(this.LbCountDI1);
            this.TPDigital.Controls.Add(this.LbCountDI2);
            this.TPDigital.Controls.Add(this.LbCountPUSH);
            this.TPDigital.Controls.Add(this.LbCountPIR);
            this.TPDigital.Controls.Add(this.BtDI1);
            this.TPDigital.Controls.Add(this.BtDI2);
            this.TPDigital.Controls.Add(this.Panel_PushButton);
            this.TPDigital.Controls.Add(this.PanelLatchPUSH);
            this.TPDigital.Controls.Add(this.GboxDI);
            this.TPDigital.Controls.Add(this.Panel_DO1);
            this.TPDigital.Controls.Add(this.PanelDO1);
            this.TPDigital.Controls.Add(this.Gb_Digital_DigitalOutputs);
            this.TPDigital.Controls.Add(this.Gbox_Digital);
            this.TPDigital.Controls.Add(this.Panel_DO2);
            this.TPDigital.Controls.Add(this.PanelDO2);
            this.TPDigital.Controls.Add(this.PanelLatchDI1);
            this.TPDigital.Controls.Add(this.PanelLatchDI2);
            this.TPDigital.Controls.Add(this.Panel_DI1);
            this.TPDigital.Controls.Add(this.Panel_DI2);
            this.TPDigital.Controls.Add(this.Panel_PIR);
            this.TPDigital.Controls.Add(this.GbPIR);
            this.TPDigital.Controls.Add(this.Bt_Digital_DI2Clear);
            this.TPDigital.Controls.Add(this.Bt_Digital_LatchPUSHClear);
            this.TPDigital.AutoScroll = true;
            this.TPDigital.Location = new System.Drawing.Point(4, 22);
            this.TPDigital.Name = "TPDigital";
            this.TPDigital.Padding = new System.Windows.Forms.Padding(3);
            this.TPDigital.Size = new System.Drawing.Size(812, 620);
            this.TPDigital.TabIndex = 3;
            this.TPDigital.Text = "TPDigital";
            this.TPDigital.UseVisualStyleBackColor = true;
            // 
            // TPSettings
            // 
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_AItemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Rn1h);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Rn24h);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Rn7d);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Rn28d);
            this.TPSettings.Controls.Add(this.Cb_Settings_SerialPort_Parity);
            this.TPSettings.Controls.Add(this.Cb_Settings_SerialPort__StopBits);
            this.TPSettings.Controls.Add(this.ChbSynchronizePCTime);
            this.TPSettings.Controls.Add(this.TbSynchronizeSeconds);
            this.TPSettings.Controls.Add(this.TbSynchronizeMinute);
            this.TPSettings.Controls.Add(this.TbSynchronizeHour);
            this.TPSettings.Controls.Add(this.TbSynchronizeDaynumber);
            this.TPSettings.Controls.Add(this.TbSynchronizeMonth);
            this.TPSettings.Controls.Add(this.TbSynchronizeYear);
            this.TPSettings.Controls.Add(this.CbSynchronizeDay);
            this.TPSettings.Controls.Add(this.Tb_Settings_ShowTime);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Temperature);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Humidity);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Time);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_DayTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_NightTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_OutsideTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_DHWTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_HeatingCurve);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote0);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote1);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote2);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote3);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote4);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_TPO);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_CO2);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_SetTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_KnobSettings_InstantEdit);
            this.TPSettings.Controls.Add(this.Chb_Settings_KnobSettings_LongEdit);
            this.TPSettings.Controls.Add(this.Tb_Settings_EditReturnTime);
            this.TPSettings.Controls.Add(this.Tb_Settings_LongPushTime);
            this.TPSettings.Controls.Add(this.Tb_Settings_DelayTime);
            this.TPSettings.Controls.Add(this.Chb_Settings_MBReceive_PerPartes);
            this.TPSettings.Controls.Add(this.Cb_Settings_MBReceive_Timeout);
            this.TPSettings.Controls.Add(this.Cb_Settings_MBReceive_AnswerDelay);
            this.TPSettings.Controls.Add(this.BtSynchronize);
            this.TPSettings.Controls.Add(this.GbKnobSettings);
            this.TPSettings.Controls.Add(this.CbNewAddress);
            this.TPSettings.Controls.Add(this.TbTimeSetTemp);
            this.TPSettings.Controls.Add(this.TbTimeActualTemp);
            this.TPSettings.Controls.Add(this.TbTime);
            this.TPSettings.Controls.Add(this.TbDay);
            this.TPSettings.Controls.Add(this.TbDate);
            this.TPSettings.Controls.Add(this.TbActualExternalTemp);
            this.TPSettings.Controls.Add(this.TbInitialization);
            this.TPSettings.Controls.Add(this.ChbPt1000);
            this.TPSettings.Controls.Add(this.PictureInit);
            this.TPSettings.Controls.Add(this.CbBaudrate);
            this.TPSettings.Controls.Add(this.PictureWriteLock);
            this.TPSettings.Controls.Add(this.LbModul);
            this.TPSettings.Controls.Add(this.PbMaxSize);
            this.TPSettings.Controls.Add(this.PbMinSize);
            this.TPSettings.Controls.Add(this.PictureEepromWrite);
            this.TPSettings.Controls.Add(this.GbInitialization);
            this.TPSettings.Controls.Add(this.label22);
            this.TPSettings.Controls.Add(this.label23);
            this.TPSettings.Controls.Add(this.label27);
            this.TPSettings.Controls.Add(this.label36);
            this.TPSettings.Controls.Add(this.label37);
            this.TPSettings.Controls.Add(this.label47);
            this.TPSettings.Controls.Add(this.label51);
            this.TPSettings.Controls.Add(this.label28);
            this.TPSettings.Controls.Add(this.label40);
            this.TPSettings.Controls.Add(this.label41);
            this.TPSettings.Controls.Add(this.label29);
            this.TPSettings.Controls.Add(this.label44);
            this.TPSettings.Controls.Add(this.label45);
            this.TPSettings.Controls.Add(this.PictureSerialNumber);
            this.TPSettings.Controls.Add(this.TbFirmwareHex);
            this.TPSettings.Controls.Add(this.LbFirmware);
            this.TPSettings.Controls.Add(this.TbModulHexa);
            this.TPSettings.Controls.Add(this.GboxRTC);
            this.TPSettings.Controls.Add(this.TbAddress);
            this.TPSettings.Controls.Add(this.LbBaudrate);
            this.TPSettings.Controls.Add(this.BtWriteAllToEeprom);
            this.TPSettings.Controls.Add(this.BtTimeSchedule);
            this.TPSettings.Controls.Add(this.pictureBox2);
            this.TPSettings.Controls.Add(this.pictureBox1);
            this.TPSettings.Controls.Add(this.GbQuickEditMode);
            this.TPSettings.Controls.Add(this.GbInstantEdit);
            this.TPSettings.AutoScroll = true;
            this.TPSettings.Location = new System.Drawing.Point(4, 22);
            this.TPSettings.Name = "TPSettings";
            this.TPSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TPSettings.Size = new System.Drawing.Size(812, 620);
            this.TPSettings.TabIndex = 4;
            this.TPSettings.Text = "TPSettings";
            this.TPSettings.UseVisualStyleBackColor = true;
            // 
            // GbQuickEditMode
            // 
            this.GbQuickEditMode.Controls.Add(this.Rb_Settings_QuickEditMode_None);
            this.GbQuickEditMode.Controls.Add(this.Rb_Settings_QuickEditMode_PresenceMode);
            this.GbQuickEditMode.Controls.Add(this.Rb_Settings_QuickEditMode_DayNIghtMode);
            this.GbQuickEditMode.Controls.Add(this.Rb_Settings_QuickEditMode_Fan);
            this.GbQuickEditMode.Controls.Add(this.Rb_Settings_QuickEditMode_HeatCoolMode);
            this.GbQuickEditMode.Controls.Add(this.Rb_Settings_QuickEditMode_ChangeShowMode);
            this.GbQuickEditMode.Controls.Add(this.Rb_Settings_QuickEditMode_UserPatternMode);
            this.GbQuickEditMode.Location = new System.Drawing.Point(6, 732);
            this.GbQuickEditMode.Name = "GbQuickEditMode";
            this.GbQuickEditMode.Size = new System.Drawing.Size(790, 71);
            this.GbQuickEditMode.TabIndex = 365;
            this.GbQuickEditMode.TabStop = false;
            this.GbQuickEditMode.Text = "Quick edit mode";
            // 
            // GbInstantEdit
            // 
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Temp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Humidity);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_DayTemp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_NightTemp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_OutsideTemp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_DHWTemp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_HeatingCurve);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote0);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote1);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote2);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote3);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote4);
            this.GbInstantEdit.Location = new System.Drawing.Point(6, 809);
            this.GbInstantEdit.Name = "GbInstantEdit";
            this.GbInstantEdit.Size = new System.Drawing.Size(790, 97);
            this.GbInstantEdit.TabIndex = 366;
            this.GbInstantEdit.TabStop = false;
            this.GbInstantEdit.Text = "Instant edit";
            // 
            // TPModes
            // 
            this.TPModes.Controls.Add(this.Cb_Modes_Temp);
            this.TPModes.Controls.Add(this.Cb_Modes_Humidity);
            this.TPModes.Controls.Add(this.Cb_Modes_DayTemp);
            this.TPModes.Controls.Add(this.Cb_Modes_NightTemp);
            this.TPModes.Controls.Add(this.Cb_Modes_OutsideTemp);
            this.TPModes.Controls.Add(this.Cb_Modes_DHWTemp);
            this.TPModes.Controls.Add(this.Cb_Modes_HeatingCurve);
            this.TPModes.Controls.Add(this.Cb_Modes_TPG);
            this.TPModes.Controls.Add(this.Cb_Modes_Time);
            this.TPModes.Controls.Add(this.CbModesPresencemode);
            this.TPModes.Controls.Add(this.ChbModesPresenceComfort);
            this.TPModes.Controls.Add(this.ChbModesPresenceStandby);
            this.TPModes.Controls.Add(this.CbModesDaynightmode);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_DayAuto);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_Nightauto);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_DayManual);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_NightManual);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_Off);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_Automode);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_Holiday);
            this.TPModes.Controls.Add(this.ChbModesPresenceOff);
            this.TPModes.Controls.Add(this.CbModesHeatCool);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolOff);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolHeatonly);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolCoolonly);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolFanonly);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolAuto);
            this.TPModes.Controls.Add(this.ChbModesPresenceParty);
            this.TPModes.Controls.Add(this.CbModesFan);
            this.TPModes.Controls.Add(this.ChbModesFanAuto);
            this.TPModes.Controls.Add(this.ChbModesFanOff);
            this.TPModes.Controls.Add(this.ChbModesFanMan1);
            this.TPModes.Controls.Add(this.ChbModesFanMan2);
            this.TPModes.Controls.Add(this.ChbModesFanMan3);
            this.TPModes.Controls.Add(this.ChbModesPresenceAuto);
            this.TPModes.Controls.Add(this.ChbModesPresenceVacation);
            this.TPModes.Controls.Add(this.CbModesHeatcoolmode);
            this.TPModes.Controls.Add(this.BtModesPresenceWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesDayNightWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesHeatCoolWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesFanWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesUserpatternWriteToEeprom);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote0);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote1);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote2);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote3);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote4);
            this.TPModes.Controls.Add(this.CbModesUserPaternEnable);
            this.TPModes.Controls.Add(this.CbModesUserPatern1);
            this.TPModes.Controls.Add(this.CbModesUserPatern2);
            this.TPModes.Controls.Add(this.CbModesUserPatern3);
            this.TPModes.Controls.Add(this.CbModesUserPatern4);
            this.TPModes.Controls.Add(this.CbModesUserPatern5);
            this.TPModes.Controls.Add(this.GbModesPresence);
            this.TPModes.Controls.Add(this.GbModesDayNight);
            this.TPModes.Controls.Add(this.GbModesHeatCool);
            this.TPModes.Controls.Add(this.GbModesFan);
            this.TPModes.Controls.Add(this.GbModesUserPatern);
            this.TPModes.AutoScroll = true;
            this.TPModes.Location = new System.Drawing.Point(4, 22);
            this.TPModes.Name = "TPModes";
            this.TPModes.Padding = new System.Windows.Forms.Padding(3);
            this.TPModes.Size = new System.Drawing.Size(812, 620);
            this.TPModes.TabIndex = 5;
            this.TPModes.Text = "TPModes";
            this.TPModes.UseVisualStyleBackColor = true;
            // 
            // GbModesPresence
            // 
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetComfort);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetStandby);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetOff);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetParty);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetAuto);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetVacation);
            this.GbModesPresence.Controls.Add(this.BtModesPresenceReset);
            this.GbModesPresence.Location = new System.Drawing.Point(6, 448);
            this.GbModesPresence.Name = "GbModesPresence";
            this.GbModesPresence.Size = new System.Drawing.Size(790, 71);
            this.GbModesPresence.TabIndex = 360;
            this.GbModesPresence.TabStop = false;
            this.GbModesPresence.Text = "Presence mode";
            // 
            // BtModesPresenceReset
            // 
            this.BtModesPresenceReset.Location = new System.Drawing.Point(162, 45);
            this.BtModesPresenceReset.Name = "BtModesPresenceReset";
            this.BtModesPresenceReset.Size = new System.Drawing.Size(150, 20);
            this.BtModesPresenceReset.TabIndex = 369;
            this.BtModesPresenceReset.Text = "BtModesPresenceReset";
            this.BtModesPresenceReset.UseVisualStyleBackColor = true;
            this.BtModesPresenceReset.Click += new System.EventHandler(this.BtModesPresenceReset_Click);
            // 
            // GbModesDayNight
            // 
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_DayAuto);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_Nightauto);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_DayManual);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_NightManual);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_Off);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_Automode);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_Holiday);
            this.GbModesDayNight.Controls.Add(this.BtModesDayNightReset);
            this.GbModesDayNight.Location = new System.Drawing.Point(6, 525);
            this.GbModesDayNight.Name = "GbModesDayNight";
            this.GbModesDayNight.Size = new System.Drawing.Size(790, 71);
            this.GbModesDayNight.TabIndex = 361;
            this.GbModesDayNight.TabStop = false;
            this.GbModesDayNight.Text = "Day/Night mode";
            // 
            // BtModesDayNightReset
            // 
            this.BtModesDayNightReset.Location = new System.Drawing.Point(318, 45);
            this.BtModesDayNightReset.Name = "BtModesDayNightReset";
            this.BtModesDayNightReset.Size = new System.Drawing.Size(150, 20);
            this.BtModesDayNightReset.TabIndex = 370;
            this.BtModesDayNightReset.Text = "BtModesDayNightReset";
            this.BtModesDayNightReset.UseVisualStyleBackColor = true;
            this.BtModesDayNightReset.Click += new System.EventHandler(this.BtModesDayNightReset_Click);
            // 
            // GbModesHeatCool
            // 
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetOff);
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetHeatonly);
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetCoolonly);
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetFanonly);
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetAuto);
            this.GbModesHeatCool.Controls.Add(this.BtModesHeatCoolReset);
            this.GbModesHeatCool.Location = new System.Drawing.Point(6, 602);
            this.GbModesHeatCool.Name = "GbModesHeatCool";
            this.GbModesHeatCool.Size = new System.Drawing.Size(790, 71);
            this.GbModesHeatCool.TabIndex = 362;
            this.GbModesHeatCool.TabStop = false;
            this.GbModesHeatCool.Text = "Heat/Cool mode";
            // 
            // BtModesHeatCoolReset
            // 
            this.BtModesHeatCoolReset.Location = new System.Drawing.Point(6, 45);
            this.BtModesHeatCoolReset.Name = "BtModesHeatCoolReset";
            this.BtModesHeatCoolReset.Size = new System.Drawing.Size(150, 20);
            this.BtModesHeatCoolReset.TabIndex = 371;
            this.BtModesHeatCoolReset.Text = "BtModesHeatCoolReset";
            this.BtModesHeatCoolReset.UseVisualStyleBackColor = true;
            this.BtModesHeatCoolReset.Click += new System.EventHandler(this.BtModesHeatCoolReset_Click);
            // 
            // GbModesFan
            // 
            this.GbModesFan.Controls.Add(this.RbModesFanSetAuto);
            this.GbModesFan.Controls.Add(this.RbModesFanSetOff);
            this.GbModesFan.Controls.Add(this.RbModesFanSetMan1);
            this.GbModesFan.Controls.Add(this.RbModesFanSetMan2);
            this.GbModesFan.Controls.Add(this.RbModesFanSetMan3);
            this.GbModesFan.Controls.Add(this.BtModesFanReset);
            this.GbModesFan.Location = new System.Drawing.Point(6, 679);
            this.GbModesFan.Name = "GbModesFan";
            this.GbModesFan.Size = new System.Drawing.Size(790, 71);
            this.GbModesFan.TabIndex = 363;
            this.GbModesFan.TabStop = false;
            this.GbModesFan.Text = "Fan mode";
            // 
            // BtModesFanReset
            // 
            this.BtModesFanReset.Location = new System.Drawing.Point(6, 45);
            this.BtModesFanReset.Name = "BtModesFanReset";
            this.BtModesFanReset.Size = new System.Drawing.Size(150, 20);
            this.BtModesFanReset.TabIndex = 372;
            this.BtModesFanReset.Text = "BtModesFanReset";
            this.BtModesFanReset.UseVisualStyleBackColor = true;
            this.BtModesFanReset.Click += new System.EventHandler(this.BtModesFanReset_Click);
            // 
            // GbModesUserPatern
            // 
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet1);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet2);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet3);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet4);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet5);
            this.GbModesUserPatern.Controls.Add(this.BtModesUserPatternReset);
            this.GbModesUserPatern.Location = new System.Drawing.Point(6, 756);
            this.GbModesUserPatern.Name = "GbModesUserPatern";
            this.GbModesUserPatern.Size = new System.Drawing.Size(790, 71);
            this.GbModesUserPatern.TabIndex = 364;
            this.GbModesUserPatern.TabStop = false;
            this.GbModesUserPatern.Text = "User pattern";
            // 
            // BtModesUserPatternReset
            // 
            this.BtModesUserPatternReset.Location = new System.Drawing.Point(6, 45);
            this.BtModesUserPatternReset.Name = "BtModesUserPatternReset";
            this.BtModesUserPatternReset.Size = new System.Drawing.Size(150, 20);
            this.BtModesUserPatternReset.TabIndex = 373;
            this.BtModesUserPatternReset.Text = "BtModesUserPatternReset";
            this.BtModesUserPatternReset.UseVisualStyleBackColor = true;
            this.BtModesUserPatternReset.Click += new System.EventHandler(this.BtModesUserPatternReset_Click);
            // 
            // TPSymbolControl
            // 
            this.TPSymbolControl.Controls.Add(this.tabControl2);
            this.TPSymbolControl.AutoScroll = true;
            this.TPSymbolControl.Location = new System.Drawing.Point(4, 22);
            this.TPSymbolControl.Name = "TPSymbolControl";
            this.TPSymbolControl.Padding = new System.Windows.Forms.Padding(3);
            this.TPSymbolControl.Size = new System.Drawing.Size(812, 620);
            this.TPSymbolControl.TabIndex = 6;
            this.TPSymbolControl.Text = "TPSymbolControl";
            this.TPSymbolControl.UseVisualStyleBackColor = true;
            // 
            // TPUserPattern
            // 
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern2);
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern3);
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern4);
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern5);
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern1);
            this.TPUserPattern.AutoScroll = true;
            this.TPUserPattern.Location = new System.Drawing.Point(4, 22);
            this.TPUserPattern.Name = "TPUserPattern";
            this.TPUserPattern.Padding = new System.Windows.Forms.Padding(3);
            this.TPUserPattern.Size = new System.Drawing.Size(812, 620);
            this.TPUserPattern.TabIndex = 7;
            this.TPUserPattern.Text = "TPUserPattern";
            this.TPUserPattern.UseVisualStyleBackColor = true;
            // 
            // TPRemote0
            // 
            this.TPRemote0.Controls.Add(this.Tb_Rem0_ShowPlace);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_SetPlace);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_Max);
            this.TPRemote0.Controls.Add(this.display_Remote0);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_Value);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_Step);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_Min);
            this.TPRemote0.AutoScroll = true;
            this.TPRemote0.Location = new System.Drawing.Point(4, 22);
            this.TPRemote0.Name = "TPRemote0";
            this.TPRemote0.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote0.Size = new System.Drawing.Size(812, 620);
            this.TPRemote0.TabIndex = 8;
            this.TPRemote0.Text = "TPRemote0";
            this.TPRemote0.UseVisualStyleBackColor = true;
            // 
            // TPRemote1
            // 
            this.TPRemote1.Controls.Add(this.Tb_Rem1_Value);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_Step);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_Min);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_Max);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_ShowPlace);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_SetPlace);
            this.TPRemote1.Controls.Add(this.display_Remote1);
            this.TPRemote1.AutoScroll = true;
            this.TPRemote1.Location = new System.Drawing.Point(4, 22);
            this.TPRemote1.Name = "TPRemote1";
            this.TPRemote1.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote1.Size = new System.Drawing.Size(812, 620);
            this.TPRemote1.TabIndex = 9;
            this.TPRemote1.Text = "TPRemote1";
            this.TPRemote1.UseVisualStyleBackColor = true;
            // 
            // TPRemote2
            // 
            this.TPRemote2.Controls.Add(this.Tb_Rem2_Value);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_Step);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_Min);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_Max);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_ShowPlace);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_SetPlace);
            this.TPRemote2.Controls.Add(this.display_Remote2);
            this.TPRemote2.AutoScroll = true;
            this.TPRemote2.Location = new System.Drawing.Point(4, 22);
            this.TPRemote2.Name = "TPRemote2";
            this.TPRemote2.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote2.Size = new System.Drawing.Size(812, 620);
            this.TPRemote2.TabIndex = 10;
            this.TPRemote2.Text = "TPRemote2";
            this.TPRemote2.UseVisualStyleBackColor = true;
            // 
            // TPRemote3
            // 
            this.TPRemote3.Controls.Add(this.Tb_Rem3_Step);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_Min);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_Max);
            this.TPRemote3.Controls.Add(this.display_Remote3);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_Value);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_ShowPlace);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_SetPlace);
            this.TPRemote3.AutoScroll = true;
            this.TPRemote3.Location = new System.Drawing.Point(4, 22);
            this.TPRemote3.Name = "TPRemote3";
            this.TPRemote3.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote3.Size = new System.Drawing.Size(812, 620);
            this.TPRemote3.TabIndex = 11;
            this.TPRemote3.Text = "TPRemote3";
            this.TPRemote3.UseVisualStyleBackColor = true;
            // 
            // TPRemote4
            // 
            this.TPRemote4.Controls.Add(this.display_Remote4);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_Value);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_SetPlace);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_ShowPlace);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_Step);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_Max);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_Min);
            this.TPRemote4.AutoScroll = true;
            this.TPRemote4.Location = new System.Drawing.Point(4, 22);
            this.TPRemote4.Name = "TPRemote4";
            this.TPRemote4.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote4.Size = new System.Drawing.Size(812, 620);
            this.TPRemote4.TabIndex = 12;
            this.TPRemote4.Text = "TPRemote4";
            this.TPRemote4.UseVisualStyleBackColor = true;
            // 
            // TPCO2
            // 
            this.TPCO2.Controls.Add(this.Tb_CO2_CO2corr);
            this.TPCO2.Controls.Add(this.Tb_CO2_CO2set);
            this.TPCO2.Controls.Add(this.Cb_CO2_OperationMode);
            this.TPCO2.Controls.Add(this.Tb_CO2_CO2Hysteresis);
            this.TPCO2.Controls.Add(this.Cb_CO2_DO1settings);
            this.TPCO2.Controls.Add(this.Tb_CO2_CO2calib);
            this.TPCO2.Controls.Add(this.Tb_CO2_CO2usercorr);
            this.TPCO2.Controls.Add(this.Tb_CO2_ActualCO2ppm);
            this.TPCO2.Controls.Add(this.Tb_CO2_ActualCO2percent);
            this.TPCO2.Controls.Add(this.GbCO2);
            this.TPCO2.Controls.Add(this.Tb_CO2_0percentCO2);
            this.TPCO2.Controls.Add(this.Tb_CO2_100percentCO2);
            this.TPCO2.Controls.Add(this.Bt_CO2_Corr_calc);
            this.TPCO2.AutoScroll = true;
            this.TPCO2.Location = new System.Drawing.Point(4, 22);
            this.TPCO2.Name = "TPCO2";
            this.TPCO2.Padding = new System.Windows.Forms.Padding(3);
            this.TPCO2.Size = new System.Drawing.Size(812, 620);
            this.TPCO2.TabIndex = 13;
            this.TPCO2.Text = "TPCO2";
            this.TPCO2.UseVisualStyleBackColor = true;
            // 
            // Bt_CO2_Corr_calc
            // 
            this.Bt_CO2_Corr_calc.Location = new System.Drawing.Point(6, 58);
            this.Bt_CO2_Corr_calc.Name = "Bt_CO2_Corr_calc";
            this.Bt_CO2_Corr_calc.Size = new System.Drawing.Size(150, 20);
            this.Bt_CO2_Corr_calc.TabIndex = 367;
            this.Bt_CO2_Corr_calc.Text = "Bt_CO2_Corr_calc";
            this.Bt_CO2_Corr_calc.UseVisualStyleBackColor = true;
            this.Bt_CO2_Corr_calc.Click += new System.EventHandler(this.Bt_CO2_Corr_calc_Click);
            // 
            // TPBL
            // 
            this.TPBL.Controls.Add(this.Cb_Backlight_Mode);
            this.TPBL.Controls.Add(this.Cb_Backlight_LCD);
            this.TPBL.Controls.Add(this.Cb_Backlight_Knob);
            this.TPBL.Controls.Add(this.Tb_Backlight_LCDIntensityHight);
            this.TPBL.Controls.Add(this.Tb_Backlight_LCDIntensityLow);
            this.TPBL.Controls.Add(this.Tb_Backlight_LCDAfterglow);
            this.TPBL.Controls.Add(this.Tb_Backlight_KNOBIntensityHight);
            this.TPBL.Controls.Add(this.Tb_Backlight_KNOBIntensityLow);
            this.TPBL.Controls.Add(this.Tb_Backlight_KNOBAfterglow);
            this.TPBL.Controls.Add(this.Cb_Backlight_Afterglow);
            this.TPBL.AutoScroll = true;
            this.TPBL.Location = new System.Drawing.Point(4, 22);
            this.TPBL.Name = "TPBL";
            this.TPBL.Padding = new System.Windows.Forms.Padding(3);
            this.TPBL.Size = new System.Drawing.Size(812, 620);
            this.TPBL.TabIndex = 14;
            this.TPBL.Text = "TPBL";
            this.TPBL.UseVisualStyleBackColor = true;
            // 
            // TPTPG
            // 
            this.TPTPG.Controls.Add(this.Rb_TPG_Off);
            this.TPTPG.Controls.Add(this.Rb_TPG_Presence);
            this.TPTPG.Controls.Add(this.Rb_TPG_DayNight);
            this.TPTPG.Controls.Add(this.Rb_TPG_Analog);
            this.TPTPG.Controls.Add(this.Tb_TPG_MinTime);
            this.TPTPG.Controls.Add(this.Tb_TPG_MaxTime);
            this.TPTPG.Controls.Add(this.Tb_TPG_TimeStep);
            this.TPTPG.Controls.Add(this.Tb_TPG_TimeDecPlaces);
            this.TPTPG.Controls.Add(this.TPG_Step_Minutes);
            this.TPTPG.AutoScroll = true;
            this.TPTPG.Location = new System.Drawing.Point(4, 22);
            this.TPTPG.Name = "TPTPG";
            this.TPTPG.Padding = new System.Windows.Forms.Padding(3);
            this.TPTPG.Size = new System.Drawing.Size(812, 620);
            this.TPTPG.TabIndex = 15;
            this.TPTPG.Text = "TPTPG";
            this.TPTPG.UseVisualStyleBackColor = true;
            // 
            // TPAI
            // 
            this.TPAI.Controls.Add(this.TbAIExternalTempCorr);
            this.TPAI.Controls.Add(this.GbAI);
            this.TPAI.AutoScroll = true;
            this.TPAI.Location = new System.Drawing.Point(4, 22);
            this.TPAI.Name = "TPAI";
            this.TPAI.Padding = new System.Windows.Forms.Padding(3);
            this.TPAI.Size = new System.Drawing.Size(812, 620);
            this.TPAI.TabIndex = 16;
            this.TPAI.Text = "TPAI";
            this.TPAI.UseVisualStyleBackColor = true;
            // 
            // TPRN
            // 
            this.TPRN.Controls.Add(this.Tb_RN_1haverageBq);
            this.TPRN.Controls.Add(this.Tb_RN_24haverageBq);
            this.TPRN.Controls.Add(this.Tb_RN_7daverageBq);
            this.TPRN.Controls.Add(this.Tb_RN_28daverageBq);
            this.TPRN.AutoScroll = true;
            this.TPRN.Location = new System.Drawing.Point(4, 22);
            this.TPRN.Name = "TPRN";
            this.TPRN.Padding = new System.Windows.Forms.Padding(3);
            this.TPRN.Size = new System.Drawing.Size(812, 620);
            this.TPRN.TabIndex = 17;
            this.TPRN.Text = "TPRN";
            this.TPRN.UseVisualStyleBackColor = true;
            // 
            // Tb_Rem0_ShowPlace
            // 
            this.Tb_Rem0_ShowPlace.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem0_ShowPlace.Name = "Tb_Rem0_ShowPlace";
            this.Tb_Rem0_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_ShowPlace.TabIndex = 18;
            this.Tb_Rem0_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem0_ShowPlace_Enter);
            this.Tb_Rem0_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_ShowPlace_KeyDown);
            this.Tb_Rem0_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem0_ShowPlace_Leave);
            // 
            // Tb_Rem0_SetPlace
            // 
            this.Tb_Rem0_SetPlace.Location = new System.Drawing.Point(166, 6);
            this.Tb_Rem0_SetPlace.Name = "Tb_Rem0_SetPlace";
            this.Tb_Rem0_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_SetPlace.TabIndex = 19;
            this.Tb_Rem0_SetPlace.Enter += new System.EventHandler(this.Tb_Rem0_SetPlace_Enter);
            this.Tb_Rem0_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_SetPlace_KeyDown);
            this.Tb_Rem0_SetPlace.Leave += new System.EventHandler(this.Tb_Rem0_SetPlace_Leave);
            // 
            // Tb_Rem0_Max
            // 
            this.Tb_Rem0_Max.Location = new System.Drawing.Point(326, 6);
            this.Tb_Rem0_Max.Name = "Tb_Rem0_Max";
            this.Tb_Rem0_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_Max.TabIndex = 20;
            this.Tb_Rem0_Max.Leave += new System.EventHandler(this.Tb_Rem0_Max_Leave);
            this.Tb_Rem0_Max.Enter += new System.EventHandler(this.Tb_Rem0_Max_Enter);
            this.Tb_Rem0_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Max_KeyDown);
            // 
            // display_Remote0
            // 
            this.display_Remote0.Location = new System.Drawing.Point(486, 6);
            this.display_Remote0.Name = "display_Remote0";
            this.display_Remote0.Size = new System.Drawing.Size(150, 80);
            this.display_Remote0.TabIndex = 21;
            this.display_Remote0.SymbolRegisterChange += new System.EventHandler(this.display_Remote0_SymbolRegisterChange);
            // 
            // Cb_Modes_Remote0
            // 
            this.Cb_Modes_Remote0.FormattingEnabled = true;
            this.Cb_Modes_Remote0.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote0.Location = new System.Drawing.Point(6, 344);
            this.Cb_Modes_Remote0.Name = "Cb_Modes_Remote0";
            this.Cb_Modes_Remote0.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote0.TabIndex = 22;
            this.Cb_Modes_Remote0.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote0_SelectedIndexChanged);
            // 
            // Tb_Rem0_Value
            // 
            this.Tb_Rem0_Value.Location = new System.Drawing.Point(6, 92);
            this.Tb_Rem0_Value.Name = "Tb_Rem0_Value";
            this.Tb_Rem0_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_Value.TabIndex = 23;
            this.Tb_Rem0_Value.Enter += new System.EventHandler(this.Tb_Rem0_Value_Enter);
            this.Tb_Rem0_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Value_KeyDown);
            this.Tb_Rem0_Value.Leave += new System.EventHandler(this.Tb_Rem0_Value_Leave);
            // 
            // Tb_Rem0_Step
            // 
            this.Tb_Rem0_Step.Location = new System.Drawing.Point(166, 92);
            this.Tb_Rem0_Step.Name = "Tb_Rem0_Step";
            this.Tb_Rem0_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_Step.TabIndex = 24;
            this.Tb_Rem0_Step.Enter += new System.EventHandler(this.Tb_Rem0_Step_Enter);
            this.Tb_Rem0_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Step_KeyDown);
            this.Tb_Rem0_Step.Leave += new System.EventHandler(this.Tb_Rem0_Step_Leave);
            // 
            // Tb_Rem0_Min
            // 
            this.Tb_Rem0_Min.Location = new System.Drawing.Point(326, 92);
            this.Tb_Rem0_Min.Name = "Tb_Rem0_Min";
            this.Tb_Rem0_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_Min.TabIndex = 25;
            this.Tb_Rem0_Min.Enter += new System.EventHandler(this.Tb_Rem0_Min_Enter);
            this.Tb_Rem0_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Min_KeyDown);
            this.Tb_Rem0_Min.Leave += new System.EventHandler(this.Tb_Rem0_Min_Leave);
            // 
            // Tb_Rem1_Value
            // 
            this.Tb_Rem1_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem1_Value.Name = "Tb_Rem1_Value";
            this.Tb_Rem1_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_Value.TabIndex = 26;
            this.Tb_Rem1_Value.Enter += new System.EventHandler(this.Tb_Rem1_Value_Enter);
            this.Tb_Rem1_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Value_KeyDown);
            this.Tb_Rem1_Value.Leave += new System.EventHandler(this.Tb_Rem1_Value_Leave);
            // 
            // Tb_Rem1_Step
            // 
            this.Tb_Rem1_Step.Location = new System.Drawing.Point(166, 6);
            this.Tb_Rem1_Step.Name = "Tb_Rem1_Step";
            this.Tb_Rem1_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_Step.TabIndex = 27;
            this.Tb_Rem1_Step.Enter += new System.EventHandler(this.Tb_Rem1_Step_Enter);
            this.Tb_Rem1_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Step_KeyDown);
            this.Tb_Rem1_Step.Leave += new System.EventHandler(this.Tb_Rem1_Step_Leave);
            // 
            // Tb_Rem1_Min
            // 
            this.Tb_Rem1_Min.Location = new System.Drawing.Point(326, 6);
            this.Tb_Rem1_Min.Name = "Tb_Rem1_Min";
            this.Tb_Rem1_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_Min.TabIndex = 28;
            this.Tb_Rem1_Min.Enter += new System.EventHandler(this.Tb_Rem1_Min_Enter);
            this.Tb_Rem1_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Min_KeyDown);
            this.Tb_Rem1_Min.Leave += new System.EventHandler(this.Tb_Rem1_Min_Leave);
            // 
            // Tb_Rem1_Max
            // 
            this.Tb_Rem1_Max.Location = new System.Drawing.Point(486, 6);
            this.Tb_Rem1_Max.Name = "Tb_Rem1_Max";
            this.Tb_Rem1_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_Max.TabIndex = 29;
            this.Tb_Rem1_Max.Enter += new System.EventHandler(this.Tb_Rem1_Max_Enter);
            this.Tb_Rem1_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Max_KeyDown);
            this.Tb_Rem1_Max.Leave += new System.EventHandler(this.Tb_Rem1_Max_Leave);
            // 
            // Tb_Rem1_ShowPlace
            // 
            this.Tb_Rem1_ShowPlace.Location = new System.Drawing.Point(646, 6);
            this.Tb_Rem1_ShowPlace.Name = "Tb_Rem1_ShowPlace";
            this.Tb_Rem1_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_ShowPlace.TabIndex = 30;
            this.Tb_Rem1_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem1_ShowPlace_Enter);
            this.Tb_Rem1_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_ShowPlace_KeyDown);
            this.Tb_Rem1_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem1_ShowPlace_Leave);
            // 
            // Tb_Rem1_SetPlace
            // 
            this.Tb_Rem1_SetPlace.Location = new System.Drawing.Point(6, 32);
            this.Tb_Rem1_SetPlace.Name = "Tb_Rem1_SetPlace";
            this.Tb_Rem1_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_SetPlace.TabIndex = 31;
            this.Tb_Rem1_SetPlace.Enter += new System.EventHandler(this.Tb_Rem1_SetPlace_Enter);
            this.Tb_Rem1_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_SetPlace_KeyDown);
            this.Tb_Rem1_SetPlace.Leave += new System.EventHandler(this.Tb_Rem1_SetPlace_Leave);
            // 
            // display_Remote1
            // 
            this.display_Remote1.Location = new System.Drawing.Point(166, 32);
            this.display_Remote1.Name = "display_Remote1";
            this.display_Remote1.Size = new System.Drawing.Size(150, 80);
            this.display_Remote1.TabIndex = 32;
            this.display_Remote1.SymbolRegisterChange += new System.EventHandler(this.display_Remote1_SymbolRegisterChange);
            // 
            // Cb_Modes_Remote1
            // 
            this.Cb_Modes_Remote1.FormattingEnabled = true;
            this.Cb_Modes_Remote1.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote1.Location = new System.Drawing.Point(166, 344);
            this.Cb_Modes_Remote1.Name = "Cb_Modes_Remote1";
            this.Cb_Modes_Remote1.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote1.TabIndex = 33;
            this.Cb_Modes_Remote1.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote1_SelectedIndexChanged);
            // 
            // Tb_Rem2_Value
            // 
            this.Tb_Rem2_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem2_Value.Name = "Tb_Rem2_Value";
            this.Tb_Rem2_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_Value.TabIndex = 34;
            this.Tb_Rem2_Value.Enter += new System.EventHandler(this.Tb_Rem2_Value_Enter);
            this.Tb_Rem2_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Value_KeyDown);
            this.Tb_Rem2_Value.Leave += new System.EventHandler(this.Tb_Rem2_Value_Leave);
            // 
            // Tb_Rem2_Step
            // 
            this.Tb_Rem2_Step.Location = new System.Drawing.Point(166, 6);
            this.Tb_Rem2_Step.Name = "Tb_Rem2_Step";
            this.Tb_Rem2_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_Step.TabIndex = 35;
            this.Tb_Rem2_Step.Enter += new System.EventHandler(this.Tb_Rem2_Step_Enter);
            this.Tb_Rem2_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Step_KeyDown);
            this.Tb_Rem2_Step.Leave += new System.EventHandler(this.Tb_Rem2_Step_Leave);
            // 
            // Tb_Rem2_Min
            // 
            this.Tb_Rem2_Min.Location = new System.Drawing.Point(326, 6);
            this.Tb_Rem2_Min.Name = "Tb_Rem2_Min";
            this.Tb_Rem2_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_Min.TabIndex = 36;
            this.Tb_Rem2_Min.Enter += new System.EventHandler(this.Tb_Rem2_Min_Enter);
            this.Tb_Rem2_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Min_KeyDown);
            this.Tb_Rem2_Min.Leave += new System.EventHandler(this.Tb_Rem2_Min_Leave);
            // 
            // Tb_Rem2_Max
            // 
            this.Tb_Rem2_Max.Location = new System.Drawing.Point(486, 6);
            this.Tb_Rem2_Max.Name = "Tb_Rem2_Max";
            this.Tb_Rem2_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_Max.TabIndex = 37;
            this.Tb_Rem2_Max.Enter += new System.EventHandler(this.Tb_Rem2_Max_Enter);
            this.Tb_Rem2_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Max_KeyDown);
            this.Tb_Rem2_Max.Leave += new System.EventHandler(this.Tb_Rem2_Max_Leave);
            // 
            // Tb_Rem2_ShowPlace
            // 
            this.Tb_Rem2_ShowPlace.Location = new System.Drawing.Point(646, 6);
            this.Tb_Rem2_ShowPlace.Name = "Tb_Rem2_ShowPlace";
            this.Tb_Rem2_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_ShowPlace.TabIndex = 38;
            this.Tb_Rem2_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem2_ShowPlace_Enter);
            this.Tb_Rem2_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_ShowPlace_KeyDown);
            this.Tb_Rem2_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem2_ShowPlace_Leave);
            // 
            // Tb_Rem2_SetPlace
            // 
            this.Tb_Rem2_SetPlace.Location = new System.Drawing.Point(6, 32);
            this.Tb_Rem2_SetPlace.Name = "Tb_Rem2_SetPlace";
            this.Tb_Rem2_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_SetPlace.TabIndex = 39;
            this.Tb_Rem2_SetPlace.Enter += new System.EventHandler(this.Tb_Rem2_SetPlace_Enter);
            this.Tb_Rem2_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_SetPlace_KeyDown);
            this.Tb_Rem2_SetPlace.Leave += new System.EventHandler(this.Tb_Rem2_SetPlace_Leave);
            // 
            // display_Remote2
            // 
            this.display_Remote2.Location = new System.Drawing.Point(166, 32);
            this.display_Remote2.Name = "display_Remote2";
            this.display_Remote2.Size = new System.Drawing.Size(150, 80);
            this.display_Remote2.TabIndex = 40;
            this.display_Remote2.SymbolRegisterChange += new System.EventHandler(this.display_Remote2_SymbolRegisterChange);
            // 
            // Cb_Modes_Remote2
            // 
            this.Cb_Modes_Remote2.FormattingEnabled = true;
            this.Cb_Modes_Remote2.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote2.Location = new System.Drawing.Point(326, 344);
            this.Cb_Modes_Remote2.Name = "Cb_Modes_Remote2";
            this.Cb_Modes_Remote2.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote2.TabIndex = 41;
            this.Cb_Modes_Remote2.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote2_SelectedIndexChanged);
            // 
            // Tb_Rem3_Step
            // 
            this.Tb_Rem3_Step.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem3_Step.Name = "Tb_Rem3_Step";
            this.Tb_Rem3_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_Step.TabIndex = 42;
            this.Tb_Rem3_Step.Enter += new System.EventHandler(this.Tb_Rem3_Step_Enter);
            this.Tb_Rem3_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Step_KeyDown);
            this.Tb_Rem3_Step.Leave += new System.EventHandler(this.Tb_Rem3_Step_Leave);
            // 
            // Tb_Rem3_Min
            // 
            this.Tb_Rem3_Min.Location = new System.Drawing.Point(166, 6);
            this.Tb_Rem3_Min.Name = "Tb_Rem3_Min";
            this.Tb_Rem3_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_Min.TabIndex = 43;
            this.Tb_Rem3_Min.Enter += new System.EventHandler(this.Tb_Rem3_Min_Enter);
            this.Tb_Rem3_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Min_KeyDown);
            this.Tb_Rem3_Min.Leave += new System.EventHandler(this.Tb_Rem3_Min_Leave);
            // 
            // Tb_Rem3_Max
            // 
            this.Tb_Rem3_Max.Location = new System.Drawing.Point(326, 6);
            this.Tb_Rem3_Max.Name = "Tb_Rem3_Max";
            this.Tb_Rem3_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_Max.TabIndex = 44;
            this.Tb_Rem3_Max.Enter += new System.EventHandler(this.Tb_Rem3_Max_Enter);
            this.Tb_Rem3_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Max_KeyDown);
            this.Tb_Rem3_Max.Leave += new System.EventHandler(this.Tb_Rem3_Max_Leave);
            // 
            // display_Remote3
            // 
            this.display_Remote3.Location = new System.Drawing.Point(486, 6);
            this.display_Remote3.Name = "display_Remote3";
            this.display_Remote3.Size = new System.Drawing.Size(150, 80);
            this.display_Remote3.TabIndex = 45;
            this.display_Remote3.SymbolRegisterChange += new System.EventHandler(this.display_Remote3_SymbolRegisterChange);
            // 
            // Cb_Modes_Remote3
            // 
            this.Cb_Modes_Remote3.FormattingEnabled = true;
            this.Cb_Modes_Remote3.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote3.Location = new System.Drawing.Point(486, 344);
            this.Cb_Modes_Remote3.Name = "Cb_Modes_Remote3";
            this.Cb_Modes_Remote3.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote3.TabIndex = 46;
            this.Cb_Modes_Remote3.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote3_SelectedIndexChanged);
            // 
            // Tb_Rem3_Value
            // 
            this.Tb_Rem3_Value.Location = new System.Drawing.Point(6, 92);
            this.Tb_Rem3_Value.Name = "Tb_Rem3_Value";
            this.Tb_Rem3_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_Value.TabIndex = 47;
            this.Tb_Rem3_Value.Enter += new System.EventHandler(this.Tb_Rem3_Value_Enter);
            this.Tb_Rem3_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Value_KeyDown);
            this.Tb_Rem3_Value.Leave += new System.EventHandler(this.Tb_Rem3_Value_Leave);
            // 
            // Tb_Rem3_ShowPlace
            // 
            this.Tb_Rem3_ShowPlace.Location = new System.Drawing.Point(166, 92);
            this.Tb_Rem3_ShowPlace.Name = "Tb_Rem3_ShowPlace";
            this.Tb_Rem3_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_ShowPlace.TabIndex = 48;
            this.Tb_Rem3_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem3_ShowPlace_Enter);
            this.Tb_Rem3_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_ShowPlace_KeyDown);
            this.Tb_Rem3_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem3_ShowPlace_Leave);
            // 
            // Tb_Rem3_SetPlace
            // 
            this.Tb_Rem3_SetPlace.Location = new System.Drawing.Point(326, 92);
            this.Tb_Rem3_SetPlace.Name = "Tb_Rem3_SetPlace";
            this.Tb_Rem3_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_SetPlace.TabIndex = 49;
            this.Tb_Rem3_SetPlace.Enter += new System.EventHandler(this.Tb_Rem3_SetPlace_Enter);
            this.Tb_Rem3_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_SetPlace_KeyDown);
            this.Tb_Rem3_SetPlace.Leave += new System.EventHandler(this.Tb_Rem3_SetPlace_Leave);
            // 
            // Tb_CO2_CO2corr
            // 
            this.Tb_CO2_CO2corr.Location = new System.Drawing.Point(6, 6);
            this.Tb_CO2_CO2corr.Name = "Tb_CO2_CO2corr";
            this.Tb_CO2_CO2corr.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_CO2corr.TabIndex = 50;
            this.Tb_CO2_CO2corr.Enter += new System.EventHandler(this.Tb_CO2_CO2corr_Enter);
            this.Tb_CO2_CO2corr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_CO2corr_KeyDown);
            this.Tb_CO2_CO2corr.Leave += new System.EventHandler(this.Tb_CO2_CO2corr_Leave);
            // 
            // Tb_CO2_CO2set
            // 
            this.Tb_CO2_CO2set.Location = new System.Drawing.Point(166, 6);
            this.Tb_CO2_CO2set.Name = "Tb_CO2_CO2set";
            this.Tb_CO2_CO2set.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_CO2set.TabIndex = 51;
            this.Tb_CO2_CO2set.Enter += new System.EventHandler(this.Tb_CO2_CO2set_Enter);
            this.Tb_CO2_CO2set.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_CO2set_KeyDown);
            this.Tb_CO2_CO2set.Leave += new System.EventHandler(this.Tb_CO2_CO2set_Leave);
            // 
            // Cb_CO2_OperationMode
            // 
            this.Cb_CO2_OperationMode.FormattingEnabled = true;
            this.Cb_CO2_OperationMode.Items.AddRange(new object[] {
            "%",
            "ppm"});
            this.Cb_CO2_OperationMode.Location = new System.Drawing.Point(326, 6);
            this.Cb_CO2_OperationMode.Name = "Cb_CO2_OperationMode";
            this.Cb_CO2_OperationMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_CO2_OperationMode.TabIndex = 52;
            this.Cb_CO2_OperationMode.SelectedIndexChanged += new System.EventHandler(this.Cb_CO2_OperationMode_SelectedIndexChanged);
            // 
            // Tb_CO2_CO2Hysteresis
            // 
            this.Tb_CO2_CO2Hysteresis.Location = new System.Drawing.Point(486, 6);
            this.Tb_CO2_CO2Hysteresis.Name = "Tb_CO2_CO2Hysteresis";
            this.Tb_CO2_CO2Hysteresis.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_CO2Hysteresis.TabIndex = 53;
            this.Tb_CO2_CO2Hysteresis.Enter += new System.EventHandler(this.Tb_CO2_CO2Hysteresis_Enter);
            this.Tb_CO2_CO2Hysteresis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_CO2Hysteresis_KeyDown);
            this.Tb_CO2_CO2Hysteresis.Leave += new System.EventHandler(this.Tb_CO2_CO2Hysteresis_Leave);
            // 
            // Cb_CO2_DO1settings
            // 
            this.Cb_CO2_DO1settings.FormattingEnabled = true;
            this.Cb_CO2_DO1settings.Items.AddRange(new object[] {
            "Remote",
            "CO2stat",
            "Thermostat",
            "Hygrostat"});
            this.Cb_CO2_DO1settings.Location = new System.Drawing.Point(646, 6);
            this.Cb_CO2_DO1settings.Name = "Cb_CO2_DO1settings";
            this.Cb_CO2_DO1settings.Size = new System.Drawing.Size(150, 20);
            this.Cb_CO2_DO1settings.TabIndex = 54;
            this.Cb_CO2_DO1settings.SelectedIndexChanged += new System.EventHandler(this.Cb_CO2_DO1settings_SelectedIndexChanged);
            // 
            // Tb_CO2_CO2calib
            // 
            this.Tb_CO2_CO2calib.Location = new System.Drawing.Point(6, 32);
            this.Tb_CO2_CO2calib.Name = "Tb_CO2_CO2calib";
            this.Tb_CO2_CO2calib.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_CO2calib.TabIndex = 55;
            // 
            // Tb_CO2_CO2usercorr
            // 
            this.Tb_CO2_CO2usercorr.Location = new System.Drawing.Point(166, 32);
            this.Tb_CO2_CO2usercorr.Name = "Tb_CO2_CO2usercorr";
            this.Tb_CO2_CO2usercorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_CO2usercorr.TabIndex = 56;
            this.Tb_CO2_CO2usercorr.Enter += new System.EventHandler(this.Tb_CO2_CO2usercorr_Enter);
            this.Tb_CO2_CO2usercorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_CO2usercorr_KeyDown);
            this.Tb_CO2_CO2usercorr.Leave += new System.EventHandler(this.Tb_CO2_CO2usercorr_Leave);
            // 
            // Tb_CO2_ActualCO2ppm
            // 
            this.Tb_CO2_ActualCO2ppm.Location = new System.Drawing.Point(326, 32);
            this.Tb_CO2_ActualCO2ppm.Name = "Tb_CO2_ActualCO2ppm";
            this.Tb_CO2_ActualCO2ppm.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_ActualCO2ppm.TabIndex = 57;
            // 
            // Tb_CO2_ActualCO2percent
            // 
            this.Tb_CO2_ActualCO2percent.Location = new System.Drawing.Point(486, 32);
            this.Tb_CO2_ActualCO2percent.Name = "Tb_CO2_ActualCO2percent";
            this.Tb_CO2_ActualCO2percent.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_ActualCO2percent.TabIndex = 58;
            // 
            // GbCO2
            // 
            this.GbCO2.Location = new System.Drawing.Point(646, 32);
            this.GbCO2.Name = "GbCO2";
            this.GbCO2.Size = new System.Drawing.Size(150, 80);
            this.GbCO2.TabIndex = 59;
            this.GbCO2.Text = "GbCO2";
            // 
            // Tb_CO2_0percentCO2
            // 
            this.Tb_CO2_0percentCO2.Location = new System.Drawing.Point(6, 118);
            this.Tb_CO2_0percentCO2.Name = "Tb_CO2_0percentCO2";
            this.Tb_CO2_0percentCO2.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_0percentCO2.TabIndex = 60;
            this.Tb_CO2_0percentCO2.Enter += new System.EventHandler(this.Tb_CO2_0percentCO2_Enter);
            this.Tb_CO2_0percentCO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_0percentCO2_KeyDown);
            this.Tb_CO2_0percentCO2.Leave += new System.EventHandler(this.Tb_CO2_0percentCO2_Leave);
            // 
            // Tb_CO2_100percentCO2
            // 
            this.Tb_CO2_100percentCO2.Location = new System.Drawing.Point(166, 118);
            this.Tb_CO2_100percentCO2.Name = "Tb_CO2_100percentCO2";
            this.Tb_CO2_100percentCO2.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_100percentCO2.TabIndex = 61;
            this.Tb_CO2_100percentCO2.Enter += new System.EventHandler(this.Tb_CO2_100percentCO2_Enter);
            this.Tb_CO2_100percentCO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_100percentCO2_KeyDown);
            this.Tb_CO2_100percentCO2.Leave += new System.EventHandler(this.Tb_CO2_100percentCO2_Leave);
            // 
            // Rb_TPG_Off
            // 
            this.Rb_TPG_Off.Location = new System.Drawing.Point(6, 6);
            this.Rb_TPG_Off.Name = "Rb_TPG_Off";
            this.Rb_TPG_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_TPG_Off.TabIndex = 62;
            this.Rb_TPG_Off.Text = "Rb_TPG_Off";
            this.Rb_TPG_Off.CheckedChanged += new System.EventHandler(this.Rb_TPG_Off_CheckedChanged);
            // 
            // Rb_TPG_Presence
            // 
            this.Rb_TPG_Presence.Location = new System.Drawing.Point(166, 6);
            this.Rb_TPG_Presence.Name = "Rb_TPG_Presence";
            this.Rb_TPG_Presence.Size = new System.Drawing.Size(150, 20);
            this.Rb_TPG_Presence.TabIndex = 63;
            this.Rb_TPG_Presence.Text = "Rb_TPG_Presence";
            this.Rb_TPG_Presence.CheckedChanged += new System.EventHandler(this.Rb_TPG_Presence_CheckedChanged);
            // 
            // Rb_TPG_DayNight
            // 
            this.Rb_TPG_DayNight.Location = new System.Drawing.Point(326, 6);
            this.Rb_TPG_DayNight.Name = "Rb_TPG_DayNight";
            this.Rb_TPG_DayNight.Size = new System.Drawing.Size(150, 20);
            this.Rb_TPG_DayNight.TabIndex = 64;
            this.Rb_TPG_DayNight.Text = "Rb_TPG_DayNight";
            this.Rb_TPG_DayNight.CheckedChanged += new System.EventHandler(this.Rb_TPG_DayNight_CheckedChanged);
            // 
            // Rb_TPG_Analog
            // 
            this.Rb_TPG_Analog.Location = new System.Drawing.Point(486, 6);
            this.Rb_TPG_Analog.Name = "Rb_TPG_Analog";
            this.Rb_TPG_Analog.Size = new System.Drawing.Size(150, 20);
            this.Rb_TPG_Analog.TabIndex = 65;
            this.Rb_TPG_Analog.Text = "Rb_TPG_Analog";
            this.Rb_TPG_Analog.CheckedChanged += new System.EventHandler(this.Rb_TPG_Analog_CheckedChanged);
            // 
            // Tb_TPG_MinTime
            // 
            this.Tb_TPG_MinTime.Location = new System.Drawing.Point(646, 6);
            this.Tb_TPG_MinTime.Name = "Tb_TPG_MinTime";
            this.Tb_TPG_MinTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_TPG_MinTime.TabIndex = 66;
            this.Tb_TPG_MinTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGMinTime_KeyDown);
            this.Tb_TPG_MinTime.Leave += new System.EventHandler(this.TbTPGMinTime_Leave);
            this.Tb_TPG_MinTime.Enter += new System.EventHandler(this.TbTPGMinTime_Enter);
            // 
            // Tb_TPG_MaxTime
            // 
            this.Tb_TPG_MaxTime.Location = new System.Drawing.Point(6, 32);
            this.Tb_TPG_MaxTime.Name = "Tb_TPG_MaxTime";
            this.Tb_TPG_MaxTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_TPG_MaxTime.TabIndex = 67;
            this.Tb_TPG_MaxTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGMaxTime_KeyDown);
            this.Tb_TPG_MaxTime.Leave += new System.EventHandler(this.TbTPGMaxTime_Leave);
            this.Tb_TPG_MaxTime.Enter += new System.EventHandler(this.TbTPGMaxTime_Enter);
            // 
            // Tb_TPG_TimeStep
            // 
            this.Tb_TPG_TimeStep.Location = new System.Drawing.Point(166, 32);
            this.Tb_TPG_TimeStep.Name = "Tb_TPG_TimeStep";
            this.Tb_TPG_TimeStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_TPG_TimeStep.TabIndex = 68;
            this.Tb_TPG_TimeStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGTimeStep_KeyDown);
            this.Tb_TPG_TimeStep.Leave += new System.EventHandler(this.TbTPGTimeStep_Leave);
            this.Tb_TPG_TimeStep.Enter += new System.EventHandler(this.TbTPGTimeStep_Enter);
            // 
            // Tb_TPG_TimeDecPlaces
            // 
            this.Tb_TPG_TimeDecPlaces.Location = new System.Drawing.Point(326, 32);
            this.Tb_TPG_TimeDecPlaces.Name = "Tb_TPG_TimeDecPlaces";
            this.Tb_TPG_TimeDecPlaces.Size = new System.Drawing.Size(150, 20);
            this.Tb_TPG_TimeDecPlaces.TabIndex = 69;
            this.Tb_TPG_TimeDecPlaces.Leave += new System.EventHandler(this.TbTPGTimeDecPlaces_Leave);
            this.Tb_TPG_TimeDecPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGTimeDecPlaces_KeyDown);
            this.Tb_TPG_TimeDecPlaces.Enter += new System.EventHandler(this.TbTPGTimeDecPlaces_Enter);
            // 
            // TPG_Step_Minutes
            // 
            this.TPG_Step_Minutes.Location = new System.Drawing.Point(486, 32);
            this.TPG_Step_Minutes.Name = "TPG_Step_Minutes";
            this.TPG_Step_Minutes.Size = new System.Drawing.Size(150, 20);
            this.TPG_Step_Minutes.TabIndex = 70;
            this.TPG_Step_Minutes.Text = "TPG_Step_Minutes";
            this.TPG_Step_Minutes.AutoSize = true;
            this.TPG_Step_Minutes.Enter += new System.EventHandler(this.TPG_Step_Minutes_Enter);
            this.TPG_Step_Minutes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TPG_Step_Minutes_KeyDown);
            this.TPG_Step_Minutes.Leave += new System.EventHandler(this.TPG_Step_Minutes_Leave);
            // 
            // Cb_Backlight_Mode
            // 
            this.Cb_Backlight_Mode.FormattingEnabled = true;
            this.Cb_Backlight_Mode.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.Cb_Backlight_Mode.Location = new System.Drawing.Point(6, 6);
            this.Cb_Backlight_Mode.Name = "Cb_Backlight_Mode";
            this.Cb_Backlight_Mode.Size = new System.Drawing.Size(150, 20);
            this.Cb_Backlight_Mode.TabIndex = 71;
            this.Cb_Backlight_Mode.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Mode_SelectedIndexChanged);
            // 
            // Cb_Backlight_LCD
            // 
            this.Cb_Backlight_LCD.FormattingEnabled = true;
            this.Cb_Backlight_LCD.Items.AddRange(new object[] {
            "Manual low",
            "Manual high"});
            this.Cb_Backlight_LCD.Location = new System.Drawing.Point(166, 6);
            this.Cb_Backlight_LCD.Name = "Cb_Backlight_LCD";
            this.Cb_Backlight_LCD.Size = new System.Drawing.Size(150, 20);
            this.Cb_Backlight_LCD.TabIndex = 72;
            this.Cb_Backlight_LCD.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_LCD_SelectedIndexChanged);
            // 
            // Cb_Backlight_Knob
            // 
            this.Cb_Backlight_Knob.FormattingEnabled = true;
            this.Cb_Backlight_Knob.Items.AddRange(new object[] {
            "Manual low",
            "Manual high"});
            this.Cb_Backlight_Knob.Location = new System.Drawing.Point(326, 6);
            this.Cb_Backlight_Knob.Name = "Cb_Backlight_Knob";
            this.Cb_Backlight_Knob.Size = new System.Drawing.Size(150, 20);
            this.Cb_Backlight_Knob.TabIndex = 73;
            this.Cb_Backlight_Knob.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Knob_SelectedIndexChanged);
            // 
            // Tb_Backlight_LCDIntensityHight
            // 
            this.Tb_Backlight_LCDIntensityHight.Location = new System.Drawing.Point(486, 6);
            this.Tb_Backlight_LCDIntensityHight.Name = "Tb_Backlight_LCDIntensityHight";
            this.Tb_Backlight_LCDIntensityHight.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_LCDIntensityHight.TabIndex = 74;
            this.Tb_Backlight_LCDIntensityHight.Enter += new System.EventHandler(this.Tb_Backlight_LCDIntensityHight_Enter);
            this.Tb_Backlight_LCDIntensityHight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDIntensityHight_KeyDown);
            this.Tb_Backlight_LCDIntensityHight.Leave += new System.EventHandler(this.Tb_Backlight_LCDIntensityHight_Leave);
            // 
            // Tb_Backlight_LCDIntensityLow
            // 
            this.Tb_Backlight_LCDIntensityLow.Location = new System.Drawing.Point(646, 6);
            this.Tb_Backlight_LCDIntensityLow.Name = "Tb_Backlight_LCDIntensityLow";
            this.Tb_Backlight_LCDIntensityLow.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_LCDIntensityLow.TabIndex = 75;
            this.Tb_Backlight_LCDIntensityLow.Enter += new System.EventHandler(this.Tb_Backlight_LCDIntensityLow_Enter);
            this.Tb_Backlight_LCDIntensityLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDIntensityLow_KeyDown);
            this.Tb_Backlight_LCDIntensityLow.Leave += new System.EventHandler(this.Tb_Backlight_LCDIntensityLow_Leave);
            // 
            // Tb_Backlight_LCDAfterglow
            // 
            this.Tb_Backlight_LCDAfterglow.Location = new System.Drawing.Point(6, 32);
            this.Tb_Backlight_LCDAfterglow.Name = "Tb_Backlight_LCDAfterglow";
            this.Tb_Backlight_LCDAfterglow.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_LCDAfterglow.TabIndex = 76;
            this.Tb_Backlight_LCDAfterglow.Enter += new System.EventHandler(this.Tb_Backlight_LCDAfterglow_Enter);
            this.Tb_Backlight_LCDAfterglow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDAfterglow_KeyDown);
            this.Tb_Backlight_LCDAfterglow.Leave += new System.EventHandler(this.Tb_Backlight_LCDAfterglow_Leave);
            // 
            // Tb_Backlight_KNOBIntensityHight
            // 
            this.Tb_Backlight_KNOBIntensityHight.Location = new System.Drawing.Point(166, 32);
            this.Tb_Backlight_KNOBIntensityHight.Name = "Tb_Backlight_KNOBIntensityHight";
            this.Tb_Backlight_KNOBIntensityHight.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_KNOBIntensityHight.TabIndex = 77;
            this.Tb_Backlight_KNOBIntensityHight.Enter += new System.EventHandler(this.Tb_Backlight_KNOBIntensityHight_Enter);
            this.Tb_Backlight_KNOBIntensityHight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBIntensityHight_KeyDown);
            this.Tb_Backlight_KNOBIntensityHight.Leave += new System.EventHandler(this.Tb_Backlight_KNOBIntensityHight_Leave);
            // 
            // Tb_Backlight_KNOBIntensityLow
            // 
            this.Tb_Backlight_KNOBIntensityLow.Location = new System.Drawing.Point(326, 32);
            this.Tb_Backlight_KNOBIntensityLow.Name = "Tb_Backlight_KNOBIntensityLow";
            this.Tb_Backlight_KNOBIntensityLow.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_KNOBIntensityLow.TabIndex = 78;
            this.Tb_Backlight_KNOBIntensityLow.Enter += new System.EventHandler(this.Tb_Backlight_KNOBIntensityLow_Enter);
            this.Tb_Backlight_KNOBIntensityLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBIntensityLow_KeyDown);
            this.Tb_Backlight_KNOBIntensityLow.Leave += new System.EventHandler(this.Tb_Backlight_KNOBIntensityLow_Leave);
            // 
            // Tb_Backlight_KNOBAfterglow
            // 
            this.Tb_Backlight_KNOBAfterglow.Location = new System.Drawing.Point(486, 32);
            this.Tb_Backlight_KNOBAfterglow.Name = "Tb_Backlight_KNOBAfterglow";
            this.Tb_Backlight_KNOBAfterglow.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_KNOBAfterglow.TabIndex = 79;
            this.Tb_Backlight_KNOBAfterglow.Enter += new System.EventHandler(this.Tb_Backlight_KNOBAfterglow_Enter);
            this.Tb_Backlight_KNOBAfterglow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBAfterglow_KeyDown);
            this.Tb_Backlight_KNOBAfterglow.Leave += new System.EventHandler(this.Tb_Backlight_KNOBAfterglow_Leave);
            // 
            // Cb_Backlight_Afterglow
            // 
            this.Cb_Backlight_Afterglow.FormattingEnabled = true;
            this.Cb_Backlight_Afterglow.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.Cb_Backlight_Afterglow.Location = new System.Drawing.Point(646, 32);
            this.Cb_Backlight_Afterglow.Name = "Cb_Backlight_Afterglow";
            this.Cb_Backlight_Afterglow.Size = new System.Drawing.Size(150, 20);
            this.Cb_Backlight_Afterglow.TabIndex = 80;
            this.Cb_Backlight_Afterglow.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Afterglow_SelectedIndexChanged);
            // 
            // TbAIExternalTempCorr
            // 
            this.TbAIExternalTempCorr.Location = new System.Drawing.Point(6, 6);
            this.TbAIExternalTempCorr.Name = "TbAIExternalTempCorr";
            this.TbAIExternalTempCorr.Size = new System.Drawing.Size(150, 20);
            this.TbAIExternalTempCorr.TabIndex = 81;
            this.TbAIExternalTempCorr.Enter += new System.EventHandler(this.TbAIExternalTempCorr_Enter);
            this.TbAIExternalTempCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbAIExternalTempCorr_KeyDown);
            this.TbAIExternalTempCorr.Leave += new System.EventHandler(this.TbAIExternalTempCorr_Leave);
            // 
            // GbAI
            // 
            this.GbAI.Location = new System.Drawing.Point(166, 6);
            this.GbAI.Name = "GbAI";
            this.GbAI.Size = new System.Drawing.Size(150, 80);
            this.GbAI.TabIndex = 82;
            this.GbAI.Text = "GbAI";
            // 
            // Chb_Settings_ShowMode_AItemp
            // 
            this.Chb_Settings_ShowMode_AItemp.Location = new System.Drawing.Point(6, 6);
            this.Chb_Settings_ShowMode_AItemp.Name = "Chb_Settings_ShowMode_AItemp";
            this.Chb_Settings_ShowMode_AItemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_AItemp.TabIndex = 83;
            this.Chb_Settings_ShowMode_AItemp.Text = "Chb_Settings_ShowMode_AItemp";
            this.Chb_Settings_ShowMode_AItemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_AItemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Rn1h
            // 
            this.Chb_Settings_ShowMode_Rn1h.Location = new System.Drawing.Point(166, 6);
            this.Chb_Settings_ShowMode_Rn1h.Name = "Chb_Settings_ShowMode_Rn1h";
            this.Chb_Settings_ShowMode_Rn1h.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Rn1h.TabIndex = 84;
            this.Chb_Settings_ShowMode_Rn1h.Text = "Chb_Settings_ShowMode_Rn1h";
            this.Chb_Settings_ShowMode_Rn1h.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Rn1h_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Rn24h
            // 
            this.Chb_Settings_ShowMode_Rn24h.Location = new System.Drawing.Point(326, 6);
            this.Chb_Settings_ShowMode_Rn24h.Name = "Chb_Settings_ShowMode_Rn24h";
            this.Chb_Settings_ShowMode_Rn24h.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Rn24h.TabIndex = 85;
            this.Chb_Settings_ShowMode_Rn24h.Text = "Chb_Settings_ShowMode_Rn24h";
            this.Chb_Settings_ShowMode_Rn24h.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Rn24h_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Rn7d
            // 
            this.Chb_Settings_ShowMode_Rn7d.Location = new System.Drawing.Point(486, 6);
            this.Chb_Settings_ShowMode_Rn7d.Name = "Chb_Settings_ShowMode_Rn7d";
            this.Chb_Settings_ShowMode_Rn7d.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Rn7d.TabIndex = 86;
            this.Chb_Settings_ShowMode_Rn7d.Text = "Chb_Settings_ShowMode_Rn7d";
            this.Chb_Settings_ShowMode_Rn7d.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Rn7d_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Rn28d
            // 
            this.Chb_Settings_ShowMode_Rn28d.Location = new System.Drawing.Point(646, 6);
            this.Chb_Settings_ShowMode_Rn28d.Name = "Chb_Settings_ShowMode_Rn28d";
            this.Chb_Settings_ShowMode_Rn28d.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Rn28d.TabIndex = 87;
            this.Chb_Settings_ShowMode_Rn28d.Text = "Chb_Settings_ShowMode_Rn28d";
            this.Chb_Settings_ShowMode_Rn28d.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Rn28d_CheckedChanged);
            // 
            // Cb_Settings_SerialPort_Parity
            // 
            this.Cb_Settings_SerialPort_Parity.FormattingEnabled = true;
            this.Cb_Settings_SerialPort_Parity.Items.AddRange(new object[] {
            "Even",
            "Odd",
            "None"});
            this.Cb_Settings_SerialPort_Parity.Location = new System.Drawing.Point(6, 32);
            this.Cb_Settings_SerialPort_Parity.Name = "Cb_Settings_SerialPort_Parity";
            this.Cb_Settings_SerialPort_Parity.Size = new System.Drawing.Size(150, 20);
            this.Cb_Settings_SerialPort_Parity.TabIndex = 88;
            this.Cb_Settings_SerialPort_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_SerialPort_Parity_SelectedIndexChanged);
            // 
            // Cb_Settings_SerialPort__StopBits
            // 
            this.Cb_Settings_SerialPort__StopBits.FormattingEnabled = true;
            this.Cb_Settings_SerialPort__StopBits.Items.AddRange(new object[] {
            "Two",
            "One"});
            this.Cb_Settings_SerialPort__StopBits.Location = new System.Drawing.Point(166, 32);
            this.Cb_Settings_SerialPort__StopBits.Name = "Cb_Settings_SerialPort__StopBits";
            this.Cb_Settings_SerialPort__StopBits.Size = new System.Drawing.Size(150, 20);
            this.Cb_Settings_SerialPort__StopBits.TabIndex = 89;
            this.Cb_Settings_SerialPort__StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_SerialPort__StopBits_SelectedIndexChanged);
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(326, 32);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 90;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(486, 32);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 91;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(646, 32);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 92;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(6, 58);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 93;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(166, 58);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 94;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(326, 58);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 95;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(486, 58);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 96;
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.FormattingEnabled = true;
            this.CbSynchronizeDay.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.CbSynchronizeDay.Location = new System.Drawing.Point(646, 58);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 97;
            // 
            // Tb_Settings_ShowTime
            // 
            this.Tb_Settings_ShowTime.Location = new System.Drawing.Point(6, 84);
            this.Tb_Settings_ShowTime.Name = "Tb_Settings_ShowTime";
            this.Tb_Settings_ShowTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_Settings_ShowTime.TabIndex = 98;
            this.Tb_Settings_ShowTime.Enter += new System.EventHandler(this.Tb_Settings_ShowTime_Enter);
            this.Tb_Settings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_ShowTime_KeyDown);
            this.Tb_Settings_ShowTime.Leave += new System.EventHandler(this.Tb_Settings_ShowTime_Leave);
            // 
            // Chb_Settings_ShowMode_Temperature
            // 
            this.Chb_Settings_ShowMode_Temperature.Location = new System.Drawing.Point(166, 84);
            this.Chb_Settings_ShowMode_Temperature.Name = "Chb_Settings_ShowMode_Temperature";
            this.Chb_Settings_ShowMode_Temperature.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Temperature.TabIndex = 99;
            this.Chb_Settings_ShowMode_Temperature.Text = "Chb_Settings_ShowMode_Temperature";
            this.Chb_Settings_ShowMode_Temperature.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Temperature_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Humidity
            // 
            this.Chb_Settings_ShowMode_Humidity.Location = new System.Drawing.Point(326, 84);
            this.Chb_Settings_ShowMode_Humidity.Name = "Chb_Settings_ShowMode_Humidity";
            this.Chb_Settings_ShowMode_Humidity.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Humidity.TabIndex = 100;
            this.Chb_Settings_ShowMode_Humidity.Text = "Chb_Settings_ShowMode_Humidity";
            this.Chb_Settings_ShowMode_Humidity.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Humidity_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Time
            // 
            this.Chb_Settings_ShowMode_Time.Location = new System.Drawing.Point(486, 84);
            this.Chb_Settings_ShowMode_Time.Name = "Chb_Settings_ShowMode_Time";
            this.Chb_Settings_ShowMode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Time.TabIndex = 101;
            this.Chb_Settings_ShowMode_Time.Text = "Chb_Settings_ShowMode_Time";
            this.Chb_Settings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_DayTemp
            // 
            this.Chb_Settings_ShowMode_DayTemp.Location = new System.Drawing.Point(646, 84);
            this.Chb_Settings_ShowMode_DayTemp.Name = "Chb_Settings_ShowMode_DayTemp";
            this.Chb_Settings_ShowMode_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_DayTemp.TabIndex = 102;
            this.Chb_Settings_ShowMode_DayTemp.Text = "Chb_Settings_ShowMode_DayTemp";
            this.Chb_Settings_ShowMode_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_DayTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_NightTemp
            // 
            this.Chb_Settings_ShowMode_NightTemp.Location = new System.Drawing.Point(6, 110);
            this.Chb_Settings_ShowMode_NightTemp.Name = "Chb_Settings_ShowMode_NightTemp";
            this.Chb_Settings_ShowMode_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_NightTemp.TabIndex = 103;
            this.Chb_Settings_ShowMode_NightTemp.Text = "Chb_Settings_ShowMode_NightTemp";
            this.Chb_Settings_ShowMode_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_NightTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_OutsideTemp
            // 
            this.Chb_Settings_ShowMode_OutsideTemp.Location = new System.Drawing.Point(166, 110);
            this.Chb_Settings_ShowMode_OutsideTemp.Name = "Chb_Settings_ShowMode_OutsideTemp";
            this.Chb_Settings_ShowMode_OutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_OutsideTemp.TabIndex = 104;
            this.Chb_Settings_ShowMode_OutsideTemp.Text = "Chb_Settings_ShowMode_OutsideTemp";
            this.Chb_Settings_ShowMode_OutsideTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_OutsideTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_DHWTemp
            // 
            this.Chb_Settings_ShowMode_DHWTemp.Location = new System.Drawing.Point(326, 110);
            this.Chb_Settings_ShowMode_DHWTemp.Name = "Chb_Settings_ShowMode_DHWTemp";
            this.Chb_Settings_ShowMode_DHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_DHWTemp.TabIndex = 105;
            this.Chb_Settings_ShowMode_DHWTemp.Text = "Chb_Settings_ShowMode_DHWTemp";
            this.Chb_Settings_ShowMode_DHWTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_DHWTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_HeatingCurve
            // 
            this.Chb_Settings_ShowMode_HeatingCurve.Location = new System.Drawing.Point(486, 110);
            this.Chb_Settings_ShowMode_HeatingCurve.Name = "Chb_Settings_ShowMode_HeatingCurve";
            this.Chb_Settings_ShowMode_HeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_HeatingCurve.TabIndex = 106;
            this.Chb_Settings_ShowMode_HeatingCurve.Text = "Chb_Settings_ShowMode_HeatingCurve";
            this.Chb_Settings_ShowMode_HeatingCurve.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_HeatingCurve_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote0
            // 
            this.Chb_Settings_ShowMode_Remote0.Location = new System.Drawing.Point(646, 110);
            this.Chb_Settings_ShowMode_Remote0.Name = "Chb_Settings_ShowMode_Remote0";
            this.Chb_Settings_ShowMode_Remote0.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote0.TabIndex = 107;
            this.Chb_Settings_ShowMode_Remote0.Text = "Chb_Settings_ShowMode_Remote0";
            this.Chb_Settings_ShowMode_Remote0.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote0_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote1
            // 
            this.Chb_Settings_ShowMode_Remote1.Location = new System.Drawing.Point(6, 136);
            this.Chb_Settings_ShowMode_Remote1.Name = "Chb_Settings_ShowMode_Remote1";
            this.Chb_Settings_ShowMode_Remote1.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote1.TabIndex = 108;
            this.Chb_Settings_ShowMode_Remote1.Text = "Chb_Settings_ShowMode_Remote1";
            this.Chb_Settings_ShowMode_Remote1.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote1_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote2
            // 
            this.Chb_Settings_ShowMode_Remote2.Location = new System.Drawing.Point(166, 136);
            this.Chb_Settings_ShowMode_Remote2.Name = "Chb_Settings_ShowMode_Remote2";
            this.Chb_Settings_ShowMode_Remote2.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote2.TabIndex = 109;
            this.Chb_Settings_ShowMode_Remote2.Text = "Chb_Settings_ShowMode_Remote2";
            this.Chb_Settings_ShowMode_Remote2.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote2_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote3
            // 
            this.Chb_Settings_ShowMode_Remote3.Location = new System.Drawing.Point(326, 136);
            this.Chb_Settings_ShowMode_Remote3.Name = "Chb_Settings_ShowMode_Remote3";
            this.Chb_Settings_ShowMode_Remote3.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote3.TabIndex = 110;
            this.Chb_Settings_ShowMode_Remote3.Text = "Chb_Settings_ShowMode_Remote3";
            this.Chb_Settings_ShowMode_Remote3.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote3_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote4
            // 
            this.Chb_Settings_ShowMode_Remote4.Location = new System.Drawing.Point(486, 136);
            this.Chb_Settings_ShowMode_Remote4.Name = "Chb_Settings_ShowMode_Remote4";
            this.Chb_Settings_ShowMode_Remote4.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote4.TabIndex = 111;
            this.Chb_Settings_ShowMode_Remote4.Text = "Chb_Settings_ShowMode_Remote4";
            this.Chb_Settings_ShowMode_Remote4.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote4_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_TPO
            // 
            this.Chb_Settings_ShowMode_TPO.Location = new System.Drawing.Point(646, 136);
            this.Chb_Settings_ShowMode_TPO.Name = "Chb_Settings_ShowMode_TPO";
            this.Chb_Settings_ShowMode_TPO.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_TPO.TabIndex = 112;
            this.Chb_Settings_ShowMode_TPO.Text = "Chb_Settings_ShowMode_TPO";
            this.Chb_Settings_ShowMode_TPO.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_TPO_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_CO2
            // 
            this.Chb_Settings_ShowMode_CO2.Location = new System.Drawing.Point(6, 162);
            this.Chb_Settings_ShowMode_CO2.Name = "Chb_Settings_ShowMode_CO2";
            this.Chb_Settings_ShowMode_CO2.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_CO2.TabIndex = 113;
            this.Chb_Settings_ShowMode_CO2.Text = "Chb_Settings_ShowMode_CO2";
            this.Chb_Settings_ShowMode_CO2.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_CO2_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_SetTemp
            // 
            this.Chb_Settings_ShowMode_SetTemp.Location = new System.Drawing.Point(166, 162);
            this.Chb_Settings_ShowMode_SetTemp.Name = "Chb_Settings_ShowMode_SetTemp";
            this.Chb_Settings_ShowMode_SetTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_SetTemp.TabIndex = 114;
            this.Chb_Settings_ShowMode_SetTemp.Text = "Chb_Settings_ShowMode_SetTemp";
            this.Chb_Settings_ShowMode_SetTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_SetTemp_CheckedChanged);
            // 
            // Chb_Settings_KnobSettings_InstantEdit
            // 
            this.Chb_Settings_KnobSettings_InstantEdit.Location = new System.Drawing.Point(326, 162);
            this.Chb_Settings_KnobSettings_InstantEdit.Name = "Chb_Settings_KnobSettings_InstantEdit";
            this.Chb_Settings_KnobSettings_InstantEdit.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_KnobSettings_InstantEdit.TabIndex = 115;
            this.Chb_Settings_KnobSettings_InstantEdit.SelectedIndexChanged += new System.EventHandler(this.Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged);
            // 
            // Chb_Settings_KnobSettings_LongEdit
            // 
            this.Chb_Settings_KnobSettings_LongEdit.Location = new System.Drawing.Point(486, 162);
            this.Chb_Settings_KnobSettings_LongEdit.Name = "Chb_Settings_KnobSettings_LongEdit";
            this.Chb_Settings_KnobSettings_LongEdit.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_KnobSettings_LongEdit.TabIndex = 116;
            this.Chb_Settings_KnobSettings_LongEdit.SelectedIndexChanged += new System.EventHandler(this.Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged);
            // 
            // Tb_Settings_EditReturnTime
            // 
            this.Tb_Settings_EditReturnTime.Location = new System.Drawing.Point(646, 162);
            this.Tb_Settings_EditReturnTime.Name = "Tb_Settings_EditReturnTime";
            this.Tb_Settings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_Settings_EditReturnTime.TabIndex = 117;
            this.Tb_Settings_EditReturnTime.Enter += new System.EventHandler(this.Tb_Settings_EditReturnTime_Enter);
            this.Tb_Settings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_EditReturnTime_KeyDown);
            this.Tb_Settings_EditReturnTime.Leave += new System.EventHandler(this.Tb_Settings_EditReturnTime_Leave);
            // 
            // Tb_Settings_LongPushTime
            // 
            this.Tb_Settings_LongPushTime.Location = new System.Drawing.Point(6, 188);
            this.Tb_Settings_LongPushTime.Name = "Tb_Settings_LongPushTime";
            this.Tb_Settings_LongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_Settings_LongPushTime.TabIndex = 118;
            this.Tb_Settings_LongPushTime.Enter += new System.EventHandler(this.Tb_Settings_LongPushTime_Enter);
            this.Tb_Settings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_LongPushTime_KeyDown);
            this.Tb_Settings_LongPushTime.Leave += new System.EventHandler(this.Tb_Settings_LongPushTime_Leave);
            // 
            // Tb_Settings_DelayTime
            // 
            this.Tb_Settings_DelayTime.Location = new System.Drawing.Point(166, 188);
            this.Tb_Settings_DelayTime.Name = "Tb_Settings_DelayTime";
            this.Tb_Settings_DelayTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_Settings_DelayTime.TabIndex = 119;
            this.Tb_Settings_DelayTime.Enter += new System.EventHandler(this.Tb_Settings_DelayTime_Enter);
            this.Tb_Settings_DelayTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_DelayTime_KeyDown);
            this.Tb_Settings_DelayTime.Leave += new System.EventHandler(this.Tb_Settings_DelayTime_Leave);
            // 
            // Chb_Settings_MBReceive_PerPartes
            // 
            this.Chb_Settings_MBReceive_PerPartes.Location = new System.Drawing.Point(326, 188);
            this.Chb_Settings_MBReceive_PerPartes.Name = "Chb_Settings_MBReceive_PerPartes";
            this.Chb_Settings_MBReceive_PerPartes.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_MBReceive_PerPartes.TabIndex = 120;
            this.Chb_Settings_MBReceive_PerPartes.Text = "Chb_Settings_MBReceive_PerPartes";
            this.Chb_Settings_MBReceive_PerPartes.CheckedChanged += new System.EventHandler(this.Chb_Settings_MBReceive_PerPartes_CheckedChanged);
            // 
            // Cb_Settings_MBReceive_Timeout
            // 
            this.Cb_Settings_MBReceive_Timeout.Location = new System.Drawing.Point(486, 188);
            this.Cb_Settings_MBReceive_Timeout.Name = "Cb_Settings_MBReceive_Timeout";
            this.Cb_Settings_MBReceive_Timeout.Size = new System.Drawing.Size(150, 20);
            this.Cb_Settings_MBReceive_Timeout.TabIndex = 121;
            this.Cb_Settings_MBReceive_Timeout.Enter += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_Enter);
            this.Cb_Settings_MBReceive_Timeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Settings_MBReceive_Timeout_KeyDown);
            this.Cb_Settings_MBReceive_Timeout.Leave += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_Leave);
            this.Cb_Settings_MBReceive_Timeout.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_SelectedIndexChanged);
            // 
            // Cb_Settings_MBReceive_AnswerDelay
            // 
            this.Cb_Settings_MBReceive_AnswerDelay.Location = new System.Drawing.Point(646, 188);
            this.Cb_Settings_MBReceive_AnswerDelay.Name = "Cb_Settings_MBReceive_AnswerDelay";
            this.Cb_Settings_MBReceive_AnswerDelay.Size = new System.Drawing.Size(150, 20);
            this.Cb_Settings_MBReceive_AnswerDelay.TabIndex = 122;
            this.Cb_Settings_MBReceive_AnswerDelay.Enter += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_Enter);
            this.Cb_Settings_MBReceive_AnswerDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Settings_MBReceive_AnswerDelay_KeyDown);
            this.Cb_Settings_MBReceive_AnswerDelay.Leave += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_Leave);
            this.Cb_Settings_MBReceive_AnswerDelay.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged);
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(6, 214);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 123;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // Rb_Settings_QuickEditMode_None
            // 
            this.Rb_Settings_QuickEditMode_None.Location = new System.Drawing.Point(6, 19);
            this.Rb_Settings_QuickEditMode_None.Name = "Rb_Settings_QuickEditMode_None";
            this.Rb_Settings_QuickEditMode_None.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_None.TabIndex = 124;
            this.Rb_Settings_QuickEditMode_None.Text = "Rb_Settings_QuickEditMode_None";
            this.Rb_Settings_QuickEditMode_None.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_None_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_PresenceMode
            // 
            this.Rb_Settings_QuickEditMode_PresenceMode.Location = new System.Drawing.Point(162, 19);
            this.Rb_Settings_QuickEditMode_PresenceMode.Name = "Rb_Settings_QuickEditMode_PresenceMode";
            this.Rb_Settings_QuickEditMode_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_PresenceMode.TabIndex = 125;
            this.Rb_Settings_QuickEditMode_PresenceMode.Text = "Rb_Settings_QuickEditMode_PresenceMode";
            this.Rb_Settings_QuickEditMode_PresenceMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_DayNIghtMode
            // 
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Location = new System.Drawing.Point(318, 19);
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Name = "Rb_Settings_QuickEditMode_DayNIghtMode";
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_DayNIghtMode.TabIndex = 126;
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Text = "Rb_Settings_QuickEditMode_DayNIghtMode";
            this.Rb_Settings_QuickEditMode_DayNIghtMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_Fan
            // 
            this.Rb_Settings_QuickEditMode_Fan.Location = new System.Drawing.Point(474, 19);
            this.Rb_Settings_QuickEditMode_Fan.Name = "Rb_Settings_QuickEditMode_Fan";
            this.Rb_Settings_QuickEditMode_Fan.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_Fan.TabIndex = 127;
            this.Rb_Settings_QuickEditMode_Fan.Text = "Rb_Settings_QuickEditMode_Fan";
            this.Rb_Settings_QuickEditMode_Fan.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_Fan_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_HeatCoolMode
            // 
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Location = new System.Drawing.Point(630, 19);
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Name = "Rb_Settings_QuickEditMode_HeatCoolMode";
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_HeatCoolMode.TabIndex = 128;
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Text = "Rb_Settings_QuickEditMode_HeatCoolMode";
            this.Rb_Settings_QuickEditMode_HeatCoolMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_ChangeShowMode
            // 
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Location = new System.Drawing.Point(6, 45);
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Name = "Rb_Settings_QuickEditMode_ChangeShowMode";
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_ChangeShowMode.TabIndex = 129;
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Text = "Rb_Settings_QuickEditMode_ChangeShowMode";
            this.Rb_Settings_QuickEditMode_ChangeShowMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_UserPatternMode
            // 
            this.Rb_Settings_QuickEditMode_UserPatternMode.Location = new System.Drawing.Point(162, 45);
            this.Rb_Settings_QuickEditMode_UserPatternMode.Name = "Rb_Settings_QuickEditMode_UserPatternMode";
            this.Rb_Settings_QuickEditMode_UserPatternMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_UserPatternMode.TabIndex = 130;
            this.Rb_Settings_QuickEditMode_UserPatternMode.Text = "Rb_Settings_QuickEditMode_UserPatternMode";
            this.Rb_Settings_QuickEditMode_UserPatternMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Temp
            // 
            this.Rb_Settings_InstantEdit_Temp.Location = new System.Drawing.Point(6, 19);
            this.Rb_Settings_InstantEdit_Temp.Name = "Rb_Settings_InstantEdit_Temp";
            this.Rb_Settings_InstantEdit_Temp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Temp.TabIndex = 131;
            this.Rb_Settings_InstantEdit_Temp.Text = "Rb_Settings_InstantEdit_Temp";
            this.Rb_Settings_InstantEdit_Temp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Temp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Humidity
            // 
            this.Rb_Settings_InstantEdit_Humidity.Location = new System.Drawing.Point(162, 19);
            this.Rb_Settings_InstantEdit_Humidity.Name = "Rb_Settings_InstantEdit_Humidity";
            this.Rb_Settings_InstantEdit_Humidity.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Humidity.TabIndex = 132;
            this.Rb_Settings_InstantEdit_Humidity.Text = "Rb_Settings_InstantEdit_Humidity";
            this.Rb_Settings_InstantEdit_Humidity.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Humidity_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_DayTemp
            // 
            this.Rb_Settings_InstantEdit_DayTemp.Location = new System.Drawing.Point(318, 19);
            this.Rb_Settings_InstantEdit_DayTemp.Name = "Rb_Settings_InstantEdit_DayTemp";
            this.Rb_Settings_InstantEdit_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_DayTemp.TabIndex = 133;
            this.Rb_Settings_InstantEdit_DayTemp.Text = "Rb_Settings_InstantEdit_DayTemp";
            this.Rb_Settings_InstantEdit_DayTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_DayTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_NightTemp
            // 
            this.Rb_Settings_InstantEdit_NightTemp.Location = new System.Drawing.Point(474, 19);
            this.Rb_Settings_InstantEdit_NightTemp.Name = "Rb_Settings_InstantEdit_NightTemp";
            this.Rb_Settings_InstantEdit_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_NightTemp.TabIndex = 134;
            this.Rb_Settings_InstantEdit_NightTemp.Text = "Rb_Settings_InstantEdit_NightTemp";
            this.Rb_Settings_InstantEdit_NightTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_NightTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_OutsideTemp
            // 
            this.Rb_Settings_InstantEdit_OutsideTemp.Location = new System.Drawing.Point(630, 19);
            this.Rb_Settings_InstantEdit_OutsideTemp.Name = "Rb_Settings_InstantEdit_OutsideTemp";
            this.Rb_Settings_InstantEdit_OutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_OutsideTemp.TabIndex = 135;
            this.Rb_Settings_InstantEdit_OutsideTemp.Text = "Rb_Settings_InstantEdit_OutsideTemp";
            this.Rb_Settings_InstantEdit_OutsideTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_DHWTemp
            // 
            this.Rb_Settings_InstantEdit_DHWTemp.Location = new System.Drawing.Point(6, 45);
            this.Rb_Settings_InstantEdit_DHWTemp.Name = "Rb_Settings_InstantEdit_DHWTemp";
            this.Rb_Settings_InstantEdit_DHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_DHWTemp.TabIndex = 136;
            this.Rb_Settings_InstantEdit_DHWTemp.Text = "Rb_Settings_InstantEdit_DHWTemp";
            this.Rb_Settings_InstantEdit_DHWTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_DHWTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_HeatingCurve
            // 
            this.Rb_Settings_InstantEdit_HeatingCurve.Location = new System.Drawing.Point(162, 45);
            this.Rb_Settings_InstantEdit_HeatingCurve.Name = "Rb_Settings_InstantEdit_HeatingCurve";
            this.Rb_Settings_InstantEdit_HeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_HeatingCurve.TabIndex = 137;
            this.Rb_Settings_InstantEdit_HeatingCurve.Text = "Rb_Settings_InstantEdit_HeatingCurve";
            this.Rb_Settings_InstantEdit_HeatingCurve.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote0
            // 
            this.Rb_Settings_InstantEdit_Remote0.Location = new System.Drawing.Point(318, 45);
            this.Rb_Settings_InstantEdit_Remote0.Name = "Rb_Settings_InstantEdit_Remote0";
            this.Rb_Settings_InstantEdit_Remote0.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote0.TabIndex = 138;
            this.Rb_Settings_InstantEdit_Remote0.Text = "Rb_Settings_InstantEdit_Remote0";
            this.Rb_Settings_InstantEdit_Remote0.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote0_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote1
            // 
            this.Rb_Settings_InstantEdit_Remote1.Location = new System.Drawing.Point(474, 45);
            this.Rb_Settings_InstantEdit_Remote1.Name = "Rb_Settings_InstantEdit_Remote1";
            this.Rb_Settings_InstantEdit_Remote1.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote1.TabIndex = 139;
            this.Rb_Settings_InstantEdit_Remote1.Text = "Rb_Settings_InstantEdit_Remote1";
            this.Rb_Settings_InstantEdit_Remote1.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote1_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote2
            // 
            this.Rb_Settings_InstantEdit_Remote2.Location = new System.Drawing.Point(630, 45);
            this.Rb_Settings_InstantEdit_Remote2.Name = "Rb_Settings_InstantEdit_Remote2";
            this.Rb_Settings_InstantEdit_Remote2.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote2.TabIndex = 140;
            this.Rb_Settings_InstantEdit_Remote2.Text = "Rb_Settings_InstantEdit_Remote2";
            this.Rb_Settings_InstantEdit_Remote2.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote2_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote3
            // 
            this.Rb_Settings_InstantEdit_Remote3.Location = new System.Drawing.Point(6, 71);
            this.Rb_Settings_InstantEdit_Remote3.Name = "Rb_Settings_InstantEdit_Remote3";
            this.Rb_Settings_InstantEdit_Remote3.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote3.TabIndex = 141;
            this.Rb_Settings_InstantEdit_Remote3.Text = "Rb_Settings_InstantEdit_Remote3";
            this.Rb_Settings_InstantEdit_Remote3.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote3_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote4
            // 
            this.Rb_Settings_InstantEdit_Remote4.Location = new System.Drawing.Point(162, 71);
            this.Rb_Settings_InstantEdit_Remote4.Name = "Rb_Settings_InstantEdit_Remote4";
            this.Rb_Settings_InstantEdit_Remote4.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote4.TabIndex = 142;
            this.Rb_Settings_InstantEdit_Remote4.Text = "Rb_Settings_InstantEdit_Remote4";
            this.Rb_Settings_InstantEdit_Remote4.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote4_CheckedChanged);
            // 
            // GbKnobSettings
            // 
            this.GbKnobSettings.Location = new System.Drawing.Point(6, 318);
            this.GbKnobSettings.Name = "GbKnobSettings";
            this.GbKnobSettings.Size = new System.Drawing.Size(150, 80);
            this.GbKnobSettings.TabIndex = 143;
            this.GbKnobSettings.Text = "GbKnobSettings";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(166, 318);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 144;
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            // 
            // TbTimeSetTemp
            // 
            this.TbTimeSetTemp.Location = new System.Drawing.Point(326, 318);
            this.TbTimeSetTemp.Name = "TbTimeSetTemp";
            this.TbTimeSetTemp.Size = new System.Drawing.Size(150, 20);
            this.TbTimeSetTemp.TabIndex = 145;
            // 
            // TbTimeActualTemp
            // 
            this.TbTimeActualTemp.Location = new System.Drawing.Point(486, 318);
            this.TbTimeActualTemp.Name = "TbTimeActualTemp";
            this.TbTimeActualTemp.Size = new System.Drawing.Size(150, 20);
            this.TbTimeActualTemp.TabIndex = 146;
            // 
            // TbTime
            // 
            this.TbTime.Location = new System.Drawing.Point(646, 318);
            this.TbTime.Name = "TbTime";
            this.TbTime.Size = new System.Drawing.Size(150, 20);
            this.TbTime.TabIndex = 147;
            // 
            // TbDay
            // 
            this.TbDay.Location = new System.Drawing.Point(6, 404);
            this.TbDay.Name = "TbDay";
            this.TbDay.Size = new System.Drawing.Size(150, 20);
            this.TbDay.TabIndex = 148;
            // 
            // TbDate
            // 
            this.TbDate.Location = new System.Drawing.Point(166, 404);
            this.TbDate.Name = "TbDate";
            this.TbDate.Size = new System.Drawing.Size(150, 20);
            this.TbDate.TabIndex = 149;
            // 
            // TbActualExternalTemp
            // 
            this.TbActualExternalTemp.Location = new System.Drawing.Point(326, 404);
            this.TbActualExternalTemp.Name = "TbActualExternalTemp";
            this.TbActualExternalTemp.Size = new System.Drawing.Size(150, 20);
            this.TbActualExternalTemp.TabIndex = 150;
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(486, 404);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 151;
            // 
            // ChbPt1000
            // 
            this.ChbPt1000.Location = new System.Drawing.Point(646, 404);
            this.ChbPt1000.Name = "ChbPt1000";
            this.ChbPt1000.Size = new System.Drawing.Size(150, 20);
            this.ChbPt1000.TabIndex = 152;
            this.ChbPt1000.Text = "ChbPt1000";
            // 
            // PictureInit
            // 
            this.PictureInit.Location = new System.Drawing.Point(6, 430);
            this.PictureInit.Name = "PictureInit";
            this.PictureInit.Size = new System.Drawing.Size(150, 20);
            this.PictureInit.TabIndex = 153;
            // 
            // CbBaudrate
            // 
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
            this.CbBaudrate.Location = new System.Drawing.Point(166, 430);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 154;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // PictureWriteLock
            // 
            this.PictureWriteLock.Location = new System.Drawing.Point(326, 430);
            this.PictureWriteLock.Name = "PictureWriteLock";
            this.PictureWriteLock.Size = new System.Drawing.Size(150, 20);
            this.PictureWriteLock.TabIndex = 155;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(6, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(320, 130);
            this.tabControl2.TabIndex = 156;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged_1);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Display_Display);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(312, 104);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Display LCD";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.Display_Remote);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(312, 104);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Remote LCD";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(646, 430);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 157;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(6, 456);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 158;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(166, 456);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 159;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Location = new System.Drawing.Point(326, 456);
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(150, 20);
            this.PictureEepromWrite.TabIndex = 160;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Location = new System.Drawing.Point(486, 456);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 161;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(6, 19);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(137, 23);
            this.BtInitialization.TabIndex = 368;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(646, 456);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 20);
            this.label22.TabIndex = 162;
            this.label22.Text = "label22";
            this.label22.AutoSize = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 542);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 20);
            this.label23.TabIndex = 163;
            this.label23.Text = "label23";
            this.label23.AutoSize = true;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(166, 542);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 20);
            this.label27.TabIndex = 164;
            this.label27.Text = "label27";
            this.label27.AutoSize = true;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(326, 542);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(150, 20);
            this.label36.TabIndex = 165;
            this.label36.Text = "label36";
            this.label36.AutoSize = true;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(486, 542);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(150, 20);
            this.label37.TabIndex = 166;
            this.label37.Text = "label37";
            this.label37.AutoSize = true;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(646, 542);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(150, 20);
            this.label47.TabIndex = 167;
            this.label47.Text = "label47";
            this.label47.AutoSize = true;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(6, 568);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(150, 20);
            this.label51.TabIndex = 168;
            this.label51.Text = "label51";
            this.label51.AutoSize = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(166, 568);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 20);
            this.label28.TabIndex = 169;
            this.label28.Text = "label28";
            this.label28.AutoSize = true;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(326, 568);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 20);
            this.label40.TabIndex = 170;
            this.label40.Text = "label40";
            this.label40.AutoSize = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(486, 568);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(150, 20);
            this.label41.TabIndex = 171;
            this.label41.Text = "label41";
            this.label41.AutoSize = true;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(646, 568);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 20);
            this.label29.TabIndex = 172;
            this.label29.Text = "label29";
            this.label29.AutoSize = true;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(6, 594);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 20);
            this.label44.TabIndex = 173;
            this.label44.Text = "label44";
            this.label44.AutoSize = true;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(166, 594);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 20);
            this.label45.TabIndex = 174;
            this.label45.Text = "label45";
            this.label45.AutoSize = true;
            // 
            // PictureSerialNumber
            // 
            this.PictureSerialNumber.Location = new System.Drawing.Point(326, 594);
            this.PictureSerialNumber.Name = "PictureSerialNumber";
            this.PictureSerialNumber.Size = new System.Drawing.Size(150, 20);
            this.PictureSerialNumber.TabIndex = 175;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(486, 594);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 176;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(646, 594);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 177;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(6, 620);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 178;
            // 
            // GboxRTC
            // 
            this.GboxRTC.Location = new System.Drawing.Point(166, 620);
            this.GboxRTC.Name = "GboxRTC";
            this.GboxRTC.Size = new System.Drawing.Size(150, 80);
            this.GboxRTC.TabIndex = 179;
            this.GboxRTC.Text = "GboxRTC";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(326, 620);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 180;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(486, 620);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 181;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(646, 620);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 182;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            // 
            // BtTimeSchedule
            // 
            this.BtTimeSchedule.Location = new System.Drawing.Point(6, 706);
            this.BtTimeSchedule.Name = "BtTimeSchedule";
            this.BtTimeSchedule.Size = new System.Drawing.Size(150, 20);
            this.BtTimeSchedule.TabIndex = 183;
            this.BtTimeSchedule.Text = "BtTimeSchedule";
            this.BtTimeSchedule.Click += new System.EventHandler(this.BtTimeSchedule_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(166, 706);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 20);
            this.pictureBox2.TabIndex = 184;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(326, 706);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 20);
            this.pictureBox1.TabIndex = 185;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // Cb_Digital_LatchStateDI2Enabled
            // 
            this.Cb_Digital_LatchStateDI2Enabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStateDI2Enabled.Location = new System.Drawing.Point(6, 6);
            this.Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
            this.Cb_Digital_LatchStateDI2Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI2Enabled.TabIndex = 188;
            this.Cb_Digital_LatchStateDI2Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged);
            // 
            // Bt_Digital_LatchDI2Clear
            // 
            this.Bt_Digital_LatchDI2Clear.Location = new System.Drawing.Point(166, 6);
            this.Bt_Digital_LatchDI2Clear.Name = "Bt_Digital_LatchDI2Clear";
            this.Bt_Digital_LatchDI2Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI2Clear.TabIndex = 189;
            this.Bt_Digital_LatchDI2Clear.Text = "Bt_Digital_LatchDI2Clear";
            // 
            // Cb_Digital_WaitTime
            // 
            this.Cb_Digital_WaitTime.Location = new System.Drawing.Point(326, 6);
            this.Cb_Digital_WaitTime.Name = "Cb_Digital_WaitTime";
            this.Cb_Digital_WaitTime.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_WaitTime.TabIndex = 190;
            this.Cb_Digital_WaitTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Digital_WaitTime_KeyDown);
            this.Cb_Digital_WaitTime.Enter += new System.EventHandler(this.Cb_Digital_WaitTime_Enter);
            this.Cb_Digital_WaitTime.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_WaitTime_SelectedIndexChanged);
            // 
            // Cb_Digital_DO2_OfflineAction
            // 
            this.Cb_Digital_DO2_OfflineAction.FormattingEnabled = true;
            this.Cb_Digital_DO2_OfflineAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO2_OfflineAction.Location = new System.Drawing.Point(486, 6);
            this.Cb_Digital_DO2_OfflineAction.Name = "Cb_Digital_DO2_OfflineAction";
            this.Cb_Digital_DO2_OfflineAction.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_DO2_OfflineAction.TabIndex = 191;
            this.Cb_Digital_DO2_OfflineAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO2_OfflineAction_SelectedIndexChanged);
            // 
            // Cb_Digital_LatchStatePIREnabled
            // 
            this.Cb_Digital_LatchStatePIREnabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStatePIREnabled.Items.AddRange(new object[] {
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStatePIREnabled.Location = new System.Drawing.Point(646, 6);
            this.Cb_Digital_LatchStatePIREnabled.Name = "Cb_Digital_LatchStatePIREnabled";
            this.Cb_Digital_LatchStatePIREnabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStatePIREnabled.TabIndex = 192;
            this.Cb_Digital_LatchStatePIREnabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStatePIREnabled_SelectedIndexChanged);
            // 
            // Bt_Digital_LatchPIRClear
            // 
            this.Bt_Digital_LatchPIRClear.Location = new System.Drawing.Point(6, 32);
            this.Bt_Digital_LatchPIRClear.Name = "Bt_Digital_LatchPIRClear";
            this.Bt_Digital_LatchPIRClear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchPIRClear.TabIndex = 193;
            this.Bt_Digital_LatchPIRClear.Text = "Bt_Digital_LatchPIRClear";
            this.Bt_Digital_LatchPIRClear.Click += new System.EventHandler(this.Bt_Digital_LatchPIRClear_Click);
            // 
            // CbPIRSensorDelay
            // 
            this.CbPIRSensorDelay.Location = new System.Drawing.Point(166, 32);
            this.CbPIRSensorDelay.Name = "CbPIRSensorDelay";
            this.CbPIRSensorDelay.Size = new System.Drawing.Size(150, 20);
            this.CbPIRSensorDelay.TabIndex = 194;
            this.CbPIRSensorDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbPIRSensorDelay_KeyDown);
            this.CbPIRSensorDelay.Enter += new System.EventHandler(this.CbPIRSensorDelay_Enter);
            this.CbPIRSensorDelay.SelectedIndexChanged += new System.EventHandler(this.CbPIRSensorDelay_SelectedIndexChanged);
            // 
            // Cb_Digital_DO2_StartAction
            // 
            this.Cb_Digital_DO2_StartAction.FormattingEnabled = true;
            this.Cb_Digital_DO2_StartAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO2_StartAction.Location = new System.Drawing.Point(326, 32);
            this.Cb_Digital_DO2_StartAction.Name = "Cb_Digital_DO2_StartAction";
            this.Cb_Digital_DO2_StartAction.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_DO2_StartAction.TabIndex = 195;
            this.Cb_Digital_DO2_StartAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO2_StartAction_SelectedIndexChanged);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(486, 32);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 196;
            this.Bt_Digital_LatchDI1Clear.Text = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Click += new System.EventHandler(this.Bt_Digital_LatchDI1Clear_Click);
            // 
            // Bt_Digital_PUSHClear
            // 
            this.Bt_Digital_PUSHClear.Location = new System.Drawing.Point(646, 32);
            this.Bt_Digital_PUSHClear.Name = "Bt_Digital_PUSHClear";
            this.Bt_Digital_PUSHClear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_PUSHClear.TabIndex = 197;
            this.Bt_Digital_PUSHClear.Text = "Bt_Digital_PUSHClear";
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(6, 58);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 198;
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged);
            // 
            // Cb_Digital_LatchStatePUSHEnabled
            // 
            this.Cb_Digital_LatchStatePUSHEnabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStatePUSHEnabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStatePUSHEnabled.Location = new System.Drawing.Point(166, 58);
            this.Cb_Digital_LatchStatePUSHEnabled.Name = "Cb_Digital_LatchStatePUSHEnabled";
            this.Cb_Digital_LatchStatePUSHEnabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStatePUSHEnabled.TabIndex = 199;
            this.Cb_Digital_LatchStatePUSHEnabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged);
            // 
            // Cb_Digital_DO1_StartAction
            // 
            this.Cb_Digital_DO1_StartAction.FormattingEnabled = true;
            this.Cb_Digital_DO1_StartAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO1_StartAction.Location = new System.Drawing.Point(326, 58);
            this.Cb_Digital_DO1_StartAction.Name = "Cb_Digital_DO1_StartAction";
            this.Cb_Digital_DO1_StartAction.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_DO1_StartAction.TabIndex = 200;
            this.Cb_Digital_DO1_StartAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO1_StartAction_SelectedIndexChanged);
            // 
            // Cb_Digital_DO1_OfflineAction
            // 
            this.Cb_Digital_DO1_OfflineAction.FormattingEnabled = true;
            this.Cb_Digital_DO1_OfflineAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO1_OfflineAction.Location = new System.Drawing.Point(486, 58);
            this.Cb_Digital_DO1_OfflineAction.Name = "Cb_Digital_DO1_OfflineAction";
            this.Cb_Digital_DO1_OfflineAction.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_DO1_OfflineAction.TabIndex = 201;
            this.Cb_Digital_DO1_OfflineAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO1_OfflineAction_SelectedIndexChanged);
            // 
            // ChBPIRActive
            // 
            this.ChBPIRActive.Location = new System.Drawing.Point(646, 58);
            this.ChBPIRActive.Name = "ChBPIRActive";
            this.ChBPIRActive.Size = new System.Drawing.Size(150, 20);
            this.ChBPIRActive.TabIndex = 202;
            this.ChBPIRActive.Text = "ChBPIRActive";
            // 
            // BtPush
            // 
            this.BtPush.Location = new System.Drawing.Point(6, 84);
            this.BtPush.Name = "BtPush";
            this.BtPush.Size = new System.Drawing.Size(150, 20);
            this.BtPush.TabIndex = 203;
            this.BtPush.Text = "BtPush";
            // 
            // BtPIR
            // 
            this.BtPIR.Location = new System.Drawing.Point(166, 84);
            this.BtPIR.Name = "BtPIR";
            this.BtPIR.Size = new System.Drawing.Size(150, 20);
            this.BtPIR.TabIndex = 204;
            this.BtPIR.Text = "BtPIR";
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Location = new System.Drawing.Point(326, 84);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI1.TabIndex = 205;
            this.BtLatchDI1.Text = "BtLatchDI1";
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.Location = new System.Drawing.Point(486, 84);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI2.TabIndex = 206;
            this.BtLatchDI2.Text = "BtLatchDI2";
            // 
            // BtLatchPush
            // 
            this.BtLatchPush.Location = new System.Drawing.Point(646, 84);
            this.BtLatchPush.Name = "BtLatchPush";
            this.BtLatchPush.Size = new System.Drawing.Size(150, 20);
            this.BtLatchPush.TabIndex = 207;
            this.BtLatchPush.Text = "BtLatchPush";
            // 
            // BtLatchPIR
            // 
            this.BtLatchPIR.Location = new System.Drawing.Point(6, 110);
            this.BtLatchPIR.Name = "BtLatchPIR";
            this.BtLatchPIR.Size = new System.Drawing.Size(150, 20);
            this.BtLatchPIR.TabIndex = 208;
            this.BtLatchPIR.Text = "BtLatchPIR";
            // 
            // BTRelay1
            // 
            this.BTRelay1.Location = new System.Drawing.Point(166, 110);
            this.BTRelay1.Name = "BTRelay1";
            this.BTRelay1.Size = new System.Drawing.Size(150, 20);
            this.BTRelay1.TabIndex = 209;
            this.BTRelay1.Text = "BTRelay1";
            this.BTRelay1.Click += new System.EventHandler(this.BTRelay1_Click_1);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(326, 110);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(150, 20);
            this.BtRelay2.TabIndex = 210;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click_1);
            // 
            // LbCountDI1
            // 
            this.LbCountDI1.Location = new System.Drawing.Point(486, 110);
            this.LbCountDI1.Name = "LbCountDI1";
            this.LbCountDI1.Size = new System.Drawing.Size(150, 20);
            this.LbCountDI1.TabIndex = 211;
            this.LbCountDI1.Text = "LbCountDI1";
            this.LbCountDI1.AutoSize = true;
            // 
            // LbCountDI2
            // 
            this.LbCountDI2.Location = new System.Drawing.Point(646, 110);
            this.LbCountDI2.Name = "LbCountDI2";
            this.LbCountDI2.Size = new System.Drawing.Size(150, 20);
            this.LbCountDI2.TabIndex = 212;
            this.LbCountDI2.Text = "LbCountDI2";
            this.LbCountDI2.AutoSize = true;
            // 
            // LbCountPUSH
            // 
            this.LbCountPUSH.Location = new System.Drawing.Point(6, 136);
            this.LbCountPUSH.Name = "LbCountPUSH";
            this.LbCountPUSH.Size = new System.Drawing.Size(150, 20);
            this.LbCountPUSH.TabIndex = 213;
            this.LbCountPUSH.Text = "LbCountPUSH";
            this.LbCountPUSH.AutoSize = true;
            // 
            // LbCountPIR
            // 
            this.LbCountPIR.Location = new System.Drawing.Point(166, 136);
            this.LbCountPIR.Name = "LbCountPIR";
            this.LbCountPIR.Size = new System.Drawing.Size(150, 20);
            this.LbCountPIR.TabIndex = 214;
            this.LbCountPIR.Text = "LbCountPIR";
            this.LbCountPIR.AutoSize = true;
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(326, 136);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 215;
            this.BtDI1.Text = "BtDI1";
            this.BtDI1.Click += new System.EventHandler(this.BtDI1_Click);
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(486, 136);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 216;
            this.BtDI2.Text = "BtDI2";
            // 
            // Panel_PushButton
            // 
            this.Panel_PushButton.Location = new System.Drawing.Point(646, 136);
            this.Panel_PushButton.Name = "Panel_PushButton";
            this.Panel_PushButton.Size = new System.Drawing.Size(150, 80);
            this.Panel_PushButton.TabIndex = 217;
            // 
            // PanelLatchPUSH
            // 
            this.PanelLatchPUSH.Location = new System.Drawing.Point(6, 222);
            this.PanelLatchPUSH.Name = "PanelLatchPUSH";
            this.PanelLatchPUSH.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchPUSH.TabIndex = 218;
            // 
            // GboxDI
            // 
            this.GboxDI.Location = new System.Drawing.Point(166, 222);
            this.GboxDI.Name = "GboxDI";
            this.GboxDI.Size = new System.Drawing.Size(150, 80);
            this.GboxDI.TabIndex = 219;
            this.GboxDI.Text = "GboxDI";
            // 
            // Panel_DO1
            // 
            this.Panel_DO1.Location = new System.Drawing.Point(326, 222);
            this.Panel_DO1.Name = "Panel_DO1";
            this.Panel_DO1.Size = new System.Drawing.Size(150, 80);
            this.Panel_DO1.TabIndex = 220;
            // 
            // PanelDO1
            // 
            this.PanelDO1.Location = new System.Drawing.Point(486, 222);
            this.PanelDO1.Name = "PanelDO1";
            this.PanelDO1.Size = new System.Drawing.Size(150, 80);
            this.PanelDO1.TabIndex = 221;
            // 
            // Gb_Digital_DigitalOutputs
            // 
            this.Gb_Digital_DigitalOutputs.Location = new System.Drawing.Point(646, 222);
            this.Gb_Digital_DigitalOutputs.Name = "Gb_Digital_DigitalOutputs";
            this.Gb_Digital_DigitalOutputs.Size = new System.Drawing.Size(150, 80);
            this.Gb_Digital_DigitalOutputs.TabIndex = 222;
            this.Gb_Digital_DigitalOutputs.Text = "Gb_Digital_DigitalOutputs";
            // 
            // Gbox_Digital
            // 
            this.Gbox_Digital.Location = new System.Drawing.Point(6, 308);
            this.Gbox_Digital.Name = "Gbox_Digital";
            this.Gbox_Digital.Size = new System.Drawing.Size(150, 80);
            this.Gbox_Digital.TabIndex = 223;
            this.Gbox_Digital.Text = "Gbox_Digital";
            // 
            // Panel_DO2
            // 
            this.Panel_DO2.Location = new System.Drawing.Point(166, 308);
            this.Panel_DO2.Name = "Panel_DO2";
            this.Panel_DO2.Size = new System.Drawing.Size(150, 80);
            this.Panel_DO2.TabIndex = 224;
            // 
            // PanelDO2
            // 
            this.PanelDO2.Location = new System.Drawing.Point(326, 308);
            this.PanelDO2.Name = "PanelDO2";
            this.PanelDO2.Size = new System.Drawing.Size(150, 80);
            this.PanelDO2.TabIndex = 225;
            // 
            // PanelLatchDI1
            // 
            this.PanelLatchDI1.Location = new System.Drawing.Point(486, 308);
            this.PanelLatchDI1.Name = "PanelLatchDI1";
            this.PanelLatchDI1.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchDI1.TabIndex = 226;
            // 
            // PanelLatchDI2
            // 
            this.PanelLatchDI2.Location = new System.Drawing.Point(646, 308);
            this.PanelLatchDI2.Name = "PanelLatchDI2";
            this.PanelLatchDI2.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchDI2.TabIndex = 227;
            // 
            // Panel_DI1
            // 
            this.Panel_DI1.Location = new System.Drawing.Point(6, 394);
            this.Panel_DI1.Name = "Panel_DI1";
            this.Panel_DI1.Size = new System.Drawing.Size(150, 80);
            this.Panel_DI1.TabIndex = 228;
            // 
            // Panel_DI2
            // 
            this.Panel_DI2.Location = new System.Drawing.Point(166, 394);
            this.Panel_DI2.Name = "Panel_DI2";
            this.Panel_DI2.Size = new System.Drawing.Size(150, 80);
            this.Panel_DI2.TabIndex = 229;
            // 
            // Panel_PIR
            // 
            this.Panel_PIR.Location = new System.Drawing.Point(326, 394);
            this.Panel_PIR.Name = "Panel_PIR";
            this.Panel_PIR.Size = new System.Drawing.Size(150, 80);
            this.Panel_PIR.TabIndex = 230;
            // 
            // GbPIR
            // 
            this.GbPIR.Location = new System.Drawing.Point(486, 394);
            this.GbPIR.Name = "GbPIR";
            this.GbPIR.Size = new System.Drawing.Size(150, 80);
            this.GbPIR.TabIndex = 231;
            this.GbPIR.Text = "GbPIR";
            // 
            // Bt_Digital_DI2Clear
            // 
            this.Bt_Digital_DI2Clear.Location = new System.Drawing.Point(646, 394);
            this.Bt_Digital_DI2Clear.Name = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_DI2Clear.TabIndex = 232;
            this.Bt_Digital_DI2Clear.Text = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Click += new System.EventHandler(this.Bt_Digital_DI2Clear_Click_1);
            // 
            // Bt_Digital_LatchPUSHClear
            // 
            this.Bt_Digital_LatchPUSHClear.Location = new System.Drawing.Point(6, 480);
            this.Bt_Digital_LatchPUSHClear.Name = "Bt_Digital_LatchPUSHClear";
            this.Bt_Digital_LatchPUSHClear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchPUSHClear.TabIndex = 233;
            this.Bt_Digital_LatchPUSHClear.Text = "Bt_Digital_LatchPUSHClear";
            this.Bt_Digital_LatchPUSHClear.Click += new System.EventHandler(this.Bt_Digital_LatchPUSHClear_Click);
            // 
            // Tb_Temperature_UserCorr
            // 
            this.Tb_Temperature_UserCorr.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_UserCorr.Name = "Tb_Temperature_UserCorr";
            this.Tb_Temperature_UserCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_UserCorr.TabIndex = 234;
            this.Tb_Temperature_UserCorr.Enter += new System.EventHandler(this.Tb_Temperature_UserCorr_Enter);
            this.Tb_Temperature_UserCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_UserCorr_KeyDown);
            this.Tb_Temperature_UserCorr.Leave += new System.EventHandler(this.Tb_Temperature_UserCorr_Leave);
            // 
            // Tb_OutTemperature_UserCorr
            // 
            this.Tb_OutTemperature_UserCorr.Location = new System.Drawing.Point(166, 6);
            this.Tb_OutTemperature_UserCorr.Name = "Tb_OutTemperature_UserCorr";
            this.Tb_OutTemperature_UserCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_OutTemperature_UserCorr.TabIndex = 235;
            this.Tb_OutTemperature_UserCorr.Enter += new System.EventHandler(this.Tb_OutTemperature_UserCorr_Enter);
            this.Tb_OutTemperature_UserCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_OutTemperature_UserCorr_KeyDown);
            // 
            // Tb_Temperature_SetTemp
            // 
            this.Tb_Temperature_SetTemp.Location = new System.Drawing.Point(326, 6);
            this.Tb_Temperature_SetTemp.Name = "Tb_Temperature_SetTemp";
            this.Tb_Temperature_SetTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp.TabIndex = 236;
            this.Tb_Temperature_SetTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Enter);
            this.Tb_Temperature_SetTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_KeyDown);
            this.Tb_Temperature_SetTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Leave);
            // 
            // Tb_Temperature_SetDayTemp
            // 
            this.Tb_Temperature_SetDayTemp.Location = new System.Drawing.Point(486, 6);
            this.Tb_Temperature_SetDayTemp.Name = "Tb_Temperature_SetDayTemp";
            this.Tb_Temperature_SetDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayTemp.TabIndex = 237;
            this.Tb_Temperature_SetDayTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayTemp_Enter);
            this.Tb_Temperature_SetDayTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayTemp_KeyDown);
            this.Tb_Temperature_SetDayTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayTemp_Leave);
            // 
            // Tb_Temperature_SetNightTemp
            // 
            this.Tb_Temperature_SetNightTemp.Location = new System.Drawing.Point(646, 6);
            this.Tb_Temperature_SetNightTemp.Name = "Tb_Temperature_SetNightTemp";
            this.Tb_Temperature_SetNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightTemp.TabIndex = 238;
            this.Tb_Temperature_SetNightTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightTemp_Enter);
            this.Tb_Temperature_SetNightTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightTemp_KeyDown);
            this.Tb_Temperature_SetNightTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightTemp_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp
            // 
            this.Tb_Temperature_SetOutsideTemp.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetOutsideTemp.Name = "Tb_Temperature_SetOutsideTemp";
            this.Tb_Temperature_SetOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp.TabIndex = 239;
            this.Tb_Temperature_SetOutsideTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Enter);
            this.Tb_Temperature_SetOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_KeyDown);
            this.Tb_Temperature_SetOutsideTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Leave);
            // 
            // Tb_Temperature_SetDHWTemp
            // 
            this.Tb_Temperature_SetDHWTemp.Location = new System.Drawing.Point(166, 32);
            this.Tb_Temperature_SetDHWTemp.Name = "Tb_Temperature_SetDHWTemp";
            this.Tb_Temperature_SetDHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp.TabIndex = 240;
            this.Tb_Temperature_SetDHWTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Enter);
            this.Tb_Temperature_SetDHWTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_KeyDown);
            this.Tb_Temperature_SetDHWTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Leave);
            // 
            // Tb_Temperature_SetHeatingCurve
            // 
            this.Tb_Temperature_SetHeatingCurve.Location = new System.Drawing.Point(326, 32);
            this.Tb_Temperature_SetHeatingCurve.Name = "Tb_Temperature_SetHeatingCurve";
            this.Tb_Temperature_SetHeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetHeatingCurve.TabIndex = 241;
            this.Tb_Temperature_SetHeatingCurve.Enter += new System.EventHandler(this.Tb_Temperature_SetHeatingCurve_Enter);
            this.Tb_Temperature_SetHeatingCurve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetHeatingCurve_KeyDown);
            this.Tb_Temperature_SetHeatingCurve.Leave += new System.EventHandler(this.Tb_Temperature_SetHeatingCurve_Leave);
            // 
            // Tb_Temperature_SetTemp_Min
            // 
            this.Tb_Temperature_SetTemp_Min.Location = new System.Drawing.Point(486, 32);
            this.Tb_Temperature_SetTemp_Min.Name = "Tb_Temperature_SetTemp_Min";
            this.Tb_Temperature_SetTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp_Min.TabIndex = 242;
            this.Tb_Temperature_SetTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Min_Enter);
            this.Tb_Temperature_SetTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_Min_KeyDown);
            this.Tb_Temperature_SetTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Min_Leave);
            // 
            // Tb_Temperature_SetTemp_Max
            // 
            this.Tb_Temperature_SetTemp_Max.Location = new System.Drawing.Point(646, 32);
            this.Tb_Temperature_SetTemp_Max.Name = "Tb_Temperature_SetTemp_Max";
            this.Tb_Temperature_SetTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp_Max.TabIndex = 243;
            this.Tb_Temperature_SetTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Max_Enter);
            this.Tb_Temperature_SetTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_Max_KeyDown);
            this.Tb_Temperature_SetTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Max_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp_Min
            // 
            this.Tb_Temperature_SetOutsideTemp_Min.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetOutsideTemp_Min.Name = "Tb_Temperature_SetOutsideTemp_Min";
            this.Tb_Temperature_SetOutsideTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp_Min.TabIndex = 244;
            this.Tb_Temperature_SetOutsideTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Min_Enter);
            this.Tb_Temperature_SetOutsideTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_Min_KeyDown);
            this.Tb_Temperature_SetOutsideTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Min_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp_Max
            // 
            this.Tb_Temperature_SetOutsideTemp_Max.Location = new System.Drawing.Point(166, 58);
            this.Tb_Temperature_SetOutsideTemp_Max.Name = "Tb_Temperature_SetOutsideTemp_Max";
            this.Tb_Temperature_SetOutsideTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp_Max.TabIndex = 245;
            this.Tb_Temperature_SetOutsideTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Max_Enter);
            this.Tb_Temperature_SetOutsideTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_Max_KeyDown);
            this.Tb_Temperature_SetOutsideTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Max_Leave);
            // 
            // Tb_Temperature_SetDHWTemp_Min
            // 
            this.Tb_Temperature_SetDHWTemp_Min.Location = new System.Drawing.Point(326, 58);
            this.Tb_Temperature_SetDHWTemp_Min.Name = "Tb_Temperature_SetDHWTemp_Min";
            this.Tb_Temperature_SetDHWTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp_Min.TabIndex = 246;
            this.Tb_Temperature_SetDHWTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Min_Enter);
            this.Tb_Temperature_SetDHWTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_Min_KeyDown);
            this.Tb_Temperature_SetDHWTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Min_Leave);
            // 
            // Tb_Temperature_SetDHWTemp_Max
            // 
            this.Tb_Temperature_SetDHWTemp_Max.Location = new System.Drawing.Point(486, 58);
            this.Tb_Temperature_SetDHWTemp_Max.Name = "Tb_Temperature_SetDHWTemp_Max";
            this.Tb_Temperature_SetDHWTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp_Max.TabIndex = 247;
            this.Tb_Temperature_SetDHWTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Max_Enter);
            this.Tb_Temperature_SetDHWTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_Max_KeyDown);
            this.Tb_Temperature_SetDHWTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Max_Leave);
            // 
            // Cb_Temperature_OperationMode
            // 
            this.Cb_Temperature_OperationMode.FormattingEnabled = true;
            this.Cb_Temperature_OperationMode.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.Cb_Temperature_OperationMode.Location = new System.Drawing.Point(646, 58);
            this.Cb_Temperature_OperationMode.Name = "Cb_Temperature_OperationMode";
            this.Cb_Temperature_OperationMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_Temperature_OperationMode.TabIndex = 248;
            this.Cb_Temperature_OperationMode.SelectedIndexChanged += new System.EventHandler(this.Cb_Temperature_OperationMode_SelectedIndexChanged);
            // 
            // Tb_Temperature_DecShowPlace
            // 
            this.Tb_Temperature_DecShowPlace.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_DecShowPlace.Name = "Tb_Temperature_DecShowPlace";
            this.Tb_Temperature_DecShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_DecShowPlace.TabIndex = 249;
            this.Tb_Temperature_DecShowPlace.Enter += new System.EventHandler(this.Tb_Temperature_DecShowPlace_Enter);
            this.Tb_Temperature_DecShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_DecShowPlace_KeyDown);
            this.Tb_Temperature_DecShowPlace.Leave += new System.EventHandler(this.Tb_Temperature_DecShowPlace_Leave);
            // 
            // Tb_Temperature_DecSetPlace
            // 
            this.Tb_Temperature_DecSetPlace.Location = new System.Drawing.Point(166, 84);
            this.Tb_Temperature_DecSetPlace.Name = "Tb_Temperature_DecSetPlace";
            this.Tb_Temperature_DecSetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_DecSetPlace.TabIndex = 250;
            this.Tb_Temperature_DecSetPlace.Enter += new System.EventHandler(this.Tb_Temperature_DecSetPlace_Enter);
            this.Tb_Temperature_DecSetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_DecSetPlace_KeyDown);
            this.Tb_Temperature_DecSetPlace.Leave += new System.EventHandler(this.Tb_Temperature_DecSetPlace_Leave);
            // 
            // Tb_Temperature_Corr
            // 
            this.Tb_Temperature_Corr.Location = new System.Drawing.Point(326, 84);
            this.Tb_Temperature_Corr.Name = "Tb_Temperature_Corr";
            this.Tb_Temperature_Corr.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_Corr.TabIndex = 251;
            this.Tb_Temperature_Corr.Enter += new System.EventHandler(this.Tb_Temperature_Corr_Enter);
            this.Tb_Temperature_Corr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_Corr_KeyDown);
            this.Tb_Temperature_Corr.Leave += new System.EventHandler(this.Tb_Temperature_Corr_Leave);
            // 
            // Tb_Temperature_Step
            // 
            this.Tb_Temperature_Step.Location = new System.Drawing.Point(486, 84);
            this.Tb_Temperature_Step.Name = "Tb_Temperature_Step";
            this.Tb_Temperature_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_Step.TabIndex = 252;
            this.Tb_Temperature_Step.Enter += new System.EventHandler(this.Tb_Temperature_Step_Enter);
            this.Tb_Temperature_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_Step_KeyDown);
            this.Tb_Temperature_Step.Leave += new System.EventHandler(this.Tb_Temperature_Step_Leave);
            // 
            // Tb_Humidity_UsercorrRH
            // 
            this.Tb_Humidity_UsercorrRH.Location = new System.Drawing.Point(6, 6);
            this.Tb_Humidity_UsercorrRH.Name = "Tb_Humidity_UsercorrRH";
            this.Tb_Humidity_UsercorrRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_UsercorrRH.TabIndex = 253;
            this.Tb_Humidity_UsercorrRH.Enter += new System.EventHandler(this.Tb_Humidity_UsercorrRH_Enter);
            this.Tb_Humidity_UsercorrRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_UsercorrRH_KeyDown);
            this.Tb_Humidity_UsercorrRH.Leave += new System.EventHandler(this.Tb_Humidity_UsercorrRH_Leave);
            // 
            // Tb_Humidity_SetRH
            // 
            this.Tb_Humidity_SetRH.Location = new System.Drawing.Point(166, 6);
            this.Tb_Humidity_SetRH.Name = "Tb_Humidity_SetRH";
            this.Tb_Humidity_SetRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_SetRH.TabIndex = 254;
            this.Tb_Humidity_SetRH.Enter += new System.EventHandler(this.Tb_Humidity_SetRH_Enter);
            this.Tb_Humidity_SetRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_SetRH_KeyDown);
            this.Tb_Humidity_SetRH.Leave += new System.EventHandler(this.Tb_Humidity_SetRH_Leave);
            // 
            // Tb_Humidity_MinRH
            // 
            this.Tb_Humidity_MinRH.Location = new System.Drawing.Point(326, 6);
            this.Tb_Humidity_MinRH.Name = "Tb_Humidity_MinRH";
            this.Tb_Humidity_MinRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_MinRH.TabIndex = 255;
            this.Tb_Humidity_MinRH.Enter += new System.EventHandler(this.Tb_Humidity_MinRH_Enter);
            this.Tb_Humidity_MinRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_MinRH_KeyDown);
            this.Tb_Humidity_MinRH.Leave += new System.EventHandler(this.Tb_Humidity_MinRH_Leave);
            // 
            // Tb_Humidity_MaxRH
            // 
            this.Tb_Humidity_MaxRH.Location = new System.Drawing.Point(486, 6);
            this.Tb_Humidity_MaxRH.Name = "Tb_Humidity_MaxRH";
            this.Tb_Humidity_MaxRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_MaxRH.TabIndex = 256;
            this.Tb_Humidity_MaxRH.Enter += new System.EventHandler(this.Tb_Humidity_MaxRH_Enter);
            this.Tb_Humidity_MaxRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_MaxRH_KeyDown);
            this.Tb_Humidity_MaxRH.Leave += new System.EventHandler(this.Tb_Humidity_MaxRH_Leave);
            // 
            // Tb_Humidity_CorrRH
            // 
            this.Tb_Humidity_CorrRH.Location = new System.Drawing.Point(646, 6);
            this.Tb_Humidity_CorrRH.Name = "Tb_Humidity_CorrRH";
            this.Tb_Humidity_CorrRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_CorrRH.TabIndex = 257;
            this.Tb_Humidity_CorrRH.Enter += new System.EventHandler(this.Tb_Humidity_CorrRH_Enter);
            this.Tb_Humidity_CorrRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_CorrRH_KeyDown);
            this.Tb_Humidity_CorrRH.Leave += new System.EventHandler(this.Tb_Humidity_CorrRH_Leave);
            // 
            // Tb_Humidity_DecShowPlace
            // 
            this.Tb_Humidity_DecShowPlace.Location = new System.Drawing.Point(6, 32);
            this.Tb_Humidity_DecShowPlace.Name = "Tb_Humidity_DecShowPlace";
            this.Tb_Humidity_DecShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_DecShowPlace.TabIndex = 258;
            this.Tb_Humidity_DecShowPlace.Enter += new System.EventHandler(this.Tb_Humidity_DecShowPlace_Enter);
            this.Tb_Humidity_DecShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_DecShowPlace_KeyDown);
            this.Tb_Humidity_DecShowPlace.Leave += new System.EventHandler(this.Tb_Humidity_DecShowPlace_Leave);
            // 
            // Tb_Humidity_DecSetPlaces
            // 
            this.Tb_Humidity_DecSetPlaces.Location = new System.Drawing.Point(166, 32);
            this.Tb_Humidity_DecSetPlaces.Name = "Tb_Humidity_DecSetPlaces";
            this.Tb_Humidity_DecSetPlaces.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_DecSetPlaces.TabIndex = 259;
            this.Tb_Humidity_DecSetPlaces.Enter += new System.EventHandler(this.Tb_Humidity_DecSetPlaces_Enter);
            this.Tb_Humidity_DecSetPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_DecSetPlaces_KeyDown);
            this.Tb_Humidity_DecSetPlaces.Leave += new System.EventHandler(this.Tb_Humidity_DecSetPlaces_Leave);
            // 
            // Tb_Humidity_Step1
            // 
            this.Tb_Humidity_Step1.Location = new System.Drawing.Point(326, 32);
            this.Tb_Humidity_Step1.Name = "Tb_Humidity_Step1";
            this.Tb_Humidity_Step1.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_Step1.TabIndex = 260;
            this.Tb_Humidity_Step1.Enter += new System.EventHandler(this.Tb_Humidity_Step1_Enter);
            this.Tb_Humidity_Step1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_Step1_KeyDown);
            this.Tb_Humidity_Step1.Leave += new System.EventHandler(this.Tb_Humidity_Step1_Leave);
            // 
            // TbRHSetRH
            // 
            this.TbRHSetRH.Location = new System.Drawing.Point(486, 32);
            this.TbRHSetRH.Name = "TbRHSetRH";
            this.TbRHSetRH.Size = new System.Drawing.Size(150, 20);
            this.TbRHSetRH.TabIndex = 261;
            // 
            // TbRHActualRH
            // 
            this.TbRHActualRH.Location = new System.Drawing.Point(646, 32);
            this.TbRHActualRH.Name = "TbRHActualRH";
            this.TbRHActualRH.Size = new System.Drawing.Size(150, 20);
            this.TbRHActualRH.TabIndex = 262;
            // 
            // Tb_RN_1haverageBq
            // 
            this.Tb_RN_1haverageBq.Location = new System.Drawing.Point(6, 6);
            this.Tb_RN_1haverageBq.Name = "Tb_RN_1haverageBq";
            this.Tb_RN_1haverageBq.Size = new System.Drawing.Size(150, 20);
            this.Tb_RN_1haverageBq.TabIndex = 263;
            // 
            // Tb_RN_24haverageBq
            // 
            this.Tb_RN_24haverageBq.Location = new System.Drawing.Point(166, 6);
            this.Tb_RN_24haverageBq.Name = "Tb_RN_24haverageBq";
            this.Tb_RN_24haverageBq.Size = new System.Drawing.Size(150, 20);
            this.Tb_RN_24haverageBq.TabIndex = 264;
            // 
            // Tb_RN_7daverageBq
            // 
            this.Tb_RN_7daverageBq.Location = new System.Drawing.Point(326, 6);
            this.Tb_RN_7daverageBq.Name = "Tb_RN_7daverageBq";
            this.Tb_RN_7daverageBq.Size = new System.Drawing.Size(150, 20);
            this.Tb_RN_7daverageBq.TabIndex = 265;
            // 
            // Tb_RN_28daverageBq
            // 
            this.Tb_RN_28daverageBq.Location = new System.Drawing.Point(486, 6);
            this.Tb_RN_28daverageBq.Name = "Tb_RN_28daverageBq";
            this.Tb_RN_28daverageBq.Size = new System.Drawing.Size(150, 20);
            this.Tb_RN_28daverageBq.TabIndex = 266;
            // 
            // Display_Display
            // 
            this.Display_Display.Location = new System.Drawing.Point(6, 6);
            this.Display_Display.Name = "Display_Display";
            this.Display_Display.Size = new System.Drawing.Size(150, 80);
            this.Display_Display.TabIndex = 267;
            this.Display_Display.SymbolRegisterChange += new System.EventHandler(this.display_V22_SymbolRegisterChange);
            // 
            // Display_Remote
            // 
            this.Display_Remote.Location = new System.Drawing.Point(6, 6);
            this.Display_Remote.Name = "Display_Remote";
            this.Display_Remote.Size = new System.Drawing.Size(150, 80);
            this.Display_Remote.TabIndex = 268;
            this.Display_Remote.SymbolRegisterChange += new System.EventHandler(this.display_V21_SymbolRegisterChange);
            // 
            // display_Remote4
            // 
            this.display_Remote4.Location = new System.Drawing.Point(6, 6);
            this.display_Remote4.Name = "display_Remote4";
            this.display_Remote4.Size = new System.Drawing.Size(150, 80);
            this.display_Remote4.TabIndex = 269;
            this.display_Remote4.SymbolRegisterChange += new System.EventHandler(this.display_Remote4_SymbolRegisterChange);
            // 
            // Cb_Modes_Remote4
            // 
            this.Cb_Modes_Remote4.FormattingEnabled = true;
            this.Cb_Modes_Remote4.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote4.Location = new System.Drawing.Point(646, 344);
            this.Cb_Modes_Remote4.Name = "Cb_Modes_Remote4";
            this.Cb_Modes_Remote4.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote4.TabIndex = 270;
            this.Cb_Modes_Remote4.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote4_SelectedIndexChanged);
            // 
            // Tb_Rem4_Value
            // 
            this.Tb_Rem4_Value.Location = new System.Drawing.Point(326, 6);
            this.Tb_Rem4_Value.Name = "Tb_Rem4_Value";
            this.Tb_Rem4_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_Value.TabIndex = 271;
            this.Tb_Rem4_Value.Enter += new System.EventHandler(this.Tb_Rem4_Value_Enter);
            this.Tb_Rem4_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Value_KeyDown);
            this.Tb_Rem4_Value.Leave += new System.EventHandler(this.Tb_Rem4_Value_Leave);
            // 
            // Tb_Rem4_SetPlace
            // 
            this.Tb_Rem4_SetPlace.Location = new System.Drawing.Point(486, 6);
            this.Tb_Rem4_SetPlace.Name = "Tb_Rem4_SetPlace";
            this.Tb_Rem4_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_SetPlace.TabIndex = 272;
            this.Tb_Rem4_SetPlace.Enter += new System.EventHandler(this.Tb_Rem4_SetPlace_Enter);
            this.Tb_Rem4_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_SetPlace_KeyDown);
            this.Tb_Rem4_SetPlace.Leave += new System.EventHandler(this.Tb_Rem4_SetPlace_Leave);
            // 
            // Tb_Rem4_ShowPlace
            // 
            this.Tb_Rem4_ShowPlace.Location = new System.Drawing.Point(646, 6);
            this.Tb_Rem4_ShowPlace.Name = "Tb_Rem4_ShowPlace";
            this.Tb_Rem4_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_ShowPlace.TabIndex = 273;
            this.Tb_Rem4_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem4_ShowPlace_Enter);
            this.Tb_Rem4_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_ShowPlace_KeyDown);
            this.Tb_Rem4_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem4_ShowPlace_Leave);
            // 
            // Tb_Rem4_Step
            // 
            this.Tb_Rem4_Step.Location = new System.Drawing.Point(6, 92);
            this.Tb_Rem4_Step.Name = "Tb_Rem4_Step";
            this.Tb_Rem4_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_Step.TabIndex = 274;
            this.Tb_Rem4_Step.Enter += new System.EventHandler(this.Tb_Rem4_Step_Enter);
            this.Tb_Rem4_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Step_KeyDown);
            this.Tb_Rem4_Step.Leave += new System.EventHandler(this.Tb_Rem4_Step_Leave);
            // 
            // Tb_Rem4_Max
            // 
            this.Tb_Rem4_Max.Location = new System.Drawing.Point(166, 92);
            this.Tb_Rem4_Max.Name = "Tb_Rem4_Max";
            this.Tb_Rem4_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_Max.TabIndex = 275;
            this.Tb_Rem4_Max.Enter += new System.EventHandler(this.Tb_Rem4_Max_Enter);
            this.Tb_Rem4_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Max_KeyDown);
            this.Tb_Rem4_Max.Leave += new System.EventHandler(this.Tb_Rem4_Max_Leave);
            // 
            // Tb_Rem4_Min
            // 
            this.Tb_Rem4_Min.Location = new System.Drawing.Point(326, 92);
            this.Tb_Rem4_Min.Name = "Tb_Rem4_Min";
            this.Tb_Rem4_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_Min.TabIndex = 276;
            this.Tb_Rem4_Min.Enter += new System.EventHandler(this.Tb_Rem4_Min_Enter);
            this.Tb_Rem4_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Min_KeyDown);
            this.Tb_Rem4_Min.Leave += new System.EventHandler(this.Tb_Rem4_Min_Leave);
            // 
            // Cb_Modes_Temp
            // 
            this.Cb_Modes_Temp.FormattingEnabled = true;
            this.Cb_Modes_Temp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Temp.Location = new System.Drawing.Point(6, 6);
            this.Cb_Modes_Temp.Name = "Cb_Modes_Temp";
            this.Cb_Modes_Temp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Temp.TabIndex = 277;
            this.Cb_Modes_Temp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Temp_SelectedIndexChanged);
            // 
            // Cb_Modes_Humidity
            // 
            this.Cb_Modes_Humidity.FormattingEnabled = true;
            this.Cb_Modes_Humidity.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Humidity.Location = new System.Drawing.Point(166, 6);
            this.Cb_Modes_Humidity.Name = "Cb_Modes_Humidity";
            this.Cb_Modes_Humidity.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Humidity.TabIndex = 278;
            this.Cb_Modes_Humidity.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Humidity_SelectedIndexChanged);
            // 
            // Cb_Modes_DayTemp
            // 
            this.Cb_Modes_DayTemp.FormattingEnabled = true;
            this.Cb_Modes_DayTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_DayTemp.Location = new System.Drawing.Point(326, 6);
            this.Cb_Modes_DayTemp.Name = "Cb_Modes_DayTemp";
            this.Cb_Modes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_DayTemp.TabIndex = 279;
            this.Cb_Modes_DayTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_DayTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_NightTemp
            // 
            this.Cb_Modes_NightTemp.FormattingEnabled = true;
            this.Cb_Modes_NightTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_NightTemp.Location = new System.Drawing.Point(486, 6);
            this.Cb_Modes_NightTemp.Name = "Cb_Modes_NightTemp";
            this.Cb_Modes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_NightTemp.TabIndex = 280;
            this.Cb_Modes_NightTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_NightTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_OutsideTemp
            // 
            this.Cb_Modes_OutsideTemp.FormattingEnabled = true;
            this.Cb_Modes_OutsideTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_OutsideTemp.Location = new System.Drawing.Point(646, 6);
            this.Cb_Modes_OutsideTemp.Name = "Cb_Modes_OutsideTemp";
            this.Cb_Modes_OutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_OutsideTemp.TabIndex = 281;
            this.Cb_Modes_OutsideTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_OutsideTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_DHWTemp
            // 
            this.Cb_Modes_DHWTemp.FormattingEnabled = true;
            this.Cb_Modes_DHWTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_DHWTemp.Location = new System.Drawing.Point(6, 32);
            this.Cb_Modes_DHWTemp.Name = "Cb_Modes_DHWTemp";
            this.Cb_Modes_DHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_DHWTemp.TabIndex = 282;
            this.Cb_Modes_DHWTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_DHWTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_HeatingCurve
            // 
            this.Cb_Modes_HeatingCurve.FormattingEnabled = true;
            this.Cb_Modes_HeatingCurve.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_HeatingCurve.Location = new System.Drawing.Point(166, 32);
            this.Cb_Modes_HeatingCurve.Name = "Cb_Modes_HeatingCurve";
            this.Cb_Modes_HeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_HeatingCurve.TabIndex = 283;
            this.Cb_Modes_HeatingCurve.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_HeatingCurve_SelectedIndexChanged);
            // 
            // Cb_Modes_TPG
            // 
            this.Cb_Modes_TPG.FormattingEnabled = true;
            this.Cb_Modes_TPG.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_TPG.Location = new System.Drawing.Point(326, 32);
            this.Cb_Modes_TPG.Name = "Cb_Modes_TPG";
            this.Cb_Modes_TPG.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_TPG.TabIndex = 284;
            this.Cb_Modes_TPG.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_TPG_SelectedIndexChanged);
            // 
            // Cb_Modes_Time
            // 
            this.Cb_Modes_Time.FormattingEnabled = true;
            this.Cb_Modes_Time.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Time.Location = new System.Drawing.Point(486, 32);
            this.Cb_Modes_Time.Name = "Cb_Modes_Time";
            this.Cb_Modes_Time.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Time.TabIndex = 285;
            this.Cb_Modes_Time.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Time_SelectedIndexChanged);
            // 
            // CbModesPresencemode
            // 
            this.CbModesPresencemode.FormattingEnabled = true;
            this.CbModesPresencemode.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesPresencemode.Location = new System.Drawing.Point(646, 32);
            this.CbModesPresencemode.Name = "CbModesPresencemode";
            this.CbModesPresencemode.Size = new System.Drawing.Size(150, 20);
            this.CbModesPresencemode.TabIndex = 286;
            this.CbModesPresencemode.SelectedIndexChanged += new System.EventHandler(this.CbModesPresencemode_SelectedIndexChanged);
            // 
            // RbModesPresenceSetComfort
            // 
            this.RbModesPresenceSetComfort.Location = new System.Drawing.Point(6, 19);
            this.RbModesPresenceSetComfort.Name = "RbModesPresenceSetComfort";
            this.RbModesPresenceSetComfort.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetComfort.TabIndex = 287;
            this.RbModesPresenceSetComfort.Text = "RbModesPresenceSetComfort";
            this.RbModesPresenceSetComfort.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetComfort_CheckedChanged);
            // 
            // RbModesPresenceSetStandby
            // 
            this.RbModesPresenceSetStandby.Location = new System.Drawing.Point(162, 19);
            this.RbModesPresenceSetStandby.Name = "RbModesPresenceSetStandby";
            this.RbModesPresenceSetStandby.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetStandby.TabIndex = 288;
            this.RbModesPresenceSetStandby.Text = "RbModesPresenceSetStandby";
            this.RbModesPresenceSetStandby.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetStandby_CheckedChanged);
            // 
            // RbModesPresenceSetOff
            // 
            this.RbModesPresenceSetOff.Location = new System.Drawing.Point(318, 19);
            this.RbModesPresenceSetOff.Name = "RbModesPresenceSetOff";
            this.RbModesPresenceSetOff.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetOff.TabIndex = 289;
            this.RbModesPresenceSetOff.Text = "RbModesPresenceSetOff";
            this.RbModesPresenceSetOff.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetOff_CheckedChanged);
            // 
            // RbModesPresenceSetParty
            // 
            this.RbModesPresenceSetParty.Location = new System.Drawing.Point(474, 19);
            this.RbModesPresenceSetParty.Name = "RbModesPresenceSetParty";
            this.RbModesPresenceSetParty.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetParty.TabIndex = 290;
            this.RbModesPresenceSetParty.Text = "RbModesPresenceSetParty";
            this.RbModesPresenceSetParty.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetParty_CheckedChanged);
            // 
            // ChbModesPresenceComfort
            // 
            this.ChbModesPresenceComfort.Location = new System.Drawing.Point(646, 58);
            this.ChbModesPresenceComfort.Name = "ChbModesPresenceComfort";
            this.ChbModesPresenceComfort.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceComfort.TabIndex = 291;
            this.ChbModesPresenceComfort.Text = "ChbModesPresenceComfort";
            this.ChbModesPresenceComfort.CheckedChanged += new System.EventHandler(this.ChbModesPresenceComfort_CheckedChanged);
            // 
            // ChbModesPresenceStandby
            // 
            this.ChbModesPresenceStandby.Location = new System.Drawing.Point(6, 84);
            this.ChbModesPresenceStandby.Name = "ChbModesPresenceStandby";
            this.ChbModesPresenceStandby.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceStandby.TabIndex = 292;
            this.ChbModesPresenceStandby.Text = "ChbModesPresenceStandby";
            this.ChbModesPresenceStandby.CheckedChanged += new System.EventHandler(this.ChbModesPresenceStandby_CheckedChanged);
            // 
            // CbModesDaynightmode
            // 
            this.CbModesDaynightmode.FormattingEnabled = true;
            this.CbModesDaynightmode.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesDaynightmode.Location = new System.Drawing.Point(166, 84);
            this.CbModesDaynightmode.Name = "CbModesDaynightmode";
            this.CbModesDaynightmode.Size = new System.Drawing.Size(150, 20);
            this.CbModesDaynightmode.TabIndex = 293;
            this.CbModesDaynightmode.SelectedIndexChanged += new System.EventHandler(this.CbModesDaynightmode_SelectedIndexChanged);
            // 
            // Rb_Modes_DayNight_DayAuto
            // 
            this.Rb_Modes_DayNight_DayAuto.Location = new System.Drawing.Point(6, 19);
            this.Rb_Modes_DayNight_DayAuto.Name = "Rb_Modes_DayNight_DayAuto";
            this.Rb_Modes_DayNight_DayAuto.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_DayAuto.TabIndex = 294;
            this.Rb_Modes_DayNight_DayAuto.Text = "Rb_Modes_DayNight_DayAuto";
            this.Rb_Modes_DayNight_DayAuto.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_DayAuto_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Nightauto
            // 
            this.Rb_Modes_DayNight_Nightauto.Location = new System.Drawing.Point(162, 19);
            this.Rb_Modes_DayNight_Nightauto.Name = "Rb_Modes_DayNight_Nightauto";
            this.Rb_Modes_DayNight_Nightauto.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_Nightauto.TabIndex = 295;
            this.Rb_Modes_DayNight_Nightauto.Text = "Rb_Modes_DayNight_Nightauto";
            this.Rb_Modes_DayNight_Nightauto.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Nightauto_CheckedChanged);
            // 
            // Rb_Modes_DayNight_DayManual
            // 
            this.Rb_Modes_DayNight_DayManual.Location = new System.Drawing.Point(318, 19);
            this.Rb_Modes_DayNight_DayManual.Name = "Rb_Modes_DayNight_DayManual";
            this.Rb_Modes_DayNight_DayManual.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_DayManual.TabIndex = 296;
            this.Rb_Modes_DayNight_DayManual.Text = "Rb_Modes_DayNight_DayManual";
            this.Rb_Modes_DayNight_DayManual.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_DayManual_CheckedChanged);
            // 
            // Rb_Modes_DayNight_NightManual
            // 
            this.Rb_Modes_DayNight_NightManual.Location = new System.Drawing.Point(474, 19);
            this.Rb_Modes_DayNight_NightManual.Name = "Rb_Modes_DayNight_NightManual";
            this.Rb_Modes_DayNight_NightManual.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_NightManual.TabIndex = 297;
            this.Rb_Modes_DayNight_NightManual.Text = "Rb_Modes_DayNight_NightManual";
            this.Rb_Modes_DayNight_NightManual.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_NightManual_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Off
            // 
            this.Rb_Modes_DayNight_Off.Location = new System.Drawing.Point(630, 19);
            this.Rb_Modes_DayNight_Off.Name = "Rb_Modes_DayNight_Off";
            this.Rb_Modes_DayNight_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_Off.TabIndex = 298;
            this.Rb_Modes_DayNight_Off.Text = "Rb_Modes_DayNight_Off";
            this.Rb_Modes_DayNight_Off.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Off_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Automode
            // 
            this.Rb_Modes_DayNight_Automode.Location = new System.Drawing.Point(6, 45);
            this.Rb_Modes_DayNight_Automode.Name = "Rb_Modes_DayNight_Automode";
            this.Rb_Modes_DayNight_Automode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_Automode.TabIndex = 299;
            this.Rb_Modes_DayNight_Automode.Text = "Rb_Modes_DayNight_Automode";
            this.Rb_Modes_DayNight_Automode.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Automode_CheckedChanged);
            // 
            // ChB_Modes_DayNight_DayAuto
            // 
            this.ChB_Modes_DayNight_DayAuto.Location = new System.Drawing.Point(486, 110);
            this.ChB_Modes_DayNight_DayAuto.Name = "ChB_Modes_DayNight_DayAuto";
            this.ChB_Modes_DayNight_DayAuto.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_DayAuto.TabIndex = 300;
            this.ChB_Modes_DayNight_DayAuto.Text = "ChB_Modes_DayNight_DayAuto";
            this.ChB_Modes_DayNight_DayAuto.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_DayAuto_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Nightauto
            // 
            this.ChB_Modes_DayNight_Nightauto.Location = new System.Drawing.Point(646, 110);
            this.ChB_Modes_DayNight_Nightauto.Name = "ChB_Modes_DayNight_Nightauto";
            this.ChB_Modes_DayNight_Nightauto.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_Nightauto.TabIndex = 301;
            this.ChB_Modes_DayNight_Nightauto.Text = "ChB_Modes_DayNight_Nightauto";
            this.ChB_Modes_DayNight_Nightauto.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Nightauto_CheckedChanged);
            // 
            // ChB_Modes_DayNight_DayManual
            // 
            this.ChB_Modes_DayNight_DayManual.Location = new System.Drawing.Point(6, 136);
            this.ChB_Modes_DayNight_DayManual.Name = "ChB_Modes_DayNight_DayManual";
            this.ChB_Modes_DayNight_DayManual.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_DayManual.TabIndex = 302;
            this.ChB_Modes_DayNight_DayManual.Text = "ChB_Modes_DayNight_DayManual";
            this.ChB_Modes_DayNight_DayManual.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_DayManual_CheckedChanged);
            // 
            // ChB_Modes_DayNight_NightManual
            // 
            this.ChB_Modes_DayNight_NightManual.Location = new System.Drawing.Point(166, 136);
            this.ChB_Modes_DayNight_NightManual.Name = "ChB_Modes_DayNight_NightManual";
            this.ChB_Modes_DayNight_NightManual.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_NightManual.TabIndex = 303;
            this.ChB_Modes_DayNight_NightManual.Text = "ChB_Modes_DayNight_NightManual";
            this.ChB_Modes_DayNight_NightManual.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_NightManual_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Off
            // 
            this.ChB_Modes_DayNight_Off.Location = new System.Drawing.Point(326, 136);
            this.ChB_Modes_DayNight_Off.Name = "ChB_Modes_DayNight_Off";
            this.ChB_Modes_DayNight_Off.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_Off.TabIndex = 304;
            this.ChB_Modes_DayNight_Off.Text = "ChB_Modes_DayNight_Off";
            this.ChB_Modes_DayNight_Off.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Off_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Automode
            // 
            this.ChB_Modes_DayNight_Automode.Location = new System.Drawing.Point(486, 136);
            this.ChB_Modes_DayNight_Automode.Name = "ChB_Modes_DayNight_Automode";
            this.ChB_Modes_DayNight_Automode.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_Automode.TabIndex = 305;
            this.ChB_Modes_DayNight_Automode.Text = "ChB_Modes_DayNight_Automode";
            this.ChB_Modes_DayNight_Automode.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Automode_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Holiday
            // 
            this.ChB_Modes_DayNight_Holiday.Location = new System.Drawing.Point(646, 136);
            this.ChB_Modes_DayNight_Holiday.Name = "ChB_Modes_DayNight_Holiday";
            this.ChB_Modes_DayNight_Holiday.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_Holiday.TabIndex = 306;
            this.ChB_Modes_DayNight_Holiday.Text = "ChB_Modes_DayNight_Holiday";
            this.ChB_Modes_DayNight_Holiday.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Holiday_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Holiday
            // 
            this.Rb_Modes_DayNight_Holiday.Location = new System.Drawing.Point(162, 45);
            this.Rb_Modes_DayNight_Holiday.Name = "Rb_Modes_DayNight_Holiday";
            this.Rb_Modes_DayNight_Holiday.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_Holiday.TabIndex = 307;
            this.Rb_Modes_DayNight_Holiday.Text = "Rb_Modes_DayNight_Holiday";
            this.Rb_Modes_DayNight_Holiday.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Holiday_CheckedChanged);
            // 
            // ChbModesPresenceOff
            // 
            this.ChbModesPresenceOff.Location = new System.Drawing.Point(166, 162);
            this.ChbModesPresenceOff.Name = "ChbModesPresenceOff";
            this.ChbModesPresenceOff.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceOff.TabIndex = 308;
            this.ChbModesPresenceOff.Text = "ChbModesPresenceOff";
            this.ChbModesPresenceOff.CheckedChanged += new System.EventHandler(this.ChbModesPresenceOff_CheckedChanged);
            // 
            // CbModesHeatCool
            // 
            this.CbModesHeatCool.FormattingEnabled = true;
            this.CbModesHeatCool.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesHeatCool.Location = new System.Drawing.Point(326, 162);
            this.CbModesHeatCool.Name = "CbModesHeatCool";
            this.CbModesHeatCool.Size = new System.Drawing.Size(150, 20);
            this.CbModesHeatCool.TabIndex = 309;
            this.CbModesHeatCool.SelectedIndexChanged += new System.EventHandler(this.CbModesHeatCool_SelectedIndexChanged);
            // 
            // RbModesHeatCoolSetOff
            // 
            this.RbModesHeatCoolSetOff.Location = new System.Drawing.Point(6, 19);
            this.RbModesHeatCoolSetOff.Name = "RbModesHeatCoolSetOff";
            this.RbModesHeatCoolSetOff.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetOff.TabIndex = 310;
            this.RbModesHeatCoolSetOff.Text = "RbModesHeatCoolSetOff";
            this.RbModesHeatCoolSetOff.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetOff_CheckedChanged);
            // 
            // RbModesHeatCoolSetHeatonly
            // 
            this.RbModesHeatCoolSetHeatonly.Location = new System.Drawing.Point(162, 19);
            this.RbModesHeatCoolSetHeatonly.Name = "RbModesHeatCoolSetHeatonly";
            this.RbModesHeatCoolSetHeatonly.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetHeatonly.TabIndex = 311;
            this.RbModesHeatCoolSetHeatonly.Text = "RbModesHeatCoolSetHeatonly";
            this.RbModesHeatCoolSetHeatonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetHeatonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetCoolonly
            // 
            this.RbModesHeatCoolSetCoolonly.Location = new System.Drawing.Point(318, 19);
            this.RbModesHeatCoolSetCoolonly.Name = "RbModesHeatCoolSetCoolonly";
            this.RbModesHeatCoolSetCoolonly.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetCoolonly.TabIndex = 312;
            this.RbModesHeatCoolSetCoolonly.Text = "RbModesHeatCoolSetCoolonly";
            this.RbModesHeatCoolSetCoolonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetCoolonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetFanonly
            // 
            this.RbModesHeatCoolSetFanonly.Location = new System.Drawing.Point(474, 19);
            this.RbModesHeatCoolSetFanonly.Name = "RbModesHeatCoolSetFanonly";
            this.RbModesHeatCoolSetFanonly.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetFanonly.TabIndex = 313;
            this.RbModesHeatCoolSetFanonly.Text = "RbModesHeatCoolSetFanonly";
            this.RbModesHeatCoolSetFanonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetFanonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetAuto
            // 
            this.RbModesHeatCoolSetAuto.Location = new System.Drawing.Point(630, 19);
            this.RbModesHeatCoolSetAuto.Name = "RbModesHeatCoolSetAuto";
            this.RbModesHeatCoolSetAuto.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetAuto.TabIndex = 314;
            this.RbModesHeatCoolSetAuto.Text = "RbModesHeatCoolSetAuto";
            this.RbModesHeatCoolSetAuto.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetAuto_CheckedChanged);
            // 
            // ChbModesHeatCoolOff
            // 
            this.ChbModesHeatCoolOff.Location = new System.Drawing.Point(486, 188);
            this.ChbModesHeatCoolOff.Name = "ChbModesHeatCoolOff";
            this.ChbModesHeatCoolOff.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolOff.TabIndex = 315;
            this.ChbModesHeatCoolOff.Text = "ChbModesHeatCoolOff";
            this.ChbModesHeatCoolOff.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolOff_CheckedChanged);
            // 
            // ChbModesHeatCoolHeatonly
            // 
            this.ChbModesHeatCoolHeatonly.Location = new System.Drawing.Point(646, 188);
            this.ChbModesHeatCoolHeatonly.Name = "ChbModesHeatCoolHeatonly";
            this.ChbModesHeatCoolHeatonly.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolHeatonly.TabIndex = 316;
            this.ChbModesHeatCoolHeatonly.Text = "ChbModesHeatCoolHeatonly";
            this.ChbModesHeatCoolHeatonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolHeatonly_CheckedChanged);
            // 
            // ChbModesHeatCoolCoolonly
            // 
            this.ChbModesHeatCoolCoolonly.Location = new System.Drawing.Point(6, 214);
            this.ChbModesHeatCoolCoolonly.Name = "ChbModesHeatCoolCoolonly";
            this.ChbModesHeatCoolCoolonly.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolCoolonly.TabIndex = 317;
            this.ChbModesHeatCoolCoolonly.Text = "ChbModesHeatCoolCoolonly";
            this.ChbModesHeatCoolCoolonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolCoolonly_CheckedChanged);
            // 
            // ChbModesHeatCoolFanonly
            // 
            this.ChbModesHeatCoolFanonly.Location = new System.Drawing.Point(166, 214);
            this.ChbModesHeatCoolFanonly.Name = "ChbModesHeatCoolFanonly";
            this.ChbModesHeatCoolFanonly.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolFanonly.TabIndex = 318;
            this.ChbModesHeatCoolFanonly.Text = "ChbModesHeatCoolFanonly";
            this.ChbModesHeatCoolFanonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolFanonly_CheckedChanged);
            // 
            // ChbModesHeatCoolAuto
            // 
            this.ChbModesHeatCoolAuto.Location = new System.Drawing.Point(326, 214);
            this.ChbModesHeatCoolAuto.Name = "ChbModesHeatCoolAuto";
            this.ChbModesHeatCoolAuto.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolAuto.TabIndex = 319;
            this.ChbModesHeatCoolAuto.Text = "ChbModesHeatCoolAuto";
            this.ChbModesHeatCoolAuto.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolAuto_CheckedChanged);
            // 
            // ChbModesPresenceParty
            // 
            this.ChbModesPresenceParty.Location = new System.Drawing.Point(486, 214);
            this.ChbModesPresenceParty.Name = "ChbModesPresenceParty";
            this.ChbModesPresenceParty.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceParty.TabIndex = 320;
            this.ChbModesPresenceParty.Text = "ChbModesPresenceParty";
            this.ChbModesPresenceParty.CheckedChanged += new System.EventHandler(this.ChbModesPresenceParty_CheckedChanged);
            // 
            // CbModesFan
            // 
            this.CbModesFan.FormattingEnabled = true;
            this.CbModesFan.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesFan.Location = new System.Drawing.Point(646, 214);
            this.CbModesFan.Name = "CbModesFan";
            this.CbModesFan.Size = new System.Drawing.Size(150, 20);
            this.CbModesFan.TabIndex = 321;
            this.CbModesFan.SelectedIndexChanged += new System.EventHandler(this.CbModesFan_SelectedIndexChanged);
            // 
            // RbModesFanSetAuto
            // 
            this.RbModesFanSetAuto.Location = new System.Drawing.Point(6, 19);
            this.RbModesFanSetAuto.Name = "RbModesFanSetAuto";
            this.RbModesFanSetAuto.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetAuto.TabIndex = 322;
            this.RbModesFanSetAuto.Text = "RbModesFanSetAuto";
            this.RbModesFanSetAuto.CheckedChanged += new System.EventHandler(this.RbModesFanSetAuto_CheckedChanged);
            // 
            // RbModesFanSetOff
            // 
            this.RbModesFanSetOff.Location = new System.Drawing.Point(162, 19);
            this.RbModesFanSetOff.Name = "RbModesFanSetOff";
            this.RbModesFanSetOff.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetOff.TabIndex = 323;
            this.RbModesFanSetOff.Text = "RbModesFanSetOff";
            this.RbModesFanSetOff.CheckedChanged += new System.EventHandler(this.RbModesFanSetOff_CheckedChanged);
            // 
            // RbModesFanSetMan1
            // 
            this.RbModesFanSetMan1.Location = new System.Drawing.Point(318, 19);
            this.RbModesFanSetMan1.Name = "RbModesFanSetMan1";
            this.RbModesFanSetMan1.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetMan1.TabIndex = 324;
            this.RbModesFanSetMan1.Text = "RbModesFanSetMan1";
            this.RbModesFanSetMan1.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan1_CheckedChanged);
            // 
            // RbModesFanSetMan2
            // 
            this.RbModesFanSetMan2.Location = new System.Drawing.Point(474, 19);
            this.RbModesFanSetMan2.Name = "RbModesFanSetMan2";
            this.RbModesFanSetMan2.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetMan2.TabIndex = 325;
            this.RbModesFanSetMan2.Text = "RbModesFanSetMan2";
            this.RbModesFanSetMan2.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan2_CheckedChanged);
            // 
            // RbModesFanSetMan3
            // 
            this.RbModesFanSetMan3.Location = new System.Drawing.Point(630, 19);
            this.RbModesFanSetMan3.Name = "RbModesFanSetMan3";
            this.RbModesFanSetMan3.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetMan3.TabIndex = 326;
            this.RbModesFanSetMan3.Text = "RbModesFanSetMan3";
            this.RbModesFanSetMan3.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan3_CheckedChanged);
            // 
            // ChbModesFanAuto
            // 
            this.ChbModesFanAuto.Location = new System.Drawing.Point(6, 266);
            this.ChbModesFanAuto.Name = "ChbModesFanAuto";
            this.ChbModesFanAuto.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanAuto.TabIndex = 327;
            this.ChbModesFanAuto.Text = "ChbModesFanAuto";
            this.ChbModesFanAuto.CheckedChanged += new System.EventHandler(this.ChbModesFanAuto_CheckedChanged);
            // 
            // ChbModesFanOff
            // 
            this.ChbModesFanOff.Location = new System.Drawing.Point(166, 266);
            this.ChbModesFanOff.Name = "ChbModesFanOff";
            this.ChbModesFanOff.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanOff.TabIndex = 328;
            this.ChbModesFanOff.Text = "ChbModesFanOff";
            this.ChbModesFanOff.CheckedChanged += new System.EventHandler(this.ChbModesFanOff_CheckedChanged);
            // 
            // ChbModesFanMan1
            // 
            this.ChbModesFanMan1.Location = new System.Drawing.Point(326, 266);
            this.ChbModesFanMan1.Name = "ChbModesFanMan1";
            this.ChbModesFanMan1.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanMan1.TabIndex = 329;
            this.ChbModesFanMan1.Text = "ChbModesFanMan1";
            this.ChbModesFanMan1.CheckedChanged += new System.EventHandler(this.ChbModesFanMan1_CheckedChanged);
            // 
            // ChbModesFanMan2
            // 
            this.ChbModesFanMan2.Location = new System.Drawing.Point(486, 266);
            this.ChbModesFanMan2.Name = "ChbModesFanMan2";
            this.ChbModesFanMan2.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanMan2.TabIndex = 330;
            this.ChbModesFanMan2.Text = "ChbModesFanMan2";
            this.ChbModesFanMan2.CheckedChanged += new System.EventHandler(this.ChbModesFanMan2_CheckedChanged);
            // 
            // ChbModesFanMan3
            // 
            this.ChbModesFanMan3.Location = new System.Drawing.Point(646, 266);
            this.ChbModesFanMan3.Name = "ChbModesFanMan3";
            this.ChbModesFanMan3.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanMan3.TabIndex = 331;
            this.ChbModesFanMan3.Text = "ChbModesFanMan3";
            this.ChbModesFanMan3.CheckedChanged += new System.EventHandler(this.ChbModesFanMan3_CheckedChanged);
            // 
            // ChbModesPresenceAuto
            // 
            this.ChbModesPresenceAuto.Location = new System.Drawing.Point(6, 292);
            this.ChbModesPresenceAuto.Name = "ChbModesPresenceAuto";
            this.ChbModesPresenceAuto.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceAuto.TabIndex = 332;
            this.ChbModesPresenceAuto.Text = "ChbModesPresenceAuto";
            this.ChbModesPresenceAuto.CheckedChanged += new System.EventHandler(this.ChbModesPresenceAuto_CheckedChanged);
            // 
            // RbModesPresenceSetAuto
            // 
            this.RbModesPresenceSetAuto.Location = new System.Drawing.Point(630, 19);
            this.RbModesPresenceSetAuto.Name = "RbModesPresenceSetAuto";
            this.RbModesPresenceSetAuto.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetAuto.TabIndex = 333;
            this.RbModesPresenceSetAuto.Text = "RbModesPresenceSetAuto";
            this.RbModesPresenceSetAuto.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetAuto_CheckedChanged);
            // 
            // ChbModesPresenceVacation
            // 
            this.ChbModesPresenceVacation.Location = new System.Drawing.Point(326, 292);
            this.ChbModesPresenceVacation.Name = "ChbModesPresenceVacation";
            this.ChbModesPresenceVacation.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceVacation.TabIndex = 334;
            this.ChbModesPresenceVacation.Text = "ChbModesPresenceVacation";
            this.ChbModesPresenceVacation.CheckedChanged += new System.EventHandler(this.ChbModesPresenceVacation_CheckedChanged);
            // 
            // RbModesPresenceSetVacation
            // 
            this.RbModesPresenceSetVacation.Location = new System.Drawing.Point(6, 45);
            this.RbModesPresenceSetVacation.Name = "RbModesPresenceSetVacation";
            this.RbModesPresenceSetVacation.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetVacation.TabIndex = 335;
            this.RbModesPresenceSetVacation.Text = "RbModesPresenceSetVacation";
            this.RbModesPresenceSetVacation.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetVacation_CheckedChanged);
            // 
            // CbModesHeatcoolmode
            // 
            this.CbModesHeatcoolmode.Location = new System.Drawing.Point(646, 292);
            this.CbModesHeatcoolmode.Name = "CbModesHeatcoolmode";
            this.CbModesHeatcoolmode.Size = new System.Drawing.Size(150, 20);
            this.CbModesHeatcoolmode.TabIndex = 336;
            // 
            // BtModesPresenceWriteToEeprom
            // 
            this.BtModesPresenceWriteToEeprom.Location = new System.Drawing.Point(6, 318);
            this.BtModesPresenceWriteToEeprom.Name = "BtModesPresenceWriteToEeprom";
            this.BtModesPresenceWriteToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtModesPresenceWriteToEeprom.TabIndex = 337;
            this.BtModesPresenceWriteToEeprom.Text = "BtModesPresenceWriteToEeprom";
            this.BtModesPresenceWriteToEeprom.Click += new System.EventHandler(this.BtModesPresenceWriteToEeprom_Click);
            // 
            // BtModesDayNightWriteToEeprom
            // 
            this.BtModesDayNightWriteToEeprom.Location = new System.Drawing.Point(166, 318);
            this.BtModesDayNightWriteToEeprom.Name = "BtModesDayNightWriteToEeprom";
            this.BtModesDayNightWriteToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtModesDayNightWriteToEeprom.TabIndex = 338;
            this.BtModesDayNightWriteToEeprom.Text = "BtModesDayNightWriteToEeprom";
            this.BtModesDayNightWriteToEeprom.Click += new System.EventHandler(this.BtModesDayNightWriteToEeprom_Click);
            // 
            // BtModesHeatCoolWriteToEeprom
            // 
            this.BtModesHeatCoolWriteToEeprom.Location = new System.Drawing.Point(326, 318);
            this.BtModesHeatCoolWriteToEeprom.Name = "BtModesHeatCoolWriteToEeprom";
            this.BtModesHeatCoolWriteToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtModesHeatCoolWriteToEeprom.TabIndex = 339;
            this.BtModesHeatCoolWriteToEeprom.Text = "BtModesHeatCoolWriteToEeprom";
            this.BtModesHeatCoolWriteToEeprom.Click += new System.EventHandler(this.BtModesHeatCoolWriteToEeprom_Click);
            // 
            // BtModesFanWriteToEeprom
            // 
            this.BtModesFanWriteToEeprom.Location = new System.Drawing.Point(486, 318);
            this.BtModesFanWriteToEeprom.Name = "BtModesFanWriteToEeprom";
            this.BtModesFanWriteToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtModesFanWriteToEeprom.TabIndex = 340;
            this.BtModesFanWriteToEeprom.Text = "BtModesFanWriteToEeprom";
            this.BtModesFanWriteToEeprom.Click += new System.EventHandler(this.BtModesFanWriteToEeprom_Click);
            // 
            // BtModesUserpatternWriteToEeprom
            // 
            this.BtModesUserpatternWriteToEeprom.Location = new System.Drawing.Point(646, 318);
            this.BtModesUserpatternWriteToEeprom.Name = "BtModesUserpatternWriteToEeprom";
            this.BtModesUserpatternWriteToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtModesUserpatternWriteToEeprom.TabIndex = 341;
            this.BtModesUserpatternWriteToEeprom.Text = "BtModesUserpatternWriteToEeprom";
            this.BtModesUserpatternWriteToEeprom.Click += new System.EventHandler(this.BtModesUserpatternWriteToEeprom_Click);
            // 
            // CbModesUserPaternEnable
            // 
            this.CbModesUserPaternEnable.FormattingEnabled = true;
            this.CbModesUserPaternEnable.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesUserPaternEnable.Location = new System.Drawing.Point(6, 370);
            this.CbModesUserPaternEnable.Name = "CbModesUserPaternEnable";
            this.CbModesUserPaternEnable.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPaternEnable.TabIndex = 342;
            this.CbModesUserPaternEnable.SelectedIndexChanged += new System.EventHandler(this.CbModesUserPaternEnable_SelectedIndexChanged);
            // 
            // RbModesUserPaternSet1
            // 
            this.RbModesUserPaternSet1.Location = new System.Drawing.Point(6, 19);
            this.RbModesUserPaternSet1.Name = "RbModesUserPaternSet1";
            this.RbModesUserPaternSet1.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet1.TabIndex = 343;
            this.RbModesUserPaternSet1.Text = "RbModesUserPaternSet1";
            this.RbModesUserPaternSet1.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet1_CheckedChanged);
            // 
            // RbModesUserPaternSet2
            // 
            this.RbModesUserPaternSet2.Location = new System.Drawing.Point(162, 19);
            this.RbModesUserPaternSet2.Name = "RbModesUserPaternSet2";
            this.RbModesUserPaternSet2.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet2.TabIndex = 344;
            this.RbModesUserPaternSet2.Text = "RbModesUserPaternSet2";
            this.RbModesUserPaternSet2.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet2_CheckedChanged);
            // 
            // RbModesUserPaternSet3
            // 
            this.RbModesUserPaternSet3.Location = new System.Drawing.Point(318, 19);
            this.RbModesUserPaternSet3.Name = "RbModesUserPaternSet3";
            this.RbModesUserPaternSet3.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet3.TabIndex = 345;
            this.RbModesUserPaternSet3.Text = "RbModesUserPaternSet3";
            this.RbModesUserPaternSet3.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet3_CheckedChanged);
            // 
            // RbModesUserPaternSet4
            // 
            this.RbModesUserPaternSet4.Location = new System.Drawing.Point(474, 19);
            this.RbModesUserPaternSet4.Name = "RbModesUserPaternSet4";
            this.RbModesUserPaternSet4.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet4.TabIndex = 346;
            this.RbModesUserPaternSet4.Text = "RbModesUserPaternSet4";
            this.RbModesUserPaternSet4.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet4_CheckedChanged);
            // 
            // RbModesUserPaternSet5
            // 
            this.RbModesUserPaternSet5.Location = new System.Drawing.Point(630, 19);
            this.RbModesUserPaternSet5.Name = "RbModesUserPaternSet5";
            this.RbModesUserPaternSet5.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet5.TabIndex = 347;
            this.RbModesUserPaternSet5.Text = "RbModesUserPaternSet5";
            this.RbModesUserPaternSet5.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet5_CheckedChanged);
            // 
            // CbModesUserPatern1
            // 
            this.CbModesUserPatern1.Location = new System.Drawing.Point(166, 396);
            this.CbModesUserPatern1.Name = "CbModesUserPatern1";
            this.CbModesUserPatern1.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern1.TabIndex = 348;
            this.CbModesUserPatern1.Text = "CbModesUserPatern1";
            this.CbModesUserPatern1.CheckedChanged += new System.EventHandler(this.CbModesUserPatern1_CheckedChanged);
            // 
            // CbModesUserPatern2
            // 
            this.CbModesUserPatern2.Location = new System.Drawing.Point(326, 396);
            this.CbModesUserPatern2.Name = "CbModesUserPatern2";
            this.CbModesUserPatern2.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern2.TabIndex = 349;
            this.CbModesUserPatern2.Text = "CbModesUserPatern2";
            this.CbModesUserPatern2.CheckedChanged += new System.EventHandler(this.CbModesUserPatern2_CheckedChanged);
            // 
            // CbModesUserPatern3
            // 
            this.CbModesUserPatern3.Location = new System.Drawing.Point(486, 396);
            this.CbModesUserPatern3.Name = "CbModesUserPatern3";
            this.CbModesUserPatern3.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern3.TabIndex = 350;
            this.CbModesUserPatern3.Text = "CbModesUserPatern3";
            this.CbModesUserPatern3.CheckedChanged += new System.EventHandler(this.CbModesUserPatern3_CheckedChanged);
            // 
            // CbModesUserPatern4
            // 
            this.CbModesUserPatern4.Location = new System.Drawing.Point(646, 396);
            this.CbModesUserPatern4.Name = "CbModesUserPatern4";
            this.CbModesUserPatern4.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern4.TabIndex = 351;
            this.CbModesUserPatern4.Text = "CbModesUserPatern4";
            this.CbModesUserPatern4.CheckedChanged += new System.EventHandler(this.CbModesUserPatern4_CheckedChanged);
            // 
            // CbModesUserPatern5
            // 
            this.CbModesUserPatern5.Location = new System.Drawing.Point(6, 422);
            this.CbModesUserPatern5.Name = "CbModesUserPatern5";
            this.CbModesUserPatern5.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern5.TabIndex = 352;
            this.CbModesUserPatern5.Text = "CbModesUserPatern5";
            this.CbModesUserPatern5.CheckedChanged += new System.EventHandler(this.CbModesUserPatern5_CheckedChanged);
            // 
            // display_V2_UserPattern2
            // 
            this.display_V2_UserPattern2.Location = new System.Drawing.Point(166, 58);
            this.display_V2_UserPattern2.Name = "display_V2_UserPattern2";
            this.display_V2_UserPattern2.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern2.TabIndex = 353;
            this.display_V2_UserPattern2.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern2_SymbolRegisterChange);
            // 
            // display_V2_UserPattern3
            // 
            this.display_V2_UserPattern3.Location = new System.Drawing.Point(326, 58);
            this.display_V2_UserPattern3.Name = "display_V2_UserPattern3";
            this.display_V2_UserPattern3.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern3.TabIndex = 354;
            this.display_V2_UserPattern3.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern3_SymbolRegisterChange);
            // 
            // display_V2_UserPattern4
            // 
            this.display_V2_UserPattern4.Location = new System.Drawing.Point(486, 58);
            this.display_V2_UserPattern4.Name = "display_V2_UserPattern4";
            this.display_V2_UserPattern4.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern4.TabIndex = 355;
            this.display_V2_UserPattern4.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern4_SymbolRegisterChange);
            // 
            // display_V2_UserPattern5
            // 
            this.display_V2_UserPattern5.Location = new System.Drawing.Point(646, 58);
            this.display_V2_UserPattern5.Name = "display_V2_UserPattern5";
            this.display_V2_UserPattern5.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern5.TabIndex = 356;
            this.display_V2_UserPattern5.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern5_SymbolRegisterChange);
            // 
            // display_V2_UserPattern1
            // 
            this.display_V2_UserPattern1.Location = new System.Drawing.Point(6, 144);
            this.display_V2_UserPattern1.Name = "display_V2_UserPattern1";
            this.display_V2_UserPattern1.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern1.TabIndex = 357;
            this.display_V2_UserPattern1.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern1_SymbolRegisterChange);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webSettingsToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.graphToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.initializationToolStripMenuItem,
            this.closeInitializationToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 358;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // webSettingsToolStripMenuItem
            // 
            this.webSettingsToolStripMenuItem.Name = "webSettingsToolStripMenuItem";
            this.webSettingsToolStripMenuItem.Text = "Web Settings";
            this.webSettingsToolStripMenuItem.Click += new System.EventHandler(this.webSettingsToolStripMenuItem_Click);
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
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Text = "Write All To Eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // initializationToolStripMenuItem
            // 
            this.initializationToolStripMenuItem.Name = "initializationToolStripMenuItem";
            this.initializationToolStripMenuItem.Text = "Initialization";
            this.initializationToolStripMenuItem.Click += new System.EventHandler(this.initializationToolStripMenuItem_Click);
            // 
            // closeInitializationToolStripMenuItem
            // 
            this.closeInitializationToolStripMenuItem.Name = "closeInitializationToolStripMenuItem";
            this.closeInitializationToolStripMenuItem.Text = "Close Initialization";
            this.closeInitializationToolStripMenuItem.Click += new System.EventHandler(this.closeInitializationToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 359;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 250;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // FormUIxxxBL_fw_0221
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 676);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormUIxxxBL_fw_0221";
            this.Text = "FormUIxxxBL_fw_0221";
            this.Load += new System.EventHandler(this.FormUI_Load);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUI09x_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUI_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PictureInit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureWriteLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEepromWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.TPTemperature.ResumeLayout(false);
            this.TPTemperature.PerformLayout();
            this.TPHumidity.ResumeLayout(false);
            this.TPHumidity.PerformLayout();
            this.TPDigital.ResumeLayout(false);
            this.TPDigital.PerformLayout();
            this.TPSettings.ResumeLayout(false);
            this.TPSettings.PerformLayout();
            this.GbQuickEditMode.ResumeLayout(false);
            this.GbQuickEditMode.PerformLayout();
            this.GbInstantEdit.ResumeLayout(false);
            this.GbInstantEdit.PerformLayout();
            this.TPModes.ResumeLayout(false);
            this.TPModes.PerformLayout();
            this.GbModesPresence.ResumeLayout(false);
            this.GbModesPresence.PerformLayout();
            this.GbModesDayNight.ResumeLayout(false);
            this.GbModesDayNight.PerformLayout();
            this.GbModesHeatCool.ResumeLayout(false);
            this.GbModesHeatCool.PerformLayout();
            this.GbModesFan.ResumeLayout(false);
            this.GbModesFan.PerformLayout();
            this.GbModesUserPatern.ResumeLayout(false);
            this.GbModesUserPatern.PerformLayout();
            this.TPSymbolControl.ResumeLayout(false);
            this.TPSymbolControl.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.TPUserPattern.ResumeLayout(false);
            this.TPUserPattern.PerformLayout();
            this.TPRemote0.ResumeLayout(false);
            this.TPRemote0.PerformLayout();
            this.TPRemote1.ResumeLayout(false);
            this.TPRemote1.PerformLayout();
            this.TPRemote2.ResumeLayout(false);
            this.TPRemote2.PerformLayout();
            this.TPRemote3.ResumeLayout(false);
            this.TPRemote3.PerformLayout();
            this.TPRemote4.ResumeLayout(false);
            this.TPRemote4.PerformLayout();
            this.TPCO2.ResumeLayout(false);
            this.TPCO2.PerformLayout();
            this.TPBL.ResumeLayout(false);
            this.TPBL.PerformLayout();
            this.TPTPG.ResumeLayout(false);
            this.TPTPG.PerformLayout();
            this.TPAI.ResumeLayout(false);
            this.TPAI.PerformLayout();
            this.TPRN.ResumeLayout(false);
            this.TPRN.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Tb_Rem0_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem0_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem0_Max;
        private System.Windows.Forms.TextBox Tb_Rem1_Value;
        private System.Windows.Forms.TextBox Tb_Rem1_Step;
        private System.Windows.Forms.TextBox Tb_Rem1_Min;
        private System.Windows.Forms.TextBox Tb_Rem1_Max;
        private System.Windows.Forms.TextBox Tb_Rem1_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem1_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem2_Value;
        private System.Windows.Forms.TextBox Tb_Rem2_Step;
        private System.Windows.Forms.TextBox Tb_Rem2_Min;
        private System.Windows.Forms.TextBox Tb_Rem2_Max;
        private System.Windows.Forms.TextBox Tb_Rem2_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem2_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem3_Step;
        private System.Windows.Forms.TextBox Tb_Rem3_Min;
        private System.Windows.Forms.TextBox Tb_Rem3_Max;
        private System.Windows.Forms.TextBox Tb_CO2_CO2corr;
        private System.Windows.Forms.TextBox Tb_CO2_CO2set;
        private System.Windows.Forms.ComboBox Cb_CO2_OperationMode;
        private System.Windows.Forms.TextBox Tb_CO2_CO2Hysteresis;
        private System.Windows.Forms.ComboBox Cb_CO2_DO1settings;
        private System.Windows.Forms.RadioButton Rb_TPG_Off;
        private System.Windows.Forms.RadioButton Rb_TPG_Presence;
        private System.Windows.Forms.RadioButton Rb_TPG_DayNight;
        private System.Windows.Forms.RadioButton Rb_TPG_Analog;
        private System.Windows.Forms.TextBox Tb_TPG_MinTime;
        private System.Windows.Forms.TextBox Tb_TPG_MaxTime;
        private System.Windows.Forms.TextBox Tb_TPG_TimeStep;
        private System.Windows.Forms.TextBox Tb_TPG_TimeDecPlaces;
        private System.Windows.Forms.Label TPG_Step_Minutes;
        private System.Windows.Forms.ComboBox Cb_Backlight_Mode;
        private System.Windows.Forms.ComboBox Cb_Backlight_LCD;
        private System.Windows.Forms.ComboBox Cb_Backlight_Knob;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDIntensityLow;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDAfterglow;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityLow;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBAfterglow;
        private System.Windows.Forms.ComboBox Cb_Backlight_Afterglow;
        private System.Windows.Forms.TextBox Tb_CO2_CO2calib;
        private System.Windows.Forms.TextBox TbAIExternalTempCorr;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_AItemp;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI2Enabled;
        private System.Windows.Forms.Button Bt_Digital_LatchDI2Clear;
        private System.Windows.Forms.ComboBox Cb_Digital_WaitTime;
        private System.Windows.Forms.ComboBox Cb_Digital_DO2_OfflineAction;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStatePIREnabled;
        private System.Windows.Forms.Button Bt_Digital_LatchPIRClear;
        private System.Windows.Forms.ComboBox CbPIRSensorDelay;
        private System.Windows.Forms.TextBox Tb_Temperature_UserCorr;
        private System.Windows.Forms.TextBox Tb_Humidity_UsercorrRH;
        private System.Windows.Forms.TextBox Tb_CO2_CO2usercorr;
        private System.Windows.Forms.TextBox Tb_OutTemperature_UserCorr;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Rn1h;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Rn24h;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Rn7d;
        private System.Windows.Forms.ComboBox Cb_Digital_DO2_StartAction;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Rn28d;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;
        private System.Windows.Forms.ComboBox Cb_Temperature_OperationMode;
        private System.Windows.Forms.TextBox Tb_Temperature_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Temperature_DecSetPlace;
        private System.Windows.Forms.TextBox Tb_Temperature_Corr;
        private System.Windows.Forms.TextBox Tb_Temperature_Step;
        private System.Windows.Forms.TextBox Tb_Humidity_SetRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MinRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MaxRH;
        private System.Windows.Forms.TextBox Tb_Humidity_CorrRH;
        private System.Windows.Forms.TextBox Tb_Humidity_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Humidity_DecSetPlaces;
        private System.Windows.Forms.TextBox Tb_Humidity_Step1;
        private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
        private System.Windows.Forms.Button Bt_Digital_PUSHClear;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStatePUSHEnabled;
        private System.Windows.Forms.ComboBox Cb_Digital_DO1_StartAction;
        private System.Windows.Forms.ComboBox Cb_Digital_DO1_OfflineAction;
        private System.Windows.Forms.CheckBox ChBPIRActive;
        private System.Windows.Forms.TextBox Tb_RN_1haverageBq;
        private System.Windows.Forms.TextBox Tb_RN_24haverageBq;
        private System.Windows.Forms.TextBox Tb_RN_7daverageBq;
        private System.Windows.Forms.TextBox Tb_RN_28daverageBq;
        private System.Windows.Forms.ComboBox Cb_Settings_SerialPort_Parity;
        private System.Windows.Forms.ComboBox Cb_Settings_SerialPort__StopBits;
        private System.Windows.Forms.Button BtPush;
        private System.Windows.Forms.Button BtPIR;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button BtLatchDI1;
        private System.Windows.Forms.Button BtLatchDI2;
        private System.Windows.Forms.Button BtLatchPush;
        private System.Windows.Forms.Button BtLatchPIR;
        private System.Windows.Forms.Button BTRelay1;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.TextBox TbTimeSetTemp;
        private System.Windows.Forms.TextBox TbTimeActualTemp;
        private System.Windows.Forms.TextBox TbRHSetRH;
        private System.Windows.Forms.TextBox TbRHActualRH;
        private System.Windows.Forms.TextBox Tb_CO2_ActualCO2ppm;
        private System.Windows.Forms.TextBox Tb_CO2_ActualCO2percent;
        private System.Windows.Forms.TextBox TbTime;
        private System.Windows.Forms.TextBox TbDay;
        private System.Windows.Forms.TextBox TbDate;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.Label LbCountDI1;
        private System.Windows.Forms.Label LbCountDI2;
        private System.Windows.Forms.Label LbCountPUSH;
        private System.Windows.Forms.Label LbCountPIR;
        private System.Windows.Forms.TextBox TbActualExternalTemp;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.CheckBox ChbPt1000;
        private System.Windows.Forms.PictureBox PictureInit;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.PictureBox PictureWriteLock;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Display_V2.Display_V2 Display_Display;
        private Display_V2.Display_V2 Display_Remote;
        private Display_V2.Display_V2 display_Remote0;
        private Display_V2.Display_V2 display_Remote1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private Display_V2.Display_V2 display_Remote2;
        private Display_V2.Display_V2 display_Remote3;
        private Display_V2.Display_V2 display_Remote4;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PictureEepromWrite;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox Tb_Settings_ShowTime;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Temperature;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Humidity;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Time;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_DayTemp;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_NightTemp;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_OutsideTemp;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_DHWTemp;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_HeatingCurve;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Remote0;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Remote1;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Remote2;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Remote3;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_Remote4;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_TPO;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_CO2;
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_SetTemp;
        private System.Windows.Forms.ComboBox Chb_Settings_KnobSettings_InstantEdit;
        private System.Windows.Forms.ComboBox Chb_Settings_KnobSettings_LongEdit;
        private System.Windows.Forms.TextBox Tb_Settings_EditReturnTime;
        private System.Windows.Forms.TextBox Tb_Settings_LongPushTime;
        private System.Windows.Forms.TextBox Tb_Settings_DelayTime;
        private System.Windows.Forms.CheckBox Chb_Settings_MBReceive_PerPartes;
        private System.Windows.Forms.ComboBox Cb_Settings_MBReceive_Timeout;
        private System.Windows.Forms.ComboBox Cb_Settings_MBReceive_AnswerDelay;
        private System.Windows.Forms.ComboBox Cb_Modes_Temp;
        private System.Windows.Forms.ComboBox Cb_Modes_Humidity;
        private System.Windows.Forms.ComboBox Cb_Modes_DayTemp;
        private System.Windows.Forms.ComboBox Cb_Modes_NightTemp;
        private System.Windows.Forms.ComboBox Cb_Modes_OutsideTemp;
        private System.Windows.Forms.ComboBox Cb_Modes_DHWTemp;
        private System.Windows.Forms.ComboBox Cb_Modes_HeatingCurve;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote0;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote1;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote2;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote3;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote4;
        private System.Windows.Forms.ComboBox Cb_Modes_TPG;
        private System.Windows.Forms.ComboBox Cb_Modes_Time;
        private System.Windows.Forms.ComboBox CbModesPresencemode;
        private System.Windows.Forms.RadioButton RbModesPresenceSetComfort;
        private System.Windows.Forms.RadioButton RbModesPresenceSetStandby;
        private System.Windows.Forms.RadioButton RbModesPresenceSetOff;
        private System.Windows.Forms.RadioButton RbModesPresenceSetParty;
        private System.Windows.Forms.CheckBox ChbModesPresenceComfort;
        private System.Windows.Forms.CheckBox ChbModesPresenceStandby;
        private System.Windows.Forms.ComboBox CbModesDaynightmode;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_DayAuto;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Nightauto;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_DayManual;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_NightManual;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Off;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Automode;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_DayAuto;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Nightauto;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_DayManual;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_NightManual;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Off;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Automode;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Holiday;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Holiday;
        private System.Windows.Forms.CheckBox ChbModesPresenceOff;
        private System.Windows.Forms.ComboBox CbModesHeatCool;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetOff;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetHeatonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetCoolonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetFanonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetAuto;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolOff;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolHeatonly;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolCoolonly;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolFanonly;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolAuto;
        private System.Windows.Forms.CheckBox ChbModesPresenceParty;
        private System.Windows.Forms.ComboBox CbModesFan;
        private System.Windows.Forms.RadioButton RbModesFanSetAuto;
        private System.Windows.Forms.RadioButton RbModesFanSetOff;
        private System.Windows.Forms.RadioButton RbModesFanSetMan1;
        private System.Windows.Forms.RadioButton RbModesFanSetMan2;
        private System.Windows.Forms.RadioButton RbModesFanSetMan3;
        private System.Windows.Forms.CheckBox ChbModesFanAuto;
        private System.Windows.Forms.CheckBox ChbModesFanOff;
        private System.Windows.Forms.CheckBox ChbModesFanMan1;
        private System.Windows.Forms.CheckBox ChbModesFanMan2;
        private System.Windows.Forms.CheckBox ChbModesFanMan3;
        private System.Windows.Forms.CheckBox ChbModesPresenceAuto;
        private System.Windows.Forms.ComboBox CbModesUserPaternEnable;
        private System.Windows.Forms.RadioButton RbModesPresenceSetAuto;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet1;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet2;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet3;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet4;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet5;
        private System.Windows.Forms.CheckBox CbModesUserPatern1;
        private System.Windows.Forms.CheckBox CbModesUserPatern2;
        private System.Windows.Forms.CheckBox CbModesUserPatern3;
        private System.Windows.Forms.CheckBox CbModesUserPatern4;
        private System.Windows.Forms.CheckBox CbModesUserPatern5;
        private System.Windows.Forms.CheckBox ChbModesPresenceVacation;
        private System.Windows.Forms.RadioButton RbModesPresenceSetVacation;
        private System.Windows.Forms.TextBox Tb_Rem0_Value;
        private System.Windows.Forms.TextBox Tb_Rem0_Step;
        private System.Windows.Forms.TextBox Tb_Rem0_Min;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.ComboBox CbModesHeatcoolmode;
        private System.Windows.Forms.RadioButton Rb_Settings_QuickEditMode_None;
        private System.Windows.Forms.RadioButton Rb_Settings_QuickEditMode_PresenceMode;
        private System.Windows.Forms.RadioButton Rb_Settings_QuickEditMode_DayNIghtMode;
        private System.Windows.Forms.RadioButton Rb_Settings_QuickEditMode_Fan;
        private System.Windows.Forms.RadioButton Rb_Settings_QuickEditMode_HeatCoolMode;
        private System.Windows.Forms.RadioButton Rb_Settings_QuickEditMode_ChangeShowMode;
        private System.Windows.Forms.RadioButton Rb_Settings_QuickEditMode_UserPatternMode;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_Temp;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_Humidity;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_DayTemp;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_NightTemp;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_OutsideTemp;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_DHWTemp;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_HeatingCurve;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_Remote0;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_Remote1;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_Remote2;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_Remote3;
        private System.Windows.Forms.RadioButton Rb_Settings_InstantEdit_Remote4;
        private System.Windows.Forms.ToolStripMenuItem webSettingsToolStripMenuItem;
        private System.Windows.Forms.PictureBox PictureSerialNumber;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.Panel Panel_PushButton;
        private System.Windows.Forms.Panel PanelLatchPUSH;
        private System.Windows.Forms.GroupBox GbKnobSettings;
        private System.Windows.Forms.GroupBox GboxDI;
        private System.Windows.Forms.GroupBox GboxRTC;
        private System.Windows.Forms.TabPage TPTPG;
        private System.Windows.Forms.Panel Panel_DO1;
        private System.Windows.Forms.Panel PanelDO1;
        private System.Windows.Forms.GroupBox Gb_Digital_DigitalOutputs;
        private System.Windows.Forms.GroupBox Gbox_Digital;
        private System.Windows.Forms.Panel Panel_DO2;
        private System.Windows.Forms.Panel PanelDO2;
        private System.Windows.Forms.Panel PanelLatchDI1;
        private System.Windows.Forms.Panel PanelLatchDI2;
        private System.Windows.Forms.Panel Panel_DI1;
        private System.Windows.Forms.Panel Panel_DI2;
        private System.Windows.Forms.GroupBox GbCO2;
        private System.Windows.Forms.TabPage TPCO2;
        private System.Windows.Forms.TabPage TPBL;
        private System.Windows.Forms.GroupBox GbAI;
        private System.Windows.Forms.TabPage TPAI;
        private System.Windows.Forms.Panel Panel_PIR;
        private System.Windows.Forms.GroupBox GbPIR;
        private System.Windows.Forms.GroupBox GbModesPresence;
        private System.Windows.Forms.GroupBox GbModesDayNight;
        private System.Windows.Forms.GroupBox GbModesHeatCool;
        private System.Windows.Forms.GroupBox GbModesFan;
        private System.Windows.Forms.GroupBox GbModesUserPatern;
        private System.Windows.Forms.GroupBox GbQuickEditMode;
        private System.Windows.Forms.GroupBox GbInstantEdit;
        private System.Windows.Forms.TabPage TPRN;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.TabPage TPTemperature;
        private System.Windows.Forms.TabPage TPHumidity;
        private System.Windows.Forms.TabPage TPDigital;
        private System.Windows.Forms.TabPage TPSettings;
        private System.Windows.Forms.TabPage TPModes;
        private System.Windows.Forms.TabPage TPSymbolControl;
        private System.Windows.Forms.TabPage TPUserPattern;
        private System.Windows.Forms.TabPage TPRemote0;
        private System.Windows.Forms.TabPage TPRemote1;
        private System.Windows.Forms.TabPage TPRemote2;
        private System.Windows.Forms.TabPage TPRemote3;
        private System.Windows.Forms.TabPage TPRemote4;
        private System.Windows.Forms.Button BtTimeSchedule;
        private System.Windows.Forms.Button Bt_Digital_DI2Clear;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem initializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeInitializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.Button Bt_Digital_LatchPUSHClear;
        private System.Windows.Forms.Button BtModesPresenceWriteToEeprom;
        private System.Windows.Forms.Button BtModesDayNightWriteToEeprom;
        private System.Windows.Forms.Button BtModesHeatCoolWriteToEeprom;
        private System.Windows.Forms.Button BtModesFanWriteToEeprom;
        private System.Windows.Forms.Button BtModesUserpatternWriteToEeprom;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button Bt_CO2_Corr_calc;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.Button BtModesPresenceReset;
        private System.Windows.Forms.Button BtModesDayNightReset;
        private System.Windows.Forms.Button BtModesHeatCoolReset;
        private System.Windows.Forms.Button BtModesFanReset;
        private System.Windows.Forms.Button BtModesUserPatternReset;
    }
}
