namespace Caldelio
{
    partial class FormFC015
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnContent = new System.Windows.Forms.Panel();
            this.components = new System.ComponentModel.Container();
            this.btoutfan1 = new System.Windows.Forms.Button();
            this.btoutfan2 = new System.Windows.Forms.Button();
            this.btoutfan3 = new System.Windows.Forms.Button();
            this.TbFanspeed = new System.Windows.Forms.TextBox();
            this.Chb_Outputs_ManualOverFan = new System.Windows.Forms.CheckBox();
            this.Cb_Outputs_ManualOverFan_Stage = new System.Windows.Forms.ComboBox();
            this.btdi2 = new System.Windows.Forms.Button();
            this.btdi1 = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbUCcommstate = new System.Windows.Forms.TextBox();
            this.TbVAVoutput = new System.Windows.Forms.TextBox();
            this.TbPIDCool = new System.Windows.Forms.TextBox();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbSetptCool = new System.Windows.Forms.TextBox();
            this.TbActTemp = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TpTemperature = new System.Windows.Forms.TabPage();
            this.label126 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.Tb_Temperature_SetNightCoolingTemp = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.label123 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TpOutputs = new System.Windows.Forms.TabPage();
            this.TbPresenceMode = new System.Windows.Forms.TabPage();
            this.TbSettingsStates = new System.Windows.Forms.TabPage();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Relative = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_PresenceMode_Residential = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.TpSerialPortSettings = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.Cb_SerialPortSettings_StopBits = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Cb_SerialPortSettings_Parity = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Cb_SerialPortSettings_Baudrate = new System.Windows.Forms.ComboBox();
            this.Chb_Outputs_ManualOverCool = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualOverHeat = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualOverVAV = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Cb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.Cb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.TbActMode = new System.Windows.Forms.TextBox();
            this.GbValveExcerciseFC = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ValveExercise_On = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExercise_Off = new System.Windows.Forms.RadioButton();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.Tb_RTC_Date = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.Tb_RTC_Day = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.Tb_RTC_Time = new System.Windows.Forms.TextBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.TpInputs = new System.Windows.Forms.TabPage();
            this.GbControllerSettingsShowMode = new System.Windows.Forms.GroupBox();
            this.Chb_ControllerSettings_ShowMode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Temp = new System.Windows.Forms.CheckBox();
            this.TpEditModes = new System.Windows.Forms.TabPage();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_FanMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingNightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDayTemp = new System.Windows.Forms.CheckBox();
            this.TbSetTempCorr = new System.Windows.Forms.TextBox();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.TpFanMode = new System.Windows.Forms.TabPage();
            this.Chb_FanMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man3 = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man2 = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Off = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man1 = new System.Windows.Forms.CheckBox();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.Rb_FanMode_Set_Man3 = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Man2 = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Man1 = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Off = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Auto = new System.Windows.Forms.RadioButton();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.pictureBox48 = new System.Windows.Forms.PictureBox();
            this.pictureBox49 = new System.Windows.Forms.PictureBox();
            this.pictureBox50 = new System.Windows.Forms.PictureBox();
            this.pictureBox59 = new System.Windows.Forms.PictureBox();
            this.pictureBox61 = new System.Windows.Forms.PictureBox();
            this.pictureBox62 = new System.Windows.Forms.PictureBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.pictureBox54 = new System.Windows.Forms.PictureBox();
            this.pictureBox52 = new System.Windows.Forms.PictureBox();
            this.pictureBox57 = new System.Windows.Forms.PictureBox();
            this.pictureBox55 = new System.Windows.Forms.PictureBox();
            this.pictureBox53 = new System.Windows.Forms.PictureBox();
            this.pictureBox51 = new System.Windows.Forms.PictureBox();
            this.pictureBox60 = new System.Windows.Forms.PictureBox();
            this.pictureBox58 = new System.Windows.Forms.PictureBox();
            this.pictureBox56 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.GbControllerSettingsSlave = new System.Windows.Forms.GroupBox();
            this.ValvePolarityFC010 = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ValvePolarity_NC = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NO = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsAutoResetFan = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_AutoResetFan_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_AutoResetFan_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Slave_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Slave_Enable = new System.Windows.Forms.RadioButton();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsDI2AlarmFunction = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsRegulationType = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_RegulationType_OnOff = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsResetTempCorrection = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ResetTempCorrection_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.LbAnalogInput2 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.LbAnalogInput1 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.GbControllerSettingsFancoilType = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerType_FancoilType_2pipe = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerType_FancoilType_4pipe = new System.Windows.Forms.RadioButton();
            this.ChbOutputsManualSWCO = new System.Windows.Forms.CheckBox();
            this.PictureEepromWrite = new System.Windows.Forms.ToolStripStatusLabel();
            this.PanelDI1 = new System.Windows.Forms.Panel();
            this.LbDI2Count = new System.Windows.Forms.Label();
            this.PanelLatchDI2 = new System.Windows.Forms.Panel();
            this.BtLatchDI2 = new System.Windows.Forms.Button();
            this.LbLatchStateDI2 = new System.Windows.Forms.Label();
            this.Cb_Digital_LatchStateDI2Enabled = new System.Windows.Forms.ComboBox();
            this.Bt_Digital_LatchDI2Clear = new System.Windows.Forms.Button();
            this.PanelLatchDI1 = new System.Windows.Forms.Panel();
            this.LbDI1Count = new System.Windows.Forms.Label();
            this.BtLatchDI1 = new System.Windows.Forms.Button();
            this.LbLatchStateDI1 = new System.Windows.Forms.Label();
            this.Cb_Digital_LatchStateDI1Enabled = new System.Windows.Forms.ComboBox();
            this.Bt_Digital_LatchDI1Clear = new System.Windows.Forms.Button();
            this.PanelDI2 = new System.Windows.Forms.Panel();
            this.Cb_Inputs_DI2_NormalState = new System.Windows.Forms.ComboBox();
            this.BtInputsDI2 = new System.Windows.Forms.Button();
            this.Cb_Inputs_DI2_regulation = new System.Windows.Forms.ComboBox();
            this.BtInputsDI1 = new System.Windows.Forms.Button();
            this.Cb_Inputs_DI1_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_regulation = new System.Windows.Forms.ComboBox();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label40 = new System.Windows.Forms.Label();
            this.Cb_Outputs_ManualOverVAV_Value = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_Convector_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Convector_Enable = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Tb_CO2_ActualCO2ppm = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.TpSettingsValues = new System.Windows.Forms.TabPage();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.TbCO2sensorcorr = new System.Windows.Forms.TextBox();
            this.TbTimedelayswitch = new System.Windows.Forms.TextBox();
            this.TbAQsetpoint = new System.Windows.Forms.TextBox();
            this.TbAQPband = new System.Windows.Forms.TextBox();
            this.TbVAVminimum = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TemperatureStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_NumberOfSlave = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_LongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_PBand = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_ShowTime = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_QuickEditMode_Fan = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_QuickEditMode_Presence = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_QuickEditMode_None = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_ShowMode_TempCorr = new System.Windows.Forms.CheckBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.groupBox17.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TbPresenceMode.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.TpEditModes.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.TbSettingsStates.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbValveExcerciseFC.SuspendLayout();
            this.GbControllerSettingsShowMode.SuspendLayout();
            this.GbControllerSettingsSlave.SuspendLayout();
            this.ValvePolarityFC010.SuspendLayout();
            this.GbControllerSettingsAutoResetFan.SuspendLayout();
            this.GbControllerSettingsDI2AlarmFunction.SuspendLayout();
            this.GbControllerSettingsRegulationType.SuspendLayout();
            this.GbControllerSettingsResetTempCorrection.SuspendLayout();
            this.GbControllerSettingsFancoilType.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.TpSettingsValues.SuspendLayout();
            this.TpTemperature.SuspendLayout();
            this.TpInputs.SuspendLayout();
            this.PanelDI1.SuspendLayout();
            this.PanelLatchDI2.SuspendLayout();
            this.PanelLatchDI1.SuspendLayout();
            this.PanelDI2.SuspendLayout();
            this.TpOutputs.SuspendLayout();
            this.TpSerialPortSettings.SuspendLayout();
            this.TpFanMode.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.LbFirmware);
            this.groupBox17.Controls.Add(this.TbFirmwareHex);
            this.groupBox17.Controls.Add(this.LbModul);
            this.groupBox17.Controls.Add(this.TbModulHexa);
            this.groupBox17.Controls.Add(this.LbAddress);
            this.groupBox17.Controls.Add(this.TbAddress);
            this.groupBox17.Controls.Add(this.LbNewAddress);
            this.groupBox17.Controls.Add(this.CbNewAddress);
            this.groupBox17.Controls.Add(this.LbBaudrate);
            this.groupBox17.Controls.Add(this.CbBaudrate);
            this.groupBox17.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox17.Location = new System.Drawing.Point(3, 27);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(322, 175);
            this.groupBox17.TabIndex = 22;
            this.groupBox17.Text = "groupBox17";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TbFanspeed);
            this.groupBox2.Controls.Add(this.TbPIDHeat);
            this.groupBox2.Controls.Add(this.TbUCcommstate);
            this.groupBox2.Controls.Add(this.TbPIDCool);
            this.groupBox2.Controls.Add(this.TbSetptHeat);
            this.groupBox2.Controls.Add(this.TbSetptCool);
            this.groupBox2.Controls.Add(this.TbActTemp);
            this.groupBox2.Controls.Add(this.TbActMode);
            this.groupBox2.Controls.Add(this.TbSetTempCorr);
            this.groupBox2.Controls.Add(this.TbOutsideTemp);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.LbAnalogInput2);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.LbAnalogInput1);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.label63);
            this.groupBox2.Location = new System.Drawing.Point(3, 338);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(322, 305);
            this.groupBox2.TabIndex = 260;
            this.groupBox2.Text = "groupBox2";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.TbSynchronizeSeconds);
            this.groupBox11.Controls.Add(this.TbSynchronizeMinute);
            this.groupBox11.Controls.Add(this.TbSynchronizeHour);
            this.groupBox11.Controls.Add(this.ChbSynchronizePCTime);
            this.groupBox11.Controls.Add(this.CbSynchronizeDay);
            this.groupBox11.Controls.Add(this.TbSynchronizeYear);
            this.groupBox11.Controls.Add(this.TbSynchronizeMonth);
            this.groupBox11.Controls.Add(this.TbSynchronizeDaynumber);
            this.groupBox11.Controls.Add(this.Tb_RTC_Date);
            this.groupBox11.Controls.Add(this.Tb_RTC_Day);
            this.groupBox11.Controls.Add(this.Tb_RTC_Time);
            this.groupBox11.Controls.Add(this.BtSynchronize);
            this.groupBox11.Controls.Add(this.label56);
            this.groupBox11.Controls.Add(this.label58);
            this.groupBox11.Controls.Add(this.label52);
            this.groupBox11.Controls.Add(this.label54);
            this.groupBox11.Controls.Add(this.label55);
            this.groupBox11.Controls.Add(this.label53);
            this.groupBox11.Controls.Add(this.label50);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Controls.Add(this.PbMinSize);
            this.groupBox11.Controls.Add(this.PbMaxSize);
            this.groupBox11.Location = new System.Drawing.Point(3, 649);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(322, 305);
            this.groupBox11.TabIndex = 119;
            this.groupBox11.Text = "groupBox11";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Location = new System.Drawing.Point(3, 1210);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(162, 71);
            this.GbInitialization.TabIndex = 247;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TbPresenceMode);
            this.tabControl1.Controls.Add(this.TpEditModes);
            this.tabControl1.Controls.Add(this.TbSettingsStates);
            this.tabControl1.Controls.Add(this.TpSettingsValues);
            this.tabControl1.Controls.Add(this.TpTemperature);
            this.tabControl1.Controls.Add(this.TpInputs);
            this.tabControl1.Controls.Add(this.TpOutputs);
            this.tabControl1.Controls.Add(this.TpSerialPortSettings);
            this.tabControl1.Controls.Add(this.TpFanMode);
            this.tabControl1.Location = new System.Drawing.Point(328, 27);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(400, 425);
            this.tabControl1.TabIndex = 357;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TbPresenceMode
            // 
            this.TbPresenceMode.Controls.Add(this.tabControl2);
            this.TbPresenceMode.Location = new System.Drawing.Point(4, 22);
            this.TbPresenceMode.Name = "TbPresenceMode";
            this.TbPresenceMode.Padding = new System.Windows.Forms.Padding(3);
            this.TbPresenceMode.Size = new System.Drawing.Size(392, 355);
            this.TbPresenceMode.TabIndex = 0;
            this.TbPresenceMode.Text = "Presence mode";
            this.TbPresenceMode.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Location = new System.Drawing.Point(6, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(380, 343);
            this.tabControl2.TabIndex = 358;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox10);
            this.tabPage7.Controls.Add(this.groupBox9);
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(372, 317);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "Allowed modes";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.pictureBox15);
            this.groupBox10.Controls.Add(this.pictureBox13);
            this.groupBox10.Controls.Add(this.pictureBox14);
            this.groupBox10.Controls.Add(this.pictureBox18);
            this.groupBox10.Controls.Add(this.pictureBox12);
            this.groupBox10.Controls.Add(this.pictureBox16);
            this.groupBox10.Controls.Add(this.pictureBox17);
            this.groupBox10.Controls.Add(this.pictureBox22);
            this.groupBox10.Controls.Add(this.pictureBox23);
            this.groupBox10.Controls.Add(this.pictureBox24);
            this.groupBox10.Controls.Add(this.pictureBox21);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(322, 227);
            this.groupBox10.TabIndex = 95;
            this.groupBox10.Text = "groupBox10";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Controls.Add(this.pictureBox10);
            this.groupBox9.Controls.Add(this.pictureBox11);
            this.groupBox9.Controls.Add(this.pictureBox19);
            this.groupBox9.Controls.Add(this.pictureBox25);
            this.groupBox9.Location = new System.Drawing.Point(6, 239);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(322, 123);
            this.groupBox9.TabIndex = 100;
            this.groupBox9.Text = "groupBox9";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox12);
            this.tabPage8.Controls.Add(this.groupBox13);
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(372, 317);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "Set mode";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.groupBox12.Controls.Add(this.pictureBox1);
            this.groupBox12.Controls.Add(this.pictureBox2);
            this.groupBox12.Controls.Add(this.pictureBox3);
            this.groupBox12.Controls.Add(this.pictureBox4);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(322, 123);
            this.groupBox12.TabIndex = 138;
            this.groupBox12.Text = "groupBox12";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.pictureBox5);
            this.groupBox13.Controls.Add(this.pictureBox6);
            this.groupBox13.Controls.Add(this.pictureBox7);
            this.groupBox13.Controls.Add(this.pictureBox8);
            this.groupBox13.Controls.Add(this.pictureBox9);
            this.groupBox13.Controls.Add(this.pictureBox20);
            this.groupBox13.Controls.Add(this.pictureBox26);
            this.groupBox13.Controls.Add(this.pictureBox27);
            this.groupBox13.Controls.Add(this.pictureBox28);
            this.groupBox13.Controls.Add(this.pictureBox29);
            this.groupBox13.Controls.Add(this.pictureBox30);
            this.groupBox13.Location = new System.Drawing.Point(6, 135);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(322, 227);
            this.groupBox13.TabIndex = 143;
            this.groupBox13.Text = "groupBox13";
            // 
            // TpEditModes
            // 
            this.TpEditModes.Controls.Add(this.groupBox27);
            this.TpEditModes.Controls.Add(this.groupBox26);
            this.TpEditModes.Controls.Add(this.groupBox25);
            this.TpEditModes.Controls.Add(this.groupBox24);
            this.TpEditModes.Location = new System.Drawing.Point(4, 22);
            this.TpEditModes.Name = "TpEditModes";
            this.TpEditModes.Padding = new System.Windows.Forms.Padding(3);
            this.TpEditModes.Size = new System.Drawing.Size(392, 355);
            this.TpEditModes.TabIndex = 1;
            this.TpEditModes.Text = "Edit modes";
            this.TpEditModes.UseVisualStyleBackColor = true;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.Chb_EditModes_DayTemp);
            this.groupBox27.Controls.Add(this.Chb_EditModes_Time);
            this.groupBox27.Controls.Add(this.Chb_EditModes_NightTemp);
            this.groupBox27.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.groupBox27.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.groupBox27.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.groupBox27.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.groupBox27.Location = new System.Drawing.Point(6, 6);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(322, 123);
            this.groupBox27.TabIndex = 234;
            this.groupBox27.Text = "groupBox27";
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.groupBox26.Location = new System.Drawing.Point(6, 135);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(162, 45);
            this.groupBox26.TabIndex = 235;
            this.groupBox26.Text = "groupBox26";
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.Chb_EditModes_FanMode);
            this.groupBox25.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.groupBox25.Location = new System.Drawing.Point(174, 135);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(162, 71);
            this.groupBox25.TabIndex = 236;
            this.groupBox25.Text = "groupBox25";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.groupBox24.Location = new System.Drawing.Point(6, 212);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(162, 45);
            this.groupBox24.TabIndex = 237;
            this.groupBox24.Text = "groupBox24";
            // 
            // TbSettingsStates
            // 
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.TbSettingsStates.Controls.Add(this.GbValveExcerciseFC);
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsShowMode);
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsSlave);
            this.TbSettingsStates.Controls.Add(this.ValvePolarityFC010);
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsAutoResetFan);
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsDI2AlarmFunction);
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsRegulationType);
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsResetTempCorrection);
            this.TbSettingsStates.Controls.Add(this.GbControllerSettingsFancoilType);
            this.TbSettingsStates.Controls.Add(this.Rb_ControllerSettings_Convector_Disable);
            this.TbSettingsStates.Controls.Add(this.Rb_ControllerSettings_Convector_Enable);
            this.TbSettingsStates.Controls.Add(this.groupBox1);
            this.TbSettingsStates.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.TbSettingsStates.Controls.Add(this.groupBox6);
            this.TbSettingsStates.AutoScroll = true;
            this.TbSettingsStates.Location = new System.Drawing.Point(4, 22);
            this.TbSettingsStates.Name = "TbSettingsStates";
            this.TbSettingsStates.Padding = new System.Windows.Forms.Padding(3);
            this.TbSettingsStates.Size = new System.Drawing.Size(392, 355);
            this.TbSettingsStates.TabIndex = 2;
            this.TbSettingsStates.Text = "Settings States";
            this.TbSettingsStates.UseVisualStyleBackColor = true;
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Relative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(6, 6);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 72;
            this.GbControllerSettingsTemperatureCorrection.Text = "GbControllerSettingsTemperatureCorrection";
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Residential);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(174, 6);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsPresenceModeType.TabIndex = 75;
            this.GbControllerSettingsPresenceModeType.Text = "GbControllerSettingsPresenceModeType";
            // 
            // GbValveExcerciseFC
            // 
            this.GbValveExcerciseFC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_On);
            this.GbValveExcerciseFC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_Off);
            this.GbValveExcerciseFC.Location = new System.Drawing.Point(6, 83);
            this.GbValveExcerciseFC.Name = "GbValveExcerciseFC";
            this.GbValveExcerciseFC.Size = new System.Drawing.Size(162, 71);
            this.GbValveExcerciseFC.TabIndex = 92;
            this.GbValveExcerciseFC.Text = "GbValveExcerciseFC";
            // 
            // GbControllerSettingsShowMode
            // 
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_Time);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_OutTemp);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_TempCorr);
            this.GbControllerSettingsShowMode.Location = new System.Drawing.Point(174, 83);
            this.GbControllerSettingsShowMode.Name = "GbControllerSettingsShowMode";
            this.GbControllerSettingsShowMode.Size = new System.Drawing.Size(162, 123);
            this.GbControllerSettingsShowMode.TabIndex = 155;
            this.GbControllerSettingsShowMode.Text = "GbControllerSettingsShowMode";
            // 
            // GbControllerSettingsSlave
            // 
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Disable);
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Enable);
            this.GbControllerSettingsSlave.Location = new System.Drawing.Point(6, 212);
            this.GbControllerSettingsSlave.Name = "GbControllerSettingsSlave";
            this.GbControllerSettingsSlave.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsSlave.TabIndex = 225;
            this.GbControllerSettingsSlave.Text = "GbControllerSettingsSlave";
            // 
            // ValvePolarityFC010
            // 
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NC);
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.ValvePolarityFC010.Location = new System.Drawing.Point(174, 212);
            this.ValvePolarityFC010.Name = "ValvePolarityFC010";
            this.ValvePolarityFC010.Size = new System.Drawing.Size(162, 71);
            this.ValvePolarityFC010.TabIndex = 226;
            this.ValvePolarityFC010.Text = "ValvePolarityFC010";
            // 
            // GbControllerSettingsAutoResetFan
            // 
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Disable);
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Enable);
            this.GbControllerSettingsAutoResetFan.Location = new System.Drawing.Point(6, 289);
            this.GbControllerSettingsAutoResetFan.Name = "GbControllerSettingsAutoResetFan";
            this.GbControllerSettingsAutoResetFan.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsAutoResetFan.TabIndex = 229;
            this.GbControllerSettingsAutoResetFan.Text = "GbControllerSettingsAutoResetFan";
            // 
            // GbControllerSettingsDI2AlarmFunction
            // 
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Disable);
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Enable);
            this.GbControllerSettingsDI2AlarmFunction.Location = new System.Drawing.Point(174, 289);
            this.GbControllerSettingsDI2AlarmFunction.Name = "GbControllerSettingsDI2AlarmFunction";
            this.GbControllerSettingsDI2AlarmFunction.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsDI2AlarmFunction.TabIndex = 238;
            this.GbControllerSettingsDI2AlarmFunction.Text = "GbControllerSettingsDI2AlarmFunction";
            // 
            // GbControllerSettingsRegulationType
            // 
            this.GbControllerSettingsRegulationType.Controls.Add(this.Rb_ControllerSettings_RegulationType_OnOff);
            this.GbControllerSettingsRegulationType.Controls.Add(this.Rb_ControllerSettings_RegulationType_PI);
            this.GbControllerSettingsRegulationType.Location = new System.Drawing.Point(6, 366);
            this.GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
            this.GbControllerSettingsRegulationType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsRegulationType.TabIndex = 241;
            this.GbControllerSettingsRegulationType.Text = "GbControllerSettingsRegulationType";
            // 
            // GbControllerSettingsResetTempCorrection
            // 
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Disable);
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.GbControllerSettingsResetTempCorrection.Location = new System.Drawing.Point(174, 366);
            this.GbControllerSettingsResetTempCorrection.Name = "GbControllerSettingsResetTempCorrection";
            this.GbControllerSettingsResetTempCorrection.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsResetTempCorrection.TabIndex = 244;
            this.GbControllerSettingsResetTempCorrection.Text = "GbControllerSettingsResetTempCorrection";
            // 
            // GbControllerSettingsFancoilType
            // 
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_2pipe);
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_4pipe);
            this.GbControllerSettingsFancoilType.Location = new System.Drawing.Point(6, 443);
            this.GbControllerSettingsFancoilType.Name = "GbControllerSettingsFancoilType";
            this.GbControllerSettingsFancoilType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsFancoilType.TabIndex = 268;
            this.GbControllerSettingsFancoilType.Text = "GbControllerSettingsFancoilType";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_Fan);
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_Presence);
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_None);
            this.groupBox6.Location = new System.Drawing.Point(162, 606);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(162, 97);
            this.groupBox6.TabIndex = 346;
            this.groupBox6.Text = "groupBox6";
            // 
            // TpSettingsValues
            // 
            this.TpSettingsValues.Controls.Add(this.TbCO2sensorcorr);
            this.TpSettingsValues.Controls.Add(this.TbTimedelayswitch);
            this.TpSettingsValues.Controls.Add(this.TbAQsetpoint);
            this.TpSettingsValues.Controls.Add(this.TbAQPband);
            this.TpSettingsValues.Controls.Add(this.TbVAVminimum);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_NumberOfSlave);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_LongPushTime);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_PBand);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.TpSettingsValues.Controls.Add(this.Tb_ControllerSettings_ShowTime);
            this.TpSettingsValues.Controls.Add(this.label61);
            this.TpSettingsValues.Controls.Add(this.label62);
            this.TpSettingsValues.Controls.Add(this.label59);
            this.TpSettingsValues.Controls.Add(this.label60);
            this.TpSettingsValues.Controls.Add(this.label57);
            this.TpSettingsValues.Controls.Add(this.label47);
            this.TpSettingsValues.Controls.Add(this.label46);
            this.TpSettingsValues.Controls.Add(this.label51);
            this.TpSettingsValues.Controls.Add(this.label48);
            this.TpSettingsValues.Controls.Add(this.label10);
            this.TpSettingsValues.Controls.Add(this.label73);
            this.TpSettingsValues.Controls.Add(this.label71);
            this.TpSettingsValues.Controls.Add(this.label20);
            this.TpSettingsValues.Controls.Add(this.label26);
            this.TpSettingsValues.Controls.Add(this.label16);
            this.TpSettingsValues.Controls.Add(this.label15);
            this.TpSettingsValues.Controls.Add(this.label14);
            this.TpSettingsValues.Controls.Add(this.label5);
            this.TpSettingsValues.Controls.Add(this.label17);
            this.TpSettingsValues.Controls.Add(this.label21);
            this.TpSettingsValues.Controls.Add(this.label4);
            this.TpSettingsValues.Controls.Add(this.label72);
            this.TpSettingsValues.Controls.Add(this.label1);
            this.TpSettingsValues.Controls.Add(this.label11);
            this.TpSettingsValues.Controls.Add(this.label8);
            this.TpSettingsValues.AutoScroll = true;
            this.TpSettingsValues.Location = new System.Drawing.Point(4, 22);
            this.TpSettingsValues.Name = "TpSettingsValues";
            this.TpSettingsValues.Padding = new System.Windows.Forms.Padding(3);
            this.TpSettingsValues.Size = new System.Drawing.Size(392, 355);
            this.TpSettingsValues.TabIndex = 3;
            this.TpSettingsValues.Text = "Settings Values";
            this.TpSettingsValues.UseVisualStyleBackColor = true;
            // 
            // TpTemperature
            // 
            this.TpTemperature.Controls.Add(this.label126);
            this.TpTemperature.Controls.Add(this.label28);
            this.TpTemperature.Controls.Add(this.label19);
            this.TpTemperature.Controls.Add(this.label125);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.TpTemperature.Controls.Add(this.label27);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.TpTemperature.Controls.Add(this.label124);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.TpTemperature.Controls.Add(this.label12);
            this.TpTemperature.Controls.Add(this.label130);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.TpTemperature.Controls.Add(this.label37);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.TpTemperature.Controls.Add(this.label123);
            this.TpTemperature.Controls.Add(this.label23);
            this.TpTemperature.Controls.Add(this.label34);
            this.TpTemperature.Controls.Add(this.label129);
            this.TpTemperature.Controls.Add(this.label127);
            this.TpTemperature.Controls.Add(this.label36);
            this.TpTemperature.Controls.Add(this.label18);
            this.TpTemperature.Controls.Add(this.label22);
            this.TpTemperature.Controls.Add(this.label121);
            this.TpTemperature.Controls.Add(this.label35);
            this.TpTemperature.Controls.Add(this.label122);
            this.TpTemperature.Controls.Add(this.label128);
            this.TpTemperature.Controls.Add(this.label13);
            this.TpTemperature.AutoScroll = true;
            this.TpTemperature.Location = new System.Drawing.Point(4, 22);
            this.TpTemperature.Name = "TpTemperature";
            this.TpTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TpTemperature.Size = new System.Drawing.Size(392, 355);
            this.TpTemperature.TabIndex = 4;
            this.TpTemperature.Text = "Temperature";
            this.TpTemperature.UseVisualStyleBackColor = true;
            // 
            // TpInputs
            // 
            this.TpInputs.Controls.Add(this.PanelDI1);
            this.TpInputs.Controls.Add(this.LbDI2Count);
            this.TpInputs.Controls.Add(this.PanelLatchDI2);
            this.TpInputs.Controls.Add(this.PanelLatchDI1);
            this.TpInputs.Controls.Add(this.PanelDI2);
            this.TpInputs.Location = new System.Drawing.Point(4, 22);
            this.TpInputs.Name = "TpInputs";
            this.TpInputs.Padding = new System.Windows.Forms.Padding(3);
            this.TpInputs.Size = new System.Drawing.Size(392, 355);
            this.TpInputs.TabIndex = 5;
            this.TpInputs.Text = "Inputs";
            this.TpInputs.UseVisualStyleBackColor = true;
            // 
            // PanelDI1
            // 
            this.PanelDI1.Controls.Add(this.BtInputsDI1);
            this.PanelDI1.Controls.Add(this.Cb_Inputs_DI1_NormalState);
            this.PanelDI1.Controls.Add(this.Cb_Inputs_DI1_regulation);
            this.PanelDI1.Location = new System.Drawing.Point(6, 6);
            this.PanelDI1.Name = "PanelDI1";
            this.PanelDI1.Size = new System.Drawing.Size(162, 84);
            this.PanelDI1.TabIndex = 272;
            // 
            // PanelLatchDI2
            // 
            this.PanelLatchDI2.Controls.Add(this.BtLatchDI2);
            this.PanelLatchDI2.Controls.Add(this.Cb_Digital_LatchStateDI2Enabled);
            this.PanelLatchDI2.Controls.Add(this.Bt_Digital_LatchDI2Clear);
            this.PanelLatchDI2.Controls.Add(this.LbLatchStateDI2);
            this.PanelLatchDI2.Location = new System.Drawing.Point(6, 96);
            this.PanelLatchDI2.Name = "PanelLatchDI2";
            this.PanelLatchDI2.Size = new System.Drawing.Size(162, 110);
            this.PanelLatchDI2.TabIndex = 274;
            // 
            // PanelLatchDI1
            // 
            this.PanelLatchDI1.Controls.Add(this.BtLatchDI1);
            this.PanelLatchDI1.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.PanelLatchDI1.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.PanelLatchDI1.Controls.Add(this.LbDI1Count);
            this.PanelLatchDI1.Controls.Add(this.LbLatchStateDI1);
            this.PanelLatchDI1.Location = new System.Drawing.Point(174, 96);
            this.PanelLatchDI1.Name = "PanelLatchDI1";
            this.PanelLatchDI1.Size = new System.Drawing.Size(162, 136);
            this.PanelLatchDI1.TabIndex = 279;
            // 
            // PanelDI2
            // 
            this.PanelDI2.Controls.Add(this.Cb_Inputs_DI2_NormalState);
            this.PanelDI2.Controls.Add(this.BtInputsDI2);
            this.PanelDI2.Controls.Add(this.Cb_Inputs_DI2_regulation);
            this.PanelDI2.Location = new System.Drawing.Point(6, 238);
            this.PanelDI2.Name = "PanelDI2";
            this.PanelDI2.Size = new System.Drawing.Size(162, 84);
            this.PanelDI2.TabIndex = 285;
            // 
            // TpOutputs
            // 
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverFan);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverFan_Stage);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverCool);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverHeat);
            this.TpOutputs.Controls.Add(this.label29);
            this.TpOutputs.Controls.Add(this.label9);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverCool_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverHeat_Value);
            this.TpOutputs.Controls.Add(this.ChbOutputsManualSWCO);
            this.TpOutputs.Controls.Add(this.label40);
            this.TpOutputs.Controls.Add(this.label41);
            this.TpOutputs.Controls.Add(this.label42);
            this.TpOutputs.Location = new System.Drawing.Point(4, 22);
            this.TpOutputs.Name = "TpOutputs";
            this.TpOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.TpOutputs.Size = new System.Drawing.Size(392, 355);
            this.TpOutputs.TabIndex = 6;
            this.TpOutputs.Text = "Outputs";
            this.TpOutputs.UseVisualStyleBackColor = true;
            // 
            // TpSerialPortSettings
            // 
            this.TpSerialPortSettings.Controls.Add(this.label2);
            this.TpSerialPortSettings.Controls.Add(this.Cb_SerialPortSettings_StopBits);
            this.TpSerialPortSettings.Controls.Add(this.label3);
            this.TpSerialPortSettings.Controls.Add(this.Cb_SerialPortSettings_Parity);
            this.TpSerialPortSettings.Controls.Add(this.label7);
            this.TpSerialPortSettings.Controls.Add(this.Cb_SerialPortSettings_Baudrate);
            this.TpSerialPortSettings.Location = new System.Drawing.Point(4, 22);
            this.TpSerialPortSettings.Name = "TpSerialPortSettings";
            this.TpSerialPortSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TpSerialPortSettings.Size = new System.Drawing.Size(392, 355);
            this.TpSerialPortSettings.TabIndex = 7;
            this.TpSerialPortSettings.Text = "SP settings";
            this.TpSerialPortSettings.UseVisualStyleBackColor = true;
            // 
            // TpFanMode
            // 
            this.TpFanMode.Controls.Add(this.tabControl3);
            this.TpFanMode.Location = new System.Drawing.Point(4, 22);
            this.TpFanMode.Name = "TpFanMode";
            this.TpFanMode.Padding = new System.Windows.Forms.Padding(3);
            this.TpFanMode.Size = new System.Drawing.Size(392, 355);
            this.TpFanMode.TabIndex = 8;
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
            this.tabControl3.TabIndex = 359;
            this.tabControl3.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Auto);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man3);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man2);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Off);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man1);
            this.tabPage11.Controls.Add(this.pictureBox42);
            this.tabPage11.Controls.Add(this.pictureBox48);
            this.tabPage11.Controls.Add(this.pictureBox49);
            this.tabPage11.Controls.Add(this.pictureBox50);
            this.tabPage11.Controls.Add(this.pictureBox59);
            this.tabPage11.Controls.Add(this.pictureBox61);
            this.tabPage11.Controls.Add(this.pictureBox62);
            this.tabPage11.Controls.Add(this.pictureBox54);
            this.tabPage11.Controls.Add(this.pictureBox52);
            this.tabPage11.Controls.Add(this.pictureBox57);
            this.tabPage11.Controls.Add(this.pictureBox55);
            this.tabPage11.Controls.Add(this.pictureBox53);
            this.tabPage11.Controls.Add(this.pictureBox51);
            this.tabPage11.Controls.Add(this.pictureBox60);
            this.tabPage11.Controls.Add(this.pictureBox58);
            this.tabPage11.Controls.Add(this.pictureBox56);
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
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man3);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man2);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man1);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Off);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Auto);
            this.tabPage12.Controls.Add(this.pictureBox47);
            this.tabPage12.Controls.Add(this.pictureBox46);
            this.tabPage12.Controls.Add(this.pictureBox39);
            this.tabPage12.Controls.Add(this.pictureBox45);
            this.tabPage12.Controls.Add(this.pictureBox40);
            this.tabPage12.Controls.Add(this.pictureBox33);
            this.tabPage12.Controls.Add(this.pictureBox38);
            this.tabPage12.Controls.Add(this.pictureBox34);
            this.tabPage12.Controls.Add(this.pictureBox35);
            this.tabPage12.Controls.Add(this.pictureBox44);
            this.tabPage12.Controls.Add(this.pictureBox31);
            this.tabPage12.Controls.Add(this.pictureBox32);
            this.tabPage12.Controls.Add(this.pictureBox43);
            this.tabPage12.Controls.Add(this.pictureBox37);
            this.tabPage12.Controls.Add(this.pictureBox41);
            this.tabPage12.Controls.Add(this.pictureBox36);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(372, 317);
            this.tabPage12.TabIndex = 1;
            this.tabPage12.Text = "Set mode";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // btoutfan1
            // 
            this.btoutfan1.Location = new System.Drawing.Point(3, 260);
            this.btoutfan1.Name = "btoutfan1";
            this.btoutfan1.Size = new System.Drawing.Size(150, 20);
            this.btoutfan1.TabIndex = 14;
            this.btoutfan1.Text = "btoutfan1";
            // 
            // btoutfan2
            // 
            this.btoutfan2.Location = new System.Drawing.Point(159, 260);
            this.btoutfan2.Name = "btoutfan2";
            this.btoutfan2.Size = new System.Drawing.Size(150, 20);
            this.btoutfan2.TabIndex = 15;
            this.btoutfan2.Text = "btoutfan2";
            // 
            // btoutfan3
            // 
            this.btoutfan3.Location = new System.Drawing.Point(3, 286);
            this.btoutfan3.Name = "btoutfan3";
            this.btoutfan3.Size = new System.Drawing.Size(150, 20);
            this.btoutfan3.TabIndex = 16;
            this.btoutfan3.Text = "btoutfan3";
            // 
            // TbFanspeed
            // 
            this.TbFanspeed.Location = new System.Drawing.Point(6, 19);
            this.TbFanspeed.Name = "TbFanspeed";
            this.TbFanspeed.Size = new System.Drawing.Size(150, 20);
            this.TbFanspeed.TabIndex = 17;
            // 
            // Chb_Outputs_ManualOverFan
            // 
            this.Chb_Outputs_ManualOverFan.Location = new System.Drawing.Point(6, 6);
            this.Chb_Outputs_ManualOverFan.Name = "Chb_Outputs_ManualOverFan";
            this.Chb_Outputs_ManualOverFan.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverFan.TabIndex = 18;
            this.Chb_Outputs_ManualOverFan.Text = "Chb_Outputs_ManualOverFan";
            this.Chb_Outputs_ManualOverFan.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverFan_CheckedChanged);
            // 
            // Cb_Outputs_ManualOverFan_Stage
            // 
            this.Cb_Outputs_ManualOverFan_Stage.Location = new System.Drawing.Point(162, 6);
            this.Cb_Outputs_ManualOverFan_Stage.Name = "Cb_Outputs_ManualOverFan_Stage";
            this.Cb_Outputs_ManualOverFan_Stage.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverFan_Stage.TabIndex = 19;
            // 
            // btdi2
            // 
            this.btdi2.Location = new System.Drawing.Point(3, 208);
            this.btdi2.Name = "btdi2";
            this.btdi2.Size = new System.Drawing.Size(150, 20);
            this.btdi2.TabIndex = 20;
            this.btdi2.Text = "btdi2";
            // 
            // btdi1
            // 
            this.btdi1.Location = new System.Drawing.Point(159, 208);
            this.btdi1.Name = "btdi1";
            this.btdi1.Size = new System.Drawing.Size(150, 20);
            this.btdi1.TabIndex = 21;
            this.btdi1.Text = "btdi1";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(166, 123);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 23;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(166, 97);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 24;
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAdress_Enter);
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAdress_SelectedIndexChanged);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAdress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAdress_Leave);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(6, 123);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 25;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.Location = new System.Drawing.Point(6, 97);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.LbNewAddress.TabIndex = 26;
            this.LbNewAddress.Text = "LbNewAddress";
            this.LbNewAddress.AutoSize = true;
            // 
            // LbAddress
            // 
            this.LbAddress.Location = new System.Drawing.Point(6, 71);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(150, 20);
            this.LbAddress.TabIndex = 27;
            this.LbAddress.Text = "LbAddress";
            this.LbAddress.AutoSize = true;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(6, 19);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 28;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(6, 45);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 29;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(159, 286);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(150, 20);
            this.btoutcool.TabIndex = 30;
            this.btoutcool.Text = "btoutcool";
            this.btoutcool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(3, 312);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(150, 20);
            this.btoutheat.TabIndex = 31;
            this.btoutheat.Text = "btoutheat";
            this.btoutheat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(166, 19);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(150, 20);
            this.TbPIDHeat.TabIndex = 32;
            // 
            // TbUCcommstate
            // 
            this.TbUCcommstate.Location = new System.Drawing.Point(6, 45);
            this.TbUCcommstate.Name = "TbUCcommstate";
            this.TbUCcommstate.Size = new System.Drawing.Size(150, 20);
            this.TbUCcommstate.TabIndex = 33;
            // 
            // TbVAVoutput
            // 
            this.TbVAVoutput.Location = new System.Drawing.Point(3, 960);
            this.TbVAVoutput.Name = "TbVAVoutput";
            this.TbVAVoutput.Size = new System.Drawing.Size(150, 20);
            this.TbVAVoutput.TabIndex = 34;
            // 
            // TbPIDCool
            // 
            this.TbPIDCool.Location = new System.Drawing.Point(166, 45);
            this.TbPIDCool.Name = "TbPIDCool";
            this.TbPIDCool.Size = new System.Drawing.Size(150, 20);
            this.TbPIDCool.TabIndex = 35;
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(6, 71);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(150, 20);
            this.TbSetptHeat.TabIndex = 36;
            // 
            // TbSetptCool
            // 
            this.TbSetptCool.Location = new System.Drawing.Point(166, 71);
            this.TbSetptCool.Name = "TbSetptCool";
            this.TbSetptCool.Size = new System.Drawing.Size(150, 20);
            this.TbSetptCool.TabIndex = 37;
            // 
            // TbActTemp
            // 
            this.TbActTemp.Location = new System.Drawing.Point(6, 97);
            this.TbActTemp.Name = "TbActTemp";
            this.TbActTemp.Size = new System.Drawing.Size(150, 20);
            this.TbActTemp.TabIndex = 38;
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(6, 6);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(150, 20);
            this.label126.TabIndex = 39;
            this.label126.Text = "label126";
            this.label126.AutoSize = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(162, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 20);
            this.label28.TabIndex = 40;
            this.label28.Text = "label28";
            this.label28.AutoSize = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(6, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(150, 20);
            this.label19.TabIndex = 41;
            this.label19.Text = "label19";
            this.label19.AutoSize = true;
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(162, 32);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(150, 20);
            this.label125.TabIndex = 42;
            this.label125.Text = "label125";
            this.label125.AutoSize = true;
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 43;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(162, 58);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 20);
            this.label27.TabIndex = 44;
            this.label27.Text = "label27";
            this.label27.AutoSize = true;
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 45;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(162, 84);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 46;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(6, 110);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 47;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(162, 110);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 48;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(6, 136);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 49;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(162, 136);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 50;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(6, 162);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 51;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(162, 162);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(150, 20);
            this.label124.TabIndex = 52;
            this.label124.Text = "label124";
            this.label124.AutoSize = true;
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(6, 188);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 53;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(162, 188);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 20);
            this.label12.TabIndex = 54;
            this.label12.Text = "label12";
            this.label12.AutoSize = true;
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(6, 214);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(150, 20);
            this.label130.TabIndex = 55;
            this.label130.Text = "label130";
            this.label130.AutoSize = true;
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(162, 214);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 56;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(6, 240);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(150, 20);
            this.label37.TabIndex = 57;
            this.label37.Text = "label37";
            this.label37.AutoSize = true;
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(162, 240);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 58;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(6, 266);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(150, 20);
            this.label123.TabIndex = 59;
            this.label123.Text = "label123";
            this.label123.AutoSize = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(162, 266);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 20);
            this.label23.TabIndex = 60;
            this.label23.Text = "label23";
            this.label23.AutoSize = true;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(6, 292);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(150, 20);
            this.label34.TabIndex = 61;
            this.label34.Text = "label34";
            this.label34.AutoSize = true;
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(162, 292);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(150, 20);
            this.label129.TabIndex = 62;
            this.label129.Text = "label129";
            this.label129.AutoSize = true;
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(6, 318);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(150, 20);
            this.label127.TabIndex = 63;
            this.label127.Text = "label127";
            this.label127.AutoSize = true;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(162, 318);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(150, 20);
            this.label36.TabIndex = 64;
            this.label36.Text = "label36";
            this.label36.AutoSize = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 344);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 20);
            this.label18.TabIndex = 65;
            this.label18.Text = "label18";
            this.label18.AutoSize = true;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(162, 344);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 20);
            this.label22.TabIndex = 66;
            this.label22.Text = "label22";
            this.label22.AutoSize = true;
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(6, 370);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(150, 20);
            this.label121.TabIndex = 67;
            this.label121.Text = "label121";
            this.label121.AutoSize = true;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(162, 370);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(150, 20);
            this.label35.TabIndex = 68;
            this.label35.Text = "label35";
            this.label35.AutoSize = true;
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(6, 396);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(150, 20);
            this.label122.TabIndex = 69;
            this.label122.Text = "label122";
            this.label122.AutoSize = true;
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(162, 396);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(150, 20);
            this.label128.TabIndex = 70;
            this.label128.Text = "label128";
            this.label128.AutoSize = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 422);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 20);
            this.label13.TabIndex = 71;
            this.label13.Text = "label13";
            this.label13.AutoSize = true;
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 73;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // Rb_ControllerSettings_TempCorr_Relative
            // 
            this.Rb_ControllerSettings_TempCorr_Relative.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_TempCorr_Relative.Name = "Rb_ControllerSettings_TempCorr_Relative";
            this.Rb_ControllerSettings_TempCorr_Relative.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TempCorr_Relative.TabIndex = 74;
            this.Rb_ControllerSettings_TempCorr_Relative.Text = "Rb_ControllerSettings_TempCorr_Relative";
            // 
            // Rb_ControllerSettings_PresenceMode_Residential
            // 
            this.Rb_ControllerSettings_PresenceMode_Residential.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Residential.Name = "Rb_ControllerSettings_PresenceMode_Residential";
            this.Rb_ControllerSettings_PresenceMode_Residential.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Residential.TabIndex = 76;
            this.Rb_ControllerSettings_PresenceMode_Residential.Text = "Rb_ControllerSettings_PresenceMode_Residential";
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 77;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.TabIndex = 78;
            this.label2.Text = "label2";
            this.label2.AutoSize = true;
            // 
            // Cb_SerialPortSettings_StopBits
            // 
            this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(162, 6);
            this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
            this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(150, 20);
            this.Cb_SerialPortSettings_StopBits.TabIndex = 79;
            this.Cb_SerialPortSettings_StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_StopBits_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.TabIndex = 80;
            this.label3.Text = "label3";
            this.label3.AutoSize = true;
            // 
            // Cb_SerialPortSettings_Parity
            // 
            this.Cb_SerialPortSettings_Parity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(162, 32);
            this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
            this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(150, 20);
            this.Cb_SerialPortSettings_Parity.TabIndex = 81;
            this.Cb_SerialPortSettings_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_Parity_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 20);
            this.label7.TabIndex = 82;
            this.label7.Text = "label7";
            this.label7.AutoSize = true;
            // 
            // Cb_SerialPortSettings_Baudrate
            // 
            this.Cb_SerialPortSettings_Baudrate.Location = new System.Drawing.Point(162, 58);
            this.Cb_SerialPortSettings_Baudrate.Name = "Cb_SerialPortSettings_Baudrate";
            this.Cb_SerialPortSettings_Baudrate.Size = new System.Drawing.Size(150, 20);
            this.Cb_SerialPortSettings_Baudrate.TabIndex = 83;
            // 
            // Chb_Outputs_ManualOverCool
            // 
            this.Chb_Outputs_ManualOverCool.Location = new System.Drawing.Point(6, 32);
            this.Chb_Outputs_ManualOverCool.Name = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverCool.TabIndex = 84;
            this.Chb_Outputs_ManualOverCool.Text = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverCool_CheckedChanged);
            // 
            // Chb_Outputs_ManualOverHeat
            // 
            this.Chb_Outputs_ManualOverHeat.Location = new System.Drawing.Point(162, 32);
            this.Chb_Outputs_ManualOverHeat.Name = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverHeat.TabIndex = 85;
            this.Chb_Outputs_ManualOverHeat.Text = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverHeat_CheckedChanged);
            // 
            // Chb_Outputs_ManualOverVAV
            // 
            this.Chb_Outputs_ManualOverVAV.Location = new System.Drawing.Point(159, 960);
            this.Chb_Outputs_ManualOverVAV.Name = "Chb_Outputs_ManualOverVAV";
            this.Chb_Outputs_ManualOverVAV.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverVAV.TabIndex = 86;
            this.Chb_Outputs_ManualOverVAV.Text = "Chb_Outputs_ManualOverVAV";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(6, 58);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 20);
            this.label29.TabIndex = 87;
            this.label29.Text = "label29";
            this.label29.AutoSize = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(162, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 20);
            this.label9.TabIndex = 88;
            this.label9.Text = "label9";
            this.label9.AutoSize = true;
            // 
            // Cb_Outputs_ManualOverCool_Value
            // 
            this.Cb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(6, 84);
            this.Cb_Outputs_ManualOverCool_Value.Name = "Cb_Outputs_ManualOverCool_Value";
            this.Cb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverCool_Value.TabIndex = 89;
            this.Cb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverCool_Value_Enter);
            this.Cb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverCool_Value_KeyDown);
            this.Cb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverCool_Value_Leave);
            // 
            // Cb_Outputs_ManualOverHeat_Value
            // 
            this.Cb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(162, 84);
            this.Cb_Outputs_ManualOverHeat_Value.Name = "Cb_Outputs_ManualOverHeat_Value";
            this.Cb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverHeat_Value.TabIndex = 90;
            this.Cb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverHeat_Value_Enter);
            this.Cb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Cb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(166, 97);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(150, 20);
            this.TbActMode.TabIndex = 91;
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            this.Rb_ControllerSettings_ValveExercise_On.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExercise_On.TabIndex = 93;
            this.Rb_ControllerSettings_ValveExercise_On.Text = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExercise_On_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValveExercise_Off
            // 
            this.Rb_ControllerSettings_ValveExercise_Off.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ValveExercise_Off.Name = "Rb_ControllerSettings_ValveExercise_Off";
            this.Rb_ControllerSettings_ValveExercise_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExercise_Off.TabIndex = 94;
            this.Rb_ControllerSettings_ValveExercise_Off.Text = "Rb_ControllerSettings_ValveExercise_Off";
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 96;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(166, 71);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(150, 20);
            this.pictureBox15.TabIndex = 97;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(6, 97);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(150, 20);
            this.pictureBox13.TabIndex = 98;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(166, 97);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(150, 20);
            this.pictureBox14.TabIndex = 99;
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 101;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(166, 45);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(150, 20);
            this.pictureBox10.TabIndex = 102;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(6, 71);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(150, 20);
            this.pictureBox11.TabIndex = 103;
            // 
            // pictureBox18
            // 
            this.pictureBox18.Location = new System.Drawing.Point(6, 123);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(150, 20);
            this.pictureBox18.TabIndex = 104;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(166, 123);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(150, 20);
            this.pictureBox12.TabIndex = 105;
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(166, 19);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 106;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Location = new System.Drawing.Point(6, 149);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(150, 20);
            this.pictureBox16.TabIndex = 107;
            // 
            // pictureBox17
            // 
            this.pictureBox17.Location = new System.Drawing.Point(166, 149);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(150, 20);
            this.pictureBox17.TabIndex = 108;
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(166, 19);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 109;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // pictureBox19
            // 
            this.pictureBox19.Location = new System.Drawing.Point(166, 71);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(150, 20);
            this.pictureBox19.TabIndex = 110;
            // 
            // pictureBox22
            // 
            this.pictureBox22.Location = new System.Drawing.Point(6, 175);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(150, 20);
            this.pictureBox22.TabIndex = 111;
            // 
            // pictureBox23
            // 
            this.pictureBox23.Location = new System.Drawing.Point(166, 175);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(150, 20);
            this.pictureBox23.TabIndex = 112;
            // 
            // pictureBox24
            // 
            this.pictureBox24.Location = new System.Drawing.Point(6, 201);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(150, 20);
            this.pictureBox24.TabIndex = 113;
            // 
            // pictureBox21
            // 
            this.pictureBox21.Location = new System.Drawing.Point(166, 201);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(150, 20);
            this.pictureBox21.TabIndex = 114;
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 115;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(166, 45);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 116;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 71);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 117;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 118;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(6, 175);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(150, 20);
            this.label56.TabIndex = 120;
            this.label56.Text = "label56";
            this.label56.AutoSize = true;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(166, 175);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(150, 20);
            this.label58.TabIndex = 121;
            this.label58.Text = "label58";
            this.label58.AutoSize = true;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(6, 19);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 122;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(166, 19);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 123;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(6, 45);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 124;
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(166, 45);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 125;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(6, 71);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 126;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(166, 71);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 127;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(6, 97);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 128;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(166, 97);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 129;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(6, 201);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(150, 20);
            this.label52.TabIndex = 130;
            this.label52.Text = "label52";
            this.label52.AutoSize = true;
            // 
            // Tb_RTC_Date
            // 
            this.Tb_RTC_Date.Location = new System.Drawing.Point(6, 123);
            this.Tb_RTC_Date.Name = "Tb_RTC_Date";
            this.Tb_RTC_Date.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Date.TabIndex = 131;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(166, 201);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(150, 20);
            this.label54.TabIndex = 132;
            this.label54.Text = "label54";
            this.label54.AutoSize = true;
            // 
            // Tb_RTC_Day
            // 
            this.Tb_RTC_Day.Location = new System.Drawing.Point(166, 123);
            this.Tb_RTC_Day.Name = "Tb_RTC_Day";
            this.Tb_RTC_Day.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Day.TabIndex = 133;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(6, 227);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(150, 20);
            this.label55.TabIndex = 134;
            this.label55.Text = "label55";
            this.label55.AutoSize = true;
            // 
            // Tb_RTC_Time
            // 
            this.Tb_RTC_Time.Location = new System.Drawing.Point(6, 149);
            this.Tb_RTC_Time.Name = "Tb_RTC_Time";
            this.Tb_RTC_Time.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Time.TabIndex = 135;
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(166, 149);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 136;
            this.BtSynchronize.Text = "BtSynchronize";
            // 
            // pictureBox25
            // 
            this.pictureBox25.Location = new System.Drawing.Point(6, 97);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(150, 20);
            this.pictureBox25.TabIndex = 137;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(166, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 20);
            this.pictureBox1.TabIndex = 139;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 71);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 20);
            this.pictureBox2.TabIndex = 140;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(166, 71);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(150, 20);
            this.pictureBox3.TabIndex = 141;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(6, 97);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(150, 20);
            this.pictureBox4.TabIndex = 142;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(166, 71);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(150, 20);
            this.pictureBox5.TabIndex = 144;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(6, 97);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(150, 20);
            this.pictureBox6.TabIndex = 145;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(166, 97);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(150, 20);
            this.pictureBox7.TabIndex = 146;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(6, 123);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(150, 20);
            this.pictureBox8.TabIndex = 147;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(166, 123);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(150, 20);
            this.pictureBox9.TabIndex = 148;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(6, 149);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(150, 20);
            this.pictureBox20.TabIndex = 149;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(166, 149);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(150, 20);
            this.pictureBox26.TabIndex = 150;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(6, 175);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(150, 20);
            this.pictureBox27.TabIndex = 151;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(166, 175);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(150, 20);
            this.pictureBox28.TabIndex = 152;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(6, 201);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(150, 20);
            this.pictureBox29.TabIndex = 153;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(166, 201);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(150, 20);
            this.pictureBox30.TabIndex = 154;
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            this.Chb_ControllerSettings_ShowMode_Time.Location = new System.Drawing.Point(6, 19);
            this.Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Time.TabIndex = 156;
            this.Chb_ControllerSettings_ShowMode_Time.Text = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            this.Chb_ControllerSettings_ShowMode_OutTemp.Location = new System.Drawing.Point(6, 45);
            this.Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 157;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Text = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(6, 71);
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 158;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Temp_CheckedChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(6, 19);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TimeProgram.TabIndex = 159;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TimeProgram_CheckedChanged);
            // 
            // Chb_EditModes_FanMode
            // 
            this.Chb_EditModes_FanMode.Location = new System.Drawing.Point(6, 19);
            this.Chb_EditModes_FanMode.Name = "Chb_EditModes_FanMode";
            this.Chb_EditModes_FanMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_FanMode.TabIndex = 160;
            this.Chb_EditModes_FanMode.Text = "Chb_EditModes_FanMode";
            this.Chb_EditModes_FanMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_FanMode_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(6, 19);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TempCorrection.TabIndex = 161;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(6, 45);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_PresenceMode.TabIndex = 162;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_PresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(6, 19);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DayTemp.TabIndex = 163;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DayTemp_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(166, 19);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Time.TabIndex = 164;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.Chb_EditModes_Time_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(6, 45);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_NightTemp.TabIndex = 165;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_NightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(166, 45);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 166;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(6, 71);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DepressTemp.TabIndex = 167;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(166, 71);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 168;
            this.Chb_EditModes_CoolingNightTemp.Text = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(6, 97);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 169;
            this.Chb_EditModes_CoolingDayTemp.Text = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDayTemp_CheckedChanged);
            // 
            // TbSetTempCorr
            // 
            this.TbSetTempCorr.Location = new System.Drawing.Point(6, 123);
            this.TbSetTempCorr.Name = "TbSetTempCorr";
            this.TbSetTempCorr.Size = new System.Drawing.Size(150, 20);
            this.TbSetTempCorr.TabIndex = 170;
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 171;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(166, 19);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 172;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 173;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Party.TabIndex = 174;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(166, 19);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 175;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 176;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(166, 45);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Night.TabIndex = 177;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Day.TabIndex = 178;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Auto
            // 
            this.Chb_FanMode_Allowed_Auto.Location = new System.Drawing.Point(6, 6);
            this.Chb_FanMode_Allowed_Auto.Name = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Auto.TabIndex = 179;
            this.Chb_FanMode_Allowed_Auto.Text = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man3
            // 
            this.Chb_FanMode_Allowed_Man3.Location = new System.Drawing.Point(162, 6);
            this.Chb_FanMode_Allowed_Man3.Name = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man3.TabIndex = 180;
            this.Chb_FanMode_Allowed_Man3.Text = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man3_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man2
            // 
            this.Chb_FanMode_Allowed_Man2.Location = new System.Drawing.Point(6, 32);
            this.Chb_FanMode_Allowed_Man2.Name = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man2.TabIndex = 181;
            this.Chb_FanMode_Allowed_Man2.Text = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man2_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Off
            // 
            this.Chb_FanMode_Allowed_Off.Location = new System.Drawing.Point(162, 32);
            this.Chb_FanMode_Allowed_Off.Name = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Off.TabIndex = 182;
            this.Chb_FanMode_Allowed_Off.Text = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Off_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man1
            // 
            this.Chb_FanMode_Allowed_Man1.Location = new System.Drawing.Point(6, 58);
            this.Chb_FanMode_Allowed_Man1.Name = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man1.TabIndex = 183;
            this.Chb_FanMode_Allowed_Man1.Text = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man1_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man3
            // 
            this.Rb_FanMode_Set_Man3.Location = new System.Drawing.Point(6, 6);
            this.Rb_FanMode_Set_Man3.Name = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man3.TabIndex = 184;
            this.Rb_FanMode_Set_Man3.Text = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man3_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man2
            // 
            this.Rb_FanMode_Set_Man2.Location = new System.Drawing.Point(162, 6);
            this.Rb_FanMode_Set_Man2.Name = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man2.TabIndex = 185;
            this.Rb_FanMode_Set_Man2.Text = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man2_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man1
            // 
            this.Rb_FanMode_Set_Man1.Location = new System.Drawing.Point(6, 32);
            this.Rb_FanMode_Set_Man1.Name = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man1.TabIndex = 186;
            this.Rb_FanMode_Set_Man1.Text = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man1_CheckedChanged);
            // 
            // Rb_FanMode_Set_Off
            // 
            this.Rb_FanMode_Set_Off.Location = new System.Drawing.Point(162, 32);
            this.Rb_FanMode_Set_Off.Name = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Off.TabIndex = 187;
            this.Rb_FanMode_Set_Off.Text = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Off_CheckedChanged);
            // 
            // Rb_FanMode_Set_Auto
            // 
            this.Rb_FanMode_Set_Auto.Location = new System.Drawing.Point(6, 58);
            this.Rb_FanMode_Set_Auto.Name = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Auto.TabIndex = 188;
            this.Rb_FanMode_Set_Auto.Text = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Auto_CheckedChanged);
            // 
            // pictureBox42
            // 
            this.pictureBox42.Location = new System.Drawing.Point(162, 58);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(150, 20);
            this.pictureBox42.TabIndex = 189;
            // 
            // pictureBox48
            // 
            this.pictureBox48.Location = new System.Drawing.Point(6, 84);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(150, 20);
            this.pictureBox48.TabIndex = 190;
            // 
            // pictureBox49
            // 
            this.pictureBox49.Location = new System.Drawing.Point(162, 84);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(150, 20);
            this.pictureBox49.TabIndex = 191;
            // 
            // pictureBox50
            // 
            this.pictureBox50.Location = new System.Drawing.Point(6, 110);
            this.pictureBox50.Name = "pictureBox50";
            this.pictureBox50.Size = new System.Drawing.Size(150, 20);
            this.pictureBox50.TabIndex = 192;
            // 
            // pictureBox59
            // 
            this.pictureBox59.Location = new System.Drawing.Point(162, 110);
            this.pictureBox59.Name = "pictureBox59";
            this.pictureBox59.Size = new System.Drawing.Size(150, 20);
            this.pictureBox59.TabIndex = 193;
            // 
            // pictureBox61
            // 
            this.pictureBox61.Location = new System.Drawing.Point(6, 136);
            this.pictureBox61.Name = "pictureBox61";
            this.pictureBox61.Size = new System.Drawing.Size(150, 20);
            this.pictureBox61.TabIndex = 194;
            // 
            // pictureBox62
            // 
            this.pictureBox62.Location = new System.Drawing.Point(162, 136);
            this.pictureBox62.Name = "pictureBox62";
            this.pictureBox62.Size = new System.Drawing.Size(150, 20);
            this.pictureBox62.TabIndex = 195;
            // 
            // pictureBox47
            // 
            this.pictureBox47.Location = new System.Drawing.Point(162, 58);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(150, 20);
            this.pictureBox47.TabIndex = 196;
            // 
            // pictureBox46
            // 
            this.pictureBox46.Location = new System.Drawing.Point(6, 84);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(150, 20);
            this.pictureBox46.TabIndex = 197;
            // 
            // pictureBox39
            // 
            this.pictureBox39.Location = new System.Drawing.Point(162, 84);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(150, 20);
            this.pictureBox39.TabIndex = 198;
            // 
            // pictureBox45
            // 
            this.pictureBox45.Location = new System.Drawing.Point(6, 110);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(150, 20);
            this.pictureBox45.TabIndex = 199;
            // 
            // pictureBox40
            // 
            this.pictureBox40.Location = new System.Drawing.Point(162, 110);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(150, 20);
            this.pictureBox40.TabIndex = 200;
            // 
            // pictureBox33
            // 
            this.pictureBox33.Location = new System.Drawing.Point(6, 136);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(150, 20);
            this.pictureBox33.TabIndex = 201;
            // 
            // pictureBox38
            // 
            this.pictureBox38.Location = new System.Drawing.Point(162, 136);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(150, 20);
            this.pictureBox38.TabIndex = 202;
            // 
            // pictureBox34
            // 
            this.pictureBox34.Location = new System.Drawing.Point(6, 162);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(150, 20);
            this.pictureBox34.TabIndex = 203;
            // 
            // pictureBox35
            // 
            this.pictureBox35.Location = new System.Drawing.Point(162, 162);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(150, 20);
            this.pictureBox35.TabIndex = 204;
            // 
            // pictureBox44
            // 
            this.pictureBox44.Location = new System.Drawing.Point(6, 188);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(150, 20);
            this.pictureBox44.TabIndex = 205;
            // 
            // pictureBox31
            // 
            this.pictureBox31.Location = new System.Drawing.Point(162, 188);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(150, 20);
            this.pictureBox31.TabIndex = 206;
            // 
            // pictureBox32
            // 
            this.pictureBox32.Location = new System.Drawing.Point(6, 214);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(150, 20);
            this.pictureBox32.TabIndex = 207;
            // 
            // pictureBox43
            // 
            this.pictureBox43.Location = new System.Drawing.Point(162, 214);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(150, 20);
            this.pictureBox43.TabIndex = 208;
            // 
            // pictureBox37
            // 
            this.pictureBox37.Location = new System.Drawing.Point(6, 240);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(150, 20);
            this.pictureBox37.TabIndex = 209;
            // 
            // pictureBox41
            // 
            this.pictureBox41.Location = new System.Drawing.Point(162, 240);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(150, 20);
            this.pictureBox41.TabIndex = 210;
            // 
            // pictureBox36
            // 
            this.pictureBox36.Location = new System.Drawing.Point(6, 266);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(150, 20);
            this.pictureBox36.TabIndex = 211;
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(166, 123);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.TbOutsideTemp.TabIndex = 212;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(6, 149);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 213;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            // 
            // pictureBox54
            // 
            this.pictureBox54.Location = new System.Drawing.Point(6, 162);
            this.pictureBox54.Name = "pictureBox54";
            this.pictureBox54.Size = new System.Drawing.Size(150, 20);
            this.pictureBox54.TabIndex = 214;
            // 
            // pictureBox52
            // 
            this.pictureBox52.Location = new System.Drawing.Point(162, 162);
            this.pictureBox52.Name = "pictureBox52";
            this.pictureBox52.Size = new System.Drawing.Size(150, 20);
            this.pictureBox52.TabIndex = 215;
            // 
            // pictureBox57
            // 
            this.pictureBox57.Location = new System.Drawing.Point(6, 188);
            this.pictureBox57.Name = "pictureBox57";
            this.pictureBox57.Size = new System.Drawing.Size(150, 20);
            this.pictureBox57.TabIndex = 216;
            // 
            // pictureBox55
            // 
            this.pictureBox55.Location = new System.Drawing.Point(162, 188);
            this.pictureBox55.Name = "pictureBox55";
            this.pictureBox55.Size = new System.Drawing.Size(150, 20);
            this.pictureBox55.TabIndex = 217;
            // 
            // pictureBox53
            // 
            this.pictureBox53.Location = new System.Drawing.Point(6, 214);
            this.pictureBox53.Name = "pictureBox53";
            this.pictureBox53.Size = new System.Drawing.Size(150, 20);
            this.pictureBox53.TabIndex = 218;
            // 
            // pictureBox51
            // 
            this.pictureBox51.Location = new System.Drawing.Point(162, 214);
            this.pictureBox51.Name = "pictureBox51";
            this.pictureBox51.Size = new System.Drawing.Size(150, 20);
            this.pictureBox51.TabIndex = 219;
            // 
            // pictureBox60
            // 
            this.pictureBox60.Location = new System.Drawing.Point(6, 240);
            this.pictureBox60.Name = "pictureBox60";
            this.pictureBox60.Size = new System.Drawing.Size(150, 20);
            this.pictureBox60.TabIndex = 220;
            // 
            // pictureBox58
            // 
            this.pictureBox58.Location = new System.Drawing.Point(162, 240);
            this.pictureBox58.Name = "pictureBox58";
            this.pictureBox58.Size = new System.Drawing.Size(150, 20);
            this.pictureBox58.TabIndex = 221;
            // 
            // pictureBox56
            // 
            this.pictureBox56.Location = new System.Drawing.Point(6, 266);
            this.pictureBox56.Name = "pictureBox56";
            this.pictureBox56.Size = new System.Drawing.Size(150, 20);
            this.pictureBox56.TabIndex = 222;
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(3, 986);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(150, 80);
            this.groupBox5.TabIndex = 223;
            this.groupBox5.Text = "groupBox5";
            // 
            // groupBox15
            // 
            this.groupBox15.Location = new System.Drawing.Point(159, 986);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(150, 80);
            this.groupBox15.TabIndex = 224;
            this.groupBox15.Text = "groupBox15";
            // 
            // Rb_ControllerSettings_ValvePolarity_NC
            // 
            this.Rb_ControllerSettings_ValvePolarity_NC.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValvePolarity_NC.Name = "Rb_ControllerSettings_ValvePolarity_NC";
            this.Rb_ControllerSettings_ValvePolarity_NC.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValvePolarity_NC.TabIndex = 227;
            this.Rb_ControllerSettings_ValvePolarity_NC.Text = "Rb_ControllerSettings_ValvePolarity_NC";
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 228;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged);
            // 
            // Rb_ControllerSettings_AutoResetFan_Disable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_AutoResetFan_Disable.Name = "Rb_ControllerSettings_AutoResetFan_Disable";
            this.Rb_ControllerSettings_AutoResetFan_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_AutoResetFan_Disable.TabIndex = 230;
            this.Rb_ControllerSettings_AutoResetFan_Disable.Text = "Rb_ControllerSettings_AutoResetFan_Disable";
            // 
            // Rb_ControllerSettings_AutoResetFan_Enable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Enable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_AutoResetFan_Enable.Name = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_AutoResetFan_Enable.TabIndex = 231;
            this.Rb_ControllerSettings_AutoResetFan_Enable.Text = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_Slave_Disable
            // 
            this.Rb_ControllerSettings_Slave_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_Slave_Disable.Name = "Rb_ControllerSettings_Slave_Disable";
            this.Rb_ControllerSettings_Slave_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Slave_Disable.TabIndex = 232;
            this.Rb_ControllerSettings_Slave_Disable.Text = "Rb_ControllerSettings_Slave_Disable";
            // 
            // Rb_ControllerSettings_Slave_Enable
            // 
            this.Rb_ControllerSettings_Slave_Enable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_Slave_Enable.Name = "Rb_ControllerSettings_Slave_Enable";
            this.Rb_ControllerSettings_Slave_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Slave_Enable.TabIndex = 233;
            this.Rb_ControllerSettings_Slave_Enable.Text = "Rb_ControllerSettings_Slave_Enable";
            this.Rb_ControllerSettings_Slave_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Slave_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Disable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Disable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.TabIndex = 239;
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Text = "Rb_ControllerSettings_DI2AlarmFunction_Disable";
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Enable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.TabIndex = 240;
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Text = "Rb_ControllerSettings_DI2AlarmFunction_Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationType_OnOff
            // 
            this.Rb_ControllerSettings_RegulationType_OnOff.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_RegulationType_OnOff.Name = "Rb_ControllerSettings_RegulationType_OnOff";
            this.Rb_ControllerSettings_RegulationType_OnOff.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationType_OnOff.TabIndex = 242;
            this.Rb_ControllerSettings_RegulationType_OnOff.Text = "Rb_ControllerSettings_RegulationType_OnOff";
            this.Rb_ControllerSettings_RegulationType_OnOff.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationType_PI
            // 
            this.Rb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_RegulationType_PI.Name = "Rb_ControllerSettings_RegulationType_PI";
            this.Rb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationType_PI.TabIndex = 243;
            this.Rb_ControllerSettings_RegulationType_PI.Text = "Rb_ControllerSettings_RegulationType_PI";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Disable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Name = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.TabIndex = 245;
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Text = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 246;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(6, 19);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 248;
            this.BtInitialization.Text = "BtInitialization";
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(6, 45);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 249;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.TabIndex = 250;
            this.label6.Text = "label6";
            this.label6.AutoSize = true;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(166, 149);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(150, 20);
            this.label24.TabIndex = 251;
            this.label24.Text = "label24";
            this.label24.AutoSize = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 175);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(150, 20);
            this.label25.TabIndex = 252;
            this.label25.Text = "label25";
            this.label25.AutoSize = true;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(166, 175);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(150, 20);
            this.label30.TabIndex = 253;
            this.label30.Text = "label30";
            this.label30.AutoSize = true;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 201);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(150, 20);
            this.label31.TabIndex = 254;
            this.label31.Text = "label31";
            this.label31.AutoSize = true;
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.Location = new System.Drawing.Point(166, 201);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new System.Drawing.Size(150, 20);
            this.LbAnalogInput2.TabIndex = 255;
            this.LbAnalogInput2.Text = "LbAnalogInput2";
            this.LbAnalogInput2.AutoSize = true;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(6, 227);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(150, 20);
            this.label32.TabIndex = 256;
            this.label32.Text = "label32";
            this.label32.AutoSize = true;
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.Location = new System.Drawing.Point(166, 227);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new System.Drawing.Size(150, 20);
            this.LbAnalogInput1.TabIndex = 257;
            this.LbAnalogInput1.Text = "LbAnalogInput1";
            this.LbAnalogInput1.AutoSize = true;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 253);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(150, 20);
            this.label33.TabIndex = 258;
            this.label33.Text = "label33";
            this.label33.AutoSize = true;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(166, 253);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(150, 20);
            this.label38.TabIndex = 259;
            this.label38.Text = "label38";
            this.label38.AutoSize = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(6, 279);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 261;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(166, 279);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 262;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(3, 234);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 20);
            this.label45.TabIndex = 263;
            this.label45.Text = "label45";
            this.label45.AutoSize = true;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(159, 234);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 20);
            this.label44.TabIndex = 264;
            this.label44.Text = "label44";
            this.label44.AutoSize = true;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(166, 227);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(150, 20);
            this.label53.TabIndex = 265;
            this.label53.Text = "label53";
            this.label53.AutoSize = true;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(6, 253);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(150, 20);
            this.label50.TabIndex = 266;
            this.label50.Text = "label50";
            this.label50.AutoSize = true;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(166, 253);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(150, 20);
            this.label49.TabIndex = 267;
            this.label49.Text = "label49";
            this.label49.AutoSize = true;
            // 
            // Rb_ControllerType_FancoilType_2pipe
            // 
            this.Rb_ControllerType_FancoilType_2pipe.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerType_FancoilType_2pipe.Name = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerType_FancoilType_2pipe.TabIndex = 269;
            this.Rb_ControllerType_FancoilType_2pipe.Text = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.CheckedChanged += new System.EventHandler(this.Rb_ControllerType_FancoilType_2pipe_CheckedChanged);
            // 
            // Rb_ControllerType_FancoilType_4pipe
            // 
            this.Rb_ControllerType_FancoilType_4pipe.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerType_FancoilType_4pipe.Name = "Rb_ControllerType_FancoilType_4pipe";
            this.Rb_ControllerType_FancoilType_4pipe.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerType_FancoilType_4pipe.TabIndex = 270;
            this.Rb_ControllerType_FancoilType_4pipe.Text = "Rb_ControllerType_FancoilType_4pipe";
            // 
            // ChbOutputsManualSWCO
            // 
            this.ChbOutputsManualSWCO.Location = new System.Drawing.Point(6, 110);
            this.ChbOutputsManualSWCO.Name = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.Size = new System.Drawing.Size(150, 20);
            this.ChbOutputsManualSWCO.TabIndex = 271;
            this.ChbOutputsManualSWCO.Text = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.CheckedChanged += new System.EventHandler(this.ChbOutputsManualSWCO_CheckedChanged);
            // 
            // LbDI2Count
            // 
            this.LbDI2Count.Location = new System.Drawing.Point(174, 6);
            this.LbDI2Count.Name = "LbDI2Count";
            this.LbDI2Count.Size = new System.Drawing.Size(150, 20);
            this.LbDI2Count.TabIndex = 273;
            this.LbDI2Count.Text = "LbDI2Count";
            this.LbDI2Count.AutoSize = true;
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.Location = new System.Drawing.Point(6, 6);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI2.TabIndex = 275;
            this.BtLatchDI2.Text = "BtLatchDI2";
            // 
            // LbLatchStateDI2
            // 
            this.LbLatchStateDI2.Location = new System.Drawing.Point(6, 84);
            this.LbLatchStateDI2.Name = "LbLatchStateDI2";
            this.LbLatchStateDI2.Size = new System.Drawing.Size(150, 20);
            this.LbLatchStateDI2.TabIndex = 276;
            this.LbLatchStateDI2.Text = "LbLatchStateDI2";
            this.LbLatchStateDI2.AutoSize = true;
            // 
            // Cb_Digital_LatchStateDI2Enabled
            // 
            this.Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI2Enabled.Location = new System.Drawing.Point(6, 32);
            this.Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
            this.Cb_Digital_LatchStateDI2Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI2Enabled.TabIndex = 277;
            this.Cb_Digital_LatchStateDI2Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1);
            // 
            // Bt_Digital_LatchDI2Clear
            // 
            this.Bt_Digital_LatchDI2Clear.Location = new System.Drawing.Point(6, 58);
            this.Bt_Digital_LatchDI2Clear.Name = "Bt_Digital_LatchDI2Clear";
            this.Bt_Digital_LatchDI2Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI2Clear.TabIndex = 278;
            this.Bt_Digital_LatchDI2Clear.Text = "Bt_Digital_LatchDI2Clear";
            this.Bt_Digital_LatchDI2Clear.Click += new System.EventHandler(this.Bt_Digital_DI2Clear_Click);
            // 
            // LbDI1Count
            // 
            this.LbDI1Count.Location = new System.Drawing.Point(6, 84);
            this.LbDI1Count.Name = "LbDI1Count";
            this.LbDI1Count.Size = new System.Drawing.Size(150, 20);
            this.LbDI1Count.TabIndex = 280;
            this.LbDI1Count.Text = "LbDI1Count";
            this.LbDI1Count.AutoSize = true;
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Location = new System.Drawing.Point(6, 6);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI1.TabIndex = 281;
            this.BtLatchDI1.Text = "BtLatchDI1";
            // 
            // LbLatchStateDI1
            // 
            this.LbLatchStateDI1.Location = new System.Drawing.Point(6, 110);
            this.LbLatchStateDI1.Name = "LbLatchStateDI1";
            this.LbLatchStateDI1.Size = new System.Drawing.Size(150, 20);
            this.LbLatchStateDI1.TabIndex = 282;
            this.LbLatchStateDI1.Text = "LbLatchStateDI1";
            this.LbLatchStateDI1.AutoSize = true;
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(6, 32);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 283;
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(6, 58);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 284;
            this.Bt_Digital_LatchDI1Clear.Text = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Click += new System.EventHandler(this.Bt_Digital_LatchDI1Clear_Click_1);
            // 
            // Cb_Inputs_DI2_NormalState
            // 
            this.Cb_Inputs_DI2_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI2_NormalState.Location = new System.Drawing.Point(6, 6);
            this.Cb_Inputs_DI2_NormalState.Name = "Cb_Inputs_DI2_NormalState";
            this.Cb_Inputs_DI2_NormalState.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI2_NormalState.TabIndex = 286;
            this.Cb_Inputs_DI2_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_NormalState_SelectedIndexChanged);
            // 
            // BtInputsDI2
            // 
            this.BtInputsDI2.Location = new System.Drawing.Point(6, 32);
            this.BtInputsDI2.Name = "BtInputsDI2";
            this.BtInputsDI2.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI2.TabIndex = 287;
            this.BtInputsDI2.Text = "BtInputsDI2";
            // 
            // Cb_Inputs_DI2_regulation
            // 
            this.Cb_Inputs_DI2_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI2_regulation.Location = new System.Drawing.Point(6, 58);
            this.Cb_Inputs_DI2_regulation.Name = "Cb_Inputs_DI2_regulation";
            this.Cb_Inputs_DI2_regulation.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI2_regulation.TabIndex = 288;
            this.Cb_Inputs_DI2_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_regulation_SelectedIndexChanged);
            // 
            // BtInputsDI1
            // 
            this.BtInputsDI1.Location = new System.Drawing.Point(6, 6);
            this.BtInputsDI1.Name = "BtInputsDI1";
            this.BtInputsDI1.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI1.TabIndex = 289;
            this.BtInputsDI1.Text = "BtInputsDI1";
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            this.Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI1_NormalState.Location = new System.Drawing.Point(6, 32);
            this.Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            this.Cb_Inputs_DI1_NormalState.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI1_NormalState.TabIndex = 290;
            this.Cb_Inputs_DI1_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_NormalState_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI1_regulation
            // 
            this.Cb_Inputs_DI1_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI1_regulation.Location = new System.Drawing.Point(6, 58);
            this.Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            this.Cb_Inputs_DI1_regulation.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI1_regulation.TabIndex = 291;
            this.Cb_Inputs_DI1_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_regulation_SelectedIndexChanged);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(162, 110);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 20);
            this.label40.TabIndex = 292;
            this.label40.Text = "label40";
            this.label40.AutoSize = true;
            // 
            // Cb_Outputs_ManualOverVAV_Value
            // 
            this.Cb_Outputs_ManualOverVAV_Value.Location = new System.Drawing.Point(3, 1072);
            this.Cb_Outputs_ManualOverVAV_Value.Name = "Cb_Outputs_ManualOverVAV_Value";
            this.Cb_Outputs_ManualOverVAV_Value.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverVAV_Value.TabIndex = 293;
            this.Cb_Outputs_ManualOverVAV_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverVAV_Value_Enter);
            this.Cb_Outputs_ManualOverVAV_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverVAV_Value_KeyDown);
            this.Cb_Outputs_ManualOverVAV_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverVAV_Value_Leave);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(159, 1072);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(150, 80);
            this.groupBox3.TabIndex = 294;
            this.groupBox3.Text = "groupBox3";
            // 
            // Rb_ControllerSettings_Convector_Disable
            // 
            this.Rb_ControllerSettings_Convector_Disable.Location = new System.Drawing.Point(174, 443);
            this.Rb_ControllerSettings_Convector_Disable.Name = "Rb_ControllerSettings_Convector_Disable";
            this.Rb_ControllerSettings_Convector_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Convector_Disable.TabIndex = 295;
            this.Rb_ControllerSettings_Convector_Disable.Text = "Rb_ControllerSettings_Convector_Disable";
            // 
            // Rb_ControllerSettings_Convector_Enable
            // 
            this.Rb_ControllerSettings_Convector_Enable.Location = new System.Drawing.Point(6, 520);
            this.Rb_ControllerSettings_Convector_Enable.Name = "Rb_ControllerSettings_Convector_Enable";
            this.Rb_ControllerSettings_Convector_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Convector_Enable.TabIndex = 296;
            this.Rb_ControllerSettings_Convector_Enable.Text = "Rb_ControllerSettings_Convector_Enable";
            this.Rb_ControllerSettings_Convector_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Autocalibration_Enable_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(162, 520);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 80);
            this.groupBox1.TabIndex = 297;
            this.groupBox1.Text = "groupBox1";
            // 
            // Tb_CO2_ActualCO2ppm
            // 
            this.Tb_CO2_ActualCO2ppm.Location = new System.Drawing.Point(3, 1158);
            this.Tb_CO2_ActualCO2ppm.Name = "Tb_CO2_ActualCO2ppm";
            this.Tb_CO2_ActualCO2ppm.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_ActualCO2ppm.TabIndex = 298;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(6, 136);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(150, 20);
            this.label41.TabIndex = 299;
            this.label41.Text = "label41";
            this.label41.AutoSize = true;
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(159, 1158);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(150, 20);
            this.label65.TabIndex = 300;
            this.label65.Text = "label65";
            this.label65.AutoSize = true;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(3, 1184);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(150, 20);
            this.label66.TabIndex = 301;
            this.label66.Text = "label66";
            this.label66.AutoSize = true;
            // 
            // TbCO2sensorcorr
            // 
            this.TbCO2sensorcorr.Location = new System.Drawing.Point(6, 6);
            this.TbCO2sensorcorr.Name = "TbCO2sensorcorr";
            this.TbCO2sensorcorr.Size = new System.Drawing.Size(150, 20);
            this.TbCO2sensorcorr.TabIndex = 302;
            this.TbCO2sensorcorr.Enter += new System.EventHandler(this.TbCO2sensorcorr_Enter);
            this.TbCO2sensorcorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbCO2sensorcorr_KeyDown);
            this.TbCO2sensorcorr.Leave += new System.EventHandler(this.TbCO2sensorcorr_Leave);
            // 
            // TbTimedelayswitch
            // 
            this.TbTimedelayswitch.Location = new System.Drawing.Point(162, 6);
            this.TbTimedelayswitch.Name = "TbTimedelayswitch";
            this.TbTimedelayswitch.Size = new System.Drawing.Size(150, 20);
            this.TbTimedelayswitch.TabIndex = 303;
            this.TbTimedelayswitch.Enter += new System.EventHandler(this.TbTimedelayswitch_Enter);
            this.TbTimedelayswitch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTimedelayswitch_KeyDown);
            this.TbTimedelayswitch.Leave += new System.EventHandler(this.TbTimedelayswitch_Leave);
            // 
            // TbAQsetpoint
            // 
            this.TbAQsetpoint.Location = new System.Drawing.Point(6, 32);
            this.TbAQsetpoint.Name = "TbAQsetpoint";
            this.TbAQsetpoint.Size = new System.Drawing.Size(150, 20);
            this.TbAQsetpoint.TabIndex = 304;
            this.TbAQsetpoint.Enter += new System.EventHandler(this.TbAQsetpoint_Enter);
            this.TbAQsetpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbAQsetpoint_KeyDown);
            this.TbAQsetpoint.Leave += new System.EventHandler(this.TbAQsetpoint_Leave);
            // 
            // TbAQPband
            // 
            this.TbAQPband.Location = new System.Drawing.Point(162, 32);
            this.TbAQPband.Name = "TbAQPband";
            this.TbAQPband.Size = new System.Drawing.Size(150, 20);
            this.TbAQPband.TabIndex = 305;
            this.TbAQPband.Enter += new System.EventHandler(this.TbAQPband_Enter);
            this.TbAQPband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbAQPband_KeyDown);
            this.TbAQPband.Leave += new System.EventHandler(this.TbAQPband_Leave);
            // 
            // TbVAVminimum
            // 
            this.TbVAVminimum.Location = new System.Drawing.Point(6, 58);
            this.TbVAVminimum.Name = "TbVAVminimum";
            this.TbVAVminimum.Size = new System.Drawing.Size(150, 20);
            this.TbVAVminimum.TabIndex = 306;
            this.TbVAVminimum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbVAVminimum_KeyDown);
            this.TbVAVminimum.Leave += new System.EventHandler(this.TbVAVminimum_Leave);
            this.TbVAVminimum.Enter += new System.EventHandler(this.TbVAVminimum_Enter);
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(162, 58);
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 307;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(6, 84);
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 308;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // Tb_ControllerSettings_NumberOfSlave
            // 
            this.Tb_ControllerSettings_NumberOfSlave.Location = new System.Drawing.Point(162, 84);
            this.Tb_ControllerSettings_NumberOfSlave.Name = "Tb_ControllerSettings_NumberOfSlave";
            this.Tb_ControllerSettings_NumberOfSlave.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_NumberOfSlave.TabIndex = 309;
            this.Tb_ControllerSettings_NumberOfSlave.Enter += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Enter);
            this.Tb_ControllerSettings_NumberOfSlave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_NumberOfSlave_KeyDown);
            this.Tb_ControllerSettings_NumberOfSlave.Leave += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Leave);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(6, 110);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 310;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(162, 110);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 311;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            this.Tb_ControllerSettings_LongPushTime.Location = new System.Drawing.Point(6, 136);
            this.Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            this.Tb_ControllerSettings_LongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_LongPushTime.TabIndex = 312;
            this.Tb_ControllerSettings_LongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Enter);
            this.Tb_ControllerSettings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_LongPushTime_KeyDown);
            this.Tb_ControllerSettings_LongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Leave);
            // 
            // Tb_ControllerSettings_PBand
            // 
            this.Tb_ControllerSettings_PBand.Location = new System.Drawing.Point(162, 136);
            this.Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            this.Tb_ControllerSettings_PBand.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_PBand.TabIndex = 313;
            this.Tb_ControllerSettings_PBand.Enter += new System.EventHandler(this.Tb_ControllerSettings_PBand_Enter);
            this.Tb_ControllerSettings_PBand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PBand_KeyDown);
            this.Tb_ControllerSettings_PBand.Leave += new System.EventHandler(this.Tb_ControllerSettings_PBand_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(6, 162);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 314;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(162, 162);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 315;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            this.Tb_ControllerSettings_ShowTime.Location = new System.Drawing.Point(6, 188);
            this.Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            this.Tb_ControllerSettings_ShowTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_ShowTime.TabIndex = 316;
            this.Tb_ControllerSettings_ShowTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Enter);
            this.Tb_ControllerSettings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ShowTime_KeyDown);
            this.Tb_ControllerSettings_ShowTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Leave);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(6, 279);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(150, 20);
            this.label63.TabIndex = 317;
            this.label63.Text = "label63";
            this.label63.AutoSize = true;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(159, 1184);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(150, 20);
            this.label64.TabIndex = 318;
            this.label64.Text = "label64";
            this.label64.AutoSize = true;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(162, 188);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(150, 20);
            this.label61.TabIndex = 319;
            this.label61.Text = "label61";
            this.label61.AutoSize = true;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(6, 214);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(150, 20);
            this.label62.TabIndex = 320;
            this.label62.Text = "label62";
            this.label62.AutoSize = true;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(162, 214);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(150, 20);
            this.label59.TabIndex = 321;
            this.label59.Text = "label59";
            this.label59.AutoSize = true;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(6, 240);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(150, 20);
            this.label60.TabIndex = 322;
            this.label60.Text = "label60";
            this.label60.AutoSize = true;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(162, 136);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(150, 20);
            this.label42.TabIndex = 323;
            this.label42.Text = "label42";
            this.label42.AutoSize = true;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(162, 240);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(150, 20);
            this.label57.TabIndex = 324;
            this.label57.Text = "label57";
            this.label57.AutoSize = true;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(6, 266);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(150, 20);
            this.label47.TabIndex = 325;
            this.label47.Text = "label47";
            this.label47.AutoSize = true;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(162, 266);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(150, 20);
            this.label46.TabIndex = 326;
            this.label46.Text = "label46";
            this.label46.AutoSize = true;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(6, 292);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(150, 20);
            this.label51.TabIndex = 327;
            this.label51.Text = "label51";
            this.label51.AutoSize = true;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(162, 292);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(150, 20);
            this.label48.TabIndex = 328;
            this.label48.Text = "label48";
            this.label48.AutoSize = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 318);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 20);
            this.label10.TabIndex = 329;
            this.label10.Text = "label10";
            this.label10.AutoSize = true;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(162, 318);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(150, 20);
            this.label73.TabIndex = 330;
            this.label73.Text = "label73";
            this.label73.AutoSize = true;
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence",
            "Fan mode"});
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(6, 606);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 331;
            this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new System.EventHandler(this.Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(6, 344);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(150, 20);
            this.label71.TabIndex = 332;
            this.label71.Text = "label71";
            this.label71.AutoSize = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(162, 344);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 20);
            this.label20.TabIndex = 333;
            this.label20.Text = "label20";
            this.label20.AutoSize = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(6, 370);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(150, 20);
            this.label26.TabIndex = 334;
            this.label26.Text = "label26";
            this.label26.AutoSize = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(162, 370);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 20);
            this.label16.TabIndex = 335;
            this.label16.Text = "label16";
            this.label16.AutoSize = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 396);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 20);
            this.label15.TabIndex = 336;
            this.label15.Text = "label15";
            this.label15.AutoSize = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(162, 396);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 20);
            this.label14.TabIndex = 337;
            this.label14.Text = "label14";
            this.label14.AutoSize = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 422);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.TabIndex = 338;
            this.label5.Text = "label5";
            this.label5.AutoSize = true;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(162, 422);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 20);
            this.label17.TabIndex = 339;
            this.label17.Text = "label17";
            this.label17.AutoSize = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 448);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 20);
            this.label21.TabIndex = 340;
            this.label21.Text = "label21";
            this.label21.AutoSize = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(162, 448);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.TabIndex = 341;
            this.label4.Text = "label4";
            this.label4.AutoSize = true;
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(6, 474);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(150, 20);
            this.label72.TabIndex = 342;
            this.label72.Text = "label72";
            this.label72.AutoSize = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(162, 474);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.TabIndex = 343;
            this.label1.Text = "label1";
            this.label1.AutoSize = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 500);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 20);
            this.label11.TabIndex = 344;
            this.label11.Text = "label11";
            this.label11.AutoSize = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(162, 500);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 20);
            this.label8.TabIndex = 345;
            this.label8.Text = "label8";
            this.label8.AutoSize = true;
            // 
            // Rb_ControllerSettings_QuickEditMode_Fan
            // 
            this.Rb_ControllerSettings_QuickEditMode_Fan.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_QuickEditMode_Fan.Name = "Rb_ControllerSettings_QuickEditMode_Fan";
            this.Rb_ControllerSettings_QuickEditMode_Fan.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_QuickEditMode_Fan.TabIndex = 347;
            this.Rb_ControllerSettings_QuickEditMode_Fan.Text = "Rb_ControllerSettings_QuickEditMode_Fan";
            // 
            // Rb_ControllerSettings_QuickEditMode_Presence
            // 
            this.Rb_ControllerSettings_QuickEditMode_Presence.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_QuickEditMode_Presence.Name = "Rb_ControllerSettings_QuickEditMode_Presence";
            this.Rb_ControllerSettings_QuickEditMode_Presence.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_QuickEditMode_Presence.TabIndex = 348;
            this.Rb_ControllerSettings_QuickEditMode_Presence.Text = "Rb_ControllerSettings_QuickEditMode_Presence";
            // 
            // Rb_ControllerSettings_QuickEditMode_None
            // 
            this.Rb_ControllerSettings_QuickEditMode_None.Location = new System.Drawing.Point(6, 71);
            this.Rb_ControllerSettings_QuickEditMode_None.Name = "Rb_ControllerSettings_QuickEditMode_None";
            this.Rb_ControllerSettings_QuickEditMode_None.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_QuickEditMode_None.TabIndex = 349;
            this.Rb_ControllerSettings_QuickEditMode_None.Text = "Rb_ControllerSettings_QuickEditMode_None";
            // 
            // Chb_ControllerSettings_ShowMode_TempCorr
            // 
            this.Chb_ControllerSettings_ShowMode_TempCorr.Location = new System.Drawing.Point(6, 97);
            this.Chb_ControllerSettings_ShowMode_TempCorr.Name = "Chb_ControllerSettings_ShowMode_TempCorr";
            this.Chb_ControllerSettings_ShowMode_TempCorr.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_TempCorr.TabIndex = 350;
            this.Chb_ControllerSettings_ShowMode_TempCorr.Text = "Chb_ControllerSettings_ShowMode_TempCorr";
            this.Chb_ControllerSettings_ShowMode_TempCorr.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged);
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(166, 71);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 351;
            this.TbAddress.Text = "TbAddress";
            this.TbAddress.AutoSize = true;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(166, 19);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 352;
            this.TbFirmwareHex.Text = "TbFirmwareHex";
            this.TbFirmwareHex.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(166, 45);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 353;
            this.TbModulHexa.Text = "TbModulHexa";
            this.TbModulHexa.AutoSize = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 355;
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
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Text = "Create Register File";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Text = "Open Setting File";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // timeScheduleToolStripMenuItem
            // 
            this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            this.timeScheduleToolStripMenuItem.Text = "Time Schedule";
            this.timeScheduleToolStripMenuItem.Click += new System.EventHandler(this.timeScheduleToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Text = "SW Reset";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusUPTIME,
            this.toolStripStatusINIT,
            this.toolStripStatusCOMMISSIONING,
            this.PictureEepromWrite});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 356;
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
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Text = "PictureEepromWrite";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // saveFileDialog1
            // 
            // 
            // openFileDialog1
            // 
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // FormFC015
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(728, 1312);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.PnContent.Controls.Add(this.groupBox17);
            this.PnContent.Controls.Add(this.btdi2);
            this.PnContent.Controls.Add(this.btdi1);
            this.PnContent.Controls.Add(this.label45);
            this.PnContent.Controls.Add(this.label44);
            this.PnContent.Controls.Add(this.btoutfan1);
            this.PnContent.Controls.Add(this.btoutfan2);
            this.PnContent.Controls.Add(this.btoutfan3);
            this.PnContent.Controls.Add(this.btoutcool);
            this.PnContent.Controls.Add(this.btoutheat);
            this.PnContent.Controls.Add(this.groupBox2);
            this.PnContent.Controls.Add(this.groupBox11);
            this.PnContent.Controls.Add(this.TbVAVoutput);
            this.PnContent.Controls.Add(this.Chb_Outputs_ManualOverVAV);
            this.PnContent.Controls.Add(this.groupBox5);
            this.PnContent.Controls.Add(this.groupBox15);
            this.PnContent.Controls.Add(this.Cb_Outputs_ManualOverVAV_Value);
            this.PnContent.Controls.Add(this.groupBox3);
            this.PnContent.Controls.Add(this.Tb_CO2_ActualCO2ppm);
            this.PnContent.Controls.Add(this.label65);
            this.PnContent.Controls.Add(this.label66);
            this.PnContent.Controls.Add(this.label64);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.tabControl1);
            this.Name = "FormFC015";
            this.Text = "FormFC015";
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFC010_KeyDown);
            this.Activated += new System.EventHandler(this.FormFC010_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.TbPresenceMode.ResumeLayout(false);
            this.TbPresenceMode.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.TpEditModes.ResumeLayout(false);
            this.TpEditModes.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.TbSettingsStates.ResumeLayout(false);
            this.TbSettingsStates.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.GbValveExcerciseFC.ResumeLayout(false);
            this.GbValveExcerciseFC.PerformLayout();
            this.GbControllerSettingsShowMode.ResumeLayout(false);
            this.GbControllerSettingsShowMode.PerformLayout();
            this.GbControllerSettingsSlave.ResumeLayout(false);
            this.GbControllerSettingsSlave.PerformLayout();
            this.ValvePolarityFC010.ResumeLayout(false);
            this.ValvePolarityFC010.PerformLayout();
            this.GbControllerSettingsAutoResetFan.ResumeLayout(false);
            this.GbControllerSettingsAutoResetFan.PerformLayout();
            this.GbControllerSettingsDI2AlarmFunction.ResumeLayout(false);
            this.GbControllerSettingsDI2AlarmFunction.PerformLayout();
            this.GbControllerSettingsRegulationType.ResumeLayout(false);
            this.GbControllerSettingsRegulationType.PerformLayout();
            this.GbControllerSettingsResetTempCorrection.ResumeLayout(false);
            this.GbControllerSettingsResetTempCorrection.PerformLayout();
            this.GbControllerSettingsFancoilType.ResumeLayout(false);
            this.GbControllerSettingsFancoilType.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.TpSettingsValues.ResumeLayout(false);
            this.TpSettingsValues.PerformLayout();
            this.TpTemperature.ResumeLayout(false);
            this.TpTemperature.PerformLayout();
            this.TpInputs.ResumeLayout(false);
            this.TpInputs.PerformLayout();
            this.PanelDI1.ResumeLayout(false);
            this.PanelDI1.PerformLayout();
            this.PanelLatchDI2.ResumeLayout(false);
            this.PanelLatchDI2.PerformLayout();
            this.PanelLatchDI1.ResumeLayout(false);
            this.PanelLatchDI1.PerformLayout();
            this.PanelDI2.ResumeLayout(false);
            this.PanelDI2.PerformLayout();
            this.TpOutputs.ResumeLayout(false);
            this.TpOutputs.PerformLayout();
            this.TpSerialPortSettings.ResumeLayout(false);
            this.TpSerialPortSettings.PerformLayout();
            this.TpFanMode.ResumeLayout(false);
            this.TpFanMode.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutfan3;
        private System.Windows.Forms.TextBox TbFanspeed;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverFan;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualOverFan_Stage;
        private System.Windows.Forms.Panel PnContent;
    }
}
