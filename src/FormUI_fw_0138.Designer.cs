namespace Caldelio
{
    partial class FormUI_fw_0138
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
            this.Tb_Temperature_SetHeatingCurve = new System.Windows.Forms.TextBox();
            this.Cb_Temperature_OperationMode = new System.Windows.Forms.ComboBox();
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
            this.Tb_Humidity_SetRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_MinRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_MaxRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_CorrRH = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_DecShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_DecSetPlaces = new System.Windows.Forms.TextBox();
            this.Tb_Humidity_Step1 = new System.Windows.Forms.TextBox();
            this.Cb_Digital_LatchStateDI1Enabled = new System.Windows.Forms.ComboBox();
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
            this.BTRelay1 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.Tb_SB_ActualPosition = new System.Windows.Forms.TextBox();
            this.TbTimeSetTemp = new System.Windows.Forms.TextBox();
            this.TbTimeActualTemp = new System.Windows.Forms.TextBox();
            this.TbTimeSetRH = new System.Windows.Forms.TextBox();
            this.TbTimeActualRH = new System.Windows.Forms.TextBox();
            this.Chb_SB_ManualControl = new System.Windows.Forms.CheckBox();
            this.TbTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_PositionCommand = new System.Windows.Forms.TextBox();
            this.TbDay = new System.Windows.Forms.TextBox();
            this.TbDate = new System.Windows.Forms.TextBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.Rb_SB_None = new System.Windows.Forms.RadioButton();
            this.Rb_SB_Up = new System.Windows.Forms.RadioButton();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.Rb_SB_Down = new System.Windows.Forms.RadioButton();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.Tb_SB_RotationTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_WholePositionTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_SwitchShortTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_MoveShortTime = new System.Windows.Forms.TextBox();
            this.Tb_SB_WaitingTimeUpDown = new System.Windows.Forms.TextBox();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.Tb_Rem2_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Min = new System.Windows.Forms.TextBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.Cb_Digital_DO1_OfflineAction = new System.Windows.Forms.ComboBox();
            this.Cb_Settings_SerialPort_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_Settings_SerialPort__StopBits = new System.Windows.Forms.ComboBox();
            this.Tb_Settings_ShowTime = new System.Windows.Forms.TextBox();
            this.Cb_Digital_DO2_OfflineAction = new System.Windows.Forms.ComboBox();
            this.Tb_Settings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Cb_Digital_DO1_StartAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO2_StartAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStateDI2Enabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_WaitTime = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStatePUSHEnabled = new System.Windows.Forms.ComboBox();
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
            this.Chb_Settings_KnobSettings_InstantEdit = new System.Windows.Forms.ComboBox();
            this.Chb_Settings_KnobSettings_LongEdit = new System.Windows.Forms.ComboBox();
            this.Tb_Rem3_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Step = new System.Windows.Forms.TextBox();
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
            this.webSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.LbModul = new System.Windows.Forms.Label();
            this.Panel_PushButton = new System.Windows.Forms.Panel();
            this.PanelLatchPUSH = new System.Windows.Forms.Panel();
            this.GbKnobSettings = new System.Windows.Forms.GroupBox();
            this.Gb_Digital_Digitalinputs = new System.Windows.Forms.GroupBox();
            this.Gbox_Digital = new System.Windows.Forms.GroupBox();
            this.GboxRTC = new System.Windows.Forms.GroupBox();
            this.Gbox_TPO = new System.Windows.Forms.GroupBox();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GbHumidity = new System.Windows.Forms.GroupBox();
            this.GboxRH = new System.Windows.Forms.GroupBox();
            this.Panel_DO1 = new System.Windows.Forms.Panel();
            this.PanelDO1 = new System.Windows.Forms.Panel();
            this.Gb_Digital_DigitalOutputs = new System.Windows.Forms.GroupBox();
            this.Panel_DO2 = new System.Windows.Forms.Panel();
            this.PanelDO2 = new System.Windows.Forms.Panel();
            this.PanelLatchDI1 = new System.Windows.Forms.Panel();
            this.PanelLatchDI2 = new System.Windows.Forms.Panel();
            this.Panel_DI1 = new System.Windows.Forms.Panel();
            this.Panel_DI2 = new System.Windows.Forms.Panel();
            this.Panel_DO3 = new System.Windows.Forms.Panel();
            this.Panel_CFFirmware = new System.Windows.Forms.Panel();
            this.Panel_Address = new System.Windows.Forms.Panel();
            this.Panel_NewAddress = new System.Windows.Forms.Panel();
            this.Panel_Baudrate = new System.Windows.Forms.Panel();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_SetTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_DecShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_DecSetPlace = new System.Windows.Forms.TextBox();
            this.Rb_TPG_Presence = new System.Windows.Forms.RadioButton();
            this.Rb_TPG_DayNight = new System.Windows.Forms.RadioButton();
            this.Rb_TPG_Analog = new System.Windows.Forms.RadioButton();
            this.TPG_Step_Minutes = new System.Windows.Forms.TextBox();
            this.display_Remote1 = new Display_V2.Display_V2();
            this.display_Remote2 = new Display_V2.Display_V2();
            this.display_Remote3 = new Display_V2.Display_V2();
            this.display_Remote4 = new Display_V2.Display_V2();
            this.Tb_Rem0_Value = new System.Windows.Forms.TextBox();
            this.display_Remote0 = new Display_V2.Display_V2();
            this.Tb_Rem0_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_Step = new System.Windows.Forms.TextBox();
            this.Cb_Modes_TPG = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Time = new System.Windows.Forms.ComboBox();
            this.CbModesUserPaternEnable = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Temp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Humidity = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_DayTemp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_NightTemp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_OutsideTemp = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_DHWTemp = new System.Windows.Forms.ComboBox();
            this.CbModesFan = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_HeatingCurve = new System.Windows.Forms.ComboBox();
            this.CbModesPresencemode = new System.Windows.Forms.ComboBox();
            this.CbModesDaynightmode = new System.Windows.Forms.ComboBox();
            this.CbModesHeatcoolmode = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote0 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote1 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote2 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote3 = new System.Windows.Forms.ComboBox();
            this.Cb_Modes_Remote4 = new System.Windows.Forms.ComboBox();
            this.ChbModesPresenceComfort = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceStandby = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceOff = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceParty = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceAuto = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceVacation = new System.Windows.Forms.CheckBox();
            this.Rb_Modes_DayNight_DayAuto = new System.Windows.Forms.RadioButton();
            this.ChB_Modes_DayNight_DayAuto = new System.Windows.Forms.CheckBox();
            this.Rb_Modes_DayNight_Nightauto = new System.Windows.Forms.RadioButton();
            this.ChB_Modes_DayNight_Nightauto = new System.Windows.Forms.CheckBox();
            this.Rb_Modes_DayNight_DayManual = new System.Windows.Forms.RadioButton();
            this.ChB_Modes_DayNight_DayManual = new System.Windows.Forms.CheckBox();
            this.Rb_Modes_DayNight_NightManual = new System.Windows.Forms.RadioButton();
            this.ChB_Modes_DayNight_NightManual = new System.Windows.Forms.CheckBox();
            this.ChB_Modes_DayNight_Off = new System.Windows.Forms.CheckBox();
            this.Rb_Modes_DayNight_Off = new System.Windows.Forms.RadioButton();
            this.Rb_Modes_DayNight_Automode = new System.Windows.Forms.RadioButton();
            this.ChB_Modes_DayNight_Automode = new System.Windows.Forms.CheckBox();
            this.Rb_Modes_DayNight_Holiday = new System.Windows.Forms.RadioButton();
            this.ChB_Modes_DayNight_Holiday = new System.Windows.Forms.CheckBox();
            this.ChbModesFanAuto = new System.Windows.Forms.CheckBox();
            this.ChbModesFanOff = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan1 = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan2 = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan3 = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolOff = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolHeatonly = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolCoolonly = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolFanonly = new System.Windows.Forms.CheckBox();
            this.ChbModesHeatCoolAuto = new System.Windows.Forms.CheckBox();
            this.RbModesPresenceSetComfort = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetStandby = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetParty = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetAuto = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetVacation = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetAuto = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan1 = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan2 = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan3 = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetHeatonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetCoolonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetFanonly = new System.Windows.Forms.RadioButton();
            this.RbModesHeatCoolSetAuto = new System.Windows.Forms.RadioButton();
            this.CbModesUserPatern1 = new System.Windows.Forms.CheckBox();
            this.RbModesUserPaternSet1 = new System.Windows.Forms.RadioButton();
            this.CbModesUserPatern2 = new System.Windows.Forms.CheckBox();
            this.RbModesUserPaternSet2 = new System.Windows.Forms.RadioButton();
            this.CbModesUserPatern3 = new System.Windows.Forms.CheckBox();
            this.RbModesUserPaternSet3 = new System.Windows.Forms.RadioButton();
            this.CbModesUserPatern4 = new System.Windows.Forms.CheckBox();
            this.RbModesUserPaternSet4 = new System.Windows.Forms.RadioButton();
            this.CbModesUserPatern5 = new System.Windows.Forms.CheckBox();
            this.RbModesUserPaternSet5 = new System.Windows.Forms.RadioButton();
            this.Display_Display = new Display_V2.Display_V2();
            this.Display_Remote = new Display_V2.Display_V2();
            this.Cb_Settings_MBReceive_AnswerDelay = new System.Windows.Forms.ComboBox();
            this.Cb_Settings_MBReceive_Timeout = new System.Windows.Forms.ComboBox();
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
            this.Tb_Settings_LongPushTime = new System.Windows.Forms.TextBox();
            this.Chb_Settings_MBReceive_PerPartes = new System.Windows.Forms.CheckBox();
            this.Chb_Settings_WriteProtect_Enable = new System.Windows.Forms.CheckBox();
            this.Tb_Settings_DelayTime = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTemp_Max = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp_Max = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp_Max = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_Step = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_Corr = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Min = new System.Windows.Forms.TextBox();
            this.Bt_Digital_LatchDI1Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_DI2Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_PUSHClear = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.GbQuickEditMode = new System.Windows.Forms.GroupBox();
            this.GbInstantEdit = new System.Windows.Forms.GroupBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.GbModesPresence = new System.Windows.Forms.GroupBox();
            this.GbModesDayNight = new System.Windows.Forms.GroupBox();
            this.GbModesHeatCool = new System.Windows.Forms.GroupBox();
            this.GbModesFan = new System.Windows.Forms.GroupBox();
            this.GbModesUserPatern = new System.Windows.Forms.GroupBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.PictureInit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureWriteLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEepromWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.GbQuickEditMode.SuspendLayout();
            this.GbInstantEdit.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.GbModesPresence.SuspendLayout();
            this.GbModesDayNight.SuspendLayout();
            this.GbModesHeatCool.SuspendLayout();
            this.GbModesFan.SuspendLayout();
            this.GbModesUserPatern.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage14);
            this.tabControl1.Location = new System.Drawing.Point(12, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(640, 350);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetHeatingCurve);
            this.tabPage1.Controls.Add(this.Cb_Temperature_OperationMode);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.label47);
            this.tabPage1.Controls.Add(this.label51);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.label44);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.Tb_Temperature_Corr);
            this.tabPage1.Controls.Add(this.Tb_Temperature_DecSetPlace);
            this.tabPage1.Controls.Add(this.Tb_Temperature_DecShowPlace);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetDHWTemp);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetDHWTemp_Max);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetDHWTemp_Min);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetDayTemp);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetNightTemp);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetOutsideTemp);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Max);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Min);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetTemp);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetTemp_Max);
            this.tabPage1.Controls.Add(this.Tb_Temperature_SetTemp_Min);
            this.tabPage1.Controls.Add(this.Tb_Temperature_Step);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Size = new System.Drawing.Size(632, 324);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.PictureInit);
            this.tabPage2.Controls.Add(this.PictureWriteLock);
            this.tabPage2.Controls.Add(this.TbTPO);
            this.tabPage2.Controls.Add(this.PictureEepromWrite);
            this.tabPage2.Controls.Add(this.LbDI1Count);
            this.tabPage2.Controls.Add(this.LbDI2Count);
            this.tabPage2.Controls.Add(this.LbPushCount);
            this.tabPage2.Controls.Add(this.BtDI1);
            this.tabPage2.Controls.Add(this.BtDI2);
            this.tabPage2.Controls.Add(this.BtPush);
            this.tabPage2.Controls.Add(this.BtLatchDI1);
            this.tabPage2.Controls.Add(this.BtLatchDI2);
            this.tabPage2.Controls.Add(this.BtLatchPush);
            this.tabPage2.Controls.Add(this.BTRelay1);
            this.tabPage2.Controls.Add(this.BtRelay2);
            this.tabPage2.Controls.Add(this.BtRelay3);
            this.tabPage2.Controls.Add(this.TbTimeSetTemp);
            this.tabPage2.Controls.Add(this.TbTimeActualTemp);
            this.tabPage2.Controls.Add(this.TbTimeSetRH);
            this.tabPage2.Controls.Add(this.TbTimeActualRH);
            this.tabPage2.Controls.Add(this.Tb_Humidity_CorrRH);
            this.tabPage2.Controls.Add(this.Tb_Humidity_DecSetPlaces);
            this.tabPage2.Controls.Add(this.Tb_Humidity_DecShowPlace);
            this.tabPage2.Controls.Add(this.Tb_Humidity_MaxRH);
            this.tabPage2.Controls.Add(this.Tb_Humidity_MinRH);
            this.tabPage2.Controls.Add(this.Tb_Humidity_SetRH);
            this.tabPage2.Controls.Add(this.Tb_Humidity_Step1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Size = new System.Drawing.Size(632, 324);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.TbTime);
            this.tabPage3.Controls.Add(this.TbDay);
            this.tabPage3.Controls.Add(this.TbDate);
            this.tabPage3.Controls.Add(this.ChbSynchronizePCTime);
            this.tabPage3.Controls.Add(this.TbSynchronizeSeconds);
            this.tabPage3.Controls.Add(this.TbSynchronizeMinute);
            this.tabPage3.Controls.Add(this.TbSynchronizeHour);
            this.tabPage3.Controls.Add(this.TbSynchronizeDaynumber);
            this.tabPage3.Controls.Add(this.TbSynchronizeMonth);
            this.tabPage3.Controls.Add(this.TbSynchronizeYear);
            this.tabPage3.Controls.Add(this.CbSynchronizeDay);
            this.tabPage3.Controls.Add(this.BtSynchronize);
            this.tabPage3.Controls.Add(this.Cb_Digital_DO1_OfflineAction);
            this.tabPage3.Controls.Add(this.Cb_Digital_DO1_StartAction);
            this.tabPage3.Controls.Add(this.Cb_Digital_DO2_OfflineAction);
            this.tabPage3.Controls.Add(this.Cb_Digital_DO2_StartAction);
            this.tabPage3.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.tabPage3.Controls.Add(this.Cb_Digital_LatchStateDI2Enabled);
            this.tabPage3.Controls.Add(this.Cb_Digital_LatchStatePUSHEnabled);
            this.tabPage3.Controls.Add(this.Cb_Digital_WaitTime);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Size = new System.Drawing.Size(632, 324);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.TbInitialization);
            this.tabPage4.Controls.Add(this.CbBaudrate);
            this.tabPage4.Controls.Add(this.Cb_Settings_SerialPort_Parity);
            this.tabPage4.Controls.Add(this.Cb_Settings_SerialPort__StopBits);
            this.tabPage4.Controls.Add(this.Tb_Settings_ShowTime);
            this.tabPage4.Controls.Add(this.Tb_Settings_EditReturnTime);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_Temperature);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_Humidity);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_Time);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_DayTemp);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_NightTemp);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_OutsideTemp);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_DHWTemp);
            this.tabPage4.Controls.Add(this.Cb_Settings_MBReceive_AnswerDelay);
            this.tabPage4.Controls.Add(this.Cb_Settings_MBReceive_Timeout);
            this.tabPage4.Controls.Add(this.Chb_Settings_KnobSettings_InstantEdit);
            this.tabPage4.Controls.Add(this.Chb_Settings_KnobSettings_LongEdit);
            this.tabPage4.Controls.Add(this.Chb_Settings_MBReceive_PerPartes);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_HeatingCurve);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_Remote0);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_Remote1);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_Remote2);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_Remote3);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_Remote4);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_SetTemp);
            this.tabPage4.Controls.Add(this.Chb_Settings_ShowMode_TPO);
            this.tabPage4.Controls.Add(this.Chb_Settings_WriteProtect_Enable);
            this.tabPage4.Controls.Add(this.Tb_Settings_DelayTime);
            this.tabPage4.Controls.Add(this.Tb_Settings_LongPushTime);
            this.tabPage4.Controls.Add(this.GbQuickEditMode);
            this.tabPage4.Controls.Add(this.GbInstantEdit);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Size = new System.Drawing.Size(632, 324);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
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
            this.GbQuickEditMode.Location = new System.Drawing.Point(6, 214);
            this.GbQuickEditMode.Name = "GbQuickEditMode";
            this.GbQuickEditMode.Size = new System.Drawing.Size(624, 73);
            this.GbQuickEditMode.TabIndex = 318;
            this.GbQuickEditMode.TabStop = false;
            this.GbQuickEditMode.Text = "Quick edit mode";
            // 
            // GbInstantEdit
            // 
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_HeatingCurve);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote0);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote1);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote2);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote3);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Remote4);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Temp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_Humidity);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_DayTemp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_NightTemp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_OutsideTemp);
            this.GbInstantEdit.Controls.Add(this.Rb_Settings_InstantEdit_DHWTemp);
            this.GbInstantEdit.Location = new System.Drawing.Point(6, 293);
            this.GbInstantEdit.Name = "GbInstantEdit";
            this.GbInstantEdit.Size = new System.Drawing.Size(624, 99);
            this.GbInstantEdit.TabIndex = 319;
            this.GbInstantEdit.TabStop = false;
            this.GbInstantEdit.Text = "Instant edit";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.CbModesDaynightmode);
            this.tabPage5.Controls.Add(this.CbModesFan);
            this.tabPage5.Controls.Add(this.CbModesHeatcoolmode);
            this.tabPage5.Controls.Add(this.CbModesPresencemode);
            this.tabPage5.Controls.Add(this.CbModesUserPatern1);
            this.tabPage5.Controls.Add(this.CbModesUserPatern2);
            this.tabPage5.Controls.Add(this.CbModesUserPatern3);
            this.tabPage5.Controls.Add(this.CbModesUserPatern4);
            this.tabPage5.Controls.Add(this.CbModesUserPatern5);
            this.tabPage5.Controls.Add(this.CbModesUserPaternEnable);
            this.tabPage5.Controls.Add(this.Cb_Modes_DHWTemp);
            this.tabPage5.Controls.Add(this.Cb_Modes_DayTemp);
            this.tabPage5.Controls.Add(this.Cb_Modes_HeatingCurve);
            this.tabPage5.Controls.Add(this.Cb_Modes_Humidity);
            this.tabPage5.Controls.Add(this.Cb_Modes_NightTemp);
            this.tabPage5.Controls.Add(this.Cb_Modes_OutsideTemp);
            this.tabPage5.Controls.Add(this.Cb_Modes_Remote0);
            this.tabPage5.Controls.Add(this.Cb_Modes_Remote1);
            this.tabPage5.Controls.Add(this.Cb_Modes_Remote2);
            this.tabPage5.Controls.Add(this.Cb_Modes_Remote3);
            this.tabPage5.Controls.Add(this.Cb_Modes_Remote4);
            this.tabPage5.Controls.Add(this.Cb_Modes_TPG);
            this.tabPage5.Controls.Add(this.Cb_Modes_Temp);
            this.tabPage5.Controls.Add(this.Cb_Modes_Time);
            this.tabPage5.Controls.Add(this.ChB_Modes_DayNight_Automode);
            this.tabPage5.Controls.Add(this.ChB_Modes_DayNight_DayAuto);
            this.tabPage5.Controls.Add(this.ChB_Modes_DayNight_DayManual);
            this.tabPage5.Controls.Add(this.ChB_Modes_DayNight_Holiday);
            this.tabPage5.Controls.Add(this.ChB_Modes_DayNight_NightManual);
            this.tabPage5.Controls.Add(this.ChB_Modes_DayNight_Nightauto);
            this.tabPage5.Controls.Add(this.ChB_Modes_DayNight_Off);
            this.tabPage5.Controls.Add(this.ChbModesFanAuto);
            this.tabPage5.Controls.Add(this.ChbModesFanMan1);
            this.tabPage5.Controls.Add(this.ChbModesFanMan2);
            this.tabPage5.Controls.Add(this.ChbModesFanMan3);
            this.tabPage5.Controls.Add(this.ChbModesFanOff);
            this.tabPage5.Controls.Add(this.ChbModesHeatCoolAuto);
            this.tabPage5.Controls.Add(this.ChbModesHeatCoolCoolonly);
            this.tabPage5.Controls.Add(this.ChbModesHeatCoolFanonly);
            this.tabPage5.Controls.Add(this.ChbModesHeatCoolHeatonly);
            this.tabPage5.Controls.Add(this.ChbModesHeatCoolOff);
            this.tabPage5.Controls.Add(this.ChbModesPresenceAuto);
            this.tabPage5.Controls.Add(this.ChbModesPresenceComfort);
            this.tabPage5.Controls.Add(this.ChbModesPresenceOff);
            this.tabPage5.Controls.Add(this.ChbModesPresenceParty);
            this.tabPage5.Controls.Add(this.ChbModesPresenceStandby);
            this.tabPage5.Controls.Add(this.ChbModesPresenceVacation);
            this.tabPage5.Controls.Add(this.GbModesPresence);
            this.tabPage5.Controls.Add(this.GbModesDayNight);
            this.tabPage5.Controls.Add(this.GbModesHeatCool);
            this.tabPage5.Controls.Add(this.GbModesFan);
            this.tabPage5.Controls.Add(this.GbModesUserPatern);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Size = new System.Drawing.Size(632, 324);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // GbModesPresence
            // 
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetComfort);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetStandby);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetOff);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetParty);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetAuto);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetVacation);
            this.GbModesPresence.Location = new System.Drawing.Point(6, 318);
            this.GbModesPresence.Name = "GbModesPresence";
            this.GbModesPresence.Size = new System.Drawing.Size(624, 73);
            this.GbModesPresence.TabIndex = 320;
            this.GbModesPresence.TabStop = false;
            this.GbModesPresence.Text = "Presence mode";
            // 
            // GbModesDayNight
            // 
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_Nightauto);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_DayManual);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_NightManual);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_Off);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_Automode);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_Holiday);
            this.GbModesDayNight.Controls.Add(this.Rb_Modes_DayNight_DayAuto);
            this.GbModesDayNight.Location = new System.Drawing.Point(6, 397);
            this.GbModesDayNight.Name = "GbModesDayNight";
            this.GbModesDayNight.Size = new System.Drawing.Size(624, 73);
            this.GbModesDayNight.TabIndex = 321;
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
            this.GbModesHeatCool.Location = new System.Drawing.Point(6, 476);
            this.GbModesHeatCool.Name = "GbModesHeatCool";
            this.GbModesHeatCool.Size = new System.Drawing.Size(624, 73);
            this.GbModesHeatCool.TabIndex = 322;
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
            this.GbModesFan.Location = new System.Drawing.Point(6, 555);
            this.GbModesFan.Name = "GbModesFan";
            this.GbModesFan.Size = new System.Drawing.Size(624, 73);
            this.GbModesFan.TabIndex = 323;
            this.GbModesFan.TabStop = false;
            this.GbModesFan.Text = "Fan mode";
            // 
            // GbModesUserPatern
            // 
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet3);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet4);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet5);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet1);
            this.GbModesUserPatern.Controls.Add(this.RbModesUserPaternSet2);
            this.GbModesUserPatern.Location = new System.Drawing.Point(6, 634);
            this.GbModesUserPatern.Name = "GbModesUserPatern";
            this.GbModesUserPatern.Size = new System.Drawing.Size(624, 73);
            this.GbModesUserPatern.TabIndex = 324;
            this.GbModesUserPatern.TabStop = false;
            this.GbModesUserPatern.Text = "User pattern";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.GbInitialization);
            this.tabPage6.Controls.Add(this.TbFirmwareHex);
            this.tabPage6.Controls.Add(this.LbFirmware);
            this.tabPage6.Controls.Add(this.LbBaudrate);
            this.tabPage6.Controls.Add(this.PbMinSize);
            this.tabPage6.Controls.Add(this.PbMaxSize);
            this.tabPage6.Controls.Add(this.TbModulHexa);
            this.tabPage6.Controls.Add(this.LbModul);
            this.tabPage6.Controls.Add(this.Panel_PushButton);
            this.tabPage6.Controls.Add(this.PanelLatchPUSH);
            this.tabPage6.Controls.Add(this.GbKnobSettings);
            this.tabPage6.Controls.Add(this.Display_Display);
            this.tabPage6.Controls.Add(this.Display_Remote);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Size = new System.Drawing.Size(632, 324);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.Gb_Digital_Digitalinputs);
            this.tabPage7.Controls.Add(this.Gbox_Digital);
            this.tabPage7.Controls.Add(this.GboxRTC);
            this.tabPage7.Controls.Add(this.Gbox_TPO);
            this.tabPage7.Controls.Add(this.GbHumidity);
            this.tabPage7.Controls.Add(this.GboxRH);
            this.tabPage7.Controls.Add(this.Panel_DO1);
            this.tabPage7.Controls.Add(this.PanelDO1);
            this.tabPage7.Controls.Add(this.Gb_Digital_DigitalOutputs);
            this.tabPage7.Controls.Add(this.Panel_DO2);
            this.tabPage7.Controls.Add(this.PanelDO2);
            this.tabPage7.Controls.Add(this.PanelLatchDI1);
            this.tabPage7.Controls.Add(this.PanelLatchDI2);
            this.tabPage7.Controls.Add(this.Panel_DI1);
            this.tabPage7.Controls.Add(this.Panel_DI2);
            this.tabPage7.Controls.Add(this.Panel_DO3);
            this.tabPage7.Controls.Add(this.Panel_CFFirmware);
            this.tabPage7.Controls.Add(this.Panel_Address);
            this.tabPage7.Controls.Add(this.Panel_NewAddress);
            this.tabPage7.Controls.Add(this.Panel_Baudrate);
            this.tabPage7.Controls.Add(this.TbAddress);
            this.tabPage7.Controls.Add(this.CbNewAddress);
            this.tabPage7.Controls.Add(this.Tb_Rem0_Max);
            this.tabPage7.Controls.Add(this.Tb_Rem0_Min);
            this.tabPage7.Controls.Add(this.Tb_Rem0_SetPlace);
            this.tabPage7.Controls.Add(this.Tb_Rem0_ShowPlace);
            this.tabPage7.Controls.Add(this.Tb_Rem0_Step);
            this.tabPage7.Controls.Add(this.Tb_Rem0_Value);
            this.tabPage7.Controls.Add(this.display_Remote0);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Size = new System.Drawing.Size(632, 324);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.display_Remote1);
            this.tabPage8.Controls.Add(this.Tb_Rem1_Max);
            this.tabPage8.Controls.Add(this.Tb_Rem1_Min);
            this.tabPage8.Controls.Add(this.Tb_Rem1_SetPlace);
            this.tabPage8.Controls.Add(this.Tb_Rem1_ShowPlace);
            this.tabPage8.Controls.Add(this.Tb_Rem1_Step);
            this.tabPage8.Controls.Add(this.Tb_Rem1_Value);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Size = new System.Drawing.Size(632, 324);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.Tb_Rem2_Max);
            this.tabPage9.Controls.Add(this.Tb_Rem2_Min);
            this.tabPage9.Controls.Add(this.Tb_Rem2_SetPlace);
            this.tabPage9.Controls.Add(this.Tb_Rem2_ShowPlace);
            this.tabPage9.Controls.Add(this.Tb_Rem2_Step);
            this.tabPage9.Controls.Add(this.Tb_Rem2_Value);
            this.tabPage9.Controls.Add(this.display_Remote2);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.AutoScroll = true;
            this.tabPage9.Size = new System.Drawing.Size(632, 324);
            this.tabPage9.TabIndex = 9;
            this.tabPage9.Text = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.Tb_Rem3_Max);
            this.tabPage10.Controls.Add(this.Tb_Rem3_Min);
            this.tabPage10.Controls.Add(this.Tb_Rem3_SetPlace);
            this.tabPage10.Controls.Add(this.Tb_Rem3_ShowPlace);
            this.tabPage10.Controls.Add(this.Tb_Rem3_Step);
            this.tabPage10.Controls.Add(this.Tb_Rem3_Value);
            this.tabPage10.Controls.Add(this.display_Remote3);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.AutoScroll = true;
            this.tabPage10.Size = new System.Drawing.Size(632, 324);
            this.tabPage10.TabIndex = 10;
            this.tabPage10.Text = "tabPage10";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.Tb_Rem4_Max);
            this.tabPage11.Controls.Add(this.Tb_Rem4_Min);
            this.tabPage11.Controls.Add(this.Tb_Rem4_SetPlace);
            this.tabPage11.Controls.Add(this.Tb_Rem4_ShowPlace);
            this.tabPage11.Controls.Add(this.Tb_Rem4_Step);
            this.tabPage11.Controls.Add(this.Tb_Rem4_Value);
            this.tabPage11.Controls.Add(this.display_Remote4);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.AutoScroll = true;
            this.tabPage11.Size = new System.Drawing.Size(632, 324);
            this.tabPage11.TabIndex = 11;
            this.tabPage11.Text = "tabPage11";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.Rb_TPG_Analog);
            this.tabPage12.Controls.Add(this.Rb_TPG_DayNight);
            this.tabPage12.Controls.Add(this.Rb_TPG_Presence);
            this.tabPage12.Controls.Add(this.TPG_Step_Minutes);
            this.tabPage12.Controls.Add(this.Tb_TPG_MaxTime);
            this.tabPage12.Controls.Add(this.Tb_TPG_MinTime);
            this.tabPage12.Controls.Add(this.Tb_TPG_TimeDecPlaces);
            this.tabPage12.Controls.Add(this.Tb_TPG_TimeStep);
            this.tabPage12.Controls.Add(this.Rb_TPG_Off);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.AutoScroll = true;
            this.tabPage12.Size = new System.Drawing.Size(632, 324);
            this.tabPage12.TabIndex = 12;
            this.tabPage12.Text = "tabPage12";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.display_V2_UserPattern1);
            this.tabPage13.Controls.Add(this.display_V2_UserPattern2);
            this.tabPage13.Controls.Add(this.display_V2_UserPattern3);
            this.tabPage13.Controls.Add(this.display_V2_UserPattern4);
            this.tabPage13.Controls.Add(this.display_V2_UserPattern5);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.AutoScroll = true;
            this.tabPage13.Size = new System.Drawing.Size(632, 324);
            this.tabPage13.TabIndex = 13;
            this.tabPage13.Text = "tabPage13";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.tabPage14.Controls.Add(this.Bt_Digital_DI2Clear);
            this.tabPage14.Controls.Add(this.Bt_Digital_PUSHClear);
            this.tabPage14.Controls.Add(this.pictureBox2);
            this.tabPage14.Controls.Add(this.pictureBox1);
            this.tabPage14.Controls.Add(this.BtInitialization);
            this.tabPage14.Controls.Add(this.Chb_SB_ManualControl);
            this.tabPage14.Controls.Add(this.Rb_SB_Down);
            this.tabPage14.Controls.Add(this.Rb_SB_None);
            this.tabPage14.Controls.Add(this.Rb_SB_Up);
            this.tabPage14.Controls.Add(this.Tb_SB_ActualPosition);
            this.tabPage14.Controls.Add(this.Tb_SB_MoveShortTime);
            this.tabPage14.Controls.Add(this.Tb_SB_PositionCommand);
            this.tabPage14.Controls.Add(this.Tb_SB_RotationTime);
            this.tabPage14.Controls.Add(this.Tb_SB_SwitchShortTime);
            this.tabPage14.Controls.Add(this.Tb_SB_WaitingTimeUpDown);
            this.tabPage14.Controls.Add(this.Tb_SB_WholePositionTime);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.AutoScroll = true;
            this.tabPage14.Size = new System.Drawing.Size(632, 324);
            this.tabPage14.TabIndex = 14;
            this.tabPage14.Text = "tabPage14";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // Tb_Temperature_SetHeatingCurve
            // 
            this.Tb_Temperature_SetHeatingCurve.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetHeatingCurve.Name = "Tb_Temperature_SetHeatingCurve";
            this.Tb_Temperature_SetHeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetHeatingCurve.TabIndex = 15;
            this.Tb_Temperature_SetHeatingCurve.Enter += new System.EventHandler(this.Tb_Temperature_SetHeatingCurve_Enter);
            this.Tb_Temperature_SetHeatingCurve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetHeatingCurve_KeyDown);
            this.Tb_Temperature_SetHeatingCurve.Leave += new System.EventHandler(this.Tb_Temperature_SetHeatingCurve_Leave);
            // 
            // Cb_Temperature_OperationMode
            // 
            this.Cb_Temperature_OperationMode.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.Cb_Temperature_OperationMode.Location = new System.Drawing.Point(318, 6);
            this.Cb_Temperature_OperationMode.Name = "Cb_Temperature_OperationMode";
            this.Cb_Temperature_OperationMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_Temperature_OperationMode.TabIndex = 16;
            this.Cb_Temperature_OperationMode.SelectedIndexChanged += new System.EventHandler(this.Cb_Temperature_OperationMode_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 32);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 20);
            this.label22.TabIndex = 17;
            this.label22.Text = "label22";
            this.label22.AutoSize = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(318, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 20);
            this.label23.TabIndex = 18;
            this.label23.Text = "label23";
            this.label23.AutoSize = true;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 58);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 20);
            this.label27.TabIndex = 19;
            this.label27.Text = "label27";
            this.label27.AutoSize = true;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(318, 58);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(150, 20);
            this.label36.TabIndex = 20;
            this.label36.Text = "label36";
            this.label36.AutoSize = true;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(474, 58);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(150, 20);
            this.label37.TabIndex = 21;
            this.label37.Text = "label37";
            this.label37.AutoSize = true;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(6, 84);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(150, 20);
            this.label47.TabIndex = 22;
            this.label47.Text = "label47";
            this.label47.AutoSize = true;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(162, 84);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(150, 20);
            this.label51.TabIndex = 23;
            this.label51.Text = "label51";
            this.label51.AutoSize = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(318, 84);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 20);
            this.label28.TabIndex = 24;
            this.label28.Text = "label28";
            this.label28.AutoSize = true;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(474, 84);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 20);
            this.label40.TabIndex = 25;
            this.label40.Text = "label40";
            this.label40.AutoSize = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(162, 110);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(150, 20);
            this.label41.TabIndex = 26;
            this.label41.Text = "label41";
            this.label41.AutoSize = true;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(474, 110);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 20);
            this.label29.TabIndex = 27;
            this.label29.Text = "label29";
            this.label29.AutoSize = true;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(162, 136);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 20);
            this.label44.TabIndex = 28;
            this.label44.Text = "label44";
            this.label44.AutoSize = true;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(474, 136);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 20);
            this.label45.TabIndex = 29;
            this.label45.Text = "label45";
            this.label45.AutoSize = true;
            // 
            // Tb_Humidity_SetRH
            // 
            this.Tb_Humidity_SetRH.Location = new System.Drawing.Point(474, 84);
            this.Tb_Humidity_SetRH.Name = "Tb_Humidity_SetRH";
            this.Tb_Humidity_SetRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_SetRH.TabIndex = 30;
            this.Tb_Humidity_SetRH.Enter += new System.EventHandler(this.Tb_Humidity_SetRH_Enter);
            this.Tb_Humidity_SetRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_SetRH_KeyDown);
            this.Tb_Humidity_SetRH.Leave += new System.EventHandler(this.Tb_Humidity_SetRH_Leave);
            // 
            // Tb_Humidity_MinRH
            // 
            this.Tb_Humidity_MinRH.Location = new System.Drawing.Point(162, 110);
            this.Tb_Humidity_MinRH.Name = "Tb_Humidity_MinRH";
            this.Tb_Humidity_MinRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_MinRH.TabIndex = 31;
            this.Tb_Humidity_MinRH.Enter += new System.EventHandler(this.Tb_Humidity_MinRH_Enter);
            this.Tb_Humidity_MinRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_MinRH_KeyDown);
            this.Tb_Humidity_MinRH.Leave += new System.EventHandler(this.Tb_Humidity_MinRH_Leave);
            // 
            // Tb_Humidity_MaxRH
            // 
            this.Tb_Humidity_MaxRH.Location = new System.Drawing.Point(318, 110);
            this.Tb_Humidity_MaxRH.Name = "Tb_Humidity_MaxRH";
            this.Tb_Humidity_MaxRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_MaxRH.TabIndex = 32;
            this.Tb_Humidity_MaxRH.Enter += new System.EventHandler(this.Tb_Humidity_MaxRH_Enter);
            this.Tb_Humidity_MaxRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_MaxRH_KeyDown);
            this.Tb_Humidity_MaxRH.Leave += new System.EventHandler(this.Tb_Humidity_MaxRH_Leave);
            // 
            // Tb_Humidity_CorrRH
            // 
            this.Tb_Humidity_CorrRH.Location = new System.Drawing.Point(6, 136);
            this.Tb_Humidity_CorrRH.Name = "Tb_Humidity_CorrRH";
            this.Tb_Humidity_CorrRH.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_CorrRH.TabIndex = 33;
            this.Tb_Humidity_CorrRH.Enter += new System.EventHandler(this.Tb_Humidity_CorrRH_Enter);
            this.Tb_Humidity_CorrRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_CorrRH_KeyDown);
            this.Tb_Humidity_CorrRH.Leave += new System.EventHandler(this.Tb_Humidity_CorrRH_Leave);
            // 
            // Tb_Humidity_DecShowPlace
            // 
            this.Tb_Humidity_DecShowPlace.Location = new System.Drawing.Point(318, 136);
            this.Tb_Humidity_DecShowPlace.Name = "Tb_Humidity_DecShowPlace";
            this.Tb_Humidity_DecShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_DecShowPlace.TabIndex = 34;
            this.Tb_Humidity_DecShowPlace.Enter += new System.EventHandler(this.Tb_Humidity_DecShowPlace_Enter);
            this.Tb_Humidity_DecShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_DecShowPlace_KeyDown);
            this.Tb_Humidity_DecShowPlace.Leave += new System.EventHandler(this.Tb_Humidity_DecShowPlace_Leave);
            // 
            // Tb_Humidity_DecSetPlaces
            // 
            this.Tb_Humidity_DecSetPlaces.Location = new System.Drawing.Point(6, 162);
            this.Tb_Humidity_DecSetPlaces.Name = "Tb_Humidity_DecSetPlaces";
            this.Tb_Humidity_DecSetPlaces.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_DecSetPlaces.TabIndex = 35;
            this.Tb_Humidity_DecSetPlaces.Enter += new System.EventHandler(this.Tb_Humidity_DecSetPlaces_Enter);
            this.Tb_Humidity_DecSetPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_DecSetPlaces_KeyDown);
            this.Tb_Humidity_DecSetPlaces.Leave += new System.EventHandler(this.Tb_Humidity_DecSetPlaces_Leave);
            // 
            // Tb_Humidity_Step1
            // 
            this.Tb_Humidity_Step1.Location = new System.Drawing.Point(318, 162);
            this.Tb_Humidity_Step1.Name = "Tb_Humidity_Step1";
            this.Tb_Humidity_Step1.Size = new System.Drawing.Size(150, 20);
            this.Tb_Humidity_Step1.TabIndex = 36;
            this.Tb_Humidity_Step1.Enter += new System.EventHandler(this.Tb_Humidity_Step1_Enter);
            this.Tb_Humidity_Step1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_Step1_KeyDown);
            this.Tb_Humidity_Step1.Leave += new System.EventHandler(this.Tb_Humidity_Step1_Leave);
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(6, 6);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 37;
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged);
            // 
            // PictureInit
            // 
            this.PictureInit.Location = new System.Drawing.Point(6, 6);
            this.PictureInit.Name = "PictureInit";
            this.PictureInit.Size = new System.Drawing.Size(150, 20);
            this.PictureInit.TabIndex = 38;
            // 
            // PictureWriteLock
            // 
            this.PictureWriteLock.Location = new System.Drawing.Point(162, 6);
            this.PictureWriteLock.Name = "PictureWriteLock";
            this.PictureWriteLock.Size = new System.Drawing.Size(150, 20);
            this.PictureWriteLock.TabIndex = 39;
            // 
            // TbTPO
            // 
            this.TbTPO.Location = new System.Drawing.Point(318, 6);
            this.TbTPO.Name = "TbTPO";
            this.TbTPO.Size = new System.Drawing.Size(150, 20);
            this.TbTPO.TabIndex = 40;
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Location = new System.Drawing.Point(474, 6);
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(150, 20);
            this.PictureEepromWrite.TabIndex = 41;
            // 
            // LbDI1Count
            // 
            this.LbDI1Count.Location = new System.Drawing.Point(6, 32);
            this.LbDI1Count.Name = "LbDI1Count";
            this.LbDI1Count.Size = new System.Drawing.Size(150, 20);
            this.LbDI1Count.TabIndex = 42;
            this.LbDI1Count.Text = "LbDI1Count";
            this.LbDI1Count.AutoSize = true;
            // 
            // LbDI2Count
            // 
            this.LbDI2Count.Location = new System.Drawing.Point(162, 32);
            this.LbDI2Count.Name = "LbDI2Count";
            this.LbDI2Count.Size = new System.Drawing.Size(150, 20);
            this.LbDI2Count.TabIndex = 43;
            this.LbDI2Count.Text = "LbDI2Count";
            this.LbDI2Count.AutoSize = true;
            // 
            // LbPushCount
            // 
            this.LbPushCount.Location = new System.Drawing.Point(318, 32);
            this.LbPushCount.Name = "LbPushCount";
            this.LbPushCount.Size = new System.Drawing.Size(150, 20);
            this.LbPushCount.TabIndex = 44;
            this.LbPushCount.Text = "LbPushCount";
            this.LbPushCount.AutoSize = true;
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(474, 32);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 45;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(6, 58);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 46;
            this.BtDI2.Text = "BtDI2";
            // 
            // BtPush
            // 
            this.BtPush.Location = new System.Drawing.Point(162, 58);
            this.BtPush.Name = "BtPush";
            this.BtPush.Size = new System.Drawing.Size(150, 20);
            this.BtPush.TabIndex = 47;
            this.BtPush.Text = "BtPush";
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Location = new System.Drawing.Point(318, 58);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI1.TabIndex = 48;
            this.BtLatchDI1.Text = "BtLatchDI1";
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.Location = new System.Drawing.Point(474, 58);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI2.TabIndex = 49;
            this.BtLatchDI2.Text = "BtLatchDI2";
            // 
            // BtLatchPush
            // 
            this.BtLatchPush.Location = new System.Drawing.Point(6, 84);
            this.BtLatchPush.Name = "BtLatchPush";
            this.BtLatchPush.Size = new System.Drawing.Size(150, 20);
            this.BtLatchPush.TabIndex = 50;
            this.BtLatchPush.Text = "BtLatchPush";
            // 
            // BTRelay1
            // 
            this.BTRelay1.Location = new System.Drawing.Point(162, 84);
            this.BTRelay1.Name = "BTRelay1";
            this.BTRelay1.Size = new System.Drawing.Size(150, 20);
            this.BTRelay1.TabIndex = 51;
            this.BTRelay1.Text = "BTRelay1";
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(318, 84);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(150, 20);
            this.BtRelay2.TabIndex = 52;
            this.BtRelay2.Text = "BtRelay2";
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(6, 110);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(150, 20);
            this.BtRelay3.TabIndex = 53;
            this.BtRelay3.Text = "BtRelay3";
            // 
            // Tb_SB_ActualPosition
            // 
            this.Tb_SB_ActualPosition.Location = new System.Drawing.Point(474, 58);
            this.Tb_SB_ActualPosition.Name = "Tb_SB_ActualPosition";
            this.Tb_SB_ActualPosition.Size = new System.Drawing.Size(150, 20);
            this.Tb_SB_ActualPosition.TabIndex = 54;
            // 
            // TbTimeSetTemp
            // 
            this.TbTimeSetTemp.Location = new System.Drawing.Point(474, 110);
            this.TbTimeSetTemp.Name = "TbTimeSetTemp";
            this.TbTimeSetTemp.Size = new System.Drawing.Size(150, 20);
            this.TbTimeSetTemp.TabIndex = 55;
            // 
            // TbTimeActualTemp
            // 
            this.TbTimeActualTemp.Location = new System.Drawing.Point(162, 136);
            this.TbTimeActualTemp.Name = "TbTimeActualTemp";
            this.TbTimeActualTemp.Size = new System.Drawing.Size(150, 20);
            this.TbTimeActualTemp.TabIndex = 56;
            // 
            // TbTimeSetRH
            // 
            this.TbTimeSetRH.Location = new System.Drawing.Point(474, 136);
            this.TbTimeSetRH.Name = "TbTimeSetRH";
            this.TbTimeSetRH.Size = new System.Drawing.Size(150, 20);
            this.TbTimeSetRH.TabIndex = 57;
            // 
            // TbTimeActualRH
            // 
            this.TbTimeActualRH.Location = new System.Drawing.Point(162, 162);
            this.TbTimeActualRH.Name = "TbTimeActualRH";
            this.TbTimeActualRH.Size = new System.Drawing.Size(150, 20);
            this.TbTimeActualRH.TabIndex = 58;
            // 
            // Chb_SB_ManualControl
            // 
            this.Chb_SB_ManualControl.Location = new System.Drawing.Point(6, 6);
            this.Chb_SB_ManualControl.Name = "Chb_SB_ManualControl";
            this.Chb_SB_ManualControl.Size = new System.Drawing.Size(150, 20);
            this.Chb_SB_ManualControl.TabIndex = 59;
            this.Chb_SB_ManualControl.Text = "Chb_SB_ManualControl";
            // 
            // TbTime
            // 
            this.TbTime.Location = new System.Drawing.Point(162, 6);
            this.TbTime.Name = "TbTime";
            this.TbTime.Size = new System.Drawing.Size(150, 20);
            this.TbTime.TabIndex = 60;
            // 
            // Tb_SB_PositionCommand
            // 
            this.Tb_SB_PositionCommand.Location = new System.Drawing.Point(162, 6);
            this.Tb_SB_PositionCommand.Name = "Tb_SB_PositionCommand";
            this.Tb_SB_PositionCommand.Size = new System.Drawing.Size(150, 20);
            this.Tb_SB_PositionCommand.TabIndex = 61;
            // 
            // TbDay
            // 
            this.TbDay.Location = new System.Drawing.Point(318, 6);
            this.TbDay.Name = "TbDay";
            this.TbDay.Size = new System.Drawing.Size(150, 20);
            this.TbDay.TabIndex = 62;
            // 
            // TbDate
            // 
            this.TbDate.Location = new System.Drawing.Point(474, 6);
            this.TbDate.Name = "TbDate";
            this.TbDate.Size = new System.Drawing.Size(150, 20);
            this.TbDate.TabIndex = 63;
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(162, 32);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 64;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(318, 32);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 65;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(474, 32);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 66;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(6, 58);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 67;
            // 
            // Rb_SB_None
            // 
            this.Rb_SB_None.Location = new System.Drawing.Point(474, 6);
            this.Rb_SB_None.Name = "Rb_SB_None";
            this.Rb_SB_None.Size = new System.Drawing.Size(150, 20);
            this.Rb_SB_None.TabIndex = 68;
            this.Rb_SB_None.Text = "Rb_SB_None";
            // 
            // Rb_SB_Up
            // 
            this.Rb_SB_Up.Location = new System.Drawing.Point(162, 32);
            this.Rb_SB_Up.Name = "Rb_SB_Up";
            this.Rb_SB_Up.Size = new System.Drawing.Size(150, 20);
            this.Rb_SB_Up.TabIndex = 69;
            this.Rb_SB_Up.Text = "Rb_SB_Up";
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(474, 58);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 70;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(162, 84);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 71;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(474, 84);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 72;
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(162, 110);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 73;
            // 
            // Rb_SB_Down
            // 
            this.Rb_SB_Down.Location = new System.Drawing.Point(318, 58);
            this.Rb_SB_Down.Name = "Rb_SB_Down";
            this.Rb_SB_Down.Size = new System.Drawing.Size(150, 20);
            this.Rb_SB_Down.TabIndex = 74;
            this.Rb_SB_Down.Text = "Rb_SB_Down";
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(474, 110);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 75;
            this.BtSynchronize.Text = "BtSynchronize";
            // 
            // Tb_SB_RotationTime
            // 
            this.Tb_SB_RotationTime.Location = new System.Drawing.Point(6, 84);
            this.Tb_SB_RotationTime.Name = "Tb_SB_RotationTime";
            this.Tb_SB_RotationTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_SB_RotationTime.TabIndex = 76;
            // 
            // Tb_SB_WholePositionTime
            // 
            this.Tb_SB_WholePositionTime.Location = new System.Drawing.Point(162, 84);
            this.Tb_SB_WholePositionTime.Name = "Tb_SB_WholePositionTime";
            this.Tb_SB_WholePositionTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_SB_WholePositionTime.TabIndex = 77;
            // 
            // Tb_SB_SwitchShortTime
            // 
            this.Tb_SB_SwitchShortTime.Location = new System.Drawing.Point(318, 84);
            this.Tb_SB_SwitchShortTime.Name = "Tb_SB_SwitchShortTime";
            this.Tb_SB_SwitchShortTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_SB_SwitchShortTime.TabIndex = 78;
            // 
            // Tb_SB_MoveShortTime
            // 
            this.Tb_SB_MoveShortTime.Location = new System.Drawing.Point(474, 84);
            this.Tb_SB_MoveShortTime.Name = "Tb_SB_MoveShortTime";
            this.Tb_SB_MoveShortTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_SB_MoveShortTime.TabIndex = 79;
            // 
            // Tb_SB_WaitingTimeUpDown
            // 
            this.Tb_SB_WaitingTimeUpDown.Location = new System.Drawing.Point(6, 110);
            this.Tb_SB_WaitingTimeUpDown.Name = "Tb_SB_WaitingTimeUpDown";
            this.Tb_SB_WaitingTimeUpDown.Size = new System.Drawing.Size(150, 20);
            this.Tb_SB_WaitingTimeUpDown.TabIndex = 80;
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(6, 6);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 81;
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
            this.CbBaudrate.Location = new System.Drawing.Point(318, 6);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 82;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // Tb_Rem2_Max
            // 
            this.Tb_Rem2_Max.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem2_Max.Name = "Tb_Rem2_Max";
            this.Tb_Rem2_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_Max.TabIndex = 83;
            this.Tb_Rem2_Max.Enter += new System.EventHandler(this.Tb_Rem2_Max_Enter);
            this.Tb_Rem2_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Max_KeyDown);
            this.Tb_Rem2_Max.Leave += new System.EventHandler(this.Tb_Rem2_Max_Leave);
            // 
            // Tb_Rem4_Min
            // 
            this.Tb_Rem4_Min.Location = new System.Drawing.Point(162, 6);
            this.Tb_Rem4_Min.Name = "Tb_Rem4_Min";
            this.Tb_Rem4_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_Min.TabIndex = 84;
            this.Tb_Rem4_Min.Enter += new System.EventHandler(this.Tb_Rem4_Min_Enter);
            this.Tb_Rem4_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Min_KeyDown);
            this.Tb_Rem4_Min.Leave += new System.EventHandler(this.Tb_Rem4_Min_Leave);
            // 
            // Cb_Digital_DO1_OfflineAction
            // 
            this.Cb_Digital_DO1_OfflineAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO1_OfflineAction.Location = new System.Drawing.Point(6, 32);
            this.Cb_Digital_DO1_OfflineAction.Name = "Cb_Digital_DO1_OfflineAction";
            this.Cb_Digital_DO1_OfflineAction.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_DO1_OfflineAction.TabIndex = 85;
            this.Cb_Digital_DO1_OfflineAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO1_OfflineAction_SelectedIndexChanged);
            // 
            // Cb_Settings_SerialPort_Parity
            // 
            this.Cb_Settings_SerialPort_Parity.Items.AddRange(new object[] {
            "Even",
            "Odd",
            "None"});
            this.Cb_Settings_SerialPort_Parity.Location = new System.Drawing.Point(474, 32);
            this.Cb_Settings_SerialPort_Parity.Name = "Cb_Settings_SerialPort_Parity";
            this.Cb_Settings_SerialPort_Parity.Size = new System.Drawing.Size(150, 20);
            this.Cb_Settings_SerialPort_Parity.TabIndex = 86;
            this.Cb_Settings_SerialPort_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_SerialPort_Parity_SelectedIndexChanged);
            // 
            // Cb_Settings_SerialPort__StopBits
            // 
            this.Cb_Settings_SerialPort__StopBits.Items.AddRange(new object[] {
            "Two",
            "One"});
            this.Cb_Settings_SerialPort__StopBits.Location = new System.Drawing.Point(162, 58);
            this.Cb_Settings_SerialPort__StopBits.Name = "Cb_Settings_SerialPort__StopBits";
            this.Cb_Settings_SerialPort__StopBits.Size = new System.Drawing.Size(150, 20);
            this.Cb_Settings_SerialPort__StopBits.TabIndex = 87;
            this.Cb_Settings_SerialPort__StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_SerialPort__StopBits_SelectedIndexChanged);
            // 
            // Tb_Settings_ShowTime
            // 
            this.Tb_Settings_ShowTime.Location = new System.Drawing.Point(6, 84);
            this.Tb_Settings_ShowTime.Name = "Tb_Settings_ShowTime";
            this.Tb_Settings_ShowTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_Settings_ShowTime.TabIndex = 88;
            this.Tb_Settings_ShowTime.Enter += new System.EventHandler(this.Tb_Settings_ShowTime_Enter);
            this.Tb_Settings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_ShowTime_KeyDown);
            this.Tb_Settings_ShowTime.Leave += new System.EventHandler(this.Tb_Settings_ShowTime_Leave);
            // 
            // Cb_Digital_DO2_OfflineAction
            // 
            this.Cb_Digital_DO2_OfflineAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO2_OfflineAction.Location = new System.Drawing.Point(162, 58);
            this.Cb_Digital_DO2_OfflineAction.Name = "Cb_Digital_DO2_OfflineAction";
            this.Cb_Digital_DO2_OfflineAction.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_DO2_OfflineAction.TabIndex = 89;
            this.Cb_Digital_DO2_OfflineAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO2_OfflineAction_SelectedIndexChanged);
            // 
            // Tb_Settings_EditReturnTime
            // 
            this.Tb_Settings_EditReturnTime.Location = new System.Drawing.Point(474, 110);
            this.Tb_Settings_EditReturnTime.Name = "Tb_Settings_EditReturnTime";
            this.Tb_Settings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_Settings_EditReturnTime.TabIndex = 90;
            this.Tb_Settings_EditReturnTime.Enter += new System.EventHandler(this.Tb_Settings_EditReturnTime_Enter);
            this.Tb_Settings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_EditReturnTime_KeyDown);
            // 
            // Cb_Digital_DO1_StartAction
            // 
            this.Cb_Digital_DO1_StartAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO1_StartAction.Location = new System.Drawing.Point(318, 58);
            this.Cb_Digital_DO1_StartAction.Name = "Cb_Digital_DO1_StartAction";
            this.Cb_Digital_DO1_StartAction.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_DO1_StartAction.TabIndex = 91;
            this.Cb_Digital_DO1_StartAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO1_StartAction_SelectedIndexChanged);
            // 
            // Cb_Digital_DO2_StartAction
            // 
            this.Cb_Digital_DO2_StartAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO2_StartAction.Location = new System.Drawing.Point(6, 84);
            this.Cb_Digital_DO2_StartAction.Name = "Cb_Digital_DO2_StartAction";
            this.Cb_Digital_DO2_StartAction.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_DO2_StartAction.TabIndex = 92;
            this.Cb_Digital_DO2_StartAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO2_StartAction_SelectedIndexChanged);
            // 
            // Cb_Digital_LatchStateDI2Enabled
            // 
            this.Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStateDI2Enabled.Location = new System.Drawing.Point(318, 84);
            this.Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
            this.Cb_Digital_LatchStateDI2Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI2Enabled.TabIndex = 93;
            this.Cb_Digital_LatchStateDI2Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged);
            // 
            // Cb_Digital_WaitTime
            // 
            this.Cb_Digital_WaitTime.Location = new System.Drawing.Point(6, 110);
            this.Cb_Digital_WaitTime.Name = "Cb_Digital_WaitTime";
            this.Cb_Digital_WaitTime.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_WaitTime.TabIndex = 94;
            this.Cb_Digital_WaitTime.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_WaitTime_SelectedIndexChanged);
            // 
            // Cb_Digital_LatchStatePUSHEnabled
            // 
            this.Cb_Digital_LatchStatePUSHEnabled.Items.AddRange(new object[] {
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStatePUSHEnabled.Location = new System.Drawing.Point(318, 110);
            this.Cb_Digital_LatchStatePUSHEnabled.Name = "Cb_Digital_LatchStatePUSHEnabled";
            this.Cb_Digital_LatchStatePUSHEnabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStatePUSHEnabled.TabIndex = 95;
            this.Cb_Digital_LatchStatePUSHEnabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged);
            // 
            // Chb_Settings_ShowMode_Temperature
            // 
            this.Chb_Settings_ShowMode_Temperature.Location = new System.Drawing.Point(318, 136);
            this.Chb_Settings_ShowMode_Temperature.Name = "Chb_Settings_ShowMode_Temperature";
            this.Chb_Settings_ShowMode_Temperature.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Temperature.TabIndex = 96;
            this.Chb_Settings_ShowMode_Temperature.Text = "Chb_Settings_ShowMode_Temperature";
            this.Chb_Settings_ShowMode_Temperature.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Temperature_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Humidity
            // 
            this.Chb_Settings_ShowMode_Humidity.Location = new System.Drawing.Point(474, 136);
            this.Chb_Settings_ShowMode_Humidity.Name = "Chb_Settings_ShowMode_Humidity";
            this.Chb_Settings_ShowMode_Humidity.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Humidity.TabIndex = 97;
            this.Chb_Settings_ShowMode_Humidity.Text = "Chb_Settings_ShowMode_Humidity";
            this.Chb_Settings_ShowMode_Humidity.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Humidity_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Time
            // 
            this.Chb_Settings_ShowMode_Time.Location = new System.Drawing.Point(6, 162);
            this.Chb_Settings_ShowMode_Time.Name = "Chb_Settings_ShowMode_Time";
            this.Chb_Settings_ShowMode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Time.TabIndex = 98;
            this.Chb_Settings_ShowMode_Time.Text = "Chb_Settings_ShowMode_Time";
            this.Chb_Settings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_DayTemp
            // 
            this.Chb_Settings_ShowMode_DayTemp.Location = new System.Drawing.Point(162, 162);
            this.Chb_Settings_ShowMode_DayTemp.Name = "Chb_Settings_ShowMode_DayTemp";
            this.Chb_Settings_ShowMode_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_DayTemp.TabIndex = 99;
            this.Chb_Settings_ShowMode_DayTemp.Text = "Chb_Settings_ShowMode_DayTemp";
            this.Chb_Settings_ShowMode_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_DayTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_NightTemp
            // 
            this.Chb_Settings_ShowMode_NightTemp.Location = new System.Drawing.Point(318, 162);
            this.Chb_Settings_ShowMode_NightTemp.Name = "Chb_Settings_ShowMode_NightTemp";
            this.Chb_Settings_ShowMode_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_NightTemp.TabIndex = 100;
            this.Chb_Settings_ShowMode_NightTemp.Text = "Chb_Settings_ShowMode_NightTemp";
            this.Chb_Settings_ShowMode_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_NightTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_OutsideTemp
            // 
            this.Chb_Settings_ShowMode_OutsideTemp.Location = new System.Drawing.Point(474, 162);
            this.Chb_Settings_ShowMode_OutsideTemp.Name = "Chb_Settings_ShowMode_OutsideTemp";
            this.Chb_Settings_ShowMode_OutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_OutsideTemp.TabIndex = 101;
            this.Chb_Settings_ShowMode_OutsideTemp.Text = "Chb_Settings_ShowMode_OutsideTemp";
            this.Chb_Settings_ShowMode_OutsideTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_OutsideTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_DHWTemp
            // 
            this.Chb_Settings_ShowMode_DHWTemp.Location = new System.Drawing.Point(6, 188);
            this.Chb_Settings_ShowMode_DHWTemp.Name = "Chb_Settings_ShowMode_DHWTemp";
            this.Chb_Settings_ShowMode_DHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_DHWTemp.TabIndex = 102;
            this.Chb_Settings_ShowMode_DHWTemp.Text = "Chb_Settings_ShowMode_DHWTemp";
            this.Chb_Settings_ShowMode_DHWTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_DHWTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_HeatingCurve
            // 
            this.Chb_Settings_ShowMode_HeatingCurve.Location = new System.Drawing.Point(162, 6);
            this.Chb_Settings_ShowMode_HeatingCurve.Name = "Chb_Settings_ShowMode_HeatingCurve";
            this.Chb_Settings_ShowMode_HeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_HeatingCurve.TabIndex = 103;
            this.Chb_Settings_ShowMode_HeatingCurve.Text = "Chb_Settings_ShowMode_HeatingCurve";
            this.Chb_Settings_ShowMode_HeatingCurve.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_HeatingCurve_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote0
            // 
            this.Chb_Settings_ShowMode_Remote0.Location = new System.Drawing.Point(474, 6);
            this.Chb_Settings_ShowMode_Remote0.Name = "Chb_Settings_ShowMode_Remote0";
            this.Chb_Settings_ShowMode_Remote0.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote0.TabIndex = 104;
            this.Chb_Settings_ShowMode_Remote0.Text = "Chb_Settings_ShowMode_Remote0";
            this.Chb_Settings_ShowMode_Remote0.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote0_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote1
            // 
            this.Chb_Settings_ShowMode_Remote1.Location = new System.Drawing.Point(6, 32);
            this.Chb_Settings_ShowMode_Remote1.Name = "Chb_Settings_ShowMode_Remote1";
            this.Chb_Settings_ShowMode_Remote1.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote1.TabIndex = 105;
            this.Chb_Settings_ShowMode_Remote1.Text = "Chb_Settings_ShowMode_Remote1";
            this.Chb_Settings_ShowMode_Remote1.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote1_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote2
            // 
            this.Chb_Settings_ShowMode_Remote2.Location = new System.Drawing.Point(162, 32);
            this.Chb_Settings_ShowMode_Remote2.Name = "Chb_Settings_ShowMode_Remote2";
            this.Chb_Settings_ShowMode_Remote2.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote2.TabIndex = 106;
            this.Chb_Settings_ShowMode_Remote2.Text = "Chb_Settings_ShowMode_Remote2";
            this.Chb_Settings_ShowMode_Remote2.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote2_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote3
            // 
            this.Chb_Settings_ShowMode_Remote3.Location = new System.Drawing.Point(318, 32);
            this.Chb_Settings_ShowMode_Remote3.Name = "Chb_Settings_ShowMode_Remote3";
            this.Chb_Settings_ShowMode_Remote3.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote3.TabIndex = 107;
            this.Chb_Settings_ShowMode_Remote3.Text = "Chb_Settings_ShowMode_Remote3";
            this.Chb_Settings_ShowMode_Remote3.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote3_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote4
            // 
            this.Chb_Settings_ShowMode_Remote4.Location = new System.Drawing.Point(6, 58);
            this.Chb_Settings_ShowMode_Remote4.Name = "Chb_Settings_ShowMode_Remote4";
            this.Chb_Settings_ShowMode_Remote4.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_Remote4.TabIndex = 108;
            this.Chb_Settings_ShowMode_Remote4.Text = "Chb_Settings_ShowMode_Remote4";
            this.Chb_Settings_ShowMode_Remote4.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote4_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_TPO
            // 
            this.Chb_Settings_ShowMode_TPO.Location = new System.Drawing.Point(318, 58);
            this.Chb_Settings_ShowMode_TPO.Name = "Chb_Settings_ShowMode_TPO";
            this.Chb_Settings_ShowMode_TPO.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_TPO.TabIndex = 109;
            this.Chb_Settings_ShowMode_TPO.Text = "Chb_Settings_ShowMode_TPO";
            this.Chb_Settings_ShowMode_TPO.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_TPO_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_SetTemp
            // 
            this.Chb_Settings_ShowMode_SetTemp.Location = new System.Drawing.Point(474, 84);
            this.Chb_Settings_ShowMode_SetTemp.Name = "Chb_Settings_ShowMode_SetTemp";
            this.Chb_Settings_ShowMode_SetTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_ShowMode_SetTemp.TabIndex = 110;
            this.Chb_Settings_ShowMode_SetTemp.Text = "Chb_Settings_ShowMode_SetTemp";
            this.Chb_Settings_ShowMode_SetTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_SetTemp_CheckedChanged);
            // 
            // Chb_Settings_KnobSettings_InstantEdit
            // 
            this.Chb_Settings_KnobSettings_InstantEdit.Location = new System.Drawing.Point(162, 110);
            this.Chb_Settings_KnobSettings_InstantEdit.Name = "Chb_Settings_KnobSettings_InstantEdit";
            this.Chb_Settings_KnobSettings_InstantEdit.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_KnobSettings_InstantEdit.TabIndex = 111;
            this.Chb_Settings_KnobSettings_InstantEdit.SelectedIndexChanged += new System.EventHandler(this.Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged);
            // 
            // Chb_Settings_KnobSettings_LongEdit
            // 
            this.Chb_Settings_KnobSettings_LongEdit.Location = new System.Drawing.Point(6, 136);
            this.Chb_Settings_KnobSettings_LongEdit.Name = "Chb_Settings_KnobSettings_LongEdit";
            this.Chb_Settings_KnobSettings_LongEdit.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_KnobSettings_LongEdit.TabIndex = 112;
            this.Chb_Settings_KnobSettings_LongEdit.SelectedIndexChanged += new System.EventHandler(this.Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged);
            // 
            // Tb_Rem3_SetPlace
            // 
            this.Tb_Rem3_SetPlace.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem3_SetPlace.Name = "Tb_Rem3_SetPlace";
            this.Tb_Rem3_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_SetPlace.TabIndex = 113;
            this.Tb_Rem3_SetPlace.Enter += new System.EventHandler(this.Tb_Rem3_SetPlace_Enter);
            this.Tb_Rem3_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_SetPlace_KeyDown);
            this.Tb_Rem3_SetPlace.Leave += new System.EventHandler(this.Tb_Rem3_SetPlace_Leave);
            // 
            // Tb_Rem3_ShowPlace
            // 
            this.Tb_Rem3_ShowPlace.Location = new System.Drawing.Point(162, 6);
            this.Tb_Rem3_ShowPlace.Name = "Tb_Rem3_ShowPlace";
            this.Tb_Rem3_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_ShowPlace.TabIndex = 114;
            this.Tb_Rem3_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem3_ShowPlace_Enter);
            this.Tb_Rem3_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_ShowPlace_KeyDown);
            this.Tb_Rem3_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem3_ShowPlace_Leave);
            // 
            // Tb_Rem4_Value
            // 
            this.Tb_Rem4_Value.Location = new System.Drawing.Point(318, 6);
            this.Tb_Rem4_Value.Name = "Tb_Rem4_Value";
            this.Tb_Rem4_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_Value.TabIndex = 115;
            this.Tb_Rem4_Value.Enter += new System.EventHandler(this.Tb_Rem4_Value_Enter);
            this.Tb_Rem4_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Value_KeyDown);
            this.Tb_Rem4_Value.Leave += new System.EventHandler(this.Tb_Rem4_Value_Leave);
            // 
            // Tb_Rem2_ShowPlace
            // 
            this.Tb_Rem2_ShowPlace.Location = new System.Drawing.Point(474, 6);
            this.Tb_Rem2_ShowPlace.Name = "Tb_Rem2_ShowPlace";
            this.Tb_Rem2_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_ShowPlace.TabIndex = 116;
            this.Tb_Rem2_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem2_ShowPlace_Enter);
            this.Tb_Rem2_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_ShowPlace_KeyDown);
            this.Tb_Rem2_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem2_ShowPlace_Leave);
            // 
            // Tb_Rem2_SetPlace
            // 
            this.Tb_Rem2_SetPlace.Location = new System.Drawing.Point(6, 32);
            this.Tb_Rem2_SetPlace.Name = "Tb_Rem2_SetPlace";
            this.Tb_Rem2_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_SetPlace.TabIndex = 117;
            this.Tb_Rem2_SetPlace.Enter += new System.EventHandler(this.Tb_Rem2_SetPlace_Enter);
            this.Tb_Rem2_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_SetPlace_KeyDown);
            this.Tb_Rem2_SetPlace.Leave += new System.EventHandler(this.Tb_Rem2_SetPlace_Leave);
            // 
            // Tb_Rem3_Value
            // 
            this.Tb_Rem3_Value.Location = new System.Drawing.Point(318, 6);
            this.Tb_Rem3_Value.Name = "Tb_Rem3_Value";
            this.Tb_Rem3_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_Value.TabIndex = 118;
            this.Tb_Rem3_Value.Enter += new System.EventHandler(this.Tb_Rem3_Value_Enter);
            this.Tb_Rem3_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Value_KeyDown);
            this.Tb_Rem3_Value.Leave += new System.EventHandler(this.Tb_Rem3_Value_Leave);
            // 
            // Tb_Rem3_Step
            // 
            this.Tb_Rem3_Step.Location = new System.Drawing.Point(474, 6);
            this.Tb_Rem3_Step.Name = "Tb_Rem3_Step";
            this.Tb_Rem3_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_Step.TabIndex = 119;
            this.Tb_Rem3_Step.Enter += new System.EventHandler(this.Tb_Rem3_Step_Enter);
            this.Tb_Rem3_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Step_KeyDown);
            this.Tb_Rem3_Step.Leave += new System.EventHandler(this.Tb_Rem3_Step_Leave);
            // 
            // Tb_Rem3_Min
            // 
            this.Tb_Rem3_Min.Location = new System.Drawing.Point(6, 32);
            this.Tb_Rem3_Min.Name = "Tb_Rem3_Min";
            this.Tb_Rem3_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_Min.TabIndex = 120;
            this.Tb_Rem3_Min.Enter += new System.EventHandler(this.Tb_Rem3_Min_Enter);
            this.Tb_Rem3_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Min_KeyDown);
            this.Tb_Rem3_Min.Leave += new System.EventHandler(this.Tb_Rem3_Min_Leave);
            // 
            // Tb_Rem3_Max
            // 
            this.Tb_Rem3_Max.Location = new System.Drawing.Point(162, 32);
            this.Tb_Rem3_Max.Name = "Tb_Rem3_Max";
            this.Tb_Rem3_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem3_Max.TabIndex = 121;
            this.Tb_Rem3_Max.Enter += new System.EventHandler(this.Tb_Rem3_Max_Enter);
            this.Tb_Rem3_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Max_KeyDown);
            this.Tb_Rem3_Max.Leave += new System.EventHandler(this.Tb_Rem3_Max_Leave);
            // 
            // Tb_Rem4_Step
            // 
            this.Tb_Rem4_Step.Location = new System.Drawing.Point(474, 6);
            this.Tb_Rem4_Step.Name = "Tb_Rem4_Step";
            this.Tb_Rem4_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_Step.TabIndex = 122;
            this.Tb_Rem4_Step.Enter += new System.EventHandler(this.Tb_Rem4_Step_Enter);
            this.Tb_Rem4_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Step_KeyDown);
            this.Tb_Rem4_Step.Leave += new System.EventHandler(this.Tb_Rem4_Step_Leave);
            // 
            // Tb_Rem4_Max
            // 
            this.Tb_Rem4_Max.Location = new System.Drawing.Point(6, 32);
            this.Tb_Rem4_Max.Name = "Tb_Rem4_Max";
            this.Tb_Rem4_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_Max.TabIndex = 123;
            this.Tb_Rem4_Max.Enter += new System.EventHandler(this.Tb_Rem4_Max_Enter);
            this.Tb_Rem4_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Max_KeyDown);
            this.Tb_Rem4_Max.Leave += new System.EventHandler(this.Tb_Rem4_Max_Leave);
            // 
            // Tb_Rem4_ShowPlace
            // 
            this.Tb_Rem4_ShowPlace.Location = new System.Drawing.Point(162, 32);
            this.Tb_Rem4_ShowPlace.Name = "Tb_Rem4_ShowPlace";
            this.Tb_Rem4_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_ShowPlace.TabIndex = 124;
            this.Tb_Rem4_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem4_ShowPlace_Enter);
            this.Tb_Rem4_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_ShowPlace_KeyDown);
            this.Tb_Rem4_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem4_ShowPlace_Leave);
            // 
            // Tb_Rem4_SetPlace
            // 
            this.Tb_Rem4_SetPlace.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem4_SetPlace.Name = "Tb_Rem4_SetPlace";
            this.Tb_Rem4_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem4_SetPlace.TabIndex = 125;
            this.Tb_Rem4_SetPlace.Enter += new System.EventHandler(this.Tb_Rem4_SetPlace_Enter);
            this.Tb_Rem4_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_SetPlace_KeyDown);
            this.Tb_Rem4_SetPlace.Leave += new System.EventHandler(this.Tb_Rem4_SetPlace_Leave);
            // 
            // display_V2_UserPattern1
            // 
            this.display_V2_UserPattern1.Location = new System.Drawing.Point(6, 6);
            this.display_V2_UserPattern1.Name = "display_V2_UserPattern1";
            this.display_V2_UserPattern1.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern1.TabIndex = 126;
            this.display_V2_UserPattern1.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern1_SymbolRegisterChange);
            // 
            // display_V2_UserPattern2
            // 
            this.display_V2_UserPattern2.Location = new System.Drawing.Point(162, 6);
            this.display_V2_UserPattern2.Name = "display_V2_UserPattern2";
            this.display_V2_UserPattern2.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern2.TabIndex = 127;
            this.display_V2_UserPattern2.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern2_SymbolRegisterChange);
            // 
            // display_V2_UserPattern3
            // 
            this.display_V2_UserPattern3.Location = new System.Drawing.Point(318, 6);
            this.display_V2_UserPattern3.Name = "display_V2_UserPattern3";
            this.display_V2_UserPattern3.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern3.TabIndex = 128;
            this.display_V2_UserPattern3.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern3_SymbolRegisterChange);
            // 
            // display_V2_UserPattern4
            // 
            this.display_V2_UserPattern4.Location = new System.Drawing.Point(474, 6);
            this.display_V2_UserPattern4.Name = "display_V2_UserPattern4";
            this.display_V2_UserPattern4.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern4.TabIndex = 129;
            this.display_V2_UserPattern4.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern4_SymbolRegisterChange);
            // 
            // display_V2_UserPattern5
            // 
            this.display_V2_UserPattern5.Location = new System.Drawing.Point(6, 92);
            this.display_V2_UserPattern5.Name = "display_V2_UserPattern5";
            this.display_V2_UserPattern5.Size = new System.Drawing.Size(150, 80);
            this.display_V2_UserPattern5.TabIndex = 130;
            this.display_V2_UserPattern5.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern5_SymbolRegisterChange);
            // 
            // Rb_TPG_Off
            // 
            this.Rb_TPG_Off.Location = new System.Drawing.Point(6, 32);
            this.Rb_TPG_Off.Name = "Rb_TPG_Off";
            this.Rb_TPG_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_TPG_Off.TabIndex = 131;
            this.Rb_TPG_Off.Text = "Rb_TPG_Off";
            this.Rb_TPG_Off.CheckedChanged += new System.EventHandler(this.Rb_TPG_Off_CheckedChanged);
            // 
            // Tb_TPG_MinTime
            // 
            this.Tb_TPG_MinTime.Location = new System.Drawing.Point(162, 32);
            this.Tb_TPG_MinTime.Name = "Tb_TPG_MinTime";
            this.Tb_TPG_MinTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_TPG_MinTime.TabIndex = 132;
            this.Tb_TPG_MinTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGMinTime_KeyDown);
            this.Tb_TPG_MinTime.Leave += new System.EventHandler(this.TbTPGMinTime_Leave);
            this.Tb_TPG_MinTime.Enter += new System.EventHandler(this.TbTPGMinTime_Enter);
            // 
            // Tb_TPG_MaxTime
            // 
            this.Tb_TPG_MaxTime.Location = new System.Drawing.Point(318, 32);
            this.Tb_TPG_MaxTime.Name = "Tb_TPG_MaxTime";
            this.Tb_TPG_MaxTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_TPG_MaxTime.TabIndex = 133;
            this.Tb_TPG_MaxTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGMaxTime_KeyDown);
            this.Tb_TPG_MaxTime.Leave += new System.EventHandler(this.TbTPGMaxTime_Leave);
            this.Tb_TPG_MaxTime.Enter += new System.EventHandler(this.TbTPGMaxTime_Enter);
            // 
            // Tb_TPG_TimeStep
            // 
            this.Tb_TPG_TimeStep.Location = new System.Drawing.Point(474, 32);
            this.Tb_TPG_TimeStep.Name = "Tb_TPG_TimeStep";
            this.Tb_TPG_TimeStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_TPG_TimeStep.TabIndex = 134;
            this.Tb_TPG_TimeStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTPGTimeStep_KeyDown);
            this.Tb_TPG_TimeStep.Leave += new System.EventHandler(this.TbTPGTimeStep_Leave);
            this.Tb_TPG_TimeStep.Enter += new System.EventHandler(this.TbTPGTimeStep_Enter);
            // 
            // Tb_TPG_TimeDecPlaces
            // 
            this.Tb_TPG_TimeDecPlaces.Location = new System.Drawing.Point(6, 58);
            this.Tb_TPG_TimeDecPlaces.Name = "Tb_TPG_TimeDecPlaces";
            this.Tb_TPG_TimeDecPlaces.Size = new System.Drawing.Size(150, 20);
            this.Tb_TPG_TimeDecPlaces.TabIndex = 135;
            this.Tb_TPG_TimeDecPlaces.Leave += new System.EventHandler(this.TbTPGTimeDecPlaces_Leave);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(318, 6);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 136;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(474, 6);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 137;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(6, 92);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 138;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(162, 92);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 139;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(318, 92);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 140;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(474, 92);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 141;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(6, 118);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 142;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(162, 118);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 143;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // Panel_PushButton
            // 
            this.Panel_PushButton.Location = new System.Drawing.Point(318, 118);
            this.Panel_PushButton.Name = "Panel_PushButton";
            this.Panel_PushButton.Size = new System.Drawing.Size(150, 80);
            this.Panel_PushButton.TabIndex = 144;
            // 
            // PanelLatchPUSH
            // 
            this.PanelLatchPUSH.Location = new System.Drawing.Point(474, 118);
            this.PanelLatchPUSH.Name = "PanelLatchPUSH";
            this.PanelLatchPUSH.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchPUSH.TabIndex = 145;
            // 
            // GbKnobSettings
            // 
            this.GbKnobSettings.Location = new System.Drawing.Point(6, 204);
            this.GbKnobSettings.Name = "GbKnobSettings";
            this.GbKnobSettings.Size = new System.Drawing.Size(150, 80);
            this.GbKnobSettings.TabIndex = 146;
            this.GbKnobSettings.Text = "GbKnobSettings";
            // 
            // Gb_Digital_Digitalinputs
            // 
            this.Gb_Digital_Digitalinputs.Location = new System.Drawing.Point(6, 6);
            this.Gb_Digital_Digitalinputs.Name = "Gb_Digital_Digitalinputs";
            this.Gb_Digital_Digitalinputs.Size = new System.Drawing.Size(150, 80);
            this.Gb_Digital_Digitalinputs.TabIndex = 147;
            this.Gb_Digital_Digitalinputs.Text = "Gb_Digital_Digitalinputs";
            // 
            // Gbox_Digital
            // 
            this.Gbox_Digital.Location = new System.Drawing.Point(318, 6);
            this.Gbox_Digital.Name = "Gbox_Digital";
            this.Gbox_Digital.Size = new System.Drawing.Size(150, 80);
            this.Gbox_Digital.TabIndex = 148;
            this.Gbox_Digital.Text = "Gbox_Digital";
            // 
            // GboxRTC
            // 
            this.GboxRTC.Location = new System.Drawing.Point(6, 92);
            this.GboxRTC.Name = "GboxRTC";
            this.GboxRTC.Size = new System.Drawing.Size(150, 80);
            this.GboxRTC.TabIndex = 149;
            this.GboxRTC.Text = "GboxRTC";
            // 
            // Gbox_TPO
            // 
            this.Gbox_TPO.Location = new System.Drawing.Point(162, 92);
            this.Gbox_TPO.Name = "Gbox_TPO";
            this.Gbox_TPO.Size = new System.Drawing.Size(150, 80);
            this.Gbox_TPO.TabIndex = 150;
            this.Gbox_TPO.Text = "Gbox_TPO";
            // 
            // GbHumidity
            // 
            this.GbHumidity.Location = new System.Drawing.Point(318, 92);
            this.GbHumidity.Name = "GbHumidity";
            this.GbHumidity.Size = new System.Drawing.Size(150, 80);
            this.GbHumidity.TabIndex = 151;
            this.GbHumidity.Text = "GbHumidity";
            // 
            // GboxRH
            // 
            this.GboxRH.Location = new System.Drawing.Point(474, 92);
            this.GboxRH.Name = "GboxRH";
            this.GboxRH.Size = new System.Drawing.Size(150, 80);
            this.GboxRH.TabIndex = 152;
            this.GboxRH.Text = "GboxRH";
            // 
            // Panel_DO1
            // 
            this.Panel_DO1.Location = new System.Drawing.Point(6, 178);
            this.Panel_DO1.Name = "Panel_DO1";
            this.Panel_DO1.Size = new System.Drawing.Size(150, 80);
            this.Panel_DO1.TabIndex = 153;
            // 
            // PanelDO1
            // 
            this.PanelDO1.Location = new System.Drawing.Point(162, 178);
            this.PanelDO1.Name = "PanelDO1";
            this.PanelDO1.Size = new System.Drawing.Size(150, 80);
            this.PanelDO1.TabIndex = 154;
            // 
            // Gb_Digital_DigitalOutputs
            // 
            this.Gb_Digital_DigitalOutputs.Location = new System.Drawing.Point(318, 178);
            this.Gb_Digital_DigitalOutputs.Name = "Gb_Digital_DigitalOutputs";
            this.Gb_Digital_DigitalOutputs.Size = new System.Drawing.Size(150, 80);
            this.Gb_Digital_DigitalOutputs.TabIndex = 155;
            this.Gb_Digital_DigitalOutputs.Text = "Gb_Digital_DigitalOutputs";
            // 
            // Panel_DO2
            // 
            this.Panel_DO2.Location = new System.Drawing.Point(474, 178);
            this.Panel_DO2.Name = "Panel_DO2";
            this.Panel_DO2.Size = new System.Drawing.Size(150, 80);
            this.Panel_DO2.TabIndex = 156;
            // 
            // PanelDO2
            // 
            this.PanelDO2.Location = new System.Drawing.Point(318, 264);
            this.PanelDO2.Name = "PanelDO2";
            this.PanelDO2.Size = new System.Drawing.Size(150, 80);
            this.PanelDO2.TabIndex = 157;
            // 
            // PanelLatchDI1
            // 
            this.PanelLatchDI1.Location = new System.Drawing.Point(474, 264);
            this.PanelLatchDI1.Name = "PanelLatchDI1";
            this.PanelLatchDI1.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchDI1.TabIndex = 158;
            // 
            // PanelLatchDI2
            // 
            this.PanelLatchDI2.Location = new System.Drawing.Point(6, 350);
            this.PanelLatchDI2.Name = "PanelLatchDI2";
            this.PanelLatchDI2.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchDI2.TabIndex = 159;
            // 
            // Panel_DI1
            // 
            this.Panel_DI1.Location = new System.Drawing.Point(162, 350);
            this.Panel_DI1.Name = "Panel_DI1";
            this.Panel_DI1.Size = new System.Drawing.Size(150, 80);
            this.Panel_DI1.TabIndex = 160;
            // 
            // Panel_DI2
            // 
            this.Panel_DI2.Location = new System.Drawing.Point(318, 350);
            this.Panel_DI2.Name = "Panel_DI2";
            this.Panel_DI2.Size = new System.Drawing.Size(150, 80);
            this.Panel_DI2.TabIndex = 161;
            // 
            // Panel_DO3
            // 
            this.Panel_DO3.Location = new System.Drawing.Point(318, 436);
            this.Panel_DO3.Name = "Panel_DO3";
            this.Panel_DO3.Size = new System.Drawing.Size(150, 80);
            this.Panel_DO3.TabIndex = 162;
            // 
            // Panel_CFFirmware
            // 
            this.Panel_CFFirmware.Location = new System.Drawing.Point(474, 436);
            this.Panel_CFFirmware.Name = "Panel_CFFirmware";
            this.Panel_CFFirmware.Size = new System.Drawing.Size(150, 80);
            this.Panel_CFFirmware.TabIndex = 163;
            // 
            // Panel_Address
            // 
            this.Panel_Address.Location = new System.Drawing.Point(6, 522);
            this.Panel_Address.Name = "Panel_Address";
            this.Panel_Address.Size = new System.Drawing.Size(150, 80);
            this.Panel_Address.TabIndex = 164;
            // 
            // Panel_NewAddress
            // 
            this.Panel_NewAddress.Location = new System.Drawing.Point(162, 522);
            this.Panel_NewAddress.Name = "Panel_NewAddress";
            this.Panel_NewAddress.Size = new System.Drawing.Size(150, 80);
            this.Panel_NewAddress.TabIndex = 165;
            // 
            // Panel_Baudrate
            // 
            this.Panel_Baudrate.Location = new System.Drawing.Point(318, 522);
            this.Panel_Baudrate.Name = "Panel_Baudrate";
            this.Panel_Baudrate.Size = new System.Drawing.Size(150, 80);
            this.Panel_Baudrate.TabIndex = 166;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(474, 522);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 167;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(6, 608);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 168;
            // 
            // Tb_Temperature_SetTemp
            // 
            this.Tb_Temperature_SetTemp.Location = new System.Drawing.Point(162, 6);
            this.Tb_Temperature_SetTemp.Name = "Tb_Temperature_SetTemp";
            this.Tb_Temperature_SetTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp.TabIndex = 169;
            // 
            // Tb_Temperature_SetDayTemp
            // 
            this.Tb_Temperature_SetDayTemp.Location = new System.Drawing.Point(474, 6);
            this.Tb_Temperature_SetDayTemp.Name = "Tb_Temperature_SetDayTemp";
            this.Tb_Temperature_SetDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayTemp.TabIndex = 170;
            // 
            // Tb_Temperature_SetNightTemp
            // 
            this.Tb_Temperature_SetNightTemp.Location = new System.Drawing.Point(162, 32);
            this.Tb_Temperature_SetNightTemp.Name = "Tb_Temperature_SetNightTemp";
            this.Tb_Temperature_SetNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightTemp.TabIndex = 171;
            // 
            // Tb_Temperature_DecShowPlace
            // 
            this.Tb_Temperature_DecShowPlace.Location = new System.Drawing.Point(474, 32);
            this.Tb_Temperature_DecShowPlace.Name = "Tb_Temperature_DecShowPlace";
            this.Tb_Temperature_DecShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_DecShowPlace.TabIndex = 172;
            // 
            // Tb_Temperature_DecSetPlace
            // 
            this.Tb_Temperature_DecSetPlace.Location = new System.Drawing.Point(162, 58);
            this.Tb_Temperature_DecSetPlace.Name = "Tb_Temperature_DecSetPlace";
            this.Tb_Temperature_DecSetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_DecSetPlace.TabIndex = 173;
            // 
            // Rb_TPG_Presence
            // 
            this.Rb_TPG_Presence.Location = new System.Drawing.Point(6, 6);
            this.Rb_TPG_Presence.Name = "Rb_TPG_Presence";
            this.Rb_TPG_Presence.Size = new System.Drawing.Size(150, 20);
            this.Rb_TPG_Presence.TabIndex = 174;
            this.Rb_TPG_Presence.Text = "Rb_TPG_Presence";
            // 
            // Rb_TPG_DayNight
            // 
            this.Rb_TPG_DayNight.Location = new System.Drawing.Point(162, 6);
            this.Rb_TPG_DayNight.Name = "Rb_TPG_DayNight";
            this.Rb_TPG_DayNight.Size = new System.Drawing.Size(150, 20);
            this.Rb_TPG_DayNight.TabIndex = 175;
            this.Rb_TPG_DayNight.Text = "Rb_TPG_DayNight";
            // 
            // Rb_TPG_Analog
            // 
            this.Rb_TPG_Analog.Location = new System.Drawing.Point(318, 6);
            this.Rb_TPG_Analog.Name = "Rb_TPG_Analog";
            this.Rb_TPG_Analog.Size = new System.Drawing.Size(150, 20);
            this.Rb_TPG_Analog.TabIndex = 176;
            this.Rb_TPG_Analog.Text = "Rb_TPG_Analog";
            // 
            // TPG_Step_Minutes
            // 
            this.TPG_Step_Minutes.Location = new System.Drawing.Point(474, 6);
            this.TPG_Step_Minutes.Name = "TPG_Step_Minutes";
            this.TPG_Step_Minutes.Size = new System.Drawing.Size(150, 20);
            this.TPG_Step_Minutes.TabIndex = 177;
            // 
            // display_Remote1
            // 
            this.display_Remote1.Location = new System.Drawing.Point(162, 32);
            this.display_Remote1.Name = "display_Remote1";
            this.display_Remote1.Size = new System.Drawing.Size(150, 80);
            this.display_Remote1.TabIndex = 178;
            // 
            // display_Remote2
            // 
            this.display_Remote2.Location = new System.Drawing.Point(318, 32);
            this.display_Remote2.Name = "display_Remote2";
            this.display_Remote2.Size = new System.Drawing.Size(150, 80);
            this.display_Remote2.TabIndex = 179;
            // 
            // display_Remote3
            // 
            this.display_Remote3.Location = new System.Drawing.Point(318, 32);
            this.display_Remote3.Name = "display_Remote3";
            this.display_Remote3.Size = new System.Drawing.Size(150, 80);
            this.display_Remote3.TabIndex = 180;
            // 
            // display_Remote4
            // 
            this.display_Remote4.Location = new System.Drawing.Point(318, 32);
            this.display_Remote4.Name = "display_Remote4";
            this.display_Remote4.Size = new System.Drawing.Size(150, 80);
            this.display_Remote4.TabIndex = 181;
            // 
            // Tb_Rem0_Value
            // 
            this.Tb_Rem0_Value.Location = new System.Drawing.Point(6, 264);
            this.Tb_Rem0_Value.Name = "Tb_Rem0_Value";
            this.Tb_Rem0_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_Value.TabIndex = 182;
            // 
            // display_Remote0
            // 
            this.display_Remote0.Location = new System.Drawing.Point(162, 264);
            this.display_Remote0.Name = "display_Remote0";
            this.display_Remote0.Size = new System.Drawing.Size(150, 80);
            this.display_Remote0.TabIndex = 183;
            // 
            // Tb_Rem0_Min
            // 
            this.Tb_Rem0_Min.Location = new System.Drawing.Point(474, 350);
            this.Tb_Rem0_Min.Name = "Tb_Rem0_Min";
            this.Tb_Rem0_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_Min.TabIndex = 184;
            // 
            // Tb_Rem0_Max
            // 
            this.Tb_Rem0_Max.Location = new System.Drawing.Point(6, 436);
            this.Tb_Rem0_Max.Name = "Tb_Rem0_Max";
            this.Tb_Rem0_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_Max.TabIndex = 185;
            // 
            // Tb_Rem0_Step
            // 
            this.Tb_Rem0_Step.Location = new System.Drawing.Point(162, 436);
            this.Tb_Rem0_Step.Name = "Tb_Rem0_Step";
            this.Tb_Rem0_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_Step.TabIndex = 186;
            // 
            // Cb_Modes_TPG
            // 
            this.Cb_Modes_TPG.Location = new System.Drawing.Point(474, 266);
            this.Cb_Modes_TPG.Name = "Cb_Modes_TPG";
            this.Cb_Modes_TPG.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_TPG.TabIndex = 187;
            // 
            // Cb_Modes_Time
            // 
            this.Cb_Modes_Time.Location = new System.Drawing.Point(6, 292);
            this.Cb_Modes_Time.Name = "Cb_Modes_Time";
            this.Cb_Modes_Time.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Time.TabIndex = 188;
            // 
            // CbModesUserPaternEnable
            // 
            this.CbModesUserPaternEnable.Location = new System.Drawing.Point(162, 292);
            this.CbModesUserPaternEnable.Name = "CbModesUserPaternEnable";
            this.CbModesUserPaternEnable.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPaternEnable.TabIndex = 189;
            // 
            // Cb_Modes_Temp
            // 
            this.Cb_Modes_Temp.Location = new System.Drawing.Point(318, 292);
            this.Cb_Modes_Temp.Name = "Cb_Modes_Temp";
            this.Cb_Modes_Temp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Temp.TabIndex = 190;
            // 
            // Cb_Modes_Humidity
            // 
            this.Cb_Modes_Humidity.Location = new System.Drawing.Point(6, 6);
            this.Cb_Modes_Humidity.Name = "Cb_Modes_Humidity";
            this.Cb_Modes_Humidity.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Humidity.TabIndex = 191;
            // 
            // Cb_Modes_DayTemp
            // 
            this.Cb_Modes_DayTemp.Location = new System.Drawing.Point(6, 32);
            this.Cb_Modes_DayTemp.Name = "Cb_Modes_DayTemp";
            this.Cb_Modes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_DayTemp.TabIndex = 192;
            // 
            // Cb_Modes_NightTemp
            // 
            this.Cb_Modes_NightTemp.Location = new System.Drawing.Point(162, 32);
            this.Cb_Modes_NightTemp.Name = "Cb_Modes_NightTemp";
            this.Cb_Modes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_NightTemp.TabIndex = 193;
            // 
            // Cb_Modes_OutsideTemp
            // 
            this.Cb_Modes_OutsideTemp.Location = new System.Drawing.Point(6, 58);
            this.Cb_Modes_OutsideTemp.Name = "Cb_Modes_OutsideTemp";
            this.Cb_Modes_OutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_OutsideTemp.TabIndex = 194;
            // 
            // Cb_Modes_DHWTemp
            // 
            this.Cb_Modes_DHWTemp.Location = new System.Drawing.Point(162, 58);
            this.Cb_Modes_DHWTemp.Name = "Cb_Modes_DHWTemp";
            this.Cb_Modes_DHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_DHWTemp.TabIndex = 195;
            // 
            // CbModesFan
            // 
            this.CbModesFan.Location = new System.Drawing.Point(474, 58);
            this.CbModesFan.Name = "CbModesFan";
            this.CbModesFan.Size = new System.Drawing.Size(150, 20);
            this.CbModesFan.TabIndex = 196;
            // 
            // Cb_Modes_HeatingCurve
            // 
            this.Cb_Modes_HeatingCurve.Location = new System.Drawing.Point(6, 84);
            this.Cb_Modes_HeatingCurve.Name = "Cb_Modes_HeatingCurve";
            this.Cb_Modes_HeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_HeatingCurve.TabIndex = 197;
            // 
            // CbModesPresencemode
            // 
            this.CbModesPresencemode.Location = new System.Drawing.Point(318, 84);
            this.CbModesPresencemode.Name = "CbModesPresencemode";
            this.CbModesPresencemode.Size = new System.Drawing.Size(150, 20);
            this.CbModesPresencemode.TabIndex = 198;
            // 
            // CbModesDaynightmode
            // 
            this.CbModesDaynightmode.Location = new System.Drawing.Point(6, 110);
            this.CbModesDaynightmode.Name = "CbModesDaynightmode";
            this.CbModesDaynightmode.Size = new System.Drawing.Size(150, 20);
            this.CbModesDaynightmode.TabIndex = 199;
            // 
            // CbModesHeatcoolmode
            // 
            this.CbModesHeatcoolmode.Location = new System.Drawing.Point(162, 110);
            this.CbModesHeatcoolmode.Name = "CbModesHeatcoolmode";
            this.CbModesHeatcoolmode.Size = new System.Drawing.Size(150, 20);
            this.CbModesHeatcoolmode.TabIndex = 200;
            // 
            // Cb_Modes_Remote0
            // 
            this.Cb_Modes_Remote0.Location = new System.Drawing.Point(318, 110);
            this.Cb_Modes_Remote0.Name = "Cb_Modes_Remote0";
            this.Cb_Modes_Remote0.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote0.TabIndex = 201;
            // 
            // Cb_Modes_Remote1
            // 
            this.Cb_Modes_Remote1.Location = new System.Drawing.Point(6, 136);
            this.Cb_Modes_Remote1.Name = "Cb_Modes_Remote1";
            this.Cb_Modes_Remote1.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote1.TabIndex = 202;
            // 
            // Cb_Modes_Remote2
            // 
            this.Cb_Modes_Remote2.Location = new System.Drawing.Point(162, 136);
            this.Cb_Modes_Remote2.Name = "Cb_Modes_Remote2";
            this.Cb_Modes_Remote2.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote2.TabIndex = 203;
            // 
            // Cb_Modes_Remote3
            // 
            this.Cb_Modes_Remote3.Location = new System.Drawing.Point(474, 136);
            this.Cb_Modes_Remote3.Name = "Cb_Modes_Remote3";
            this.Cb_Modes_Remote3.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote3.TabIndex = 204;
            // 
            // Cb_Modes_Remote4
            // 
            this.Cb_Modes_Remote4.Location = new System.Drawing.Point(162, 162);
            this.Cb_Modes_Remote4.Name = "Cb_Modes_Remote4";
            this.Cb_Modes_Remote4.Size = new System.Drawing.Size(150, 20);
            this.Cb_Modes_Remote4.TabIndex = 205;
            // 
            // ChbModesPresenceComfort
            // 
            this.ChbModesPresenceComfort.Location = new System.Drawing.Point(6, 188);
            this.ChbModesPresenceComfort.Name = "ChbModesPresenceComfort";
            this.ChbModesPresenceComfort.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceComfort.TabIndex = 206;
            this.ChbModesPresenceComfort.Text = "ChbModesPresenceComfort";
            // 
            // ChbModesPresenceStandby
            // 
            this.ChbModesPresenceStandby.Location = new System.Drawing.Point(318, 188);
            this.ChbModesPresenceStandby.Name = "ChbModesPresenceStandby";
            this.ChbModesPresenceStandby.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceStandby.TabIndex = 207;
            this.ChbModesPresenceStandby.Text = "ChbModesPresenceStandby";
            // 
            // ChbModesPresenceOff
            // 
            this.ChbModesPresenceOff.Location = new System.Drawing.Point(162, 214);
            this.ChbModesPresenceOff.Name = "ChbModesPresenceOff";
            this.ChbModesPresenceOff.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceOff.TabIndex = 208;
            this.ChbModesPresenceOff.Text = "ChbModesPresenceOff";
            // 
            // ChbModesPresenceParty
            // 
            this.ChbModesPresenceParty.Location = new System.Drawing.Point(474, 214);
            this.ChbModesPresenceParty.Name = "ChbModesPresenceParty";
            this.ChbModesPresenceParty.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceParty.TabIndex = 209;
            this.ChbModesPresenceParty.Text = "ChbModesPresenceParty";
            // 
            // ChbModesPresenceAuto
            // 
            this.ChbModesPresenceAuto.Location = new System.Drawing.Point(318, 240);
            this.ChbModesPresenceAuto.Name = "ChbModesPresenceAuto";
            this.ChbModesPresenceAuto.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceAuto.TabIndex = 210;
            this.ChbModesPresenceAuto.Text = "ChbModesPresenceAuto";
            // 
            // ChbModesPresenceVacation
            // 
            this.ChbModesPresenceVacation.Location = new System.Drawing.Point(6, 266);
            this.ChbModesPresenceVacation.Name = "ChbModesPresenceVacation";
            this.ChbModesPresenceVacation.Size = new System.Drawing.Size(150, 20);
            this.ChbModesPresenceVacation.TabIndex = 211;
            this.ChbModesPresenceVacation.Text = "ChbModesPresenceVacation";
            // 
            // Rb_Modes_DayNight_DayAuto
            // 
            this.Rb_Modes_DayNight_DayAuto.Location = new System.Drawing.Point(318, 45);
            this.Rb_Modes_DayNight_DayAuto.Name = "Rb_Modes_DayNight_DayAuto";
            this.Rb_Modes_DayNight_DayAuto.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_DayAuto.TabIndex = 212;
            this.Rb_Modes_DayNight_DayAuto.Text = "Rb_Modes_DayNight_DayAuto";
            // 
            // ChB_Modes_DayNight_DayAuto
            // 
            this.ChB_Modes_DayNight_DayAuto.Location = new System.Drawing.Point(162, 6);
            this.ChB_Modes_DayNight_DayAuto.Name = "ChB_Modes_DayNight_DayAuto";
            this.ChB_Modes_DayNight_DayAuto.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_DayAuto.TabIndex = 213;
            this.ChB_Modes_DayNight_DayAuto.Text = "ChB_Modes_DayNight_DayAuto";
            // 
            // Rb_Modes_DayNight_Nightauto
            // 
            this.Rb_Modes_DayNight_Nightauto.Location = new System.Drawing.Point(6, 19);
            this.Rb_Modes_DayNight_Nightauto.Name = "Rb_Modes_DayNight_Nightauto";
            this.Rb_Modes_DayNight_Nightauto.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_Nightauto.TabIndex = 214;
            this.Rb_Modes_DayNight_Nightauto.Text = "Rb_Modes_DayNight_Nightauto";
            // 
            // ChB_Modes_DayNight_Nightauto
            // 
            this.ChB_Modes_DayNight_Nightauto.Location = new System.Drawing.Point(318, 32);
            this.ChB_Modes_DayNight_Nightauto.Name = "ChB_Modes_DayNight_Nightauto";
            this.ChB_Modes_DayNight_Nightauto.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_Nightauto.TabIndex = 215;
            this.ChB_Modes_DayNight_Nightauto.Text = "ChB_Modes_DayNight_Nightauto";
            // 
            // Rb_Modes_DayNight_DayManual
            // 
            this.Rb_Modes_DayNight_DayManual.Location = new System.Drawing.Point(162, 19);
            this.Rb_Modes_DayNight_DayManual.Name = "Rb_Modes_DayNight_DayManual";
            this.Rb_Modes_DayNight_DayManual.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_DayManual.TabIndex = 216;
            this.Rb_Modes_DayNight_DayManual.Text = "Rb_Modes_DayNight_DayManual";
            // 
            // ChB_Modes_DayNight_DayManual
            // 
            this.ChB_Modes_DayNight_DayManual.Location = new System.Drawing.Point(318, 58);
            this.ChB_Modes_DayNight_DayManual.Name = "ChB_Modes_DayNight_DayManual";
            this.ChB_Modes_DayNight_DayManual.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_DayManual.TabIndex = 217;
            this.ChB_Modes_DayNight_DayManual.Text = "ChB_Modes_DayNight_DayManual";
            // 
            // Rb_Modes_DayNight_NightManual
            // 
            this.Rb_Modes_DayNight_NightManual.Location = new System.Drawing.Point(318, 19);
            this.Rb_Modes_DayNight_NightManual.Name = "Rb_Modes_DayNight_NightManual";
            this.Rb_Modes_DayNight_NightManual.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_NightManual.TabIndex = 218;
            this.Rb_Modes_DayNight_NightManual.Text = "Rb_Modes_DayNight_NightManual";
            // 
            // ChB_Modes_DayNight_NightManual
            // 
            this.ChB_Modes_DayNight_NightManual.Location = new System.Drawing.Point(162, 84);
            this.ChB_Modes_DayNight_NightManual.Name = "ChB_Modes_DayNight_NightManual";
            this.ChB_Modes_DayNight_NightManual.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_NightManual.TabIndex = 219;
            this.ChB_Modes_DayNight_NightManual.Text = "ChB_Modes_DayNight_NightManual";
            // 
            // ChB_Modes_DayNight_Off
            // 
            this.ChB_Modes_DayNight_Off.Location = new System.Drawing.Point(474, 84);
            this.ChB_Modes_DayNight_Off.Name = "ChB_Modes_DayNight_Off";
            this.ChB_Modes_DayNight_Off.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_Off.TabIndex = 220;
            this.ChB_Modes_DayNight_Off.Text = "ChB_Modes_DayNight_Off";
            // 
            // Rb_Modes_DayNight_Off
            // 
            this.Rb_Modes_DayNight_Off.Location = new System.Drawing.Point(474, 19);
            this.Rb_Modes_DayNight_Off.Name = "Rb_Modes_DayNight_Off";
            this.Rb_Modes_DayNight_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_Off.TabIndex = 221;
            this.Rb_Modes_DayNight_Off.Text = "Rb_Modes_DayNight_Off";
            // 
            // Rb_Modes_DayNight_Automode
            // 
            this.Rb_Modes_DayNight_Automode.Location = new System.Drawing.Point(6, 45);
            this.Rb_Modes_DayNight_Automode.Name = "Rb_Modes_DayNight_Automode";
            this.Rb_Modes_DayNight_Automode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_Automode.TabIndex = 222;
            this.Rb_Modes_DayNight_Automode.Text = "Rb_Modes_DayNight_Automode";
            // 
            // ChB_Modes_DayNight_Automode
            // 
            this.ChB_Modes_DayNight_Automode.Location = new System.Drawing.Point(474, 110);
            this.ChB_Modes_DayNight_Automode.Name = "ChB_Modes_DayNight_Automode";
            this.ChB_Modes_DayNight_Automode.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_Automode.TabIndex = 223;
            this.ChB_Modes_DayNight_Automode.Text = "ChB_Modes_DayNight_Automode";
            // 
            // Rb_Modes_DayNight_Holiday
            // 
            this.Rb_Modes_DayNight_Holiday.Location = new System.Drawing.Point(162, 45);
            this.Rb_Modes_DayNight_Holiday.Name = "Rb_Modes_DayNight_Holiday";
            this.Rb_Modes_DayNight_Holiday.Size = new System.Drawing.Size(150, 20);
            this.Rb_Modes_DayNight_Holiday.TabIndex = 224;
            this.Rb_Modes_DayNight_Holiday.Text = "Rb_Modes_DayNight_Holiday";
            // 
            // ChB_Modes_DayNight_Holiday
            // 
            this.ChB_Modes_DayNight_Holiday.Location = new System.Drawing.Point(318, 136);
            this.ChB_Modes_DayNight_Holiday.Name = "ChB_Modes_DayNight_Holiday";
            this.ChB_Modes_DayNight_Holiday.Size = new System.Drawing.Size(150, 20);
            this.ChB_Modes_DayNight_Holiday.TabIndex = 225;
            this.ChB_Modes_DayNight_Holiday.Text = "ChB_Modes_DayNight_Holiday";
            // 
            // ChbModesFanAuto
            // 
            this.ChbModesFanAuto.Location = new System.Drawing.Point(6, 162);
            this.ChbModesFanAuto.Name = "ChbModesFanAuto";
            this.ChbModesFanAuto.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanAuto.TabIndex = 226;
            this.ChbModesFanAuto.Text = "ChbModesFanAuto";
            // 
            // ChbModesFanOff
            // 
            this.ChbModesFanOff.Location = new System.Drawing.Point(318, 162);
            this.ChbModesFanOff.Name = "ChbModesFanOff";
            this.ChbModesFanOff.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanOff.TabIndex = 227;
            this.ChbModesFanOff.Text = "ChbModesFanOff";
            // 
            // ChbModesFanMan1
            // 
            this.ChbModesFanMan1.Location = new System.Drawing.Point(474, 162);
            this.ChbModesFanMan1.Name = "ChbModesFanMan1";
            this.ChbModesFanMan1.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanMan1.TabIndex = 228;
            this.ChbModesFanMan1.Text = "ChbModesFanMan1";
            // 
            // ChbModesFanMan2
            // 
            this.ChbModesFanMan2.Location = new System.Drawing.Point(162, 188);
            this.ChbModesFanMan2.Name = "ChbModesFanMan2";
            this.ChbModesFanMan2.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanMan2.TabIndex = 229;
            this.ChbModesFanMan2.Text = "ChbModesFanMan2";
            // 
            // ChbModesFanMan3
            // 
            this.ChbModesFanMan3.Location = new System.Drawing.Point(6, 214);
            this.ChbModesFanMan3.Name = "ChbModesFanMan3";
            this.ChbModesFanMan3.Size = new System.Drawing.Size(150, 20);
            this.ChbModesFanMan3.TabIndex = 230;
            this.ChbModesFanMan3.Text = "ChbModesFanMan3";
            // 
            // ChbModesHeatCoolOff
            // 
            this.ChbModesHeatCoolOff.Location = new System.Drawing.Point(318, 214);
            this.ChbModesHeatCoolOff.Name = "ChbModesHeatCoolOff";
            this.ChbModesHeatCoolOff.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolOff.TabIndex = 231;
            this.ChbModesHeatCoolOff.Text = "ChbModesHeatCoolOff";
            // 
            // ChbModesHeatCoolHeatonly
            // 
            this.ChbModesHeatCoolHeatonly.Location = new System.Drawing.Point(162, 240);
            this.ChbModesHeatCoolHeatonly.Name = "ChbModesHeatCoolHeatonly";
            this.ChbModesHeatCoolHeatonly.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolHeatonly.TabIndex = 232;
            this.ChbModesHeatCoolHeatonly.Text = "ChbModesHeatCoolHeatonly";
            // 
            // ChbModesHeatCoolCoolonly
            // 
            this.ChbModesHeatCoolCoolonly.Location = new System.Drawing.Point(474, 240);
            this.ChbModesHeatCoolCoolonly.Name = "ChbModesHeatCoolCoolonly";
            this.ChbModesHeatCoolCoolonly.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolCoolonly.TabIndex = 233;
            this.ChbModesHeatCoolCoolonly.Text = "ChbModesHeatCoolCoolonly";
            // 
            // ChbModesHeatCoolFanonly
            // 
            this.ChbModesHeatCoolFanonly.Location = new System.Drawing.Point(318, 266);
            this.ChbModesHeatCoolFanonly.Name = "ChbModesHeatCoolFanonly";
            this.ChbModesHeatCoolFanonly.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolFanonly.TabIndex = 234;
            this.ChbModesHeatCoolFanonly.Text = "ChbModesHeatCoolFanonly";
            // 
            // ChbModesHeatCoolAuto
            // 
            this.ChbModesHeatCoolAuto.Location = new System.Drawing.Point(318, 6);
            this.ChbModesHeatCoolAuto.Name = "ChbModesHeatCoolAuto";
            this.ChbModesHeatCoolAuto.Size = new System.Drawing.Size(150, 20);
            this.ChbModesHeatCoolAuto.TabIndex = 235;
            this.ChbModesHeatCoolAuto.Text = "ChbModesHeatCoolAuto";
            // 
            // RbModesPresenceSetComfort
            // 
            this.RbModesPresenceSetComfort.Location = new System.Drawing.Point(6, 19);
            this.RbModesPresenceSetComfort.Name = "RbModesPresenceSetComfort";
            this.RbModesPresenceSetComfort.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetComfort.TabIndex = 236;
            this.RbModesPresenceSetComfort.Text = "RbModesPresenceSetComfort";
            // 
            // RbModesPresenceSetStandby
            // 
            this.RbModesPresenceSetStandby.Location = new System.Drawing.Point(162, 19);
            this.RbModesPresenceSetStandby.Name = "RbModesPresenceSetStandby";
            this.RbModesPresenceSetStandby.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetStandby.TabIndex = 237;
            this.RbModesPresenceSetStandby.Text = "RbModesPresenceSetStandby";
            // 
            // RbModesPresenceSetOff
            // 
            this.RbModesPresenceSetOff.Location = new System.Drawing.Point(318, 19);
            this.RbModesPresenceSetOff.Name = "RbModesPresenceSetOff";
            this.RbModesPresenceSetOff.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetOff.TabIndex = 238;
            this.RbModesPresenceSetOff.Text = "RbModesPresenceSetOff";
            // 
            // RbModesPresenceSetParty
            // 
            this.RbModesPresenceSetParty.Location = new System.Drawing.Point(474, 19);
            this.RbModesPresenceSetParty.Name = "RbModesPresenceSetParty";
            this.RbModesPresenceSetParty.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetParty.TabIndex = 239;
            this.RbModesPresenceSetParty.Text = "RbModesPresenceSetParty";
            // 
            // RbModesPresenceSetAuto
            // 
            this.RbModesPresenceSetAuto.Location = new System.Drawing.Point(6, 45);
            this.RbModesPresenceSetAuto.Name = "RbModesPresenceSetAuto";
            this.RbModesPresenceSetAuto.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetAuto.TabIndex = 240;
            this.RbModesPresenceSetAuto.Text = "RbModesPresenceSetAuto";
            // 
            // RbModesPresenceSetVacation
            // 
            this.RbModesPresenceSetVacation.Location = new System.Drawing.Point(162, 45);
            this.RbModesPresenceSetVacation.Name = "RbModesPresenceSetVacation";
            this.RbModesPresenceSetVacation.Size = new System.Drawing.Size(150, 20);
            this.RbModesPresenceSetVacation.TabIndex = 241;
            this.RbModesPresenceSetVacation.Text = "RbModesPresenceSetVacation";
            // 
            // RbModesFanSetAuto
            // 
            this.RbModesFanSetAuto.Location = new System.Drawing.Point(6, 19);
            this.RbModesFanSetAuto.Name = "RbModesFanSetAuto";
            this.RbModesFanSetAuto.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetAuto.TabIndex = 242;
            this.RbModesFanSetAuto.Text = "RbModesFanSetAuto";
            // 
            // RbModesFanSetOff
            // 
            this.RbModesFanSetOff.Location = new System.Drawing.Point(162, 19);
            this.RbModesFanSetOff.Name = "RbModesFanSetOff";
            this.RbModesFanSetOff.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetOff.TabIndex = 243;
            this.RbModesFanSetOff.Text = "RbModesFanSetOff";
            // 
            // RbModesFanSetMan1
            // 
            this.RbModesFanSetMan1.Location = new System.Drawing.Point(318, 19);
            this.RbModesFanSetMan1.Name = "RbModesFanSetMan1";
            this.RbModesFanSetMan1.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetMan1.TabIndex = 244;
            this.RbModesFanSetMan1.Text = "RbModesFanSetMan1";
            // 
            // RbModesFanSetMan2
            // 
            this.RbModesFanSetMan2.Location = new System.Drawing.Point(474, 19);
            this.RbModesFanSetMan2.Name = "RbModesFanSetMan2";
            this.RbModesFanSetMan2.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetMan2.TabIndex = 245;
            this.RbModesFanSetMan2.Text = "RbModesFanSetMan2";
            // 
            // RbModesFanSetMan3
            // 
            this.RbModesFanSetMan3.Location = new System.Drawing.Point(6, 45);
            this.RbModesFanSetMan3.Name = "RbModesFanSetMan3";
            this.RbModesFanSetMan3.Size = new System.Drawing.Size(150, 20);
            this.RbModesFanSetMan3.TabIndex = 246;
            this.RbModesFanSetMan3.Text = "RbModesFanSetMan3";
            // 
            // RbModesHeatCoolSetOff
            // 
            this.RbModesHeatCoolSetOff.Location = new System.Drawing.Point(6, 19);
            this.RbModesHeatCoolSetOff.Name = "RbModesHeatCoolSetOff";
            this.RbModesHeatCoolSetOff.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetOff.TabIndex = 247;
            this.RbModesHeatCoolSetOff.Text = "RbModesHeatCoolSetOff";
            // 
            // RbModesHeatCoolSetHeatonly
            // 
            this.RbModesHeatCoolSetHeatonly.Location = new System.Drawing.Point(162, 19);
            this.RbModesHeatCoolSetHeatonly.Name = "RbModesHeatCoolSetHeatonly";
            this.RbModesHeatCoolSetHeatonly.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetHeatonly.TabIndex = 248;
            this.RbModesHeatCoolSetHeatonly.Text = "RbModesHeatCoolSetHeatonly";
            // 
            // RbModesHeatCoolSetCoolonly
            // 
            this.RbModesHeatCoolSetCoolonly.Location = new System.Drawing.Point(318, 19);
            this.RbModesHeatCoolSetCoolonly.Name = "RbModesHeatCoolSetCoolonly";
            this.RbModesHeatCoolSetCoolonly.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetCoolonly.TabIndex = 249;
            this.RbModesHeatCoolSetCoolonly.Text = "RbModesHeatCoolSetCoolonly";
            // 
            // RbModesHeatCoolSetFanonly
            // 
            this.RbModesHeatCoolSetFanonly.Location = new System.Drawing.Point(474, 19);
            this.RbModesHeatCoolSetFanonly.Name = "RbModesHeatCoolSetFanonly";
            this.RbModesHeatCoolSetFanonly.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetFanonly.TabIndex = 250;
            this.RbModesHeatCoolSetFanonly.Text = "RbModesHeatCoolSetFanonly";
            // 
            // RbModesHeatCoolSetAuto
            // 
            this.RbModesHeatCoolSetAuto.Location = new System.Drawing.Point(6, 45);
            this.RbModesHeatCoolSetAuto.Name = "RbModesHeatCoolSetAuto";
            this.RbModesHeatCoolSetAuto.Size = new System.Drawing.Size(150, 20);
            this.RbModesHeatCoolSetAuto.TabIndex = 251;
            this.RbModesHeatCoolSetAuto.Text = "RbModesHeatCoolSetAuto";
            // 
            // CbModesUserPatern1
            // 
            this.CbModesUserPatern1.Location = new System.Drawing.Point(474, 188);
            this.CbModesUserPatern1.Name = "CbModesUserPatern1";
            this.CbModesUserPatern1.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern1.TabIndex = 252;
            this.CbModesUserPatern1.Text = "CbModesUserPatern1";
            // 
            // RbModesUserPaternSet1
            // 
            this.RbModesUserPaternSet1.Location = new System.Drawing.Point(474, 19);
            this.RbModesUserPaternSet1.Name = "RbModesUserPaternSet1";
            this.RbModesUserPaternSet1.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet1.TabIndex = 253;
            this.RbModesUserPaternSet1.Text = "RbModesUserPaternSet1";
            // 
            // CbModesUserPatern2
            // 
            this.CbModesUserPatern2.Location = new System.Drawing.Point(6, 240);
            this.CbModesUserPatern2.Name = "CbModesUserPatern2";
            this.CbModesUserPatern2.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern2.TabIndex = 254;
            this.CbModesUserPatern2.Text = "CbModesUserPatern2";
            // 
            // RbModesUserPaternSet2
            // 
            this.RbModesUserPaternSet2.Location = new System.Drawing.Point(6, 45);
            this.RbModesUserPaternSet2.Name = "RbModesUserPaternSet2";
            this.RbModesUserPaternSet2.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet2.TabIndex = 255;
            this.RbModesUserPaternSet2.Text = "RbModesUserPaternSet2";
            // 
            // CbModesUserPatern3
            // 
            this.CbModesUserPatern3.Location = new System.Drawing.Point(162, 266);
            this.CbModesUserPatern3.Name = "CbModesUserPatern3";
            this.CbModesUserPatern3.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern3.TabIndex = 256;
            this.CbModesUserPatern3.Text = "CbModesUserPatern3";
            // 
            // RbModesUserPaternSet3
            // 
            this.RbModesUserPaternSet3.Location = new System.Drawing.Point(6, 19);
            this.RbModesUserPaternSet3.Name = "RbModesUserPaternSet3";
            this.RbModesUserPaternSet3.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet3.TabIndex = 257;
            this.RbModesUserPaternSet3.Text = "RbModesUserPaternSet3";
            // 
            // CbModesUserPatern4
            // 
            this.CbModesUserPatern4.Location = new System.Drawing.Point(474, 6);
            this.CbModesUserPatern4.Name = "CbModesUserPatern4";
            this.CbModesUserPatern4.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern4.TabIndex = 258;
            this.CbModesUserPatern4.Text = "CbModesUserPatern4";
            // 
            // RbModesUserPaternSet4
            // 
            this.RbModesUserPaternSet4.Location = new System.Drawing.Point(162, 19);
            this.RbModesUserPaternSet4.Name = "RbModesUserPaternSet4";
            this.RbModesUserPaternSet4.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet4.TabIndex = 259;
            this.RbModesUserPaternSet4.Text = "RbModesUserPaternSet4";
            // 
            // CbModesUserPatern5
            // 
            this.CbModesUserPatern5.Location = new System.Drawing.Point(474, 32);
            this.CbModesUserPatern5.Name = "CbModesUserPatern5";
            this.CbModesUserPatern5.Size = new System.Drawing.Size(150, 20);
            this.CbModesUserPatern5.TabIndex = 260;
            this.CbModesUserPatern5.Text = "CbModesUserPatern5";
            // 
            // RbModesUserPaternSet5
            // 
            this.RbModesUserPaternSet5.Location = new System.Drawing.Point(318, 19);
            this.RbModesUserPaternSet5.Name = "RbModesUserPaternSet5";
            this.RbModesUserPaternSet5.Size = new System.Drawing.Size(150, 20);
            this.RbModesUserPaternSet5.TabIndex = 261;
            this.RbModesUserPaternSet5.Text = "RbModesUserPaternSet5";
            // 
            // Display_Display
            // 
            this.Display_Display.Location = new System.Drawing.Point(6, 6);
            this.Display_Display.Name = "Display_Display";
            this.Display_Display.Size = new System.Drawing.Size(150, 80);
            this.Display_Display.TabIndex = 262;
            // 
            // Display_Remote
            // 
            this.Display_Remote.Location = new System.Drawing.Point(162, 6);
            this.Display_Remote.Name = "Display_Remote";
            this.Display_Remote.Size = new System.Drawing.Size(150, 80);
            this.Display_Remote.TabIndex = 263;
            // 
            // Cb_Settings_MBReceive_AnswerDelay
            // 
            this.Cb_Settings_MBReceive_AnswerDelay.Location = new System.Drawing.Point(162, 84);
            this.Cb_Settings_MBReceive_AnswerDelay.Name = "Cb_Settings_MBReceive_AnswerDelay";
            this.Cb_Settings_MBReceive_AnswerDelay.Size = new System.Drawing.Size(150, 20);
            this.Cb_Settings_MBReceive_AnswerDelay.TabIndex = 264;
            // 
            // Cb_Settings_MBReceive_Timeout
            // 
            this.Cb_Settings_MBReceive_Timeout.Location = new System.Drawing.Point(6, 110);
            this.Cb_Settings_MBReceive_Timeout.Name = "Cb_Settings_MBReceive_Timeout";
            this.Cb_Settings_MBReceive_Timeout.Size = new System.Drawing.Size(150, 20);
            this.Cb_Settings_MBReceive_Timeout.TabIndex = 265;
            // 
            // Rb_Settings_QuickEditMode_None
            // 
            this.Rb_Settings_QuickEditMode_None.Location = new System.Drawing.Point(6, 19);
            this.Rb_Settings_QuickEditMode_None.Name = "Rb_Settings_QuickEditMode_None";
            this.Rb_Settings_QuickEditMode_None.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_None.TabIndex = 266;
            this.Rb_Settings_QuickEditMode_None.Text = "Rb_Settings_QuickEditMode_None";
            this.Rb_Settings_QuickEditMode_None.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_None_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_PresenceMode
            // 
            this.Rb_Settings_QuickEditMode_PresenceMode.Location = new System.Drawing.Point(162, 19);
            this.Rb_Settings_QuickEditMode_PresenceMode.Name = "Rb_Settings_QuickEditMode_PresenceMode";
            this.Rb_Settings_QuickEditMode_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_PresenceMode.TabIndex = 267;
            this.Rb_Settings_QuickEditMode_PresenceMode.Text = "Rb_Settings_QuickEditMode_PresenceMode";
            this.Rb_Settings_QuickEditMode_PresenceMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_DayNIghtMode
            // 
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Location = new System.Drawing.Point(318, 19);
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Name = "Rb_Settings_QuickEditMode_DayNIghtMode";
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_DayNIghtMode.TabIndex = 268;
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Text = "Rb_Settings_QuickEditMode_DayNIghtMode";
            this.Rb_Settings_QuickEditMode_DayNIghtMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_Fan
            // 
            this.Rb_Settings_QuickEditMode_Fan.Location = new System.Drawing.Point(474, 19);
            this.Rb_Settings_QuickEditMode_Fan.Name = "Rb_Settings_QuickEditMode_Fan";
            this.Rb_Settings_QuickEditMode_Fan.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_Fan.TabIndex = 269;
            this.Rb_Settings_QuickEditMode_Fan.Text = "Rb_Settings_QuickEditMode_Fan";
            this.Rb_Settings_QuickEditMode_Fan.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_Fan_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_HeatCoolMode
            // 
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Location = new System.Drawing.Point(6, 45);
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Name = "Rb_Settings_QuickEditMode_HeatCoolMode";
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_HeatCoolMode.TabIndex = 270;
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Text = "Rb_Settings_QuickEditMode_HeatCoolMode";
            this.Rb_Settings_QuickEditMode_HeatCoolMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_ChangeShowMode
            // 
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Location = new System.Drawing.Point(162, 45);
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Name = "Rb_Settings_QuickEditMode_ChangeShowMode";
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_ChangeShowMode.TabIndex = 271;
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Text = "Rb_Settings_QuickEditMode_ChangeShowMode";
            this.Rb_Settings_QuickEditMode_ChangeShowMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_UserPatternMode
            // 
            this.Rb_Settings_QuickEditMode_UserPatternMode.Location = new System.Drawing.Point(318, 45);
            this.Rb_Settings_QuickEditMode_UserPatternMode.Name = "Rb_Settings_QuickEditMode_UserPatternMode";
            this.Rb_Settings_QuickEditMode_UserPatternMode.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_QuickEditMode_UserPatternMode.TabIndex = 272;
            this.Rb_Settings_QuickEditMode_UserPatternMode.Text = "Rb_Settings_QuickEditMode_UserPatternMode";
            this.Rb_Settings_QuickEditMode_UserPatternMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Temp
            // 
            this.Rb_Settings_InstantEdit_Temp.Location = new System.Drawing.Point(318, 45);
            this.Rb_Settings_InstantEdit_Temp.Name = "Rb_Settings_InstantEdit_Temp";
            this.Rb_Settings_InstantEdit_Temp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Temp.TabIndex = 273;
            this.Rb_Settings_InstantEdit_Temp.Text = "Rb_Settings_InstantEdit_Temp";
            // 
            // Rb_Settings_InstantEdit_Humidity
            // 
            this.Rb_Settings_InstantEdit_Humidity.Location = new System.Drawing.Point(474, 45);
            this.Rb_Settings_InstantEdit_Humidity.Name = "Rb_Settings_InstantEdit_Humidity";
            this.Rb_Settings_InstantEdit_Humidity.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Humidity.TabIndex = 274;
            this.Rb_Settings_InstantEdit_Humidity.Text = "Rb_Settings_InstantEdit_Humidity";
            // 
            // Rb_Settings_InstantEdit_DayTemp
            // 
            this.Rb_Settings_InstantEdit_DayTemp.Location = new System.Drawing.Point(6, 71);
            this.Rb_Settings_InstantEdit_DayTemp.Name = "Rb_Settings_InstantEdit_DayTemp";
            this.Rb_Settings_InstantEdit_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_DayTemp.TabIndex = 275;
            this.Rb_Settings_InstantEdit_DayTemp.Text = "Rb_Settings_InstantEdit_DayTemp";
            // 
            // Rb_Settings_InstantEdit_NightTemp
            // 
            this.Rb_Settings_InstantEdit_NightTemp.Location = new System.Drawing.Point(162, 71);
            this.Rb_Settings_InstantEdit_NightTemp.Name = "Rb_Settings_InstantEdit_NightTemp";
            this.Rb_Settings_InstantEdit_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_NightTemp.TabIndex = 276;
            this.Rb_Settings_InstantEdit_NightTemp.Text = "Rb_Settings_InstantEdit_NightTemp";
            // 
            // Rb_Settings_InstantEdit_OutsideTemp
            // 
            this.Rb_Settings_InstantEdit_OutsideTemp.Location = new System.Drawing.Point(318, 71);
            this.Rb_Settings_InstantEdit_OutsideTemp.Name = "Rb_Settings_InstantEdit_OutsideTemp";
            this.Rb_Settings_InstantEdit_OutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_OutsideTemp.TabIndex = 277;
            this.Rb_Settings_InstantEdit_OutsideTemp.Text = "Rb_Settings_InstantEdit_OutsideTemp";
            // 
            // Rb_Settings_InstantEdit_DHWTemp
            // 
            this.Rb_Settings_InstantEdit_DHWTemp.Location = new System.Drawing.Point(474, 71);
            this.Rb_Settings_InstantEdit_DHWTemp.Name = "Rb_Settings_InstantEdit_DHWTemp";
            this.Rb_Settings_InstantEdit_DHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_DHWTemp.TabIndex = 278;
            this.Rb_Settings_InstantEdit_DHWTemp.Text = "Rb_Settings_InstantEdit_DHWTemp";
            // 
            // Rb_Settings_InstantEdit_HeatingCurve
            // 
            this.Rb_Settings_InstantEdit_HeatingCurve.Location = new System.Drawing.Point(6, 19);
            this.Rb_Settings_InstantEdit_HeatingCurve.Name = "Rb_Settings_InstantEdit_HeatingCurve";
            this.Rb_Settings_InstantEdit_HeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_HeatingCurve.TabIndex = 279;
            this.Rb_Settings_InstantEdit_HeatingCurve.Text = "Rb_Settings_InstantEdit_HeatingCurve";
            // 
            // Rb_Settings_InstantEdit_Remote0
            // 
            this.Rb_Settings_InstantEdit_Remote0.Location = new System.Drawing.Point(162, 19);
            this.Rb_Settings_InstantEdit_Remote0.Name = "Rb_Settings_InstantEdit_Remote0";
            this.Rb_Settings_InstantEdit_Remote0.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote0.TabIndex = 280;
            this.Rb_Settings_InstantEdit_Remote0.Text = "Rb_Settings_InstantEdit_Remote0";
            // 
            // Rb_Settings_InstantEdit_Remote1
            // 
            this.Rb_Settings_InstantEdit_Remote1.Location = new System.Drawing.Point(318, 19);
            this.Rb_Settings_InstantEdit_Remote1.Name = "Rb_Settings_InstantEdit_Remote1";
            this.Rb_Settings_InstantEdit_Remote1.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote1.TabIndex = 281;
            this.Rb_Settings_InstantEdit_Remote1.Text = "Rb_Settings_InstantEdit_Remote1";
            // 
            // Rb_Settings_InstantEdit_Remote2
            // 
            this.Rb_Settings_InstantEdit_Remote2.Location = new System.Drawing.Point(474, 19);
            this.Rb_Settings_InstantEdit_Remote2.Name = "Rb_Settings_InstantEdit_Remote2";
            this.Rb_Settings_InstantEdit_Remote2.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote2.TabIndex = 282;
            this.Rb_Settings_InstantEdit_Remote2.Text = "Rb_Settings_InstantEdit_Remote2";
            // 
            // Rb_Settings_InstantEdit_Remote3
            // 
            this.Rb_Settings_InstantEdit_Remote3.Location = new System.Drawing.Point(6, 45);
            this.Rb_Settings_InstantEdit_Remote3.Name = "Rb_Settings_InstantEdit_Remote3";
            this.Rb_Settings_InstantEdit_Remote3.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote3.TabIndex = 283;
            this.Rb_Settings_InstantEdit_Remote3.Text = "Rb_Settings_InstantEdit_Remote3";
            // 
            // Rb_Settings_InstantEdit_Remote4
            // 
            this.Rb_Settings_InstantEdit_Remote4.Location = new System.Drawing.Point(162, 45);
            this.Rb_Settings_InstantEdit_Remote4.Name = "Rb_Settings_InstantEdit_Remote4";
            this.Rb_Settings_InstantEdit_Remote4.Size = new System.Drawing.Size(150, 20);
            this.Rb_Settings_InstantEdit_Remote4.TabIndex = 284;
            this.Rb_Settings_InstantEdit_Remote4.Text = "Rb_Settings_InstantEdit_Remote4";
            // 
            // Tb_Settings_LongPushTime
            // 
            this.Tb_Settings_LongPushTime.Location = new System.Drawing.Point(474, 58);
            this.Tb_Settings_LongPushTime.Name = "Tb_Settings_LongPushTime";
            this.Tb_Settings_LongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_Settings_LongPushTime.TabIndex = 285;
            // 
            // Chb_Settings_MBReceive_PerPartes
            // 
            this.Chb_Settings_MBReceive_PerPartes.Location = new System.Drawing.Point(318, 84);
            this.Chb_Settings_MBReceive_PerPartes.Name = "Chb_Settings_MBReceive_PerPartes";
            this.Chb_Settings_MBReceive_PerPartes.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_MBReceive_PerPartes.TabIndex = 286;
            this.Chb_Settings_MBReceive_PerPartes.Text = "Chb_Settings_MBReceive_PerPartes";
            // 
            // Chb_Settings_WriteProtect_Enable
            // 
            this.Chb_Settings_WriteProtect_Enable.Location = new System.Drawing.Point(318, 110);
            this.Chb_Settings_WriteProtect_Enable.Name = "Chb_Settings_WriteProtect_Enable";
            this.Chb_Settings_WriteProtect_Enable.Size = new System.Drawing.Size(150, 20);
            this.Chb_Settings_WriteProtect_Enable.TabIndex = 287;
            this.Chb_Settings_WriteProtect_Enable.Text = "Chb_Settings_WriteProtect_Enable";
            // 
            // Tb_Settings_DelayTime
            // 
            this.Tb_Settings_DelayTime.Location = new System.Drawing.Point(162, 136);
            this.Tb_Settings_DelayTime.Name = "Tb_Settings_DelayTime";
            this.Tb_Settings_DelayTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_Settings_DelayTime.TabIndex = 288;
            // 
            // Tb_Temperature_SetDHWTemp
            // 
            this.Tb_Temperature_SetDHWTemp.Location = new System.Drawing.Point(6, 110);
            this.Tb_Temperature_SetDHWTemp.Name = "Tb_Temperature_SetDHWTemp";
            this.Tb_Temperature_SetDHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp.TabIndex = 289;
            this.Tb_Temperature_SetDHWTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Enter);
            this.Tb_Temperature_SetDHWTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_KeyDown);
            this.Tb_Temperature_SetDHWTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp
            // 
            this.Tb_Temperature_SetOutsideTemp.Location = new System.Drawing.Point(318, 110);
            this.Tb_Temperature_SetOutsideTemp.Name = "Tb_Temperature_SetOutsideTemp";
            this.Tb_Temperature_SetOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp.TabIndex = 290;
            this.Tb_Temperature_SetOutsideTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Enter);
            this.Tb_Temperature_SetOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_KeyDown);
            this.Tb_Temperature_SetOutsideTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Leave);
            // 
            // Tb_Temperature_SetTemp_Min
            // 
            this.Tb_Temperature_SetTemp_Min.Location = new System.Drawing.Point(6, 136);
            this.Tb_Temperature_SetTemp_Min.Name = "Tb_Temperature_SetTemp_Min";
            this.Tb_Temperature_SetTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp_Min.TabIndex = 291;
            this.Tb_Temperature_SetTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Min_Leave);
            // 
            // Tb_Temperature_SetTemp_Max
            // 
            this.Tb_Temperature_SetTemp_Max.Location = new System.Drawing.Point(318, 136);
            this.Tb_Temperature_SetTemp_Max.Name = "Tb_Temperature_SetTemp_Max";
            this.Tb_Temperature_SetTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp_Max.TabIndex = 292;
            this.Tb_Temperature_SetTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Max_Enter);
            this.Tb_Temperature_SetTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_Max_KeyDown);
            this.Tb_Temperature_SetTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Max_Leave);
            // 
            // Tb_Temperature_SetDHWTemp_Min
            // 
            this.Tb_Temperature_SetDHWTemp_Min.Location = new System.Drawing.Point(6, 162);
            this.Tb_Temperature_SetDHWTemp_Min.Name = "Tb_Temperature_SetDHWTemp_Min";
            this.Tb_Temperature_SetDHWTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp_Min.TabIndex = 293;
            this.Tb_Temperature_SetDHWTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Min_Enter);
            this.Tb_Temperature_SetDHWTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_Min_KeyDown);
            this.Tb_Temperature_SetDHWTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Min_Leave);
            // 
            // Tb_Temperature_SetDHWTemp_Max
            // 
            this.Tb_Temperature_SetDHWTemp_Max.Location = new System.Drawing.Point(162, 162);
            this.Tb_Temperature_SetDHWTemp_Max.Name = "Tb_Temperature_SetDHWTemp_Max";
            this.Tb_Temperature_SetDHWTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp_Max.TabIndex = 294;
            this.Tb_Temperature_SetDHWTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Max_Leave);
            this.Tb_Temperature_SetDHWTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Max_Enter);
            this.Tb_Temperature_SetDHWTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_Max_KeyDown);
            // 
            // Tb_Temperature_SetOutsideTemp_Max
            // 
            this.Tb_Temperature_SetOutsideTemp_Max.Location = new System.Drawing.Point(318, 162);
            this.Tb_Temperature_SetOutsideTemp_Max.Name = "Tb_Temperature_SetOutsideTemp_Max";
            this.Tb_Temperature_SetOutsideTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp_Max.TabIndex = 295;
            this.Tb_Temperature_SetOutsideTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Max_Enter);
            this.Tb_Temperature_SetOutsideTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_Max_KeyDown);
            this.Tb_Temperature_SetOutsideTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Max_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp_Min
            // 
            this.Tb_Temperature_SetOutsideTemp_Min.Location = new System.Drawing.Point(474, 162);
            this.Tb_Temperature_SetOutsideTemp_Min.Name = "Tb_Temperature_SetOutsideTemp_Min";
            this.Tb_Temperature_SetOutsideTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp_Min.TabIndex = 296;
            this.Tb_Temperature_SetOutsideTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Min_Enter);
            this.Tb_Temperature_SetOutsideTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_Min_KeyDown);
            this.Tb_Temperature_SetOutsideTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Min_Leave);
            // 
            // Tb_Temperature_Step
            // 
            this.Tb_Temperature_Step.Location = new System.Drawing.Point(6, 188);
            this.Tb_Temperature_Step.Name = "Tb_Temperature_Step";
            this.Tb_Temperature_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_Step.TabIndex = 297;
            this.Tb_Temperature_Step.Enter += new System.EventHandler(this.Tb_Temperature_Step_Enter);
            this.Tb_Temperature_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_Step_KeyDown);
            this.Tb_Temperature_Step.Leave += new System.EventHandler(this.Tb_Temperature_Step_Leave);
            // 
            // Tb_Temperature_Corr
            // 
            this.Tb_Temperature_Corr.Location = new System.Drawing.Point(162, 188);
            this.Tb_Temperature_Corr.Name = "Tb_Temperature_Corr";
            this.Tb_Temperature_Corr.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_Corr.TabIndex = 298;
            this.Tb_Temperature_Corr.Enter += new System.EventHandler(this.Tb_Temperature_Corr_Enter);
            this.Tb_Temperature_Corr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_Corr_KeyDown);
            this.Tb_Temperature_Corr.Leave += new System.EventHandler(this.Tb_Temperature_Corr_Leave);
            // 
            // Tb_Rem1_Value
            // 
            this.Tb_Rem1_Value.Location = new System.Drawing.Point(318, 32);
            this.Tb_Rem1_Value.Name = "Tb_Rem1_Value";
            this.Tb_Rem1_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_Value.TabIndex = 299;
            this.Tb_Rem1_Value.Enter += new System.EventHandler(this.Tb_Rem1_Value_Enter);
            this.Tb_Rem1_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Value_KeyDown);
            this.Tb_Rem1_Value.Leave += new System.EventHandler(this.Tb_Rem1_Value_Leave);
            // 
            // Tb_Rem2_Value
            // 
            this.Tb_Rem2_Value.Location = new System.Drawing.Point(162, 32);
            this.Tb_Rem2_Value.Name = "Tb_Rem2_Value";
            this.Tb_Rem2_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_Value.TabIndex = 300;
            this.Tb_Rem2_Value.Enter += new System.EventHandler(this.Tb_Rem2_Value_Enter);
            this.Tb_Rem2_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Value_KeyDown);
            this.Tb_Rem2_Value.Leave += new System.EventHandler(this.Tb_Rem2_Value_Leave);
            // 
            // Tb_Rem0_SetPlace
            // 
            this.Tb_Rem0_SetPlace.Location = new System.Drawing.Point(162, 6);
            this.Tb_Rem0_SetPlace.Name = "Tb_Rem0_SetPlace";
            this.Tb_Rem0_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_SetPlace.TabIndex = 301;
            this.Tb_Rem0_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_SetPlace_KeyDown);
            this.Tb_Rem0_SetPlace.Leave += new System.EventHandler(this.Tb_Rem0_SetPlace_Leave);
            // 
            // Tb_Rem0_ShowPlace
            // 
            this.Tb_Rem0_ShowPlace.Location = new System.Drawing.Point(474, 6);
            this.Tb_Rem0_ShowPlace.Name = "Tb_Rem0_ShowPlace";
            this.Tb_Rem0_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem0_ShowPlace.TabIndex = 302;
            // 
            // Tb_Rem1_SetPlace
            // 
            this.Tb_Rem1_SetPlace.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem1_SetPlace.Name = "Tb_Rem1_SetPlace";
            this.Tb_Rem1_SetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_SetPlace.TabIndex = 303;
            this.Tb_Rem1_SetPlace.Enter += new System.EventHandler(this.Tb_Rem1_SetPlace_Enter);
            this.Tb_Rem1_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_SetPlace_KeyDown);
            this.Tb_Rem1_SetPlace.Leave += new System.EventHandler(this.Tb_Rem1_SetPlace_Leave);
            // 
            // Tb_Rem1_ShowPlace
            // 
            this.Tb_Rem1_ShowPlace.Location = new System.Drawing.Point(162, 6);
            this.Tb_Rem1_ShowPlace.Name = "Tb_Rem1_ShowPlace";
            this.Tb_Rem1_ShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_ShowPlace.TabIndex = 304;
            this.Tb_Rem1_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem1_ShowPlace_Enter);
            this.Tb_Rem1_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_ShowPlace_KeyDown);
            this.Tb_Rem1_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem1_ShowPlace_Leave);
            // 
            // Tb_Rem1_Step
            // 
            this.Tb_Rem1_Step.Location = new System.Drawing.Point(318, 6);
            this.Tb_Rem1_Step.Name = "Tb_Rem1_Step";
            this.Tb_Rem1_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_Step.TabIndex = 305;
            this.Tb_Rem1_Step.Enter += new System.EventHandler(this.Tb_Rem1_Step_Enter);
            this.Tb_Rem1_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Step_KeyDown);
            this.Tb_Rem1_Step.Leave += new System.EventHandler(this.Tb_Rem1_Step_Leave);
            // 
            // Tb_Rem1_Max
            // 
            this.Tb_Rem1_Max.Location = new System.Drawing.Point(474, 6);
            this.Tb_Rem1_Max.Name = "Tb_Rem1_Max";
            this.Tb_Rem1_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_Max.TabIndex = 306;
            this.Tb_Rem1_Max.Enter += new System.EventHandler(this.Tb_Rem1_Max_Enter);
            this.Tb_Rem1_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Max_KeyDown);
            this.Tb_Rem1_Max.Leave += new System.EventHandler(this.Tb_Rem1_Max_Leave);
            // 
            // Tb_Rem1_Min
            // 
            this.Tb_Rem1_Min.Location = new System.Drawing.Point(6, 32);
            this.Tb_Rem1_Min.Name = "Tb_Rem1_Min";
            this.Tb_Rem1_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem1_Min.TabIndex = 307;
            this.Tb_Rem1_Min.Enter += new System.EventHandler(this.Tb_Rem1_Min_Enter);
            this.Tb_Rem1_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Min_KeyDown);
            this.Tb_Rem1_Min.Leave += new System.EventHandler(this.Tb_Rem1_Min_Leave);
            // 
            // Tb_Rem2_Step
            // 
            this.Tb_Rem2_Step.Location = new System.Drawing.Point(162, 6);
            this.Tb_Rem2_Step.Name = "Tb_Rem2_Step";
            this.Tb_Rem2_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_Step.TabIndex = 308;
            this.Tb_Rem2_Step.Enter += new System.EventHandler(this.Tb_Rem2_Step_Enter);
            this.Tb_Rem2_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Step_KeyDown);
            this.Tb_Rem2_Step.Leave += new System.EventHandler(this.Tb_Rem2_Step_Leave);
            // 
            // Tb_Rem2_Min
            // 
            this.Tb_Rem2_Min.Location = new System.Drawing.Point(318, 6);
            this.Tb_Rem2_Min.Name = "Tb_Rem2_Min";
            this.Tb_Rem2_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Rem2_Min.TabIndex = 309;
            this.Tb_Rem2_Min.Enter += new System.EventHandler(this.Tb_Rem2_Min_Enter);
            this.Tb_Rem2_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Min_KeyDown);
            this.Tb_Rem2_Min.Leave += new System.EventHandler(this.Tb_Rem2_Min_Leave);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(318, 6);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 310;
            this.Bt_Digital_LatchDI1Clear.Text = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Click += new System.EventHandler(this.Bt_Digital_LatchDI1Clear_Click);
            // 
            // Bt_Digital_DI2Clear
            // 
            this.Bt_Digital_DI2Clear.Location = new System.Drawing.Point(6, 32);
            this.Bt_Digital_DI2Clear.Name = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_DI2Clear.TabIndex = 311;
            this.Bt_Digital_DI2Clear.Text = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Click += new System.EventHandler(this.Bt_Digital_DI2Clear_Click);
            // 
            // Bt_Digital_PUSHClear
            // 
            this.Bt_Digital_PUSHClear.Location = new System.Drawing.Point(318, 32);
            this.Bt_Digital_PUSHClear.Name = "Bt_Digital_PUSHClear";
            this.Bt_Digital_PUSHClear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_PUSHClear.TabIndex = 312;
            this.Bt_Digital_PUSHClear.Text = "Bt_Digital_PUSHClear";
            this.Bt_Digital_PUSHClear.Click += new System.EventHandler(this.Bt_Digital_PUSHClear_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(474, 32);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 20);
            this.pictureBox2.TabIndex = 313;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 58);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 20);
            this.pictureBox1.TabIndex = 314;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(162, 58);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 315;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webSettingsToolStripMenuItem,
            this.timeScheduleToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 316;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // webSettingsToolStripMenuItem
            // 
            this.webSettingsToolStripMenuItem.Name = "webSettingsToolStripMenuItem";
            this.webSettingsToolStripMenuItem.Text = "webSettingsToolStripMenuItem";
            // 
            // timeScheduleToolStripMenuItem
            // 
            this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            this.timeScheduleToolStripMenuItem.Text = "timeScheduleToolStripMenuItem";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusUPTIME,
            this.toolStripStatusSTATUS});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 317;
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
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // FormUI_fw_0138
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 556);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormUI_fw_0138";
            this.Text = "FormUI_fw_0138";
            this.Load += new System.EventHandler(this.FormUI_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUI_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PictureInit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureWriteLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEepromWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.GbQuickEditMode.ResumeLayout(false);
            this.GbQuickEditMode.PerformLayout();
            this.GbInstantEdit.ResumeLayout(false);
            this.GbInstantEdit.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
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
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
        private System.Windows.Forms.ComboBox Cb_Temperature_OperationMode;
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
        private System.Windows.Forms.TextBox Tb_Humidity_SetRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MinRH;
        private System.Windows.Forms.TextBox Tb_Humidity_MaxRH;
        private System.Windows.Forms.TextBox Tb_Humidity_CorrRH;
        private System.Windows.Forms.TextBox Tb_Humidity_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Humidity_DecSetPlaces;
        private System.Windows.Forms.TextBox Tb_Humidity_Step1;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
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
        private System.Windows.Forms.Button BTRelay1;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.TextBox Tb_SB_ActualPosition;
        private System.Windows.Forms.TextBox TbTimeSetTemp;
        private System.Windows.Forms.TextBox TbTimeActualTemp;
        private System.Windows.Forms.TextBox TbTimeSetRH;
        private System.Windows.Forms.TextBox TbTimeActualRH;
        private System.Windows.Forms.CheckBox Chb_SB_ManualControl;
        private System.Windows.Forms.TextBox TbTime;
        private System.Windows.Forms.TextBox Tb_SB_PositionCommand;
        private System.Windows.Forms.TextBox TbDay;
        private System.Windows.Forms.TextBox TbDate;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.RadioButton Rb_SB_None;
        private System.Windows.Forms.RadioButton Rb_SB_Up;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.RadioButton Rb_SB_Down;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox Tb_SB_RotationTime;
        private System.Windows.Forms.TextBox Tb_SB_WholePositionTime;
        private System.Windows.Forms.TextBox Tb_SB_SwitchShortTime;
        private System.Windows.Forms.TextBox Tb_SB_MoveShortTime;
        private System.Windows.Forms.TextBox Tb_SB_WaitingTimeUpDown;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.TextBox Tb_Rem2_Max;
        private System.Windows.Forms.TextBox Tb_Rem4_Min;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ComboBox Cb_Digital_DO1_OfflineAction;
        private System.Windows.Forms.ComboBox Cb_Settings_SerialPort_Parity;
        private System.Windows.Forms.ComboBox Cb_Settings_SerialPort__StopBits;
        private System.Windows.Forms.TextBox Tb_Settings_ShowTime;
        private System.Windows.Forms.ComboBox Cb_Digital_DO2_OfflineAction;
        private System.Windows.Forms.TextBox Tb_Settings_EditReturnTime;
        private System.Windows.Forms.ComboBox Cb_Digital_DO1_StartAction;
        private System.Windows.Forms.ComboBox Cb_Digital_DO2_StartAction;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI2Enabled;
        private System.Windows.Forms.ComboBox Cb_Digital_WaitTime;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStatePUSHEnabled;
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
        private System.Windows.Forms.ComboBox Chb_Settings_KnobSettings_InstantEdit;
        private System.Windows.Forms.ComboBox Chb_Settings_KnobSettings_LongEdit;
        private System.Windows.Forms.TextBox Tb_Rem3_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem3_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem4_Value;
        private System.Windows.Forms.TextBox Tb_Rem2_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem2_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem3_Value;
        private System.Windows.Forms.TextBox Tb_Rem3_Step;
        private System.Windows.Forms.TextBox Tb_Rem3_Min;
        private System.Windows.Forms.TextBox Tb_Rem3_Max;
        private System.Windows.Forms.TextBox Tb_Rem4_Step;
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
        private System.Windows.Forms.ToolStripMenuItem webSettingsToolStripMenuItem;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Panel Panel_PushButton;
        private System.Windows.Forms.Panel PanelLatchPUSH;
        private System.Windows.Forms.GroupBox GbKnobSettings;
        private System.Windows.Forms.GroupBox Gb_Digital_Digitalinputs;
        private System.Windows.Forms.GroupBox Gbox_Digital;
        private System.Windows.Forms.GroupBox GboxRTC;
        private System.Windows.Forms.GroupBox Gbox_TPO;
        private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
        private System.Windows.Forms.GroupBox GbHumidity;
        private System.Windows.Forms.GroupBox GboxRH;
        private System.Windows.Forms.Panel Panel_DO1;
        private System.Windows.Forms.Panel PanelDO1;
        private System.Windows.Forms.GroupBox Gb_Digital_DigitalOutputs;
        private System.Windows.Forms.Panel Panel_DO2;
        private System.Windows.Forms.Panel PanelDO2;
        private System.Windows.Forms.Panel PanelLatchDI1;
        private System.Windows.Forms.Panel PanelLatchDI2;
        private System.Windows.Forms.Panel Panel_DI1;
        private System.Windows.Forms.Panel Panel_DI2;
        private System.Windows.Forms.Panel Panel_DO3;
        private System.Windows.Forms.Panel Panel_CFFirmware;
        private System.Windows.Forms.Panel Panel_Address;
        private System.Windows.Forms.Panel Panel_NewAddress;
        private System.Windows.Forms.Panel Panel_Baudrate;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Temperature_DecSetPlace;
        private System.Windows.Forms.RadioButton Rb_TPG_Presence;
        private System.Windows.Forms.RadioButton Rb_TPG_DayNight;
        private System.Windows.Forms.RadioButton Rb_TPG_Analog;
        private System.Windows.Forms.TextBox TPG_Step_Minutes;
        private Display_V2.Display_V2 display_Remote1;
        private Display_V2.Display_V2 display_Remote2;
        private Display_V2.Display_V2 display_Remote3;
        private Display_V2.Display_V2 display_Remote4;
        private System.Windows.Forms.TextBox Tb_Rem0_Value;
        private Display_V2.Display_V2 display_Remote0;
        private System.Windows.Forms.TextBox Tb_Rem0_Min;
        private System.Windows.Forms.TextBox Tb_Rem0_Max;
        private System.Windows.Forms.TextBox Tb_Rem0_Step;
        private System.Windows.Forms.ComboBox Cb_Modes_TPG;
        private System.Windows.Forms.ComboBox Cb_Modes_Time;
        private System.Windows.Forms.ComboBox CbModesUserPaternEnable;
        private System.Windows.Forms.ComboBox Cb_Modes_Temp;
        private System.Windows.Forms.ComboBox Cb_Modes_Humidity;
        private System.Windows.Forms.ComboBox Cb_Modes_DayTemp;
        private System.Windows.Forms.ComboBox Cb_Modes_NightTemp;
        private System.Windows.Forms.ComboBox Cb_Modes_OutsideTemp;
        private System.Windows.Forms.ComboBox Cb_Modes_DHWTemp;
        private System.Windows.Forms.ComboBox CbModesFan;
        private System.Windows.Forms.ComboBox Cb_Modes_HeatingCurve;
        private System.Windows.Forms.ComboBox CbModesPresencemode;
        private System.Windows.Forms.ComboBox CbModesDaynightmode;
        private System.Windows.Forms.ComboBox CbModesHeatcoolmode;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote0;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote1;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote2;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote3;
        private System.Windows.Forms.ComboBox Cb_Modes_Remote4;
        private System.Windows.Forms.CheckBox ChbModesPresenceComfort;
        private System.Windows.Forms.CheckBox ChbModesPresenceStandby;
        private System.Windows.Forms.CheckBox ChbModesPresenceOff;
        private System.Windows.Forms.CheckBox ChbModesPresenceParty;
        private System.Windows.Forms.CheckBox ChbModesPresenceAuto;
        private System.Windows.Forms.CheckBox ChbModesPresenceVacation;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_DayAuto;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_DayAuto;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Nightauto;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Nightauto;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_DayManual;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_DayManual;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_NightManual;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_NightManual;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Off;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Off;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Automode;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Automode;
        private System.Windows.Forms.RadioButton Rb_Modes_DayNight_Holiday;
        private System.Windows.Forms.CheckBox ChB_Modes_DayNight_Holiday;
        private System.Windows.Forms.CheckBox ChbModesFanAuto;
        private System.Windows.Forms.CheckBox ChbModesFanOff;
        private System.Windows.Forms.CheckBox ChbModesFanMan1;
        private System.Windows.Forms.CheckBox ChbModesFanMan2;
        private System.Windows.Forms.CheckBox ChbModesFanMan3;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolOff;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolHeatonly;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolCoolonly;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolFanonly;
        private System.Windows.Forms.CheckBox ChbModesHeatCoolAuto;
        private System.Windows.Forms.RadioButton RbModesPresenceSetComfort;
        private System.Windows.Forms.RadioButton RbModesPresenceSetStandby;
        private System.Windows.Forms.RadioButton RbModesPresenceSetOff;
        private System.Windows.Forms.RadioButton RbModesPresenceSetParty;
        private System.Windows.Forms.RadioButton RbModesPresenceSetAuto;
        private System.Windows.Forms.RadioButton RbModesPresenceSetVacation;
        private System.Windows.Forms.RadioButton RbModesFanSetAuto;
        private System.Windows.Forms.RadioButton RbModesFanSetOff;
        private System.Windows.Forms.RadioButton RbModesFanSetMan1;
        private System.Windows.Forms.RadioButton RbModesFanSetMan2;
        private System.Windows.Forms.RadioButton RbModesFanSetMan3;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetOff;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetHeatonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetCoolonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetFanonly;
        private System.Windows.Forms.RadioButton RbModesHeatCoolSetAuto;
        private System.Windows.Forms.CheckBox CbModesUserPatern1;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet1;
        private System.Windows.Forms.CheckBox CbModesUserPatern2;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet2;
        private System.Windows.Forms.CheckBox CbModesUserPatern3;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet3;
        private System.Windows.Forms.CheckBox CbModesUserPatern4;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet4;
        private System.Windows.Forms.CheckBox CbModesUserPatern5;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet5;
        private Display_V2.Display_V2 Display_Display;
        private Display_V2.Display_V2 Display_Remote;
        private System.Windows.Forms.ComboBox Cb_Settings_MBReceive_AnswerDelay;
        private System.Windows.Forms.ComboBox Cb_Settings_MBReceive_Timeout;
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
        private System.Windows.Forms.TextBox Tb_Settings_LongPushTime;
        private System.Windows.Forms.CheckBox Chb_Settings_MBReceive_PerPartes;
        private System.Windows.Forms.CheckBox Chb_Settings_WriteProtect_Enable;
        private System.Windows.Forms.TextBox Tb_Settings_DelayTime;
        private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
        private System.Windows.Forms.Button Bt_Digital_DI2Clear;
        private System.Windows.Forms.Button Bt_Digital_PUSHClear;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox GbQuickEditMode;
        private System.Windows.Forms.GroupBox GbInstantEdit;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox GbModesPresence;
        private System.Windows.Forms.GroupBox GbModesDayNight;
        private System.Windows.Forms.GroupBox GbModesHeatCool;
        private System.Windows.Forms.GroupBox GbModesFan;
        private System.Windows.Forms.GroupBox GbModesUserPatern;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
