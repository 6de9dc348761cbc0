namespace Caldelio
{
    partial class FormUIxxx_fw_0205
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tb_Settings_LongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_Settings_DelayTime = new System.Windows.Forms.TextBox();
            this.Tb_Settings_EditReturnTime = new System.Windows.Forms.TextBox();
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
            this.ChbModesPresenceOff = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceParty = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceAuto = new System.Windows.Forms.CheckBox();
            this.RbModesPresenceSetAuto = new System.Windows.Forms.RadioButton();
            this.ChbModesPresenceVacation = new System.Windows.Forms.CheckBox();
            this.RbModesPresenceSetVacation = new System.Windows.Forms.RadioButton();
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
            this.CbModesHeatCool = new System.Windows.Forms.ComboBox();
            this.RbModesHeatCoolSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetHeatonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetCoolonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetFanonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetAuto = new System.Windows.Forms.RadioButton();
            this.ChbModesHeatCoolOff = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolHeatonly = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolCoolonly = new System.Windows.Forms.CheckBox();
            this.ChB_Modes_DayNight_NightManual = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolFanonly = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolAuto = new System.Windows.Forms.CheckBox();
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
            this.ChB_Modes_DayNight_Off = new System.Windows.Forms.CheckBox();
            this.CbModesUserPaternEnable = new System.Windows.Forms.ComboBox();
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
            this.ChB_Modes_DayNight_Automode = new System.Windows.Forms.CheckBox();
            this.Tb_Rem0_Value = new System.Windows.Forms.TextBox();
            this.ChB_Modes_DayNight_Holiday = new System.Windows.Forms.CheckBox();
            this.Tb_Rem0_Step = new System.Windows.Forms.TextBox();
            this.Rb_Modes_DayNight_Holiday = new System.Windows.Forms.RadioButton();
            this.Tb_Rem0_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_SetPlace = new System.Windows.Forms.TextBox();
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
            this.Tb_Rem3_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_SetPlace = new System.Windows.Forms.TextBox();
            this.display_V2_UserPattern1 = new Display_V2.Display_V2();
            this.display_V2_UserPattern2 = new Display_V2.Display_V2();
            this.display_V2_UserPattern3 = new Display_V2.Display_V2();
            this.display_V2_UserPattern4 = new Display_V2.Display_V2();
            this.display_V2_UserPattern5 = new Display_V2.Display_V2();
            this.Rb_TPG_Off = new System.Windows.Forms.RadioButton();
            this.Tb_TPG_MinTime = new System.Windows.Forms.TextBox();
            this.Tb_TPG_MaxTime = new System.Windows.Forms.TextBox();
            this.Tb_TPG_TimeStep = new System.Windows.Forms.TextBox();
            this.Tb_TPG_TimeDecPlaces = new System.Windows.Forms.TextBox();
            this.TPG_Step_Minutes = new System.Windows.Forms.TextBox();
            this.Tb_SB_RotationTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_SwitchShortTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_WholePositionTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_MoveShortTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_WaitingTimeUpDown = new System.Windows.Forms.TextBox();
            this.Tb_SB_PositionCommand = new System.Windows.Forms.TextBox();
            this.Rb_SB_None = new System.Windows.Forms.RadioButton();
            this.Rb_SB_Up = new System.Windows.Forms.RadioButton();
            this.Rb_SB_Down = new System.Windows.Forms.RadioButton();
            this.Chb_SB_ManualControl = new System.Windows.Forms.CheckBox();
            this.Rb_TPG_Presence = new System.Windows.Forms.RadioButton();
            this.Rb_TPG_DayNight = new System.Windows.Forms.RadioButton();
            this.Rb_TPG_Analog = new System.Windows.Forms.RadioButton();
            this.Chb_Settings_WriteProtect_Enable = new System.Windows.Forms.CheckBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_SetOutsideTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp_Max = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp_Max = new System.Windows.Forms.TextBox();
            this.Cb_Temperature_OperationMode = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_DecShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_DecSetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_Corr = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_Step = new System.Windows.Forms.TextBox();
            this.Cb_Settings_SerialPort_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_Settings_SerialPort__StopBits = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_SetTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetHeatingCurve = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTemp_Max = new System.Windows.Forms.TextBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.PictureInit = new System.Windows.Forms.PictureBox();
            this.PictureWriteLock = new System.Windows.Forms.PictureBox();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.TbTPO = new System.Windows.Forms.TextBox();
            this.PictureEepromWrite = new System.Windows.Forms.PictureBox();
            this.LbDI1Count = new System.Windows.Forms.Label();
            this.LbDI2Count = new System.Windows.Forms.Label();
            this.LbPushCount = new System.Windows.Forms.Label();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.BtPush = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.BtLatchDI1 = new System.Windows.Forms.Button();
            this.BtLatchDI2 = new System.Windows.Forms.Button();
            this.BtLatchPush = new System.Windows.Forms.Button();
            this.Tb_SB_ActualPosition = new System.Windows.Forms.TextBox();
            this.BTRelay1 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.TbTimeSetTemp = new System.Windows.Forms.TextBox();
            this.TbTimeActualTemp = new System.Windows.Forms.TextBox();
            this.TbTimeSetRH = new System.Windows.Forms.TextBox();
            this.TbTimeActualRH = new System.Windows.Forms.TextBox();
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
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.Cb_Digital_LatchStateDI1Enabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStateDI2Enabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStatePUSHEnabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO1_StartAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO2_StartAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO1_OfflineAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO2_OfflineAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_WaitTime = new System.Windows.Forms.ComboBox();
            this.Tb_Humidity_SetRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_MinRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_MaxRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_CorrRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_DecShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_DecSetPlaces = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_Step1 = new System.Windows.Forms.TextBox();
            this.display_Remote1 = new Display_V2.Display_V2();
            this.display_Remote2 = new Display_V2.Display_V2();
            this.display_Remote3 = new Display_V2.Display_V2();
            this.display_Remote4 = new Display_V2.Display_V2();
            this.display_Remote0 = new Display_V2.Display_V2();
            this.CbModesHeatcoolmode = new System.Windows.Forms.ComboBox();
            this.Display_Display = new Display_V2.Display_V2();
            this.Display_Remote = new Display_V2.Display_V2();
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
            this.Chb_Settings_ShowMode_SetTemp = new System.Windows.Forms.CheckBox();
            this.Tb_Settings_ShowTime = new System.Windows.Forms.TextBox();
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
            this.Chb_Settings_KnobSettings_InstantEdit = new System.Windows.Forms.ComboBox();
            this.Chb_Settings_KnobSettings_LongEdit = new System.Windows.Forms.ComboBox();
            this.LbModul = new System.Windows.Forms.Label();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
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
            this.webSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.Panel_PushButton = new System.Windows.Forms.Panel();
            this.PanelLatchPUSH = new System.Windows.Forms.Panel();
            this.GbKnobSettings = new System.Windows.Forms.GroupBox();
            this.Gb_Digital_Digitalinputs = new System.Windows.Forms.GroupBox();
            this.Gbox_Digital = new System.Windows.Forms.GroupBox();
            this.GboxRTC = new System.Windows.Forms.GroupBox();
            this.Gbox_TPO = new System.Windows.Forms.GroupBox();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TpTPG = new System.Windows.Forms.TabPage();
            this.Panel_DO1 = new System.Windows.Forms.Panel();
            this.PanelDO1 = new System.Windows.Forms.Panel();
            this.Gb_Digital_DigitalOutputs = new System.Windows.Forms.GroupBox();
            this.TpDigital = new System.Windows.Forms.TabPage();
            this.Panel_DO2 = new System.Windows.Forms.Panel();
            this.PanelDO2 = new System.Windows.Forms.Panel();
            this.PanelLatchDI1 = new System.Windows.Forms.Panel();
            this.PanelLatchDI2 = new System.Windows.Forms.Panel();
            this.Panel_DI1 = new System.Windows.Forms.Panel();
            this.Panel_DI2 = new System.Windows.Forms.Panel();
            this.Panel_DO3 = new System.Windows.Forms.Panel();
            this.TpSunBlind = new System.Windows.Forms.TabPage();
            this.Panel_CFFirmware = new System.Windows.Forms.Panel();
            this.Panel_Address = new System.Windows.Forms.Panel();
            this.Panel_NewAddress = new System.Windows.Forms.Panel();
            this.Panel_Baudrate = new System.Windows.Forms.Panel();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.BtModesPresenceReset = new System.Windows.Forms.Button();
            this.BtModesPresenceWriteToEeprom = new System.Windows.Forms.Button();
            this.BtModesDayNightReset = new System.Windows.Forms.Button();
            this.BtModesDayNightWriteToEeprom = new System.Windows.Forms.Button();
            this.BtModesHeatCoolReset = new System.Windows.Forms.Button();
            this.BtModesHeatCoolWriteToEeprom = new System.Windows.Forms.Button();
            this.BtModesFanReset = new System.Windows.Forms.Button();
            this.BtModesFanWriteToEeprom = new System.Windows.Forms.Button();
            this.BtModesUserPatternReset = new System.Windows.Forms.Button();
            this.BtModesUserpatternWriteToEeprom = new System.Windows.Forms.Button();
            this.BtTimeSchedule = new System.Windows.Forms.Button();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.display_V22 = new Display_V2.Display_V2();
            this.display_V21 = new Display_V2.Display_V2();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Bt_Digital_LatchDI1Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_DI2Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_PUSHClear = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TpTemperature = new System.Windows.Forms.TabPage();
            this.TpHumidity = new System.Windows.Forms.TabPage();
            this.TpSettings = new System.Windows.Forms.TabPage();
            this.GbQuickEditMode = new System.Windows.Forms.GroupBox();
            this.GbInstantEdit = new System.Windows.Forms.GroupBox();
            this.TpModes = new System.Windows.Forms.TabPage();
            this.GbModesPresence = new System.Windows.Forms.GroupBox();
            this.GbModesDayNight = new System.Windows.Forms.GroupBox();
            this.GbModesHeatCool = new System.Windows.Forms.GroupBox();
            this.GbModesFan = new System.Windows.Forms.GroupBox();
            this.GbModesUserPatern = new System.Windows.Forms.GroupBox();
            this.TpSymbolControl = new System.Windows.Forms.TabPage();
            this.TpRem0 = new System.Windows.Forms.TabPage();
            this.TpRem1 = new System.Windows.Forms.TabPage();
            this.TpRem2 = new System.Windows.Forms.TabPage();
            this.TpRem3 = new System.Windows.Forms.TabPage();
            this.TpRem4 = new System.Windows.Forms.TabPage();
            this.TpUserPattern = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.TpTemperature.SuspendLayout();
            this.TpHumidity.SuspendLayout();
            this.TpDigital.SuspendLayout();
            this.TpSettings.SuspendLayout();
            this.GbQuickEditMode.SuspendLayout();
            this.GbInstantEdit.SuspendLayout();
            this.TpModes.SuspendLayout();
            this.GbModesPresence.SuspendLayout();
            this.GbModesDayNight.SuspendLayout();
            this.GbModesHeatCool.SuspendLayout();
            this.GbModesFan.SuspendLayout();
            this.GbModesUserPatern.SuspendLayout();
            this.TpSymbolControl.SuspendLayout();
            this.TpRem0.SuspendLayout();
            this.TpRem1.SuspendLayout();
            this.TpRem2.SuspendLayout();
            this.TpRem3.SuspendLayout();
            this.TpRem4.SuspendLayout();
            this.TpTPG.SuspendLayout();
            this.TpUserPattern.SuspendLayout();
            this.TpSunBlind.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webSettingsToolStripMenuItem,
            this.timeScheduleToolStripMenuItem,
            this.sWResetToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.graphToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.initializationToolStripMenuItem,
            this.closeInitializationToolStripMenuItem,
            this.openSettingFileToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // webSettingsToolStripMenuItem
            // 
            this.webSettingsToolStripMenuItem.Name = "webSettingsToolStripMenuItem";
            this.webSettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.webSettingsToolStripMenuItem.Text = "Web Settings";
            this.webSettingsToolStripMenuItem.Click += new System.EventHandler(this.webSettingsToolStripMenuItem_Click);
            // 
            // timeScheduleToolStripMenuItem
            // 
            this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            this.timeScheduleToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.timeScheduleToolStripMenuItem.Text = "Time Schedule";
            this.timeScheduleToolStripMenuItem.Click += new System.EventHandler(this.timeScheduleToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sWResetToolStripMenuItem.Text = "S WReset";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createRegisterFileToolStripMenuItem.Text = "Create Register File";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.writeAllToEepromToolStripMenuItem.Text = "Write All To Eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // initializationToolStripMenuItem
            // 
            this.initializationToolStripMenuItem.Name = "initializationToolStripMenuItem";
            this.initializationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.initializationToolStripMenuItem.Text = "Initialization";
            this.initializationToolStripMenuItem.Click += new System.EventHandler(this.initializationToolStripMenuItem_Click);
            // 
            // closeInitializationToolStripMenuItem
            // 
            this.closeInitializationToolStripMenuItem.Name = "closeInitializationToolStripMenuItem";
            this.closeInitializationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeInitializationToolStripMenuItem.Text = "Close Initialization";
            this.closeInitializationToolStripMenuItem.Click += new System.EventHandler(this.closeInitializationToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openSettingFileToolStripMenuItem.Text = "Open Setting File";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 738);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // Tb_Settings_LongPushTime
            // 
            this.Tb_Settings_LongPushTime.Location = new System.Drawing.Point(6, 6);
            this.Tb_Settings_LongPushTime.Name = "Tb_Settings_LongPushTime";
            this.Tb_Settings_LongPushTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_Settings_LongPushTime.TabIndex = 2;
            this.Tb_Settings_LongPushTime.Enter += new System.EventHandler(this.Tb_Settings_LongPushTime_Enter);
            this.Tb_Settings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_LongPushTime_KeyDown);
            this.Tb_Settings_LongPushTime.Leave += new System.EventHandler(this.Tb_Settings_LongPushTime_Leave);
            // 
            // Tb_Settings_DelayTime
            // 
            this.Tb_Settings_DelayTime.Location = new System.Drawing.Point(146, 6);
            this.Tb_Settings_DelayTime.Name = "Tb_Settings_DelayTime";
            this.Tb_Settings_DelayTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_Settings_DelayTime.TabIndex = 3;
            this.Tb_Settings_DelayTime.Enter += new System.EventHandler(this.Tb_Settings_DelayTime_Enter);
            this.Tb_Settings_DelayTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_DelayTime_KeyDown);
            this.Tb_Settings_DelayTime.Leave += new System.EventHandler(this.Tb_Settings_DelayTime_Leave);
            // 
            // Tb_Settings_EditReturnTime
            // 
            this.Tb_Settings_EditReturnTime.Location = new System.Drawing.Point(286, 6);
            this.Tb_Settings_EditReturnTime.Name = "Tb_Settings_EditReturnTime";
            this.Tb_Settings_EditReturnTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_Settings_EditReturnTime.TabIndex = 4;
            this.Tb_Settings_EditReturnTime.Leave += new System.EventHandler(this.Tb_Settings_EditReturnTime_Leave);
            this.Tb_Settings_EditReturnTime.Enter += new System.EventHandler(this.Tb_Settings_EditReturnTime_Enter);
            this.Tb_Settings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_EditReturnTime_KeyDown);
            // 
            // Chb_Settings_MBReceive_PerPartes
            // 
            this.Chb_Settings_MBReceive_PerPartes.AutoSize = true;
            this.Chb_Settings_MBReceive_PerPartes.Location = new System.Drawing.Point(6, 30);
            this.Chb_Settings_MBReceive_PerPartes.Name = "Chb_Settings_MBReceive_PerPartes";
            this.Chb_Settings_MBReceive_PerPartes.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_MBReceive_PerPartes.TabIndex = 5;
            this.Chb_Settings_MBReceive_PerPartes.Text = "Chb_Settings_MBReceive_PerPartes";
            this.Chb_Settings_MBReceive_PerPartes.CheckedChanged += new System.EventHandler(this.Chb_Settings_MBReceive_PerPartes_CheckedChanged);
            // 
            // Cb_Settings_MBReceive_Timeout
            // 
            this.Cb_Settings_MBReceive_Timeout.Location = new System.Drawing.Point(216, 30);
            this.Cb_Settings_MBReceive_Timeout.Name = "Cb_Settings_MBReceive_Timeout";
            this.Cb_Settings_MBReceive_Timeout.Size = new System.Drawing.Size(121, 21);
            this.Cb_Settings_MBReceive_Timeout.TabIndex = 6;
            this.Cb_Settings_MBReceive_Timeout.Enter += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_Enter);
            this.Cb_Settings_MBReceive_Timeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Settings_MBReceive_Timeout_KeyDown);
            this.Cb_Settings_MBReceive_Timeout.Leave += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_Leave);
            this.Cb_Settings_MBReceive_Timeout.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_SelectedIndexChanged);
            // 
            // Cb_Settings_MBReceive_AnswerDelay
            // 
            this.Cb_Settings_MBReceive_AnswerDelay.Location = new System.Drawing.Point(6, 54);
            this.Cb_Settings_MBReceive_AnswerDelay.Name = "Cb_Settings_MBReceive_AnswerDelay";
            this.Cb_Settings_MBReceive_AnswerDelay.Size = new System.Drawing.Size(121, 21);
            this.Cb_Settings_MBReceive_AnswerDelay.TabIndex = 7;
            this.Cb_Settings_MBReceive_AnswerDelay.Enter += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_Enter);
            this.Cb_Settings_MBReceive_AnswerDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Settings_MBReceive_AnswerDelay_KeyDown);
            this.Cb_Settings_MBReceive_AnswerDelay.Leave += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_Leave);
            this.Cb_Settings_MBReceive_AnswerDelay.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged);
            // 
            // Cb_Modes_Temp
            // 
            this.Cb_Modes_Temp.Location = new System.Drawing.Point(6, 6);
            this.Cb_Modes_Temp.Name = "Cb_Modes_Temp";
            this.Cb_Modes_Temp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Temp.TabIndex = 8;
            this.Cb_Modes_Temp.FormattingEnabled = true;
            this.Cb_Modes_Temp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Temp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Temp_SelectedIndexChanged);
            // 
            // Cb_Modes_Humidity
            // 
            this.Cb_Modes_Humidity.Location = new System.Drawing.Point(146, 6);
            this.Cb_Modes_Humidity.Name = "Cb_Modes_Humidity";
            this.Cb_Modes_Humidity.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Humidity.TabIndex = 9;
            this.Cb_Modes_Humidity.FormattingEnabled = true;
            this.Cb_Modes_Humidity.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Humidity.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Humidity_SelectedIndexChanged);
            // 
            // Cb_Modes_DayTemp
            // 
            this.Cb_Modes_DayTemp.Location = new System.Drawing.Point(286, 6);
            this.Cb_Modes_DayTemp.Name = "Cb_Modes_DayTemp";
            this.Cb_Modes_DayTemp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_DayTemp.TabIndex = 10;
            this.Cb_Modes_DayTemp.FormattingEnabled = true;
            this.Cb_Modes_DayTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_DayTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_DayTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_NightTemp
            // 
            this.Cb_Modes_NightTemp.Location = new System.Drawing.Point(6, 30);
            this.Cb_Modes_NightTemp.Name = "Cb_Modes_NightTemp";
            this.Cb_Modes_NightTemp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_NightTemp.TabIndex = 11;
            this.Cb_Modes_NightTemp.FormattingEnabled = true;
            this.Cb_Modes_NightTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_NightTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_NightTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_OutsideTemp
            // 
            this.Cb_Modes_OutsideTemp.Location = new System.Drawing.Point(146, 30);
            this.Cb_Modes_OutsideTemp.Name = "Cb_Modes_OutsideTemp";
            this.Cb_Modes_OutsideTemp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_OutsideTemp.TabIndex = 12;
            this.Cb_Modes_OutsideTemp.FormattingEnabled = true;
            this.Cb_Modes_OutsideTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_OutsideTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_OutsideTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_DHWTemp
            // 
            this.Cb_Modes_DHWTemp.Location = new System.Drawing.Point(286, 30);
            this.Cb_Modes_DHWTemp.Name = "Cb_Modes_DHWTemp";
            this.Cb_Modes_DHWTemp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_DHWTemp.TabIndex = 13;
            this.Cb_Modes_DHWTemp.FormattingEnabled = true;
            this.Cb_Modes_DHWTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_DHWTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_DHWTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_HeatingCurve
            // 
            this.Cb_Modes_HeatingCurve.Location = new System.Drawing.Point(6, 54);
            this.Cb_Modes_HeatingCurve.Name = "Cb_Modes_HeatingCurve";
            this.Cb_Modes_HeatingCurve.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_HeatingCurve.TabIndex = 14;
            this.Cb_Modes_HeatingCurve.FormattingEnabled = true;
            this.Cb_Modes_HeatingCurve.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_HeatingCurve.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_HeatingCurve_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote0
            // 
            this.Cb_Modes_Remote0.Location = new System.Drawing.Point(146, 54);
            this.Cb_Modes_Remote0.Name = "Cb_Modes_Remote0";
            this.Cb_Modes_Remote0.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote0.TabIndex = 15;
            this.Cb_Modes_Remote0.FormattingEnabled = true;
            this.Cb_Modes_Remote0.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote0.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote0_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote1
            // 
            this.Cb_Modes_Remote1.Location = new System.Drawing.Point(286, 54);
            this.Cb_Modes_Remote1.Name = "Cb_Modes_Remote1";
            this.Cb_Modes_Remote1.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote1.TabIndex = 16;
            this.Cb_Modes_Remote1.FormattingEnabled = true;
            this.Cb_Modes_Remote1.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote1.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote1_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote2
            // 
            this.Cb_Modes_Remote2.Location = new System.Drawing.Point(6, 78);
            this.Cb_Modes_Remote2.Name = "Cb_Modes_Remote2";
            this.Cb_Modes_Remote2.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote2.TabIndex = 17;
            this.Cb_Modes_Remote2.FormattingEnabled = true;
            this.Cb_Modes_Remote2.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote2.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote2_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote3
            // 
            this.Cb_Modes_Remote3.Location = new System.Drawing.Point(146, 78);
            this.Cb_Modes_Remote3.Name = "Cb_Modes_Remote3";
            this.Cb_Modes_Remote3.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote3.TabIndex = 18;
            this.Cb_Modes_Remote3.FormattingEnabled = true;
            this.Cb_Modes_Remote3.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote3.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote3_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote4
            // 
            this.Cb_Modes_Remote4.Location = new System.Drawing.Point(286, 78);
            this.Cb_Modes_Remote4.Name = "Cb_Modes_Remote4";
            this.Cb_Modes_Remote4.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote4.TabIndex = 19;
            this.Cb_Modes_Remote4.FormattingEnabled = true;
            this.Cb_Modes_Remote4.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote4.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote4_SelectedIndexChanged);
            // 
            // Cb_Modes_TPG
            // 
            this.Cb_Modes_TPG.Location = new System.Drawing.Point(6, 102);
            this.Cb_Modes_TPG.Name = "Cb_Modes_TPG";
            this.Cb_Modes_TPG.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_TPG.TabIndex = 20;
            this.Cb_Modes_TPG.FormattingEnabled = true;
            this.Cb_Modes_TPG.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_TPG.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_TPG_SelectedIndexChanged);
            // 
            // Cb_Modes_Time
            // 
            this.Cb_Modes_Time.Location = new System.Drawing.Point(146, 102);
            this.Cb_Modes_Time.Name = "Cb_Modes_Time";
            this.Cb_Modes_Time.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Time.TabIndex = 21;
            this.Cb_Modes_Time.FormattingEnabled = true;
            this.Cb_Modes_Time.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Time.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Time_SelectedIndexChanged);
            // 
            // CbModesPresencemode
            // 
            this.CbModesPresencemode.Location = new System.Drawing.Point(286, 102);
            this.CbModesPresencemode.Name = "CbModesPresencemode";
            this.CbModesPresencemode.Size = new System.Drawing.Size(121, 21);
            this.CbModesPresencemode.TabIndex = 22;
            this.CbModesPresencemode.FormattingEnabled = true;
            this.CbModesPresencemode.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesPresencemode.SelectedIndexChanged += new System.EventHandler(this.CbModesPresencemode_SelectedIndexChanged);
            // 
            // RbModesPresenceSetComfort
            // 
            this.RbModesPresenceSetComfort.AutoSize = true;
            this.RbModesPresenceSetComfort.Location = new System.Drawing.Point(6, 19);
            this.RbModesPresenceSetComfort.Name = "RbModesPresenceSetComfort";
            this.RbModesPresenceSetComfort.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetComfort.TabIndex = 23;
            this.RbModesPresenceSetComfort.Text = "RbModesPresenceSetComfort";
            this.RbModesPresenceSetComfort.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetComfort_CheckedChanged);
            // 
            // RbModesPresenceSetStandby
            // 
            this.RbModesPresenceSetStandby.AutoSize = true;
            this.RbModesPresenceSetStandby.Location = new System.Drawing.Point(216, 19);
            this.RbModesPresenceSetStandby.Name = "RbModesPresenceSetStandby";
            this.RbModesPresenceSetStandby.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetStandby.TabIndex = 24;
            this.RbModesPresenceSetStandby.Text = "RbModesPresenceSetStandby";
            this.RbModesPresenceSetStandby.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetStandby_CheckedChanged);
            // 
            // RbModesPresenceSetOff
            // 
            this.RbModesPresenceSetOff.AutoSize = true;
            this.RbModesPresenceSetOff.Location = new System.Drawing.Point(6, 43);
            this.RbModesPresenceSetOff.Name = "RbModesPresenceSetOff";
            this.RbModesPresenceSetOff.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetOff.TabIndex = 25;
            this.RbModesPresenceSetOff.Text = "RbModesPresenceSetOff";
            this.RbModesPresenceSetOff.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetOff_CheckedChanged);
            // 
            // RbModesPresenceSetParty
            // 
            this.RbModesPresenceSetParty.AutoSize = true;
            this.RbModesPresenceSetParty.Location = new System.Drawing.Point(216, 43);
            this.RbModesPresenceSetParty.Name = "RbModesPresenceSetParty";
            this.RbModesPresenceSetParty.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetParty.TabIndex = 26;
            this.RbModesPresenceSetParty.Text = "RbModesPresenceSetParty";
            this.RbModesPresenceSetParty.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetParty_CheckedChanged);
            // 
            // ChbModesPresenceComfort
            // 
            this.ChbModesPresenceComfort.AutoSize = true;
            this.ChbModesPresenceComfort.Location = new System.Drawing.Point(6, 126);
            this.ChbModesPresenceComfort.Name = "ChbModesPresenceComfort";
            this.ChbModesPresenceComfort.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceComfort.TabIndex = 27;
            this.ChbModesPresenceComfort.Text = "ChbModesPresenceComfort";
            this.ChbModesPresenceComfort.CheckedChanged += new System.EventHandler(this.ChbModesPresenceComfort_CheckedChanged);
            // 
            // ChbModesPresenceStandby
            // 
            this.ChbModesPresenceStandby.AutoSize = true;
            this.ChbModesPresenceStandby.Location = new System.Drawing.Point(216, 126);
            this.ChbModesPresenceStandby.Name = "ChbModesPresenceStandby";
            this.ChbModesPresenceStandby.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceStandby.TabIndex = 28;
            this.ChbModesPresenceStandby.Text = "ChbModesPresenceStandby";
            this.ChbModesPresenceStandby.CheckedChanged += new System.EventHandler(this.ChbModesPresenceStandby_CheckedChanged);
            // 
            // ChbModesPresenceOff
            // 
            this.ChbModesPresenceOff.AutoSize = true;
            this.ChbModesPresenceOff.Location = new System.Drawing.Point(6, 150);
            this.ChbModesPresenceOff.Name = "ChbModesPresenceOff";
            this.ChbModesPresenceOff.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceOff.TabIndex = 29;
            this.ChbModesPresenceOff.Text = "ChbModesPresenceOff";
            this.ChbModesPresenceOff.CheckedChanged += new System.EventHandler(this.ChbModesPresenceOff_CheckedChanged);
            // 
            // ChbModesPresenceParty
            // 
            this.ChbModesPresenceParty.AutoSize = true;
            this.ChbModesPresenceParty.Location = new System.Drawing.Point(146, 150);
            this.ChbModesPresenceParty.Name = "ChbModesPresenceParty";
            this.ChbModesPresenceParty.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceParty.TabIndex = 30;
            this.ChbModesPresenceParty.Text = "ChbModesPresenceParty";
            this.ChbModesPresenceParty.CheckedChanged += new System.EventHandler(this.ChbModesPresenceParty_CheckedChanged);
            // 
            // ChbModesPresenceAuto
            // 
            this.ChbModesPresenceAuto.AutoSize = true;
            this.ChbModesPresenceAuto.Location = new System.Drawing.Point(6, 174);
            this.ChbModesPresenceAuto.Name = "ChbModesPresenceAuto";
            this.ChbModesPresenceAuto.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceAuto.TabIndex = 31;
            this.ChbModesPresenceAuto.Text = "ChbModesPresenceAuto";
            this.ChbModesPresenceAuto.CheckedChanged += new System.EventHandler(this.ChbModesPresenceAuto_CheckedChanged);
            // 
            // RbModesPresenceSetAuto
            // 
            this.RbModesPresenceSetAuto.AutoSize = true;
            this.RbModesPresenceSetAuto.Location = new System.Drawing.Point(6, 67);
            this.RbModesPresenceSetAuto.Name = "RbModesPresenceSetAuto";
            this.RbModesPresenceSetAuto.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetAuto.TabIndex = 32;
            this.RbModesPresenceSetAuto.Text = "RbModesPresenceSetAuto";
            this.RbModesPresenceSetAuto.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetAuto_CheckedChanged);
            // 
            // ChbModesPresenceVacation
            // 
            this.ChbModesPresenceVacation.AutoSize = true;
            this.ChbModesPresenceVacation.Location = new System.Drawing.Point(216, 174);
            this.ChbModesPresenceVacation.Name = "ChbModesPresenceVacation";
            this.ChbModesPresenceVacation.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceVacation.TabIndex = 33;
            this.ChbModesPresenceVacation.Text = "ChbModesPresenceVacation";
            this.ChbModesPresenceVacation.CheckedChanged += new System.EventHandler(this.ChbModesPresenceVacation_CheckedChanged);
            // 
            // RbModesPresenceSetVacation
            // 
            this.RbModesPresenceSetVacation.AutoSize = true;
            this.RbModesPresenceSetVacation.Location = new System.Drawing.Point(216, 67);
            this.RbModesPresenceSetVacation.Name = "RbModesPresenceSetVacation";
            this.RbModesPresenceSetVacation.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetVacation.TabIndex = 34;
            this.RbModesPresenceSetVacation.Text = "RbModesPresenceSetVacation";
            this.RbModesPresenceSetVacation.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetVacation_CheckedChanged);
            // 
            // CbModesDaynightmode
            // 
            this.CbModesDaynightmode.Location = new System.Drawing.Point(6, 198);
            this.CbModesDaynightmode.Name = "CbModesDaynightmode";
            this.CbModesDaynightmode.Size = new System.Drawing.Size(121, 21);
            this.CbModesDaynightmode.TabIndex = 35;
            this.CbModesDaynightmode.FormattingEnabled = true;
            this.CbModesDaynightmode.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesDaynightmode.SelectedIndexChanged += new System.EventHandler(this.CbModesDaynightmode_SelectedIndexChanged);
            // 
            // Rb_Modes_DayNight_DayAuto
            // 
            this.Rb_Modes_DayNight_DayAuto.AutoSize = true;
            this.Rb_Modes_DayNight_DayAuto.Location = new System.Drawing.Point(6, 19);
            this.Rb_Modes_DayNight_DayAuto.Name = "Rb_Modes_DayNight_DayAuto";
            this.Rb_Modes_DayNight_DayAuto.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_DayAuto.TabIndex = 36;
            this.Rb_Modes_DayNight_DayAuto.Text = "Rb_Modes_DayNight_DayAuto";
            this.Rb_Modes_DayNight_DayAuto.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_DayAuto_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Nightauto
            // 
            this.Rb_Modes_DayNight_Nightauto.AutoSize = true;
            this.Rb_Modes_DayNight_Nightauto.Location = new System.Drawing.Point(216, 19);
            this.Rb_Modes_DayNight_Nightauto.Name = "Rb_Modes_DayNight_Nightauto";
            this.Rb_Modes_DayNight_Nightauto.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_Nightauto.TabIndex = 37;
            this.Rb_Modes_DayNight_Nightauto.Text = "Rb_Modes_DayNight_Nightauto";
            this.Rb_Modes_DayNight_Nightauto.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Nightauto_CheckedChanged);
            // 
            // Rb_Modes_DayNight_DayManual
            // 
            this.Rb_Modes_DayNight_DayManual.AutoSize = true;
            this.Rb_Modes_DayNight_DayManual.Location = new System.Drawing.Point(6, 43);
            this.Rb_Modes_DayNight_DayManual.Name = "Rb_Modes_DayNight_DayManual";
            this.Rb_Modes_DayNight_DayManual.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_DayManual.TabIndex = 38;
            this.Rb_Modes_DayNight_DayManual.Text = "Rb_Modes_DayNight_DayManual";
            this.Rb_Modes_DayNight_DayManual.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_DayManual_CheckedChanged);
            // 
            // Rb_Modes_DayNight_NightManual
            // 
            this.Rb_Modes_DayNight_NightManual.AutoSize = true;
            this.Rb_Modes_DayNight_NightManual.Location = new System.Drawing.Point(6, 67);
            this.Rb_Modes_DayNight_NightManual.Name = "Rb_Modes_DayNight_NightManual";
            this.Rb_Modes_DayNight_NightManual.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_NightManual.TabIndex = 39;
            this.Rb_Modes_DayNight_NightManual.Text = "Rb_Modes_DayNight_NightManual";
            this.Rb_Modes_DayNight_NightManual.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_NightManual_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Off
            // 
            this.Rb_Modes_DayNight_Off.AutoSize = true;
            this.Rb_Modes_DayNight_Off.Location = new System.Drawing.Point(6, 91);
            this.Rb_Modes_DayNight_Off.Name = "Rb_Modes_DayNight_Off";
            this.Rb_Modes_DayNight_Off.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_Off.TabIndex = 40;
            this.Rb_Modes_DayNight_Off.Text = "Rb_Modes_DayNight_Off";
            this.Rb_Modes_DayNight_Off.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Off_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Automode
            // 
            this.Rb_Modes_DayNight_Automode.AutoSize = true;
            this.Rb_Modes_DayNight_Automode.Location = new System.Drawing.Point(6, 115);
            this.Rb_Modes_DayNight_Automode.Name = "Rb_Modes_DayNight_Automode";
            this.Rb_Modes_DayNight_Automode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_Automode.TabIndex = 41;
            this.Rb_Modes_DayNight_Automode.Text = "Rb_Modes_DayNight_Automode";
            this.Rb_Modes_DayNight_Automode.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Automode_CheckedChanged);
            // 
            // ChB_Modes_DayNight_DayAuto
            // 
            this.ChB_Modes_DayNight_DayAuto.AutoSize = true;
            this.ChB_Modes_DayNight_DayAuto.Location = new System.Drawing.Point(146, 198);
            this.ChB_Modes_DayNight_DayAuto.Name = "ChB_Modes_DayNight_DayAuto";
            this.ChB_Modes_DayNight_DayAuto.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_DayAuto.TabIndex = 42;
            this.ChB_Modes_DayNight_DayAuto.Text = "ChB_Modes_DayNight_DayAuto";
            this.ChB_Modes_DayNight_DayAuto.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_DayAuto_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Nightauto
            // 
            this.ChB_Modes_DayNight_Nightauto.AutoSize = true;
            this.ChB_Modes_DayNight_Nightauto.Location = new System.Drawing.Point(6, 222);
            this.ChB_Modes_DayNight_Nightauto.Name = "ChB_Modes_DayNight_Nightauto";
            this.ChB_Modes_DayNight_Nightauto.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_Nightauto.TabIndex = 43;
            this.ChB_Modes_DayNight_Nightauto.Text = "ChB_Modes_DayNight_Nightauto";
            this.ChB_Modes_DayNight_Nightauto.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Nightauto_CheckedChanged);
            // 
            // ChB_Modes_DayNight_DayManual
            // 
            this.ChB_Modes_DayNight_DayManual.AutoSize = true;
            this.ChB_Modes_DayNight_DayManual.Location = new System.Drawing.Point(216, 222);
            this.ChB_Modes_DayNight_DayManual.Name = "ChB_Modes_DayNight_DayManual";
            this.ChB_Modes_DayNight_DayManual.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_DayManual.TabIndex = 44;
            this.ChB_Modes_DayNight_DayManual.Text = "ChB_Modes_DayNight_DayManual";
            this.ChB_Modes_DayNight_DayManual.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_DayManual_CheckedChanged);
            // 
            // CbModesHeatCool
            // 
            this.CbModesHeatCool.Location = new System.Drawing.Point(6, 246);
            this.CbModesHeatCool.Name = "CbModesHeatCool";
            this.CbModesHeatCool.Size = new System.Drawing.Size(121, 21);
            this.CbModesHeatCool.TabIndex = 45;
            this.CbModesHeatCool.FormattingEnabled = true;
            this.CbModesHeatCool.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesHeatCool.SelectedIndexChanged += new System.EventHandler(this.CbModesHeatCool_SelectedIndexChanged);
            // 
            // RbModesHeatCoolSetOff
            // 
            this.RbModesHeatCoolSetOff.AutoSize = true;
            this.RbModesHeatCoolSetOff.Location = new System.Drawing.Point(6, 19);
            this.RbModesHeatCoolSetOff.Name = "RbModesHeatCoolSetOff";
            this.RbModesHeatCoolSetOff.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetOff.TabIndex = 46;
            this.RbModesHeatCoolSetOff.Text = "RbModesHeatCoolSetOff";
            this.RbModesHeatCoolSetOff.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetOff_CheckedChanged);
            // 
            // RbModesHeatCoolSetHeatonly
            // 
            this.RbModesHeatCoolSetHeatonly.AutoSize = true;
            this.RbModesHeatCoolSetHeatonly.Location = new System.Drawing.Point(216, 19);
            this.RbModesHeatCoolSetHeatonly.Name = "RbModesHeatCoolSetHeatonly";
            this.RbModesHeatCoolSetHeatonly.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetHeatonly.TabIndex = 47;
            this.RbModesHeatCoolSetHeatonly.Text = "RbModesHeatCoolSetHeatonly";
            this.RbModesHeatCoolSetHeatonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetHeatonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetCoolonly
            // 
            this.RbModesHeatCoolSetCoolonly.AutoSize = true;
            this.RbModesHeatCoolSetCoolonly.Location = new System.Drawing.Point(6, 43);
            this.RbModesHeatCoolSetCoolonly.Name = "RbModesHeatCoolSetCoolonly";
            this.RbModesHeatCoolSetCoolonly.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetCoolonly.TabIndex = 48;
            this.RbModesHeatCoolSetCoolonly.Text = "RbModesHeatCoolSetCoolonly";
            this.RbModesHeatCoolSetCoolonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetCoolonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetFanonly
            // 
            this.RbModesHeatCoolSetFanonly.AutoSize = true;
            this.RbModesHeatCoolSetFanonly.Location = new System.Drawing.Point(216, 43);
            this.RbModesHeatCoolSetFanonly.Name = "RbModesHeatCoolSetFanonly";
            this.RbModesHeatCoolSetFanonly.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetFanonly.TabIndex = 49;
            this.RbModesHeatCoolSetFanonly.Text = "RbModesHeatCoolSetFanonly";
            this.RbModesHeatCoolSetFanonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetFanonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetAuto
            // 
            this.RbModesHeatCoolSetAuto.AutoSize = true;
            this.RbModesHeatCoolSetAuto.Location = new System.Drawing.Point(6, 67);
            this.RbModesHeatCoolSetAuto.Name = "RbModesHeatCoolSetAuto";
            this.RbModesHeatCoolSetAuto.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetAuto.TabIndex = 50;
            this.RbModesHeatCoolSetAuto.Text = "RbModesHeatCoolSetAuto";
            this.RbModesHeatCoolSetAuto.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetAuto_CheckedChanged);
            // 
            // ChbModesHeatCoolOff
            // 
            this.ChbModesHeatCoolOff.AutoSize = true;
            this.ChbModesHeatCoolOff.Location = new System.Drawing.Point(146, 246);
            this.ChbModesHeatCoolOff.Name = "ChbModesHeatCoolOff";
            this.ChbModesHeatCoolOff.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolOff.TabIndex = 51;
            this.ChbModesHeatCoolOff.Text = "ChbModesHeatCoolOff";
            this.ChbModesHeatCoolOff.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolOff_CheckedChanged);
            // 
            // ChbModesHeatCoolHeatonly
            // 
            this.ChbModesHeatCoolHeatonly.AutoSize = true;
            this.ChbModesHeatCoolHeatonly.Location = new System.Drawing.Point(6, 270);
            this.ChbModesHeatCoolHeatonly.Name = "ChbModesHeatCoolHeatonly";
            this.ChbModesHeatCoolHeatonly.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolHeatonly.TabIndex = 52;
            this.ChbModesHeatCoolHeatonly.Text = "ChbModesHeatCoolHeatonly";
            this.ChbModesHeatCoolHeatonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolHeatonly_CheckedChanged);
            // 
            // ChbModesHeatCoolCoolonly
            // 
            this.ChbModesHeatCoolCoolonly.AutoSize = true;
            this.ChbModesHeatCoolCoolonly.Location = new System.Drawing.Point(216, 270);
            this.ChbModesHeatCoolCoolonly.Name = "ChbModesHeatCoolCoolonly";
            this.ChbModesHeatCoolCoolonly.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolCoolonly.TabIndex = 53;
            this.ChbModesHeatCoolCoolonly.Text = "ChbModesHeatCoolCoolonly";
            this.ChbModesHeatCoolCoolonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolCoolonly_CheckedChanged);
            // 
            // ChB_Modes_DayNight_NightManual
            // 
            this.ChB_Modes_DayNight_NightManual.AutoSize = true;
            this.ChB_Modes_DayNight_NightManual.Location = new System.Drawing.Point(6, 294);
            this.ChB_Modes_DayNight_NightManual.Name = "ChB_Modes_DayNight_NightManual";
            this.ChB_Modes_DayNight_NightManual.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_NightManual.TabIndex = 54;
            this.ChB_Modes_DayNight_NightManual.Text = "ChB_Modes_DayNight_NightManual";
            this.ChB_Modes_DayNight_NightManual.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_NightManual_CheckedChanged);
            // 
            // ChbModesHeatCoolFanonly
            // 
            this.ChbModesHeatCoolFanonly.AutoSize = true;
            this.ChbModesHeatCoolFanonly.Location = new System.Drawing.Point(216, 294);
            this.ChbModesHeatCoolFanonly.Name = "ChbModesHeatCoolFanonly";
            this.ChbModesHeatCoolFanonly.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolFanonly.TabIndex = 55;
            this.ChbModesHeatCoolFanonly.Text = "ChbModesHeatCoolFanonly";
            this.ChbModesHeatCoolFanonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolFanonly_CheckedChanged);
            // 
            // ChbModesHeatCoolAuto
            // 
            this.ChbModesHeatCoolAuto.AutoSize = true;
            this.ChbModesHeatCoolAuto.Location = new System.Drawing.Point(6, 318);
            this.ChbModesHeatCoolAuto.Name = "ChbModesHeatCoolAuto";
            this.ChbModesHeatCoolAuto.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolAuto.TabIndex = 56;
            this.ChbModesHeatCoolAuto.Text = "ChbModesHeatCoolAuto";
            this.ChbModesHeatCoolAuto.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolAuto_CheckedChanged);
            // 
            // CbModesFan
            // 
            this.CbModesFan.Location = new System.Drawing.Point(216, 318);
            this.CbModesFan.Name = "CbModesFan";
            this.CbModesFan.Size = new System.Drawing.Size(121, 21);
            this.CbModesFan.TabIndex = 57;
            this.CbModesFan.FormattingEnabled = true;
            this.CbModesFan.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesFan.SelectedIndexChanged += new System.EventHandler(this.CbModesFan_SelectedIndexChanged);
            // 
            // RbModesFanSetAuto
            // 
            this.RbModesFanSetAuto.AutoSize = true;
            this.RbModesFanSetAuto.Location = new System.Drawing.Point(6, 19);
            this.RbModesFanSetAuto.Name = "RbModesFanSetAuto";
            this.RbModesFanSetAuto.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetAuto.TabIndex = 58;
            this.RbModesFanSetAuto.Text = "RbModesFanSetAuto";
            this.RbModesFanSetAuto.CheckedChanged += new System.EventHandler(this.RbModesFanSetAuto_CheckedChanged);
            // 
            // RbModesFanSetOff
            // 
            this.RbModesFanSetOff.AutoSize = true;
            this.RbModesFanSetOff.Location = new System.Drawing.Point(216, 19);
            this.RbModesFanSetOff.Name = "RbModesFanSetOff";
            this.RbModesFanSetOff.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetOff.TabIndex = 59;
            this.RbModesFanSetOff.Text = "RbModesFanSetOff";
            this.RbModesFanSetOff.CheckedChanged += new System.EventHandler(this.RbModesFanSetOff_CheckedChanged);
            // 
            // RbModesFanSetMan1
            // 
            this.RbModesFanSetMan1.AutoSize = true;
            this.RbModesFanSetMan1.Location = new System.Drawing.Point(6, 43);
            this.RbModesFanSetMan1.Name = "RbModesFanSetMan1";
            this.RbModesFanSetMan1.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetMan1.TabIndex = 60;
            this.RbModesFanSetMan1.Text = "RbModesFanSetMan1";
            this.RbModesFanSetMan1.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan1_CheckedChanged);
            // 
            // RbModesFanSetMan2
            // 
            this.RbModesFanSetMan2.AutoSize = true;
            this.RbModesFanSetMan2.Location = new System.Drawing.Point(216, 43);
            this.RbModesFanSetMan2.Name = "RbModesFanSetMan2";
            this.RbModesFanSetMan2.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetMan2.TabIndex = 61;
            this.RbModesFanSetMan2.Text = "RbModesFanSetMan2";
            this.RbModesFanSetMan2.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan2_CheckedChanged);
            // 
            // RbModesFanSetMan3
            // 
            this.RbModesFanSetMan3.AutoSize = true;
            this.RbModesFanSetMan3.Location = new System.Drawing.Point(6, 67);
            this.RbModesFanSetMan3.Name = "RbModesFanSetMan3";
            this.RbModesFanSetMan3.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetMan3.TabIndex = 62;
            this.RbModesFanSetMan3.Text = "RbModesFanSetMan3";
            this.RbModesFanSetMan3.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan3_CheckedChanged);
            // 
            // ChbModesFanAuto
            // 
            this.ChbModesFanAuto.AutoSize = true;
            this.ChbModesFanAuto.Location = new System.Drawing.Point(6, 342);
            this.ChbModesFanAuto.Name = "ChbModesFanAuto";
            this.ChbModesFanAuto.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanAuto.TabIndex = 63;
            this.ChbModesFanAuto.Text = "ChbModesFanAuto";
            this.ChbModesFanAuto.CheckedChanged += new System.EventHandler(this.ChbModesFanAuto_CheckedChanged);
            // 
            // ChbModesFanOff
            // 
            this.ChbModesFanOff.AutoSize = true;
            this.ChbModesFanOff.Location = new System.Drawing.Point(146, 342);
            this.ChbModesFanOff.Name = "ChbModesFanOff";
            this.ChbModesFanOff.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanOff.TabIndex = 64;
            this.ChbModesFanOff.Text = "ChbModesFanOff";
            this.ChbModesFanOff.CheckedChanged += new System.EventHandler(this.ChbModesFanOff_CheckedChanged);
            // 
            // ChbModesFanMan1
            // 
            this.ChbModesFanMan1.AutoSize = true;
            this.ChbModesFanMan1.Location = new System.Drawing.Point(286, 342);
            this.ChbModesFanMan1.Name = "ChbModesFanMan1";
            this.ChbModesFanMan1.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanMan1.TabIndex = 65;
            this.ChbModesFanMan1.Text = "ChbModesFanMan1";
            this.ChbModesFanMan1.CheckedChanged += new System.EventHandler(this.ChbModesFanMan1_CheckedChanged);
            // 
            // ChbModesFanMan2
            // 
            this.ChbModesFanMan2.AutoSize = true;
            this.ChbModesFanMan2.Location = new System.Drawing.Point(6, 366);
            this.ChbModesFanMan2.Name = "ChbModesFanMan2";
            this.ChbModesFanMan2.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanMan2.TabIndex = 66;
            this.ChbModesFanMan2.Text = "ChbModesFanMan2";
            this.ChbModesFanMan2.CheckedChanged += new System.EventHandler(this.ChbModesFanMan2_CheckedChanged);
            // 
            // ChbModesFanMan3
            // 
            this.ChbModesFanMan3.AutoSize = true;
            this.ChbModesFanMan3.Location = new System.Drawing.Point(146, 366);
            this.ChbModesFanMan3.Name = "ChbModesFanMan3";
            this.ChbModesFanMan3.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanMan3.TabIndex = 67;
            this.ChbModesFanMan3.Text = "ChbModesFanMan3";
            this.ChbModesFanMan3.CheckedChanged += new System.EventHandler(this.ChbModesFanMan3_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Off
            // 
            this.ChB_Modes_DayNight_Off.AutoSize = true;
            this.ChB_Modes_DayNight_Off.Location = new System.Drawing.Point(6, 390);
            this.ChB_Modes_DayNight_Off.Name = "ChB_Modes_DayNight_Off";
            this.ChB_Modes_DayNight_Off.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_Off.TabIndex = 68;
            this.ChB_Modes_DayNight_Off.Text = "ChB_Modes_DayNight_Off";
            this.ChB_Modes_DayNight_Off.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Off_CheckedChanged);
            // 
            // CbModesUserPaternEnable
            // 
            this.CbModesUserPaternEnable.Location = new System.Drawing.Point(216, 390);
            this.CbModesUserPaternEnable.Name = "CbModesUserPaternEnable";
            this.CbModesUserPaternEnable.Size = new System.Drawing.Size(121, 21);
            this.CbModesUserPaternEnable.TabIndex = 69;
            this.CbModesUserPaternEnable.FormattingEnabled = true;
            this.CbModesUserPaternEnable.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesUserPaternEnable.SelectedIndexChanged += new System.EventHandler(this.CbModesUserPaternEnable_SelectedIndexChanged);
            // 
            // RbModesUserPaternSet1
            // 
            this.RbModesUserPaternSet1.AutoSize = true;
            this.RbModesUserPaternSet1.Location = new System.Drawing.Point(6, 19);
            this.RbModesUserPaternSet1.Name = "RbModesUserPaternSet1";
            this.RbModesUserPaternSet1.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet1.TabIndex = 70;
            this.RbModesUserPaternSet1.Text = "RbModesUserPaternSet1";
            this.RbModesUserPaternSet1.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet1_CheckedChanged);
            // 
            // RbModesUserPaternSet2
            // 
            this.RbModesUserPaternSet2.AutoSize = true;
            this.RbModesUserPaternSet2.Location = new System.Drawing.Point(216, 19);
            this.RbModesUserPaternSet2.Name = "RbModesUserPaternSet2";
            this.RbModesUserPaternSet2.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet2.TabIndex = 71;
            this.RbModesUserPaternSet2.Text = "RbModesUserPaternSet2";
            this.RbModesUserPaternSet2.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet2_CheckedChanged);
            // 
            // RbModesUserPaternSet3
            // 
            this.RbModesUserPaternSet3.AutoSize = true;
            this.RbModesUserPaternSet3.Location = new System.Drawing.Point(6, 43);
            this.RbModesUserPaternSet3.Name = "RbModesUserPaternSet3";
            this.RbModesUserPaternSet3.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet3.TabIndex = 72;
            this.RbModesUserPaternSet3.Text = "RbModesUserPaternSet3";
            this.RbModesUserPaternSet3.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet3_CheckedChanged);
            // 
            // RbModesUserPaternSet4
            // 
            this.RbModesUserPaternSet4.AutoSize = true;
            this.RbModesUserPaternSet4.Location = new System.Drawing.Point(216, 43);
            this.RbModesUserPaternSet4.Name = "RbModesUserPaternSet4";
            this.RbModesUserPaternSet4.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet4.TabIndex = 73;
            this.RbModesUserPaternSet4.Text = "RbModesUserPaternSet4";
            this.RbModesUserPaternSet4.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet4_CheckedChanged);
            // 
            // RbModesUserPaternSet5
            // 
            this.RbModesUserPaternSet5.AutoSize = true;
            this.RbModesUserPaternSet5.Location = new System.Drawing.Point(6, 67);
            this.RbModesUserPaternSet5.Name = "RbModesUserPaternSet5";
            this.RbModesUserPaternSet5.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet5.TabIndex = 74;
            this.RbModesUserPaternSet5.Text = "RbModesUserPaternSet5";
            this.RbModesUserPaternSet5.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet5_CheckedChanged);
            // 
            // CbModesUserPatern1
            // 
            this.CbModesUserPatern1.AutoSize = true;
            this.CbModesUserPatern1.Location = new System.Drawing.Point(6, 414);
            this.CbModesUserPatern1.Name = "CbModesUserPatern1";
            this.CbModesUserPatern1.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern1.TabIndex = 75;
            this.CbModesUserPatern1.Text = "CbModesUserPatern1";
            this.CbModesUserPatern1.CheckedChanged += new System.EventHandler(this.CbModesUserPatern1_CheckedChanged);
            // 
            // CbModesUserPatern2
            // 
            this.CbModesUserPatern2.AutoSize = true;
            this.CbModesUserPatern2.Location = new System.Drawing.Point(146, 414);
            this.CbModesUserPatern2.Name = "CbModesUserPatern2";
            this.CbModesUserPatern2.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern2.TabIndex = 76;
            this.CbModesUserPatern2.Text = "CbModesUserPatern2";
            this.CbModesUserPatern2.CheckedChanged += new System.EventHandler(this.CbModesUserPatern2_CheckedChanged);
            // 
            // CbModesUserPatern3
            // 
            this.CbModesUserPatern3.AutoSize = true;
            this.CbModesUserPatern3.Location = new System.Drawing.Point(286, 414);
            this.CbModesUserPatern3.Name = "CbModesUserPatern3";
            this.CbModesUserPatern3.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern3.TabIndex = 77;
            this.CbModesUserPatern3.Text = "CbModesUserPatern3";
            this.CbModesUserPatern3.CheckedChanged += new System.EventHandler(this.CbModesUserPatern3_CheckedChanged);
            // 
            // CbModesUserPatern4
            // 
            this.CbModesUserPatern4.AutoSize = true;
            this.CbModesUserPatern4.Location = new System.Drawing.Point(6, 438);
            this.CbModesUserPatern4.Name = "CbModesUserPatern4";
            this.CbModesUserPatern4.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern4.TabIndex = 78;
            this.CbModesUserPatern4.Text = "CbModesUserPatern4";
            this.CbModesUserPatern4.CheckedChanged += new System.EventHandler(this.CbModesUserPatern4_CheckedChanged);
            // 
            // CbModesUserPatern5
            // 
            this.CbModesUserPatern5.AutoSize = true;
            this.CbModesUserPatern5.Location = new System.Drawing.Point(146, 438);
            this.CbModesUserPatern5.Name = "CbModesUserPatern5";
            this.CbModesUserPatern5.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern5.TabIndex = 79;
            this.CbModesUserPatern5.Text = "CbModesUserPatern5";
            this.CbModesUserPatern5.CheckedChanged += new System.EventHandler(this.CbModesUserPatern5_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Automode
            // 
            this.ChB_Modes_DayNight_Automode.AutoSize = true;
            this.ChB_Modes_DayNight_Automode.Location = new System.Drawing.Point(6, 462);
            this.ChB_Modes_DayNight_Automode.Name = "ChB_Modes_DayNight_Automode";
            this.ChB_Modes_DayNight_Automode.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_Automode.TabIndex = 80;
            this.ChB_Modes_DayNight_Automode.Text = "ChB_Modes_DayNight_Automode";
            this.ChB_Modes_DayNight_Automode.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Automode_CheckedChanged);
            // 
            // Tb_Rem0_Value
            // 
            this.Tb_Rem0_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem0_Value.Name = "Tb_Rem0_Value";
            this.Tb_Rem0_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_Value.TabIndex = 81;
            this.Tb_Rem0_Value.Enter += new System.EventHandler(this.Tb_Rem0_Value_Enter);
            this.Tb_Rem0_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Value_KeyDown);
            this.Tb_Rem0_Value.Leave += new System.EventHandler(this.Tb_Rem0_Value_Leave);
            // 
            // ChB_Modes_DayNight_Holiday
            // 
            this.ChB_Modes_DayNight_Holiday.AutoSize = true;
            this.ChB_Modes_DayNight_Holiday.Location = new System.Drawing.Point(216, 462);
            this.ChB_Modes_DayNight_Holiday.Name = "ChB_Modes_DayNight_Holiday";
            this.ChB_Modes_DayNight_Holiday.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_Holiday.TabIndex = 82;
            this.ChB_Modes_DayNight_Holiday.Text = "ChB_Modes_DayNight_Holiday";
            this.ChB_Modes_DayNight_Holiday.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Holiday_CheckedChanged);
            // 
            // Tb_Rem0_Step
            // 
            this.Tb_Rem0_Step.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem0_Step.Name = "Tb_Rem0_Step";
            this.Tb_Rem0_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_Step.TabIndex = 83;
            this.Tb_Rem0_Step.Enter += new System.EventHandler(this.Tb_Rem0_Step_Enter);
            this.Tb_Rem0_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Step_KeyDown);
            this.Tb_Rem0_Step.Leave += new System.EventHandler(this.Tb_Rem0_Step_Leave);
            // 
            // Rb_Modes_DayNight_Holiday
            // 
            this.Rb_Modes_DayNight_Holiday.AutoSize = true;
            this.Rb_Modes_DayNight_Holiday.Location = new System.Drawing.Point(6, 139);
            this.Rb_Modes_DayNight_Holiday.Name = "Rb_Modes_DayNight_Holiday";
            this.Rb_Modes_DayNight_Holiday.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_Holiday.TabIndex = 84;
            this.Rb_Modes_DayNight_Holiday.Text = "Rb_Modes_DayNight_Holiday";
            this.Rb_Modes_DayNight_Holiday.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Holiday_CheckedChanged);
            // 
            // Tb_Rem0_Min
            // 
            this.Tb_Rem0_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem0_Min.Name = "Tb_Rem0_Min";
            this.Tb_Rem0_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_Min.TabIndex = 85;
            this.Tb_Rem0_Min.Enter += new System.EventHandler(this.Tb_Rem0_Min_Enter);
            this.Tb_Rem0_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Min_KeyDown);
            this.Tb_Rem0_Min.Leave += new System.EventHandler(this.Tb_Rem0_Min_Leave);
            // 
            // Tb_Rem0_Max
            // 
            this.Tb_Rem0_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem0_Max.Name = "Tb_Rem0_Max";
            this.Tb_Rem0_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_Max.TabIndex = 86;
            this.Tb_Rem0_Max.Enter += new System.EventHandler(this.Tb_Rem0_Max_Enter);
            this.Tb_Rem0_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Max_KeyDown);
            this.Tb_Rem0_Max.Leave += new System.EventHandler(this.Tb_Rem0_Max_Leave);
            // 
            // Tb_Rem0_ShowPlace
            // 
            this.Tb_Rem0_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem0_ShowPlace.Name = "Tb_Rem0_ShowPlace";
            this.Tb_Rem0_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_ShowPlace.TabIndex = 87;
            this.Tb_Rem0_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem0_ShowPlace_Enter);
            this.Tb_Rem0_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_ShowPlace_KeyDown);
            this.Tb_Rem0_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem0_ShowPlace_Leave);
            // 
            // Tb_Rem0_SetPlace
            // 
            this.Tb_Rem0_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem0_SetPlace.Name = "Tb_Rem0_SetPlace";
            this.Tb_Rem0_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_SetPlace.TabIndex = 88;
            this.Tb_Rem0_SetPlace.Enter += new System.EventHandler(this.Tb_Rem0_SetPlace_Enter);
            this.Tb_Rem0_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_SetPlace_KeyDown);
            this.Tb_Rem0_SetPlace.Leave += new System.EventHandler(this.Tb_Rem0_SetPlace_Leave);
            // 
            // Tb_Rem1_Value
            // 
            this.Tb_Rem1_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem1_Value.Name = "Tb_Rem1_Value";
            this.Tb_Rem1_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_Value.TabIndex = 89;
            this.Tb_Rem1_Value.Enter += new System.EventHandler(this.Tb_Rem1_Value_Enter);
            this.Tb_Rem1_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Value_KeyDown);
            this.Tb_Rem1_Value.Leave += new System.EventHandler(this.Tb_Rem1_Value_Leave);
            // 
            // Tb_Rem1_Step
            // 
            this.Tb_Rem1_Step.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem1_Step.Name = "Tb_Rem1_Step";
            this.Tb_Rem1_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_Step.TabIndex = 90;
            this.Tb_Rem1_Step.Enter += new System.EventHandler(this.Tb_Rem1_Step_Enter);
            this.Tb_Rem1_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Step_KeyDown);
            this.Tb_Rem1_Step.Leave += new System.EventHandler(this.Tb_Rem1_Step_Leave);
            // 
            // Tb_Rem1_Min
            // 
            this.Tb_Rem1_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem1_Min.Name = "Tb_Rem1_Min";
            this.Tb_Rem1_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_Min.TabIndex = 91;
            this.Tb_Rem1_Min.Enter += new System.EventHandler(this.Tb_Rem1_Min_Enter);
            this.Tb_Rem1_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Min_KeyDown);
            this.Tb_Rem1_Min.Leave += new System.EventHandler(this.Tb_Rem1_Min_Leave);
            // 
            // Tb_Rem1_Max
            // 
            this.Tb_Rem1_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem1_Max.Name = "Tb_Rem1_Max";
            this.Tb_Rem1_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_Max.TabIndex = 92;
            this.Tb_Rem1_Max.Enter += new System.EventHandler(this.Tb_Rem1_Max_Enter);
            this.Tb_Rem1_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Max_KeyDown);
            this.Tb_Rem1_Max.Leave += new System.EventHandler(this.Tb_Rem1_Max_Leave);
            // 
            // Tb_Rem1_ShowPlace
            // 
            this.Tb_Rem1_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem1_ShowPlace.Name = "Tb_Rem1_ShowPlace";
            this.Tb_Rem1_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_ShowPlace.TabIndex = 93;
            this.Tb_Rem1_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem1_ShowPlace_Enter);
            this.Tb_Rem1_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_ShowPlace_KeyDown);
            this.Tb_Rem1_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem1_ShowPlace_Leave);
            // 
            // Tb_Rem1_SetPlace
            // 
            this.Tb_Rem1_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem1_SetPlace.Name = "Tb_Rem1_SetPlace";
            this.Tb_Rem1_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_SetPlace.TabIndex = 94;
            this.Tb_Rem1_SetPlace.Enter += new System.EventHandler(this.Tb_Rem1_SetPlace_Enter);
            this.Tb_Rem1_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_SetPlace_KeyDown);
            this.Tb_Rem1_SetPlace.Leave += new System.EventHandler(this.Tb_Rem1_SetPlace_Leave);
            // 
            // Tb_Rem2_Value
            // 
            this.Tb_Rem2_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem2_Value.Name = "Tb_Rem2_Value";
            this.Tb_Rem2_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_Value.TabIndex = 95;
            this.Tb_Rem2_Value.Enter += new System.EventHandler(this.Tb_Rem2_Value_Enter);
            this.Tb_Rem2_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Value_KeyDown);
            this.Tb_Rem2_Value.Leave += new System.EventHandler(this.Tb_Rem2_Value_Leave);
            // 
            // Tb_Rem2_Step
            // 
            this.Tb_Rem2_Step.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem2_Step.Name = "Tb_Rem2_Step";
            this.Tb_Rem2_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_Step.TabIndex = 96;
            this.Tb_Rem2_Step.Enter += new System.EventHandler(this.Tb_Rem2_Step_Enter);
            this.Tb_Rem2_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Step_KeyDown);
            this.Tb_Rem2_Step.Leave += new System.EventHandler(this.Tb_Rem2_Step_Leave);
            // 
            // Tb_Rem2_Min
            // 
            this.Tb_Rem2_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem2_Min.Name = "Tb_Rem2_Min";
            this.Tb_Rem2_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_Min.TabIndex = 97;
            this.Tb_Rem2_Min.Enter += new System.EventHandler(this.Tb_Rem2_Min_Enter);
            this.Tb_Rem2_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Min_KeyDown);
            this.Tb_Rem2_Min.Leave += new System.EventHandler(this.Tb_Rem2_Min_Leave);
            // 
            // Tb_Rem2_Max
            // 
            this.Tb_Rem2_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem2_Max.Name = "Tb_Rem2_Max";
            this.Tb_Rem2_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_Max.TabIndex = 98;
            this.Tb_Rem2_Max.Enter += new System.EventHandler(this.Tb_Rem2_Max_Enter);
            this.Tb_Rem2_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Max_KeyDown);
            this.Tb_Rem2_Max.Leave += new System.EventHandler(this.Tb_Rem2_Max_Leave);
            // 
            // Tb_Rem2_ShowPlace
            // 
            this.Tb_Rem2_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem2_ShowPlace.Name = "Tb_Rem2_ShowPlace";
            this.Tb_Rem2_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_ShowPlace.TabIndex = 99;
            this.Tb_Rem2_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem2_ShowPlace_Enter);
            this.Tb_Rem2_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_ShowPlace_KeyDown);
            this.Tb_Rem2_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem2_ShowPlace_Leave);
            // 
            // Tb_Rem2_SetPlace
            // 
            this.Tb_Rem2_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem2_SetPlace.Name = "Tb_Rem2_SetPlace";
            this.Tb_Rem2_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_SetPlace.TabIndex = 100;
            this.Tb_Rem2_SetPlace.Enter += new System.EventHandler(this.Tb_Rem2_SetPlace_Enter);
            this.Tb_Rem2_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_SetPlace_KeyDown);
            this.Tb_Rem2_SetPlace.Leave += new System.EventHandler(this.Tb_Rem2_SetPlace_Leave);
            // 
            // Tb_Rem3_Value
            // 
            this.Tb_Rem3_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem3_Value.Name = "Tb_Rem3_Value";
            this.Tb_Rem3_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_Value.TabIndex = 101;
            this.Tb_Rem3_Value.Enter += new System.EventHandler(this.Tb_Rem3_Value_Enter);
            this.Tb_Rem3_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Value_KeyDown);
            this.Tb_Rem3_Value.Leave += new System.EventHandler(this.Tb_Rem3_Value_Leave);
            // 
            // Tb_Rem3_Step
            // 
            this.Tb_Rem3_Step.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem3_Step.Name = "Tb_Rem3_Step";
            this.Tb_Rem3_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_Step.TabIndex = 102;
            this.Tb_Rem3_Step.Enter += new System.EventHandler(this.Tb_Rem3_Step_Enter);
            this.Tb_Rem3_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Step_KeyDown);
            this.Tb_Rem3_Step.Leave += new System.EventHandler(this.Tb_Rem3_Step_Leave);
            // 
            // Tb_Rem3_Min
            // 
            this.Tb_Rem3_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem3_Min.Name = "Tb_Rem3_Min";
            this.Tb_Rem3_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_Min.TabIndex = 103;
            this.Tb_Rem3_Min.Enter += new System.EventHandler(this.Tb_Rem3_Min_Enter);
            this.Tb_Rem3_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Min_KeyDown);
            this.Tb_Rem3_Min.Leave += new System.EventHandler(this.Tb_Rem3_Min_Leave);
            // 
            // Tb_Rem3_Max
            // 
            this.Tb_Rem3_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem3_Max.Name = "Tb_Rem3_Max";
            this.Tb_Rem3_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_Max.TabIndex = 104;
            this.Tb_Rem3_Max.Enter += new System.EventHandler(this.Tb_Rem3_Max_Enter);
            this.Tb_Rem3_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Max_KeyDown);
            this.Tb_Rem3_Max.Leave += new System.EventHandler(this.Tb_Rem3_Max_Leave);
            // 
            // Tb_Rem3_ShowPlace
            // 
            this.Tb_Rem3_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem3_ShowPlace.Name = "Tb_Rem3_ShowPlace";
            this.Tb_Rem3_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_ShowPlace.TabIndex = 105;
            this.Tb_Rem3_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem3_ShowPlace_Enter);
            this.Tb_Rem3_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_ShowPlace_KeyDown);
            this.Tb_Rem3_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem3_ShowPlace_Leave);
            // 
            // Tb_Rem3_SetPlace
            // 
            this.Tb_Rem3_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem3_SetPlace.Name = "Tb_Rem3_SetPlace";
            this.Tb_Rem3_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_SetPlace.TabIndex = 106;
            this.Tb_Rem3_SetPlace.Enter += new System.EventHandler(this.Tb_Rem3_SetPlace_Enter);
            this.Tb_Rem3_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_SetPlace_KeyDown);
            this.Tb_Rem3_SetPlace.Leave += new System.EventHandler(this.Tb_Rem3_SetPlace_Leave);
            // 
            // Tb_Rem4_Value
            // 
            this.Tb_Rem4_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem4_Value.Name = "Tb_Rem4_Value";
            this.Tb_Rem4_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_Value.TabIndex = 107;
            this.Tb_Rem4_Value.Enter += new System.EventHandler(this.Tb_Rem4_Value_Enter);
            this.Tb_Rem4_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Value_KeyDown);
            this.Tb_Rem4_Value.Leave += new System.EventHandler(this.Tb_Rem4_Value_Leave);
            // 
            // Tb_Rem4_Step
            // 
            this.Tb_Rem4_Step.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem4_Step.Name = "Tb_Rem4_Step";
            this.Tb_Rem4_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_Step.TabIndex = 108;
            this.Tb_Rem4_Step.Enter += new System.EventHandler(this.Tb_Rem4_Step_Enter);
            this.Tb_Rem4_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Step_KeyDown);
            this.Tb_Rem4_Step.Leave += new System.EventHandler(this.Tb_Rem4_Step_Leave);
            // 
            // Tb_Rem4_Min
            // 
            this.Tb_Rem4_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem4_Min.Name = "Tb_Rem4_Min";
            this.Tb_Rem4_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_Min.TabIndex = 109;
            this.Tb_Rem4_Min.Enter += new System.EventHandler(this.Tb_Rem4_Min_Enter);
            this.Tb_Rem4_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Min_KeyDown);
            this.Tb_Rem4_Min.Leave += new System.EventHandler(this.Tb_Rem4_Min_Leave);
            // 
            // Tb_Rem4_Max
            // 
            this.Tb_Rem4_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem4_Max.Name = "Tb_Rem4_Max";
            this.Tb_Rem4_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_Max.TabIndex = 110;
            this.Tb_Rem4_Max.Enter += new System.EventHandler(this.Tb_Rem4_Max_Enter);
            this.Tb_Rem4_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Max_KeyDown);
            this.Tb_Rem4_Max.Leave += new System.EventHandler(this.Tb_Rem4_Max_Leave);
            // 
            // Tb_Rem4_ShowPlace
            // 
            this.Tb_Rem4_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem4_ShowPlace.Name = "Tb_Rem4_ShowPlace";
            this.Tb_Rem4_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_ShowPlace.TabIndex = 111;
            this.Tb_Rem4_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem4_ShowPlace_Enter);
            this.Tb_Rem4_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_ShowPlace_KeyDown);
            this.Tb_Rem4_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem4_ShowPlace_Leave);
            // 
            // Tb_Rem4_SetPlace
            // 
            this.Tb_Rem4_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem4_SetPlace.Name = "Tb_Rem4_SetPlace";
            this.Tb_Rem4_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_SetPlace.TabIndex = 112;
            this.Tb_Rem4_SetPlace.Enter += new System.EventHandler(this.Tb_Rem4_SetPlace_Enter);
            this.Tb_Rem4_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_SetPlace_KeyDown);
            this.Tb_Rem4_SetPlace.Leave += new System.EventHandler(this.Tb_Rem4_SetPlace_Leave);
            // 
            // display_V2_UserPattern1
            // 
            this.display_V2_UserPattern1.Location = new System.Drawing.Point(6, 6);
            this.display_V2_UserPattern1.Name = "display_V2_UserPattern1";
            this.display_V2_UserPattern1.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern1.TabIndex = 113;
            this.display_V2_UserPattern1.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern1_SymbolRegisterChange);
            // 
            // display_V2_UserPattern2
            // 
            this.display_V2_UserPattern2.Location = new System.Drawing.Point(6, 74);
            this.display_V2_UserPattern2.Name = "display_V2_UserPattern2";
            this.display_V2_UserPattern2.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern2.TabIndex = 114;
            this.display_V2_UserPattern2.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern2_SymbolRegisterChange);
            // 
            // display_V2_UserPattern3
            // 
            this.display_V2_UserPattern3.Location = new System.Drawing.Point(6, 142);
            this.display_V2_UserPattern3.Name = "display_V2_UserPattern3";
            this.display_V2_UserPattern3.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern3.TabIndex = 115;
            this.display_V2_UserPattern3.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern3_SymbolRegisterChange);
            // 
            // display_V2_UserPattern4
            // 
            this.display_V2_UserPattern4.Location = new System.Drawing.Point(6, 210);
            this.display_V2_UserPattern4.Name = "display_V2_UserPattern4";
            this.display_V2_UserPattern4.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern4.TabIndex = 116;
            this.display_V2_UserPattern4.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern4_SymbolRegisterChange);
            // 
            // display_V2_UserPattern5
            // 
            this.display_V2_UserPattern5.Location = new System.Drawing.Point(6, 278);
            this.display_V2_UserPattern5.Name = "display_V2_UserPattern5";
            this.display_V2_UserPattern5.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern5.TabIndex = 117;
            this.display_V2_UserPattern5.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern5_SymbolRegisterChange);
            // 
            // Rb_TPG_Off
            // 
            this.Rb_TPG_Off.AutoSize = true;
            this.Rb_TPG_Off.Location = new System.Drawing.Point(6, 6);
            this.Rb_TPG_Off.Name = "Rb_TPG_Off";
            this.Rb_TPG_Off.Size = new System.Drawing.Size(135, 17);
            this.Rb_TPG_Off.TabIndex = 118;
            this.Rb_TPG_Off.Text = "Rb_TPG_Off";
            this.Rb_TPG_Off.CheckedChanged += new System.EventHandler(this.Rb_TPG_Off_CheckedChanged);
            // 
            // Tb_TPG_MinTime
            // 
            this.Tb_TPG_MinTime.Location = new System.Drawing.Point(146, 6);
            this.Tb_TPG_MinTime.Name = "Tb_TPG_MinTime";
            this.Tb_TPG_MinTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_TPG_MinTime.TabIndex = 119;
            this.Tb_TPG_MinTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGMinTime_KeyDown);
            this.Tb_TPG_MinTime.Leave += new System.EventHandler(this.TbTPGMinTime_Leave);
            this.Tb_TPG_MinTime.Enter += new System.EventHandler(this.TbTPGMinTime_Enter);
            // 
            // Tb_TPG_MaxTime
            // 
            this.Tb_TPG_MaxTime.Location = new System.Drawing.Point(286, 6);
            this.Tb_TPG_MaxTime.Name = "Tb_TPG_MaxTime";
            this.Tb_TPG_MaxTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_TPG_MaxTime.TabIndex = 120;
            this.Tb_TPG_MaxTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGMaxTime_KeyDown);
            this.Tb_TPG_MaxTime.Leave += new System.EventHandler(this.TbTPGMaxTime_Leave);
            this.Tb_TPG_MaxTime.Enter += new System.EventHandler(this.TbTPGMaxTime_Enter);
            // 
            // Tb_TPG_TimeStep
            // 
            this.Tb_TPG_TimeStep.Location = new System.Drawing.Point(6, 30);
            this.Tb_TPG_TimeStep.Name = "Tb_TPG_TimeStep";
            this.Tb_TPG_TimeStep.Size = new System.Drawing.Size(100, 20);
            this.Tb_TPG_TimeStep.TabIndex = 121;
            this.Tb_TPG_TimeStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGTimeStep_KeyDown);
            this.Tb_TPG_TimeStep.Leave += new System.EventHandler(this.TbTPGTimeStep_Leave);
            this.Tb_TPG_TimeStep.Enter += new System.EventHandler(this.TbTPGTimeStep_Enter);
            // 
            // Tb_TPG_TimeDecPlaces
            // 
            this.Tb_TPG_TimeDecPlaces.Location = new System.Drawing.Point(146, 30);
            this.Tb_TPG_TimeDecPlaces.Name = "Tb_TPG_TimeDecPlaces";
            this.Tb_TPG_TimeDecPlaces.Size = new System.Drawing.Size(100, 20);
            this.Tb_TPG_TimeDecPlaces.TabIndex = 122;
            this.Tb_TPG_TimeDecPlaces.Leave += new System.EventHandler(this.TbTPGTimeDecPlaces_Leave);
            this.Tb_TPG_TimeDecPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGTimeDecPlaces_KeyDown);
            this.Tb_TPG_TimeDecPlaces.Enter += new System.EventHandler(this.TbTPGTimeDecPlaces_Enter);
            // 
            // TPG_Step_Minutes
            // 
            this.TPG_Step_Minutes.Location = new System.Drawing.Point(286, 30);
            this.TPG_Step_Minutes.Name = "TPG_Step_Minutes";
            this.TPG_Step_Minutes.Size = new System.Drawing.Size(100, 20);
            this.TPG_Step_Minutes.TabIndex = 123;
            this.TPG_Step_Minutes.Enter += new System.EventHandler(this.TPG_Step_Minutes_Enter);
            this.TPG_Step_Minutes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TPG_Step_Minutes_KeyDown);
            this.TPG_Step_Minutes.Leave += new System.EventHandler(this.TPG_Step_Minutes_Leave);
            // 
            // Tb_SB_RotationTime
            // 
            this.Tb_SB_RotationTime.Location = new System.Drawing.Point(6, 6);
            this.Tb_SB_RotationTime.Name = "Tb_SB_RotationTime";
            this.Tb_SB_RotationTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_SB_RotationTime.TabIndex = 124;
            this.Tb_SB_RotationTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSBRotationTime_KeyDown);
            this.Tb_SB_RotationTime.Leave += new System.EventHandler(this.TbSBRotationTime_Leave);
            this.Tb_SB_RotationTime.Enter += new System.EventHandler(this.TbSBRotationTime_Enter);
            // 
            // Tb_SB_SwitchShortTime
            // 
            this.Tb_SB_SwitchShortTime.Location = new System.Drawing.Point(146, 6);
            this.Tb_SB_SwitchShortTime.Name = "Tb_SB_SwitchShortTime";
            this.Tb_SB_SwitchShortTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_SB_SwitchShortTime.TabIndex = 125;
            this.Tb_SB_SwitchShortTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSBSwitchShortTime_KeyDown);
            this.Tb_SB_SwitchShortTime.Enter += new System.EventHandler(this.TbSBSwitchShortTime_Enter);
            this.Tb_SB_SwitchShortTime.Leave += new System.EventHandler(this.TbSBSwitchShortTime_Leave);
            // 
            // Tb_SB_WholePositionTime
            // 
            this.Tb_SB_WholePositionTime.Location = new System.Drawing.Point(286, 6);
            this.Tb_SB_WholePositionTime.Name = "Tb_SB_WholePositionTime";
            this.Tb_SB_WholePositionTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_SB_WholePositionTime.TabIndex = 126;
            this.Tb_SB_WholePositionTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSBWholePositionTime_KeyDown);
            this.Tb_SB_WholePositionTime.Leave += new System.EventHandler(this.TbSBWholePositionTime_Leave);
            this.Tb_SB_WholePositionTime.Enter += new System.EventHandler(this.TbSBWholePositionTime_Enter);
            // 
            // Tb_SB_MoveShortTime
            // 
            this.Tb_SB_MoveShortTime.Location = new System.Drawing.Point(6, 30);
            this.Tb_SB_MoveShortTime.Name = "Tb_SB_MoveShortTime";
            this.Tb_SB_MoveShortTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_SB_MoveShortTime.TabIndex = 127;
            this.Tb_SB_MoveShortTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSBMoveShortTime_KeyDown);
            this.Tb_SB_MoveShortTime.Leave += new System.EventHandler(this.TbSBMoveShortTime_Leave);
            this.Tb_SB_MoveShortTime.Enter += new System.EventHandler(this.TbSBMoveShortTime_Enter);
            // 
            // Tb_SB_WaitingTimeUpDown
            // 
            this.Tb_SB_WaitingTimeUpDown.Location = new System.Drawing.Point(146, 30);
            this.Tb_SB_WaitingTimeUpDown.Name = "Tb_SB_WaitingTimeUpDown";
            this.Tb_SB_WaitingTimeUpDown.Size = new System.Drawing.Size(100, 20);
            this.Tb_SB_WaitingTimeUpDown.TabIndex = 128;
            this.Tb_SB_WaitingTimeUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSBWaitingTimeUpDown_KeyDown);
            this.Tb_SB_WaitingTimeUpDown.Leave += new System.EventHandler(this.TbSBWaitingTimeUpDown_Leave);
            this.Tb_SB_WaitingTimeUpDown.Enter += new System.EventHandler(this.TbSBWaitingTimeUpDown_Enter);
            // 
            // Tb_SB_PositionCommand
            // 
            this.Tb_SB_PositionCommand.Location = new System.Drawing.Point(286, 30);
            this.Tb_SB_PositionCommand.Name = "Tb_SB_PositionCommand";
            this.Tb_SB_PositionCommand.Size = new System.Drawing.Size(100, 20);
            this.Tb_SB_PositionCommand.TabIndex = 129;
            this.Tb_SB_PositionCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSBPositionCommand_KeyDown);
            this.Tb_SB_PositionCommand.Leave += new System.EventHandler(this.TbSBPositionCommand_Leave);
            this.Tb_SB_PositionCommand.Enter += new System.EventHandler(this.TbSBPositionCommand_Enter);
            // 
            // Rb_SB_None
            // 
            this.Rb_SB_None.AutoSize = true;
            this.Rb_SB_None.Location = new System.Drawing.Point(6, 54);
            this.Rb_SB_None.Name = "Rb_SB_None";
            this.Rb_SB_None.Size = new System.Drawing.Size(135, 17);
            this.Rb_SB_None.TabIndex = 130;
            this.Rb_SB_None.Text = "Rb_SB_None";
            this.Rb_SB_None.CheckedChanged += new System.EventHandler(this.RbSBNone_CheckedChanged);
            // 
            // Rb_SB_Up
            // 
            this.Rb_SB_Up.AutoSize = true;
            this.Rb_SB_Up.Location = new System.Drawing.Point(146, 54);
            this.Rb_SB_Up.Name = "Rb_SB_Up";
            this.Rb_SB_Up.Size = new System.Drawing.Size(135, 17);
            this.Rb_SB_Up.TabIndex = 131;
            this.Rb_SB_Up.Text = "Rb_SB_Up";
            this.Rb_SB_Up.CheckedChanged += new System.EventHandler(this.RbSBNone_CheckedChanged);
            // 
            // Rb_SB_Down
            // 
            this.Rb_SB_Down.AutoSize = true;
            this.Rb_SB_Down.Location = new System.Drawing.Point(286, 54);
            this.Rb_SB_Down.Name = "Rb_SB_Down";
            this.Rb_SB_Down.Size = new System.Drawing.Size(135, 17);
            this.Rb_SB_Down.TabIndex = 132;
            this.Rb_SB_Down.Text = "Rb_SB_Down";
            this.Rb_SB_Down.CheckedChanged += new System.EventHandler(this.RbSBNone_CheckedChanged);
            // 
            // Chb_SB_ManualControl
            // 
            this.Chb_SB_ManualControl.AutoSize = true;
            this.Chb_SB_ManualControl.Location = new System.Drawing.Point(6, 78);
            this.Chb_SB_ManualControl.Name = "Chb_SB_ManualControl";
            this.Chb_SB_ManualControl.Size = new System.Drawing.Size(135, 17);
            this.Chb_SB_ManualControl.TabIndex = 133;
            this.Chb_SB_ManualControl.Text = "Chb_SB_ManualControl";
            this.Chb_SB_ManualControl.CheckedChanged += new System.EventHandler(this.ChbSBManualControl_CheckedChanged);
            // 
            // Rb_TPG_Presence
            // 
            this.Rb_TPG_Presence.AutoSize = true;
            this.Rb_TPG_Presence.Location = new System.Drawing.Point(6, 54);
            this.Rb_TPG_Presence.Name = "Rb_TPG_Presence";
            this.Rb_TPG_Presence.Size = new System.Drawing.Size(135, 17);
            this.Rb_TPG_Presence.TabIndex = 134;
            this.Rb_TPG_Presence.Text = "Rb_TPG_Presence";
            this.Rb_TPG_Presence.CheckedChanged += new System.EventHandler(this.Rb_TPG_Presence_CheckedChanged);
            // 
            // Rb_TPG_DayNight
            // 
            this.Rb_TPG_DayNight.AutoSize = true;
            this.Rb_TPG_DayNight.Location = new System.Drawing.Point(146, 54);
            this.Rb_TPG_DayNight.Name = "Rb_TPG_DayNight";
            this.Rb_TPG_DayNight.Size = new System.Drawing.Size(135, 17);
            this.Rb_TPG_DayNight.TabIndex = 135;
            this.Rb_TPG_DayNight.Text = "Rb_TPG_DayNight";
            this.Rb_TPG_DayNight.CheckedChanged += new System.EventHandler(this.Rb_TPG_DayNight_CheckedChanged);
            // 
            // Rb_TPG_Analog
            // 
            this.Rb_TPG_Analog.AutoSize = true;
            this.Rb_TPG_Analog.Location = new System.Drawing.Point(286, 54);
            this.Rb_TPG_Analog.Name = "Rb_TPG_Analog";
            this.Rb_TPG_Analog.Size = new System.Drawing.Size(135, 17);
            this.Rb_TPG_Analog.TabIndex = 136;
            this.Rb_TPG_Analog.Text = "Rb_TPG_Analog";
            this.Rb_TPG_Analog.CheckedChanged += new System.EventHandler(this.Rb_TPG_Analog_CheckedChanged);
            // 
            // Chb_Settings_WriteProtect_Enable
            // 
            this.Chb_Settings_WriteProtect_Enable.AutoSize = true;
            this.Chb_Settings_WriteProtect_Enable.Location = new System.Drawing.Point(146, 54);
            this.Chb_Settings_WriteProtect_Enable.Name = "Chb_Settings_WriteProtect_Enable";
            this.Chb_Settings_WriteProtect_Enable.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_WriteProtect_Enable.TabIndex = 137;
            this.Chb_Settings_WriteProtect_Enable.Text = "Chb_Settings_WriteProtect_Enable";
            this.Chb_Settings_WriteProtect_Enable.CheckedChanged += new System.EventHandler(this.Chb_Settings_WriteProtect_Enable_CheckedChanged);
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(6, 54);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(121, 21);
            this.CbBaudrate.TabIndex = 138;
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
            this.CbBaudrate.Leave += new System.EventHandler(this.CbBaudrate_Leave);
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(156, 54);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(121, 21);
            this.CbNewAddress.TabIndex = 139;
            this.CbNewAddress.TextChanged += new System.EventHandler(this.CbNewAddress_TextChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            // 
            // Tb_Temperature_SetOutsideTemp_Min
            // 
            this.Tb_Temperature_SetOutsideTemp_Min.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetOutsideTemp_Min.Name = "Tb_Temperature_SetOutsideTemp_Min";
            this.Tb_Temperature_SetOutsideTemp_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetOutsideTemp_Min.TabIndex = 140;
            this.Tb_Temperature_SetOutsideTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Min_Enter);
            this.Tb_Temperature_SetOutsideTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_Min_KeyDown);
            this.Tb_Temperature_SetOutsideTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Min_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp_Max
            // 
            this.Tb_Temperature_SetOutsideTemp_Max.Location = new System.Drawing.Point(146, 6);
            this.Tb_Temperature_SetOutsideTemp_Max.Name = "Tb_Temperature_SetOutsideTemp_Max";
            this.Tb_Temperature_SetOutsideTemp_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetOutsideTemp_Max.TabIndex = 141;
            this.Tb_Temperature_SetOutsideTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Max_Enter);
            this.Tb_Temperature_SetOutsideTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_Max_KeyDown);
            this.Tb_Temperature_SetOutsideTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Max_Leave);
            // 
            // Tb_Temperature_SetDHWTemp_Min
            // 
            this.Tb_Temperature_SetDHWTemp_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Temperature_SetDHWTemp_Min.Name = "Tb_Temperature_SetDHWTemp_Min";
            this.Tb_Temperature_SetDHWTemp_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetDHWTemp_Min.TabIndex = 142;
            this.Tb_Temperature_SetDHWTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Min_Enter);
            this.Tb_Temperature_SetDHWTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_Min_KeyDown);
            this.Tb_Temperature_SetDHWTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Min_Leave);
            // 
            // Tb_Temperature_SetDHWTemp_Max
            // 
            this.Tb_Temperature_SetDHWTemp_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Temperature_SetDHWTemp_Max.Name = "Tb_Temperature_SetDHWTemp_Max";
            this.Tb_Temperature_SetDHWTemp_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetDHWTemp_Max.TabIndex = 143;
            this.Tb_Temperature_SetDHWTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Max_Enter);
            this.Tb_Temperature_SetDHWTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_Max_KeyDown);
            this.Tb_Temperature_SetDHWTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Max_Leave);
            // 
            // Cb_Temperature_OperationMode
            // 
            this.Cb_Temperature_OperationMode.Location = new System.Drawing.Point(146, 30);
            this.Cb_Temperature_OperationMode.Name = "Cb_Temperature_OperationMode";
            this.Cb_Temperature_OperationMode.Size = new System.Drawing.Size(121, 21);
            this.Cb_Temperature_OperationMode.TabIndex = 144;
            this.Cb_Temperature_OperationMode.FormattingEnabled = true;
            this.Cb_Temperature_OperationMode.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.Cb_Temperature_OperationMode.SelectedIndexChanged += new System.EventHandler(this.Cb_Temperature_OperationMode_SelectedIndexChanged);
            // 
            // Tb_Temperature_DecShowPlace
            // 
            this.Tb_Temperature_DecShowPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Temperature_DecShowPlace.Name = "Tb_Temperature_DecShowPlace";
            this.Tb_Temperature_DecShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_DecShowPlace.TabIndex = 145;
            this.Tb_Temperature_DecShowPlace.Enter += new System.EventHandler(this.Tb_Temperature_DecShowPlace_Enter);
            this.Tb_Temperature_DecShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_DecShowPlace_KeyDown);
            this.Tb_Temperature_DecShowPlace.Leave += new System.EventHandler(this.Tb_Temperature_DecShowPlace_Leave);
            // 
            // Tb_Temperature_DecSetPlace
            // 
            this.Tb_Temperature_DecSetPlace.Location = new System.Drawing.Point(6, 54);
            this.Tb_Temperature_DecSetPlace.Name = "Tb_Temperature_DecSetPlace";
            this.Tb_Temperature_DecSetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_DecSetPlace.TabIndex = 146;
            this.Tb_Temperature_DecSetPlace.Enter += new System.EventHandler(this.Tb_Temperature_DecSetPlace_Enter);
            this.Tb_Temperature_DecSetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_DecSetPlace_KeyDown);
            this.Tb_Temperature_DecSetPlace.Leave += new System.EventHandler(this.Tb_Temperature_DecSetPlace_Leave);
            // 
            // Tb_Temperature_Corr
            // 
            this.Tb_Temperature_Corr.Location = new System.Drawing.Point(146, 54);
            this.Tb_Temperature_Corr.Name = "Tb_Temperature_Corr";
            this.Tb_Temperature_Corr.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_Corr.TabIndex = 147;
            this.Tb_Temperature_Corr.Enter += new System.EventHandler(this.Tb_Temperature_Corr_Enter);
            this.Tb_Temperature_Corr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_Corr_KeyDown);
            this.Tb_Temperature_Corr.Leave += new System.EventHandler(this.Tb_Temperature_Corr_Leave);
            // 
            // Tb_Temperature_Step
            // 
            this.Tb_Temperature_Step.Location = new System.Drawing.Point(286, 54);
            this.Tb_Temperature_Step.Name = "Tb_Temperature_Step";
            this.Tb_Temperature_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_Step.TabIndex = 148;
            this.Tb_Temperature_Step.Enter += new System.EventHandler(this.Tb_Temperature_Step_Enter);
            this.Tb_Temperature_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_Step_KeyDown);
            this.Tb_Temperature_Step.Leave += new System.EventHandler(this.Tb_Temperature_Step_Leave);
            // 
            // Cb_Settings_SerialPort_Parity
            // 
            this.Cb_Settings_SerialPort_Parity.Location = new System.Drawing.Point(6, 78);
            this.Cb_Settings_SerialPort_Parity.Name = "Cb_Settings_SerialPort_Parity";
            this.Cb_Settings_SerialPort_Parity.Size = new System.Drawing.Size(121, 21);
            this.Cb_Settings_SerialPort_Parity.TabIndex = 149;
            this.Cb_Settings_SerialPort_Parity.FormattingEnabled = true;
            this.Cb_Settings_SerialPort_Parity.Items.AddRange(new object[] {
            "Even",
            "Odd",
            "None"});
            this.Cb_Settings_SerialPort_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_SerialPort_Parity_SelectedIndexChanged);
            // 
            // Cb_Settings_SerialPort__StopBits
            // 
            this.Cb_Settings_SerialPort__StopBits.Location = new System.Drawing.Point(146, 78);
            this.Cb_Settings_SerialPort__StopBits.Name = "Cb_Settings_SerialPort__StopBits";
            this.Cb_Settings_SerialPort__StopBits.Size = new System.Drawing.Size(121, 21);
            this.Cb_Settings_SerialPort__StopBits.TabIndex = 150;
            this.Cb_Settings_SerialPort__StopBits.FormattingEnabled = true;
            this.Cb_Settings_SerialPort__StopBits.Items.AddRange(new object[] {
            "Two",
            "One"});
            this.Cb_Settings_SerialPort__StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_SerialPort__StopBits_SelectedIndexChanged);
            // 
            // Tb_Temperature_SetTemp
            // 
            this.Tb_Temperature_SetTemp.Location = new System.Drawing.Point(6, 78);
            this.Tb_Temperature_SetTemp.Name = "Tb_Temperature_SetTemp";
            this.Tb_Temperature_SetTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetTemp.TabIndex = 151;
            this.Tb_Temperature_SetTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Enter);
            this.Tb_Temperature_SetTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_KeyDown);
            this.Tb_Temperature_SetTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Leave);
            // 
            // Tb_Temperature_SetDayTemp
            // 
            this.Tb_Temperature_SetDayTemp.Location = new System.Drawing.Point(146, 78);
            this.Tb_Temperature_SetDayTemp.Name = "Tb_Temperature_SetDayTemp";
            this.Tb_Temperature_SetDayTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetDayTemp.TabIndex = 152;
            this.Tb_Temperature_SetDayTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayTemp_Enter);
            this.Tb_Temperature_SetDayTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayTemp_KeyDown);
            this.Tb_Temperature_SetDayTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayTemp_Leave);
            // 
            // Tb_Temperature_SetNightTemp
            // 
            this.Tb_Temperature_SetNightTemp.Location = new System.Drawing.Point(286, 78);
            this.Tb_Temperature_SetNightTemp.Name = "Tb_Temperature_SetNightTemp";
            this.Tb_Temperature_SetNightTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetNightTemp.TabIndex = 153;
            this.Tb_Temperature_SetNightTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightTemp_Enter);
            this.Tb_Temperature_SetNightTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightTemp_KeyDown);
            this.Tb_Temperature_SetNightTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightTemp_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp
            // 
            this.Tb_Temperature_SetOutsideTemp.Location = new System.Drawing.Point(6, 102);
            this.Tb_Temperature_SetOutsideTemp.Name = "Tb_Temperature_SetOutsideTemp";
            this.Tb_Temperature_SetOutsideTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetOutsideTemp.TabIndex = 154;
            this.Tb_Temperature_SetOutsideTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Enter);
            this.Tb_Temperature_SetOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_KeyDown);
            this.Tb_Temperature_SetOutsideTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Leave);
            // 
            // Tb_Temperature_SetDHWTemp
            // 
            this.Tb_Temperature_SetDHWTemp.Location = new System.Drawing.Point(146, 102);
            this.Tb_Temperature_SetDHWTemp.Name = "Tb_Temperature_SetDHWTemp";
            this.Tb_Temperature_SetDHWTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetDHWTemp.TabIndex = 155;
            this.Tb_Temperature_SetDHWTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Enter);
            this.Tb_Temperature_SetDHWTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_KeyDown);
            this.Tb_Temperature_SetDHWTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Leave);
            // 
            // Tb_Temperature_SetHeatingCurve
            // 
            this.Tb_Temperature_SetHeatingCurve.Location = new System.Drawing.Point(286, 102);
            this.Tb_Temperature_SetHeatingCurve.Name = "Tb_Temperature_SetHeatingCurve";
            this.Tb_Temperature_SetHeatingCurve.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetHeatingCurve.TabIndex = 156;
            this.Tb_Temperature_SetHeatingCurve.Enter += new System.EventHandler(this.Tb_Temperature_SetHeatingCurve_Enter);
            this.Tb_Temperature_SetHeatingCurve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetHeatingCurve_KeyDown);
            this.Tb_Temperature_SetHeatingCurve.Leave += new System.EventHandler(this.Tb_Temperature_SetHeatingCurve_Leave);
            // 
            // Tb_Temperature_SetTemp_Min
            // 
            this.Tb_Temperature_SetTemp_Min.Location = new System.Drawing.Point(6, 126);
            this.Tb_Temperature_SetTemp_Min.Name = "Tb_Temperature_SetTemp_Min";
            this.Tb_Temperature_SetTemp_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetTemp_Min.TabIndex = 157;
            this.Tb_Temperature_SetTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Min_Enter);
            this.Tb_Temperature_SetTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_Min_KeyDown);
            this.Tb_Temperature_SetTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Min_Leave);
            // 
            // Tb_Temperature_SetTemp_Max
            // 
            this.Tb_Temperature_SetTemp_Max.Location = new System.Drawing.Point(146, 126);
            this.Tb_Temperature_SetTemp_Max.Name = "Tb_Temperature_SetTemp_Max";
            this.Tb_Temperature_SetTemp_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetTemp_Max.TabIndex = 158;
            this.Tb_Temperature_SetTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Max_Enter);
            this.Tb_Temperature_SetTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_Max_KeyDown);
            this.Tb_Temperature_SetTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Max_Leave);
            // 
            // PictureInit
            // 
            this.PictureInit.Location = new System.Drawing.Point(6, 78);
            this.PictureInit.Name = "PictureInit";
            this.PictureInit.Size = new System.Drawing.Size(24, 24);
            this.PictureInit.TabIndex = 159;
            // 
            // PictureWriteLock
            // 
            this.PictureWriteLock.Location = new System.Drawing.Point(156, 78);
            this.PictureWriteLock.Name = "PictureWriteLock";
            this.PictureWriteLock.Size = new System.Drawing.Size(24, 24);
            this.PictureWriteLock.TabIndex = 160;
            // 
            // TbTPO
            // 
            this.TbTPO.Location = new System.Drawing.Point(6, 102);
            this.TbTPO.Name = "TbTPO";
            this.TbTPO.Size = new System.Drawing.Size(100, 20);
            this.TbTPO.TabIndex = 161;
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Location = new System.Drawing.Point(156, 102);
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(24, 24);
            this.PictureEepromWrite.TabIndex = 162;
            // 
            // LbDI1Count
            // 
            this.LbDI1Count.AutoSize = true;
            this.LbDI1Count.Location = new System.Drawing.Point(6, 6);
            this.LbDI1Count.Name = "LbDI1Count";
            this.LbDI1Count.Size = new System.Drawing.Size(100, 13);
            this.LbDI1Count.TabIndex = 163;
            this.LbDI1Count.Text = "LbDI1Count";
            // 
            // LbDI2Count
            // 
            this.LbDI2Count.AutoSize = true;
            this.LbDI2Count.Location = new System.Drawing.Point(6, 126);
            this.LbDI2Count.Name = "LbDI2Count";
            this.LbDI2Count.Size = new System.Drawing.Size(100, 13);
            this.LbDI2Count.TabIndex = 164;
            this.LbDI2Count.Text = "LbDI2Count";
            // 
            // LbPushCount
            // 
            this.LbPushCount.AutoSize = true;
            this.LbPushCount.Location = new System.Drawing.Point(146, 6);
            this.LbPushCount.Name = "LbPushCount";
            this.LbPushCount.Size = new System.Drawing.Size(100, 13);
            this.LbPushCount.TabIndex = 165;
            this.LbPushCount.Text = "LbPushCount";
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(286, 6);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(135, 23);
            this.BtDI1.TabIndex = 166;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(156, 126);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(135, 23);
            this.BtDI2.TabIndex = 167;
            this.BtDI2.Text = "BtDI2";
            // 
            // BtPush
            // 
            this.BtPush.Location = new System.Drawing.Point(6, 30);
            this.BtPush.Name = "BtPush";
            this.BtPush.Size = new System.Drawing.Size(135, 23);
            this.BtPush.TabIndex = 168;
            this.BtPush.Text = "BtPush";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TpTemperature);
            this.tabControl1.Controls.Add(this.TpHumidity);
            this.tabControl1.Controls.Add(this.TpDigital);
            this.tabControl1.Controls.Add(this.TpSettings);
            this.tabControl1.Controls.Add(this.TpModes);
            this.tabControl1.Controls.Add(this.TpSymbolControl);
            this.tabControl1.Controls.Add(this.TpRem0);
            this.tabControl1.Controls.Add(this.TpRem1);
            this.tabControl1.Controls.Add(this.TpRem2);
            this.tabControl1.Controls.Add(this.TpRem3);
            this.tabControl1.Controls.Add(this.TpRem4);
            this.tabControl1.Controls.Add(this.TpTPG);
            this.tabControl1.Controls.Add(this.TpUserPattern);
            this.tabControl1.Controls.Add(this.TpSunBlind);
            this.tabControl1.Location = new System.Drawing.Point(306, 51);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(320, 336);
            this.tabControl1.TabIndex = 169;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Location = new System.Drawing.Point(146, 30);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(135, 23);
            this.BtLatchDI1.TabIndex = 170;
            this.BtLatchDI1.Text = "BtLatchDI1";
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.Location = new System.Drawing.Point(286, 30);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new System.Drawing.Size(135, 23);
            this.BtLatchDI2.TabIndex = 171;
            this.BtLatchDI2.Text = "BtLatchDI2";
            // 
            // BtLatchPush
            // 
            this.BtLatchPush.Location = new System.Drawing.Point(6, 54);
            this.BtLatchPush.Name = "BtLatchPush";
            this.BtLatchPush.Size = new System.Drawing.Size(135, 23);
            this.BtLatchPush.TabIndex = 172;
            this.BtLatchPush.Text = "BtLatchPush";
            // 
            // Tb_SB_ActualPosition
            // 
            this.Tb_SB_ActualPosition.Location = new System.Drawing.Point(146, 78);
            this.Tb_SB_ActualPosition.Name = "Tb_SB_ActualPosition";
            this.Tb_SB_ActualPosition.Size = new System.Drawing.Size(100, 20);
            this.Tb_SB_ActualPosition.TabIndex = 173;
            // 
            // BTRelay1
            // 
            this.BTRelay1.Location = new System.Drawing.Point(146, 54);
            this.BTRelay1.Name = "BTRelay1";
            this.BTRelay1.Size = new System.Drawing.Size(135, 23);
            this.BTRelay1.TabIndex = 174;
            this.BTRelay1.Text = "BTRelay1";
            this.BTRelay1.Click += new System.EventHandler(this.BTRelay1_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(286, 54);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(135, 23);
            this.BtRelay2.TabIndex = 175;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(6, 78);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(135, 23);
            this.BtRelay3.TabIndex = 176;
            this.BtRelay3.Text = "BtRelay3";
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // TbTimeSetTemp
            // 
            this.TbTimeSetTemp.Location = new System.Drawing.Point(6, 150);
            this.TbTimeSetTemp.Name = "TbTimeSetTemp";
            this.TbTimeSetTemp.Size = new System.Drawing.Size(100, 20);
            this.TbTimeSetTemp.TabIndex = 177;
            // 
            // TbTimeActualTemp
            // 
            this.TbTimeActualTemp.Location = new System.Drawing.Point(156, 150);
            this.TbTimeActualTemp.Name = "TbTimeActualTemp";
            this.TbTimeActualTemp.Size = new System.Drawing.Size(100, 20);
            this.TbTimeActualTemp.TabIndex = 178;
            // 
            // TbTimeSetRH
            // 
            this.TbTimeSetRH.Location = new System.Drawing.Point(6, 6);
            this.TbTimeSetRH.Name = "TbTimeSetRH";
            this.TbTimeSetRH.Size = new System.Drawing.Size(100, 20);
            this.TbTimeSetRH.TabIndex = 179;
            // 
            // TbTimeActualRH
            // 
            this.TbTimeActualRH.Location = new System.Drawing.Point(146, 6);
            this.TbTimeActualRH.Name = "TbTimeActualRH";
            this.TbTimeActualRH.Size = new System.Drawing.Size(100, 20);
            this.TbTimeActualRH.TabIndex = 180;
            // 
            // TbTime
            // 
            this.TbTime.Location = new System.Drawing.Point(6, 174);
            this.TbTime.Name = "TbTime";
            this.TbTime.Size = new System.Drawing.Size(100, 20);
            this.TbTime.TabIndex = 181;
            // 
            // TbDay
            // 
            this.TbDay.Location = new System.Drawing.Point(156, 174);
            this.TbDay.Name = "TbDay";
            this.TbDay.Size = new System.Drawing.Size(100, 20);
            this.TbDay.TabIndex = 182;
            // 
            // TbDate
            // 
            this.TbDate.Location = new System.Drawing.Point(6, 198);
            this.TbDate.Name = "TbDate";
            this.TbDate.Size = new System.Drawing.Size(100, 20);
            this.TbDate.TabIndex = 183;
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.AutoSize = true;
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(156, 198);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(135, 17);
            this.ChbSynchronizePCTime.TabIndex = 184;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(6, 222);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(100, 20);
            this.TbSynchronizeSeconds.TabIndex = 185;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(156, 222);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(100, 20);
            this.TbSynchronizeMinute.TabIndex = 186;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(6, 246);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(100, 20);
            this.TbSynchronizeHour.TabIndex = 187;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(156, 246);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(100, 20);
            this.TbSynchronizeDaynumber.TabIndex = 188;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(6, 270);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(100, 20);
            this.TbSynchronizeMonth.TabIndex = 189;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(156, 270);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(100, 20);
            this.TbSynchronizeYear.TabIndex = 190;
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(6, 294);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(121, 21);
            this.CbSynchronizeDay.TabIndex = 191;
            this.CbSynchronizeDay.FormattingEnabled = true;
            this.CbSynchronizeDay.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(156, 294);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(135, 23);
            this.BtSynchronize.TabIndex = 192;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(6, 318);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(100, 20);
            this.TbInitialization.TabIndex = 193;
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(146, 78);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 194;
            this.Cb_Digital_LatchStateDI1Enabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged);
            // 
            // Cb_Digital_LatchStateDI2Enabled
            // 
            this.Cb_Digital_LatchStateDI2Enabled.Location = new System.Drawing.Point(286, 78);
            this.Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
            this.Cb_Digital_LatchStateDI2Enabled.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_LatchStateDI2Enabled.TabIndex = 195;
            this.Cb_Digital_LatchStateDI2Enabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStateDI2Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged);
            // 
            // Cb_Digital_LatchStatePUSHEnabled
            // 
            this.Cb_Digital_LatchStatePUSHEnabled.Location = new System.Drawing.Point(6, 102);
            this.Cb_Digital_LatchStatePUSHEnabled.Name = "Cb_Digital_LatchStatePUSHEnabled";
            this.Cb_Digital_LatchStatePUSHEnabled.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_LatchStatePUSHEnabled.TabIndex = 196;
            this.Cb_Digital_LatchStatePUSHEnabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStatePUSHEnabled.Items.AddRange(new object[] {
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStatePUSHEnabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged);
            // 
            // Cb_Digital_DO1_StartAction
            // 
            this.Cb_Digital_DO1_StartAction.Location = new System.Drawing.Point(146, 102);
            this.Cb_Digital_DO1_StartAction.Name = "Cb_Digital_DO1_StartAction";
            this.Cb_Digital_DO1_StartAction.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_DO1_StartAction.TabIndex = 197;
            this.Cb_Digital_DO1_StartAction.FormattingEnabled = true;
            this.Cb_Digital_DO1_StartAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO1_StartAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO1_StartAction_SelectedIndexChanged);
            // 
            // Cb_Digital_DO2_StartAction
            // 
            this.Cb_Digital_DO2_StartAction.Location = new System.Drawing.Point(286, 102);
            this.Cb_Digital_DO2_StartAction.Name = "Cb_Digital_DO2_StartAction";
            this.Cb_Digital_DO2_StartAction.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_DO2_StartAction.TabIndex = 198;
            this.Cb_Digital_DO2_StartAction.FormattingEnabled = true;
            this.Cb_Digital_DO2_StartAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO2_StartAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO2_StartAction_SelectedIndexChanged);
            // 
            // Cb_Digital_DO1_OfflineAction
            // 
            this.Cb_Digital_DO1_OfflineAction.Location = new System.Drawing.Point(6, 126);
            this.Cb_Digital_DO1_OfflineAction.Name = "Cb_Digital_DO1_OfflineAction";
            this.Cb_Digital_DO1_OfflineAction.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_DO1_OfflineAction.TabIndex = 199;
            this.Cb_Digital_DO1_OfflineAction.FormattingEnabled = true;
            this.Cb_Digital_DO1_OfflineAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO1_OfflineAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO1_OfflineAction_SelectedIndexChanged);
            // 
            // Cb_Digital_DO2_OfflineAction
            // 
            this.Cb_Digital_DO2_OfflineAction.Location = new System.Drawing.Point(146, 126);
            this.Cb_Digital_DO2_OfflineAction.Name = "Cb_Digital_DO2_OfflineAction";
            this.Cb_Digital_DO2_OfflineAction.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_DO2_OfflineAction.TabIndex = 200;
            this.Cb_Digital_DO2_OfflineAction.FormattingEnabled = true;
            this.Cb_Digital_DO2_OfflineAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO2_OfflineAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO2_OfflineAction_SelectedIndexChanged);
            // 
            // Cb_Digital_WaitTime
            // 
            this.Cb_Digital_WaitTime.Location = new System.Drawing.Point(286, 126);
            this.Cb_Digital_WaitTime.Name = "Cb_Digital_WaitTime";
            this.Cb_Digital_WaitTime.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_WaitTime.TabIndex = 201;
            this.Cb_Digital_WaitTime.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_WaitTime_SelectedIndexChanged);
            // 
            // Tb_Humidity_SetRH
            // 
            this.Tb_Humidity_SetRH.Location = new System.Drawing.Point(286, 6);
            this.Tb_Humidity_SetRH.Name = "Tb_Humidity_SetRH";
            this.Tb_Humidity_SetRH.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_SetRH.TabIndex = 202;
            this.Tb_Humidity_SetRH.Enter += new System.EventHandler(this.Tb_Humidity_SetRH_Enter);
            this.Tb_Humidity_SetRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_SetRH_KeyDown);
            this.Tb_Humidity_SetRH.Leave += new System.EventHandler(this.Tb_Humidity_SetRH_Leave);
            // 
            // Tb_Humidity_MinRH
            // 
            this.Tb_Humidity_MinRH.Location = new System.Drawing.Point(6, 30);
            this.Tb_Humidity_MinRH.Name = "Tb_Humidity_MinRH";
            this.Tb_Humidity_MinRH.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_MinRH.TabIndex = 203;
            this.Tb_Humidity_MinRH.Enter += new System.EventHandler(this.Tb_Humidity_MinRH_Enter);
            this.Tb_Humidity_MinRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_MinRH_KeyDown);
            this.Tb_Humidity_MinRH.Leave += new System.EventHandler(this.Tb_Humidity_MinRH_Leave);
            // 
            // Tb_Humidity_MaxRH
            // 
            this.Tb_Humidity_MaxRH.Location = new System.Drawing.Point(146, 30);
            this.Tb_Humidity_MaxRH.Name = "Tb_Humidity_MaxRH";
            this.Tb_Humidity_MaxRH.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_MaxRH.TabIndex = 204;
            this.Tb_Humidity_MaxRH.Enter += new System.EventHandler(this.Tb_Humidity_MaxRH_Enter);
            this.Tb_Humidity_MaxRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_MaxRH_KeyDown);
            this.Tb_Humidity_MaxRH.Leave += new System.EventHandler(this.Tb_Humidity_MaxRH_Leave);
            // 
            // Tb_Humidity_CorrRH
            // 
            this.Tb_Humidity_CorrRH.Location = new System.Drawing.Point(286, 30);
            this.Tb_Humidity_CorrRH.Name = "Tb_Humidity_CorrRH";
            this.Tb_Humidity_CorrRH.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_CorrRH.TabIndex = 205;
            this.Tb_Humidity_CorrRH.Enter += new System.EventHandler(this.Tb_Humidity_CorrRH_Enter);
            this.Tb_Humidity_CorrRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_CorrRH_KeyDown);
            this.Tb_Humidity_CorrRH.Leave += new System.EventHandler(this.Tb_Humidity_CorrRH_Leave);
            // 
            // Tb_Humidity_DecShowPlace
            // 
            this.Tb_Humidity_DecShowPlace.Location = new System.Drawing.Point(6, 54);
            this.Tb_Humidity_DecShowPlace.Name = "Tb_Humidity_DecShowPlace";
            this.Tb_Humidity_DecShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_DecShowPlace.TabIndex = 206;
            this.Tb_Humidity_DecShowPlace.Enter += new System.EventHandler(this.Tb_Humidity_DecShowPlace_Enter);
            this.Tb_Humidity_DecShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_DecShowPlace_KeyDown);
            this.Tb_Humidity_DecShowPlace.Leave += new System.EventHandler(this.Tb_Humidity_DecShowPlace_Leave);
            // 
            // Tb_Humidity_DecSetPlaces
            // 
            this.Tb_Humidity_DecSetPlaces.Location = new System.Drawing.Point(146, 54);
            this.Tb_Humidity_DecSetPlaces.Name = "Tb_Humidity_DecSetPlaces";
            this.Tb_Humidity_DecSetPlaces.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_DecSetPlaces.TabIndex = 207;
            this.Tb_Humidity_DecSetPlaces.Enter += new System.EventHandler(this.Tb_Humidity_DecSetPlaces_Enter);
            this.Tb_Humidity_DecSetPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_DecSetPlaces_KeyDown);
            this.Tb_Humidity_DecSetPlaces.Leave += new System.EventHandler(this.Tb_Humidity_DecSetPlaces_Leave);
            // 
            // Tb_Humidity_Step1
            // 
            this.Tb_Humidity_Step1.Location = new System.Drawing.Point(286, 54);
            this.Tb_Humidity_Step1.Name = "Tb_Humidity_Step1";
            this.Tb_Humidity_Step1.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_Step1.TabIndex = 208;
            this.Tb_Humidity_Step1.Enter += new System.EventHandler(this.Tb_Humidity_Step1_Enter);
            this.Tb_Humidity_Step1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_Step1_KeyDown);
            this.Tb_Humidity_Step1.Leave += new System.EventHandler(this.Tb_Humidity_Step1_Leave);
            // 
            // display_Remote1
            // 
            this.display_Remote1.Location = new System.Drawing.Point(6, 822);
            this.display_Remote1.Name = "display_Remote1";
            this.display_Remote1.Size = new System.Drawing.Size(400, 60);
            this.display_Remote1.TabIndex = 209;
            this.display_Remote1.SymbolRegisterChange += new System.EventHandler(this.display_Remote1_SymbolRegisterChange);
            // 
            // display_Remote2
            // 
            this.display_Remote2.Location = new System.Drawing.Point(6, 890);
            this.display_Remote2.Name = "display_Remote2";
            this.display_Remote2.Size = new System.Drawing.Size(400, 60);
            this.display_Remote2.TabIndex = 210;
            this.display_Remote2.SymbolRegisterChange += new System.EventHandler(this.display_Remote2_SymbolRegisterChange);
            // 
            // display_Remote3
            // 
            this.display_Remote3.Location = new System.Drawing.Point(6, 958);
            this.display_Remote3.Name = "display_Remote3";
            this.display_Remote3.Size = new System.Drawing.Size(400, 60);
            this.display_Remote3.TabIndex = 211;
            this.display_Remote3.SymbolRegisterChange += new System.EventHandler(this.display_Remote3_SymbolRegisterChange);
            // 
            // display_Remote4
            // 
            this.display_Remote4.Location = new System.Drawing.Point(6, 1026);
            this.display_Remote4.Name = "display_Remote4";
            this.display_Remote4.Size = new System.Drawing.Size(400, 60);
            this.display_Remote4.TabIndex = 212;
            this.display_Remote4.SymbolRegisterChange += new System.EventHandler(this.display_Remote4_SymbolRegisterChange);
            // 
            // display_Remote0
            // 
            this.display_Remote0.Location = new System.Drawing.Point(6, 1094);
            this.display_Remote0.Name = "display_Remote0";
            this.display_Remote0.Size = new System.Drawing.Size(400, 60);
            this.display_Remote0.TabIndex = 213;
            this.display_Remote0.SymbolRegisterChange += new System.EventHandler(this.display_Remote0_SymbolRegisterChange);
            // 
            // CbModesHeatcoolmode
            // 
            this.CbModesHeatcoolmode.Location = new System.Drawing.Point(6, 486);
            this.CbModesHeatcoolmode.Name = "CbModesHeatcoolmode";
            this.CbModesHeatcoolmode.Size = new System.Drawing.Size(121, 21);
            this.CbModesHeatcoolmode.TabIndex = 214;
            this.CbModesHeatcoolmode.FormattingEnabled = true;
            this.CbModesHeatcoolmode.Items.AddRange(new object[] {
            "Enabled"});
            // 
            // Display_Display
            // 
            this.Display_Display.Location = new System.Drawing.Point(6, 6);
            this.Display_Display.Name = "Display_Display";
            this.Display_Display.Size = new System.Drawing.Size(400, 60);
            this.Display_Display.TabIndex = 215;
            // 
            // Display_Remote
            // 
            this.Display_Remote.Location = new System.Drawing.Point(6, 74);
            this.Display_Remote.Name = "Display_Remote";
            this.Display_Remote.Size = new System.Drawing.Size(400, 60);
            this.Display_Remote.TabIndex = 216;
            // 
            // Chb_Settings_ShowMode_Temperature
            // 
            this.Chb_Settings_ShowMode_Temperature.AutoSize = true;
            this.Chb_Settings_ShowMode_Temperature.Location = new System.Drawing.Point(6, 102);
            this.Chb_Settings_ShowMode_Temperature.Name = "Chb_Settings_ShowMode_Temperature";
            this.Chb_Settings_ShowMode_Temperature.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Temperature.TabIndex = 217;
            this.Chb_Settings_ShowMode_Temperature.Text = "Chb_Settings_ShowMode_Temperature";
            this.Chb_Settings_ShowMode_Temperature.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Temperature_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Humidity
            // 
            this.Chb_Settings_ShowMode_Humidity.AutoSize = true;
            this.Chb_Settings_ShowMode_Humidity.Location = new System.Drawing.Point(6, 126);
            this.Chb_Settings_ShowMode_Humidity.Name = "Chb_Settings_ShowMode_Humidity";
            this.Chb_Settings_ShowMode_Humidity.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Humidity.TabIndex = 218;
            this.Chb_Settings_ShowMode_Humidity.Text = "Chb_Settings_ShowMode_Humidity";
            this.Chb_Settings_ShowMode_Humidity.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Humidity_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Time
            // 
            this.Chb_Settings_ShowMode_Time.AutoSize = true;
            this.Chb_Settings_ShowMode_Time.Location = new System.Drawing.Point(216, 126);
            this.Chb_Settings_ShowMode_Time.Name = "Chb_Settings_ShowMode_Time";
            this.Chb_Settings_ShowMode_Time.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Time.TabIndex = 219;
            this.Chb_Settings_ShowMode_Time.Text = "Chb_Settings_ShowMode_Time";
            this.Chb_Settings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_DayTemp
            // 
            this.Chb_Settings_ShowMode_DayTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_DayTemp.Location = new System.Drawing.Point(6, 150);
            this.Chb_Settings_ShowMode_DayTemp.Name = "Chb_Settings_ShowMode_DayTemp";
            this.Chb_Settings_ShowMode_DayTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_DayTemp.TabIndex = 220;
            this.Chb_Settings_ShowMode_DayTemp.Text = "Chb_Settings_ShowMode_DayTemp";
            this.Chb_Settings_ShowMode_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_DayTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_NightTemp
            // 
            this.Chb_Settings_ShowMode_NightTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_NightTemp.Location = new System.Drawing.Point(216, 150);
            this.Chb_Settings_ShowMode_NightTemp.Name = "Chb_Settings_ShowMode_NightTemp";
            this.Chb_Settings_ShowMode_NightTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_NightTemp.TabIndex = 221;
            this.Chb_Settings_ShowMode_NightTemp.Text = "Chb_Settings_ShowMode_NightTemp";
            this.Chb_Settings_ShowMode_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_NightTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_OutsideTemp
            // 
            this.Chb_Settings_ShowMode_OutsideTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_OutsideTemp.Location = new System.Drawing.Point(6, 174);
            this.Chb_Settings_ShowMode_OutsideTemp.Name = "Chb_Settings_ShowMode_OutsideTemp";
            this.Chb_Settings_ShowMode_OutsideTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_OutsideTemp.TabIndex = 222;
            this.Chb_Settings_ShowMode_OutsideTemp.Text = "Chb_Settings_ShowMode_OutsideTemp";
            this.Chb_Settings_ShowMode_OutsideTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_OutsideTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_DHWTemp
            // 
            this.Chb_Settings_ShowMode_DHWTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_DHWTemp.Location = new System.Drawing.Point(6, 198);
            this.Chb_Settings_ShowMode_DHWTemp.Name = "Chb_Settings_ShowMode_DHWTemp";
            this.Chb_Settings_ShowMode_DHWTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_DHWTemp.TabIndex = 223;
            this.Chb_Settings_ShowMode_DHWTemp.Text = "Chb_Settings_ShowMode_DHWTemp";
            this.Chb_Settings_ShowMode_DHWTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_DHWTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_HeatingCurve
            // 
            this.Chb_Settings_ShowMode_HeatingCurve.AutoSize = true;
            this.Chb_Settings_ShowMode_HeatingCurve.Location = new System.Drawing.Point(6, 222);
            this.Chb_Settings_ShowMode_HeatingCurve.Name = "Chb_Settings_ShowMode_HeatingCurve";
            this.Chb_Settings_ShowMode_HeatingCurve.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_HeatingCurve.TabIndex = 224;
            this.Chb_Settings_ShowMode_HeatingCurve.Text = "Chb_Settings_ShowMode_HeatingCurve";
            this.Chb_Settings_ShowMode_HeatingCurve.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_HeatingCurve_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote0
            // 
            this.Chb_Settings_ShowMode_Remote0.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote0.Location = new System.Drawing.Point(6, 246);
            this.Chb_Settings_ShowMode_Remote0.Name = "Chb_Settings_ShowMode_Remote0";
            this.Chb_Settings_ShowMode_Remote0.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote0.TabIndex = 225;
            this.Chb_Settings_ShowMode_Remote0.Text = "Chb_Settings_ShowMode_Remote0";
            this.Chb_Settings_ShowMode_Remote0.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote0_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote1
            // 
            this.Chb_Settings_ShowMode_Remote1.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote1.Location = new System.Drawing.Point(216, 246);
            this.Chb_Settings_ShowMode_Remote1.Name = "Chb_Settings_ShowMode_Remote1";
            this.Chb_Settings_ShowMode_Remote1.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote1.TabIndex = 226;
            this.Chb_Settings_ShowMode_Remote1.Text = "Chb_Settings_ShowMode_Remote1";
            this.Chb_Settings_ShowMode_Remote1.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote1_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote2
            // 
            this.Chb_Settings_ShowMode_Remote2.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote2.Location = new System.Drawing.Point(6, 270);
            this.Chb_Settings_ShowMode_Remote2.Name = "Chb_Settings_ShowMode_Remote2";
            this.Chb_Settings_ShowMode_Remote2.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote2.TabIndex = 227;
            this.Chb_Settings_ShowMode_Remote2.Text = "Chb_Settings_ShowMode_Remote2";
            this.Chb_Settings_ShowMode_Remote2.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote2_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote3
            // 
            this.Chb_Settings_ShowMode_Remote3.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote3.Location = new System.Drawing.Point(216, 270);
            this.Chb_Settings_ShowMode_Remote3.Name = "Chb_Settings_ShowMode_Remote3";
            this.Chb_Settings_ShowMode_Remote3.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote3.TabIndex = 228;
            this.Chb_Settings_ShowMode_Remote3.Text = "Chb_Settings_ShowMode_Remote3";
            this.Chb_Settings_ShowMode_Remote3.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote3_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote4
            // 
            this.Chb_Settings_ShowMode_Remote4.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote4.Location = new System.Drawing.Point(6, 294);
            this.Chb_Settings_ShowMode_Remote4.Name = "Chb_Settings_ShowMode_Remote4";
            this.Chb_Settings_ShowMode_Remote4.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote4.TabIndex = 229;
            this.Chb_Settings_ShowMode_Remote4.Text = "Chb_Settings_ShowMode_Remote4";
            this.Chb_Settings_ShowMode_Remote4.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote4_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_TPO
            // 
            this.Chb_Settings_ShowMode_TPO.AutoSize = true;
            this.Chb_Settings_ShowMode_TPO.Location = new System.Drawing.Point(216, 294);
            this.Chb_Settings_ShowMode_TPO.Name = "Chb_Settings_ShowMode_TPO";
            this.Chb_Settings_ShowMode_TPO.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_TPO.TabIndex = 230;
            this.Chb_Settings_ShowMode_TPO.Text = "Chb_Settings_ShowMode_TPO";
            this.Chb_Settings_ShowMode_TPO.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_TPO_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_SetTemp
            // 
            this.Chb_Settings_ShowMode_SetTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_SetTemp.Location = new System.Drawing.Point(6, 318);
            this.Chb_Settings_ShowMode_SetTemp.Name = "Chb_Settings_ShowMode_SetTemp";
            this.Chb_Settings_ShowMode_SetTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_SetTemp.TabIndex = 231;
            this.Chb_Settings_ShowMode_SetTemp.Text = "Chb_Settings_ShowMode_SetTemp";
            this.Chb_Settings_ShowMode_SetTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_SetTemp_CheckedChanged);
            // 
            // Tb_Settings_ShowTime
            // 
            this.Tb_Settings_ShowTime.Location = new System.Drawing.Point(216, 318);
            this.Tb_Settings_ShowTime.Name = "Tb_Settings_ShowTime";
            this.Tb_Settings_ShowTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_Settings_ShowTime.TabIndex = 232;
            this.Tb_Settings_ShowTime.Enter += new System.EventHandler(this.Tb_Settings_ShowTime_Enter);
            this.Tb_Settings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_ShowTime_KeyDown);
            this.Tb_Settings_ShowTime.Leave += new System.EventHandler(this.Tb_Settings_ShowTime_Leave);
            // 
            // Rb_Settings_QuickEditMode_None
            // 
            this.Rb_Settings_QuickEditMode_None.AutoSize = true;
            this.Rb_Settings_QuickEditMode_None.Location = new System.Drawing.Point(6, 19);
            this.Rb_Settings_QuickEditMode_None.Name = "Rb_Settings_QuickEditMode_None";
            this.Rb_Settings_QuickEditMode_None.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_None.TabIndex = 233;
            this.Rb_Settings_QuickEditMode_None.Text = "Rb_Settings_QuickEditMode_None";
            this.Rb_Settings_QuickEditMode_None.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_None_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_PresenceMode
            // 
            this.Rb_Settings_QuickEditMode_PresenceMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_PresenceMode.Location = new System.Drawing.Point(6, 43);
            this.Rb_Settings_QuickEditMode_PresenceMode.Name = "Rb_Settings_QuickEditMode_PresenceMode";
            this.Rb_Settings_QuickEditMode_PresenceMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_PresenceMode.TabIndex = 234;
            this.Rb_Settings_QuickEditMode_PresenceMode.Text = "Rb_Settings_QuickEditMode_PresenceMode";
            this.Rb_Settings_QuickEditMode_PresenceMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_DayNIghtMode
            // 
            this.Rb_Settings_QuickEditMode_DayNIghtMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Location = new System.Drawing.Point(6, 67);
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Name = "Rb_Settings_QuickEditMode_DayNIghtMode";
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_DayNIghtMode.TabIndex = 235;
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Text = "Rb_Settings_QuickEditMode_DayNIghtMode";
            this.Rb_Settings_QuickEditMode_DayNIghtMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_Fan
            // 
            this.Rb_Settings_QuickEditMode_Fan.AutoSize = true;
            this.Rb_Settings_QuickEditMode_Fan.Location = new System.Drawing.Point(6, 91);
            this.Rb_Settings_QuickEditMode_Fan.Name = "Rb_Settings_QuickEditMode_Fan";
            this.Rb_Settings_QuickEditMode_Fan.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_Fan.TabIndex = 236;
            this.Rb_Settings_QuickEditMode_Fan.Text = "Rb_Settings_QuickEditMode_Fan";
            this.Rb_Settings_QuickEditMode_Fan.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_Fan_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_HeatCoolMode
            // 
            this.Rb_Settings_QuickEditMode_HeatCoolMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Location = new System.Drawing.Point(6, 115);
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Name = "Rb_Settings_QuickEditMode_HeatCoolMode";
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_HeatCoolMode.TabIndex = 237;
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Text = "Rb_Settings_QuickEditMode_HeatCoolMode";
            this.Rb_Settings_QuickEditMode_HeatCoolMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_ChangeShowMode
            // 
            this.Rb_Settings_QuickEditMode_ChangeShowMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Location = new System.Drawing.Point(6, 139);
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Name = "Rb_Settings_QuickEditMode_ChangeShowMode";
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_ChangeShowMode.TabIndex = 238;
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Text = "Rb_Settings_QuickEditMode_ChangeShowMode";
            this.Rb_Settings_QuickEditMode_ChangeShowMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_UserPatternMode
            // 
            this.Rb_Settings_QuickEditMode_UserPatternMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_UserPatternMode.Location = new System.Drawing.Point(6, 163);
            this.Rb_Settings_QuickEditMode_UserPatternMode.Name = "Rb_Settings_QuickEditMode_UserPatternMode";
            this.Rb_Settings_QuickEditMode_UserPatternMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_UserPatternMode.TabIndex = 239;
            this.Rb_Settings_QuickEditMode_UserPatternMode.Text = "Rb_Settings_QuickEditMode_UserPatternMode";
            this.Rb_Settings_QuickEditMode_UserPatternMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Temp
            // 
            this.Rb_Settings_InstantEdit_Temp.AutoSize = true;
            this.Rb_Settings_InstantEdit_Temp.Location = new System.Drawing.Point(6, 19);
            this.Rb_Settings_InstantEdit_Temp.Name = "Rb_Settings_InstantEdit_Temp";
            this.Rb_Settings_InstantEdit_Temp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Temp.TabIndex = 240;
            this.Rb_Settings_InstantEdit_Temp.Text = "Rb_Settings_InstantEdit_Temp";
            this.Rb_Settings_InstantEdit_Temp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Temp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Humidity
            // 
            this.Rb_Settings_InstantEdit_Humidity.AutoSize = true;
            this.Rb_Settings_InstantEdit_Humidity.Location = new System.Drawing.Point(6, 43);
            this.Rb_Settings_InstantEdit_Humidity.Name = "Rb_Settings_InstantEdit_Humidity";
            this.Rb_Settings_InstantEdit_Humidity.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Humidity.TabIndex = 241;
            this.Rb_Settings_InstantEdit_Humidity.Text = "Rb_Settings_InstantEdit_Humidity";
            this.Rb_Settings_InstantEdit_Humidity.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Humidity_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_DayTemp
            // 
            this.Rb_Settings_InstantEdit_DayTemp.AutoSize = true;
            this.Rb_Settings_InstantEdit_DayTemp.Location = new System.Drawing.Point(6, 67);
            this.Rb_Settings_InstantEdit_DayTemp.Name = "Rb_Settings_InstantEdit_DayTemp";
            this.Rb_Settings_InstantEdit_DayTemp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_DayTemp.TabIndex = 242;
            this.Rb_Settings_InstantEdit_DayTemp.Text = "Rb_Settings_InstantEdit_DayTemp";
            this.Rb_Settings_InstantEdit_DayTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_DayTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_NightTemp
            // 
            this.Rb_Settings_InstantEdit_NightTemp.AutoSize = true;
            this.Rb_Settings_InstantEdit_NightTemp.Location = new System.Drawing.Point(6, 91);
            this.Rb_Settings_InstantEdit_NightTemp.Name = "Rb_Settings_InstantEdit_NightTemp";
            this.Rb_Settings_InstantEdit_NightTemp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_NightTemp.TabIndex = 243;
            this.Rb_Settings_InstantEdit_NightTemp.Text = "Rb_Settings_InstantEdit_NightTemp";
            this.Rb_Settings_InstantEdit_NightTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_NightTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_OutsideTemp
            // 
            this.Rb_Settings_InstantEdit_OutsideTemp.AutoSize = true;
            this.Rb_Settings_InstantEdit_OutsideTemp.Location = new System.Drawing.Point(6, 115);
            this.Rb_Settings_InstantEdit_OutsideTemp.Name = "Rb_Settings_InstantEdit_OutsideTemp";
            this.Rb_Settings_InstantEdit_OutsideTemp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_OutsideTemp.TabIndex = 244;
            this.Rb_Settings_InstantEdit_OutsideTemp.Text = "Rb_Settings_InstantEdit_OutsideTemp";
            this.Rb_Settings_InstantEdit_OutsideTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_DHWTemp
            // 
            this.Rb_Settings_InstantEdit_DHWTemp.AutoSize = true;
            this.Rb_Settings_InstantEdit_DHWTemp.Location = new System.Drawing.Point(6, 139);
            this.Rb_Settings_InstantEdit_DHWTemp.Name = "Rb_Settings_InstantEdit_DHWTemp";
            this.Rb_Settings_InstantEdit_DHWTemp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_DHWTemp.TabIndex = 245;
            this.Rb_Settings_InstantEdit_DHWTemp.Text = "Rb_Settings_InstantEdit_DHWTemp";
            this.Rb_Settings_InstantEdit_DHWTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_DHWTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_HeatingCurve
            // 
            this.Rb_Settings_InstantEdit_HeatingCurve.AutoSize = true;
            this.Rb_Settings_InstantEdit_HeatingCurve.Location = new System.Drawing.Point(6, 163);
            this.Rb_Settings_InstantEdit_HeatingCurve.Name = "Rb_Settings_InstantEdit_HeatingCurve";
            this.Rb_Settings_InstantEdit_HeatingCurve.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_HeatingCurve.TabIndex = 246;
            this.Rb_Settings_InstantEdit_HeatingCurve.Text = "Rb_Settings_InstantEdit_HeatingCurve";
            this.Rb_Settings_InstantEdit_HeatingCurve.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote0
            // 
            this.Rb_Settings_InstantEdit_Remote0.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote0.Location = new System.Drawing.Point(6, 187);
            this.Rb_Settings_InstantEdit_Remote0.Name = "Rb_Settings_InstantEdit_Remote0";
            this.Rb_Settings_InstantEdit_Remote0.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote0.TabIndex = 247;
            this.Rb_Settings_InstantEdit_Remote0.Text = "Rb_Settings_InstantEdit_Remote0";
            this.Rb_Settings_InstantEdit_Remote0.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote0_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote1
            // 
            this.Rb_Settings_InstantEdit_Remote1.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote1.Location = new System.Drawing.Point(6, 211);
            this.Rb_Settings_InstantEdit_Remote1.Name = "Rb_Settings_InstantEdit_Remote1";
            this.Rb_Settings_InstantEdit_Remote1.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote1.TabIndex = 248;
            this.Rb_Settings_InstantEdit_Remote1.Text = "Rb_Settings_InstantEdit_Remote1";
            this.Rb_Settings_InstantEdit_Remote1.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote1_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote2
            // 
            this.Rb_Settings_InstantEdit_Remote2.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote2.Location = new System.Drawing.Point(6, 235);
            this.Rb_Settings_InstantEdit_Remote2.Name = "Rb_Settings_InstantEdit_Remote2";
            this.Rb_Settings_InstantEdit_Remote2.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote2.TabIndex = 249;
            this.Rb_Settings_InstantEdit_Remote2.Text = "Rb_Settings_InstantEdit_Remote2";
            this.Rb_Settings_InstantEdit_Remote2.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote2_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote3
            // 
            this.Rb_Settings_InstantEdit_Remote3.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote3.Location = new System.Drawing.Point(6, 259);
            this.Rb_Settings_InstantEdit_Remote3.Name = "Rb_Settings_InstantEdit_Remote3";
            this.Rb_Settings_InstantEdit_Remote3.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote3.TabIndex = 250;
            this.Rb_Settings_InstantEdit_Remote3.Text = "Rb_Settings_InstantEdit_Remote3";
            this.Rb_Settings_InstantEdit_Remote3.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote3_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote4
            // 
            this.Rb_Settings_InstantEdit_Remote4.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote4.Location = new System.Drawing.Point(6, 283);
            this.Rb_Settings_InstantEdit_Remote4.Name = "Rb_Settings_InstantEdit_Remote4";
            this.Rb_Settings_InstantEdit_Remote4.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote4.TabIndex = 251;
            this.Rb_Settings_InstantEdit_Remote4.Text = "Rb_Settings_InstantEdit_Remote4";
            this.Rb_Settings_InstantEdit_Remote4.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote4_CheckedChanged);
            // 
            // Chb_Settings_KnobSettings_InstantEdit
            // 
            this.Chb_Settings_KnobSettings_InstantEdit.Location = new System.Drawing.Point(6, 342);
            this.Chb_Settings_KnobSettings_InstantEdit.Name = "Chb_Settings_KnobSettings_InstantEdit";
            this.Chb_Settings_KnobSettings_InstantEdit.Size = new System.Drawing.Size(121, 21);
            this.Chb_Settings_KnobSettings_InstantEdit.TabIndex = 252;
            this.Chb_Settings_KnobSettings_InstantEdit.SelectedIndexChanged += new System.EventHandler(this.Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged);
            // 
            // Chb_Settings_KnobSettings_LongEdit
            // 
            this.Chb_Settings_KnobSettings_LongEdit.Location = new System.Drawing.Point(146, 342);
            this.Chb_Settings_KnobSettings_LongEdit.Name = "Chb_Settings_KnobSettings_LongEdit";
            this.Chb_Settings_KnobSettings_LongEdit.Size = new System.Drawing.Size(121, 21);
            this.Chb_Settings_KnobSettings_LongEdit.TabIndex = 253;
            this.Chb_Settings_KnobSettings_LongEdit.SelectedIndexChanged += new System.EventHandler(this.Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Location = new System.Drawing.Point(156, 318);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(100, 13);
            this.LbModul.TabIndex = 254;
            this.LbModul.Text = "LbModul";
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(6, 342);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(24, 24);
            this.PbMaxSize.TabIndex = 255;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(156, 342);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(24, 24);
            this.PbMinSize.TabIndex = 256;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(6, 366);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(135, 22);
            this.GbInitialization.TabIndex = 257;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(6, 142);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(410, 240);
            this.tabControl2.TabIndex = 258;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged_1);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(156, 366);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 13);
            this.label22.TabIndex = 259;
            this.label22.Text = "label22";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 390);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 13);
            this.label23.TabIndex = 260;
            this.label23.Text = "label23";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(156, 390);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 13);
            this.label27.TabIndex = 261;
            this.label27.Text = "label27";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 414);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 13);
            this.label36.TabIndex = 262;
            this.label36.Text = "label36";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(156, 414);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 13);
            this.label37.TabIndex = 263;
            this.label37.Text = "label37";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 438);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(100, 13);
            this.label47.TabIndex = 264;
            this.label47.Text = "label47";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(156, 438);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(100, 13);
            this.label51.TabIndex = 265;
            this.label51.Text = "label51";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 462);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 13);
            this.label28.TabIndex = 266;
            this.label28.Text = "label28";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(156, 462);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(100, 13);
            this.label40.TabIndex = 267;
            this.label40.Text = "label40";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 486);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 13);
            this.label41.TabIndex = 268;
            this.label41.Text = "label41";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(156, 486);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 13);
            this.label29.TabIndex = 269;
            this.label29.Text = "label29";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 510);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(100, 13);
            this.label44.TabIndex = 270;
            this.label44.Text = "label44";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(156, 510);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(100, 13);
            this.label45.TabIndex = 271;
            this.label45.Text = "label45";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(6, 534);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(100, 20);
            this.TbFirmwareHex.TabIndex = 272;
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Location = new System.Drawing.Point(156, 534);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(100, 13);
            this.LbFirmware.TabIndex = 273;
            this.LbFirmware.Text = "LbFirmware";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(6, 558);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(100, 20);
            this.TbModulHexa.TabIndex = 274;
            // 
            // Panel_PushButton
            // 
            this.Panel_PushButton.Location = new System.Drawing.Point(6, 150);
            this.Panel_PushButton.Name = "Panel_PushButton";
            this.Panel_PushButton.Size = new System.Drawing.Size(135, 22);
            this.Panel_PushButton.TabIndex = 275;
            // 
            // PanelLatchPUSH
            // 
            this.PanelLatchPUSH.Location = new System.Drawing.Point(146, 150);
            this.PanelLatchPUSH.Name = "PanelLatchPUSH";
            this.PanelLatchPUSH.Size = new System.Drawing.Size(135, 22);
            this.PanelLatchPUSH.TabIndex = 276;
            // 
            // GbKnobSettings
            // 
            this.GbKnobSettings.Location = new System.Drawing.Point(286, 342);
            this.GbKnobSettings.Name = "GbKnobSettings";
            this.GbKnobSettings.Size = new System.Drawing.Size(135, 22);
            this.GbKnobSettings.TabIndex = 277;
            this.GbKnobSettings.Text = "GbKnobSettings";
            // 
            // Gb_Digital_Digitalinputs
            // 
            this.Gb_Digital_Digitalinputs.Location = new System.Drawing.Point(286, 150);
            this.Gb_Digital_Digitalinputs.Name = "Gb_Digital_Digitalinputs";
            this.Gb_Digital_Digitalinputs.Size = new System.Drawing.Size(135, 22);
            this.Gb_Digital_Digitalinputs.TabIndex = 278;
            this.Gb_Digital_Digitalinputs.Text = "Gb_Digital_Digitalinputs";
            // 
            // Gbox_Digital
            // 
            this.Gbox_Digital.Location = new System.Drawing.Point(6, 174);
            this.Gbox_Digital.Name = "Gbox_Digital";
            this.Gbox_Digital.Size = new System.Drawing.Size(135, 22);
            this.Gbox_Digital.TabIndex = 279;
            this.Gbox_Digital.Text = "Gbox_Digital";
            // 
            // GboxRTC
            // 
            this.GboxRTC.Location = new System.Drawing.Point(156, 558);
            this.GboxRTC.Name = "GboxRTC";
            this.GboxRTC.Size = new System.Drawing.Size(135, 22);
            this.GboxRTC.TabIndex = 280;
            this.GboxRTC.Text = "GboxRTC";
            // 
            // Gbox_TPO
            // 
            this.Gbox_TPO.Location = new System.Drawing.Point(6, 582);
            this.Gbox_TPO.Name = "Gbox_TPO";
            this.Gbox_TPO.Size = new System.Drawing.Size(135, 22);
            this.Gbox_TPO.TabIndex = 281;
            this.Gbox_TPO.Text = "Gbox_TPO";
            // 
            // Panel_DO1
            // 
            this.Panel_DO1.Location = new System.Drawing.Point(156, 582);
            this.Panel_DO1.Name = "Panel_DO1";
            this.Panel_DO1.Size = new System.Drawing.Size(150, 22);
            this.Panel_DO1.TabIndex = 282;
            // 
            // PanelDO1
            // 
            this.PanelDO1.Location = new System.Drawing.Point(6, 606);
            this.PanelDO1.Name = "PanelDO1";
            this.PanelDO1.Size = new System.Drawing.Size(150, 22);
            this.PanelDO1.TabIndex = 283;
            // 
            // Gb_Digital_DigitalOutputs
            // 
            this.Gb_Digital_DigitalOutputs.Location = new System.Drawing.Point(146, 174);
            this.Gb_Digital_DigitalOutputs.Name = "Gb_Digital_DigitalOutputs";
            this.Gb_Digital_DigitalOutputs.Size = new System.Drawing.Size(135, 22);
            this.Gb_Digital_DigitalOutputs.TabIndex = 284;
            this.Gb_Digital_DigitalOutputs.Text = "Gb_Digital_DigitalOutputs";
            // 
            // Panel_DO2
            // 
            this.Panel_DO2.Location = new System.Drawing.Point(156, 606);
            this.Panel_DO2.Name = "Panel_DO2";
            this.Panel_DO2.Size = new System.Drawing.Size(150, 22);
            this.Panel_DO2.TabIndex = 285;
            // 
            // PanelDO2
            // 
            this.PanelDO2.Location = new System.Drawing.Point(6, 630);
            this.PanelDO2.Name = "PanelDO2";
            this.PanelDO2.Size = new System.Drawing.Size(150, 22);
            this.PanelDO2.TabIndex = 286;
            // 
            // PanelLatchDI1
            // 
            this.PanelLatchDI1.Location = new System.Drawing.Point(286, 174);
            this.PanelLatchDI1.Name = "PanelLatchDI1";
            this.PanelLatchDI1.Size = new System.Drawing.Size(135, 22);
            this.PanelLatchDI1.TabIndex = 287;
            // 
            // PanelLatchDI2
            // 
            this.PanelLatchDI2.Location = new System.Drawing.Point(6, 198);
            this.PanelLatchDI2.Name = "PanelLatchDI2";
            this.PanelLatchDI2.Size = new System.Drawing.Size(135, 22);
            this.PanelLatchDI2.TabIndex = 288;
            // 
            // Panel_DI1
            // 
            this.Panel_DI1.Location = new System.Drawing.Point(146, 198);
            this.Panel_DI1.Name = "Panel_DI1";
            this.Panel_DI1.Size = new System.Drawing.Size(135, 22);
            this.Panel_DI1.TabIndex = 289;
            // 
            // Panel_DI2
            // 
            this.Panel_DI2.Location = new System.Drawing.Point(156, 630);
            this.Panel_DI2.Name = "Panel_DI2";
            this.Panel_DI2.Size = new System.Drawing.Size(150, 22);
            this.Panel_DI2.TabIndex = 290;
            // 
            // Panel_DO3
            // 
            this.Panel_DO3.Location = new System.Drawing.Point(6, 654);
            this.Panel_DO3.Name = "Panel_DO3";
            this.Panel_DO3.Size = new System.Drawing.Size(150, 22);
            this.Panel_DO3.TabIndex = 291;
            // 
            // Panel_CFFirmware
            // 
            this.Panel_CFFirmware.Location = new System.Drawing.Point(156, 654);
            this.Panel_CFFirmware.Name = "Panel_CFFirmware";
            this.Panel_CFFirmware.Size = new System.Drawing.Size(150, 22);
            this.Panel_CFFirmware.TabIndex = 292;
            // 
            // Panel_Address
            // 
            this.Panel_Address.Location = new System.Drawing.Point(6, 678);
            this.Panel_Address.Name = "Panel_Address";
            this.Panel_Address.Size = new System.Drawing.Size(150, 22);
            this.Panel_Address.TabIndex = 293;
            // 
            // Panel_NewAddress
            // 
            this.Panel_NewAddress.Location = new System.Drawing.Point(156, 678);
            this.Panel_NewAddress.Name = "Panel_NewAddress";
            this.Panel_NewAddress.Size = new System.Drawing.Size(150, 22);
            this.Panel_NewAddress.TabIndex = 294;
            // 
            // Panel_Baudrate
            // 
            this.Panel_Baudrate.Location = new System.Drawing.Point(6, 702);
            this.Panel_Baudrate.Name = "Panel_Baudrate";
            this.Panel_Baudrate.Size = new System.Drawing.Size(150, 22);
            this.Panel_Baudrate.TabIndex = 295;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(156, 702);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(100, 20);
            this.TbAddress.TabIndex = 296;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Location = new System.Drawing.Point(6, 726);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(100, 13);
            this.LbBaudrate.TabIndex = 297;
            this.LbBaudrate.Text = "LbBaudrate";
            // 
            // BtModesPresenceReset
            // 
            this.BtModesPresenceReset.Location = new System.Drawing.Point(146, 486);
            this.BtModesPresenceReset.Name = "BtModesPresenceReset";
            this.BtModesPresenceReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesPresenceReset.TabIndex = 298;
            this.BtModesPresenceReset.Text = "BtModesPresenceReset";
            this.BtModesPresenceReset.Click += new System.EventHandler(this.BtModesPresenceReset_Click);
            // 
            // BtModesPresenceWriteToEeprom
            // 
            this.BtModesPresenceWriteToEeprom.Location = new System.Drawing.Point(286, 486);
            this.BtModesPresenceWriteToEeprom.Name = "BtModesPresenceWriteToEeprom";
            this.BtModesPresenceWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesPresenceWriteToEeprom.TabIndex = 299;
            this.BtModesPresenceWriteToEeprom.Text = "BtModesPresenceWriteToEeprom";
            this.BtModesPresenceWriteToEeprom.Click += new System.EventHandler(this.BtModesPresenceWriteToEeprom_Click);
            // 
            // BtModesDayNightReset
            // 
            this.BtModesDayNightReset.Location = new System.Drawing.Point(6, 511);
            this.BtModesDayNightReset.Name = "BtModesDayNightReset";
            this.BtModesDayNightReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesDayNightReset.TabIndex = 300;
            this.BtModesDayNightReset.Text = "BtModesDayNightReset";
            this.BtModesDayNightReset.Click += new System.EventHandler(this.BtModesDayNightReset_Click);
            // 
            // BtModesDayNightWriteToEeprom
            // 
            this.BtModesDayNightWriteToEeprom.Location = new System.Drawing.Point(146, 511);
            this.BtModesDayNightWriteToEeprom.Name = "BtModesDayNightWriteToEeprom";
            this.BtModesDayNightWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesDayNightWriteToEeprom.TabIndex = 301;
            this.BtModesDayNightWriteToEeprom.Text = "BtModesDayNightWriteToEeprom";
            this.BtModesDayNightWriteToEeprom.Click += new System.EventHandler(this.BtModesDayNightWriteToEeprom_Click);
            // 
            // BtModesHeatCoolReset
            // 
            this.BtModesHeatCoolReset.Location = new System.Drawing.Point(286, 511);
            this.BtModesHeatCoolReset.Name = "BtModesHeatCoolReset";
            this.BtModesHeatCoolReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesHeatCoolReset.TabIndex = 302;
            this.BtModesHeatCoolReset.Text = "BtModesHeatCoolReset";
            this.BtModesHeatCoolReset.Click += new System.EventHandler(this.BtModesHeatCoolReset_Click);
            // 
            // BtModesHeatCoolWriteToEeprom
            // 
            this.BtModesHeatCoolWriteToEeprom.Location = new System.Drawing.Point(6, 536);
            this.BtModesHeatCoolWriteToEeprom.Name = "BtModesHeatCoolWriteToEeprom";
            this.BtModesHeatCoolWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesHeatCoolWriteToEeprom.TabIndex = 303;
            this.BtModesHeatCoolWriteToEeprom.Text = "BtModesHeatCoolWriteToEeprom";
            this.BtModesHeatCoolWriteToEeprom.Click += new System.EventHandler(this.BtModesHeatCoolWriteToEeprom_Click);
            // 
            // BtModesFanReset
            // 
            this.BtModesFanReset.Location = new System.Drawing.Point(146, 536);
            this.BtModesFanReset.Name = "BtModesFanReset";
            this.BtModesFanReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesFanReset.TabIndex = 304;
            this.BtModesFanReset.Text = "BtModesFanReset";
            this.BtModesFanReset.Click += new System.EventHandler(this.BtModesFanReset_Click);
            // 
            // BtModesFanWriteToEeprom
            // 
            this.BtModesFanWriteToEeprom.Location = new System.Drawing.Point(286, 536);
            this.BtModesFanWriteToEeprom.Name = "BtModesFanWriteToEeprom";
            this.BtModesFanWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesFanWriteToEeprom.TabIndex = 305;
            this.BtModesFanWriteToEeprom.Text = "BtModesFanWriteToEeprom";
            this.BtModesFanWriteToEeprom.Click += new System.EventHandler(this.BtModesFanWriteToEeprom_Click);
            // 
            // BtModesUserPatternReset
            // 
            this.BtModesUserPatternReset.Location = new System.Drawing.Point(6, 561);
            this.BtModesUserPatternReset.Name = "BtModesUserPatternReset";
            this.BtModesUserPatternReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesUserPatternReset.TabIndex = 306;
            this.BtModesUserPatternReset.Text = "BtModesUserPatternReset";
            this.BtModesUserPatternReset.Click += new System.EventHandler(this.BtModesUserPatternReset_Click);
            // 
            // BtModesUserpatternWriteToEeprom
            // 
            this.BtModesUserpatternWriteToEeprom.Location = new System.Drawing.Point(146, 561);
            this.BtModesUserpatternWriteToEeprom.Name = "BtModesUserpatternWriteToEeprom";
            this.BtModesUserpatternWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesUserpatternWriteToEeprom.TabIndex = 307;
            this.BtModesUserpatternWriteToEeprom.Text = "BtModesUserpatternWriteToEeprom";
            this.BtModesUserpatternWriteToEeprom.Click += new System.EventHandler(this.BtModesUserpatternWriteToEeprom_Click);
            // 
            // BtTimeSchedule
            // 
            this.BtTimeSchedule.Location = new System.Drawing.Point(156, 726);
            this.BtTimeSchedule.Name = "BtTimeSchedule";
            this.BtTimeSchedule.Size = new System.Drawing.Size(135, 23);
            this.BtTimeSchedule.TabIndex = 312;
            this.BtTimeSchedule.Text = "BtTimeSchedule";
            this.BtTimeSchedule.Click += new System.EventHandler(this.BtTimeSchedule_Click);
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(6, 750);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtWriteAllToEeprom.TabIndex = 321;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(156, 750);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 322;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 774);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 323;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(156, 774);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(135, 23);
            this.BtInitialization.TabIndex = 324;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // display_V22
            // 
            this.display_V22.Location = new System.Drawing.Point(6, 1162);
            this.display_V22.Name = "display_V22";
            this.display_V22.Size = new System.Drawing.Size(400, 60);
            this.display_V22.TabIndex = 327;
            this.display_V22.SymbolRegisterChange += new System.EventHandler(this.display_V22_SymbolRegisterChange);
            // 
            // display_V21
            // 
            this.display_V21.Location = new System.Drawing.Point(6, 1230);
            this.display_V21.Name = "display_V21";
            this.display_V21.Size = new System.Drawing.Size(400, 60);
            this.display_V21.TabIndex = 328;
            this.display_V21.SymbolRegisterChange += new System.EventHandler(this.display_V21_SymbolRegisterChange);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(286, 198);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(135, 23);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 329;
            this.Bt_Digital_LatchDI1Clear.Text = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Click += new System.EventHandler(this.Bt_Digital_LatchDI1Clear_Click);
            // 
            // Bt_Digital_DI2Clear
            // 
            this.Bt_Digital_DI2Clear.Location = new System.Drawing.Point(6, 222);
            this.Bt_Digital_DI2Clear.Name = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Size = new System.Drawing.Size(135, 23);
            this.Bt_Digital_DI2Clear.TabIndex = 330;
            this.Bt_Digital_DI2Clear.Text = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Click += new System.EventHandler(this.Bt_Digital_DI2Clear_Click);
            // 
            // Bt_Digital_PUSHClear
            // 
            this.Bt_Digital_PUSHClear.Location = new System.Drawing.Point(146, 222);
            this.Bt_Digital_PUSHClear.Name = "Bt_Digital_PUSHClear";
            this.Bt_Digital_PUSHClear.Size = new System.Drawing.Size(135, 23);
            this.Bt_Digital_PUSHClear.TabIndex = 331;
            this.Bt_Digital_PUSHClear.Text = "Bt_Digital_PUSHClear";
            this.Bt_Digital_PUSHClear.Click += new System.EventHandler(this.Bt_Digital_PUSHClear_Click);
            // 
            // TpTemperature
            // 
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTemp_Max);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTemp_Min);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetHeatingCurve);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetNightTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDayTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_Step);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_Corr);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_DecSetPlace);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_DecShowPlace);
            this.TpTemperature.Controls.Add(this.Cb_Temperature_OperationMode);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp_Max);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp_Min);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Max);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Min);
            this.TpTemperature.Location = new System.Drawing.Point(4, 22);
            this.TpTemperature.Name = "TpTemperature";
            this.TpTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TpTemperature.AutoScroll = true;
            this.TpTemperature.Size = new System.Drawing.Size(432, 374);
            this.TpTemperature.TabIndex = 332;
            this.TpTemperature.Text = "Temperature";
            this.TpTemperature.UseVisualStyleBackColor = true;
            // 
            // TpHumidity
            // 
            this.TpHumidity.Controls.Add(this.Tb_Humidity_Step1);
            this.TpHumidity.Controls.Add(this.Tb_Humidity_DecSetPlaces);
            this.TpHumidity.Controls.Add(this.Tb_Humidity_DecShowPlace);
            this.TpHumidity.Controls.Add(this.Tb_Humidity_CorrRH);
            this.TpHumidity.Controls.Add(this.Tb_Humidity_MaxRH);
            this.TpHumidity.Controls.Add(this.Tb_Humidity_MinRH);
            this.TpHumidity.Controls.Add(this.Tb_Humidity_SetRH);
            this.TpHumidity.Controls.Add(this.TbTimeActualRH);
            this.TpHumidity.Controls.Add(this.TbTimeSetRH);
            this.TpHumidity.Location = new System.Drawing.Point(4, 22);
            this.TpHumidity.Name = "TpHumidity";
            this.TpHumidity.Padding = new System.Windows.Forms.Padding(3);
            this.TpHumidity.AutoScroll = true;
            this.TpHumidity.Size = new System.Drawing.Size(432, 374);
            this.TpHumidity.TabIndex = 333;
            this.TpHumidity.Text = "Humidity";
            this.TpHumidity.UseVisualStyleBackColor = true;
            // 
            // TpDigital
            // 
            this.TpDigital.Controls.Add(this.Bt_Digital_PUSHClear);
            this.TpDigital.Controls.Add(this.Bt_Digital_DI2Clear);
            this.TpDigital.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.TpDigital.Controls.Add(this.Panel_DI1);
            this.TpDigital.Controls.Add(this.PanelLatchDI2);
            this.TpDigital.Controls.Add(this.PanelLatchDI1);
            this.TpDigital.Controls.Add(this.Gb_Digital_DigitalOutputs);
            this.TpDigital.Controls.Add(this.Gbox_Digital);
            this.TpDigital.Controls.Add(this.Gb_Digital_Digitalinputs);
            this.TpDigital.Controls.Add(this.PanelLatchPUSH);
            this.TpDigital.Controls.Add(this.Panel_PushButton);
            this.TpDigital.Controls.Add(this.Cb_Digital_WaitTime);
            this.TpDigital.Controls.Add(this.Cb_Digital_DO2_OfflineAction);
            this.TpDigital.Controls.Add(this.Cb_Digital_DO1_OfflineAction);
            this.TpDigital.Controls.Add(this.Cb_Digital_DO2_StartAction);
            this.TpDigital.Controls.Add(this.Cb_Digital_DO1_StartAction);
            this.TpDigital.Controls.Add(this.Cb_Digital_LatchStatePUSHEnabled);
            this.TpDigital.Controls.Add(this.Cb_Digital_LatchStateDI2Enabled);
            this.TpDigital.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.TpDigital.Controls.Add(this.BtRelay3);
            this.TpDigital.Controls.Add(this.BtRelay2);
            this.TpDigital.Controls.Add(this.BTRelay1);
            this.TpDigital.Controls.Add(this.BtLatchPush);
            this.TpDigital.Controls.Add(this.BtLatchDI2);
            this.TpDigital.Controls.Add(this.BtLatchDI1);
            this.TpDigital.Controls.Add(this.BtPush);
            this.TpDigital.Controls.Add(this.BtDI1);
            this.TpDigital.Controls.Add(this.LbPushCount);
            this.TpDigital.Controls.Add(this.LbDI1Count);
            this.TpDigital.Location = new System.Drawing.Point(4, 22);
            this.TpDigital.Name = "TpDigital";
            this.TpDigital.Padding = new System.Windows.Forms.Padding(3);
            this.TpDigital.AutoScroll = true;
            this.TpDigital.Size = new System.Drawing.Size(432, 374);
            this.TpDigital.TabIndex = 334;
            this.TpDigital.Text = "Digital";
            this.TpDigital.UseVisualStyleBackColor = true;
            // 
            // TpSettings
            // 
            this.TpSettings.Controls.Add(this.GbKnobSettings);
            this.TpSettings.Controls.Add(this.Chb_Settings_KnobSettings_LongEdit);
            this.TpSettings.Controls.Add(this.Chb_Settings_KnobSettings_InstantEdit);
            this.TpSettings.Controls.Add(this.Tb_Settings_ShowTime);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_SetTemp);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_TPO);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote4);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote3);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote2);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote1);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote0);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_HeatingCurve);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_DHWTemp);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_OutsideTemp);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_NightTemp);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_DayTemp);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_Time);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_Humidity);
            this.TpSettings.Controls.Add(this.Chb_Settings_ShowMode_Temperature);
            this.TpSettings.Controls.Add(this.Cb_Settings_SerialPort__StopBits);
            this.TpSettings.Controls.Add(this.Cb_Settings_SerialPort_Parity);
            this.TpSettings.Controls.Add(this.Chb_Settings_WriteProtect_Enable);
            this.TpSettings.Controls.Add(this.Cb_Settings_MBReceive_AnswerDelay);
            this.TpSettings.Controls.Add(this.Cb_Settings_MBReceive_Timeout);
            this.TpSettings.Controls.Add(this.Chb_Settings_MBReceive_PerPartes);
            this.TpSettings.Controls.Add(this.Tb_Settings_EditReturnTime);
            this.TpSettings.Controls.Add(this.Tb_Settings_DelayTime);
            this.TpSettings.Controls.Add(this.Tb_Settings_LongPushTime);
            this.TpSettings.Controls.Add(this.GbQuickEditMode);
            this.TpSettings.Controls.Add(this.GbInstantEdit);
            this.TpSettings.Location = new System.Drawing.Point(4, 22);
            this.TpSettings.Name = "TpSettings";
            this.TpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TpSettings.AutoScroll = true;
            this.TpSettings.Size = new System.Drawing.Size(432, 374);
            this.TpSettings.TabIndex = 335;
            this.TpSettings.Text = "Settings";
            this.TpSettings.UseVisualStyleBackColor = true;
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
            this.GbQuickEditMode.Location = new System.Drawing.Point(6, 370);
            this.GbQuickEditMode.Name = "GbQuickEditMode";
            this.GbQuickEditMode.Size = new System.Drawing.Size(426, 189);
            this.GbQuickEditMode.TabIndex = 348;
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
            this.GbInstantEdit.Location = new System.Drawing.Point(6, 565);
            this.GbInstantEdit.Name = "GbInstantEdit";
            this.GbInstantEdit.Size = new System.Drawing.Size(426, 309);
            this.GbInstantEdit.TabIndex = 349;
            this.GbInstantEdit.TabStop = false;
            this.GbInstantEdit.Text = "Instant edit";
            // 
            // TpModes
            // 
            this.TpModes.Controls.Add(this.BtModesUserpatternWriteToEeprom);
            this.TpModes.Controls.Add(this.BtModesUserPatternReset);
            this.TpModes.Controls.Add(this.BtModesFanWriteToEeprom);
            this.TpModes.Controls.Add(this.BtModesFanReset);
            this.TpModes.Controls.Add(this.BtModesHeatCoolWriteToEeprom);
            this.TpModes.Controls.Add(this.BtModesHeatCoolReset);
            this.TpModes.Controls.Add(this.BtModesDayNightWriteToEeprom);
            this.TpModes.Controls.Add(this.BtModesDayNightReset);
            this.TpModes.Controls.Add(this.BtModesPresenceWriteToEeprom);
            this.TpModes.Controls.Add(this.BtModesPresenceReset);
            this.TpModes.Controls.Add(this.CbModesHeatcoolmode);
            this.TpModes.Controls.Add(this.ChB_Modes_DayNight_Holiday);
            this.TpModes.Controls.Add(this.ChB_Modes_DayNight_Automode);
            this.TpModes.Controls.Add(this.CbModesUserPatern5);
            this.TpModes.Controls.Add(this.CbModesUserPatern4);
            this.TpModes.Controls.Add(this.CbModesUserPatern3);
            this.TpModes.Controls.Add(this.CbModesUserPatern2);
            this.TpModes.Controls.Add(this.CbModesUserPatern1);
            this.TpModes.Controls.Add(this.CbModesUserPaternEnable);
            this.TpModes.Controls.Add(this.ChB_Modes_DayNight_Off);
            this.TpModes.Controls.Add(this.ChbModesFanMan3);
            this.TpModes.Controls.Add(this.ChbModesFanMan2);
            this.TpModes.Controls.Add(this.ChbModesFanMan1);
            this.TpModes.Controls.Add(this.ChbModesFanOff);
            this.TpModes.Controls.Add(this.ChbModesFanAuto);
            this.TpModes.Controls.Add(this.CbModesFan);
            this.TpModes.Controls.Add(this.ChbModesHeatCoolAuto);
            this.TpModes.Controls.Add(this.ChbModesHeatCoolFanonly);
            this.TpModes.Controls.Add(this.ChB_Modes_DayNight_NightManual);
            this.TpModes.Controls.Add(this.ChbModesHeatCoolCoolonly);
            this.TpModes.Controls.Add(this.ChbModesHeatCoolHeatonly);
            this.TpModes.Controls.Add(this.ChbModesHeatCoolOff);
            this.TpModes.Controls.Add(this.CbModesHeatCool);
            this.TpModes.Controls.Add(this.ChB_Modes_DayNight_DayManual);
            this.TpModes.Controls.Add(this.ChB_Modes_DayNight_Nightauto);
            this.TpModes.Controls.Add(this.ChB_Modes_DayNight_DayAuto);
            this.TpModes.Controls.Add(this.CbModesDaynightmode);
            this.TpModes.Controls.Add(this.ChbModesPresenceVacation);
            this.TpModes.Controls.Add(this.ChbModesPresenceAuto);
            this.TpModes.Controls.Add(this.ChbModesPresenceParty);
            this.TpModes.Controls.Add(this.ChbModesPresenceOff);
            this.TpModes.Controls.Add(this.ChbModesPresenceStandby);
            this.TpModes.Controls.Add(this.ChbModesPresenceComfort);
            this.TpModes.Controls.Add(this.CbModesPresencemode);
            this.TpModes.Controls.Add(this.Cb_Modes_Time);
            this.TpModes.Controls.Add(this.Cb_Modes_TPG);
            this.TpModes.Controls.Add(this.Cb_Modes_Remote4);
            this.TpModes.Controls.Add(this.Cb_Modes_Remote3);
            this.TpModes.Controls.Add(this.Cb_Modes_Remote2);
            this.TpModes.Controls.Add(this.Cb_Modes_Remote1);
            this.TpModes.Controls.Add(this.Cb_Modes_Remote0);
            this.TpModes.Controls.Add(this.Cb_Modes_HeatingCurve);
            this.TpModes.Controls.Add(this.Cb_Modes_DHWTemp);
            this.TpModes.Controls.Add(this.Cb_Modes_OutsideTemp);
            this.TpModes.Controls.Add(this.Cb_Modes_NightTemp);
            this.TpModes.Controls.Add(this.Cb_Modes_DayTemp);
            this.TpModes.Controls.Add(this.Cb_Modes_Humidity);
            this.TpModes.Controls.Add(this.Cb_Modes_Temp);
            this.TpModes.Controls.Add(this.GbModesPresence);
            this.TpModes.Controls.Add(this.GbModesDayNight);
            this.TpModes.Controls.Add(this.GbModesHeatCool);
            this.TpModes.Controls.Add(this.GbModesFan);
            this.TpModes.Controls.Add(this.GbModesUserPatern);
            this.TpModes.Location = new System.Drawing.Point(4, 22);
            this.TpModes.Name = "TpModes";
            this.TpModes.Padding = new System.Windows.Forms.Padding(3);
            this.TpModes.AutoScroll = true;
            this.TpModes.Size = new System.Drawing.Size(432, 374);
            this.TpModes.TabIndex = 336;
            this.TpModes.Text = "Modes";
            this.TpModes.UseVisualStyleBackColor = true;
            // 
            // GbModesPresence
            // 
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetComfort);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetStandby);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetOff);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetParty);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetAuto);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetVacation);
            this.GbModesPresence.Location = new System.Drawing.Point(6, 586);
            this.GbModesPresence.Name = "GbModesPresence";
            this.GbModesPresence.Size = new System.Drawing.Size(426, 93);
            this.GbModesPresence.TabIndex = 350;
            this.GbModesPresence.TabStop = false;
            this.GbModesPresence.Text = "Presence mode";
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
            this.GbModesDayNight.Location = new System.Drawing.Point(6, 685);
            this.GbModesDayNight.Name = "GbModesDayNight";
            this.GbModesDayNight.Size = new System.Drawing.Size(426, 165);
            this.GbModesDayNight.TabIndex = 351;
            this.GbModesDayNight.TabStop = false;
            this.GbModesDayNight.Text = "Day/Night mode";
            // 
            // GbModesHeatCool
            // 
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetOff);
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetHeatonly);
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetCoolonly);
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetFanonly);
            this.GbModesHeatCool.Controls.Add(this.RbModesHeatCoolSetAuto);
            this.GbModesHeatCool.Location = new System.Drawing.Point(6, 856);
            this.GbModesHeatCool.Name = "GbModesHeatCool";
            this.GbModesHeatCool.Size = new System.Drawing.Size(426, 93);
            this.GbModesHeatCool.TabIndex = 352;
            this.GbModesHeatCool.TabStop = false;
            this.GbModesHeatCool.Text = "Heat/Cool mode";
            // 
            // GbModesFan
            // 
            this.GbModesFan.Controls.Add(this.RbModesFanSetAuto);
            this.GbModesFan.Controls.Add(this.RbModesFanSetOff);
            this.GbModesFan.Controls.Add(this.RbModesFanSetMan1);
            this.GbModesFan.Controls.Add(this.RbModesFanSetMan2);
            this.GbModesFan.Controls.Add(this.RbModesFanSetMan3);
            this.GbModesFan.Location = new System.Drawing.Point(6, 955);
            this.GbModesFan.Name = "GbModesFan";
            this.GbModesFan.Size = new System.Drawing.Size(426, 93);
            this.GbModesFan.TabIndex = 353;
            this.GbModesFan.TabStop = false;
            this.GbModesFan.Text = "Fan mode";
            // 
            // GbModesUserPatern
            // 
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet1);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet2);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet3);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet4);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet5);
            this.GbModesUserPatern.Location = new System.Drawing.Point(6, 1054);
            this.GbModesUserPatern.Name = "GbModesUserPatern";
            this.GbModesUserPatern.Size = new System.Drawing.Size(426, 93);
            this.GbModesUserPatern.TabIndex = 354;
            this.GbModesUserPatern.TabStop = false;
            this.GbModesUserPatern.Text = "User pattern";
            // 
            // TpSymbolControl
            // 
            this.TpSymbolControl.Controls.Add(this.tabControl2);
            this.TpSymbolControl.Controls.Add(this.Display_Remote);
            this.TpSymbolControl.Controls.Add(this.Display_Display);
            this.TpSymbolControl.Location = new System.Drawing.Point(4, 22);
            this.TpSymbolControl.Name = "TpSymbolControl";
            this.TpSymbolControl.Padding = new System.Windows.Forms.Padding(3);
            this.TpSymbolControl.AutoScroll = true;
            this.TpSymbolControl.Size = new System.Drawing.Size(432, 374);
            this.TpSymbolControl.TabIndex = 337;
            this.TpSymbolControl.Text = "SymbolControl";
            this.TpSymbolControl.UseVisualStyleBackColor = true;
            // 
            // TpRem0
            // 
            this.TpRem0.Controls.Add(this.Tb_Rem0_SetPlace);
            this.TpRem0.Controls.Add(this.Tb_Rem0_ShowPlace);
            this.TpRem0.Controls.Add(this.Tb_Rem0_Max);
            this.TpRem0.Controls.Add(this.Tb_Rem0_Min);
            this.TpRem0.Controls.Add(this.Tb_Rem0_Step);
            this.TpRem0.Controls.Add(this.Tb_Rem0_Value);
            this.TpRem0.Location = new System.Drawing.Point(4, 22);
            this.TpRem0.Name = "TpRem0";
            this.TpRem0.Padding = new System.Windows.Forms.Padding(3);
            this.TpRem0.AutoScroll = true;
            this.TpRem0.Size = new System.Drawing.Size(432, 374);
            this.TpRem0.TabIndex = 338;
            this.TpRem0.Text = "Rem0";
            this.TpRem0.UseVisualStyleBackColor = true;
            // 
            // TpRem1
            // 
            this.TpRem1.Controls.Add(this.Tb_Rem1_SetPlace);
            this.TpRem1.Controls.Add(this.Tb_Rem1_ShowPlace);
            this.TpRem1.Controls.Add(this.Tb_Rem1_Max);
            this.TpRem1.Controls.Add(this.Tb_Rem1_Min);
            this.TpRem1.Controls.Add(this.Tb_Rem1_Step);
            this.TpRem1.Controls.Add(this.Tb_Rem1_Value);
            this.TpRem1.Location = new System.Drawing.Point(4, 22);
            this.TpRem1.Name = "TpRem1";
            this.TpRem1.Padding = new System.Windows.Forms.Padding(3);
            this.TpRem1.AutoScroll = true;
            this.TpRem1.Size = new System.Drawing.Size(432, 374);
            this.TpRem1.TabIndex = 339;
            this.TpRem1.Text = "Rem1";
            this.TpRem1.UseVisualStyleBackColor = true;
            // 
            // TpRem2
            // 
            this.TpRem2.Controls.Add(this.Tb_Rem2_SetPlace);
            this.TpRem2.Controls.Add(this.Tb_Rem2_ShowPlace);
            this.TpRem2.Controls.Add(this.Tb_Rem2_Max);
            this.TpRem2.Controls.Add(this.Tb_Rem2_Min);
            this.TpRem2.Controls.Add(this.Tb_Rem2_Step);
            this.TpRem2.Controls.Add(this.Tb_Rem2_Value);
            this.TpRem2.Location = new System.Drawing.Point(4, 22);
            this.TpRem2.Name = "TpRem2";
            this.TpRem2.Padding = new System.Windows.Forms.Padding(3);
            this.TpRem2.AutoScroll = true;
            this.TpRem2.Size = new System.Drawing.Size(432, 374);
            this.TpRem2.TabIndex = 340;
            this.TpRem2.Text = "Rem2";
            this.TpRem2.UseVisualStyleBackColor = true;
            // 
            // TpRem3
            // 
            this.TpRem3.Controls.Add(this.Tb_Rem3_SetPlace);
            this.TpRem3.Controls.Add(this.Tb_Rem3_ShowPlace);
            this.TpRem3.Controls.Add(this.Tb_Rem3_Max);
            this.TpRem3.Controls.Add(this.Tb_Rem3_Min);
            this.TpRem3.Controls.Add(this.Tb_Rem3_Step);
            this.TpRem3.Controls.Add(this.Tb_Rem3_Value);
            this.TpRem3.Location = new System.Drawing.Point(4, 22);
            this.TpRem3.Name = "TpRem3";
            this.TpRem3.Padding = new System.Windows.Forms.Padding(3);
            this.TpRem3.AutoScroll = true;
            this.TpRem3.Size = new System.Drawing.Size(432, 374);
            this.TpRem3.TabIndex = 341;
            this.TpRem3.Text = "Rem3";
            this.TpRem3.UseVisualStyleBackColor = true;
            // 
            // TpRem4
            // 
            this.TpRem4.Controls.Add(this.Tb_Rem4_SetPlace);
            this.TpRem4.Controls.Add(this.Tb_Rem4_ShowPlace);
            this.TpRem4.Controls.Add(this.Tb_Rem4_Max);
            this.TpRem4.Controls.Add(this.Tb_Rem4_Min);
            this.TpRem4.Controls.Add(this.Tb_Rem4_Step);
            this.TpRem4.Controls.Add(this.Tb_Rem4_Value);
            this.TpRem4.Location = new System.Drawing.Point(4, 22);
            this.TpRem4.Name = "TpRem4";
            this.TpRem4.Padding = new System.Windows.Forms.Padding(3);
            this.TpRem4.AutoScroll = true;
            this.TpRem4.Size = new System.Drawing.Size(432, 374);
            this.TpRem4.TabIndex = 342;
            this.TpRem4.Text = "Rem4";
            this.TpRem4.UseVisualStyleBackColor = true;
            // 
            // TpTPG
            // 
            this.TpTPG.Controls.Add(this.Rb_TPG_Analog);
            this.TpTPG.Controls.Add(this.Rb_TPG_DayNight);
            this.TpTPG.Controls.Add(this.Rb_TPG_Presence);
            this.TpTPG.Controls.Add(this.TPG_Step_Minutes);
            this.TpTPG.Controls.Add(this.Tb_TPG_TimeDecPlaces);
            this.TpTPG.Controls.Add(this.Tb_TPG_TimeStep);
            this.TpTPG.Controls.Add(this.Tb_TPG_MaxTime);
            this.TpTPG.Controls.Add(this.Tb_TPG_MinTime);
            this.TpTPG.Controls.Add(this.Rb_TPG_Off);
            this.TpTPG.Location = new System.Drawing.Point(4, 22);
            this.TpTPG.Name = "TpTPG";
            this.TpTPG.Padding = new System.Windows.Forms.Padding(3);
            this.TpTPG.AutoScroll = true;
            this.TpTPG.Size = new System.Drawing.Size(432, 374);
            this.TpTPG.TabIndex = 343;
            this.TpTPG.Text = "TPG";
            this.TpTPG.UseVisualStyleBackColor = true;
            // 
            // TpUserPattern
            // 
            this.TpUserPattern.Controls.Add(this.display_V2_UserPattern5);
            this.TpUserPattern.Controls.Add(this.display_V2_UserPattern4);
            this.TpUserPattern.Controls.Add(this.display_V2_UserPattern3);
            this.TpUserPattern.Controls.Add(this.display_V2_UserPattern2);
            this.TpUserPattern.Controls.Add(this.display_V2_UserPattern1);
            this.TpUserPattern.Location = new System.Drawing.Point(4, 22);
            this.TpUserPattern.Name = "TpUserPattern";
            this.TpUserPattern.Padding = new System.Windows.Forms.Padding(3);
            this.TpUserPattern.AutoScroll = true;
            this.TpUserPattern.Size = new System.Drawing.Size(432, 374);
            this.TpUserPattern.TabIndex = 344;
            this.TpUserPattern.Text = "UserPattern";
            this.TpUserPattern.UseVisualStyleBackColor = true;
            // 
            // TpSunBlind
            // 
            this.TpSunBlind.Controls.Add(this.Tb_SB_ActualPosition);
            this.TpSunBlind.Controls.Add(this.Chb_SB_ManualControl);
            this.TpSunBlind.Controls.Add(this.Rb_SB_Down);
            this.TpSunBlind.Controls.Add(this.Rb_SB_Up);
            this.TpSunBlind.Controls.Add(this.Rb_SB_None);
            this.TpSunBlind.Controls.Add(this.Tb_SB_PositionCommand);
            this.TpSunBlind.Controls.Add(this.Tb_SB_WaitingTimeUpDown);
            this.TpSunBlind.Controls.Add(this.Tb_SB_MoveShortTime);
            this.TpSunBlind.Controls.Add(this.Tb_SB_WholePositionTime);
            this.TpSunBlind.Controls.Add(this.Tb_SB_SwitchShortTime);
            this.TpSunBlind.Controls.Add(this.Tb_SB_RotationTime);
            this.TpSunBlind.Location = new System.Drawing.Point(4, 22);
            this.TpSunBlind.Name = "TpSunBlind";
            this.TpSunBlind.Padding = new System.Windows.Forms.Padding(3);
            this.TpSunBlind.AutoScroll = true;
            this.TpSunBlind.Size = new System.Drawing.Size(432, 374);
            this.TpSunBlind.TabIndex = 345;
            this.TpSunBlind.Text = "SunBlind";
            this.TpSunBlind.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Size = new System.Drawing.Size(402, 214);
            this.tabPage1.TabIndex = 346;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Size = new System.Drawing.Size(402, 214);
            this.tabPage2.TabIndex = 347;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // FormUIxxx_fw_0205
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(760, 700);
            this.Controls.Add(this.display_V21);
            this.Controls.Add(this.display_V22);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.BtTimeSchedule);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.Panel_Baudrate);
            this.Controls.Add(this.Panel_NewAddress);
            this.Controls.Add(this.Panel_Address);
            this.Controls.Add(this.Panel_CFFirmware);
            this.Controls.Add(this.Panel_DO3);
            this.Controls.Add(this.Panel_DI2);
            this.Controls.Add(this.PanelDO2);
            this.Controls.Add(this.Panel_DO2);
            this.Controls.Add(this.PanelDO1);
            this.Controls.Add(this.Panel_DO1);
            this.Controls.Add(this.Gbox_TPO);
            this.Controls.Add(this.GboxRTC);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.display_Remote0);
            this.Controls.Add(this.display_Remote4);
            this.Controls.Add(this.display_Remote3);
            this.Controls.Add(this.display_Remote2);
            this.Controls.Add(this.display_Remote1);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.BtSynchronize);
            this.Controls.Add(this.CbSynchronizeDay);
            this.Controls.Add(this.TbSynchronizeYear);
            this.Controls.Add(this.TbSynchronizeMonth);
            this.Controls.Add(this.TbSynchronizeDaynumber);
            this.Controls.Add(this.TbSynchronizeHour);
            this.Controls.Add(this.TbSynchronizeMinute);
            this.Controls.Add(this.TbSynchronizeSeconds);
            this.Controls.Add(this.ChbSynchronizePCTime);
            this.Controls.Add(this.TbDate);
            this.Controls.Add(this.TbDay);
            this.Controls.Add(this.TbTime);
            this.Controls.Add(this.TbTimeActualTemp);
            this.Controls.Add(this.TbTimeSetTemp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.BtDI2);
            this.Controls.Add(this.LbDI2Count);
            this.Controls.Add(this.PictureEepromWrite);
            this.Controls.Add(this.TbTPO);
            this.Controls.Add(this.PictureWriteLock);
            this.Controls.Add(this.PictureInit);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormUIxxx_fw_0205";
            this.Text = "FormUIxxx_fw_0205";
            this.Load += new System.EventHandler(this.FormUI_Load);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUI_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUI_FormClosed);
            this.Activated += new System.EventHandler(this.FormUI_Activated);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.TpTemperature.ResumeLayout(false);
            this.TpHumidity.ResumeLayout(false);
            this.TpDigital.ResumeLayout(false);
            this.TpSettings.ResumeLayout(false);
            this.GbQuickEditMode.ResumeLayout(false);
            this.GbQuickEditMode.PerformLayout();
            this.GbInstantEdit.ResumeLayout(false);
            this.GbInstantEdit.PerformLayout();
            this.TpModes.ResumeLayout(false);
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
            this.TpSymbolControl.ResumeLayout(false);
            this.TpRem0.ResumeLayout(false);
            this.TpRem1.ResumeLayout(false);
            this.TpRem2.ResumeLayout(false);
            this.TpRem3.ResumeLayout(false);
            this.TpRem4.ResumeLayout(false);
            this.TpTPG.ResumeLayout(false);
            this.TpUserPattern.ResumeLayout(false);
            this.TpSunBlind.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Tb_Settings_LongPushTime;
        private System.Windows.Forms.TextBox Tb_Settings_DelayTime;
        private System.Windows.Forms.TextBox Tb_Settings_EditReturnTime;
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
        private System.Windows.Forms.CheckBox ChbModesPresenceOff;
        private System.Windows.Forms.CheckBox ChbModesPresenceParty;
        private System.Windows.Forms.CheckBox ChbModesPresenceAuto;
        private System.Windows.Forms.RadioButton RbModesPresenceSetAuto;
        private System.Windows.Forms.CheckBox ChbModesPresenceVacation;
        private System.Windows.Forms.RadioButton RbModesPresenceSetVacation;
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
        private System.Windows.Forms.ComboBox CbModesHeatCool;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetOff;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetHeatonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetCoolonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetFanonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetAuto;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolOff;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolHeatonly;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolCoolonly;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_NightManual;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolFanonly;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolAuto;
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
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Off;
        private System.Windows.Forms.ComboBox CbModesUserPaternEnable;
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
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Automode;
        private System.Windows.Forms.TextBox Tb_Rem0_Value;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Holiday;
        private System.Windows.Forms.TextBox Tb_Rem0_Step;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Holiday;
        private System.Windows.Forms.TextBox Tb_Rem0_Min;
        private System.Windows.Forms.TextBox Tb_Rem0_Max;
        private System.Windows.Forms.TextBox Tb_Rem0_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem0_SetPlace;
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
        private System.Windows.Forms.TextBox Tb_Rem3_Value;
        private System.Windows.Forms.TextBox Tb_Rem3_Step;
        private System.Windows.Forms.TextBox Tb_Rem3_Min;
        private System.Windows.Forms.TextBox Tb_Rem3_Max;
        private System.Windows.Forms.TextBox Tb_Rem3_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem3_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem4_Value;
        private System.Windows.Forms.TextBox Tb_Rem4_Step;
        private System.Windows.Forms.TextBox Tb_Rem4_Min;
        private System.Windows.Forms.TextBox Tb_Rem4_Max;
        private System.Windows.Forms.TextBox Tb_Rem4_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem4_SetPlace;
        private Display_V2.Display_V2 display_V2_UserPattern1;
        private Display_V2.Display_V2 display_V2_UserPattern2;
        private Display_V2.Display_V2 display_V2_UserPattern3;
        private Display_V2.Display_V2 display_V2_UserPattern4;
        private Display_V2.Display_V2 display_V2_UserPattern5;
        private System.Windows.Forms.RadioButton Rb_TPG_Off;
        private System.Windows.Forms.TextBox Tb_TPG_MinTime;
        private System.Windows.Forms.TextBox Tb_TPG_MaxTime;
        private System.Windows.Forms.TextBox Tb_TPG_TimeStep;
        private System.Windows.Forms.TextBox Tb_TPG_TimeDecPlaces;
        private System.Windows.Forms.TextBox TPG_Step_Minutes;
        private System.Windows.Forms.TextBox Tb_SB_RotationTime;
        private System.Windows.Forms.TextBox Tb_SB_SwitchShortTime;
        private System.Windows.Forms.TextBox Tb_SB_WholePositionTime;
        private System.Windows.Forms.TextBox Tb_SB_MoveShortTime;
        private System.Windows.Forms.TextBox Tb_SB_WaitingTimeUpDown;
        private System.Windows.Forms.TextBox Tb_SB_PositionCommand;
        private System.Windows.Forms.RadioButton Rb_SB_None;
        private System.Windows.Forms.RadioButton Rb_SB_Up;
        private System.Windows.Forms.RadioButton Rb_SB_Down;
        private System.Windows.Forms.CheckBox Chb_SB_ManualControl;
        private System.Windows.Forms.RadioButton Rb_TPG_Presence;
        private System.Windows.Forms.RadioButton Rb_TPG_DayNight;
        private System.Windows.Forms.RadioButton Rb_TPG_Analog;
        private System.Windows.Forms.CheckBox Chb_Settings_WriteProtect_Enable;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;
        private System.Windows.Forms.ComboBox Cb_Temperature_OperationMode;
        private System.Windows.Forms.TextBox Tb_Temperature_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Temperature_DecSetPlace;
        private System.Windows.Forms.TextBox Tb_Temperature_Corr;
        private System.Windows.Forms.TextBox Tb_Temperature_Step;
        private System.Windows.Forms.ComboBox Cb_Settings_SerialPort_Parity;
        private System.Windows.Forms.ComboBox Cb_Settings_SerialPort__StopBits;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Max;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.PictureBox PictureInit;
        private System.Windows.Forms.PictureBox PictureWriteLock;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.TextBox TbTPO;
        private System.Windows.Forms.PictureBox PictureEepromWrite;
        private System.Windows.Forms.Label LbDI1Count;
        private System.Windows.Forms.Label LbDI2Count;
        private System.Windows.Forms.Label LbPushCount;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Button BtPush;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button BtLatchDI1;
        private System.Windows.Forms.Button BtLatchDI2;
        private System.Windows.Forms.Button BtLatchPush;
        private System.Windows.Forms.TextBox Tb_SB_ActualPosition;
        private System.Windows.Forms.Button BTRelay1;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.TextBox TbTimeSetTemp;
        private System.Windows.Forms.TextBox TbTimeActualTemp;
        private System.Windows.Forms.TextBox TbTimeSetRH;
        private System.Windows.Forms.TextBox TbTimeActualRH;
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
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI2Enabled;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStatePUSHEnabled;
        private System.Windows.Forms.ComboBox Cb_Digital_DO1_StartAction;
        private System.Windows.Forms.ComboBox Cb_Digital_DO2_StartAction;
        private System.Windows.Forms.ComboBox Cb_Digital_DO1_OfflineAction;
        private System.Windows.Forms.ComboBox Cb_Digital_DO2_OfflineAction;
        private System.Windows.Forms.ComboBox Cb_Digital_WaitTime;
        private System.Windows.Forms.TextBox Tb_Humidity_SetRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MinRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MaxRH;
        private System.Windows.Forms.TextBox Tb_Humidity_CorrRH;
        private System.Windows.Forms.TextBox Tb_Humidity_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Humidity_DecSetPlaces;
        private System.Windows.Forms.TextBox Tb_Humidity_Step1;
        private Display_V2.Display_V2 display_Remote1;
        private Display_V2.Display_V2 display_Remote2;
        private Display_V2.Display_V2 display_Remote3;
        private Display_V2.Display_V2 display_Remote4;
        private Display_V2.Display_V2 display_Remote0;
        private System.Windows.Forms.ComboBox CbModesHeatcoolmode;
        private Display_V2.Display_V2 Display_Display;
        private Display_V2.Display_V2 Display_Remote;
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
        private System.Windows.Forms.CheckBox Chb_Settings_ShowMode_SetTemp;
        private System.Windows.Forms.TextBox Tb_Settings_ShowTime;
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
        private System.Windows.Forms.ComboBox Chb_Settings_KnobSettings_InstantEdit;
        private System.Windows.Forms.ComboBox Chb_Settings_KnobSettings_LongEdit;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TabControl tabControl2;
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
        private System.Windows.Forms.ToolStripMenuItem webSettingsToolStripMenuItem;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.Panel Panel_PushButton;
        private System.Windows.Forms.Panel PanelLatchPUSH;
        private System.Windows.Forms.GroupBox GbKnobSettings;
        private System.Windows.Forms.GroupBox Gb_Digital_Digitalinputs;
        private System.Windows.Forms.GroupBox Gbox_Digital;
        private System.Windows.Forms.GroupBox GboxRTC;
        private System.Windows.Forms.GroupBox Gbox_TPO;
        private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
        private System.Windows.Forms.TabPage TpTPG;
        private System.Windows.Forms.Panel Panel_DO1;
        private System.Windows.Forms.Panel PanelDO1;
        private System.Windows.Forms.GroupBox Gb_Digital_DigitalOutputs;
        private System.Windows.Forms.TabPage TpDigital;
        private System.Windows.Forms.Panel Panel_DO2;
        private System.Windows.Forms.Panel PanelDO2;
        private System.Windows.Forms.Panel PanelLatchDI1;
        private System.Windows.Forms.Panel PanelLatchDI2;
        private System.Windows.Forms.Panel Panel_DI1;
        private System.Windows.Forms.Panel Panel_DI2;
        private System.Windows.Forms.Panel Panel_DO3;
        private System.Windows.Forms.TabPage TpSunBlind;
        private System.Windows.Forms.Panel Panel_CFFirmware;
        private System.Windows.Forms.Panel Panel_Address;
        private System.Windows.Forms.Panel Panel_NewAddress;
        private System.Windows.Forms.Panel Panel_Baudrate;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Button BtModesPresenceReset;
        private System.Windows.Forms.Button BtModesPresenceWriteToEeprom;
        private System.Windows.Forms.Button BtModesDayNightReset;
        private System.Windows.Forms.Button BtModesDayNightWriteToEeprom;
        private System.Windows.Forms.Button BtModesHeatCoolReset;
        private System.Windows.Forms.Button BtModesHeatCoolWriteToEeprom;
        private System.Windows.Forms.Button BtModesFanReset;
        private System.Windows.Forms.Button BtModesFanWriteToEeprom;
        private System.Windows.Forms.Button BtModesUserPatternReset;
        private System.Windows.Forms.Button BtModesUserpatternWriteToEeprom;
        private System.Windows.Forms.Button BtTimeSchedule;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button BtInitialization;
        private Display_V2.Display_V2 display_V22;
        private Display_V2.Display_V2 display_V21;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem initializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeInitializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
        private System.Windows.Forms.Button Bt_Digital_DI2Clear;
        private System.Windows.Forms.Button Bt_Digital_PUSHClear;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabPage TpTemperature;
        private System.Windows.Forms.TabPage TpHumidity;
        private System.Windows.Forms.TabPage TpSettings;
        private System.Windows.Forms.GroupBox GbQuickEditMode;
        private System.Windows.Forms.GroupBox GbInstantEdit;
        private System.Windows.Forms.TabPage TpModes;
        private System.Windows.Forms.GroupBox GbModesPresence;
        private System.Windows.Forms.GroupBox GbModesDayNight;
        private System.Windows.Forms.GroupBox GbModesHeatCool;
        private System.Windows.Forms.GroupBox GbModesFan;
        private System.Windows.Forms.GroupBox GbModesUserPatern;
        private System.Windows.Forms.TabPage TpSymbolControl;
        private System.Windows.Forms.TabPage TpRem0;
        private System.Windows.Forms.TabPage TpRem1;
        private System.Windows.Forms.TabPage TpRem2;
        private System.Windows.Forms.TabPage TpRem3;
        private System.Windows.Forms.TabPage TpRem4;
        private System.Windows.Forms.TabPage TpUserPattern;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
    }
}
