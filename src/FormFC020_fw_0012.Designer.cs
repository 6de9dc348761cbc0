namespace Caldelio
{
    partial class FormFC020_fw_0012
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtDOFan3 = new System.Windows.Forms.Button();
            this.BtDO4 = new System.Windows.Forms.Button();
            this.BtDO5 = new System.Windows.Forms.Button();
            this.BtDOHeat = new System.Windows.Forms.Button();
            this.BtDOCool = new System.Windows.Forms.Button();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtInputsDI1 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.BtInputsDI2 = new System.Windows.Forms.Button();
            this.BtChangeOver = new System.Windows.Forms.Button();
            this.BtInputsDI3 = new System.Windows.Forms.Button();
            this.BtParty = new System.Windows.Forms.Button();
            this.BtInputsDI4 = new System.Windows.Forms.Button();
            this.BtHeatReq = new System.Windows.Forms.Button();
            this.BtCoolReq = new System.Windows.Forms.Button();
            this.Tb_RTC_Time = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Day = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Date = new System.Windows.Forms.TextBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbPIDCool = new System.Windows.Forms.TextBox();
            this.TbFanspeed = new System.Windows.Forms.TextBox();
            this.TbUCcommstate = new System.Windows.Forms.TextBox();
            this.TbActTempUC010 = new System.Windows.Forms.TextBox();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.TbActTempFC020 = new System.Windows.Forms.TextBox();
            this.TbActMode = new System.Windows.Forms.TextBox();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbSetptCool = new System.Windows.Forms.TextBox();
            this.TbAnalogOutput1 = new System.Windows.Forms.TextBox();
            this.TbAnalogOutput2 = new System.Windows.Forms.TextBox();
            this.TbInputsAI1Value = new System.Windows.Forms.TextBox();
            this.TbInputsAI2Value = new System.Windows.Forms.TextBox();
            this.TbInputsAI3Value = new System.Windows.Forms.TextBox();
            this.TbInputsAI4Value = new System.Windows.Forms.TextBox();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.TbSetTempCorrection = new System.Windows.Forms.TextBox();
            this.TbSetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.TbSetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.TbSetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.SetDayCoolingTemp = new System.Windows.Forms.TextBox();
            this.TbSetNightCoolingTemp = new System.Windows.Forms.TextBox();
            this.TbSetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.TbMinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.TbMaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.ChbManualoverfan = new System.Windows.Forms.CheckBox();
            this.ChbManualOverheat = new System.Windows.Forms.CheckBox();
            this.ChbManualOverCool = new System.Windows.Forms.CheckBox();
            this.ChbOutputsManualDO4 = new System.Windows.Forms.CheckBox();
            this.ChbOutputsManualDO5 = new System.Windows.Forms.CheckBox();
            this.ChbOutputsManualSWCO = new System.Windows.Forms.CheckBox();
            this.CbManualoverfan = new System.Windows.Forms.ComboBox();
            this.TbManualoverheat = new System.Windows.Forms.TextBox();
            this.TbManualovercool = new System.Windows.Forms.TextBox();
            this.CbSerialPortSettingsParity = new System.Windows.Forms.ComboBox();
            this.CbSerialPortSettingsStopBits = new System.Windows.Forms.ComboBox();
            this.CbInputsDI1regulationDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsDI2regulationDI2 = new System.Windows.Forms.ComboBox();
            this.CbInputsDI3regulationDI3 = new System.Windows.Forms.ComboBox();
            this.CbInputsDI4regulationDI4 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI2 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI3 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI4 = new System.Windows.Forms.ComboBox();
            this.CbAI1Range = new System.Windows.Forms.ComboBox();
            this.CbAI2Range = new System.Windows.Forms.ComboBox();
            this.CbAI3Range = new System.Windows.Forms.ComboBox();
            this.CbAI4Range = new System.Windows.Forms.ComboBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.BtDOFan1 = new System.Windows.Forms.Button();
            this.BtDOFan2 = new System.Windows.Forms.Button();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Rb_ControllerSettings_Limitation_Limitation = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Limitation_AI1 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Limitation_Average = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RoomUnit_UC010 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_AnalogUnit = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerType_FancoilType_4pipe = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerType_FancoilType_2pipe = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_PotCorrrection = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_OutTempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_MinPotCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TemperatureStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_MaxPotCorr = new System.Windows.Forms.TextBox();
            this.Chb_ControllerSettings_ShowMode_Temp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Time = new System.Windows.Forms.CheckBox();
            this.Tb_ControllerSettings_ChangeOverPeriod = new System.Windows.Forms.TextBox();
            this.RbPresenceModeComfortDay = new System.Windows.Forms.RadioButton();
            this.RbPresenceModeDepressNight = new System.Windows.Forms.RadioButton();
            this.RbPresenceModeEconomyDepression = new System.Windows.Forms.RadioButton();
            this.RbPresenceModeAuto = new System.Windows.Forms.RadioButton();
            this.RbPresenceModeParty = new System.Windows.Forms.RadioButton();
            this.Chb_FanMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Auto = new System.Windows.Forms.RadioButton();
            this.Chb_FanMode_Allowed_Off = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Off = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_PresenceMode_Residential = new System.Windows.Forms.RadioButton();
            this.Chb_FanMode_Allowed_Man1 = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Man1 = new System.Windows.Forms.RadioButton();
            this.Chb_FanMode_Allowed_Man2 = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Man2 = new System.Windows.Forms.RadioButton();
            this.Chb_FanMode_Allowed_Man3 = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Man3 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TemperatureCorrection_Absolute = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TpPresenceMode = new System.Windows.Forms.TabPage();
            this.TpSettings = new System.Windows.Forms.TabPage();
            this.GbControllerSettingsLimitation = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsRoomUnit = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsFancoilType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsStopFanWhenHeating = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsNumberOfFanStage = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValveExcercise = new System.Windows.Forms.GroupBox();
            this.ValvePolarityFC010 = new System.Windows.Forms.GroupBox();
            this.TpTemperature = new System.Windows.Forms.TabPage();
            this.TpInputs = new System.Windows.Forms.TabPage();
            this.TpOutputs = new System.Windows.Forms.TabPage();
            this.TpSerialPortsSettings = new System.Windows.Forms.TabPage();
            this.TpFanMode = new System.Windows.Forms.TabPage();
            this.Rb_ControllerSettings_TemperatureCorrection_Relative = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable = new System.Windows.Forms.RadioButton();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.Rb_ControllerSettings_NumberOfFanStage_3 = new System.Windows.Forms.RadioButton();
            this.Chb1600Ohm = new System.Windows.Forms.CheckBox();
            this.Chb5000Ohm = new System.Windows.Forms.CheckBox();
            this.Chb10V = new System.Windows.Forms.CheckBox();
            this.Chb20mA = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_NumberOfFanStage_2 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_NumberOfFanStage_1 = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExcercise_On = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExcercise_Off = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NO = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NC = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_Pband = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbSerialPortSettingsBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TpPresenceMode.SuspendLayout();
            this.TpSettings.SuspendLayout();
            this.GbControllerSettingsLimitation.SuspendLayout();
            this.GbControllerSettingsRoomUnit.SuspendLayout();
            this.GbControllerSettingsFancoilType.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsStopFanWhenHeating.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GbControllerSettingsNumberOfFanStage.SuspendLayout();
            this.GbControllerSettingsValveExcercise.SuspendLayout();
            this.ValvePolarityFC010.SuspendLayout();
            this.TpTemperature.SuspendLayout();
            this.TpInputs.SuspendLayout();
            this.TpOutputs.SuspendLayout();
            this.TpSerialPortsSettings.SuspendLayout();
            this.TpFanMode.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Location = new System.Drawing.Point(159, 781);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(162, 74);
            this.GbInitialization.TabIndex = 137;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TpPresenceMode);
            this.tabControl1.Controls.Add(this.TpSettings);
            this.tabControl1.Controls.Add(this.TpTemperature);
            this.tabControl1.Controls.Add(this.TpInputs);
            this.tabControl1.Controls.Add(this.TpOutputs);
            this.tabControl1.Controls.Add(this.TpSerialPortsSettings);
            this.tabControl1.Controls.Add(this.TpFanMode);
            this.tabControl1.Location = new System.Drawing.Point(328, 27);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(400, 425);
            this.tabControl1.TabIndex = 152;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TpPresenceMode
            // 
            this.TpPresenceMode.Controls.Add(this.RbPresenceModeComfortDay);
            this.TpPresenceMode.Controls.Add(this.RbPresenceModeDepressNight);
            this.TpPresenceMode.Controls.Add(this.RbPresenceModeEconomyDepression);
            this.TpPresenceMode.Controls.Add(this.RbPresenceModeAuto);
            this.TpPresenceMode.Controls.Add(this.RbPresenceModeParty);
            this.TpPresenceMode.Location = new System.Drawing.Point(4, 22);
            this.TpPresenceMode.Name = "TpPresenceMode";
            this.TpPresenceMode.Padding = new System.Windows.Forms.Padding(3);
            this.TpPresenceMode.Size = new System.Drawing.Size(392, 377);
            this.TpPresenceMode.TabIndex = 0;
            this.TpPresenceMode.Text = "Presence mode";
            this.TpPresenceMode.UseVisualStyleBackColor = true;
            // 
            // TpSettings
            // 
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.TpSettings.Controls.Add(this.GbControllerSettingsLimitation);
            this.TpSettings.Controls.Add(this.GbControllerSettingsRoomUnit);
            this.TpSettings.Controls.Add(this.GbControllerSettingsFancoilType);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_PotCorrrection);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_OutTempSensorCorr);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_MinPotCorr);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_MaxPotCorr);
            this.TpSettings.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.TpSettings.Controls.Add(this.Chb_ControllerSettings_ShowMode_OutTemp);
            this.TpSettings.Controls.Add(this.Chb_ControllerSettings_ShowMode_Time);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_ChangeOverPeriod);
            this.TpSettings.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.TpSettings.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.TpSettings.Controls.Add(this.GbControllerSettingsStopFanWhenHeating);
            this.TpSettings.Controls.Add(this.groupBox1);
            this.TpSettings.Controls.Add(this.GbControllerSettingsNumberOfFanStage);
            this.TpSettings.Controls.Add(this.GbControllerSettingsValveExcercise);
            this.TpSettings.Controls.Add(this.ValvePolarityFC010);
            this.TpSettings.Controls.Add(this.Tb_ControllerSettings_Pband);
            this.TpSettings.AutoScroll = true;
            this.TpSettings.Location = new System.Drawing.Point(4, 22);
            this.TpSettings.Name = "TpSettings";
            this.TpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TpSettings.Size = new System.Drawing.Size(392, 377);
            this.TpSettings.TabIndex = 1;
            this.TpSettings.Text = "Settings";
            this.TpSettings.UseVisualStyleBackColor = true;
            // 
            // GbControllerSettingsLimitation
            // 
            this.GbControllerSettingsLimitation.Controls.Add(this.Rb_ControllerSettings_Limitation_Limitation);
            this.GbControllerSettingsLimitation.Controls.Add(this.Rb_ControllerSettings_Limitation_AI1);
            this.GbControllerSettingsLimitation.Controls.Add(this.Rb_ControllerSettings_Limitation_Average);
            this.GbControllerSettingsLimitation.Location = new System.Drawing.Point(162, 6);
            this.GbControllerSettingsLimitation.Name = "GbControllerSettingsLimitation";
            this.GbControllerSettingsLimitation.Size = new System.Drawing.Size(162, 97);
            this.GbControllerSettingsLimitation.TabIndex = 153;
            this.GbControllerSettingsLimitation.TabStop = false;
            this.GbControllerSettingsLimitation.Text = "Limitation";
            // 
            // GbControllerSettingsRoomUnit
            // 
            this.GbControllerSettingsRoomUnit.Controls.Add(this.Rb_ControllerSettings_RoomUnit_UC010);
            this.GbControllerSettingsRoomUnit.Controls.Add(this.Rb_ControllerSettings_AnalogUnit);
            this.GbControllerSettingsRoomUnit.Location = new System.Drawing.Point(6, 109);
            this.GbControllerSettingsRoomUnit.Name = "GbControllerSettingsRoomUnit";
            this.GbControllerSettingsRoomUnit.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsRoomUnit.TabIndex = 154;
            this.GbControllerSettingsRoomUnit.TabStop = false;
            this.GbControllerSettingsRoomUnit.Text = "Room unit";
            // 
            // GbControllerSettingsFancoilType
            // 
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_4pipe);
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_2pipe);
            this.GbControllerSettingsFancoilType.Location = new System.Drawing.Point(174, 109);
            this.GbControllerSettingsFancoilType.Name = "GbControllerSettingsFancoilType";
            this.GbControllerSettingsFancoilType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsFancoilType.TabIndex = 155;
            this.GbControllerSettingsFancoilType.TabStop = false;
            this.GbControllerSettingsFancoilType.Text = "Fancoil type";
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Residential);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(162, 316);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsPresenceModeType.TabIndex = 156;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TemperatureCorrection_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TemperatureCorrection_Relative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(6, 393);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 157;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // GbControllerSettingsStopFanWhenHeating
            // 
            this.GbControllerSettingsStopFanWhenHeating.Controls.Add(this.Rb_ControllerSettings_StopFanWhenHeating_Enable);
            this.GbControllerSettingsStopFanWhenHeating.Controls.Add(this.Rb_ControllerSettings_StopFanWhenHeating_Disable);
            this.GbControllerSettingsStopFanWhenHeating.Location = new System.Drawing.Point(174, 393);
            this.GbControllerSettingsStopFanWhenHeating.Name = "GbControllerSettingsStopFanWhenHeating";
            this.GbControllerSettingsStopFanWhenHeating.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsStopFanWhenHeating.TabIndex = 158;
            this.GbControllerSettingsStopFanWhenHeating.TabStop = false;
            this.GbControllerSettingsStopFanWhenHeating.Text = "Stop fan when heating";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Rb_ControllerSettings_StopFanWhenCooling_Enable);
            this.groupBox1.Controls.Add(this.Rb_ControllerSettings_StopFanWhenCooling_Disable);
            this.groupBox1.Location = new System.Drawing.Point(6, 470);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(162, 71);
            this.groupBox1.TabIndex = 159;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stop fan when cooling";
            // 
            // GbControllerSettingsNumberOfFanStage
            // 
            this.GbControllerSettingsNumberOfFanStage.Controls.Add(this.Rb_ControllerSettings_NumberOfFanStage_3);
            this.GbControllerSettingsNumberOfFanStage.Controls.Add(this.Rb_ControllerSettings_NumberOfFanStage_2);
            this.GbControllerSettingsNumberOfFanStage.Controls.Add(this.Rb_ControllerSettings_NumberOfFanStage_1);
            this.GbControllerSettingsNumberOfFanStage.Location = new System.Drawing.Point(174, 470);
            this.GbControllerSettingsNumberOfFanStage.Name = "GbControllerSettingsNumberOfFanStage";
            this.GbControllerSettingsNumberOfFanStage.Size = new System.Drawing.Size(162, 97);
            this.GbControllerSettingsNumberOfFanStage.TabIndex = 160;
            this.GbControllerSettingsNumberOfFanStage.TabStop = false;
            this.GbControllerSettingsNumberOfFanStage.Text = "Number of fan stage";
            // 
            // GbControllerSettingsValveExcercise
            // 
            this.GbControllerSettingsValveExcercise.Controls.Add(this.Rb_ControllerSettings_ValveExcercise_On);
            this.GbControllerSettingsValveExcercise.Controls.Add(this.Rb_ControllerSettings_ValveExcercise_Off);
            this.GbControllerSettingsValveExcercise.Location = new System.Drawing.Point(6, 573);
            this.GbControllerSettingsValveExcercise.Name = "GbControllerSettingsValveExcercise";
            this.GbControllerSettingsValveExcercise.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsValveExcercise.TabIndex = 161;
            this.GbControllerSettingsValveExcercise.TabStop = false;
            this.GbControllerSettingsValveExcercise.Text = "Valve excercise";
            // 
            // ValvePolarityFC010
            // 
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NC);
            this.ValvePolarityFC010.Location = new System.Drawing.Point(174, 573);
            this.ValvePolarityFC010.Name = "ValvePolarityFC010";
            this.ValvePolarityFC010.Size = new System.Drawing.Size(162, 71);
            this.ValvePolarityFC010.TabIndex = 162;
            this.ValvePolarityFC010.TabStop = false;
            this.ValvePolarityFC010.Text = "Valve polarity";
            // 
            // TpTemperature
            // 
            this.TpTemperature.Controls.Add(this.TbSetTempCorrection);
            this.TpTemperature.Controls.Add(this.TbSetDayHeatingTemp);
            this.TpTemperature.Controls.Add(this.TbSetNightHeatingTemp);
            this.TpTemperature.Controls.Add(this.TbSetDepressionHeatingTemp);
            this.TpTemperature.Controls.Add(this.SetDayCoolingTemp);
            this.TpTemperature.Controls.Add(this.TbSetNightCoolingTemp);
            this.TpTemperature.Controls.Add(this.TbSetDepressionCoolingTemp);
            this.TpTemperature.Controls.Add(this.TbMinRelativeTempCorrection);
            this.TpTemperature.Controls.Add(this.TbMaxRelativeTempCorrection);
            this.TpTemperature.Location = new System.Drawing.Point(4, 22);
            this.TpTemperature.Name = "TpTemperature";
            this.TpTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TpTemperature.Size = new System.Drawing.Size(392, 377);
            this.TpTemperature.TabIndex = 2;
            this.TpTemperature.Text = "Temperature";
            this.TpTemperature.UseVisualStyleBackColor = true;
            // 
            // TpInputs
            // 
            this.TpInputs.Controls.Add(this.BtInputsDI1);
            this.TpInputs.Controls.Add(this.BtInputsDI2);
            this.TpInputs.Controls.Add(this.CbInputsDI1regulationDI1);
            this.TpInputs.Controls.Add(this.CbInputsDI2regulationDI2);
            this.TpInputs.Controls.Add(this.CbInputsDI3regulationDI3);
            this.TpInputs.Controls.Add(this.CbInputsDI4regulationDI4);
            this.TpInputs.Controls.Add(this.CbInputsNormalStateDI1);
            this.TpInputs.Controls.Add(this.CbInputsNormalStateDI2);
            this.TpInputs.Controls.Add(this.CbInputsNormalStateDI3);
            this.TpInputs.Controls.Add(this.CbInputsNormalStateDI4);
            this.TpInputs.Controls.Add(this.CbAI1Range);
            this.TpInputs.Controls.Add(this.CbAI2Range);
            this.TpInputs.Controls.Add(this.CbAI3Range);
            this.TpInputs.Controls.Add(this.CbAI4Range);
            this.TpInputs.Location = new System.Drawing.Point(4, 22);
            this.TpInputs.Name = "TpInputs";
            this.TpInputs.Padding = new System.Windows.Forms.Padding(3);
            this.TpInputs.Size = new System.Drawing.Size(392, 377);
            this.TpInputs.TabIndex = 3;
            this.TpInputs.Text = "Inputs";
            this.TpInputs.UseVisualStyleBackColor = true;
            // 
            // TpOutputs
            // 
            this.TpOutputs.Controls.Add(this.ChbManualoverfan);
            this.TpOutputs.Controls.Add(this.ChbManualOverheat);
            this.TpOutputs.Controls.Add(this.ChbManualOverCool);
            this.TpOutputs.Controls.Add(this.ChbOutputsManualDO4);
            this.TpOutputs.Controls.Add(this.ChbOutputsManualDO5);
            this.TpOutputs.Controls.Add(this.ChbOutputsManualSWCO);
            this.TpOutputs.Controls.Add(this.CbManualoverfan);
            this.TpOutputs.Controls.Add(this.TbManualoverheat);
            this.TpOutputs.Controls.Add(this.TbManualovercool);
            this.TpOutputs.Location = new System.Drawing.Point(4, 22);
            this.TpOutputs.Name = "TpOutputs";
            this.TpOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.TpOutputs.Size = new System.Drawing.Size(392, 377);
            this.TpOutputs.TabIndex = 4;
            this.TpOutputs.Text = "Outputs";
            this.TpOutputs.UseVisualStyleBackColor = true;
            // 
            // TpSerialPortsSettings
            // 
            this.TpSerialPortsSettings.Controls.Add(this.CbSerialPortSettingsParity);
            this.TpSerialPortsSettings.Controls.Add(this.CbSerialPortSettingsStopBits);
            this.TpSerialPortsSettings.Location = new System.Drawing.Point(4, 22);
            this.TpSerialPortsSettings.Name = "TpSerialPortsSettings";
            this.TpSerialPortsSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TpSerialPortsSettings.Size = new System.Drawing.Size(392, 377);
            this.TpSerialPortsSettings.TabIndex = 5;
            this.TpSerialPortsSettings.Text = "SP settings";
            this.TpSerialPortsSettings.UseVisualStyleBackColor = true;
            // 
            // TpFanMode
            // 
            this.TpFanMode.Controls.Add(this.Chb_FanMode_Allowed_Auto);
            this.TpFanMode.Controls.Add(this.Rb_FanMode_Set_Auto);
            this.TpFanMode.Controls.Add(this.Chb_FanMode_Allowed_Off);
            this.TpFanMode.Controls.Add(this.Rb_FanMode_Set_Off);
            this.TpFanMode.Controls.Add(this.Chb_FanMode_Allowed_Man1);
            this.TpFanMode.Controls.Add(this.Rb_FanMode_Set_Man1);
            this.TpFanMode.Controls.Add(this.Chb_FanMode_Allowed_Man2);
            this.TpFanMode.Controls.Add(this.Rb_FanMode_Set_Man2);
            this.TpFanMode.Controls.Add(this.Chb_FanMode_Allowed_Man3);
            this.TpFanMode.Controls.Add(this.Rb_FanMode_Set_Man3);
            this.TpFanMode.Location = new System.Drawing.Point(4, 22);
            this.TpFanMode.Name = "TpFanMode";
            this.TpFanMode.Padding = new System.Windows.Forms.Padding(3);
            this.TpFanMode.Size = new System.Drawing.Size(392, 377);
            this.TpFanMode.TabIndex = 6;
            this.TpFanMode.Text = "Fan mode";
            this.TpFanMode.UseVisualStyleBackColor = true;
            // 
            // BtDOFan3
            // 
            this.BtDOFan3.Location = new System.Drawing.Point(159, 417);
            this.BtDOFan3.Name = "BtDOFan3";
            this.BtDOFan3.Size = new System.Drawing.Size(150, 20);
            this.BtDOFan3.TabIndex = 0;
            this.BtDOFan3.Text = "BtDOFan3";
            this.BtDOFan3.Click += new System.EventHandler(this.btoutfan3_Click);
            // 
            // BtDO4
            // 
            this.BtDO4.Location = new System.Drawing.Point(3, 443);
            this.BtDO4.Name = "BtDO4";
            this.BtDO4.Size = new System.Drawing.Size(150, 20);
            this.BtDO4.TabIndex = 1;
            this.BtDO4.Text = "BtDO4";
            // 
            // BtDO5
            // 
            this.BtDO5.Location = new System.Drawing.Point(159, 443);
            this.BtDO5.Name = "BtDO5";
            this.BtDO5.Size = new System.Drawing.Size(150, 20);
            this.BtDO5.TabIndex = 2;
            this.BtDO5.Text = "BtDO5";
            // 
            // BtDOHeat
            // 
            this.BtDOHeat.Location = new System.Drawing.Point(3, 469);
            this.BtDOHeat.Name = "BtDOHeat";
            this.BtDOHeat.Size = new System.Drawing.Size(150, 20);
            this.BtDOHeat.TabIndex = 3;
            this.BtDOHeat.Text = "BtDOHeat";
            this.BtDOHeat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // BtDOCool
            // 
            this.BtDOCool.Location = new System.Drawing.Point(159, 469);
            this.BtDOCool.Name = "BtDOCool";
            this.BtDOCool.Size = new System.Drawing.Size(150, 20);
            this.BtDOCool.TabIndex = 4;
            this.BtDOCool.Text = "BtDOCool";
            this.BtDOCool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(3, 495);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 5;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtInputsDI1
            // 
            this.BtInputsDI1.Location = new System.Drawing.Point(6, 6);
            this.BtInputsDI1.Name = "BtInputsDI1";
            this.BtInputsDI1.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI1.TabIndex = 6;
            this.BtInputsDI1.Text = "BtInputsDI1";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(159, 495);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 7;
            this.BtDI2.Text = "BtDI2";
            // 
            // BtInputsDI2
            // 
            this.BtInputsDI2.Location = new System.Drawing.Point(162, 6);
            this.BtInputsDI2.Name = "BtInputsDI2";
            this.BtInputsDI2.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI2.TabIndex = 8;
            this.BtInputsDI2.Text = "BtInputsDI2";
            // 
            // BtChangeOver
            // 
            this.BtChangeOver.Location = new System.Drawing.Point(3, 521);
            this.BtChangeOver.Name = "BtChangeOver";
            this.BtChangeOver.Size = new System.Drawing.Size(150, 20);
            this.BtChangeOver.TabIndex = 9;
            this.BtChangeOver.Text = "BtChangeOver";
            // 
            // BtInputsDI3
            // 
            this.BtInputsDI3.Location = new System.Drawing.Point(159, 521);
            this.BtInputsDI3.Name = "BtInputsDI3";
            this.BtInputsDI3.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI3.TabIndex = 10;
            this.BtInputsDI3.Text = "BtInputsDI3";
            // 
            // BtParty
            // 
            this.BtParty.Location = new System.Drawing.Point(3, 547);
            this.BtParty.Name = "BtParty";
            this.BtParty.Size = new System.Drawing.Size(150, 20);
            this.BtParty.TabIndex = 11;
            this.BtParty.Text = "BtParty";
            // 
            // BtInputsDI4
            // 
            this.BtInputsDI4.Location = new System.Drawing.Point(159, 547);
            this.BtInputsDI4.Name = "BtInputsDI4";
            this.BtInputsDI4.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI4.TabIndex = 12;
            this.BtInputsDI4.Text = "BtInputsDI4";
            // 
            // BtHeatReq
            // 
            this.BtHeatReq.Location = new System.Drawing.Point(3, 573);
            this.BtHeatReq.Name = "BtHeatReq";
            this.BtHeatReq.Size = new System.Drawing.Size(150, 20);
            this.BtHeatReq.TabIndex = 13;
            this.BtHeatReq.Text = "BtHeatReq";
            // 
            // BtCoolReq
            // 
            this.BtCoolReq.Location = new System.Drawing.Point(159, 573);
            this.BtCoolReq.Name = "BtCoolReq";
            this.BtCoolReq.Size = new System.Drawing.Size(150, 20);
            this.BtCoolReq.TabIndex = 14;
            this.BtCoolReq.Text = "BtCoolReq";
            // 
            // Tb_RTC_Time
            // 
            this.Tb_RTC_Time.Location = new System.Drawing.Point(159, 235);
            this.Tb_RTC_Time.Name = "Tb_RTC_Time";
            this.Tb_RTC_Time.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Time.TabIndex = 15;
            // 
            // Tb_RTC_Day
            // 
            this.Tb_RTC_Day.Location = new System.Drawing.Point(3, 261);
            this.Tb_RTC_Day.Name = "Tb_RTC_Day";
            this.Tb_RTC_Day.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Day.TabIndex = 16;
            // 
            // Tb_RTC_Date
            // 
            this.Tb_RTC_Date.Location = new System.Drawing.Point(159, 261);
            this.Tb_RTC_Date.Name = "Tb_RTC_Date";
            this.Tb_RTC_Date.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Date.TabIndex = 17;
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(3, 287);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 18;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(159, 287);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 19;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(3, 313);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 20;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(159, 313);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 21;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(3, 339);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 22;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(159, 339);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 23;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(3, 365);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 24;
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
            this.CbSynchronizeDay.Location = new System.Drawing.Point(159, 365);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 25;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(3, 53);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 26;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(159, 131);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(150, 20);
            this.TbPIDHeat.TabIndex = 27;
            // 
            // TbPIDCool
            // 
            this.TbPIDCool.Location = new System.Drawing.Point(3, 157);
            this.TbPIDCool.Name = "TbPIDCool";
            this.TbPIDCool.Size = new System.Drawing.Size(150, 20);
            this.TbPIDCool.TabIndex = 28;
            // 
            // TbFanspeed
            // 
            this.TbFanspeed.Location = new System.Drawing.Point(159, 157);
            this.TbFanspeed.Name = "TbFanspeed";
            this.TbFanspeed.Size = new System.Drawing.Size(150, 20);
            this.TbFanspeed.TabIndex = 29;
            // 
            // TbUCcommstate
            // 
            this.TbUCcommstate.Location = new System.Drawing.Point(3, 183);
            this.TbUCcommstate.Name = "TbUCcommstate";
            this.TbUCcommstate.Size = new System.Drawing.Size(150, 20);
            this.TbUCcommstate.TabIndex = 30;
            // 
            // TbActTempUC010
            // 
            this.TbActTempUC010.Location = new System.Drawing.Point(3, 599);
            this.TbActTempUC010.Name = "TbActTempUC010";
            this.TbActTempUC010.Size = new System.Drawing.Size(150, 20);
            this.TbActTempUC010.TabIndex = 31;
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(159, 183);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.TbOutsideTemp.TabIndex = 32;
            // 
            // TbActTempFC020
            // 
            this.TbActTempFC020.Location = new System.Drawing.Point(159, 599);
            this.TbActTempFC020.Name = "TbActTempFC020";
            this.TbActTempFC020.Size = new System.Drawing.Size(150, 20);
            this.TbActTempFC020.TabIndex = 33;
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(3, 209);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(150, 20);
            this.TbActMode.TabIndex = 34;
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(159, 209);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(150, 20);
            this.TbSetptHeat.TabIndex = 35;
            // 
            // TbSetptCool
            // 
            this.TbSetptCool.Location = new System.Drawing.Point(3, 235);
            this.TbSetptCool.Name = "TbSetptCool";
            this.TbSetptCool.Size = new System.Drawing.Size(150, 20);
            this.TbSetptCool.TabIndex = 36;
            // 
            // TbAnalogOutput1
            // 
            this.TbAnalogOutput1.Location = new System.Drawing.Point(3, 625);
            this.TbAnalogOutput1.Name = "TbAnalogOutput1";
            this.TbAnalogOutput1.Size = new System.Drawing.Size(150, 20);
            this.TbAnalogOutput1.TabIndex = 37;
            // 
            // TbAnalogOutput2
            // 
            this.TbAnalogOutput2.Location = new System.Drawing.Point(159, 625);
            this.TbAnalogOutput2.Name = "TbAnalogOutput2";
            this.TbAnalogOutput2.Size = new System.Drawing.Size(150, 20);
            this.TbAnalogOutput2.TabIndex = 38;
            // 
            // TbInputsAI1Value
            // 
            this.TbInputsAI1Value.Location = new System.Drawing.Point(3, 651);
            this.TbInputsAI1Value.Name = "TbInputsAI1Value";
            this.TbInputsAI1Value.Size = new System.Drawing.Size(150, 20);
            this.TbInputsAI1Value.TabIndex = 39;
            // 
            // TbInputsAI2Value
            // 
            this.TbInputsAI2Value.Location = new System.Drawing.Point(159, 651);
            this.TbInputsAI2Value.Name = "TbInputsAI2Value";
            this.TbInputsAI2Value.Size = new System.Drawing.Size(150, 20);
            this.TbInputsAI2Value.TabIndex = 40;
            // 
            // TbInputsAI3Value
            // 
            this.TbInputsAI3Value.Location = new System.Drawing.Point(3, 677);
            this.TbInputsAI3Value.Name = "TbInputsAI3Value";
            this.TbInputsAI3Value.Size = new System.Drawing.Size(150, 20);
            this.TbInputsAI3Value.TabIndex = 41;
            // 
            // TbInputsAI4Value
            // 
            this.TbInputsAI4Value.Location = new System.Drawing.Point(159, 677);
            this.TbInputsAI4Value.Name = "TbInputsAI4Value";
            this.TbInputsAI4Value.Size = new System.Drawing.Size(150, 20);
            this.TbInputsAI4Value.TabIndex = 42;
            // 
            // TbSetTempCorrection
            // 
            this.TbSetTempCorrection.Location = new System.Drawing.Point(6, 6);
            this.TbSetTempCorrection.Name = "TbSetTempCorrection";
            this.TbSetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.TbSetTempCorrection.TabIndex = 43;
            // 
            // TbSetDayHeatingTemp
            // 
            this.TbSetDayHeatingTemp.Location = new System.Drawing.Point(162, 6);
            this.TbSetDayHeatingTemp.Name = "TbSetDayHeatingTemp";
            this.TbSetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.TbSetDayHeatingTemp.TabIndex = 44;
            this.TbSetDayHeatingTemp.Enter += new System.EventHandler(this.TbSetDayHeatingTemp_Enter);
            this.TbSetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDayHeatingTemp_KeyDown);
            this.TbSetDayHeatingTemp.Leave += new System.EventHandler(this.TbSetDayHeatingTemp_Leave);
            // 
            // TbSetNightHeatingTemp
            // 
            this.TbSetNightHeatingTemp.Location = new System.Drawing.Point(6, 32);
            this.TbSetNightHeatingTemp.Name = "TbSetNightHeatingTemp";
            this.TbSetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.TbSetNightHeatingTemp.TabIndex = 45;
            this.TbSetNightHeatingTemp.Enter += new System.EventHandler(this.TbSetNightHeatingTemp_Enter);
            this.TbSetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetNightHeatingTemp_KeyDown);
            this.TbSetNightHeatingTemp.Leave += new System.EventHandler(this.TbSetNightHeatingTemp_Leave);
            // 
            // TbSetDepressionHeatingTemp
            // 
            this.TbSetDepressionHeatingTemp.Location = new System.Drawing.Point(162, 32);
            this.TbSetDepressionHeatingTemp.Name = "TbSetDepressionHeatingTemp";
            this.TbSetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.TbSetDepressionHeatingTemp.TabIndex = 46;
            this.TbSetDepressionHeatingTemp.Enter += new System.EventHandler(this.TbSetDepressionHeatingTemp_Enter);
            this.TbSetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDepressionHeatingTemp_KeyDown);
            this.TbSetDepressionHeatingTemp.Leave += new System.EventHandler(this.TbSetDepressionHeatingTemp_Leave);
            // 
            // SetDayCoolingTemp
            // 
            this.SetDayCoolingTemp.Location = new System.Drawing.Point(6, 58);
            this.SetDayCoolingTemp.Name = "SetDayCoolingTemp";
            this.SetDayCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.SetDayCoolingTemp.TabIndex = 47;
            this.SetDayCoolingTemp.Enter += new System.EventHandler(this.SetDayCoolingTemp_Enter);
            this.SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetDayCoolingTemp_KeyDown);
            this.SetDayCoolingTemp.Leave += new System.EventHandler(this.SetDayCoolingTemp_Leave);
            // 
            // TbSetNightCoolingTemp
            // 
            this.TbSetNightCoolingTemp.Location = new System.Drawing.Point(162, 58);
            this.TbSetNightCoolingTemp.Name = "TbSetNightCoolingTemp";
            this.TbSetNightCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.TbSetNightCoolingTemp.TabIndex = 48;
            this.TbSetNightCoolingTemp.Enter += new System.EventHandler(this.TbSetNightCoolingTemp_Enter);
            this.TbSetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetNightCoolingTemp_KeyDown);
            this.TbSetNightCoolingTemp.Leave += new System.EventHandler(this.TbSetNightCoolingTemp_Leave);
            // 
            // TbSetDepressionCoolingTemp
            // 
            this.TbSetDepressionCoolingTemp.Location = new System.Drawing.Point(6, 84);
            this.TbSetDepressionCoolingTemp.Name = "TbSetDepressionCoolingTemp";
            this.TbSetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.TbSetDepressionCoolingTemp.TabIndex = 49;
            this.TbSetDepressionCoolingTemp.Enter += new System.EventHandler(this.TbSetDepressionCoolingTemp_Enter);
            this.TbSetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDepressionCoolingTemp_KeyDown);
            this.TbSetDepressionCoolingTemp.Leave += new System.EventHandler(this.TbSetDepressionCoolingTemp_Leave);
            // 
            // TbMinRelativeTempCorrection
            // 
            this.TbMinRelativeTempCorrection.Location = new System.Drawing.Point(162, 84);
            this.TbMinRelativeTempCorrection.Name = "TbMinRelativeTempCorrection";
            this.TbMinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.TbMinRelativeTempCorrection.TabIndex = 50;
            this.TbMinRelativeTempCorrection.Enter += new System.EventHandler(this.TbMinRelativeTempCorrection_Enter);
            this.TbMinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMinRelativeTempCorrection_KeyDown);
            this.TbMinRelativeTempCorrection.Leave += new System.EventHandler(this.TbMinRelativeTempCorrection_Leave);
            // 
            // TbMaxRelativeTempCorrection
            // 
            this.TbMaxRelativeTempCorrection.Location = new System.Drawing.Point(6, 110);
            this.TbMaxRelativeTempCorrection.Name = "TbMaxRelativeTempCorrection";
            this.TbMaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.TbMaxRelativeTempCorrection.TabIndex = 51;
            this.TbMaxRelativeTempCorrection.Enter += new System.EventHandler(this.TbMaxRelativeTempCorrection_Enter);
            this.TbMaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMaxRelativeTempCorrection_KeyDown);
            this.TbMaxRelativeTempCorrection.Leave += new System.EventHandler(this.TbMaxRelativeTempCorrection_Leave);
            // 
            // ChbManualoverfan
            // 
            this.ChbManualoverfan.Location = new System.Drawing.Point(6, 6);
            this.ChbManualoverfan.Name = "ChbManualoverfan";
            this.ChbManualoverfan.Size = new System.Drawing.Size(150, 20);
            this.ChbManualoverfan.TabIndex = 52;
            this.ChbManualoverfan.Text = "ChbManualoverfan";
            this.ChbManualoverfan.CheckedChanged += new System.EventHandler(this.ChbManualoverfan_CheckedChanged);
            // 
            // ChbManualOverheat
            // 
            this.ChbManualOverheat.Location = new System.Drawing.Point(162, 6);
            this.ChbManualOverheat.Name = "ChbManualOverheat";
            this.ChbManualOverheat.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverheat.TabIndex = 53;
            this.ChbManualOverheat.Text = "ChbManualOverheat";
            this.ChbManualOverheat.CheckedChanged += new System.EventHandler(this.ChbManualOverheat_CheckedChanged);
            // 
            // ChbManualOverCool
            // 
            this.ChbManualOverCool.Location = new System.Drawing.Point(6, 32);
            this.ChbManualOverCool.Name = "ChbManualOverCool";
            this.ChbManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverCool.TabIndex = 54;
            this.ChbManualOverCool.Text = "ChbManualOverCool";
            this.ChbManualOverCool.CheckedChanged += new System.EventHandler(this.ChbManualOverCool_CheckedChanged);
            // 
            // ChbOutputsManualDO4
            // 
            this.ChbOutputsManualDO4.Location = new System.Drawing.Point(162, 32);
            this.ChbOutputsManualDO4.Name = "ChbOutputsManualDO4";
            this.ChbOutputsManualDO4.Size = new System.Drawing.Size(150, 20);
            this.ChbOutputsManualDO4.TabIndex = 55;
            this.ChbOutputsManualDO4.Text = "ChbOutputsManualDO4";
            this.ChbOutputsManualDO4.CheckedChanged += new System.EventHandler(this.ChbOutputsManualDO4_CheckedChanged);
            // 
            // ChbOutputsManualDO5
            // 
            this.ChbOutputsManualDO5.Location = new System.Drawing.Point(6, 58);
            this.ChbOutputsManualDO5.Name = "ChbOutputsManualDO5";
            this.ChbOutputsManualDO5.Size = new System.Drawing.Size(150, 20);
            this.ChbOutputsManualDO5.TabIndex = 56;
            this.ChbOutputsManualDO5.Text = "ChbOutputsManualDO5";
            this.ChbOutputsManualDO5.CheckedChanged += new System.EventHandler(this.ChbOutputsManualDO5_CheckedChanged);
            // 
            // ChbOutputsManualSWCO
            // 
            this.ChbOutputsManualSWCO.Location = new System.Drawing.Point(162, 58);
            this.ChbOutputsManualSWCO.Name = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.Size = new System.Drawing.Size(150, 20);
            this.ChbOutputsManualSWCO.TabIndex = 57;
            this.ChbOutputsManualSWCO.Text = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.CheckedChanged += new System.EventHandler(this.ChbOutputsManualSWCO_CheckedChanged);
            // 
            // CbManualoverfan
            // 
            this.CbManualoverfan.Items.AddRange(new object[] {
            "Off",
            "Stage 1",
            "Stage 2",
            "Stage 3"});
            this.CbManualoverfan.Location = new System.Drawing.Point(6, 84);
            this.CbManualoverfan.Name = "CbManualoverfan";
            this.CbManualoverfan.Size = new System.Drawing.Size(150, 20);
            this.CbManualoverfan.TabIndex = 58;
            this.CbManualoverfan.SelectedIndexChanged += new System.EventHandler(this.CbManualoverfan_SelectedIndexChanged);
            // 
            // TbManualoverheat
            // 
            this.TbManualoverheat.Location = new System.Drawing.Point(162, 84);
            this.TbManualoverheat.Name = "TbManualoverheat";
            this.TbManualoverheat.Size = new System.Drawing.Size(150, 20);
            this.TbManualoverheat.TabIndex = 59;
            this.TbManualoverheat.Enter += new System.EventHandler(this.TbManualoverheat_Enter);
            this.TbManualoverheat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbManualoverheat_KeyDown);
            this.TbManualoverheat.Leave += new System.EventHandler(this.TbManualoverheat_Leave);
            // 
            // TbManualovercool
            // 
            this.TbManualovercool.Location = new System.Drawing.Point(6, 110);
            this.TbManualovercool.Name = "TbManualovercool";
            this.TbManualovercool.Size = new System.Drawing.Size(150, 20);
            this.TbManualovercool.TabIndex = 60;
            this.TbManualovercool.Enter += new System.EventHandler(this.TbManualovercool_Enter);
            this.TbManualovercool.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbManualovercool_KeyDown);
            this.TbManualovercool.Leave += new System.EventHandler(this.TbManualovercool_Leave);
            // 
            // CbSerialPortSettingsParity
            // 
            this.CbSerialPortSettingsParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.CbSerialPortSettingsParity.Location = new System.Drawing.Point(6, 6);
            this.CbSerialPortSettingsParity.Name = "CbSerialPortSettingsParity";
            this.CbSerialPortSettingsParity.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsParity.TabIndex = 61;
            this.CbSerialPortSettingsParity.SelectedIndexChanged += new System.EventHandler(this.CbSerialPortSettingsParity_SelectedIndexChanged);
            // 
            // CbSerialPortSettingsStopBits
            // 
            this.CbSerialPortSettingsStopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.CbSerialPortSettingsStopBits.Location = new System.Drawing.Point(162, 6);
            this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
            this.CbSerialPortSettingsStopBits.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsStopBits.TabIndex = 62;
            this.CbSerialPortSettingsStopBits.SelectedIndexChanged += new System.EventHandler(this.CbSerialPortSettingsStopBits_SelectedIndexChanged);
            // 
            // CbInputsDI1regulationDI1
            // 
            this.CbInputsDI1regulationDI1.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI1regulationDI1.Location = new System.Drawing.Point(6, 32);
            this.CbInputsDI1regulationDI1.Name = "CbInputsDI1regulationDI1";
            this.CbInputsDI1regulationDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI1regulationDI1.TabIndex = 63;
            this.CbInputsDI1regulationDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1regulationDI1_SelectedIndexChanged);
            // 
            // CbInputsDI2regulationDI2
            // 
            this.CbInputsDI2regulationDI2.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI2regulationDI2.Location = new System.Drawing.Point(162, 32);
            this.CbInputsDI2regulationDI2.Name = "CbInputsDI2regulationDI2";
            this.CbInputsDI2regulationDI2.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI2regulationDI2.TabIndex = 64;
            this.CbInputsDI2regulationDI2.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI2regulationDI2_SelectedIndexChanged);
            // 
            // CbInputsDI3regulationDI3
            // 
            this.CbInputsDI3regulationDI3.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI3regulationDI3.Location = new System.Drawing.Point(6, 58);
            this.CbInputsDI3regulationDI3.Name = "CbInputsDI3regulationDI3";
            this.CbInputsDI3regulationDI3.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI3regulationDI3.TabIndex = 65;
            this.CbInputsDI3regulationDI3.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI3regulationDI3_SelectedIndexChanged);
            // 
            // CbInputsDI4regulationDI4
            // 
            this.CbInputsDI4regulationDI4.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI4regulationDI4.Location = new System.Drawing.Point(162, 58);
            this.CbInputsDI4regulationDI4.Name = "CbInputsDI4regulationDI4";
            this.CbInputsDI4regulationDI4.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI4regulationDI4.TabIndex = 66;
            this.CbInputsDI4regulationDI4.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI4regulationDI4_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI1
            // 
            this.CbInputsNormalStateDI1.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI1.Location = new System.Drawing.Point(6, 84);
            this.CbInputsNormalStateDI1.Name = "CbInputsNormalStateDI1";
            this.CbInputsNormalStateDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI1.TabIndex = 67;
            this.CbInputsNormalStateDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI1_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI2
            // 
            this.CbInputsNormalStateDI2.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI2.Location = new System.Drawing.Point(162, 84);
            this.CbInputsNormalStateDI2.Name = "CbInputsNormalStateDI2";
            this.CbInputsNormalStateDI2.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI2.TabIndex = 68;
            this.CbInputsNormalStateDI2.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI2_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI3
            // 
            this.CbInputsNormalStateDI3.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI3.Location = new System.Drawing.Point(6, 110);
            this.CbInputsNormalStateDI3.Name = "CbInputsNormalStateDI3";
            this.CbInputsNormalStateDI3.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI3.TabIndex = 69;
            this.CbInputsNormalStateDI3.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI3_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI4
            // 
            this.CbInputsNormalStateDI4.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI4.Location = new System.Drawing.Point(162, 110);
            this.CbInputsNormalStateDI4.Name = "CbInputsNormalStateDI4";
            this.CbInputsNormalStateDI4.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI4.TabIndex = 70;
            this.CbInputsNormalStateDI4.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI4_SelectedIndexChanged);
            // 
            // CbAI1Range
            // 
            this.CbAI1Range.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbAI1Range.Location = new System.Drawing.Point(6, 136);
            this.CbAI1Range.Name = "CbAI1Range";
            this.CbAI1Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI1Range.TabIndex = 71;
            this.CbAI1Range.SelectedIndexChanged += new System.EventHandler(this.CbAI1Range_SelectedIndexChanged);
            // 
            // CbAI2Range
            // 
            this.CbAI2Range.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbAI2Range.Location = new System.Drawing.Point(162, 136);
            this.CbAI2Range.Name = "CbAI2Range";
            this.CbAI2Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI2Range.TabIndex = 72;
            this.CbAI2Range.SelectedIndexChanged += new System.EventHandler(this.CbAI2Range_SelectedIndexChanged);
            // 
            // CbAI3Range
            // 
            this.CbAI3Range.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbAI3Range.Location = new System.Drawing.Point(6, 162);
            this.CbAI3Range.Name = "CbAI3Range";
            this.CbAI3Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI3Range.TabIndex = 73;
            this.CbAI3Range.SelectedIndexChanged += new System.EventHandler(this.CbAI3Range_SelectedIndexChanged);
            // 
            // CbAI4Range
            // 
            this.CbAI4Range.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbAI4Range.Location = new System.Drawing.Point(162, 162);
            this.CbAI4Range.Name = "CbAI4Range";
            this.CbAI4Range.Size = new System.Drawing.Size(150, 20);
            this.CbAI4Range.TabIndex = 74;
            this.CbAI4Range.SelectedIndexChanged += new System.EventHandler(this.CbAI4Range_SelectedIndexChanged);
            // 
            // BtDOFan1
            // 
            this.BtDOFan1.Location = new System.Drawing.Point(3, 703);
            this.BtDOFan1.Name = "BtDOFan1";
            this.BtDOFan1.Size = new System.Drawing.Size(150, 20);
            this.BtDOFan1.TabIndex = 75;
            this.BtDOFan1.Text = "BtDOFan1";
            this.BtDOFan1.Click += new System.EventHandler(this.btoutfan1_Click);
            // 
            // BtDOFan2
            // 
            this.BtDOFan2.Location = new System.Drawing.Point(159, 703);
            this.BtDOFan2.Name = "BtDOFan2";
            this.BtDOFan2.Size = new System.Drawing.Size(150, 20);
            this.BtDOFan2.TabIndex = 76;
            this.BtDOFan2.Text = "BtDOFan2";
            this.BtDOFan2.Click += new System.EventHandler(this.btoutfan2_Click);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(6, 6);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 77;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Rb_ControllerSettings_Limitation_Limitation
            // 
            this.Rb_ControllerSettings_Limitation_Limitation.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_Limitation_Limitation.Name = "Rb_ControllerSettings_Limitation_Limitation";
            this.Rb_ControllerSettings_Limitation_Limitation.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Limitation_Limitation.TabIndex = 78;
            this.Rb_ControllerSettings_Limitation_Limitation.Text = "Rb_ControllerSettings_Limitation_Limitation";
            this.Rb_ControllerSettings_Limitation_Limitation.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Limitation_Limitation_CheckedChanged);
            // 
            // Rb_ControllerSettings_Limitation_AI1
            // 
            this.Rb_ControllerSettings_Limitation_AI1.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_Limitation_AI1.Name = "Rb_ControllerSettings_Limitation_AI1";
            this.Rb_ControllerSettings_Limitation_AI1.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Limitation_AI1.TabIndex = 79;
            this.Rb_ControllerSettings_Limitation_AI1.Text = "Rb_ControllerSettings_Limitation_AI1";
            this.Rb_ControllerSettings_Limitation_AI1.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Limitation_AI1_CheckedChanged);
            // 
            // Rb_ControllerSettings_Limitation_Average
            // 
            this.Rb_ControllerSettings_Limitation_Average.Location = new System.Drawing.Point(6, 71);
            this.Rb_ControllerSettings_Limitation_Average.Name = "Rb_ControllerSettings_Limitation_Average";
            this.Rb_ControllerSettings_Limitation_Average.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_Limitation_Average.TabIndex = 80;
            this.Rb_ControllerSettings_Limitation_Average.Text = "Rb_ControllerSettings_Limitation_Average";
            this.Rb_ControllerSettings_Limitation_Average.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Limitation_Average_CheckedChanged);
            // 
            // Rb_ControllerSettings_RoomUnit_UC010
            // 
            this.Rb_ControllerSettings_RoomUnit_UC010.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_RoomUnit_UC010.Name = "Rb_ControllerSettings_RoomUnit_UC010";
            this.Rb_ControllerSettings_RoomUnit_UC010.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RoomUnit_UC010.TabIndex = 81;
            this.Rb_ControllerSettings_RoomUnit_UC010.Text = "Rb_ControllerSettings_RoomUnit_UC010";
            this.Rb_ControllerSettings_RoomUnit_UC010.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RoomUnit_UC010_CheckedChanged);
            // 
            // Rb_ControllerSettings_AnalogUnit
            // 
            this.Rb_ControllerSettings_AnalogUnit.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_AnalogUnit.Name = "Rb_ControllerSettings_AnalogUnit";
            this.Rb_ControllerSettings_AnalogUnit.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_AnalogUnit.TabIndex = 82;
            this.Rb_ControllerSettings_AnalogUnit.Text = "Rb_ControllerSettings_AnalogUnit";
            // 
            // Rb_ControllerType_FancoilType_4pipe
            // 
            this.Rb_ControllerType_FancoilType_4pipe.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerType_FancoilType_4pipe.Name = "Rb_ControllerType_FancoilType_4pipe";
            this.Rb_ControllerType_FancoilType_4pipe.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerType_FancoilType_4pipe.TabIndex = 83;
            this.Rb_ControllerType_FancoilType_4pipe.Text = "Rb_ControllerType_FancoilType_4pipe";
            // 
            // Rb_ControllerType_FancoilType_2pipe
            // 
            this.Rb_ControllerType_FancoilType_2pipe.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerType_FancoilType_2pipe.Name = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerType_FancoilType_2pipe.TabIndex = 84;
            this.Rb_ControllerType_FancoilType_2pipe.Text = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.CheckedChanged += new System.EventHandler(this.RbFancoilType2pipe_CheckedChanged);
            // 
            // Tb_ControllerSettings_PotCorrrection
            // 
            this.Tb_ControllerSettings_PotCorrrection.Location = new System.Drawing.Point(6, 186);
            this.Tb_ControllerSettings_PotCorrrection.Name = "Tb_ControllerSettings_PotCorrrection";
            this.Tb_ControllerSettings_PotCorrrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_PotCorrrection.TabIndex = 85;
            this.Tb_ControllerSettings_PotCorrrection.Enter += new System.EventHandler(this.TbPotCorr_Enter);
            this.Tb_ControllerSettings_PotCorrrection.Leave += new System.EventHandler(this.TbPotCorr_Leave);
            this.Tb_ControllerSettings_PotCorrrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPotCorr_KeyDown);
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(162, 186);
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 86;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // Tb_ControllerSettings_OutTempSensorCorr
            // 
            this.Tb_ControllerSettings_OutTempSensorCorr.Location = new System.Drawing.Point(6, 212);
            this.Tb_ControllerSettings_OutTempSensorCorr.Name = "Tb_ControllerSettings_OutTempSensorCorr";
            this.Tb_ControllerSettings_OutTempSensorCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_OutTempSensorCorr.TabIndex = 87;
            this.Tb_ControllerSettings_OutTempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_Leave);
            this.Tb_ControllerSettings_OutTempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_Enter);
            this.Tb_ControllerSettings_OutTempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_KeyDown);
            // 
            // Tb_ControllerSettings_MinPotCorr
            // 
            this.Tb_ControllerSettings_MinPotCorr.Location = new System.Drawing.Point(162, 212);
            this.Tb_ControllerSettings_MinPotCorr.Name = "Tb_ControllerSettings_MinPotCorr";
            this.Tb_ControllerSettings_MinPotCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_MinPotCorr.TabIndex = 88;
            this.Tb_ControllerSettings_MinPotCorr.Enter += new System.EventHandler(this.TbMinPotCorr_Enter);
            this.Tb_ControllerSettings_MinPotCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMinPotCorr_KeyDown);
            this.Tb_ControllerSettings_MinPotCorr.Leave += new System.EventHandler(this.TbMinPotCorr_Leave);
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(6, 238);
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 89;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(162, 238);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 90;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_ControllerSettings_MaxPotCorr
            // 
            this.Tb_ControllerSettings_MaxPotCorr.Location = new System.Drawing.Point(6, 264);
            this.Tb_ControllerSettings_MaxPotCorr.Name = "Tb_ControllerSettings_MaxPotCorr";
            this.Tb_ControllerSettings_MaxPotCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_MaxPotCorr.TabIndex = 91;
            this.Tb_ControllerSettings_MaxPotCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMaxPotCorr_KeyDown);
            this.Tb_ControllerSettings_MaxPotCorr.Leave += new System.EventHandler(this.TbMaxPotCorr_Leave);
            this.Tb_ControllerSettings_MaxPotCorr.Enter += new System.EventHandler(this.TbMaxPotCorr_Enter);
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(162, 264);
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 92;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Temp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            this.Chb_ControllerSettings_ShowMode_OutTemp.Location = new System.Drawing.Point(6, 290);
            this.Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 93;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Text = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            this.Chb_ControllerSettings_ShowMode_Time.Location = new System.Drawing.Point(162, 290);
            this.Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Time.TabIndex = 94;
            this.Chb_ControllerSettings_ShowMode_Time.Text = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Time_CheckedChanged);
            // 
            // Tb_ControllerSettings_ChangeOverPeriod
            // 
            this.Tb_ControllerSettings_ChangeOverPeriod.Location = new System.Drawing.Point(6, 316);
            this.Tb_ControllerSettings_ChangeOverPeriod.Name = "Tb_ControllerSettings_ChangeOverPeriod";
            this.Tb_ControllerSettings_ChangeOverPeriod.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_ChangeOverPeriod.TabIndex = 95;
            this.Tb_ControllerSettings_ChangeOverPeriod.Enter += new System.EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Enter);
            this.Tb_ControllerSettings_ChangeOverPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_KeyDown);
            this.Tb_ControllerSettings_ChangeOverPeriod.Leave += new System.EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Leave);
            // 
            // RbPresenceModeComfortDay
            // 
            this.RbPresenceModeComfortDay.Location = new System.Drawing.Point(6, 6);
            this.RbPresenceModeComfortDay.Name = "RbPresenceModeComfortDay";
            this.RbPresenceModeComfortDay.Size = new System.Drawing.Size(150, 20);
            this.RbPresenceModeComfortDay.TabIndex = 96;
            this.RbPresenceModeComfortDay.Text = "RbPresenceModeComfortDay";
            this.RbPresenceModeComfortDay.CheckedChanged += new System.EventHandler(this.RbPresenceModeComfortDay_CheckedChanged);
            // 
            // RbPresenceModeDepressNight
            // 
            this.RbPresenceModeDepressNight.Location = new System.Drawing.Point(162, 6);
            this.RbPresenceModeDepressNight.Name = "RbPresenceModeDepressNight";
            this.RbPresenceModeDepressNight.Size = new System.Drawing.Size(150, 20);
            this.RbPresenceModeDepressNight.TabIndex = 97;
            this.RbPresenceModeDepressNight.Text = "RbPresenceModeDepressNight";
            this.RbPresenceModeDepressNight.CheckedChanged += new System.EventHandler(this.RbPresenceModeDepressNight_CheckedChanged);
            // 
            // RbPresenceModeEconomyDepression
            // 
            this.RbPresenceModeEconomyDepression.Location = new System.Drawing.Point(6, 32);
            this.RbPresenceModeEconomyDepression.Name = "RbPresenceModeEconomyDepression";
            this.RbPresenceModeEconomyDepression.Size = new System.Drawing.Size(150, 20);
            this.RbPresenceModeEconomyDepression.TabIndex = 98;
            this.RbPresenceModeEconomyDepression.Text = "RbPresenceModeEconomyDepression";
            this.RbPresenceModeEconomyDepression.CheckedChanged += new System.EventHandler(this.RbPresenceModeEconomyDepression_CheckedChanged);
            // 
            // RbPresenceModeAuto
            // 
            this.RbPresenceModeAuto.Location = new System.Drawing.Point(162, 32);
            this.RbPresenceModeAuto.Name = "RbPresenceModeAuto";
            this.RbPresenceModeAuto.Size = new System.Drawing.Size(150, 20);
            this.RbPresenceModeAuto.TabIndex = 99;
            this.RbPresenceModeAuto.Text = "RbPresenceModeAuto";
            this.RbPresenceModeAuto.CheckedChanged += new System.EventHandler(this.RbPresenceModeAuto_CheckedChanged);
            // 
            // RbPresenceModeParty
            // 
            this.RbPresenceModeParty.Location = new System.Drawing.Point(6, 58);
            this.RbPresenceModeParty.Name = "RbPresenceModeParty";
            this.RbPresenceModeParty.Size = new System.Drawing.Size(150, 20);
            this.RbPresenceModeParty.TabIndex = 100;
            this.RbPresenceModeParty.Text = "RbPresenceModeParty";
            this.RbPresenceModeParty.CheckedChanged += new System.EventHandler(this.RbPresenceModeParty_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Auto
            // 
            this.Chb_FanMode_Allowed_Auto.Location = new System.Drawing.Point(6, 6);
            this.Chb_FanMode_Allowed_Auto.Name = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Auto.TabIndex = 101;
            this.Chb_FanMode_Allowed_Auto.Text = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Auto_CheckedChanged);
            // 
            // Rb_FanMode_Set_Auto
            // 
            this.Rb_FanMode_Set_Auto.Location = new System.Drawing.Point(162, 6);
            this.Rb_FanMode_Set_Auto.Name = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Auto.TabIndex = 102;
            this.Rb_FanMode_Set_Auto.Text = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Auto_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Off
            // 
            this.Chb_FanMode_Allowed_Off.Location = new System.Drawing.Point(6, 32);
            this.Chb_FanMode_Allowed_Off.Name = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Off.TabIndex = 103;
            this.Chb_FanMode_Allowed_Off.Text = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Off_CheckedChanged);
            // 
            // Rb_FanMode_Set_Off
            // 
            this.Rb_FanMode_Set_Off.Location = new System.Drawing.Point(162, 32);
            this.Rb_FanMode_Set_Off.Name = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Off.TabIndex = 104;
            this.Rb_FanMode_Set_Off.Text = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Off_CheckedChanged);
            // 
            // Rb_ControllerSettings_PresenceMode_Residential
            // 
            this.Rb_ControllerSettings_PresenceMode_Residential.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Residential.Name = "Rb_ControllerSettings_PresenceMode_Residential";
            this.Rb_ControllerSettings_PresenceMode_Residential.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Residential.TabIndex = 105;
            this.Rb_ControllerSettings_PresenceMode_Residential.Text = "Rb_ControllerSettings_PresenceMode_Residential";
            // 
            // Chb_FanMode_Allowed_Man1
            // 
            this.Chb_FanMode_Allowed_Man1.Location = new System.Drawing.Point(6, 58);
            this.Chb_FanMode_Allowed_Man1.Name = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man1.TabIndex = 106;
            this.Chb_FanMode_Allowed_Man1.Text = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man1_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man1
            // 
            this.Rb_FanMode_Set_Man1.Location = new System.Drawing.Point(162, 58);
            this.Rb_FanMode_Set_Man1.Name = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man1.TabIndex = 107;
            this.Rb_FanMode_Set_Man1.Text = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man1_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man2
            // 
            this.Chb_FanMode_Allowed_Man2.Location = new System.Drawing.Point(6, 84);
            this.Chb_FanMode_Allowed_Man2.Name = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man2.TabIndex = 108;
            this.Chb_FanMode_Allowed_Man2.Text = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man2_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man2
            // 
            this.Rb_FanMode_Set_Man2.Location = new System.Drawing.Point(162, 84);
            this.Rb_FanMode_Set_Man2.Name = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man2.TabIndex = 109;
            this.Rb_FanMode_Set_Man2.Text = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man2_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man3
            // 
            this.Chb_FanMode_Allowed_Man3.Location = new System.Drawing.Point(6, 110);
            this.Chb_FanMode_Allowed_Man3.Name = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man3.TabIndex = 110;
            this.Chb_FanMode_Allowed_Man3.Text = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man3_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man3
            // 
            this.Rb_FanMode_Set_Man3.Location = new System.Drawing.Point(162, 110);
            this.Rb_FanMode_Set_Man3.Name = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man3.TabIndex = 111;
            this.Rb_FanMode_Set_Man3.Text = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man3_CheckedChanged);
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 112;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // Rb_ControllerSettings_TemperatureCorrection_Absolute
            // 
            this.Rb_ControllerSettings_TemperatureCorrection_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TemperatureCorrection_Absolute.Name = "Rb_ControllerSettings_TemperatureCorrection_Absolute";
            this.Rb_ControllerSettings_TemperatureCorrection_Absolute.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TemperatureCorrection_Absolute.TabIndex = 113;
            this.Rb_ControllerSettings_TemperatureCorrection_Absolute.Text = "Rb_ControllerSettings_TemperatureCorrection_Absolute";
            this.Rb_ControllerSettings_TemperatureCorrection_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TemperatureCorrection_Absolute_CheckedChanged);
            // 
            // Rb_ControllerSettings_TemperatureCorrection_Relative
            // 
            this.Rb_ControllerSettings_TemperatureCorrection_Relative.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_TemperatureCorrection_Relative.Name = "Rb_ControllerSettings_TemperatureCorrection_Relative";
            this.Rb_ControllerSettings_TemperatureCorrection_Relative.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TemperatureCorrection_Relative.TabIndex = 115;
            this.Rb_ControllerSettings_TemperatureCorrection_Relative.Text = "Rb_ControllerSettings_TemperatureCorrection_Relative";
            // 
            // Rb_ControllerSettings_StopFanWhenHeating_Enable
            // 
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Name = "Rb_ControllerSettings_StopFanWhenHeating_Enable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.TabIndex = 116;
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Text = "Rb_ControllerSettings_StopFanWhenHeating_Enable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_StopFanWhenHeating_Disable
            // 
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Name = "Rb_ControllerSettings_StopFanWhenHeating_Disable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.TabIndex = 117;
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Text = "Rb_ControllerSettings_StopFanWhenHeating_Disable";
            // 
            // Rb_ControllerSettings_StopFanWhenCooling_Enable
            // 
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Name = "Rb_ControllerSettings_StopFanWhenCooling_Enable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.TabIndex = 118;
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Text = "Rb_ControllerSettings_StopFanWhenCooling_Enable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_StopFanWhenCooling_Disable
            // 
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Name = "Rb_ControllerSettings_StopFanWhenCooling_Disable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.TabIndex = 119;
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Text = "Rb_ControllerSettings_StopFanWhenCooling_Disable";
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(6, 19);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 120;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(6, 45);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 23);
            this.BtInitialization.TabIndex = 163;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // Rb_ControllerSettings_NumberOfFanStage_3
            // 
            this.Rb_ControllerSettings_NumberOfFanStage_3.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_NumberOfFanStage_3.Name = "Rb_ControllerSettings_NumberOfFanStage_3";
            this.Rb_ControllerSettings_NumberOfFanStage_3.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_NumberOfFanStage_3.TabIndex = 121;
            this.Rb_ControllerSettings_NumberOfFanStage_3.Text = "Rb_ControllerSettings_NumberOfFanStage_3";
            this.Rb_ControllerSettings_NumberOfFanStage_3.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberOfFanStage_3_CheckedChanged);
            // 
            // Chb1600Ohm
            // 
            this.Chb1600Ohm.Location = new System.Drawing.Point(3, 729);
            this.Chb1600Ohm.Name = "Chb1600Ohm";
            this.Chb1600Ohm.Size = new System.Drawing.Size(150, 20);
            this.Chb1600Ohm.TabIndex = 122;
            this.Chb1600Ohm.Text = "Chb1600Ohm";
            // 
            // Chb5000Ohm
            // 
            this.Chb5000Ohm.Location = new System.Drawing.Point(159, 729);
            this.Chb5000Ohm.Name = "Chb5000Ohm";
            this.Chb5000Ohm.Size = new System.Drawing.Size(150, 20);
            this.Chb5000Ohm.TabIndex = 123;
            this.Chb5000Ohm.Text = "Chb5000Ohm";
            // 
            // Chb10V
            // 
            this.Chb10V.Location = new System.Drawing.Point(3, 755);
            this.Chb10V.Name = "Chb10V";
            this.Chb10V.Size = new System.Drawing.Size(150, 20);
            this.Chb10V.TabIndex = 124;
            this.Chb10V.Text = "Chb10V";
            // 
            // Chb20mA
            // 
            this.Chb20mA.Location = new System.Drawing.Point(159, 755);
            this.Chb20mA.Name = "Chb20mA";
            this.Chb20mA.Size = new System.Drawing.Size(150, 20);
            this.Chb20mA.TabIndex = 125;
            this.Chb20mA.Text = "Chb20mA";
            // 
            // Rb_ControllerSettings_NumberOfFanStage_2
            // 
            this.Rb_ControllerSettings_NumberOfFanStage_2.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_NumberOfFanStage_2.Name = "Rb_ControllerSettings_NumberOfFanStage_2";
            this.Rb_ControllerSettings_NumberOfFanStage_2.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_NumberOfFanStage_2.TabIndex = 126;
            this.Rb_ControllerSettings_NumberOfFanStage_2.Text = "Rb_ControllerSettings_NumberOfFanStage_2";
            this.Rb_ControllerSettings_NumberOfFanStage_2.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberOfFanStage_2_CheckedChanged);
            // 
            // Rb_ControllerSettings_NumberOfFanStage_1
            // 
            this.Rb_ControllerSettings_NumberOfFanStage_1.Location = new System.Drawing.Point(6, 71);
            this.Rb_ControllerSettings_NumberOfFanStage_1.Name = "Rb_ControllerSettings_NumberOfFanStage_1";
            this.Rb_ControllerSettings_NumberOfFanStage_1.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_NumberOfFanStage_1.TabIndex = 127;
            this.Rb_ControllerSettings_NumberOfFanStage_1.Text = "Rb_ControllerSettings_NumberOfFanStage_1";
            this.Rb_ControllerSettings_NumberOfFanStage_1.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberOfFanStage_1_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValveExcercise_On
            // 
            this.Rb_ControllerSettings_ValveExcercise_On.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExcercise_On.Name = "Rb_ControllerSettings_ValveExcercise_On";
            this.Rb_ControllerSettings_ValveExcercise_On.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExcercise_On.TabIndex = 128;
            this.Rb_ControllerSettings_ValveExcercise_On.Text = "Rb_ControllerSettings_ValveExcercise_On";
            this.Rb_ControllerSettings_ValveExcercise_On.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExcercise_On_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValveExcercise_Off
            // 
            this.Rb_ControllerSettings_ValveExcercise_Off.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ValveExcercise_Off.Name = "Rb_ControllerSettings_ValveExcercise_Off";
            this.Rb_ControllerSettings_ValveExcercise_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExcercise_Off.TabIndex = 164;
            this.Rb_ControllerSettings_ValveExcercise_Off.Text = "Rb_ControllerSettings_ValveExcercise_Off";
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 129;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValvePolarity_NC
            // 
            this.Rb_ControllerSettings_ValvePolarity_NC.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ValvePolarity_NC.Name = "Rb_ControllerSettings_ValvePolarity_NC";
            this.Rb_ControllerSettings_ValvePolarity_NC.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValvePolarity_NC.TabIndex = 130;
            this.Rb_ControllerSettings_ValvePolarity_NC.Text = "Rb_ControllerSettings_ValvePolarity_NC";
            // 
            // Tb_ControllerSettings_Pband
            // 
            this.Tb_ControllerSettings_Pband.Location = new System.Drawing.Point(6, 650);
            this.Tb_ControllerSettings_Pband.Name = "Tb_ControllerSettings_Pband";
            this.Tb_ControllerSettings_Pband.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Pband.TabIndex = 131;
            this.Tb_ControllerSettings_Pband.Enter += new System.EventHandler(this.Tb_ControllerSettings_Pband_Enter);
            this.Tb_ControllerSettings_Pband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Pband_KeyDown);
            this.Tb_ControllerSettings_Pband.Leave += new System.EventHandler(this.Tb_ControllerSettings_Pband_Leave);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(159, 79);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 132;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(3, 391);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 133;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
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
            this.CbBaudrate.TabIndex = 134;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(159, 391);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 135;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(3, 417);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 136;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(159, 27);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 138;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(3, 27);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 139;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(159, 53);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 140;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(3, 79);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 141;
            // 
            // CbSerialPortSettingsBaudrate
            // 
            this.CbSerialPortSettingsBaudrate.Location = new System.Drawing.Point(3, 781);
            this.CbSerialPortSettingsBaudrate.Name = "CbSerialPortSettingsBaudrate";
            this.CbSerialPortSettingsBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsBaudrate.TabIndex = 142;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(3, 105);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 143;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(3, 131);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 149;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 150;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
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
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusUPTIME,
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 151;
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
            this.ReadingTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Text = "toolStripStatusINIT";
            // 
            // ReadingTimer
            // 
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
            // FormFC020_fw_0012
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(728, 857);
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
            this.PnContent.Controls.Add(this.TbPIDHeat);
            this.PnContent.Controls.Add(this.TbPIDCool);
            this.PnContent.Controls.Add(this.TbFanspeed);
            this.PnContent.Controls.Add(this.TbUCcommstate);
            this.PnContent.Controls.Add(this.TbOutsideTemp);
            this.PnContent.Controls.Add(this.TbActMode);
            this.PnContent.Controls.Add(this.TbSetptHeat);
            this.PnContent.Controls.Add(this.TbSetptCool);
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
            this.PnContent.Controls.Add(this.PbMaxSize);
            this.PnContent.Controls.Add(this.PbMinSize);
            this.PnContent.Controls.Add(this.BtDOFan3);
            this.PnContent.Controls.Add(this.BtDO4);
            this.PnContent.Controls.Add(this.BtDO5);
            this.PnContent.Controls.Add(this.BtDOHeat);
            this.PnContent.Controls.Add(this.BtDOCool);
            this.PnContent.Controls.Add(this.BtDI1);
            this.PnContent.Controls.Add(this.BtDI2);
            this.PnContent.Controls.Add(this.BtChangeOver);
            this.PnContent.Controls.Add(this.BtInputsDI3);
            this.PnContent.Controls.Add(this.BtParty);
            this.PnContent.Controls.Add(this.BtInputsDI4);
            this.PnContent.Controls.Add(this.BtHeatReq);
            this.PnContent.Controls.Add(this.BtCoolReq);
            this.PnContent.Controls.Add(this.TbActTempUC010);
            this.PnContent.Controls.Add(this.TbActTempFC020);
            this.PnContent.Controls.Add(this.TbAnalogOutput1);
            this.PnContent.Controls.Add(this.TbAnalogOutput2);
            this.PnContent.Controls.Add(this.TbInputsAI1Value);
            this.PnContent.Controls.Add(this.TbInputsAI2Value);
            this.PnContent.Controls.Add(this.TbInputsAI3Value);
            this.PnContent.Controls.Add(this.TbInputsAI4Value);
            this.PnContent.Controls.Add(this.BtDOFan1);
            this.PnContent.Controls.Add(this.BtDOFan2);
            this.PnContent.Controls.Add(this.Chb1600Ohm);
            this.PnContent.Controls.Add(this.Chb5000Ohm);
            this.PnContent.Controls.Add(this.Chb10V);
            this.PnContent.Controls.Add(this.Chb20mA);
            this.PnContent.Controls.Add(this.CbSerialPortSettingsBaudrate);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.tabControl1);
            this.Name = "FormFC020_fw_0012";
            this.Text = "FormFC020_fw_0012";
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFC020_KeyDown);
            this.Activated += new System.EventHandler(this.FormFC010_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.TpPresenceMode.ResumeLayout(false);
            this.TpPresenceMode.PerformLayout();
            this.TpSettings.ResumeLayout(false);
            this.TpSettings.PerformLayout();
            this.GbControllerSettingsLimitation.ResumeLayout(false);
            this.GbControllerSettingsLimitation.PerformLayout();
            this.GbControllerSettingsRoomUnit.ResumeLayout(false);
            this.GbControllerSettingsRoomUnit.PerformLayout();
            this.GbControllerSettingsFancoilType.ResumeLayout(false);
            this.GbControllerSettingsFancoilType.PerformLayout();
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsStopFanWhenHeating.ResumeLayout(false);
            this.GbControllerSettingsStopFanWhenHeating.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GbControllerSettingsNumberOfFanStage.ResumeLayout(false);
            this.GbControllerSettingsNumberOfFanStage.PerformLayout();
            this.GbControllerSettingsValveExcercise.ResumeLayout(false);
            this.GbControllerSettingsValveExcercise.PerformLayout();
            this.ValvePolarityFC010.ResumeLayout(false);
            this.ValvePolarityFC010.PerformLayout();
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
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtDOFan3;
        private System.Windows.Forms.Button BtDO4;
        private System.Windows.Forms.Button BtDO5;
        private System.Windows.Forms.Button BtDOHeat;
        private System.Windows.Forms.Button BtDOCool;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtInputsDI1;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Button BtInputsDI2;
        private System.Windows.Forms.Button BtChangeOver;
        private System.Windows.Forms.Button BtInputsDI3;
        private System.Windows.Forms.Button BtParty;
        private System.Windows.Forms.Button BtInputsDI4;
        private System.Windows.Forms.Button BtHeatReq;
        private System.Windows.Forms.Button BtCoolReq;
        private System.Windows.Forms.TextBox Tb_RTC_Time;
        private System.Windows.Forms.TextBox Tb_RTC_Day;
        private System.Windows.Forms.TextBox Tb_RTC_Date;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbPIDCool;
        private System.Windows.Forms.TextBox TbFanspeed;
        private System.Windows.Forms.TextBox TbUCcommstate;
        private System.Windows.Forms.TextBox TbActTempUC010;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.TextBox TbActTempFC020;
        private System.Windows.Forms.TextBox TbActMode;
        private System.Windows.Forms.TextBox TbSetptHeat;
        private System.Windows.Forms.TextBox TbSetptCool;
        private System.Windows.Forms.TextBox TbAnalogOutput1;
        private System.Windows.Forms.TextBox TbAnalogOutput2;
        private System.Windows.Forms.TextBox TbInputsAI1Value;
        private System.Windows.Forms.TextBox TbInputsAI2Value;
        private System.Windows.Forms.TextBox TbInputsAI3Value;
        private System.Windows.Forms.TextBox TbInputsAI4Value;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.TextBox TbSetTempCorrection;
        private System.Windows.Forms.TextBox TbSetDayHeatingTemp;
        private System.Windows.Forms.TextBox TbSetNightHeatingTemp;
        private System.Windows.Forms.TextBox TbSetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox SetDayCoolingTemp;
        private System.Windows.Forms.TextBox TbSetNightCoolingTemp;
        private System.Windows.Forms.TextBox TbSetDepressionCoolingTemp;
        private System.Windows.Forms.TextBox TbMinRelativeTempCorrection;
        private System.Windows.Forms.TextBox TbMaxRelativeTempCorrection;
        private System.Windows.Forms.CheckBox ChbManualoverfan;
        private System.Windows.Forms.CheckBox ChbManualOverheat;
        private System.Windows.Forms.CheckBox ChbManualOverCool;
        private System.Windows.Forms.CheckBox ChbOutputsManualDO4;
        private System.Windows.Forms.CheckBox ChbOutputsManualDO5;
        private System.Windows.Forms.CheckBox ChbOutputsManualSWCO;
        private System.Windows.Forms.ComboBox CbManualoverfan;
        private System.Windows.Forms.TextBox TbManualoverheat;
        private System.Windows.Forms.TextBox TbManualovercool;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsParity;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsStopBits;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI1;
        private System.Windows.Forms.ComboBox CbInputsDI2regulationDI2;
        private System.Windows.Forms.ComboBox CbInputsDI3regulationDI3;
        private System.Windows.Forms.ComboBox CbInputsDI4regulationDI4;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI1;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI2;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI3;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI4;
        private System.Windows.Forms.ComboBox CbAI1Range;
        private System.Windows.Forms.ComboBox CbAI2Range;
        private System.Windows.Forms.ComboBox CbAI3Range;
        private System.Windows.Forms.ComboBox CbAI4Range;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.Button BtDOFan1;
        private System.Windows.Forms.Button BtDOFan2;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Limitation_Limitation;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Limitation_AI1;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Limitation_Average;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RoomUnit_UC010;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AnalogUnit;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_4pipe;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_2pipe;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PotCorrrection;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensorCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_OutTempSensorCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_MinPotCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TemperatureStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_MaxPotCorr;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Time;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ChangeOverPeriod;
        private System.Windows.Forms.RadioButton RbPresenceModeComfortDay;
        private System.Windows.Forms.RadioButton RbPresenceModeDepressNight;
        private System.Windows.Forms.RadioButton RbPresenceModeEconomyDepression;
        private System.Windows.Forms.RadioButton RbPresenceModeAuto;
        private System.Windows.Forms.RadioButton RbPresenceModeParty;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Auto;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Auto;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Off;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Off;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Residential;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man1;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man1;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man2;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man2;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man3;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man3;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TemperatureCorrection_Absolute;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TpPresenceMode;
        private System.Windows.Forms.TabPage TpSettings;
        private System.Windows.Forms.GroupBox GbControllerSettingsLimitation;
        private System.Windows.Forms.GroupBox GbControllerSettingsRoomUnit;
        private System.Windows.Forms.GroupBox GbControllerSettingsFancoilType;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsStopFanWhenHeating;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox GbControllerSettingsNumberOfFanStage;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExcercise;
        private System.Windows.Forms.GroupBox ValvePolarityFC010;
        private System.Windows.Forms.TabPage TpTemperature;
        private System.Windows.Forms.TabPage TpInputs;
        private System.Windows.Forms.TabPage TpOutputs;
        private System.Windows.Forms.TabPage TpSerialPortsSettings;
        private System.Windows.Forms.TabPage TpFanMode;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TemperatureCorrection_Relative;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenHeating_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenHeating_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenCooling_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenCooling_Disable;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberOfFanStage_3;
        private System.Windows.Forms.CheckBox Chb1600Ohm;
        private System.Windows.Forms.CheckBox Chb5000Ohm;
        private System.Windows.Forms.CheckBox Chb10V;
        private System.Windows.Forms.CheckBox Chb20mA;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberOfFanStage_2;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberOfFanStage_1;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExcercise_On;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExcercise_Off;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NC;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Pband;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsBaudrate;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
