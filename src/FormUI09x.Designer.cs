namespace Caldelio
{
    partial class FormUI09x
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ChbModesPresenceVacation = new System.Windows.Forms.CheckBox();
            this.RbModesPresenceSetVacation = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetComfort = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetStandby = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesPresenceSetParty = new System.Windows.Forms.RadioButton();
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
            this.ChbModesPresenceComfort = new System.Windows.Forms.CheckBox();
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
            this.CbModesFan = new System.Windows.Forms.ComboBox();
            this.RbModesFanSetAuto = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetOff = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan1 = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan2 = new System.Windows.Forms.RadioButton();
            this.RbModesFanSetMan3 = new System.Windows.Forms.RadioButton();
            this.ChbModesPresenceStandby = new System.Windows.Forms.CheckBox();
            this.ChbModesFanAuto = new System.Windows.Forms.CheckBox();
            this.ChbModesFanOff = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan1 = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan2 = new System.Windows.Forms.CheckBox();
            this.ChbModesFanMan3 = new System.Windows.Forms.CheckBox();
            this.CbModesUserPaternEnable = new System.Windows.Forms.ComboBox();
            this.RbModesUserPaternSet1 = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet2 = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet3 = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet4 = new System.Windows.Forms.RadioButton();
            this.RbModesUserPaternSet5 = new System.Windows.Forms.RadioButton();
            this.CbModesUserPatern1 = new System.Windows.Forms.CheckBox();
            this.ChbModesPresenceOff = new System.Windows.Forms.CheckBox();
            this.CbModesUserPatern2 = new System.Windows.Forms.CheckBox();
            this.CbModesUserPatern3 = new System.Windows.Forms.CheckBox();
            this.CbModesUserPatern4 = new System.Windows.Forms.CheckBox();
            this.CbModesUserPatern5 = new System.Windows.Forms.CheckBox();
            this.Tb_Rem0_Value = new System.Windows.Forms.TextBox();
            this.ChbModesPresenceParty = new System.Windows.Forms.CheckBox();
            this.Tb_Rem0_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_Min = new System.Windows.Forms.TextBox();
            this.ChbModesPresenceAuto = new System.Windows.Forms.CheckBox();
            this.RbModesPresenceSetAuto = new System.Windows.Forms.RadioButton();
            this.Tb_Rem0_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem2_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_ShowPlace = new System.Windows.Forms.TextBox();
            this.display_V2_UserPattern3 = new Display_V2.Display_V2();
            this.display_V2_UserPattern4 = new Display_V2.Display_V2();
            this.display_V2_UserPattern5 = new Display_V2.Display_V2();
            this.Tb_CO2_100percentCO2 = new System.Windows.Forms.TextBox();
            this.Tb_CO2_0percentCO2 = new System.Windows.Forms.TextBox();
            this.Tb_Rem3_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Value = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Step = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_Max = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem4_SetPlace = new System.Windows.Forms.TextBox();
            this.display_V2_UserPattern1 = new Display_V2.Display_V2();
            this.display_V2_UserPattern2 = new Display_V2.Display_V2();
            this.Tb_CO2_CO2corr = new System.Windows.Forms.TextBox();
            this.Tb_CO2_CO2set = new System.Windows.Forms.TextBox();
            this.Cb_CO2_OperationMode = new System.Windows.Forms.ComboBox();
            this.Tb_CO2_CO2Hysteresis = new System.Windows.Forms.TextBox();
            this.Cb_CO2_DO1settings = new System.Windows.Forms.ComboBox();
            this.Chb_Settings_WriteProtect_Enable = new System.Windows.Forms.CheckBox();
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
            this.Cb_Digital_LatchStateDI1Enabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStatePUSHEnabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO1_StartAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_DO1_OfflineAction = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_WaitTime = new System.Windows.Forms.ComboBox();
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
            this.Tb_Settings_ShowTime = new System.Windows.Forms.TextBox();
            this.Tb_Settings_EditReturnTime = new System.Windows.Forms.TextBox();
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
            this.Tb_Temperature_SetTemp = new System.Windows.Forms.TextBox();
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
            this.Chb_Settings_KnobSettings_InstantEdit = new System.Windows.Forms.ComboBox();
            this.Chb_Settings_KnobSettings_LongEdit = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_SetDayTemp = new System.Windows.Forms.TextBox();
            this.Chb_Settings_MBReceive_PerPartes = new System.Windows.Forms.CheckBox();
            this.Tb_Settings_DelayTime = new System.Windows.Forms.TextBox();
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
            this.Tb_Rem1_Step = new System.Windows.Forms.TextBox();
            this.display_Remote2 = new Display_V2.Display_V2();
            this.display_Remote3 = new Display_V2.Display_V2();
            this.display_Remote4 = new Display_V2.Display_V2();
            this.Tb_Rem1_ShowPlace = new System.Windows.Forms.TextBox();
            this.Cb_Settings_SerialPort_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_Settings_SerialPort__StopBits = new System.Windows.Forms.ComboBox();
            this.Tb_Rem1_SetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Value = new System.Windows.Forms.TextBox();
            this.display_Remote1 = new Display_V2.Display_V2();
            this.Tb_Rem1_Min = new System.Windows.Forms.TextBox();
            this.Tb_Rem1_Max = new System.Windows.Forms.TextBox();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtPush = new System.Windows.Forms.Button();
            this.BTRelay1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.BtLatchDI1 = new System.Windows.Forms.Button();
            this.BtLatchPush = new System.Windows.Forms.Button();
            this.TbTimeSetTemp = new System.Windows.Forms.TextBox();
            this.TbTimeActualTemp = new System.Windows.Forms.TextBox();
            this.TbTimeSetRH = new System.Windows.Forms.TextBox();
            this.TbTimeActualRH = new System.Windows.Forms.TextBox();
            this.Tb_CO2_ActualCO2ppm = new System.Windows.Forms.TextBox();
            this.Tb_CO2_ActualCO2percent = new System.Windows.Forms.TextBox();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.PictureInit = new System.Windows.Forms.PictureBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.Display_Display = new Display_V2.Display_V2();
            this.Display_Remote = new Display_V2.Display_V2();
            this.PictureWriteLock = new System.Windows.Forms.PictureBox();
            this.display_Remote0 = new Display_V2.Display_V2();
            this.LbModul = new System.Windows.Forms.Label();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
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
            this.Tb_Rem0_ShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Rem0_SetPlace = new System.Windows.Forms.TextBox();
            this.CbModesHeatcoolmode = new System.Windows.Forms.ComboBox();
            this.webSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.GboxRH = new System.Windows.Forms.GroupBox();
            this.GbDigital = new System.Windows.Forms.GroupBox();
            this.GbDigitalDI = new System.Windows.Forms.GroupBox();
            this.GboxDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.TPHumidity = new System.Windows.Forms.TabPage();
            this.GbKnobSettings = new System.Windows.Forms.GroupBox();
            this.TPDigital = new System.Windows.Forms.TabPage();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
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
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.Bt_Digital_LatchDI1Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_DI2Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_PUSHClear = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TPCO2 = new System.Windows.Forms.TabPage();
            this.TPModes = new System.Windows.Forms.TabPage();
            this.GbModesPresence = new System.Windows.Forms.GroupBox();
            this.GbModesDayNight = new System.Windows.Forms.GroupBox();
            this.GbModesHeatCool = new System.Windows.Forms.GroupBox();
            this.GbModesFan = new System.Windows.Forms.GroupBox();
            this.GbModesUserPatern = new System.Windows.Forms.GroupBox();
            this.TPRemote0 = new System.Windows.Forms.TabPage();
            this.TPRemote1 = new System.Windows.Forms.TabPage();
            this.TPRemote2 = new System.Windows.Forms.TabPage();
            this.TPRemote3 = new System.Windows.Forms.TabPage();
            this.TPRemote4 = new System.Windows.Forms.TabPage();
            this.TPSettings = new System.Windows.Forms.TabPage();
            this.GbQuickEditMode = new System.Windows.Forms.GroupBox();
            this.GbInstantEdit = new System.Windows.Forms.GroupBox();
            this.TPSymbolControl = new System.Windows.Forms.TabPage();
            this.TPTemperature = new System.Windows.Forms.TabPage();
            this.TPUserPattern = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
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
            this.TPUserPattern.SuspendLayout();
            this.TPRemote0.SuspendLayout();
            this.TPRemote1.SuspendLayout();
            this.TPRemote2.SuspendLayout();
            this.TPRemote3.SuspendLayout();
            this.TPRemote4.SuspendLayout();
            this.TPCO2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webSettingsToolStripMenuItem,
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
            // ChbModesPresenceVacation
            // 
            this.ChbModesPresenceVacation.AutoSize = true;
            this.ChbModesPresenceVacation.Location = new System.Drawing.Point(6, 6);
            this.ChbModesPresenceVacation.Name = "ChbModesPresenceVacation";
            this.ChbModesPresenceVacation.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceVacation.TabIndex = 2;
            this.ChbModesPresenceVacation.Text = "ChbModesPresenceVacation";
            this.ChbModesPresenceVacation.CheckedChanged += new System.EventHandler(this.ChbModesPresenceVacation_CheckedChanged);
            // 
            // RbModesPresenceSetVacation
            // 
            this.RbModesPresenceSetVacation.AutoSize = true;
            this.RbModesPresenceSetVacation.Location = new System.Drawing.Point(6, 19);
            this.RbModesPresenceSetVacation.Name = "RbModesPresenceSetVacation";
            this.RbModesPresenceSetVacation.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetVacation.TabIndex = 3;
            this.RbModesPresenceSetVacation.Text = "RbModesPresenceSetVacation";
            this.RbModesPresenceSetVacation.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetVacation_CheckedChanged);
            // 
            // RbModesPresenceSetComfort
            // 
            this.RbModesPresenceSetComfort.AutoSize = true;
            this.RbModesPresenceSetComfort.Location = new System.Drawing.Point(216, 19);
            this.RbModesPresenceSetComfort.Name = "RbModesPresenceSetComfort";
            this.RbModesPresenceSetComfort.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetComfort.TabIndex = 4;
            this.RbModesPresenceSetComfort.Text = "RbModesPresenceSetComfort";
            this.RbModesPresenceSetComfort.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetComfort_CheckedChanged);
            // 
            // RbModesPresenceSetStandby
            // 
            this.RbModesPresenceSetStandby.AutoSize = true;
            this.RbModesPresenceSetStandby.Location = new System.Drawing.Point(6, 43);
            this.RbModesPresenceSetStandby.Name = "RbModesPresenceSetStandby";
            this.RbModesPresenceSetStandby.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetStandby.TabIndex = 5;
            this.RbModesPresenceSetStandby.Text = "RbModesPresenceSetStandby";
            this.RbModesPresenceSetStandby.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetStandby_CheckedChanged);
            // 
            // RbModesPresenceSetOff
            // 
            this.RbModesPresenceSetOff.AutoSize = true;
            this.RbModesPresenceSetOff.Location = new System.Drawing.Point(216, 43);
            this.RbModesPresenceSetOff.Name = "RbModesPresenceSetOff";
            this.RbModesPresenceSetOff.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetOff.TabIndex = 6;
            this.RbModesPresenceSetOff.Text = "RbModesPresenceSetOff";
            this.RbModesPresenceSetOff.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetOff_CheckedChanged);
            // 
            // RbModesPresenceSetParty
            // 
            this.RbModesPresenceSetParty.AutoSize = true;
            this.RbModesPresenceSetParty.Location = new System.Drawing.Point(6, 67);
            this.RbModesPresenceSetParty.Name = "RbModesPresenceSetParty";
            this.RbModesPresenceSetParty.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetParty.TabIndex = 7;
            this.RbModesPresenceSetParty.Text = "RbModesPresenceSetParty";
            this.RbModesPresenceSetParty.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetParty_CheckedChanged);
            // 
            // CbModesDaynightmode
            // 
            this.CbModesDaynightmode.Location = new System.Drawing.Point(216, 6);
            this.CbModesDaynightmode.Name = "CbModesDaynightmode";
            this.CbModesDaynightmode.Size = new System.Drawing.Size(121, 21);
            this.CbModesDaynightmode.TabIndex = 8;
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
            this.Rb_Modes_DayNight_DayAuto.TabIndex = 9;
            this.Rb_Modes_DayNight_DayAuto.Text = "Rb_Modes_DayNight_DayAuto";
            this.Rb_Modes_DayNight_DayAuto.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_DayAuto_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Nightauto
            // 
            this.Rb_Modes_DayNight_Nightauto.AutoSize = true;
            this.Rb_Modes_DayNight_Nightauto.Location = new System.Drawing.Point(216, 19);
            this.Rb_Modes_DayNight_Nightauto.Name = "Rb_Modes_DayNight_Nightauto";
            this.Rb_Modes_DayNight_Nightauto.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_Nightauto.TabIndex = 10;
            this.Rb_Modes_DayNight_Nightauto.Text = "Rb_Modes_DayNight_Nightauto";
            this.Rb_Modes_DayNight_Nightauto.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Nightauto_CheckedChanged);
            // 
            // Rb_Modes_DayNight_DayManual
            // 
            this.Rb_Modes_DayNight_DayManual.AutoSize = true;
            this.Rb_Modes_DayNight_DayManual.Location = new System.Drawing.Point(6, 43);
            this.Rb_Modes_DayNight_DayManual.Name = "Rb_Modes_DayNight_DayManual";
            this.Rb_Modes_DayNight_DayManual.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_DayManual.TabIndex = 11;
            this.Rb_Modes_DayNight_DayManual.Text = "Rb_Modes_DayNight_DayManual";
            this.Rb_Modes_DayNight_DayManual.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_DayManual_CheckedChanged);
            // 
            // Rb_Modes_DayNight_NightManual
            // 
            this.Rb_Modes_DayNight_NightManual.AutoSize = true;
            this.Rb_Modes_DayNight_NightManual.Location = new System.Drawing.Point(6, 67);
            this.Rb_Modes_DayNight_NightManual.Name = "Rb_Modes_DayNight_NightManual";
            this.Rb_Modes_DayNight_NightManual.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_NightManual.TabIndex = 12;
            this.Rb_Modes_DayNight_NightManual.Text = "Rb_Modes_DayNight_NightManual";
            this.Rb_Modes_DayNight_NightManual.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_NightManual_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Off
            // 
            this.Rb_Modes_DayNight_Off.AutoSize = true;
            this.Rb_Modes_DayNight_Off.Location = new System.Drawing.Point(6, 91);
            this.Rb_Modes_DayNight_Off.Name = "Rb_Modes_DayNight_Off";
            this.Rb_Modes_DayNight_Off.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_Off.TabIndex = 13;
            this.Rb_Modes_DayNight_Off.Text = "Rb_Modes_DayNight_Off";
            this.Rb_Modes_DayNight_Off.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Off_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Automode
            // 
            this.Rb_Modes_DayNight_Automode.AutoSize = true;
            this.Rb_Modes_DayNight_Automode.Location = new System.Drawing.Point(6, 115);
            this.Rb_Modes_DayNight_Automode.Name = "Rb_Modes_DayNight_Automode";
            this.Rb_Modes_DayNight_Automode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_Automode.TabIndex = 14;
            this.Rb_Modes_DayNight_Automode.Text = "Rb_Modes_DayNight_Automode";
            this.Rb_Modes_DayNight_Automode.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Automode_CheckedChanged);
            // 
            // ChB_Modes_DayNight_DayAuto
            // 
            this.ChB_Modes_DayNight_DayAuto.AutoSize = true;
            this.ChB_Modes_DayNight_DayAuto.Location = new System.Drawing.Point(6, 30);
            this.ChB_Modes_DayNight_DayAuto.Name = "ChB_Modes_DayNight_DayAuto";
            this.ChB_Modes_DayNight_DayAuto.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_DayAuto.TabIndex = 15;
            this.ChB_Modes_DayNight_DayAuto.Text = "ChB_Modes_DayNight_DayAuto";
            this.ChB_Modes_DayNight_DayAuto.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_DayAuto_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Nightauto
            // 
            this.ChB_Modes_DayNight_Nightauto.AutoSize = true;
            this.ChB_Modes_DayNight_Nightauto.Location = new System.Drawing.Point(216, 30);
            this.ChB_Modes_DayNight_Nightauto.Name = "ChB_Modes_DayNight_Nightauto";
            this.ChB_Modes_DayNight_Nightauto.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_Nightauto.TabIndex = 16;
            this.ChB_Modes_DayNight_Nightauto.Text = "ChB_Modes_DayNight_Nightauto";
            this.ChB_Modes_DayNight_Nightauto.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Nightauto_CheckedChanged);
            // 
            // ChB_Modes_DayNight_DayManual
            // 
            this.ChB_Modes_DayNight_DayManual.AutoSize = true;
            this.ChB_Modes_DayNight_DayManual.Location = new System.Drawing.Point(6, 54);
            this.ChB_Modes_DayNight_DayManual.Name = "ChB_Modes_DayNight_DayManual";
            this.ChB_Modes_DayNight_DayManual.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_DayManual.TabIndex = 17;
            this.ChB_Modes_DayNight_DayManual.Text = "ChB_Modes_DayNight_DayManual";
            this.ChB_Modes_DayNight_DayManual.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_DayManual_CheckedChanged);
            // 
            // ChB_Modes_DayNight_NightManual
            // 
            this.ChB_Modes_DayNight_NightManual.AutoSize = true;
            this.ChB_Modes_DayNight_NightManual.Location = new System.Drawing.Point(216, 54);
            this.ChB_Modes_DayNight_NightManual.Name = "ChB_Modes_DayNight_NightManual";
            this.ChB_Modes_DayNight_NightManual.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_NightManual.TabIndex = 18;
            this.ChB_Modes_DayNight_NightManual.Text = "ChB_Modes_DayNight_NightManual";
            this.ChB_Modes_DayNight_NightManual.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_NightManual_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Off
            // 
            this.ChB_Modes_DayNight_Off.AutoSize = true;
            this.ChB_Modes_DayNight_Off.Location = new System.Drawing.Point(6, 78);
            this.ChB_Modes_DayNight_Off.Name = "ChB_Modes_DayNight_Off";
            this.ChB_Modes_DayNight_Off.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_Off.TabIndex = 19;
            this.ChB_Modes_DayNight_Off.Text = "ChB_Modes_DayNight_Off";
            this.ChB_Modes_DayNight_Off.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Off_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Automode
            // 
            this.ChB_Modes_DayNight_Automode.AutoSize = true;
            this.ChB_Modes_DayNight_Automode.Location = new System.Drawing.Point(216, 78);
            this.ChB_Modes_DayNight_Automode.Name = "ChB_Modes_DayNight_Automode";
            this.ChB_Modes_DayNight_Automode.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_Automode.TabIndex = 20;
            this.ChB_Modes_DayNight_Automode.Text = "ChB_Modes_DayNight_Automode";
            this.ChB_Modes_DayNight_Automode.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Automode_CheckedChanged);
            // 
            // ChB_Modes_DayNight_Holiday
            // 
            this.ChB_Modes_DayNight_Holiday.AutoSize = true;
            this.ChB_Modes_DayNight_Holiday.Location = new System.Drawing.Point(6, 102);
            this.ChB_Modes_DayNight_Holiday.Name = "ChB_Modes_DayNight_Holiday";
            this.ChB_Modes_DayNight_Holiday.Size = new System.Drawing.Size(135, 17);
            this.ChB_Modes_DayNight_Holiday.TabIndex = 21;
            this.ChB_Modes_DayNight_Holiday.Text = "ChB_Modes_DayNight_Holiday";
            this.ChB_Modes_DayNight_Holiday.CheckedChanged += new System.EventHandler(this.ChB_Modes_DayNight_Holiday_CheckedChanged);
            // 
            // Rb_Modes_DayNight_Holiday
            // 
            this.Rb_Modes_DayNight_Holiday.AutoSize = true;
            this.Rb_Modes_DayNight_Holiday.Location = new System.Drawing.Point(6, 139);
            this.Rb_Modes_DayNight_Holiday.Name = "Rb_Modes_DayNight_Holiday";
            this.Rb_Modes_DayNight_Holiday.Size = new System.Drawing.Size(135, 17);
            this.Rb_Modes_DayNight_Holiday.TabIndex = 22;
            this.Rb_Modes_DayNight_Holiday.Text = "Rb_Modes_DayNight_Holiday";
            this.Rb_Modes_DayNight_Holiday.CheckedChanged += new System.EventHandler(this.Rb_Modes_DayNight_Holiday_CheckedChanged);
            // 
            // ChbModesPresenceComfort
            // 
            this.ChbModesPresenceComfort.AutoSize = true;
            this.ChbModesPresenceComfort.Location = new System.Drawing.Point(216, 102);
            this.ChbModesPresenceComfort.Name = "ChbModesPresenceComfort";
            this.ChbModesPresenceComfort.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceComfort.TabIndex = 23;
            this.ChbModesPresenceComfort.Text = "ChbModesPresenceComfort";
            this.ChbModesPresenceComfort.CheckedChanged += new System.EventHandler(this.ChbModesPresenceComfort_CheckedChanged);
            // 
            // CbModesHeatCool
            // 
            this.CbModesHeatCool.Location = new System.Drawing.Point(6, 126);
            this.CbModesHeatCool.Name = "CbModesHeatCool";
            this.CbModesHeatCool.Size = new System.Drawing.Size(121, 21);
            this.CbModesHeatCool.TabIndex = 24;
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
            this.RbModesHeatCoolSetOff.TabIndex = 25;
            this.RbModesHeatCoolSetOff.Text = "RbModesHeatCoolSetOff";
            this.RbModesHeatCoolSetOff.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetOff_CheckedChanged);
            // 
            // RbModesHeatCoolSetHeatonly
            // 
            this.RbModesHeatCoolSetHeatonly.AutoSize = true;
            this.RbModesHeatCoolSetHeatonly.Location = new System.Drawing.Point(216, 19);
            this.RbModesHeatCoolSetHeatonly.Name = "RbModesHeatCoolSetHeatonly";
            this.RbModesHeatCoolSetHeatonly.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetHeatonly.TabIndex = 26;
            this.RbModesHeatCoolSetHeatonly.Text = "RbModesHeatCoolSetHeatonly";
            this.RbModesHeatCoolSetHeatonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetHeatonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetCoolonly
            // 
            this.RbModesHeatCoolSetCoolonly.AutoSize = true;
            this.RbModesHeatCoolSetCoolonly.Location = new System.Drawing.Point(6, 43);
            this.RbModesHeatCoolSetCoolonly.Name = "RbModesHeatCoolSetCoolonly";
            this.RbModesHeatCoolSetCoolonly.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetCoolonly.TabIndex = 27;
            this.RbModesHeatCoolSetCoolonly.Text = "RbModesHeatCoolSetCoolonly";
            this.RbModesHeatCoolSetCoolonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetCoolonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetFanonly
            // 
            this.RbModesHeatCoolSetFanonly.AutoSize = true;
            this.RbModesHeatCoolSetFanonly.Location = new System.Drawing.Point(216, 43);
            this.RbModesHeatCoolSetFanonly.Name = "RbModesHeatCoolSetFanonly";
            this.RbModesHeatCoolSetFanonly.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetFanonly.TabIndex = 28;
            this.RbModesHeatCoolSetFanonly.Text = "RbModesHeatCoolSetFanonly";
            this.RbModesHeatCoolSetFanonly.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetFanonly_CheckedChanged);
            // 
            // RbModesHeatCoolSetAuto
            // 
            this.RbModesHeatCoolSetAuto.AutoSize = true;
            this.RbModesHeatCoolSetAuto.Location = new System.Drawing.Point(6, 67);
            this.RbModesHeatCoolSetAuto.Name = "RbModesHeatCoolSetAuto";
            this.RbModesHeatCoolSetAuto.Size = new System.Drawing.Size(135, 17);
            this.RbModesHeatCoolSetAuto.TabIndex = 29;
            this.RbModesHeatCoolSetAuto.Text = "RbModesHeatCoolSetAuto";
            this.RbModesHeatCoolSetAuto.CheckedChanged += new System.EventHandler(this.RbModesHeatCoolSetAuto_CheckedChanged);
            // 
            // ChbModesHeatCoolOff
            // 
            this.ChbModesHeatCoolOff.AutoSize = true;
            this.ChbModesHeatCoolOff.Location = new System.Drawing.Point(146, 126);
            this.ChbModesHeatCoolOff.Name = "ChbModesHeatCoolOff";
            this.ChbModesHeatCoolOff.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolOff.TabIndex = 30;
            this.ChbModesHeatCoolOff.Text = "ChbModesHeatCoolOff";
            this.ChbModesHeatCoolOff.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolOff_CheckedChanged);
            // 
            // ChbModesHeatCoolHeatonly
            // 
            this.ChbModesHeatCoolHeatonly.AutoSize = true;
            this.ChbModesHeatCoolHeatonly.Location = new System.Drawing.Point(6, 150);
            this.ChbModesHeatCoolHeatonly.Name = "ChbModesHeatCoolHeatonly";
            this.ChbModesHeatCoolHeatonly.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolHeatonly.TabIndex = 31;
            this.ChbModesHeatCoolHeatonly.Text = "ChbModesHeatCoolHeatonly";
            this.ChbModesHeatCoolHeatonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolHeatonly_CheckedChanged);
            // 
            // ChbModesHeatCoolCoolonly
            // 
            this.ChbModesHeatCoolCoolonly.AutoSize = true;
            this.ChbModesHeatCoolCoolonly.Location = new System.Drawing.Point(216, 150);
            this.ChbModesHeatCoolCoolonly.Name = "ChbModesHeatCoolCoolonly";
            this.ChbModesHeatCoolCoolonly.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolCoolonly.TabIndex = 32;
            this.ChbModesHeatCoolCoolonly.Text = "ChbModesHeatCoolCoolonly";
            this.ChbModesHeatCoolCoolonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolCoolonly_CheckedChanged);
            // 
            // ChbModesHeatCoolFanonly
            // 
            this.ChbModesHeatCoolFanonly.AutoSize = true;
            this.ChbModesHeatCoolFanonly.Location = new System.Drawing.Point(6, 174);
            this.ChbModesHeatCoolFanonly.Name = "ChbModesHeatCoolFanonly";
            this.ChbModesHeatCoolFanonly.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolFanonly.TabIndex = 33;
            this.ChbModesHeatCoolFanonly.Text = "ChbModesHeatCoolFanonly";
            this.ChbModesHeatCoolFanonly.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolFanonly_CheckedChanged);
            // 
            // ChbModesHeatCoolAuto
            // 
            this.ChbModesHeatCoolAuto.AutoSize = true;
            this.ChbModesHeatCoolAuto.Location = new System.Drawing.Point(216, 174);
            this.ChbModesHeatCoolAuto.Name = "ChbModesHeatCoolAuto";
            this.ChbModesHeatCoolAuto.Size = new System.Drawing.Size(135, 17);
            this.ChbModesHeatCoolAuto.TabIndex = 34;
            this.ChbModesHeatCoolAuto.Text = "ChbModesHeatCoolAuto";
            this.ChbModesHeatCoolAuto.CheckedChanged += new System.EventHandler(this.ChbModesHeatCoolAuto_CheckedChanged);
            // 
            // CbModesFan
            // 
            this.CbModesFan.Location = new System.Drawing.Point(6, 198);
            this.CbModesFan.Name = "CbModesFan";
            this.CbModesFan.Size = new System.Drawing.Size(121, 21);
            this.CbModesFan.TabIndex = 35;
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
            this.RbModesFanSetAuto.TabIndex = 36;
            this.RbModesFanSetAuto.Text = "RbModesFanSetAuto";
            this.RbModesFanSetAuto.CheckedChanged += new System.EventHandler(this.RbModesFanSetAuto_CheckedChanged);
            // 
            // RbModesFanSetOff
            // 
            this.RbModesFanSetOff.AutoSize = true;
            this.RbModesFanSetOff.Location = new System.Drawing.Point(216, 19);
            this.RbModesFanSetOff.Name = "RbModesFanSetOff";
            this.RbModesFanSetOff.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetOff.TabIndex = 37;
            this.RbModesFanSetOff.Text = "RbModesFanSetOff";
            this.RbModesFanSetOff.CheckedChanged += new System.EventHandler(this.RbModesFanSetOff_CheckedChanged);
            // 
            // RbModesFanSetMan1
            // 
            this.RbModesFanSetMan1.AutoSize = true;
            this.RbModesFanSetMan1.Location = new System.Drawing.Point(6, 43);
            this.RbModesFanSetMan1.Name = "RbModesFanSetMan1";
            this.RbModesFanSetMan1.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetMan1.TabIndex = 38;
            this.RbModesFanSetMan1.Text = "RbModesFanSetMan1";
            this.RbModesFanSetMan1.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan1_CheckedChanged);
            // 
            // RbModesFanSetMan2
            // 
            this.RbModesFanSetMan2.AutoSize = true;
            this.RbModesFanSetMan2.Location = new System.Drawing.Point(216, 43);
            this.RbModesFanSetMan2.Name = "RbModesFanSetMan2";
            this.RbModesFanSetMan2.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetMan2.TabIndex = 39;
            this.RbModesFanSetMan2.Text = "RbModesFanSetMan2";
            this.RbModesFanSetMan2.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan2_CheckedChanged);
            // 
            // RbModesFanSetMan3
            // 
            this.RbModesFanSetMan3.AutoSize = true;
            this.RbModesFanSetMan3.Location = new System.Drawing.Point(6, 67);
            this.RbModesFanSetMan3.Name = "RbModesFanSetMan3";
            this.RbModesFanSetMan3.Size = new System.Drawing.Size(135, 17);
            this.RbModesFanSetMan3.TabIndex = 40;
            this.RbModesFanSetMan3.Text = "RbModesFanSetMan3";
            this.RbModesFanSetMan3.CheckedChanged += new System.EventHandler(this.RbModesFanSetMan3_CheckedChanged);
            // 
            // ChbModesPresenceStandby
            // 
            this.ChbModesPresenceStandby.AutoSize = true;
            this.ChbModesPresenceStandby.Location = new System.Drawing.Point(146, 198);
            this.ChbModesPresenceStandby.Name = "ChbModesPresenceStandby";
            this.ChbModesPresenceStandby.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceStandby.TabIndex = 41;
            this.ChbModesPresenceStandby.Text = "ChbModesPresenceStandby";
            this.ChbModesPresenceStandby.CheckedChanged += new System.EventHandler(this.ChbModesPresenceStandby_CheckedChanged);
            // 
            // ChbModesFanAuto
            // 
            this.ChbModesFanAuto.AutoSize = true;
            this.ChbModesFanAuto.Location = new System.Drawing.Point(6, 222);
            this.ChbModesFanAuto.Name = "ChbModesFanAuto";
            this.ChbModesFanAuto.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanAuto.TabIndex = 42;
            this.ChbModesFanAuto.Text = "ChbModesFanAuto";
            this.ChbModesFanAuto.CheckedChanged += new System.EventHandler(this.ChbModesFanAuto_CheckedChanged);
            // 
            // ChbModesFanOff
            // 
            this.ChbModesFanOff.AutoSize = true;
            this.ChbModesFanOff.Location = new System.Drawing.Point(146, 222);
            this.ChbModesFanOff.Name = "ChbModesFanOff";
            this.ChbModesFanOff.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanOff.TabIndex = 43;
            this.ChbModesFanOff.Text = "ChbModesFanOff";
            this.ChbModesFanOff.CheckedChanged += new System.EventHandler(this.ChbModesFanOff_CheckedChanged);
            // 
            // ChbModesFanMan1
            // 
            this.ChbModesFanMan1.AutoSize = true;
            this.ChbModesFanMan1.Location = new System.Drawing.Point(286, 222);
            this.ChbModesFanMan1.Name = "ChbModesFanMan1";
            this.ChbModesFanMan1.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanMan1.TabIndex = 44;
            this.ChbModesFanMan1.Text = "ChbModesFanMan1";
            this.ChbModesFanMan1.CheckedChanged += new System.EventHandler(this.ChbModesFanMan1_CheckedChanged);
            // 
            // ChbModesFanMan2
            // 
            this.ChbModesFanMan2.AutoSize = true;
            this.ChbModesFanMan2.Location = new System.Drawing.Point(6, 246);
            this.ChbModesFanMan2.Name = "ChbModesFanMan2";
            this.ChbModesFanMan2.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanMan2.TabIndex = 45;
            this.ChbModesFanMan2.Text = "ChbModesFanMan2";
            this.ChbModesFanMan2.CheckedChanged += new System.EventHandler(this.ChbModesFanMan2_CheckedChanged);
            // 
            // ChbModesFanMan3
            // 
            this.ChbModesFanMan3.AutoSize = true;
            this.ChbModesFanMan3.Location = new System.Drawing.Point(146, 246);
            this.ChbModesFanMan3.Name = "ChbModesFanMan3";
            this.ChbModesFanMan3.Size = new System.Drawing.Size(135, 17);
            this.ChbModesFanMan3.TabIndex = 46;
            this.ChbModesFanMan3.Text = "ChbModesFanMan3";
            this.ChbModesFanMan3.CheckedChanged += new System.EventHandler(this.ChbModesFanMan3_CheckedChanged);
            // 
            // CbModesUserPaternEnable
            // 
            this.CbModesUserPaternEnable.Location = new System.Drawing.Point(286, 246);
            this.CbModesUserPaternEnable.Name = "CbModesUserPaternEnable";
            this.CbModesUserPaternEnable.Size = new System.Drawing.Size(121, 21);
            this.CbModesUserPaternEnable.TabIndex = 47;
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
            this.RbModesUserPaternSet1.TabIndex = 48;
            this.RbModesUserPaternSet1.Text = "RbModesUserPaternSet1";
            this.RbModesUserPaternSet1.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet1_CheckedChanged);
            // 
            // RbModesUserPaternSet2
            // 
            this.RbModesUserPaternSet2.AutoSize = true;
            this.RbModesUserPaternSet2.Location = new System.Drawing.Point(216, 19);
            this.RbModesUserPaternSet2.Name = "RbModesUserPaternSet2";
            this.RbModesUserPaternSet2.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet2.TabIndex = 49;
            this.RbModesUserPaternSet2.Text = "RbModesUserPaternSet2";
            this.RbModesUserPaternSet2.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet2_CheckedChanged);
            // 
            // RbModesUserPaternSet3
            // 
            this.RbModesUserPaternSet3.AutoSize = true;
            this.RbModesUserPaternSet3.Location = new System.Drawing.Point(6, 43);
            this.RbModesUserPaternSet3.Name = "RbModesUserPaternSet3";
            this.RbModesUserPaternSet3.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet3.TabIndex = 50;
            this.RbModesUserPaternSet3.Text = "RbModesUserPaternSet3";
            this.RbModesUserPaternSet3.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet3_CheckedChanged);
            // 
            // RbModesUserPaternSet4
            // 
            this.RbModesUserPaternSet4.AutoSize = true;
            this.RbModesUserPaternSet4.Location = new System.Drawing.Point(216, 43);
            this.RbModesUserPaternSet4.Name = "RbModesUserPaternSet4";
            this.RbModesUserPaternSet4.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet4.TabIndex = 51;
            this.RbModesUserPaternSet4.Text = "RbModesUserPaternSet4";
            this.RbModesUserPaternSet4.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet4_CheckedChanged);
            // 
            // RbModesUserPaternSet5
            // 
            this.RbModesUserPaternSet5.AutoSize = true;
            this.RbModesUserPaternSet5.Location = new System.Drawing.Point(6, 67);
            this.RbModesUserPaternSet5.Name = "RbModesUserPaternSet5";
            this.RbModesUserPaternSet5.Size = new System.Drawing.Size(135, 17);
            this.RbModesUserPaternSet5.TabIndex = 52;
            this.RbModesUserPaternSet5.Text = "RbModesUserPaternSet5";
            this.RbModesUserPaternSet5.CheckedChanged += new System.EventHandler(this.RbModesUserPaternSet5_CheckedChanged);
            // 
            // CbModesUserPatern1
            // 
            this.CbModesUserPatern1.AutoSize = true;
            this.CbModesUserPatern1.Location = new System.Drawing.Point(6, 270);
            this.CbModesUserPatern1.Name = "CbModesUserPatern1";
            this.CbModesUserPatern1.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern1.TabIndex = 53;
            this.CbModesUserPatern1.Text = "CbModesUserPatern1";
            this.CbModesUserPatern1.CheckedChanged += new System.EventHandler(this.CbModesUserPatern1_CheckedChanged);
            // 
            // ChbModesPresenceOff
            // 
            this.ChbModesPresenceOff.AutoSize = true;
            this.ChbModesPresenceOff.Location = new System.Drawing.Point(146, 270);
            this.ChbModesPresenceOff.Name = "ChbModesPresenceOff";
            this.ChbModesPresenceOff.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceOff.TabIndex = 54;
            this.ChbModesPresenceOff.Text = "ChbModesPresenceOff";
            this.ChbModesPresenceOff.CheckedChanged += new System.EventHandler(this.ChbModesPresenceOff_CheckedChanged);
            // 
            // CbModesUserPatern2
            // 
            this.CbModesUserPatern2.AutoSize = true;
            this.CbModesUserPatern2.Location = new System.Drawing.Point(286, 270);
            this.CbModesUserPatern2.Name = "CbModesUserPatern2";
            this.CbModesUserPatern2.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern2.TabIndex = 55;
            this.CbModesUserPatern2.Text = "CbModesUserPatern2";
            this.CbModesUserPatern2.CheckedChanged += new System.EventHandler(this.CbModesUserPatern2_CheckedChanged);
            // 
            // CbModesUserPatern3
            // 
            this.CbModesUserPatern3.AutoSize = true;
            this.CbModesUserPatern3.Location = new System.Drawing.Point(6, 294);
            this.CbModesUserPatern3.Name = "CbModesUserPatern3";
            this.CbModesUserPatern3.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern3.TabIndex = 56;
            this.CbModesUserPatern3.Text = "CbModesUserPatern3";
            this.CbModesUserPatern3.CheckedChanged += new System.EventHandler(this.CbModesUserPatern3_CheckedChanged);
            // 
            // CbModesUserPatern4
            // 
            this.CbModesUserPatern4.AutoSize = true;
            this.CbModesUserPatern4.Location = new System.Drawing.Point(146, 294);
            this.CbModesUserPatern4.Name = "CbModesUserPatern4";
            this.CbModesUserPatern4.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern4.TabIndex = 57;
            this.CbModesUserPatern4.Text = "CbModesUserPatern4";
            this.CbModesUserPatern4.CheckedChanged += new System.EventHandler(this.CbModesUserPatern4_CheckedChanged);
            // 
            // CbModesUserPatern5
            // 
            this.CbModesUserPatern5.AutoSize = true;
            this.CbModesUserPatern5.Location = new System.Drawing.Point(286, 294);
            this.CbModesUserPatern5.Name = "CbModesUserPatern5";
            this.CbModesUserPatern5.Size = new System.Drawing.Size(135, 17);
            this.CbModesUserPatern5.TabIndex = 58;
            this.CbModesUserPatern5.Text = "CbModesUserPatern5";
            this.CbModesUserPatern5.CheckedChanged += new System.EventHandler(this.CbModesUserPatern5_CheckedChanged);
            // 
            // Tb_Rem0_Value
            // 
            this.Tb_Rem0_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem0_Value.Name = "Tb_Rem0_Value";
            this.Tb_Rem0_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_Value.TabIndex = 59;
            this.Tb_Rem0_Value.Enter += new System.EventHandler(this.Tb_Rem0_Value_Enter);
            this.Tb_Rem0_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Value_KeyDown);
            this.Tb_Rem0_Value.Leave += new System.EventHandler(this.Tb_Rem0_Value_Leave);
            // 
            // ChbModesPresenceParty
            // 
            this.ChbModesPresenceParty.AutoSize = true;
            this.ChbModesPresenceParty.Location = new System.Drawing.Point(6, 318);
            this.ChbModesPresenceParty.Name = "ChbModesPresenceParty";
            this.ChbModesPresenceParty.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceParty.TabIndex = 60;
            this.ChbModesPresenceParty.Text = "ChbModesPresenceParty";
            this.ChbModesPresenceParty.CheckedChanged += new System.EventHandler(this.ChbModesPresenceParty_CheckedChanged);
            // 
            // Tb_Rem0_Step
            // 
            this.Tb_Rem0_Step.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem0_Step.Name = "Tb_Rem0_Step";
            this.Tb_Rem0_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_Step.TabIndex = 61;
            this.Tb_Rem0_Step.Enter += new System.EventHandler(this.Tb_Rem0_Step_Enter);
            this.Tb_Rem0_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Step_KeyDown);
            this.Tb_Rem0_Step.Leave += new System.EventHandler(this.Tb_Rem0_Step_Leave);
            // 
            // Tb_Rem0_Min
            // 
            this.Tb_Rem0_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem0_Min.Name = "Tb_Rem0_Min";
            this.Tb_Rem0_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_Min.TabIndex = 62;
            this.Tb_Rem0_Min.Enter += new System.EventHandler(this.Tb_Rem0_Min_Enter);
            this.Tb_Rem0_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Min_KeyDown);
            this.Tb_Rem0_Min.Leave += new System.EventHandler(this.Tb_Rem0_Min_Leave);
            // 
            // ChbModesPresenceAuto
            // 
            this.ChbModesPresenceAuto.AutoSize = true;
            this.ChbModesPresenceAuto.Location = new System.Drawing.Point(216, 318);
            this.ChbModesPresenceAuto.Name = "ChbModesPresenceAuto";
            this.ChbModesPresenceAuto.Size = new System.Drawing.Size(135, 17);
            this.ChbModesPresenceAuto.TabIndex = 63;
            this.ChbModesPresenceAuto.Text = "ChbModesPresenceAuto";
            this.ChbModesPresenceAuto.CheckedChanged += new System.EventHandler(this.ChbModesPresenceAuto_CheckedChanged);
            // 
            // RbModesPresenceSetAuto
            // 
            this.RbModesPresenceSetAuto.AutoSize = true;
            this.RbModesPresenceSetAuto.Location = new System.Drawing.Point(216, 67);
            this.RbModesPresenceSetAuto.Name = "RbModesPresenceSetAuto";
            this.RbModesPresenceSetAuto.Size = new System.Drawing.Size(135, 17);
            this.RbModesPresenceSetAuto.TabIndex = 64;
            this.RbModesPresenceSetAuto.Text = "RbModesPresenceSetAuto";
            this.RbModesPresenceSetAuto.CheckedChanged += new System.EventHandler(this.RbModesPresenceSetAuto_CheckedChanged);
            // 
            // Tb_Rem0_Max
            // 
            this.Tb_Rem0_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem0_Max.Name = "Tb_Rem0_Max";
            this.Tb_Rem0_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_Max.TabIndex = 65;
            this.Tb_Rem0_Max.Enter += new System.EventHandler(this.Tb_Rem0_Max_Enter);
            this.Tb_Rem0_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_Max_KeyDown);
            this.Tb_Rem0_Max.Leave += new System.EventHandler(this.Tb_Rem0_Max_Leave);
            // 
            // Tb_Rem2_Step
            // 
            this.Tb_Rem2_Step.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem2_Step.Name = "Tb_Rem2_Step";
            this.Tb_Rem2_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_Step.TabIndex = 66;
            this.Tb_Rem2_Step.Enter += new System.EventHandler(this.Tb_Rem2_Step_Enter);
            this.Tb_Rem2_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Step_KeyDown);
            this.Tb_Rem2_Step.Leave += new System.EventHandler(this.Tb_Rem2_Step_Leave);
            // 
            // Tb_Rem2_Min
            // 
            this.Tb_Rem2_Min.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem2_Min.Name = "Tb_Rem2_Min";
            this.Tb_Rem2_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_Min.TabIndex = 67;
            this.Tb_Rem2_Min.Enter += new System.EventHandler(this.Tb_Rem2_Min_Enter);
            this.Tb_Rem2_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Min_KeyDown);
            this.Tb_Rem2_Min.Leave += new System.EventHandler(this.Tb_Rem2_Min_Leave);
            // 
            // Tb_Rem2_Max
            // 
            this.Tb_Rem2_Max.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem2_Max.Name = "Tb_Rem2_Max";
            this.Tb_Rem2_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_Max.TabIndex = 68;
            this.Tb_Rem2_Max.Enter += new System.EventHandler(this.Tb_Rem2_Max_Enter);
            this.Tb_Rem2_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Max_KeyDown);
            this.Tb_Rem2_Max.Leave += new System.EventHandler(this.Tb_Rem2_Max_Leave);
            // 
            // Tb_Rem2_Value
            // 
            this.Tb_Rem2_Value.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem2_Value.Name = "Tb_Rem2_Value";
            this.Tb_Rem2_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_Value.TabIndex = 69;
            this.Tb_Rem2_Value.Leave += new System.EventHandler(this.Tb_Rem2_Value_Leave);
            this.Tb_Rem2_Value.Enter += new System.EventHandler(this.Tb_Rem2_Value_Enter);
            this.Tb_Rem2_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_Value_KeyDown);
            // 
            // Tb_Rem2_ShowPlace
            // 
            this.Tb_Rem2_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem2_ShowPlace.Name = "Tb_Rem2_ShowPlace";
            this.Tb_Rem2_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_ShowPlace.TabIndex = 70;
            this.Tb_Rem2_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem2_ShowPlace_Enter);
            this.Tb_Rem2_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_ShowPlace_KeyDown);
            this.Tb_Rem2_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem2_ShowPlace_Leave);
            // 
            // Tb_Rem2_SetPlace
            // 
            this.Tb_Rem2_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem2_SetPlace.Name = "Tb_Rem2_SetPlace";
            this.Tb_Rem2_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem2_SetPlace.TabIndex = 71;
            this.Tb_Rem2_SetPlace.Enter += new System.EventHandler(this.Tb_Rem2_SetPlace_Enter);
            this.Tb_Rem2_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem2_SetPlace_KeyDown);
            this.Tb_Rem2_SetPlace.Leave += new System.EventHandler(this.Tb_Rem2_SetPlace_Leave);
            // 
            // Tb_Rem3_Value
            // 
            this.Tb_Rem3_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem3_Value.Name = "Tb_Rem3_Value";
            this.Tb_Rem3_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_Value.TabIndex = 72;
            this.Tb_Rem3_Value.Enter += new System.EventHandler(this.Tb_Rem3_Value_Enter);
            this.Tb_Rem3_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Value_KeyDown);
            this.Tb_Rem3_Value.Leave += new System.EventHandler(this.Tb_Rem3_Value_Leave);
            // 
            // Tb_Rem3_Step
            // 
            this.Tb_Rem3_Step.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem3_Step.Name = "Tb_Rem3_Step";
            this.Tb_Rem3_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_Step.TabIndex = 73;
            this.Tb_Rem3_Step.Enter += new System.EventHandler(this.Tb_Rem3_Step_Enter);
            this.Tb_Rem3_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Step_KeyDown);
            this.Tb_Rem3_Step.Leave += new System.EventHandler(this.Tb_Rem3_Step_Leave);
            // 
            // Tb_Rem3_Min
            // 
            this.Tb_Rem3_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem3_Min.Name = "Tb_Rem3_Min";
            this.Tb_Rem3_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_Min.TabIndex = 74;
            this.Tb_Rem3_Min.Enter += new System.EventHandler(this.Tb_Rem3_Min_Enter);
            this.Tb_Rem3_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Min_KeyDown);
            this.Tb_Rem3_Min.Leave += new System.EventHandler(this.Tb_Rem3_Min_Leave);
            // 
            // Tb_Rem3_Max
            // 
            this.Tb_Rem3_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem3_Max.Name = "Tb_Rem3_Max";
            this.Tb_Rem3_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_Max.TabIndex = 75;
            this.Tb_Rem3_Max.Enter += new System.EventHandler(this.Tb_Rem3_Max_Enter);
            this.Tb_Rem3_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_Max_KeyDown);
            this.Tb_Rem3_Max.Leave += new System.EventHandler(this.Tb_Rem3_Max_Leave);
            // 
            // Tb_Rem3_ShowPlace
            // 
            this.Tb_Rem3_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem3_ShowPlace.Name = "Tb_Rem3_ShowPlace";
            this.Tb_Rem3_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_ShowPlace.TabIndex = 76;
            this.Tb_Rem3_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem3_ShowPlace_Enter);
            this.Tb_Rem3_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_ShowPlace_KeyDown);
            this.Tb_Rem3_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem3_ShowPlace_Leave);
            // 
            // display_V2_UserPattern3
            // 
            this.display_V2_UserPattern3.Location = new System.Drawing.Point(6, 6);
            this.display_V2_UserPattern3.Name = "display_V2_UserPattern3";
            this.display_V2_UserPattern3.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern3.TabIndex = 77;
            this.display_V2_UserPattern3.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern3_SymbolRegisterChange);
            // 
            // display_V2_UserPattern4
            // 
            this.display_V2_UserPattern4.Location = new System.Drawing.Point(6, 74);
            this.display_V2_UserPattern4.Name = "display_V2_UserPattern4";
            this.display_V2_UserPattern4.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern4.TabIndex = 78;
            this.display_V2_UserPattern4.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern4_SymbolRegisterChange);
            // 
            // display_V2_UserPattern5
            // 
            this.display_V2_UserPattern5.Location = new System.Drawing.Point(6, 142);
            this.display_V2_UserPattern5.Name = "display_V2_UserPattern5";
            this.display_V2_UserPattern5.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern5.TabIndex = 79;
            this.display_V2_UserPattern5.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern5_SymbolRegisterChange);
            // 
            // Tb_CO2_100percentCO2
            // 
            this.Tb_CO2_100percentCO2.Location = new System.Drawing.Point(6, 6);
            this.Tb_CO2_100percentCO2.Name = "Tb_CO2_100percentCO2";
            this.Tb_CO2_100percentCO2.Size = new System.Drawing.Size(100, 20);
            this.Tb_CO2_100percentCO2.TabIndex = 80;
            this.Tb_CO2_100percentCO2.Enter += new System.EventHandler(this.Tb_CO2_100percentCO2_Enter);
            this.Tb_CO2_100percentCO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_100percentCO2_KeyDown);
            this.Tb_CO2_100percentCO2.Leave += new System.EventHandler(this.Tb_CO2_100percentCO2_Leave);
            // 
            // Tb_CO2_0percentCO2
            // 
            this.Tb_CO2_0percentCO2.Location = new System.Drawing.Point(146, 6);
            this.Tb_CO2_0percentCO2.Name = "Tb_CO2_0percentCO2";
            this.Tb_CO2_0percentCO2.Size = new System.Drawing.Size(100, 20);
            this.Tb_CO2_0percentCO2.TabIndex = 81;
            this.Tb_CO2_0percentCO2.Enter += new System.EventHandler(this.Tb_CO2_0percentCO2_Enter);
            this.Tb_CO2_0percentCO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_0percentCO2_KeyDown);
            this.Tb_CO2_0percentCO2.Leave += new System.EventHandler(this.Tb_CO2_0percentCO2_Leave);
            // 
            // Tb_Rem3_SetPlace
            // 
            this.Tb_Rem3_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem3_SetPlace.Name = "Tb_Rem3_SetPlace";
            this.Tb_Rem3_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem3_SetPlace.TabIndex = 82;
            this.Tb_Rem3_SetPlace.Enter += new System.EventHandler(this.Tb_Rem3_SetPlace_Enter);
            this.Tb_Rem3_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem3_SetPlace_KeyDown);
            this.Tb_Rem3_SetPlace.Leave += new System.EventHandler(this.Tb_Rem3_SetPlace_Leave);
            // 
            // Tb_Rem4_Value
            // 
            this.Tb_Rem4_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem4_Value.Name = "Tb_Rem4_Value";
            this.Tb_Rem4_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_Value.TabIndex = 83;
            this.Tb_Rem4_Value.Enter += new System.EventHandler(this.Tb_Rem4_Value_Enter);
            this.Tb_Rem4_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Value_KeyDown);
            this.Tb_Rem4_Value.Leave += new System.EventHandler(this.Tb_Rem4_Value_Leave);
            // 
            // Tb_Rem4_Step
            // 
            this.Tb_Rem4_Step.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem4_Step.Name = "Tb_Rem4_Step";
            this.Tb_Rem4_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_Step.TabIndex = 84;
            this.Tb_Rem4_Step.Enter += new System.EventHandler(this.Tb_Rem4_Step_Enter);
            this.Tb_Rem4_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Step_KeyDown);
            this.Tb_Rem4_Step.Leave += new System.EventHandler(this.Tb_Rem4_Step_Leave);
            // 
            // Tb_Rem4_Min
            // 
            this.Tb_Rem4_Min.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem4_Min.Name = "Tb_Rem4_Min";
            this.Tb_Rem4_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_Min.TabIndex = 85;
            this.Tb_Rem4_Min.Enter += new System.EventHandler(this.Tb_Rem4_Min_Enter);
            this.Tb_Rem4_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Min_KeyDown);
            this.Tb_Rem4_Min.Leave += new System.EventHandler(this.Tb_Rem4_Min_Leave);
            // 
            // Tb_Rem4_Max
            // 
            this.Tb_Rem4_Max.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem4_Max.Name = "Tb_Rem4_Max";
            this.Tb_Rem4_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_Max.TabIndex = 86;
            this.Tb_Rem4_Max.Enter += new System.EventHandler(this.Tb_Rem4_Max_Enter);
            this.Tb_Rem4_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_Max_KeyDown);
            this.Tb_Rem4_Max.Leave += new System.EventHandler(this.Tb_Rem4_Max_Leave);
            // 
            // Tb_Rem4_ShowPlace
            // 
            this.Tb_Rem4_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem4_ShowPlace.Name = "Tb_Rem4_ShowPlace";
            this.Tb_Rem4_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_ShowPlace.TabIndex = 87;
            this.Tb_Rem4_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem4_ShowPlace_Enter);
            this.Tb_Rem4_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_ShowPlace_KeyDown);
            this.Tb_Rem4_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem4_ShowPlace_Leave);
            // 
            // Tb_Rem4_SetPlace
            // 
            this.Tb_Rem4_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem4_SetPlace.Name = "Tb_Rem4_SetPlace";
            this.Tb_Rem4_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem4_SetPlace.TabIndex = 88;
            this.Tb_Rem4_SetPlace.Enter += new System.EventHandler(this.Tb_Rem4_SetPlace_Enter);
            this.Tb_Rem4_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem4_SetPlace_KeyDown);
            this.Tb_Rem4_SetPlace.Leave += new System.EventHandler(this.Tb_Rem4_SetPlace_Leave);
            // 
            // display_V2_UserPattern1
            // 
            this.display_V2_UserPattern1.Location = new System.Drawing.Point(6, 210);
            this.display_V2_UserPattern1.Name = "display_V2_UserPattern1";
            this.display_V2_UserPattern1.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern1.TabIndex = 89;
            this.display_V2_UserPattern1.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern1_SymbolRegisterChange);
            // 
            // display_V2_UserPattern2
            // 
            this.display_V2_UserPattern2.Location = new System.Drawing.Point(6, 278);
            this.display_V2_UserPattern2.Name = "display_V2_UserPattern2";
            this.display_V2_UserPattern2.Size = new System.Drawing.Size(400, 60);
            this.display_V2_UserPattern2.TabIndex = 90;
            this.display_V2_UserPattern2.SymbolRegisterChange += new System.EventHandler(this.display_V2_UserPattern2_SymbolRegisterChange);
            // 
            // Tb_CO2_CO2corr
            // 
            this.Tb_CO2_CO2corr.Location = new System.Drawing.Point(286, 6);
            this.Tb_CO2_CO2corr.Name = "Tb_CO2_CO2corr";
            this.Tb_CO2_CO2corr.Size = new System.Drawing.Size(100, 20);
            this.Tb_CO2_CO2corr.TabIndex = 91;
            this.Tb_CO2_CO2corr.Enter += new System.EventHandler(this.Tb_CO2_CO2corr_Enter);
            this.Tb_CO2_CO2corr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_CO2corr_KeyDown);
            this.Tb_CO2_CO2corr.Leave += new System.EventHandler(this.Tb_CO2_CO2corr_Leave);
            // 
            // Tb_CO2_CO2set
            // 
            this.Tb_CO2_CO2set.Location = new System.Drawing.Point(6, 30);
            this.Tb_CO2_CO2set.Name = "Tb_CO2_CO2set";
            this.Tb_CO2_CO2set.Size = new System.Drawing.Size(100, 20);
            this.Tb_CO2_CO2set.TabIndex = 92;
            this.Tb_CO2_CO2set.Enter += new System.EventHandler(this.Tb_CO2_CO2set_Enter);
            this.Tb_CO2_CO2set.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_CO2set_KeyDown);
            this.Tb_CO2_CO2set.Leave += new System.EventHandler(this.Tb_CO2_CO2set_Leave);
            // 
            // Cb_CO2_OperationMode
            // 
            this.Cb_CO2_OperationMode.Location = new System.Drawing.Point(146, 30);
            this.Cb_CO2_OperationMode.Name = "Cb_CO2_OperationMode";
            this.Cb_CO2_OperationMode.Size = new System.Drawing.Size(121, 21);
            this.Cb_CO2_OperationMode.TabIndex = 93;
            this.Cb_CO2_OperationMode.FormattingEnabled = true;
            this.Cb_CO2_OperationMode.Items.AddRange(new object[] {
            "%",
            "ppm"});
            this.Cb_CO2_OperationMode.SelectedIndexChanged += new System.EventHandler(this.Cb_CO2_OperationMode_SelectedIndexChanged);
            // 
            // Tb_CO2_CO2Hysteresis
            // 
            this.Tb_CO2_CO2Hysteresis.Location = new System.Drawing.Point(286, 30);
            this.Tb_CO2_CO2Hysteresis.Name = "Tb_CO2_CO2Hysteresis";
            this.Tb_CO2_CO2Hysteresis.Size = new System.Drawing.Size(100, 20);
            this.Tb_CO2_CO2Hysteresis.TabIndex = 94;
            this.Tb_CO2_CO2Hysteresis.Enter += new System.EventHandler(this.Tb_CO2_CO2Hysteresis_Enter);
            this.Tb_CO2_CO2Hysteresis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_CO2_CO2Hysteresis_KeyDown);
            this.Tb_CO2_CO2Hysteresis.Leave += new System.EventHandler(this.Tb_CO2_CO2Hysteresis_Leave);
            // 
            // Cb_CO2_DO1settings
            // 
            this.Cb_CO2_DO1settings.Location = new System.Drawing.Point(6, 54);
            this.Cb_CO2_DO1settings.Name = "Cb_CO2_DO1settings";
            this.Cb_CO2_DO1settings.Size = new System.Drawing.Size(121, 21);
            this.Cb_CO2_DO1settings.TabIndex = 95;
            this.Cb_CO2_DO1settings.FormattingEnabled = true;
            this.Cb_CO2_DO1settings.Items.AddRange(new object[] {
            "Remote",
            "CO2stat",
            "Thermostat",
            "Hygrostat",
            "CO2Stat"});
            this.Cb_CO2_DO1settings.SelectedIndexChanged += new System.EventHandler(this.Cb_CO2_DO1settings_SelectedIndexChanged);
            // 
            // Chb_Settings_WriteProtect_Enable
            // 
            this.Chb_Settings_WriteProtect_Enable.AutoSize = true;
            this.Chb_Settings_WriteProtect_Enable.Location = new System.Drawing.Point(6, 6);
            this.Chb_Settings_WriteProtect_Enable.Name = "Chb_Settings_WriteProtect_Enable";
            this.Chb_Settings_WriteProtect_Enable.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_WriteProtect_Enable.TabIndex = 96;
            this.Chb_Settings_WriteProtect_Enable.Text = "Chb_Settings_WriteProtect_Enable";
            this.Chb_Settings_WriteProtect_Enable.CheckedChanged += new System.EventHandler(this.Chb_Settings_WriteProtect_Enable_CheckedChanged);
            // 
            // Tb_Temperature_DecShowPlace
            // 
            this.Tb_Temperature_DecShowPlace.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_DecShowPlace.Name = "Tb_Temperature_DecShowPlace";
            this.Tb_Temperature_DecShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_DecShowPlace.TabIndex = 97;
            this.Tb_Temperature_DecShowPlace.Enter += new System.EventHandler(this.Tb_Temperature_DecShowPlace_Enter);
            this.Tb_Temperature_DecShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_DecShowPlace_KeyDown);
            this.Tb_Temperature_DecShowPlace.Leave += new System.EventHandler(this.Tb_Temperature_DecShowPlace_Leave);
            // 
            // Tb_Temperature_DecSetPlace
            // 
            this.Tb_Temperature_DecSetPlace.Location = new System.Drawing.Point(146, 6);
            this.Tb_Temperature_DecSetPlace.Name = "Tb_Temperature_DecSetPlace";
            this.Tb_Temperature_DecSetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_DecSetPlace.TabIndex = 98;
            this.Tb_Temperature_DecSetPlace.Enter += new System.EventHandler(this.Tb_Temperature_DecSetPlace_Enter);
            this.Tb_Temperature_DecSetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_DecSetPlace_KeyDown);
            this.Tb_Temperature_DecSetPlace.Leave += new System.EventHandler(this.Tb_Temperature_DecSetPlace_Leave);
            // 
            // Tb_Temperature_Corr
            // 
            this.Tb_Temperature_Corr.Location = new System.Drawing.Point(286, 6);
            this.Tb_Temperature_Corr.Name = "Tb_Temperature_Corr";
            this.Tb_Temperature_Corr.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_Corr.TabIndex = 99;
            this.Tb_Temperature_Corr.Enter += new System.EventHandler(this.Tb_Temperature_Corr_Enter);
            this.Tb_Temperature_Corr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_Corr_KeyDown);
            this.Tb_Temperature_Corr.Leave += new System.EventHandler(this.Tb_Temperature_Corr_Leave);
            // 
            // Tb_Temperature_Step
            // 
            this.Tb_Temperature_Step.Location = new System.Drawing.Point(6, 30);
            this.Tb_Temperature_Step.Name = "Tb_Temperature_Step";
            this.Tb_Temperature_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_Step.TabIndex = 100;
            this.Tb_Temperature_Step.Enter += new System.EventHandler(this.Tb_Temperature_Step_Enter);
            this.Tb_Temperature_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_Step_KeyDown);
            this.Tb_Temperature_Step.Leave += new System.EventHandler(this.Tb_Temperature_Step_Leave);
            // 
            // Tb_Humidity_SetRH
            // 
            this.Tb_Humidity_SetRH.Location = new System.Drawing.Point(6, 6);
            this.Tb_Humidity_SetRH.Name = "Tb_Humidity_SetRH";
            this.Tb_Humidity_SetRH.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_SetRH.TabIndex = 101;
            this.Tb_Humidity_SetRH.Enter += new System.EventHandler(this.Tb_Humidity_SetRH_Enter);
            this.Tb_Humidity_SetRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_SetRH_KeyDown);
            this.Tb_Humidity_SetRH.Leave += new System.EventHandler(this.Tb_Humidity_SetRH_Leave);
            // 
            // Tb_Humidity_MinRH
            // 
            this.Tb_Humidity_MinRH.Location = new System.Drawing.Point(146, 6);
            this.Tb_Humidity_MinRH.Name = "Tb_Humidity_MinRH";
            this.Tb_Humidity_MinRH.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_MinRH.TabIndex = 102;
            this.Tb_Humidity_MinRH.Enter += new System.EventHandler(this.Tb_Humidity_MinRH_Enter);
            this.Tb_Humidity_MinRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_MinRH_KeyDown);
            this.Tb_Humidity_MinRH.Leave += new System.EventHandler(this.Tb_Humidity_MinRH_Leave);
            // 
            // Tb_Humidity_MaxRH
            // 
            this.Tb_Humidity_MaxRH.Location = new System.Drawing.Point(286, 6);
            this.Tb_Humidity_MaxRH.Name = "Tb_Humidity_MaxRH";
            this.Tb_Humidity_MaxRH.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_MaxRH.TabIndex = 103;
            this.Tb_Humidity_MaxRH.Enter += new System.EventHandler(this.Tb_Humidity_MaxRH_Enter);
            this.Tb_Humidity_MaxRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_MaxRH_KeyDown);
            this.Tb_Humidity_MaxRH.Leave += new System.EventHandler(this.Tb_Humidity_MaxRH_Leave);
            // 
            // Tb_Humidity_CorrRH
            // 
            this.Tb_Humidity_CorrRH.Location = new System.Drawing.Point(6, 30);
            this.Tb_Humidity_CorrRH.Name = "Tb_Humidity_CorrRH";
            this.Tb_Humidity_CorrRH.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_CorrRH.TabIndex = 104;
            this.Tb_Humidity_CorrRH.Enter += new System.EventHandler(this.Tb_Humidity_CorrRH_Enter);
            this.Tb_Humidity_CorrRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_CorrRH_KeyDown);
            this.Tb_Humidity_CorrRH.Leave += new System.EventHandler(this.Tb_Humidity_CorrRH_Leave);
            // 
            // Tb_Humidity_DecShowPlace
            // 
            this.Tb_Humidity_DecShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Humidity_DecShowPlace.Name = "Tb_Humidity_DecShowPlace";
            this.Tb_Humidity_DecShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_DecShowPlace.TabIndex = 105;
            this.Tb_Humidity_DecShowPlace.Enter += new System.EventHandler(this.Tb_Humidity_DecShowPlace_Enter);
            this.Tb_Humidity_DecShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_DecShowPlace_KeyDown);
            this.Tb_Humidity_DecShowPlace.Leave += new System.EventHandler(this.Tb_Humidity_DecShowPlace_Leave);
            // 
            // Tb_Humidity_DecSetPlaces
            // 
            this.Tb_Humidity_DecSetPlaces.Location = new System.Drawing.Point(286, 30);
            this.Tb_Humidity_DecSetPlaces.Name = "Tb_Humidity_DecSetPlaces";
            this.Tb_Humidity_DecSetPlaces.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_DecSetPlaces.TabIndex = 106;
            this.Tb_Humidity_DecSetPlaces.Enter += new System.EventHandler(this.Tb_Humidity_DecSetPlaces_Enter);
            this.Tb_Humidity_DecSetPlaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_DecSetPlaces_KeyDown);
            this.Tb_Humidity_DecSetPlaces.Leave += new System.EventHandler(this.Tb_Humidity_DecSetPlaces_Leave);
            // 
            // Tb_Humidity_Step1
            // 
            this.Tb_Humidity_Step1.Location = new System.Drawing.Point(6, 54);
            this.Tb_Humidity_Step1.Name = "Tb_Humidity_Step1";
            this.Tb_Humidity_Step1.Size = new System.Drawing.Size(100, 20);
            this.Tb_Humidity_Step1.TabIndex = 107;
            this.Tb_Humidity_Step1.Enter += new System.EventHandler(this.Tb_Humidity_Step1_Enter);
            this.Tb_Humidity_Step1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Humidity_Step1_KeyDown);
            this.Tb_Humidity_Step1.Leave += new System.EventHandler(this.Tb_Humidity_Step1_Leave);
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(6, 6);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 108;
            this.Cb_Digital_LatchStateDI1Enabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged);
            // 
            // Cb_Digital_LatchStatePUSHEnabled
            // 
            this.Cb_Digital_LatchStatePUSHEnabled.Location = new System.Drawing.Point(146, 6);
            this.Cb_Digital_LatchStatePUSHEnabled.Name = "Cb_Digital_LatchStatePUSHEnabled";
            this.Cb_Digital_LatchStatePUSHEnabled.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_LatchStatePUSHEnabled.TabIndex = 109;
            this.Cb_Digital_LatchStatePUSHEnabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStatePUSHEnabled.Items.AddRange(new object[] {
            "Log(0)",
            "Log(1)",
            "Disabled"});
            this.Cb_Digital_LatchStatePUSHEnabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged);
            // 
            // Cb_Digital_DO1_StartAction
            // 
            this.Cb_Digital_DO1_StartAction.Location = new System.Drawing.Point(286, 6);
            this.Cb_Digital_DO1_StartAction.Name = "Cb_Digital_DO1_StartAction";
            this.Cb_Digital_DO1_StartAction.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_DO1_StartAction.TabIndex = 110;
            this.Cb_Digital_DO1_StartAction.FormattingEnabled = true;
            this.Cb_Digital_DO1_StartAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO1_StartAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO1_StartAction_SelectedIndexChanged);
            // 
            // Cb_Digital_DO1_OfflineAction
            // 
            this.Cb_Digital_DO1_OfflineAction.Location = new System.Drawing.Point(6, 30);
            this.Cb_Digital_DO1_OfflineAction.Name = "Cb_Digital_DO1_OfflineAction";
            this.Cb_Digital_DO1_OfflineAction.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_DO1_OfflineAction.TabIndex = 111;
            this.Cb_Digital_DO1_OfflineAction.FormattingEnabled = true;
            this.Cb_Digital_DO1_OfflineAction.Items.AddRange(new object[] {
            "Relay On",
            "Relay Off",
            "None"});
            this.Cb_Digital_DO1_OfflineAction.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_DO1_OfflineAction_SelectedIndexChanged);
            // 
            // Cb_Digital_WaitTime
            // 
            this.Cb_Digital_WaitTime.Location = new System.Drawing.Point(146, 30);
            this.Cb_Digital_WaitTime.Name = "Cb_Digital_WaitTime";
            this.Cb_Digital_WaitTime.Size = new System.Drawing.Size(121, 21);
            this.Cb_Digital_WaitTime.TabIndex = 112;
            this.Cb_Digital_WaitTime.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_WaitTime_SelectedIndexChanged);
            // 
            // Chb_Settings_ShowMode_Temperature
            // 
            this.Chb_Settings_ShowMode_Temperature.AutoSize = true;
            this.Chb_Settings_ShowMode_Temperature.Location = new System.Drawing.Point(6, 30);
            this.Chb_Settings_ShowMode_Temperature.Name = "Chb_Settings_ShowMode_Temperature";
            this.Chb_Settings_ShowMode_Temperature.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Temperature.TabIndex = 113;
            this.Chb_Settings_ShowMode_Temperature.Text = "Chb_Settings_ShowMode_Temperature";
            this.Chb_Settings_ShowMode_Temperature.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Temperature_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Humidity
            // 
            this.Chb_Settings_ShowMode_Humidity.AutoSize = true;
            this.Chb_Settings_ShowMode_Humidity.Location = new System.Drawing.Point(6, 54);
            this.Chb_Settings_ShowMode_Humidity.Name = "Chb_Settings_ShowMode_Humidity";
            this.Chb_Settings_ShowMode_Humidity.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Humidity.TabIndex = 114;
            this.Chb_Settings_ShowMode_Humidity.Text = "Chb_Settings_ShowMode_Humidity";
            this.Chb_Settings_ShowMode_Humidity.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Humidity_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Time
            // 
            this.Chb_Settings_ShowMode_Time.AutoSize = true;
            this.Chb_Settings_ShowMode_Time.Location = new System.Drawing.Point(216, 54);
            this.Chb_Settings_ShowMode_Time.Name = "Chb_Settings_ShowMode_Time";
            this.Chb_Settings_ShowMode_Time.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Time.TabIndex = 115;
            this.Chb_Settings_ShowMode_Time.Text = "Chb_Settings_ShowMode_Time";
            this.Chb_Settings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_DayTemp
            // 
            this.Chb_Settings_ShowMode_DayTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_DayTemp.Location = new System.Drawing.Point(6, 78);
            this.Chb_Settings_ShowMode_DayTemp.Name = "Chb_Settings_ShowMode_DayTemp";
            this.Chb_Settings_ShowMode_DayTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_DayTemp.TabIndex = 116;
            this.Chb_Settings_ShowMode_DayTemp.Text = "Chb_Settings_ShowMode_DayTemp";
            this.Chb_Settings_ShowMode_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_DayTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_NightTemp
            // 
            this.Chb_Settings_ShowMode_NightTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_NightTemp.Location = new System.Drawing.Point(216, 78);
            this.Chb_Settings_ShowMode_NightTemp.Name = "Chb_Settings_ShowMode_NightTemp";
            this.Chb_Settings_ShowMode_NightTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_NightTemp.TabIndex = 117;
            this.Chb_Settings_ShowMode_NightTemp.Text = "Chb_Settings_ShowMode_NightTemp";
            this.Chb_Settings_ShowMode_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_NightTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_OutsideTemp
            // 
            this.Chb_Settings_ShowMode_OutsideTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_OutsideTemp.Location = new System.Drawing.Point(6, 102);
            this.Chb_Settings_ShowMode_OutsideTemp.Name = "Chb_Settings_ShowMode_OutsideTemp";
            this.Chb_Settings_ShowMode_OutsideTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_OutsideTemp.TabIndex = 118;
            this.Chb_Settings_ShowMode_OutsideTemp.Text = "Chb_Settings_ShowMode_OutsideTemp";
            this.Chb_Settings_ShowMode_OutsideTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_OutsideTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_DHWTemp
            // 
            this.Chb_Settings_ShowMode_DHWTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_DHWTemp.Location = new System.Drawing.Point(6, 126);
            this.Chb_Settings_ShowMode_DHWTemp.Name = "Chb_Settings_ShowMode_DHWTemp";
            this.Chb_Settings_ShowMode_DHWTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_DHWTemp.TabIndex = 119;
            this.Chb_Settings_ShowMode_DHWTemp.Text = "Chb_Settings_ShowMode_DHWTemp";
            this.Chb_Settings_ShowMode_DHWTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_DHWTemp_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_HeatingCurve
            // 
            this.Chb_Settings_ShowMode_HeatingCurve.AutoSize = true;
            this.Chb_Settings_ShowMode_HeatingCurve.Location = new System.Drawing.Point(6, 150);
            this.Chb_Settings_ShowMode_HeatingCurve.Name = "Chb_Settings_ShowMode_HeatingCurve";
            this.Chb_Settings_ShowMode_HeatingCurve.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_HeatingCurve.TabIndex = 120;
            this.Chb_Settings_ShowMode_HeatingCurve.Text = "Chb_Settings_ShowMode_HeatingCurve";
            this.Chb_Settings_ShowMode_HeatingCurve.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_HeatingCurve_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote0
            // 
            this.Chb_Settings_ShowMode_Remote0.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote0.Location = new System.Drawing.Point(6, 174);
            this.Chb_Settings_ShowMode_Remote0.Name = "Chb_Settings_ShowMode_Remote0";
            this.Chb_Settings_ShowMode_Remote0.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote0.TabIndex = 121;
            this.Chb_Settings_ShowMode_Remote0.Text = "Chb_Settings_ShowMode_Remote0";
            this.Chb_Settings_ShowMode_Remote0.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote0_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote1
            // 
            this.Chb_Settings_ShowMode_Remote1.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote1.Location = new System.Drawing.Point(216, 174);
            this.Chb_Settings_ShowMode_Remote1.Name = "Chb_Settings_ShowMode_Remote1";
            this.Chb_Settings_ShowMode_Remote1.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote1.TabIndex = 122;
            this.Chb_Settings_ShowMode_Remote1.Text = "Chb_Settings_ShowMode_Remote1";
            this.Chb_Settings_ShowMode_Remote1.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote1_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote2
            // 
            this.Chb_Settings_ShowMode_Remote2.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote2.Location = new System.Drawing.Point(6, 198);
            this.Chb_Settings_ShowMode_Remote2.Name = "Chb_Settings_ShowMode_Remote2";
            this.Chb_Settings_ShowMode_Remote2.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote2.TabIndex = 123;
            this.Chb_Settings_ShowMode_Remote2.Text = "Chb_Settings_ShowMode_Remote2";
            this.Chb_Settings_ShowMode_Remote2.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote2_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote3
            // 
            this.Chb_Settings_ShowMode_Remote3.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote3.Location = new System.Drawing.Point(216, 198);
            this.Chb_Settings_ShowMode_Remote3.Name = "Chb_Settings_ShowMode_Remote3";
            this.Chb_Settings_ShowMode_Remote3.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote3.TabIndex = 124;
            this.Chb_Settings_ShowMode_Remote3.Text = "Chb_Settings_ShowMode_Remote3";
            this.Chb_Settings_ShowMode_Remote3.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote3_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_Remote4
            // 
            this.Chb_Settings_ShowMode_Remote4.AutoSize = true;
            this.Chb_Settings_ShowMode_Remote4.Location = new System.Drawing.Point(6, 222);
            this.Chb_Settings_ShowMode_Remote4.Name = "Chb_Settings_ShowMode_Remote4";
            this.Chb_Settings_ShowMode_Remote4.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_Remote4.TabIndex = 125;
            this.Chb_Settings_ShowMode_Remote4.Text = "Chb_Settings_ShowMode_Remote4";
            this.Chb_Settings_ShowMode_Remote4.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_Remote4_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_TPO
            // 
            this.Chb_Settings_ShowMode_TPO.AutoSize = true;
            this.Chb_Settings_ShowMode_TPO.Location = new System.Drawing.Point(216, 222);
            this.Chb_Settings_ShowMode_TPO.Name = "Chb_Settings_ShowMode_TPO";
            this.Chb_Settings_ShowMode_TPO.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_TPO.TabIndex = 126;
            this.Chb_Settings_ShowMode_TPO.Text = "Chb_Settings_ShowMode_TPO";
            this.Chb_Settings_ShowMode_TPO.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_TPO_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_CO2
            // 
            this.Chb_Settings_ShowMode_CO2.AutoSize = true;
            this.Chb_Settings_ShowMode_CO2.Location = new System.Drawing.Point(6, 246);
            this.Chb_Settings_ShowMode_CO2.Name = "Chb_Settings_ShowMode_CO2";
            this.Chb_Settings_ShowMode_CO2.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_CO2.TabIndex = 127;
            this.Chb_Settings_ShowMode_CO2.Text = "Chb_Settings_ShowMode_CO2";
            this.Chb_Settings_ShowMode_CO2.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_CO2_CheckedChanged);
            // 
            // Chb_Settings_ShowMode_SetTemp
            // 
            this.Chb_Settings_ShowMode_SetTemp.AutoSize = true;
            this.Chb_Settings_ShowMode_SetTemp.Location = new System.Drawing.Point(216, 246);
            this.Chb_Settings_ShowMode_SetTemp.Name = "Chb_Settings_ShowMode_SetTemp";
            this.Chb_Settings_ShowMode_SetTemp.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_ShowMode_SetTemp.TabIndex = 128;
            this.Chb_Settings_ShowMode_SetTemp.Text = "Chb_Settings_ShowMode_SetTemp";
            this.Chb_Settings_ShowMode_SetTemp.CheckedChanged += new System.EventHandler(this.Chb_Settings_ShowMode_SetTemp_CheckedChanged);
            // 
            // Tb_Settings_ShowTime
            // 
            this.Tb_Settings_ShowTime.Location = new System.Drawing.Point(6, 270);
            this.Tb_Settings_ShowTime.Name = "Tb_Settings_ShowTime";
            this.Tb_Settings_ShowTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_Settings_ShowTime.TabIndex = 129;
            this.Tb_Settings_ShowTime.Enter += new System.EventHandler(this.Tb_Settings_ShowTime_Enter);
            this.Tb_Settings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_ShowTime_KeyDown);
            this.Tb_Settings_ShowTime.Leave += new System.EventHandler(this.Tb_Settings_ShowTime_Leave);
            // 
            // Tb_Settings_EditReturnTime
            // 
            this.Tb_Settings_EditReturnTime.Location = new System.Drawing.Point(146, 270);
            this.Tb_Settings_EditReturnTime.Name = "Tb_Settings_EditReturnTime";
            this.Tb_Settings_EditReturnTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_Settings_EditReturnTime.TabIndex = 130;
            this.Tb_Settings_EditReturnTime.Enter += new System.EventHandler(this.Tb_Settings_EditReturnTime_Enter);
            this.Tb_Settings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_EditReturnTime_KeyDown);
            this.Tb_Settings_EditReturnTime.Leave += new System.EventHandler(this.Tb_Settings_EditReturnTime_Leave);
            // 
            // Cb_Settings_MBReceive_AnswerDelay
            // 
            this.Cb_Settings_MBReceive_AnswerDelay.Location = new System.Drawing.Point(286, 270);
            this.Cb_Settings_MBReceive_AnswerDelay.Name = "Cb_Settings_MBReceive_AnswerDelay";
            this.Cb_Settings_MBReceive_AnswerDelay.Size = new System.Drawing.Size(121, 21);
            this.Cb_Settings_MBReceive_AnswerDelay.TabIndex = 131;
            this.Cb_Settings_MBReceive_AnswerDelay.Enter += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_Enter);
            this.Cb_Settings_MBReceive_AnswerDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Settings_MBReceive_AnswerDelay_KeyDown);
            this.Cb_Settings_MBReceive_AnswerDelay.Leave += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_Leave);
            this.Cb_Settings_MBReceive_AnswerDelay.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged);
            // 
            // Cb_Settings_MBReceive_Timeout
            // 
            this.Cb_Settings_MBReceive_Timeout.Location = new System.Drawing.Point(6, 294);
            this.Cb_Settings_MBReceive_Timeout.Name = "Cb_Settings_MBReceive_Timeout";
            this.Cb_Settings_MBReceive_Timeout.Size = new System.Drawing.Size(121, 21);
            this.Cb_Settings_MBReceive_Timeout.TabIndex = 132;
            this.Cb_Settings_MBReceive_Timeout.Enter += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_Enter);
            this.Cb_Settings_MBReceive_Timeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Settings_MBReceive_Timeout_KeyDown);
            this.Cb_Settings_MBReceive_Timeout.Leave += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_Leave);
            this.Cb_Settings_MBReceive_Timeout.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_MBReceive_Timeout_SelectedIndexChanged);
            // 
            // Rb_Settings_QuickEditMode_None
            // 
            this.Rb_Settings_QuickEditMode_None.AutoSize = true;
            this.Rb_Settings_QuickEditMode_None.Location = new System.Drawing.Point(6, 19);
            this.Rb_Settings_QuickEditMode_None.Name = "Rb_Settings_QuickEditMode_None";
            this.Rb_Settings_QuickEditMode_None.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_None.TabIndex = 133;
            this.Rb_Settings_QuickEditMode_None.Text = "Rb_Settings_QuickEditMode_None";
            this.Rb_Settings_QuickEditMode_None.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_None_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_PresenceMode
            // 
            this.Rb_Settings_QuickEditMode_PresenceMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_PresenceMode.Location = new System.Drawing.Point(6, 43);
            this.Rb_Settings_QuickEditMode_PresenceMode.Name = "Rb_Settings_QuickEditMode_PresenceMode";
            this.Rb_Settings_QuickEditMode_PresenceMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_PresenceMode.TabIndex = 134;
            this.Rb_Settings_QuickEditMode_PresenceMode.Text = "Rb_Settings_QuickEditMode_PresenceMode";
            this.Rb_Settings_QuickEditMode_PresenceMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_DayNIghtMode
            // 
            this.Rb_Settings_QuickEditMode_DayNIghtMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Location = new System.Drawing.Point(6, 67);
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Name = "Rb_Settings_QuickEditMode_DayNIghtMode";
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_DayNIghtMode.TabIndex = 135;
            this.Rb_Settings_QuickEditMode_DayNIghtMode.Text = "Rb_Settings_QuickEditMode_DayNIghtMode";
            this.Rb_Settings_QuickEditMode_DayNIghtMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_Fan
            // 
            this.Rb_Settings_QuickEditMode_Fan.AutoSize = true;
            this.Rb_Settings_QuickEditMode_Fan.Location = new System.Drawing.Point(6, 91);
            this.Rb_Settings_QuickEditMode_Fan.Name = "Rb_Settings_QuickEditMode_Fan";
            this.Rb_Settings_QuickEditMode_Fan.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_Fan.TabIndex = 136;
            this.Rb_Settings_QuickEditMode_Fan.Text = "Rb_Settings_QuickEditMode_Fan";
            this.Rb_Settings_QuickEditMode_Fan.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_Fan_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_HeatCoolMode
            // 
            this.Rb_Settings_QuickEditMode_HeatCoolMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Location = new System.Drawing.Point(6, 115);
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Name = "Rb_Settings_QuickEditMode_HeatCoolMode";
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_HeatCoolMode.TabIndex = 137;
            this.Rb_Settings_QuickEditMode_HeatCoolMode.Text = "Rb_Settings_QuickEditMode_HeatCoolMode";
            this.Rb_Settings_QuickEditMode_HeatCoolMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_ChangeShowMode
            // 
            this.Rb_Settings_QuickEditMode_ChangeShowMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Location = new System.Drawing.Point(6, 139);
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Name = "Rb_Settings_QuickEditMode_ChangeShowMode";
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_ChangeShowMode.TabIndex = 138;
            this.Rb_Settings_QuickEditMode_ChangeShowMode.Text = "Rb_Settings_QuickEditMode_ChangeShowMode";
            this.Rb_Settings_QuickEditMode_ChangeShowMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged);
            // 
            // Rb_Settings_QuickEditMode_UserPatternMode
            // 
            this.Rb_Settings_QuickEditMode_UserPatternMode.AutoSize = true;
            this.Rb_Settings_QuickEditMode_UserPatternMode.Location = new System.Drawing.Point(6, 163);
            this.Rb_Settings_QuickEditMode_UserPatternMode.Name = "Rb_Settings_QuickEditMode_UserPatternMode";
            this.Rb_Settings_QuickEditMode_UserPatternMode.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_QuickEditMode_UserPatternMode.TabIndex = 139;
            this.Rb_Settings_QuickEditMode_UserPatternMode.Text = "Rb_Settings_QuickEditMode_UserPatternMode";
            this.Rb_Settings_QuickEditMode_UserPatternMode.CheckedChanged += new System.EventHandler(this.Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Temp
            // 
            this.Rb_Settings_InstantEdit_Temp.AutoSize = true;
            this.Rb_Settings_InstantEdit_Temp.Location = new System.Drawing.Point(6, 19);
            this.Rb_Settings_InstantEdit_Temp.Name = "Rb_Settings_InstantEdit_Temp";
            this.Rb_Settings_InstantEdit_Temp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Temp.TabIndex = 140;
            this.Rb_Settings_InstantEdit_Temp.Text = "Rb_Settings_InstantEdit_Temp";
            this.Rb_Settings_InstantEdit_Temp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Temp_CheckedChanged);
            // 
            // Tb_Temperature_SetTemp
            // 
            this.Tb_Temperature_SetTemp.Location = new System.Drawing.Point(146, 30);
            this.Tb_Temperature_SetTemp.Name = "Tb_Temperature_SetTemp";
            this.Tb_Temperature_SetTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetTemp.TabIndex = 141;
            this.Tb_Temperature_SetTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Enter);
            this.Tb_Temperature_SetTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_KeyDown);
            this.Tb_Temperature_SetTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Leave);
            // 
            // Rb_Settings_InstantEdit_Humidity
            // 
            this.Rb_Settings_InstantEdit_Humidity.AutoSize = true;
            this.Rb_Settings_InstantEdit_Humidity.Location = new System.Drawing.Point(6, 43);
            this.Rb_Settings_InstantEdit_Humidity.Name = "Rb_Settings_InstantEdit_Humidity";
            this.Rb_Settings_InstantEdit_Humidity.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Humidity.TabIndex = 142;
            this.Rb_Settings_InstantEdit_Humidity.Text = "Rb_Settings_InstantEdit_Humidity";
            this.Rb_Settings_InstantEdit_Humidity.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Humidity_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_DayTemp
            // 
            this.Rb_Settings_InstantEdit_DayTemp.AutoSize = true;
            this.Rb_Settings_InstantEdit_DayTemp.Location = new System.Drawing.Point(6, 67);
            this.Rb_Settings_InstantEdit_DayTemp.Name = "Rb_Settings_InstantEdit_DayTemp";
            this.Rb_Settings_InstantEdit_DayTemp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_DayTemp.TabIndex = 143;
            this.Rb_Settings_InstantEdit_DayTemp.Text = "Rb_Settings_InstantEdit_DayTemp";
            this.Rb_Settings_InstantEdit_DayTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_DayTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_NightTemp
            // 
            this.Rb_Settings_InstantEdit_NightTemp.AutoSize = true;
            this.Rb_Settings_InstantEdit_NightTemp.Location = new System.Drawing.Point(6, 91);
            this.Rb_Settings_InstantEdit_NightTemp.Name = "Rb_Settings_InstantEdit_NightTemp";
            this.Rb_Settings_InstantEdit_NightTemp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_NightTemp.TabIndex = 144;
            this.Rb_Settings_InstantEdit_NightTemp.Text = "Rb_Settings_InstantEdit_NightTemp";
            this.Rb_Settings_InstantEdit_NightTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_NightTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_OutsideTemp
            // 
            this.Rb_Settings_InstantEdit_OutsideTemp.AutoSize = true;
            this.Rb_Settings_InstantEdit_OutsideTemp.Location = new System.Drawing.Point(6, 115);
            this.Rb_Settings_InstantEdit_OutsideTemp.Name = "Rb_Settings_InstantEdit_OutsideTemp";
            this.Rb_Settings_InstantEdit_OutsideTemp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_OutsideTemp.TabIndex = 145;
            this.Rb_Settings_InstantEdit_OutsideTemp.Text = "Rb_Settings_InstantEdit_OutsideTemp";
            this.Rb_Settings_InstantEdit_OutsideTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_DHWTemp
            // 
            this.Rb_Settings_InstantEdit_DHWTemp.AutoSize = true;
            this.Rb_Settings_InstantEdit_DHWTemp.Location = new System.Drawing.Point(6, 139);
            this.Rb_Settings_InstantEdit_DHWTemp.Name = "Rb_Settings_InstantEdit_DHWTemp";
            this.Rb_Settings_InstantEdit_DHWTemp.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_DHWTemp.TabIndex = 146;
            this.Rb_Settings_InstantEdit_DHWTemp.Text = "Rb_Settings_InstantEdit_DHWTemp";
            this.Rb_Settings_InstantEdit_DHWTemp.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_DHWTemp_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_HeatingCurve
            // 
            this.Rb_Settings_InstantEdit_HeatingCurve.AutoSize = true;
            this.Rb_Settings_InstantEdit_HeatingCurve.Location = new System.Drawing.Point(6, 163);
            this.Rb_Settings_InstantEdit_HeatingCurve.Name = "Rb_Settings_InstantEdit_HeatingCurve";
            this.Rb_Settings_InstantEdit_HeatingCurve.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_HeatingCurve.TabIndex = 147;
            this.Rb_Settings_InstantEdit_HeatingCurve.Text = "Rb_Settings_InstantEdit_HeatingCurve";
            this.Rb_Settings_InstantEdit_HeatingCurve.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote0
            // 
            this.Rb_Settings_InstantEdit_Remote0.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote0.Location = new System.Drawing.Point(6, 187);
            this.Rb_Settings_InstantEdit_Remote0.Name = "Rb_Settings_InstantEdit_Remote0";
            this.Rb_Settings_InstantEdit_Remote0.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote0.TabIndex = 148;
            this.Rb_Settings_InstantEdit_Remote0.Text = "Rb_Settings_InstantEdit_Remote0";
            this.Rb_Settings_InstantEdit_Remote0.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote0_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote1
            // 
            this.Rb_Settings_InstantEdit_Remote1.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote1.Location = new System.Drawing.Point(6, 211);
            this.Rb_Settings_InstantEdit_Remote1.Name = "Rb_Settings_InstantEdit_Remote1";
            this.Rb_Settings_InstantEdit_Remote1.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote1.TabIndex = 149;
            this.Rb_Settings_InstantEdit_Remote1.Text = "Rb_Settings_InstantEdit_Remote1";
            this.Rb_Settings_InstantEdit_Remote1.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote1_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote2
            // 
            this.Rb_Settings_InstantEdit_Remote2.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote2.Location = new System.Drawing.Point(6, 235);
            this.Rb_Settings_InstantEdit_Remote2.Name = "Rb_Settings_InstantEdit_Remote2";
            this.Rb_Settings_InstantEdit_Remote2.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote2.TabIndex = 150;
            this.Rb_Settings_InstantEdit_Remote2.Text = "Rb_Settings_InstantEdit_Remote2";
            this.Rb_Settings_InstantEdit_Remote2.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote2_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote3
            // 
            this.Rb_Settings_InstantEdit_Remote3.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote3.Location = new System.Drawing.Point(6, 259);
            this.Rb_Settings_InstantEdit_Remote3.Name = "Rb_Settings_InstantEdit_Remote3";
            this.Rb_Settings_InstantEdit_Remote3.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote3.TabIndex = 151;
            this.Rb_Settings_InstantEdit_Remote3.Text = "Rb_Settings_InstantEdit_Remote3";
            this.Rb_Settings_InstantEdit_Remote3.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote3_CheckedChanged);
            // 
            // Rb_Settings_InstantEdit_Remote4
            // 
            this.Rb_Settings_InstantEdit_Remote4.AutoSize = true;
            this.Rb_Settings_InstantEdit_Remote4.Location = new System.Drawing.Point(6, 283);
            this.Rb_Settings_InstantEdit_Remote4.Name = "Rb_Settings_InstantEdit_Remote4";
            this.Rb_Settings_InstantEdit_Remote4.Size = new System.Drawing.Size(135, 17);
            this.Rb_Settings_InstantEdit_Remote4.TabIndex = 152;
            this.Rb_Settings_InstantEdit_Remote4.Text = "Rb_Settings_InstantEdit_Remote4";
            this.Rb_Settings_InstantEdit_Remote4.CheckedChanged += new System.EventHandler(this.Rb_Settings_InstantEdit_Remote4_CheckedChanged);
            // 
            // Tb_Settings_LongPushTime
            // 
            this.Tb_Settings_LongPushTime.Location = new System.Drawing.Point(146, 294);
            this.Tb_Settings_LongPushTime.Name = "Tb_Settings_LongPushTime";
            this.Tb_Settings_LongPushTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_Settings_LongPushTime.TabIndex = 153;
            this.Tb_Settings_LongPushTime.Enter += new System.EventHandler(this.Tb_Settings_LongPushTime_Enter);
            this.Tb_Settings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_LongPushTime_KeyDown);
            this.Tb_Settings_LongPushTime.Leave += new System.EventHandler(this.Tb_Settings_LongPushTime_Leave);
            // 
            // Chb_Settings_KnobSettings_InstantEdit
            // 
            this.Chb_Settings_KnobSettings_InstantEdit.Location = new System.Drawing.Point(286, 294);
            this.Chb_Settings_KnobSettings_InstantEdit.Name = "Chb_Settings_KnobSettings_InstantEdit";
            this.Chb_Settings_KnobSettings_InstantEdit.Size = new System.Drawing.Size(121, 21);
            this.Chb_Settings_KnobSettings_InstantEdit.TabIndex = 154;
            this.Chb_Settings_KnobSettings_InstantEdit.SelectedIndexChanged += new System.EventHandler(this.Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged);
            // 
            // Chb_Settings_KnobSettings_LongEdit
            // 
            this.Chb_Settings_KnobSettings_LongEdit.Location = new System.Drawing.Point(6, 318);
            this.Chb_Settings_KnobSettings_LongEdit.Name = "Chb_Settings_KnobSettings_LongEdit";
            this.Chb_Settings_KnobSettings_LongEdit.Size = new System.Drawing.Size(121, 21);
            this.Chb_Settings_KnobSettings_LongEdit.TabIndex = 155;
            this.Chb_Settings_KnobSettings_LongEdit.SelectedIndexChanged += new System.EventHandler(this.Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged);
            // 
            // Tb_Temperature_SetDayTemp
            // 
            this.Tb_Temperature_SetDayTemp.Location = new System.Drawing.Point(286, 30);
            this.Tb_Temperature_SetDayTemp.Name = "Tb_Temperature_SetDayTemp";
            this.Tb_Temperature_SetDayTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetDayTemp.TabIndex = 156;
            this.Tb_Temperature_SetDayTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayTemp_Enter);
            this.Tb_Temperature_SetDayTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayTemp_KeyDown);
            this.Tb_Temperature_SetDayTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayTemp_Leave);
            // 
            // Chb_Settings_MBReceive_PerPartes
            // 
            this.Chb_Settings_MBReceive_PerPartes.AutoSize = true;
            this.Chb_Settings_MBReceive_PerPartes.Location = new System.Drawing.Point(146, 318);
            this.Chb_Settings_MBReceive_PerPartes.Name = "Chb_Settings_MBReceive_PerPartes";
            this.Chb_Settings_MBReceive_PerPartes.Size = new System.Drawing.Size(135, 17);
            this.Chb_Settings_MBReceive_PerPartes.TabIndex = 157;
            this.Chb_Settings_MBReceive_PerPartes.Text = "Chb_Settings_MBReceive_PerPartes";
            this.Chb_Settings_MBReceive_PerPartes.CheckedChanged += new System.EventHandler(this.Chb_Settings_MBReceive_PerPartes_CheckedChanged);
            // 
            // Tb_Settings_DelayTime
            // 
            this.Tb_Settings_DelayTime.Location = new System.Drawing.Point(6, 342);
            this.Tb_Settings_DelayTime.Name = "Tb_Settings_DelayTime";
            this.Tb_Settings_DelayTime.Size = new System.Drawing.Size(100, 20);
            this.Tb_Settings_DelayTime.TabIndex = 158;
            this.Tb_Settings_DelayTime.Enter += new System.EventHandler(this.Tb_Settings_DelayTime_Enter);
            this.Tb_Settings_DelayTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Settings_DelayTime_KeyDown);
            this.Tb_Settings_DelayTime.Leave += new System.EventHandler(this.Tb_Settings_DelayTime_Leave);
            // 
            // Tb_Temperature_SetNightTemp
            // 
            this.Tb_Temperature_SetNightTemp.Location = new System.Drawing.Point(6, 54);
            this.Tb_Temperature_SetNightTemp.Name = "Tb_Temperature_SetNightTemp";
            this.Tb_Temperature_SetNightTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetNightTemp.TabIndex = 159;
            this.Tb_Temperature_SetNightTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightTemp_Enter);
            this.Tb_Temperature_SetNightTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightTemp_KeyDown);
            this.Tb_Temperature_SetNightTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightTemp_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp
            // 
            this.Tb_Temperature_SetOutsideTemp.Location = new System.Drawing.Point(146, 54);
            this.Tb_Temperature_SetOutsideTemp.Name = "Tb_Temperature_SetOutsideTemp";
            this.Tb_Temperature_SetOutsideTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetOutsideTemp.TabIndex = 160;
            this.Tb_Temperature_SetOutsideTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Enter);
            this.Tb_Temperature_SetOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_KeyDown);
            this.Tb_Temperature_SetOutsideTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Leave);
            // 
            // Tb_Temperature_SetDHWTemp
            // 
            this.Tb_Temperature_SetDHWTemp.Location = new System.Drawing.Point(286, 54);
            this.Tb_Temperature_SetDHWTemp.Name = "Tb_Temperature_SetDHWTemp";
            this.Tb_Temperature_SetDHWTemp.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetDHWTemp.TabIndex = 161;
            this.Tb_Temperature_SetDHWTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Enter);
            this.Tb_Temperature_SetDHWTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_KeyDown);
            this.Tb_Temperature_SetDHWTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Leave);
            // 
            // Tb_Temperature_SetHeatingCurve
            // 
            this.Tb_Temperature_SetHeatingCurve.Location = new System.Drawing.Point(6, 78);
            this.Tb_Temperature_SetHeatingCurve.Name = "Tb_Temperature_SetHeatingCurve";
            this.Tb_Temperature_SetHeatingCurve.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetHeatingCurve.TabIndex = 162;
            this.Tb_Temperature_SetHeatingCurve.Enter += new System.EventHandler(this.Tb_Temperature_SetHeatingCurve_Enter);
            this.Tb_Temperature_SetHeatingCurve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetHeatingCurve_KeyDown);
            this.Tb_Temperature_SetHeatingCurve.Leave += new System.EventHandler(this.Tb_Temperature_SetHeatingCurve_Leave);
            // 
            // Tb_Temperature_SetTemp_Min
            // 
            this.Tb_Temperature_SetTemp_Min.Location = new System.Drawing.Point(146, 78);
            this.Tb_Temperature_SetTemp_Min.Name = "Tb_Temperature_SetTemp_Min";
            this.Tb_Temperature_SetTemp_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetTemp_Min.TabIndex = 163;
            this.Tb_Temperature_SetTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Min_Enter);
            this.Tb_Temperature_SetTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_Min_KeyDown);
            this.Tb_Temperature_SetTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Min_Leave);
            // 
            // Tb_Temperature_SetTemp_Max
            // 
            this.Tb_Temperature_SetTemp_Max.Location = new System.Drawing.Point(286, 78);
            this.Tb_Temperature_SetTemp_Max.Name = "Tb_Temperature_SetTemp_Max";
            this.Tb_Temperature_SetTemp_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetTemp_Max.TabIndex = 164;
            this.Tb_Temperature_SetTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetTemp_Max_Enter);
            this.Tb_Temperature_SetTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTemp_Max_KeyDown);
            this.Tb_Temperature_SetTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetTemp_Max_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp_Min
            // 
            this.Tb_Temperature_SetOutsideTemp_Min.Location = new System.Drawing.Point(6, 102);
            this.Tb_Temperature_SetOutsideTemp_Min.Name = "Tb_Temperature_SetOutsideTemp_Min";
            this.Tb_Temperature_SetOutsideTemp_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetOutsideTemp_Min.TabIndex = 165;
            this.Tb_Temperature_SetOutsideTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Min_Enter);
            this.Tb_Temperature_SetOutsideTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_Min_KeyDown);
            this.Tb_Temperature_SetOutsideTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Min_Leave);
            // 
            // Tb_Temperature_SetOutsideTemp_Max
            // 
            this.Tb_Temperature_SetOutsideTemp_Max.Location = new System.Drawing.Point(146, 102);
            this.Tb_Temperature_SetOutsideTemp_Max.Name = "Tb_Temperature_SetOutsideTemp_Max";
            this.Tb_Temperature_SetOutsideTemp_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetOutsideTemp_Max.TabIndex = 166;
            this.Tb_Temperature_SetOutsideTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Max_Enter);
            this.Tb_Temperature_SetOutsideTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetOutsideTemp_Max_KeyDown);
            this.Tb_Temperature_SetOutsideTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetOutsideTemp_Max_Leave);
            // 
            // Tb_Temperature_SetDHWTemp_Min
            // 
            this.Tb_Temperature_SetDHWTemp_Min.Location = new System.Drawing.Point(286, 102);
            this.Tb_Temperature_SetDHWTemp_Min.Name = "Tb_Temperature_SetDHWTemp_Min";
            this.Tb_Temperature_SetDHWTemp_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetDHWTemp_Min.TabIndex = 167;
            this.Tb_Temperature_SetDHWTemp_Min.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Min_Enter);
            this.Tb_Temperature_SetDHWTemp_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_Min_KeyDown);
            this.Tb_Temperature_SetDHWTemp_Min.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Min_Leave);
            // 
            // Tb_Temperature_SetDHWTemp_Max
            // 
            this.Tb_Temperature_SetDHWTemp_Max.Location = new System.Drawing.Point(6, 126);
            this.Tb_Temperature_SetDHWTemp_Max.Name = "Tb_Temperature_SetDHWTemp_Max";
            this.Tb_Temperature_SetDHWTemp_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Temperature_SetDHWTemp_Max.TabIndex = 168;
            this.Tb_Temperature_SetDHWTemp_Max.Enter += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Max_Enter);
            this.Tb_Temperature_SetDHWTemp_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDHWTemp_Max_KeyDown);
            this.Tb_Temperature_SetDHWTemp_Max.Leave += new System.EventHandler(this.Tb_Temperature_SetDHWTemp_Max_Leave);
            // 
            // Cb_Temperature_OperationMode
            // 
            this.Cb_Temperature_OperationMode.Location = new System.Drawing.Point(146, 126);
            this.Cb_Temperature_OperationMode.Name = "Cb_Temperature_OperationMode";
            this.Cb_Temperature_OperationMode.Size = new System.Drawing.Size(121, 21);
            this.Cb_Temperature_OperationMode.TabIndex = 169;
            this.Cb_Temperature_OperationMode.FormattingEnabled = true;
            this.Cb_Temperature_OperationMode.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.Cb_Temperature_OperationMode.SelectedIndexChanged += new System.EventHandler(this.Cb_Temperature_OperationMode_SelectedIndexChanged);
            // 
            // Tb_Rem1_Step
            // 
            this.Tb_Rem1_Step.Location = new System.Drawing.Point(6, 6);
            this.Tb_Rem1_Step.Name = "Tb_Rem1_Step";
            this.Tb_Rem1_Step.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_Step.TabIndex = 170;
            this.Tb_Rem1_Step.Enter += new System.EventHandler(this.Tb_Rem1_Step_Enter);
            this.Tb_Rem1_Step.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Step_KeyDown);
            this.Tb_Rem1_Step.Leave += new System.EventHandler(this.Tb_Rem1_Step_Leave);
            // 
            // display_Remote2
            // 
            this.display_Remote2.Location = new System.Drawing.Point(6, 78);
            this.display_Remote2.Name = "display_Remote2";
            this.display_Remote2.Size = new System.Drawing.Size(400, 60);
            this.display_Remote2.TabIndex = 171;
            this.display_Remote2.SymbolRegisterChange += new System.EventHandler(this.display_Remote2_SymbolRegisterChange);
            // 
            // display_Remote3
            // 
            this.display_Remote3.Location = new System.Drawing.Point(6, 54);
            this.display_Remote3.Name = "display_Remote3";
            this.display_Remote3.Size = new System.Drawing.Size(400, 60);
            this.display_Remote3.TabIndex = 172;
            this.display_Remote3.SymbolRegisterChange += new System.EventHandler(this.display_Remote3_SymbolRegisterChange);
            // 
            // display_Remote4
            // 
            this.display_Remote4.Location = new System.Drawing.Point(6, 78);
            this.display_Remote4.Name = "display_Remote4";
            this.display_Remote4.Size = new System.Drawing.Size(400, 60);
            this.display_Remote4.TabIndex = 173;
            this.display_Remote4.SymbolRegisterChange += new System.EventHandler(this.display_Remote4_SymbolRegisterChange);
            // 
            // Tb_Rem1_ShowPlace
            // 
            this.Tb_Rem1_ShowPlace.Location = new System.Drawing.Point(146, 6);
            this.Tb_Rem1_ShowPlace.Name = "Tb_Rem1_ShowPlace";
            this.Tb_Rem1_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_ShowPlace.TabIndex = 174;
            this.Tb_Rem1_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem1_ShowPlace_Enter);
            this.Tb_Rem1_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_ShowPlace_KeyDown);
            this.Tb_Rem1_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem1_ShowPlace_Leave);
            // 
            // Cb_Settings_SerialPort_Parity
            // 
            this.Cb_Settings_SerialPort_Parity.Location = new System.Drawing.Point(146, 342);
            this.Cb_Settings_SerialPort_Parity.Name = "Cb_Settings_SerialPort_Parity";
            this.Cb_Settings_SerialPort_Parity.Size = new System.Drawing.Size(121, 21);
            this.Cb_Settings_SerialPort_Parity.TabIndex = 175;
            this.Cb_Settings_SerialPort_Parity.FormattingEnabled = true;
            this.Cb_Settings_SerialPort_Parity.Items.AddRange(new object[] {
            "Even",
            "Mark",
            "None",
            "Odd"});
            this.Cb_Settings_SerialPort_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_SerialPort_Parity_SelectedIndexChanged);
            // 
            // Cb_Settings_SerialPort__StopBits
            // 
            this.Cb_Settings_SerialPort__StopBits.Location = new System.Drawing.Point(286, 342);
            this.Cb_Settings_SerialPort__StopBits.Name = "Cb_Settings_SerialPort__StopBits";
            this.Cb_Settings_SerialPort__StopBits.Size = new System.Drawing.Size(121, 21);
            this.Cb_Settings_SerialPort__StopBits.TabIndex = 176;
            this.Cb_Settings_SerialPort__StopBits.FormattingEnabled = true;
            this.Cb_Settings_SerialPort__StopBits.Items.AddRange(new object[] {
            "Two",
            "One"});
            this.Cb_Settings_SerialPort__StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_Settings_SerialPort__StopBits_SelectedIndexChanged);
            // 
            // Tb_Rem1_SetPlace
            // 
            this.Tb_Rem1_SetPlace.Location = new System.Drawing.Point(286, 6);
            this.Tb_Rem1_SetPlace.Name = "Tb_Rem1_SetPlace";
            this.Tb_Rem1_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_SetPlace.TabIndex = 177;
            this.Tb_Rem1_SetPlace.Enter += new System.EventHandler(this.Tb_Rem1_SetPlace_Enter);
            this.Tb_Rem1_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_SetPlace_KeyDown);
            this.Tb_Rem1_SetPlace.Leave += new System.EventHandler(this.Tb_Rem1_SetPlace_Leave);
            // 
            // Tb_Rem1_Value
            // 
            this.Tb_Rem1_Value.Location = new System.Drawing.Point(6, 30);
            this.Tb_Rem1_Value.Name = "Tb_Rem1_Value";
            this.Tb_Rem1_Value.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_Value.TabIndex = 178;
            this.Tb_Rem1_Value.Enter += new System.EventHandler(this.Tb_Rem1_Value_Enter);
            this.Tb_Rem1_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Value_KeyDown);
            this.Tb_Rem1_Value.Leave += new System.EventHandler(this.Tb_Rem1_Value_Leave);
            // 
            // display_Remote1
            // 
            this.display_Remote1.Location = new System.Drawing.Point(6, 54);
            this.display_Remote1.Name = "display_Remote1";
            this.display_Remote1.Size = new System.Drawing.Size(400, 60);
            this.display_Remote1.TabIndex = 179;
            this.display_Remote1.SymbolRegisterChange += new System.EventHandler(this.display_Remote1_SymbolRegisterChange);
            // 
            // Tb_Rem1_Min
            // 
            this.Tb_Rem1_Min.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem1_Min.Name = "Tb_Rem1_Min";
            this.Tb_Rem1_Min.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_Min.TabIndex = 180;
            this.Tb_Rem1_Min.Enter += new System.EventHandler(this.Tb_Rem1_Min_Enter);
            this.Tb_Rem1_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Min_KeyDown);
            this.Tb_Rem1_Min.Leave += new System.EventHandler(this.Tb_Rem1_Min_Leave);
            // 
            // Tb_Rem1_Max
            // 
            this.Tb_Rem1_Max.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem1_Max.Name = "Tb_Rem1_Max";
            this.Tb_Rem1_Max.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem1_Max.TabIndex = 181;
            this.Tb_Rem1_Max.Enter += new System.EventHandler(this.Tb_Rem1_Max_Enter);
            this.Tb_Rem1_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem1_Max_KeyDown);
            this.Tb_Rem1_Max.Leave += new System.EventHandler(this.Tb_Rem1_Max_Leave);
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(286, 30);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(135, 23);
            this.BtDI1.TabIndex = 182;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtPush
            // 
            this.BtPush.Location = new System.Drawing.Point(6, 54);
            this.BtPush.Name = "BtPush";
            this.BtPush.Size = new System.Drawing.Size(135, 23);
            this.BtPush.TabIndex = 183;
            this.BtPush.Text = "BtPush";
            // 
            // BTRelay1
            // 
            this.BTRelay1.Location = new System.Drawing.Point(146, 54);
            this.BTRelay1.Name = "BTRelay1";
            this.BTRelay1.Size = new System.Drawing.Size(135, 23);
            this.BTRelay1.TabIndex = 184;
            this.BTRelay1.Text = "BTRelay1";
            this.BTRelay1.Click += new System.EventHandler(this.BTRelay1_Click);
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
            this.tabControl1.Location = new System.Drawing.Point(306, 51);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(320, 336);
            this.tabControl1.TabIndex = 185;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Location = new System.Drawing.Point(286, 54);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(135, 23);
            this.BtLatchDI1.TabIndex = 186;
            this.BtLatchDI1.Text = "BtLatchDI1";
            // 
            // BtLatchPush
            // 
            this.BtLatchPush.Location = new System.Drawing.Point(6, 78);
            this.BtLatchPush.Name = "BtLatchPush";
            this.BtLatchPush.Size = new System.Drawing.Size(135, 23);
            this.BtLatchPush.TabIndex = 187;
            this.BtLatchPush.Text = "BtLatchPush";
            // 
            // TbTimeSetTemp
            // 
            this.TbTimeSetTemp.Location = new System.Drawing.Point(6, 54);
            this.TbTimeSetTemp.Name = "TbTimeSetTemp";
            this.TbTimeSetTemp.Size = new System.Drawing.Size(100, 20);
            this.TbTimeSetTemp.TabIndex = 188;
            // 
            // TbTimeActualTemp
            // 
            this.TbTimeActualTemp.Location = new System.Drawing.Point(156, 54);
            this.TbTimeActualTemp.Name = "TbTimeActualTemp";
            this.TbTimeActualTemp.Size = new System.Drawing.Size(100, 20);
            this.TbTimeActualTemp.TabIndex = 189;
            // 
            // TbTimeSetRH
            // 
            this.TbTimeSetRH.Location = new System.Drawing.Point(146, 54);
            this.TbTimeSetRH.Name = "TbTimeSetRH";
            this.TbTimeSetRH.Size = new System.Drawing.Size(100, 20);
            this.TbTimeSetRH.TabIndex = 190;
            // 
            // TbTimeActualRH
            // 
            this.TbTimeActualRH.Location = new System.Drawing.Point(286, 54);
            this.TbTimeActualRH.Name = "TbTimeActualRH";
            this.TbTimeActualRH.Size = new System.Drawing.Size(100, 20);
            this.TbTimeActualRH.TabIndex = 191;
            // 
            // Tb_CO2_ActualCO2ppm
            // 
            this.Tb_CO2_ActualCO2ppm.Location = new System.Drawing.Point(146, 54);
            this.Tb_CO2_ActualCO2ppm.Name = "Tb_CO2_ActualCO2ppm";
            this.Tb_CO2_ActualCO2ppm.Size = new System.Drawing.Size(100, 20);
            this.Tb_CO2_ActualCO2ppm.TabIndex = 192;
            // 
            // Tb_CO2_ActualCO2percent
            // 
            this.Tb_CO2_ActualCO2percent.Location = new System.Drawing.Point(286, 54);
            this.Tb_CO2_ActualCO2percent.Name = "Tb_CO2_ActualCO2percent";
            this.Tb_CO2_ActualCO2percent.Size = new System.Drawing.Size(100, 20);
            this.Tb_CO2_ActualCO2percent.TabIndex = 193;
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(6, 78);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(100, 20);
            this.TbInitialization.TabIndex = 194;
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(156, 78);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(121, 21);
            this.CbBaudrate.TabIndex = 195;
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
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // PictureInit
            // 
            this.PictureInit.Location = new System.Drawing.Point(6, 102);
            this.PictureInit.Name = "PictureInit";
            this.PictureInit.Size = new System.Drawing.Size(24, 24);
            this.PictureInit.TabIndex = 196;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(6, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(410, 240);
            this.tabControl2.TabIndex = 197;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged_1);
            // 
            // Display_Display
            // 
            this.Display_Display.Location = new System.Drawing.Point(6, 254);
            this.Display_Display.Name = "Display_Display";
            this.Display_Display.Size = new System.Drawing.Size(400, 60);
            this.Display_Display.TabIndex = 198;
            // 
            // Display_Remote
            // 
            this.Display_Remote.Location = new System.Drawing.Point(6, 322);
            this.Display_Remote.Name = "Display_Remote";
            this.Display_Remote.Size = new System.Drawing.Size(400, 60);
            this.Display_Remote.TabIndex = 199;
            // 
            // PictureWriteLock
            // 
            this.PictureWriteLock.Location = new System.Drawing.Point(156, 102);
            this.PictureWriteLock.Name = "PictureWriteLock";
            this.PictureWriteLock.Size = new System.Drawing.Size(24, 24);
            this.PictureWriteLock.TabIndex = 200;
            // 
            // display_Remote0
            // 
            this.display_Remote0.Location = new System.Drawing.Point(6, 54);
            this.display_Remote0.Name = "display_Remote0";
            this.display_Remote0.Size = new System.Drawing.Size(400, 60);
            this.display_Remote0.TabIndex = 201;
            this.display_Remote0.SymbolRegisterChange += new System.EventHandler(this.display_Remote0_SymbolRegisterChange);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Location = new System.Drawing.Point(6, 126);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(100, 13);
            this.LbModul.TabIndex = 202;
            this.LbModul.Text = "LbModul";
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(156, 126);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(24, 24);
            this.PbMaxSize.TabIndex = 203;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(6, 150);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(24, 24);
            this.PbMinSize.TabIndex = 204;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(156, 150);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(135, 22);
            this.GbInitialization.TabIndex = 205;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 174);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 13);
            this.label22.TabIndex = 206;
            this.label22.Text = "label22";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(156, 174);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 13);
            this.label23.TabIndex = 207;
            this.label23.Text = "label23";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 198);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 13);
            this.label27.TabIndex = 208;
            this.label27.Text = "label27";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(156, 198);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 13);
            this.label36.TabIndex = 209;
            this.label36.Text = "label36";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 222);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 13);
            this.label37.TabIndex = 210;
            this.label37.Text = "label37";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(156, 222);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(100, 13);
            this.label47.TabIndex = 211;
            this.label47.Text = "label47";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 246);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(100, 13);
            this.label51.TabIndex = 212;
            this.label51.Text = "label51";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(156, 246);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 13);
            this.label28.TabIndex = 213;
            this.label28.Text = "label28";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 270);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(100, 13);
            this.label40.TabIndex = 214;
            this.label40.Text = "label40";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(156, 270);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 13);
            this.label41.TabIndex = 215;
            this.label41.Text = "label41";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 294);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 13);
            this.label29.TabIndex = 216;
            this.label29.Text = "label29";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(156, 294);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(100, 13);
            this.label44.TabIndex = 217;
            this.label44.Text = "label44";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 318);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(100, 13);
            this.label45.TabIndex = 218;
            this.label45.Text = "label45";
            // 
            // Cb_Modes_Temp
            // 
            this.Cb_Modes_Temp.Location = new System.Drawing.Point(6, 342);
            this.Cb_Modes_Temp.Name = "Cb_Modes_Temp";
            this.Cb_Modes_Temp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Temp.TabIndex = 219;
            this.Cb_Modes_Temp.FormattingEnabled = true;
            this.Cb_Modes_Temp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Temp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Temp_SelectedIndexChanged);
            // 
            // Cb_Modes_Humidity
            // 
            this.Cb_Modes_Humidity.Location = new System.Drawing.Point(146, 342);
            this.Cb_Modes_Humidity.Name = "Cb_Modes_Humidity";
            this.Cb_Modes_Humidity.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Humidity.TabIndex = 220;
            this.Cb_Modes_Humidity.FormattingEnabled = true;
            this.Cb_Modes_Humidity.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Humidity.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Humidity_SelectedIndexChanged);
            // 
            // Cb_Modes_DayTemp
            // 
            this.Cb_Modes_DayTemp.Location = new System.Drawing.Point(286, 342);
            this.Cb_Modes_DayTemp.Name = "Cb_Modes_DayTemp";
            this.Cb_Modes_DayTemp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_DayTemp.TabIndex = 221;
            this.Cb_Modes_DayTemp.FormattingEnabled = true;
            this.Cb_Modes_DayTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_DayTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_DayTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_NightTemp
            // 
            this.Cb_Modes_NightTemp.Location = new System.Drawing.Point(6, 366);
            this.Cb_Modes_NightTemp.Name = "Cb_Modes_NightTemp";
            this.Cb_Modes_NightTemp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_NightTemp.TabIndex = 222;
            this.Cb_Modes_NightTemp.FormattingEnabled = true;
            this.Cb_Modes_NightTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_NightTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_NightTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_OutsideTemp
            // 
            this.Cb_Modes_OutsideTemp.Location = new System.Drawing.Point(146, 366);
            this.Cb_Modes_OutsideTemp.Name = "Cb_Modes_OutsideTemp";
            this.Cb_Modes_OutsideTemp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_OutsideTemp.TabIndex = 223;
            this.Cb_Modes_OutsideTemp.FormattingEnabled = true;
            this.Cb_Modes_OutsideTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_OutsideTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_OutsideTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_DHWTemp
            // 
            this.Cb_Modes_DHWTemp.Location = new System.Drawing.Point(286, 366);
            this.Cb_Modes_DHWTemp.Name = "Cb_Modes_DHWTemp";
            this.Cb_Modes_DHWTemp.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_DHWTemp.TabIndex = 224;
            this.Cb_Modes_DHWTemp.FormattingEnabled = true;
            this.Cb_Modes_DHWTemp.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_DHWTemp.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_DHWTemp_SelectedIndexChanged);
            // 
            // Cb_Modes_HeatingCurve
            // 
            this.Cb_Modes_HeatingCurve.Location = new System.Drawing.Point(6, 390);
            this.Cb_Modes_HeatingCurve.Name = "Cb_Modes_HeatingCurve";
            this.Cb_Modes_HeatingCurve.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_HeatingCurve.TabIndex = 225;
            this.Cb_Modes_HeatingCurve.FormattingEnabled = true;
            this.Cb_Modes_HeatingCurve.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_HeatingCurve.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_HeatingCurve_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote0
            // 
            this.Cb_Modes_Remote0.Location = new System.Drawing.Point(146, 390);
            this.Cb_Modes_Remote0.Name = "Cb_Modes_Remote0";
            this.Cb_Modes_Remote0.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote0.TabIndex = 226;
            this.Cb_Modes_Remote0.FormattingEnabled = true;
            this.Cb_Modes_Remote0.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote0.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote0_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote1
            // 
            this.Cb_Modes_Remote1.Location = new System.Drawing.Point(286, 390);
            this.Cb_Modes_Remote1.Name = "Cb_Modes_Remote1";
            this.Cb_Modes_Remote1.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote1.TabIndex = 227;
            this.Cb_Modes_Remote1.FormattingEnabled = true;
            this.Cb_Modes_Remote1.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote1.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote1_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote2
            // 
            this.Cb_Modes_Remote2.Location = new System.Drawing.Point(6, 414);
            this.Cb_Modes_Remote2.Name = "Cb_Modes_Remote2";
            this.Cb_Modes_Remote2.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote2.TabIndex = 228;
            this.Cb_Modes_Remote2.FormattingEnabled = true;
            this.Cb_Modes_Remote2.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote2.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote2_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote3
            // 
            this.Cb_Modes_Remote3.Location = new System.Drawing.Point(146, 414);
            this.Cb_Modes_Remote3.Name = "Cb_Modes_Remote3";
            this.Cb_Modes_Remote3.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote3.TabIndex = 229;
            this.Cb_Modes_Remote3.FormattingEnabled = true;
            this.Cb_Modes_Remote3.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote3.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote3_SelectedIndexChanged);
            // 
            // Cb_Modes_Remote4
            // 
            this.Cb_Modes_Remote4.Location = new System.Drawing.Point(286, 414);
            this.Cb_Modes_Remote4.Name = "Cb_Modes_Remote4";
            this.Cb_Modes_Remote4.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Remote4.TabIndex = 230;
            this.Cb_Modes_Remote4.FormattingEnabled = true;
            this.Cb_Modes_Remote4.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Remote4.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Remote4_SelectedIndexChanged);
            // 
            // Cb_Modes_TPG
            // 
            this.Cb_Modes_TPG.Location = new System.Drawing.Point(6, 438);
            this.Cb_Modes_TPG.Name = "Cb_Modes_TPG";
            this.Cb_Modes_TPG.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_TPG.TabIndex = 231;
            this.Cb_Modes_TPG.FormattingEnabled = true;
            this.Cb_Modes_TPG.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_TPG.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_TPG_SelectedIndexChanged);
            // 
            // Cb_Modes_Time
            // 
            this.Cb_Modes_Time.Location = new System.Drawing.Point(146, 438);
            this.Cb_Modes_Time.Name = "Cb_Modes_Time";
            this.Cb_Modes_Time.Size = new System.Drawing.Size(121, 21);
            this.Cb_Modes_Time.TabIndex = 232;
            this.Cb_Modes_Time.FormattingEnabled = true;
            this.Cb_Modes_Time.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.Cb_Modes_Time.SelectedIndexChanged += new System.EventHandler(this.Cb_Modes_Time_SelectedIndexChanged);
            // 
            // CbModesPresencemode
            // 
            this.CbModesPresencemode.Location = new System.Drawing.Point(286, 438);
            this.CbModesPresencemode.Name = "CbModesPresencemode";
            this.CbModesPresencemode.Size = new System.Drawing.Size(121, 21);
            this.CbModesPresencemode.TabIndex = 233;
            this.CbModesPresencemode.FormattingEnabled = true;
            this.CbModesPresencemode.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.CbModesPresencemode.SelectedIndexChanged += new System.EventHandler(this.CbModesPresencemode_SelectedIndexChanged);
            // 
            // Tb_Rem0_ShowPlace
            // 
            this.Tb_Rem0_ShowPlace.Location = new System.Drawing.Point(146, 30);
            this.Tb_Rem0_ShowPlace.Name = "Tb_Rem0_ShowPlace";
            this.Tb_Rem0_ShowPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_ShowPlace.TabIndex = 234;
            this.Tb_Rem0_ShowPlace.Enter += new System.EventHandler(this.Tb_Rem0_ShowPlace_Enter);
            this.Tb_Rem0_ShowPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_ShowPlace_KeyDown);
            this.Tb_Rem0_ShowPlace.Leave += new System.EventHandler(this.Tb_Rem0_ShowPlace_Leave);
            // 
            // Tb_Rem0_SetPlace
            // 
            this.Tb_Rem0_SetPlace.Location = new System.Drawing.Point(286, 30);
            this.Tb_Rem0_SetPlace.Name = "Tb_Rem0_SetPlace";
            this.Tb_Rem0_SetPlace.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rem0_SetPlace.TabIndex = 235;
            this.Tb_Rem0_SetPlace.Enter += new System.EventHandler(this.Tb_Rem0_SetPlace_Enter);
            this.Tb_Rem0_SetPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Rem0_SetPlace_KeyDown);
            this.Tb_Rem0_SetPlace.Leave += new System.EventHandler(this.Tb_Rem0_SetPlace_Leave);
            // 
            // CbModesHeatcoolmode
            // 
            this.CbModesHeatcoolmode.Location = new System.Drawing.Point(6, 462);
            this.CbModesHeatcoolmode.Name = "CbModesHeatcoolmode";
            this.CbModesHeatcoolmode.Size = new System.Drawing.Size(121, 21);
            this.CbModesHeatcoolmode.TabIndex = 236;
            this.CbModesHeatcoolmode.FormattingEnabled = true;
            this.CbModesHeatcoolmode.Items.AddRange(new object[] {
            "Enabled"});
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(156, 318);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(100, 20);
            this.TbFirmwareHex.TabIndex = 237;
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Location = new System.Drawing.Point(6, 342);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(100, 13);
            this.LbFirmware.TabIndex = 238;
            this.LbFirmware.Text = "LbFirmware";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(156, 342);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(100, 20);
            this.TbModulHexa.TabIndex = 239;
            // 
            // GboxRH
            // 
            this.GboxRH.Location = new System.Drawing.Point(6, 78);
            this.GboxRH.Name = "GboxRH";
            this.GboxRH.Size = new System.Drawing.Size(135, 22);
            this.GboxRH.TabIndex = 240;
            this.GboxRH.Text = "GboxRH";
            // 
            // GbDigital
            // 
            this.GbDigital.Location = new System.Drawing.Point(146, 78);
            this.GbDigital.Name = "GbDigital";
            this.GbDigital.Size = new System.Drawing.Size(135, 22);
            this.GbDigital.TabIndex = 241;
            this.GbDigital.Text = "GbDigital";
            // 
            // GbDigitalDI
            // 
            this.GbDigitalDI.Location = new System.Drawing.Point(286, 78);
            this.GbDigitalDI.Name = "GbDigitalDI";
            this.GbDigitalDI.Size = new System.Drawing.Size(135, 22);
            this.GbDigitalDI.TabIndex = 242;
            this.GbDigitalDI.Text = "GbDigitalDI";
            // 
            // GboxDigitalOutputs
            // 
            this.GboxDigitalOutputs.Location = new System.Drawing.Point(6, 102);
            this.GboxDigitalOutputs.Name = "GboxDigitalOutputs";
            this.GboxDigitalOutputs.Size = new System.Drawing.Size(135, 22);
            this.GboxDigitalOutputs.TabIndex = 243;
            this.GboxDigitalOutputs.Text = "GboxDigitalOutputs";
            // 
            // GbKnobSettings
            // 
            this.GbKnobSettings.Location = new System.Drawing.Point(6, 366);
            this.GbKnobSettings.Name = "GbKnobSettings";
            this.GbKnobSettings.Size = new System.Drawing.Size(135, 22);
            this.GbKnobSettings.TabIndex = 244;
            this.GbKnobSettings.Text = "GbKnobSettings";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(6, 366);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(100, 20);
            this.TbAddress.TabIndex = 245;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(156, 366);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(121, 21);
            this.CbNewAddress.TabIndex = 246;
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Location = new System.Drawing.Point(6, 390);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(100, 13);
            this.LbBaudrate.TabIndex = 247;
            this.LbBaudrate.Text = "LbBaudrate";
            // 
            // BtModesPresenceReset
            // 
            this.BtModesPresenceReset.Location = new System.Drawing.Point(146, 462);
            this.BtModesPresenceReset.Name = "BtModesPresenceReset";
            this.BtModesPresenceReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesPresenceReset.TabIndex = 248;
            this.BtModesPresenceReset.Text = "BtModesPresenceReset";
            this.BtModesPresenceReset.Click += new System.EventHandler(this.BtModesPresenceReset_Click);
            // 
            // BtModesPresenceWriteToEeprom
            // 
            this.BtModesPresenceWriteToEeprom.Location = new System.Drawing.Point(286, 462);
            this.BtModesPresenceWriteToEeprom.Name = "BtModesPresenceWriteToEeprom";
            this.BtModesPresenceWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesPresenceWriteToEeprom.TabIndex = 249;
            this.BtModesPresenceWriteToEeprom.Text = "BtModesPresenceWriteToEeprom";
            this.BtModesPresenceWriteToEeprom.Click += new System.EventHandler(this.BtModesPresenceWriteToEeprom_Click);
            // 
            // BtModesDayNightReset
            // 
            this.BtModesDayNightReset.Location = new System.Drawing.Point(6, 487);
            this.BtModesDayNightReset.Name = "BtModesDayNightReset";
            this.BtModesDayNightReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesDayNightReset.TabIndex = 250;
            this.BtModesDayNightReset.Text = "BtModesDayNightReset";
            this.BtModesDayNightReset.Click += new System.EventHandler(this.BtModesDayNightReset_Click);
            // 
            // BtModesDayNightWriteToEeprom
            // 
            this.BtModesDayNightWriteToEeprom.Location = new System.Drawing.Point(146, 487);
            this.BtModesDayNightWriteToEeprom.Name = "BtModesDayNightWriteToEeprom";
            this.BtModesDayNightWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesDayNightWriteToEeprom.TabIndex = 251;
            this.BtModesDayNightWriteToEeprom.Text = "BtModesDayNightWriteToEeprom";
            this.BtModesDayNightWriteToEeprom.Click += new System.EventHandler(this.BtModesDayNightWriteToEeprom_Click);
            // 
            // BtModesHeatCoolReset
            // 
            this.BtModesHeatCoolReset.Location = new System.Drawing.Point(286, 487);
            this.BtModesHeatCoolReset.Name = "BtModesHeatCoolReset";
            this.BtModesHeatCoolReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesHeatCoolReset.TabIndex = 252;
            this.BtModesHeatCoolReset.Text = "BtModesHeatCoolReset";
            this.BtModesHeatCoolReset.Click += new System.EventHandler(this.BtModesHeatCoolReset_Click);
            // 
            // BtModesHeatCoolWriteToEeprom
            // 
            this.BtModesHeatCoolWriteToEeprom.Location = new System.Drawing.Point(6, 512);
            this.BtModesHeatCoolWriteToEeprom.Name = "BtModesHeatCoolWriteToEeprom";
            this.BtModesHeatCoolWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesHeatCoolWriteToEeprom.TabIndex = 253;
            this.BtModesHeatCoolWriteToEeprom.Text = "BtModesHeatCoolWriteToEeprom";
            this.BtModesHeatCoolWriteToEeprom.Click += new System.EventHandler(this.BtModesHeatCoolWriteToEeprom_Click);
            // 
            // BtModesFanReset
            // 
            this.BtModesFanReset.Location = new System.Drawing.Point(146, 512);
            this.BtModesFanReset.Name = "BtModesFanReset";
            this.BtModesFanReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesFanReset.TabIndex = 254;
            this.BtModesFanReset.Text = "BtModesFanReset";
            this.BtModesFanReset.Click += new System.EventHandler(this.BtModesFanReset_Click);
            // 
            // BtModesFanWriteToEeprom
            // 
            this.BtModesFanWriteToEeprom.Location = new System.Drawing.Point(286, 512);
            this.BtModesFanWriteToEeprom.Name = "BtModesFanWriteToEeprom";
            this.BtModesFanWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesFanWriteToEeprom.TabIndex = 255;
            this.BtModesFanWriteToEeprom.Text = "BtModesFanWriteToEeprom";
            this.BtModesFanWriteToEeprom.Click += new System.EventHandler(this.BtModesFanWriteToEeprom_Click);
            // 
            // BtModesUserPatternReset
            // 
            this.BtModesUserPatternReset.Location = new System.Drawing.Point(6, 537);
            this.BtModesUserPatternReset.Name = "BtModesUserPatternReset";
            this.BtModesUserPatternReset.Size = new System.Drawing.Size(135, 23);
            this.BtModesUserPatternReset.TabIndex = 256;
            this.BtModesUserPatternReset.Text = "BtModesUserPatternReset";
            this.BtModesUserPatternReset.Click += new System.EventHandler(this.BtModesUserPatternReset_Click);
            // 
            // BtModesUserpatternWriteToEeprom
            // 
            this.BtModesUserpatternWriteToEeprom.Location = new System.Drawing.Point(146, 537);
            this.BtModesUserpatternWriteToEeprom.Name = "BtModesUserpatternWriteToEeprom";
            this.BtModesUserpatternWriteToEeprom.Size = new System.Drawing.Size(135, 23);
            this.BtModesUserpatternWriteToEeprom.TabIndex = 257;
            this.BtModesUserpatternWriteToEeprom.Text = "BtModesUserpatternWriteToEeprom";
            this.BtModesUserpatternWriteToEeprom.Click += new System.EventHandler(this.BtModesUserpatternWriteToEeprom_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(156, 390);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 258;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 414);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 259;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(156, 414);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(135, 23);
            this.BtInitialization.TabIndex = 260;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // display_V22
            // 
            this.display_V22.Location = new System.Drawing.Point(6, 438);
            this.display_V22.Name = "display_V22";
            this.display_V22.Size = new System.Drawing.Size(400, 60);
            this.display_V22.TabIndex = 263;
            this.display_V22.SymbolRegisterChange += new System.EventHandler(this.display_V22_SymbolRegisterChange);
            // 
            // display_V21
            // 
            this.display_V21.Location = new System.Drawing.Point(6, 506);
            this.display_V21.Name = "display_V21";
            this.display_V21.Size = new System.Drawing.Size(400, 60);
            this.display_V21.TabIndex = 264;
            this.display_V21.SymbolRegisterChange += new System.EventHandler(this.display_V21_SymbolRegisterChange);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Location = new System.Drawing.Point(146, 102);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(135, 23);
            this.BtRelay2.TabIndex = 265;
            this.BtRelay2.Text = "BtRelay2";
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.Location = new System.Drawing.Point(286, 102);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(135, 23);
            this.BtRelay3.TabIndex = 266;
            this.BtRelay3.Text = "BtRelay3";
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(6, 126);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(135, 23);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 267;
            this.Bt_Digital_LatchDI1Clear.Text = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Click += new System.EventHandler(this.Bt_Digital_LatchDI1Clear_Click);
            // 
            // Bt_Digital_DI2Clear
            // 
            this.Bt_Digital_DI2Clear.Location = new System.Drawing.Point(146, 126);
            this.Bt_Digital_DI2Clear.Name = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Size = new System.Drawing.Size(135, 23);
            this.Bt_Digital_DI2Clear.TabIndex = 268;
            this.Bt_Digital_DI2Clear.Text = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Click += new System.EventHandler(this.Bt_Digital_DI2Clear_Click);
            // 
            // Bt_Digital_PUSHClear
            // 
            this.Bt_Digital_PUSHClear.Location = new System.Drawing.Point(286, 126);
            this.Bt_Digital_PUSHClear.Name = "Bt_Digital_PUSHClear";
            this.Bt_Digital_PUSHClear.Size = new System.Drawing.Size(135, 23);
            this.Bt_Digital_PUSHClear.TabIndex = 269;
            this.Bt_Digital_PUSHClear.Text = "Bt_Digital_PUSHClear";
            this.Bt_Digital_PUSHClear.Click += new System.EventHandler(this.Bt_Digital_PUSHClear_Click);
            // 
            // TPTemperature
            // 
            this.TPTemperature.Controls.Add(this.Cb_Temperature_OperationMode);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp_Max);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp_Min);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Max);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Min);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetTemp_Max);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetTemp_Min);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetHeatingCurve);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetNightTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetDayTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_SetTemp);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_Step);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_Corr);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_DecSetPlace);
            this.TPTemperature.Controls.Add(this.Tb_Temperature_DecShowPlace);
            this.TPTemperature.Location = new System.Drawing.Point(4, 22);
            this.TPTemperature.Name = "TPTemperature";
            this.TPTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TPTemperature.AutoScroll = true;
            this.TPTemperature.Size = new System.Drawing.Size(432, 374);
            this.TPTemperature.TabIndex = 272;
            this.TPTemperature.Text = "Temperature";
            this.TPTemperature.UseVisualStyleBackColor = true;
            // 
            // TPHumidity
            // 
            this.TPHumidity.Controls.Add(this.GboxRH);
            this.TPHumidity.Controls.Add(this.TbTimeActualRH);
            this.TPHumidity.Controls.Add(this.TbTimeSetRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_Step1);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_DecSetPlaces);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_DecShowPlace);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_CorrRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_MaxRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_MinRH);
            this.TPHumidity.Controls.Add(this.Tb_Humidity_SetRH);
            this.TPHumidity.Location = new System.Drawing.Point(4, 22);
            this.TPHumidity.Name = "TPHumidity";
            this.TPHumidity.Padding = new System.Windows.Forms.Padding(3);
            this.TPHumidity.AutoScroll = true;
            this.TPHumidity.Size = new System.Drawing.Size(432, 374);
            this.TPHumidity.TabIndex = 273;
            this.TPHumidity.Text = "Humidity";
            this.TPHumidity.UseVisualStyleBackColor = true;
            // 
            // TPDigital
            // 
            this.TPDigital.Controls.Add(this.Bt_Digital_PUSHClear);
            this.TPDigital.Controls.Add(this.Bt_Digital_DI2Clear);
            this.TPDigital.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.TPDigital.Controls.Add(this.BtRelay3);
            this.TPDigital.Controls.Add(this.BtRelay2);
            this.TPDigital.Controls.Add(this.GboxDigitalOutputs);
            this.TPDigital.Controls.Add(this.GbDigitalDI);
            this.TPDigital.Controls.Add(this.GbDigital);
            this.TPDigital.Controls.Add(this.BtLatchPush);
            this.TPDigital.Controls.Add(this.BtLatchDI1);
            this.TPDigital.Controls.Add(this.BTRelay1);
            this.TPDigital.Controls.Add(this.BtPush);
            this.TPDigital.Controls.Add(this.BtDI1);
            this.TPDigital.Controls.Add(this.Cb_Digital_WaitTime);
            this.TPDigital.Controls.Add(this.Cb_Digital_DO1_OfflineAction);
            this.TPDigital.Controls.Add(this.Cb_Digital_DO1_StartAction);
            this.TPDigital.Controls.Add(this.Cb_Digital_LatchStatePUSHEnabled);
            this.TPDigital.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.TPDigital.Location = new System.Drawing.Point(4, 22);
            this.TPDigital.Name = "TPDigital";
            this.TPDigital.Padding = new System.Windows.Forms.Padding(3);
            this.TPDigital.AutoScroll = true;
            this.TPDigital.Size = new System.Drawing.Size(432, 374);
            this.TPDigital.TabIndex = 274;
            this.TPDigital.Text = "Digital";
            this.TPDigital.UseVisualStyleBackColor = true;
            // 
            // TPSettings
            // 
            this.TPSettings.Controls.Add(this.GbKnobSettings);
            this.TPSettings.Controls.Add(this.Cb_Settings_SerialPort__StopBits);
            this.TPSettings.Controls.Add(this.Cb_Settings_SerialPort_Parity);
            this.TPSettings.Controls.Add(this.Tb_Settings_DelayTime);
            this.TPSettings.Controls.Add(this.Chb_Settings_MBReceive_PerPartes);
            this.TPSettings.Controls.Add(this.Chb_Settings_KnobSettings_LongEdit);
            this.TPSettings.Controls.Add(this.Chb_Settings_KnobSettings_InstantEdit);
            this.TPSettings.Controls.Add(this.Tb_Settings_LongPushTime);
            this.TPSettings.Controls.Add(this.Cb_Settings_MBReceive_Timeout);
            this.TPSettings.Controls.Add(this.Cb_Settings_MBReceive_AnswerDelay);
            this.TPSettings.Controls.Add(this.Tb_Settings_EditReturnTime);
            this.TPSettings.Controls.Add(this.Tb_Settings_ShowTime);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_SetTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_CO2);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_TPO);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote4);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote3);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote2);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote1);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Remote0);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_HeatingCurve);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_DHWTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_OutsideTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_NightTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_DayTemp);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Time);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Humidity);
            this.TPSettings.Controls.Add(this.Chb_Settings_ShowMode_Temperature);
            this.TPSettings.Controls.Add(this.Chb_Settings_WriteProtect_Enable);
            this.TPSettings.Controls.Add(this.GbQuickEditMode);
            this.TPSettings.Controls.Add(this.GbInstantEdit);
            this.TPSettings.Location = new System.Drawing.Point(4, 22);
            this.TPSettings.Name = "TPSettings";
            this.TPSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TPSettings.AutoScroll = true;
            this.TPSettings.Size = new System.Drawing.Size(432, 374);
            this.TPSettings.TabIndex = 275;
            this.TPSettings.Text = "Settings";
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
            this.GbQuickEditMode.Location = new System.Drawing.Point(6, 394);
            this.GbQuickEditMode.Name = "GbQuickEditMode";
            this.GbQuickEditMode.Size = new System.Drawing.Size(426, 189);
            this.GbQuickEditMode.TabIndex = 287;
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
            this.GbInstantEdit.Location = new System.Drawing.Point(6, 589);
            this.GbInstantEdit.Name = "GbInstantEdit";
            this.GbInstantEdit.Size = new System.Drawing.Size(426, 309);
            this.GbInstantEdit.TabIndex = 288;
            this.GbInstantEdit.TabStop = false;
            this.GbInstantEdit.Text = "Instant edit";
            // 
            // TPModes
            // 
            this.TPModes.Controls.Add(this.BtModesUserpatternWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesUserPatternReset);
            this.TPModes.Controls.Add(this.BtModesFanWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesFanReset);
            this.TPModes.Controls.Add(this.BtModesHeatCoolWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesHeatCoolReset);
            this.TPModes.Controls.Add(this.BtModesDayNightWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesDayNightReset);
            this.TPModes.Controls.Add(this.BtModesPresenceWriteToEeprom);
            this.TPModes.Controls.Add(this.BtModesPresenceReset);
            this.TPModes.Controls.Add(this.CbModesHeatcoolmode);
            this.TPModes.Controls.Add(this.CbModesPresencemode);
            this.TPModes.Controls.Add(this.Cb_Modes_Time);
            this.TPModes.Controls.Add(this.Cb_Modes_TPG);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote4);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote3);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote2);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote1);
            this.TPModes.Controls.Add(this.Cb_Modes_Remote0);
            this.TPModes.Controls.Add(this.Cb_Modes_HeatingCurve);
            this.TPModes.Controls.Add(this.Cb_Modes_DHWTemp);
            this.TPModes.Controls.Add(this.Cb_Modes_OutsideTemp);
            this.TPModes.Controls.Add(this.Cb_Modes_NightTemp);
            this.TPModes.Controls.Add(this.Cb_Modes_DayTemp);
            this.TPModes.Controls.Add(this.Cb_Modes_Humidity);
            this.TPModes.Controls.Add(this.Cb_Modes_Temp);
            this.TPModes.Controls.Add(this.ChbModesPresenceAuto);
            this.TPModes.Controls.Add(this.ChbModesPresenceParty);
            this.TPModes.Controls.Add(this.CbModesUserPatern5);
            this.TPModes.Controls.Add(this.CbModesUserPatern4);
            this.TPModes.Controls.Add(this.CbModesUserPatern3);
            this.TPModes.Controls.Add(this.CbModesUserPatern2);
            this.TPModes.Controls.Add(this.ChbModesPresenceOff);
            this.TPModes.Controls.Add(this.CbModesUserPatern1);
            this.TPModes.Controls.Add(this.CbModesUserPaternEnable);
            this.TPModes.Controls.Add(this.ChbModesFanMan3);
            this.TPModes.Controls.Add(this.ChbModesFanMan2);
            this.TPModes.Controls.Add(this.ChbModesFanMan1);
            this.TPModes.Controls.Add(this.ChbModesFanOff);
            this.TPModes.Controls.Add(this.ChbModesFanAuto);
            this.TPModes.Controls.Add(this.ChbModesPresenceStandby);
            this.TPModes.Controls.Add(this.CbModesFan);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolAuto);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolFanonly);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolCoolonly);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolHeatonly);
            this.TPModes.Controls.Add(this.ChbModesHeatCoolOff);
            this.TPModes.Controls.Add(this.CbModesHeatCool);
            this.TPModes.Controls.Add(this.ChbModesPresenceComfort);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_Holiday);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_Automode);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_Off);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_NightManual);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_DayManual);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_Nightauto);
            this.TPModes.Controls.Add(this.ChB_Modes_DayNight_DayAuto);
            this.TPModes.Controls.Add(this.CbModesDaynightmode);
            this.TPModes.Controls.Add(this.ChbModesPresenceVacation);
            this.TPModes.Controls.Add(this.GbModesPresence);
            this.TPModes.Controls.Add(this.GbModesDayNight);
            this.TPModes.Controls.Add(this.GbModesHeatCool);
            this.TPModes.Controls.Add(this.GbModesFan);
            this.TPModes.Controls.Add(this.GbModesUserPatern);
            this.TPModes.Location = new System.Drawing.Point(4, 22);
            this.TPModes.Name = "TPModes";
            this.TPModes.Padding = new System.Windows.Forms.Padding(3);
            this.TPModes.AutoScroll = true;
            this.TPModes.Size = new System.Drawing.Size(432, 374);
            this.TPModes.TabIndex = 276;
            this.TPModes.Text = "Modes";
            this.TPModes.UseVisualStyleBackColor = true;
            // 
            // GbModesPresence
            // 
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetVacation);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetComfort);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetStandby);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetOff);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetParty);
            this.GbModesPresence.Controls.Add(this.RbModesPresenceSetAuto);
            this.GbModesPresence.Location = new System.Drawing.Point(6, 562);
            this.GbModesPresence.Name = "GbModesPresence";
            this.GbModesPresence.Size = new System.Drawing.Size(426, 93);
            this.GbModesPresence.TabIndex = 289;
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
            this.GbModesDayNight.Location = new System.Drawing.Point(6, 661);
            this.GbModesDayNight.Name = "GbModesDayNight";
            this.GbModesDayNight.Size = new System.Drawing.Size(426, 165);
            this.GbModesDayNight.TabIndex = 290;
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
            this.GbModesHeatCool.Location = new System.Drawing.Point(6, 832);
            this.GbModesHeatCool.Name = "GbModesHeatCool";
            this.GbModesHeatCool.Size = new System.Drawing.Size(426, 93);
            this.GbModesHeatCool.TabIndex = 291;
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
            this.GbModesFan.Location = new System.Drawing.Point(6, 931);
            this.GbModesFan.Name = "GbModesFan";
            this.GbModesFan.Size = new System.Drawing.Size(426, 93);
            this.GbModesFan.TabIndex = 292;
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
            this.GbModesUserPatern.Location = new System.Drawing.Point(6, 1030);
            this.GbModesUserPatern.Name = "GbModesUserPatern";
            this.GbModesUserPatern.Size = new System.Drawing.Size(426, 93);
            this.GbModesUserPatern.TabIndex = 293;
            this.GbModesUserPatern.TabStop = false;
            this.GbModesUserPatern.Text = "User pattern";
            // 
            // TPSymbolControl
            // 
            this.TPSymbolControl.Controls.Add(this.Display_Remote);
            this.TPSymbolControl.Controls.Add(this.Display_Display);
            this.TPSymbolControl.Controls.Add(this.tabControl2);
            this.TPSymbolControl.Location = new System.Drawing.Point(4, 22);
            this.TPSymbolControl.Name = "TPSymbolControl";
            this.TPSymbolControl.Padding = new System.Windows.Forms.Padding(3);
            this.TPSymbolControl.AutoScroll = true;
            this.TPSymbolControl.Size = new System.Drawing.Size(432, 374);
            this.TPSymbolControl.TabIndex = 277;
            this.TPSymbolControl.Text = "SymbolControl";
            this.TPSymbolControl.UseVisualStyleBackColor = true;
            // 
            // TPUserPattern
            // 
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern2);
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern1);
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern5);
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern4);
            this.TPUserPattern.Controls.Add(this.display_V2_UserPattern3);
            this.TPUserPattern.Location = new System.Drawing.Point(4, 22);
            this.TPUserPattern.Name = "TPUserPattern";
            this.TPUserPattern.Padding = new System.Windows.Forms.Padding(3);
            this.TPUserPattern.AutoScroll = true;
            this.TPUserPattern.Size = new System.Drawing.Size(432, 374);
            this.TPUserPattern.TabIndex = 278;
            this.TPUserPattern.Text = "UserPattern";
            this.TPUserPattern.UseVisualStyleBackColor = true;
            // 
            // TPRemote0
            // 
            this.TPRemote0.Controls.Add(this.Tb_Rem0_SetPlace);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_ShowPlace);
            this.TPRemote0.Controls.Add(this.display_Remote0);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_Max);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_Min);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_Step);
            this.TPRemote0.Controls.Add(this.Tb_Rem0_Value);
            this.TPRemote0.Location = new System.Drawing.Point(4, 22);
            this.TPRemote0.Name = "TPRemote0";
            this.TPRemote0.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote0.AutoScroll = true;
            this.TPRemote0.Size = new System.Drawing.Size(432, 374);
            this.TPRemote0.TabIndex = 279;
            this.TPRemote0.Text = "Remote0";
            this.TPRemote0.UseVisualStyleBackColor = true;
            // 
            // TPRemote1
            // 
            this.TPRemote1.Controls.Add(this.Tb_Rem1_Max);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_Min);
            this.TPRemote1.Controls.Add(this.display_Remote1);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_Value);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_SetPlace);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_ShowPlace);
            this.TPRemote1.Controls.Add(this.Tb_Rem1_Step);
            this.TPRemote1.Location = new System.Drawing.Point(4, 22);
            this.TPRemote1.Name = "TPRemote1";
            this.TPRemote1.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote1.AutoScroll = true;
            this.TPRemote1.Size = new System.Drawing.Size(432, 374);
            this.TPRemote1.TabIndex = 280;
            this.TPRemote1.Text = "Remote1";
            this.TPRemote1.UseVisualStyleBackColor = true;
            // 
            // TPRemote2
            // 
            this.TPRemote2.Controls.Add(this.display_Remote2);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_SetPlace);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_ShowPlace);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_Value);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_Max);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_Min);
            this.TPRemote2.Controls.Add(this.Tb_Rem2_Step);
            this.TPRemote2.Location = new System.Drawing.Point(4, 22);
            this.TPRemote2.Name = "TPRemote2";
            this.TPRemote2.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote2.AutoScroll = true;
            this.TPRemote2.Size = new System.Drawing.Size(432, 374);
            this.TPRemote2.TabIndex = 281;
            this.TPRemote2.Text = "Remote2";
            this.TPRemote2.UseVisualStyleBackColor = true;
            // 
            // TPRemote3
            // 
            this.TPRemote3.Controls.Add(this.display_Remote3);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_SetPlace);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_ShowPlace);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_Max);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_Min);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_Step);
            this.TPRemote3.Controls.Add(this.Tb_Rem3_Value);
            this.TPRemote3.Location = new System.Drawing.Point(4, 22);
            this.TPRemote3.Name = "TPRemote3";
            this.TPRemote3.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote3.AutoScroll = true;
            this.TPRemote3.Size = new System.Drawing.Size(432, 374);
            this.TPRemote3.TabIndex = 282;
            this.TPRemote3.Text = "Remote3";
            this.TPRemote3.UseVisualStyleBackColor = true;
            // 
            // TPRemote4
            // 
            this.TPRemote4.Controls.Add(this.display_Remote4);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_SetPlace);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_ShowPlace);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_Max);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_Min);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_Step);
            this.TPRemote4.Controls.Add(this.Tb_Rem4_Value);
            this.TPRemote4.Location = new System.Drawing.Point(4, 22);
            this.TPRemote4.Name = "TPRemote4";
            this.TPRemote4.Padding = new System.Windows.Forms.Padding(3);
            this.TPRemote4.AutoScroll = true;
            this.TPRemote4.Size = new System.Drawing.Size(432, 374);
            this.TPRemote4.TabIndex = 283;
            this.TPRemote4.Text = "Remote4";
            this.TPRemote4.UseVisualStyleBackColor = true;
            // 
            // TPCO2
            // 
            this.TPCO2.Controls.Add(this.Tb_CO2_ActualCO2percent);
            this.TPCO2.Controls.Add(this.Tb_CO2_ActualCO2ppm);
            this.TPCO2.Controls.Add(this.Cb_CO2_DO1settings);
            this.TPCO2.Controls.Add(this.Tb_CO2_CO2Hysteresis);
            this.TPCO2.Controls.Add(this.Cb_CO2_OperationMode);
            this.TPCO2.Controls.Add(this.Tb_CO2_CO2set);
            this.TPCO2.Controls.Add(this.Tb_CO2_CO2corr);
            this.TPCO2.Controls.Add(this.Tb_CO2_0percentCO2);
            this.TPCO2.Controls.Add(this.Tb_CO2_100percentCO2);
            this.TPCO2.Location = new System.Drawing.Point(4, 22);
            this.TPCO2.Name = "TPCO2";
            this.TPCO2.Padding = new System.Windows.Forms.Padding(3);
            this.TPCO2.AutoScroll = true;
            this.TPCO2.Size = new System.Drawing.Size(432, 374);
            this.TPCO2.TabIndex = 284;
            this.TPCO2.Text = "CO2";
            this.TPCO2.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Size = new System.Drawing.Size(402, 214);
            this.tabPage1.TabIndex = 285;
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
            this.tabPage2.TabIndex = 286;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // FormUI09x
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(760, 590);
            this.Controls.Add(this.display_V21);
            this.Controls.Add(this.display_V22);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.TbAddress);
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
            this.Controls.Add(this.PictureWriteLock);
            this.Controls.Add(this.PictureInit);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.TbTimeActualTemp);
            this.Controls.Add(this.TbTimeSetTemp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormUI09x";
            this.Text = "FormUI09x";
            this.Load += new System.EventHandler(this.FormUI09x_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUI09x_FormClosed);
            this.Activated += new System.EventHandler(this.FormUI09x_Activated);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUI09x_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.TPTemperature.ResumeLayout(false);
            this.TPHumidity.ResumeLayout(false);
            this.TPDigital.ResumeLayout(false);
            this.TPSettings.ResumeLayout(false);
            this.GbQuickEditMode.ResumeLayout(false);
            this.GbQuickEditMode.PerformLayout();
            this.GbInstantEdit.ResumeLayout(false);
            this.GbInstantEdit.PerformLayout();
            this.TPModes.ResumeLayout(false);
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
            this.TPUserPattern.ResumeLayout(false);
            this.TPRemote0.ResumeLayout(false);
            this.TPRemote1.ResumeLayout(false);
            this.TPRemote2.ResumeLayout(false);
            this.TPRemote3.ResumeLayout(false);
            this.TPRemote4.ResumeLayout(false);
            this.TPCO2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ChbModesPresenceVacation;
        private System.Windows.Forms.RadioButton RbModesPresenceSetVacation;
        private System.Windows.Forms.RadioButton RbModesPresenceSetComfort;
        private System.Windows.Forms.RadioButton RbModesPresenceSetStandby;
        private System.Windows.Forms.RadioButton RbModesPresenceSetOff;
        private System.Windows.Forms.RadioButton RbModesPresenceSetParty;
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
        private System.Windows.Forms.CheckBox ChbModesPresenceComfort;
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
        private System.Windows.Forms.ComboBox CbModesFan;
        private System.Windows.Forms.RadioButton RbModesFanSetAuto;
        private System.Windows.Forms.RadioButton RbModesFanSetOff;
        private System.Windows.Forms.RadioButton RbModesFanSetMan1;
        private System.Windows.Forms.RadioButton RbModesFanSetMan2;
        private System.Windows.Forms.RadioButton RbModesFanSetMan3;
        private System.Windows.Forms.CheckBox ChbModesPresenceStandby;
        private System.Windows.Forms.CheckBox ChbModesFanAuto;
        private System.Windows.Forms.CheckBox ChbModesFanOff;
        private System.Windows.Forms.CheckBox ChbModesFanMan1;
        private System.Windows.Forms.CheckBox ChbModesFanMan2;
        private System.Windows.Forms.CheckBox ChbModesFanMan3;
        private System.Windows.Forms.ComboBox CbModesUserPaternEnable;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet1;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet2;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet3;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet4;
        private System.Windows.Forms.RadioButton RbModesUserPaternSet5;
        private System.Windows.Forms.CheckBox CbModesUserPatern1;
        private System.Windows.Forms.CheckBox ChbModesPresenceOff;
        private System.Windows.Forms.CheckBox CbModesUserPatern2;
        private System.Windows.Forms.CheckBox CbModesUserPatern3;
        private System.Windows.Forms.CheckBox CbModesUserPatern4;
        private System.Windows.Forms.CheckBox CbModesUserPatern5;
        private System.Windows.Forms.TextBox Tb_Rem0_Value;
        private System.Windows.Forms.CheckBox ChbModesPresenceParty;
        private System.Windows.Forms.TextBox Tb_Rem0_Step;
        private System.Windows.Forms.TextBox Tb_Rem0_Min;
        private System.Windows.Forms.CheckBox ChbModesPresenceAuto;
        private System.Windows.Forms.RadioButton RbModesPresenceSetAuto;
        private System.Windows.Forms.TextBox Tb_Rem0_Max;
        private System.Windows.Forms.TextBox Tb_Rem2_Step;
        private System.Windows.Forms.TextBox Tb_Rem2_Min;
        private System.Windows.Forms.TextBox Tb_Rem2_Max;
        private System.Windows.Forms.TextBox Tb_Rem2_Value;
        private System.Windows.Forms.TextBox Tb_Rem2_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem2_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem3_Value;
        private System.Windows.Forms.TextBox Tb_Rem3_Step;
        private System.Windows.Forms.TextBox Tb_Rem3_Min;
        private System.Windows.Forms.TextBox Tb_Rem3_Max;
        private System.Windows.Forms.TextBox Tb_Rem3_ShowPlace;
        private Display_V2.Display_V2 display_V2_UserPattern3;
        private Display_V2.Display_V2 display_V2_UserPattern4;
        private Display_V2.Display_V2 display_V2_UserPattern5;
        private System.Windows.Forms.TextBox Tb_CO2_100percentCO2;
        private System.Windows.Forms.TextBox Tb_CO2_0percentCO2;
        private System.Windows.Forms.TextBox Tb_Rem3_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem4_Value;
        private System.Windows.Forms.TextBox Tb_Rem4_Step;
        private System.Windows.Forms.TextBox Tb_Rem4_Min;
        private System.Windows.Forms.TextBox Tb_Rem4_Max;
        private System.Windows.Forms.TextBox Tb_Rem4_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem4_SetPlace;
        private Display_V2.Display_V2 display_V2_UserPattern1;
        private Display_V2.Display_V2 display_V2_UserPattern2;
        private System.Windows.Forms.TextBox Tb_CO2_CO2corr;
        private System.Windows.Forms.TextBox Tb_CO2_CO2set;
        private System.Windows.Forms.ComboBox Cb_CO2_OperationMode;
        private System.Windows.Forms.TextBox Tb_CO2_CO2Hysteresis;
        private System.Windows.Forms.ComboBox Cb_CO2_DO1settings;
        private System.Windows.Forms.CheckBox Chb_Settings_WriteProtect_Enable;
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
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStatePUSHEnabled;
        private System.Windows.Forms.ComboBox Cb_Digital_DO1_StartAction;
        private System.Windows.Forms.ComboBox Cb_Digital_DO1_OfflineAction;
        private System.Windows.Forms.ComboBox Cb_Digital_WaitTime;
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
        private System.Windows.Forms.TextBox Tb_Settings_ShowTime;
        private System.Windows.Forms.TextBox Tb_Settings_EditReturnTime;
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
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp;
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
        private System.Windows.Forms.ComboBox Chb_Settings_KnobSettings_InstantEdit;
        private System.Windows.Forms.ComboBox Chb_Settings_KnobSettings_LongEdit;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayTemp;
        private System.Windows.Forms.CheckBox Chb_Settings_MBReceive_PerPartes;
        private System.Windows.Forms.TextBox Tb_Settings_DelayTime;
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
        private System.Windows.Forms.TextBox Tb_Rem1_Step;
        private Display_V2.Display_V2 display_Remote2;
        private Display_V2.Display_V2 display_Remote3;
        private Display_V2.Display_V2 display_Remote4;
        private System.Windows.Forms.TextBox Tb_Rem1_ShowPlace;
        private System.Windows.Forms.ComboBox Cb_Settings_SerialPort_Parity;
        private System.Windows.Forms.ComboBox Cb_Settings_SerialPort__StopBits;
        private System.Windows.Forms.TextBox Tb_Rem1_SetPlace;
        private System.Windows.Forms.TextBox Tb_Rem1_Value;
        private Display_V2.Display_V2 display_Remote1;
        private System.Windows.Forms.TextBox Tb_Rem1_Min;
        private System.Windows.Forms.TextBox Tb_Rem1_Max;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtPush;
        private System.Windows.Forms.Button BTRelay1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button BtLatchDI1;
        private System.Windows.Forms.Button BtLatchPush;
        private System.Windows.Forms.TextBox TbTimeSetTemp;
        private System.Windows.Forms.TextBox TbTimeActualTemp;
        private System.Windows.Forms.TextBox TbTimeSetRH;
        private System.Windows.Forms.TextBox TbTimeActualRH;
        private System.Windows.Forms.TextBox Tb_CO2_ActualCO2ppm;
        private System.Windows.Forms.TextBox Tb_CO2_ActualCO2percent;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.PictureBox PictureInit;
        private System.Windows.Forms.TabControl tabControl2;
        private Display_V2.Display_V2 Display_Display;
        private Display_V2.Display_V2 Display_Remote;
        private System.Windows.Forms.PictureBox PictureWriteLock;
        private Display_V2.Display_V2 display_Remote0;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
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
        private System.Windows.Forms.TextBox Tb_Rem0_ShowPlace;
        private System.Windows.Forms.TextBox Tb_Rem0_SetPlace;
        private System.Windows.Forms.ComboBox CbModesHeatcoolmode;
        private System.Windows.Forms.ToolStripMenuItem webSettingsToolStripMenuItem;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.GroupBox GboxRH;
        private System.Windows.Forms.GroupBox GbDigital;
        private System.Windows.Forms.GroupBox GbDigitalDI;
        private System.Windows.Forms.GroupBox GboxDigitalOutputs;
        private System.Windows.Forms.TabPage TPHumidity;
        private System.Windows.Forms.GroupBox GbKnobSettings;
        private System.Windows.Forms.TabPage TPDigital;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Timer ReadingTimer;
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
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
        private System.Windows.Forms.Button Bt_Digital_DI2Clear;
        private System.Windows.Forms.Button Bt_Digital_PUSHClear;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabPage TPCO2;
        private System.Windows.Forms.TabPage TPModes;
        private System.Windows.Forms.GroupBox GbModesPresence;
        private System.Windows.Forms.GroupBox GbModesDayNight;
        private System.Windows.Forms.GroupBox GbModesHeatCool;
        private System.Windows.Forms.GroupBox GbModesFan;
        private System.Windows.Forms.GroupBox GbModesUserPatern;
        private System.Windows.Forms.TabPage TPRemote0;
        private System.Windows.Forms.TabPage TPRemote1;
        private System.Windows.Forms.TabPage TPRemote2;
        private System.Windows.Forms.TabPage TPRemote3;
        private System.Windows.Forms.TabPage TPRemote4;
        private System.Windows.Forms.TabPage TPSettings;
        private System.Windows.Forms.GroupBox GbQuickEditMode;
        private System.Windows.Forms.GroupBox GbInstantEdit;
        private System.Windows.Forms.TabPage TPSymbolControl;
        private System.Windows.Forms.TabPage TPTemperature;
        private System.Windows.Forms.TabPage TPUserPattern;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
    }
}
