namespace Caldelio
{
    partial class FormUC220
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
            this.components = new System.ComponentModel.Container();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Pband = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TbLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_ChangeOverPeriod = new System.Windows.Forms.TextBox();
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
            this.Tb_Outputs_ManualOverheat = new System.Windows.Forms.CheckBox();
            this.Tb_Outputs_ManualOverheat_Value = new System.Windows.Forms.TextBox();
            this.CbSerialPortSettingsParity = new System.Windows.Forms.ComboBox();
            this.CbSerialPortSettingsStopBits = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.ChbManualOverCool = new System.Windows.Forms.CheckBox();
            this.Tb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.CbInputsDI1regulationDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsDI1regulationDI2 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI2 = new System.Windows.Forms.ComboBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.Tb_ControllerSettings_Showtime = new System.Windows.Forms.TextBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.Chb_RTC_SynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.ComboBox();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.GbRTC = new System.Windows.Forms.GroupBox();
            this.LbTime = new System.Windows.Forms.Label();
            this.LbDay = new System.Windows.Forms.Label();
            this.LbDate = new System.Windows.Forms.Label();
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.LbDOHeat = new System.Windows.Forms.Label();
            this.BtDO1CO = new System.Windows.Forms.Button();
            this.LbPIDHeat = new System.Windows.Forms.Label();
            this.LbPIDCool = new System.Windows.Forms.Label();
            this.LbSetpointHeat = new System.Windows.Forms.Label();
            this.LbSetpointCool = new System.Windows.Forms.Label();
            this.LbActualTemp = new System.Windows.Forms.Label();
            this.LbOutsideTemp = new System.Windows.Forms.Label();
            this.LbActualMode = new System.Windows.Forms.Label();
            this.LbTempCorrection = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingNightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsValveExerciseUC = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ValveExcercise_ON = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_Showmode_Temp = new System.Windows.Forms.CheckBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.Chb_ControllerSettings_Showmode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_Time = new System.Windows.Forms.CheckBox();
            this.GbControllerSettingsSymbolState = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_SymbolState_MediaState = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_RegulationType_ONOFF = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Valvepolarity_NO = new System.Windows.Forms.CheckBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.tabPagePresenceMode = new System.Windows.Forms.TabPage();
            this.tabPageEditModes = new System.Windows.Forms.TabPage();
            this.tabPageControllerSettings = new System.Windows.Forms.TabPage();
            this.tabPageTemperature = new System.Windows.Forms.TabPage();
            this.tabPageInputsOutputs = new System.Windows.Forms.TabPage();
            this.tabPageSerialPort = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPagePresenceMode.SuspendLayout();
            this.tabPageEditModes.SuspendLayout();
            this.tabPageControllerSettings.SuspendLayout();
            this.tabPageTemperature.SuspendLayout();
            this.tabPageInputsOutputs.SuspendLayout();
            this.tabPageSerialPort.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsValveExerciseUC.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.GbControllerSettingsSymbolState.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPagePresenceMode);
            this.tabControl1.Controls.Add(this.tabPageEditModes);
            this.tabControl1.Controls.Add(this.tabPageControllerSettings);
            this.tabControl1.Controls.Add(this.tabPageTemperature);
            this.tabControl1.Controls.Add(this.tabPageInputsOutputs);
            this.tabControl1.Controls.Add(this.tabPageSerialPort);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(500, 730);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPagePresenceMode
            // 
            this.tabPagePresenceMode.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.tabPagePresenceMode.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.tabPagePresenceMode.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.tabPagePresenceMode.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.tabPagePresenceMode.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.tabPagePresenceMode.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.tabPagePresenceMode.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.tabPagePresenceMode.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.tabPagePresenceMode.Controls.Add(this.groupBox12);
            this.tabPagePresenceMode.Controls.Add(this.groupBox13);
            this.tabPagePresenceMode.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.tabPagePresenceMode.Location = new System.Drawing.Point(4, 22);
            this.tabPagePresenceMode.Name = "tabPagePresenceMode";
            this.tabPagePresenceMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePresenceMode.Size = new System.Drawing.Size(492, 704);
            this.tabPagePresenceMode.TabIndex = 1;
            this.tabPagePresenceMode.Text = "PresenceMode";
            this.tabPagePresenceMode.AutoScroll = true;
            this.tabPagePresenceMode.UseVisualStyleBackColor = true;
            // 
            // tabPageEditModes
            // 
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_DayTemp);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_NightTemp);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_Time);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.tabPageEditModes.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.tabPageEditModes.Location = new System.Drawing.Point(4, 22);
            this.tabPageEditModes.Name = "tabPageEditModes";
            this.tabPageEditModes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEditModes.Size = new System.Drawing.Size(492, 704);
            this.tabPageEditModes.TabIndex = 2;
            this.tabPageEditModes.Text = "EditModes";
            this.tabPageEditModes.AutoScroll = true;
            this.tabPageEditModes.UseVisualStyleBackColor = true;
            // 
            // tabPageControllerSettings
            // 
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_Pband);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TbLongPushTime);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TempStep);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TempSensCorr);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_ChangeOverPeriod);
            this.tabPageControllerSettings.Controls.Add(this.groupBox10);
            this.tabPageControllerSettings.Controls.Add(this.groupBox9);
            this.tabPageControllerSettings.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_Showtime);
            this.tabPageControllerSettings.Controls.Add(this.Chb_ControllerSettings_Showmode_Temp);
            this.tabPageControllerSettings.Controls.Add(this.Chb_ControllerSettings_Showmode_OutTemp);
            this.tabPageControllerSettings.Controls.Add(this.Chb_ControllerSettings_Showmode_Time);
            this.tabPageControllerSettings.Controls.Add(this.Chb_ControllerSettings_RegulationType_ONOFF);
            this.tabPageControllerSettings.Controls.Add(this.Chb_ControllerSettings_Valvepolarity_NO);
            this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsValveExerciseUC);
            this.tabPageControllerSettings.Controls.Add(this.groupBox2);
            this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsSymbolState);
            this.tabPageControllerSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageControllerSettings.Name = "tabPageControllerSettings";
            this.tabPageControllerSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageControllerSettings.Size = new System.Drawing.Size(492, 704);
            this.tabPageControllerSettings.TabIndex = 3;
            this.tabPageControllerSettings.Text = "ControllerSettings";
            this.tabPageControllerSettings.AutoScroll = true;
            this.tabPageControllerSettings.UseVisualStyleBackColor = true;
            // 
            // tabPageTemperature
            // 
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.tabPageTemperature.Location = new System.Drawing.Point(4, 22);
            this.tabPageTemperature.Name = "tabPageTemperature";
            this.tabPageTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTemperature.Size = new System.Drawing.Size(492, 704);
            this.tabPageTemperature.TabIndex = 4;
            this.tabPageTemperature.Text = "Temperature";
            this.tabPageTemperature.AutoScroll = true;
            this.tabPageTemperature.UseVisualStyleBackColor = true;
            // 
            // tabPageInputsOutputs
            // 
            this.tabPageInputsOutputs.Controls.Add(this.Tb_Outputs_ManualOverheat);
            this.tabPageInputsOutputs.Controls.Add(this.Tb_Outputs_ManualOverheat_Value);
            this.tabPageInputsOutputs.Controls.Add(this.ChbManualOverCool);
            this.tabPageInputsOutputs.Controls.Add(this.Tb_Outputs_ManualOverCool_Value);
            this.tabPageInputsOutputs.Controls.Add(this.CbInputsDI1regulationDI1);
            this.tabPageInputsOutputs.Controls.Add(this.CbInputsNormalStateDI1);
            this.tabPageInputsOutputs.Controls.Add(this.CbInputsDI1regulationDI2);
            this.tabPageInputsOutputs.Controls.Add(this.CbInputsNormalStateDI2);
            this.tabPageInputsOutputs.Location = new System.Drawing.Point(4, 22);
            this.tabPageInputsOutputs.Name = "tabPageInputsOutputs";
            this.tabPageInputsOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInputsOutputs.Size = new System.Drawing.Size(492, 704);
            this.tabPageInputsOutputs.TabIndex = 5;
            this.tabPageInputsOutputs.Text = "InputsOutputs";
            this.tabPageInputsOutputs.AutoScroll = true;
            this.tabPageInputsOutputs.UseVisualStyleBackColor = true;
            // 
            // tabPageSerialPort
            // 
            this.tabPageSerialPort.Controls.Add(this.CbSerialPortSettingsParity);
            this.tabPageSerialPort.Controls.Add(this.CbSerialPortSettingsStopBits);
            this.tabPageSerialPort.Location = new System.Drawing.Point(4, 22);
            this.tabPageSerialPort.Name = "tabPageSerialPort";
            this.tabPageSerialPort.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSerialPort.Size = new System.Drawing.Size(492, 704);
            this.tabPageSerialPort.TabIndex = 6;
            this.tabPageSerialPort.Text = "SerialPort";
            this.tabPageSerialPort.AutoScroll = true;
            this.tabPageSerialPort.UseVisualStyleBackColor = true;
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(6, 6);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 7;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_Pband
            // 
            this.Tb_ControllerSettings_Pband.Location = new System.Drawing.Point(166, 6);
            this.Tb_ControllerSettings_Pband.Name = "Tb_ControllerSettings_Pband";
            this.Tb_ControllerSettings_Pband.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Pband.TabIndex = 8;
            this.Tb_ControllerSettings_Pband.Enter += new System.EventHandler(this.Tb_ControllerSettings_Pband_Enter);
            this.Tb_ControllerSettings_Pband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Pband_KeyDown);
            this.Tb_ControllerSettings_Pband.Leave += new System.EventHandler(this.Tb_ControllerSettings_Pband_Leave);
            // 
            // Tb_ControllerSettings_TbLongPushTime
            // 
            this.Tb_ControllerSettings_TbLongPushTime.Location = new System.Drawing.Point(326, 6);
            this.Tb_ControllerSettings_TbLongPushTime.Name = "Tb_ControllerSettings_TbLongPushTime";
            this.Tb_ControllerSettings_TbLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TbLongPushTime.TabIndex = 9;
            this.Tb_ControllerSettings_TbLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_TbLongPushTime_Leave);
            this.Tb_ControllerSettings_TbLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_TbLongPushTime_Enter);
            this.Tb_ControllerSettings_TbLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TbLongPushTime_KeyDown);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(6, 32);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 10;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(166, 32);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 11;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(326, 32);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 12;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // Tb_ControllerSettings_TempStep
            // 
            this.Tb_ControllerSettings_TempStep.Location = new System.Drawing.Point(6, 58);
            this.Tb_ControllerSettings_TempStep.Name = "Tb_ControllerSettings_TempStep";
            this.Tb_ControllerSettings_TempStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempStep.TabIndex = 13;
            this.Tb_ControllerSettings_TempStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempStep_Enter);
            this.Tb_ControllerSettings_TempStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempStep_KeyDown);
            this.Tb_ControllerSettings_TempStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempStep_Leave);
            // 
            // Tb_ControllerSettings_TempSensCorr
            // 
            this.Tb_ControllerSettings_TempSensCorr.Location = new System.Drawing.Point(166, 58);
            this.Tb_ControllerSettings_TempSensCorr.Name = "Tb_ControllerSettings_TempSensCorr";
            this.Tb_ControllerSettings_TempSensCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensCorr.TabIndex = 14;
            this.Tb_ControllerSettings_TempSensCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensCorr_Enter);
            this.Tb_ControllerSettings_TempSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensCorr_Leave);
            // 
            // Tb_ControllerSettings_ChangeOverPeriod
            // 
            this.Tb_ControllerSettings_ChangeOverPeriod.Location = new System.Drawing.Point(326, 58);
            this.Tb_ControllerSettings_ChangeOverPeriod.Name = "Tb_ControllerSettings_ChangeOverPeriod";
            this.Tb_ControllerSettings_ChangeOverPeriod.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_ChangeOverPeriod.TabIndex = 15;
            this.Tb_ControllerSettings_ChangeOverPeriod.Enter += new System.EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Enter);
            this.Tb_ControllerSettings_ChangeOverPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_KeyDown);
            this.Tb_ControllerSettings_ChangeOverPeriod.Leave += new System.EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Leave);
            // 
            // groupBox10
            // 
            this.groupBox10.Location = new System.Drawing.Point(6, 84);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(150, 80);
            this.groupBox10.TabIndex = 16;
            this.groupBox10.Text = "groupBox10";
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(166, 84);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(150, 80);
            this.groupBox9.TabIndex = 17;
            this.groupBox9.Text = "groupBox9";
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(326, 84);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 18;
            this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new System.EventHandler(this.Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged);
            // 
            // Tb_ControllerSettings_Showtime
            // 
            this.Tb_ControllerSettings_Showtime.Location = new System.Drawing.Point(6, 170);
            this.Tb_ControllerSettings_Showtime.Name = "Tb_ControllerSettings_Showtime";
            this.Tb_ControllerSettings_Showtime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Showtime.TabIndex = 19;
            this.Tb_ControllerSettings_Showtime.Enter += new System.EventHandler(this.Tb_ControllerSettings_Showtime_Enter);
            this.Tb_ControllerSettings_Showtime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Showtime_KeyDown);
            this.Tb_ControllerSettings_Showtime.Leave += new System.EventHandler(this.Tb_ControllerSettings_Showtime_Leave);
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(6, 274);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 20;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 20;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // GbControllerSettingsValveExerciseUC
            // 
            this.GbControllerSettingsValveExerciseUC.Controls.Add(this.Rb_ControllerSettings_ValveExcercise_ON);
            this.GbControllerSettingsValveExerciseUC.Location = new System.Drawing.Point(166, 274);
            this.GbControllerSettingsValveExerciseUC.Name = "GbControllerSettingsValveExerciseUC";
            this.GbControllerSettingsValveExerciseUC.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsValveExerciseUC.TabIndex = 21;
            this.GbControllerSettingsValveExerciseUC.TabStop = false;
            this.GbControllerSettingsValveExerciseUC.Text = "Valve exercise";
            // 
            // Rb_ControllerSettings_ValveExcercise_ON
            // 
            this.Rb_ControllerSettings_ValveExcercise_ON.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExcercise_ON.Name = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExcercise_ON.TabIndex = 21;
            this.Rb_ControllerSettings_ValveExcercise_ON.Text = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.groupBox2.Location = new System.Drawing.Point(326, 274);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(156, 46);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reset temp correction";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 22;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_Temp
            // 
            this.Chb_ControllerSettings_Showmode_Temp.Location = new System.Drawing.Point(166, 196);
            this.Chb_ControllerSettings_Showmode_Temp.Name = "Chb_ControllerSettings_Showmode_Temp";
            this.Chb_ControllerSettings_Showmode_Temp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_Temp.TabIndex = 23;
            this.Chb_ControllerSettings_Showmode_Temp.Text = "Chb_ControllerSettings_Showmode_Temp";
            this.Chb_ControllerSettings_Showmode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_Temp_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_OutTemp
            // 
            this.Chb_ControllerSettings_Showmode_OutTemp.Location = new System.Drawing.Point(326, 196);
            this.Chb_ControllerSettings_Showmode_OutTemp.Name = "Chb_ControllerSettings_Showmode_OutTemp";
            this.Chb_ControllerSettings_Showmode_OutTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_OutTemp.TabIndex = 24;
            this.Chb_ControllerSettings_Showmode_OutTemp.Text = "Chb_ControllerSettings_Showmode_OutTemp";
            this.Chb_ControllerSettings_Showmode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_Time
            // 
            this.Chb_ControllerSettings_Showmode_Time.Location = new System.Drawing.Point(6, 222);
            this.Chb_ControllerSettings_Showmode_Time.Name = "Chb_ControllerSettings_Showmode_Time";
            this.Chb_ControllerSettings_Showmode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_Time.TabIndex = 25;
            this.Chb_ControllerSettings_Showmode_Time.Text = "Chb_ControllerSettings_Showmode_Time";
            this.Chb_ControllerSettings_Showmode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_Time_CheckedChanged);
            // 
            // GbControllerSettingsSymbolState
            // 
            this.GbControllerSettingsSymbolState.Controls.Add(this.Rb_ControllerSettings_SymbolState_MediaState);
            this.GbControllerSettingsSymbolState.Location = new System.Drawing.Point(6, 326);
            this.GbControllerSettingsSymbolState.Name = "GbControllerSettingsSymbolState";
            this.GbControllerSettingsSymbolState.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsSymbolState.TabIndex = 26;
            this.GbControllerSettingsSymbolState.TabStop = false;
            this.GbControllerSettingsSymbolState.Text = "Symbol state";
            // 
            // Rb_ControllerSettings_SymbolState_MediaState
            // 
            this.Rb_ControllerSettings_SymbolState_MediaState.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_SymbolState_MediaState.Name = "Rb_ControllerSettings_SymbolState_MediaState";
            this.Rb_ControllerSettings_SymbolState_MediaState.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_SymbolState_MediaState.TabIndex = 26;
            this.Rb_ControllerSettings_SymbolState_MediaState.Text = "Rb_ControllerSettings_SymbolState_MediaState";
            this.Rb_ControllerSettings_SymbolState_MediaState.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_SymbolState_MediaState_CheckedChanged);
            // 
            // Chb_ControllerSettings_RegulationType_ONOFF
            // 
            this.Chb_ControllerSettings_RegulationType_ONOFF.Location = new System.Drawing.Point(326, 222);
            this.Chb_ControllerSettings_RegulationType_ONOFF.Name = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_RegulationType_ONOFF.TabIndex = 27;
            this.Chb_ControllerSettings_RegulationType_ONOFF.Text = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged);
            // 
            // Chb_ControllerSettings_Valvepolarity_NO
            // 
            this.Chb_ControllerSettings_Valvepolarity_NO.Location = new System.Drawing.Point(6, 248);
            this.Chb_ControllerSettings_Valvepolarity_NO.Name = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Valvepolarity_NO.TabIndex = 28;
            this.Chb_ControllerSettings_Valvepolarity_NO.Text = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged);
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 29;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            this.Tb_Temperature_SetTempCorrection.TextChanged += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_TextChanged);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(166, 6);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 30;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(326, 6);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 31;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 32;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(166, 32);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 33;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(326, 32);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 34;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 35;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(166, 58);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 36;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(326, 58);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 37;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 38;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(166, 84);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 39;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // Tb_Outputs_ManualOverheat
            // 
            this.Tb_Outputs_ManualOverheat.Location = new System.Drawing.Point(6, 6);
            this.Tb_Outputs_ManualOverheat.Name = "Tb_Outputs_ManualOverheat";
            this.Tb_Outputs_ManualOverheat.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverheat.TabIndex = 40;
            this.Tb_Outputs_ManualOverheat.Text = "Tb_Outputs_ManualOverheat";
            this.Tb_Outputs_ManualOverheat.CheckedChanged += new System.EventHandler(this.Tb_Outputs_ManualOverheat_CheckedChanged);
            // 
            // Tb_Outputs_ManualOverheat_Value
            // 
            this.Tb_Outputs_ManualOverheat_Value.Location = new System.Drawing.Point(166, 6);
            this.Tb_Outputs_ManualOverheat_Value.Name = "Tb_Outputs_ManualOverheat_Value";
            this.Tb_Outputs_ManualOverheat_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverheat_Value.TabIndex = 41;
            this.Tb_Outputs_ManualOverheat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverheat_Value_Enter);
            this.Tb_Outputs_ManualOverheat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverheat_Value_KeyDown);
            this.Tb_Outputs_ManualOverheat_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverheat_Value_Leave);
            // 
            // ChbManualOverCool
            // 
            this.ChbManualOverCool.Location = new System.Drawing.Point(326, 6);
            this.ChbManualOverCool.Name = "ChbManualOverCool";
            this.ChbManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverCool.TabIndex = 42;
            this.ChbManualOverCool.Text = "ChbManualOverCool";
            this.ChbManualOverCool.CheckedChanged += new System.EventHandler(this.ChbManualOverCool_CheckedChanged);
            // 
            // Tb_Outputs_ManualOverCool_Value
            // 
            this.Tb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(6, 32);
            this.Tb_Outputs_ManualOverCool_Value.Name = "Tb_Outputs_ManualOverCool_Value";
            this.Tb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverCool_Value.TabIndex = 43;
            this.Tb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.TbManualovercool_Enter);
            this.Tb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbManualovercool_KeyDown);
            this.Tb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.TbManualovercool_Leave);
            // 
            // CbInputsDI1regulationDI1
            // 
            this.CbInputsDI1regulationDI1.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI1regulationDI1.Location = new System.Drawing.Point(166, 32);
            this.CbInputsDI1regulationDI1.Name = "CbInputsDI1regulationDI1";
            this.CbInputsDI1regulationDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI1regulationDI1.TabIndex = 44;
            this.CbInputsDI1regulationDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1regulationDI1_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI1
            // 
            this.CbInputsNormalStateDI1.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI1.Location = new System.Drawing.Point(326, 32);
            this.CbInputsNormalStateDI1.Name = "CbInputsNormalStateDI1";
            this.CbInputsNormalStateDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI1.TabIndex = 45;
            this.CbInputsNormalStateDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI1_SelectedIndexChanged);
            // 
            // CbInputsDI1regulationDI2
            // 
            this.CbInputsDI1regulationDI2.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI1regulationDI2.Location = new System.Drawing.Point(6, 58);
            this.CbInputsDI1regulationDI2.Name = "CbInputsDI1regulationDI2";
            this.CbInputsDI1regulationDI2.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI1regulationDI2.TabIndex = 46;
            this.CbInputsDI1regulationDI2.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1regulationDI2_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI2
            // 
            this.CbInputsNormalStateDI2.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI2.Location = new System.Drawing.Point(166, 58);
            this.CbInputsNormalStateDI2.Name = "CbInputsNormalStateDI2";
            this.CbInputsNormalStateDI2.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI2.TabIndex = 47;
            this.CbInputsNormalStateDI2.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI2_SelectedIndexChanged);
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
            this.CbSerialPortSettingsParity.TabIndex = 48;
            this.CbSerialPortSettingsParity.SelectedIndexChanged += new System.EventHandler(this.CbSerialPortSettingsParity_SelectedIndexChanged);
            // 
            // CbSerialPortSettingsStopBits
            // 
            this.CbSerialPortSettingsStopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.CbSerialPortSettingsStopBits.Location = new System.Drawing.Point(166, 6);
            this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
            this.CbSerialPortSettingsStopBits.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsStopBits.TabIndex = 49;
            this.CbSerialPortSettingsStopBits.SelectedIndexChanged += new System.EventHandler(this.CbSerialPortSettingsStopBits_SelectedIndexChanged);
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(524, 0);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.TbOutsideTemp.TabIndex = 50;
            this.TbOutsideTemp.Enter += new System.EventHandler(this.TbOutsideTemp_Enter);
            this.TbOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOutsideTemp_KeyDown);
            this.TbOutsideTemp.Leave += new System.EventHandler(this.TbOutsideTemp_Leave);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(684, 0);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 51;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(524, 86);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 52;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(684, 86);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 53;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(524, 112);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 54;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(684, 112);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 55;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(524, 138);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 56;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(684, 138);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 57;
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(524, 164);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 58;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(684, 164);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 59;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(524, 190);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 60;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(684, 190);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 61;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Location = new System.Drawing.Point(166, 84);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(156, 149);
            this.groupBox13.TabIndex = 106;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Residential";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.groupBox12.Location = new System.Drawing.Point(6, 84);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(156, 97);
            this.groupBox12.TabIndex = 103;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Hotel";
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(524, 302);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 64;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(684, 302);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 65;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(524, 328);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 66;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(684, 328);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 67;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(524, 354);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 68;
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(684, 354);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 69;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // Chb_RTC_SynchronizePCTime
            // 
            this.Chb_RTC_SynchronizePCTime.Location = new System.Drawing.Point(524, 380);
            this.Chb_RTC_SynchronizePCTime.Name = "Chb_RTC_SynchronizePCTime";
            this.Chb_RTC_SynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.Chb_RTC_SynchronizePCTime.TabIndex = 70;
            this.Chb_RTC_SynchronizePCTime.Text = "Chb_RTC_SynchronizePCTime";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(684, 380);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(150, 20);
            this.menuStrip1.TabIndex = 71;
            // 
            // GbSettings
            // 
            this.GbSettings.Location = new System.Drawing.Point(524, 406);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 80);
            this.GbSettings.TabIndex = 72;
            this.GbSettings.Text = "GbSettings";
            // 
            // LbAddress
            // 
            this.LbAddress.Location = new System.Drawing.Point(684, 406);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(150, 20);
            this.LbAddress.TabIndex = 73;
            this.LbAddress.Text = "LbAddress";
            this.LbAddress.AutoSize = true;
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.Location = new System.Drawing.Point(524, 492);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.LbNewAddress.TabIndex = 74;
            this.LbNewAddress.Text = "LbNewAddress";
            this.LbNewAddress.AutoSize = true;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(684, 492);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 75;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // GbRTC
            // 
            this.GbRTC.Location = new System.Drawing.Point(524, 518);
            this.GbRTC.Name = "GbRTC";
            this.GbRTC.Size = new System.Drawing.Size(150, 80);
            this.GbRTC.TabIndex = 76;
            this.GbRTC.Text = "GbRTC";
            // 
            // LbTime
            // 
            this.LbTime.Location = new System.Drawing.Point(684, 518);
            this.LbTime.Name = "LbTime";
            this.LbTime.Size = new System.Drawing.Size(150, 20);
            this.LbTime.TabIndex = 77;
            this.LbTime.Text = "LbTime";
            this.LbTime.AutoSize = true;
            // 
            // LbDay
            // 
            this.LbDay.Location = new System.Drawing.Point(524, 604);
            this.LbDay.Name = "LbDay";
            this.LbDay.Size = new System.Drawing.Size(150, 20);
            this.LbDay.TabIndex = 78;
            this.LbDay.Text = "LbDay";
            this.LbDay.AutoSize = true;
            // 
            // LbDate
            // 
            this.LbDate.Location = new System.Drawing.Point(684, 604);
            this.LbDate.Name = "LbDate";
            this.LbDate.Size = new System.Drawing.Size(150, 20);
            this.LbDate.TabIndex = 79;
            this.LbDate.Text = "LbDate";
            this.LbDate.AutoSize = true;
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.Location = new System.Drawing.Point(524, 630);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(150, 80);
            this.GbDigitalOutputs.TabIndex = 80;
            this.GbDigitalOutputs.Text = "GbDigitalOutputs";
            // 
            // LbDOHeat
            // 
            this.LbDOHeat.Location = new System.Drawing.Point(684, 630);
            this.LbDOHeat.Name = "LbDOHeat";
            this.LbDOHeat.Size = new System.Drawing.Size(150, 20);
            this.LbDOHeat.TabIndex = 81;
            this.LbDOHeat.Text = "LbDOHeat";
            this.LbDOHeat.AutoSize = true;
            // 
            // BtDO1CO
            // 
            this.BtDO1CO.Location = new System.Drawing.Point(524, 716);
            this.BtDO1CO.Name = "BtDO1CO";
            this.BtDO1CO.Size = new System.Drawing.Size(150, 20);
            this.BtDO1CO.TabIndex = 82;
            this.BtDO1CO.Text = "BtDO1CO";
            // 
            // LbPIDHeat
            // 
            this.LbPIDHeat.Location = new System.Drawing.Point(684, 716);
            this.LbPIDHeat.Name = "LbPIDHeat";
            this.LbPIDHeat.Size = new System.Drawing.Size(150, 20);
            this.LbPIDHeat.TabIndex = 83;
            this.LbPIDHeat.Text = "LbPIDHeat";
            this.LbPIDHeat.AutoSize = true;
            // 
            // LbPIDCool
            // 
            this.LbPIDCool.Location = new System.Drawing.Point(524, 742);
            this.LbPIDCool.Name = "LbPIDCool";
            this.LbPIDCool.Size = new System.Drawing.Size(150, 20);
            this.LbPIDCool.TabIndex = 84;
            this.LbPIDCool.Text = "LbPIDCool";
            this.LbPIDCool.AutoSize = true;
            // 
            // LbSetpointHeat
            // 
            this.LbSetpointHeat.Location = new System.Drawing.Point(684, 742);
            this.LbSetpointHeat.Name = "LbSetpointHeat";
            this.LbSetpointHeat.Size = new System.Drawing.Size(150, 20);
            this.LbSetpointHeat.TabIndex = 85;
            this.LbSetpointHeat.Text = "LbSetpointHeat";
            this.LbSetpointHeat.AutoSize = true;
            // 
            // LbSetpointCool
            // 
            this.LbSetpointCool.Location = new System.Drawing.Point(524, 768);
            this.LbSetpointCool.Name = "LbSetpointCool";
            this.LbSetpointCool.Size = new System.Drawing.Size(150, 20);
            this.LbSetpointCool.TabIndex = 86;
            this.LbSetpointCool.Text = "LbSetpointCool";
            this.LbSetpointCool.AutoSize = true;
            // 
            // LbActualTemp
            // 
            this.LbActualTemp.Location = new System.Drawing.Point(684, 768);
            this.LbActualTemp.Name = "LbActualTemp";
            this.LbActualTemp.Size = new System.Drawing.Size(150, 20);
            this.LbActualTemp.TabIndex = 87;
            this.LbActualTemp.Text = "LbActualTemp";
            this.LbActualTemp.AutoSize = true;
            // 
            // LbOutsideTemp
            // 
            this.LbOutsideTemp.Location = new System.Drawing.Point(524, 794);
            this.LbOutsideTemp.Name = "LbOutsideTemp";
            this.LbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.LbOutsideTemp.TabIndex = 88;
            this.LbOutsideTemp.Text = "LbOutsideTemp";
            this.LbOutsideTemp.AutoSize = true;
            // 
            // LbActualMode
            // 
            this.LbActualMode.Location = new System.Drawing.Point(684, 794);
            this.LbActualMode.Name = "LbActualMode";
            this.LbActualMode.Size = new System.Drawing.Size(150, 20);
            this.LbActualMode.TabIndex = 89;
            this.LbActualMode.Text = "LbActualMode";
            this.LbActualMode.AutoSize = true;
            // 
            // LbTempCorrection
            // 
            this.LbTempCorrection.Location = new System.Drawing.Point(524, 820);
            this.LbTempCorrection.Name = "LbTempCorrection";
            this.LbTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.LbTempCorrection.TabIndex = 90;
            this.LbTempCorrection.Text = "LbTempCorrection";
            this.LbTempCorrection.AutoSize = true;
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(684, 820);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 91;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(524, 846);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 92;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(684, 846);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 93;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(524, 872);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 94;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 6);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 95;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesComfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(166, 6);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 96;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesDay_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(326, 6);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 97;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesNight_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(6, 32);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 98;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesPrecomfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(166, 32);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 99;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesDepression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(326, 32);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 100;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesEconomy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(6, 58);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 101;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesAuto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(166, 58);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 102;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesParty_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 103;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeComfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 104;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModePrecomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 105;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeEconomy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Day.TabIndex = 106;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeDay_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Night.TabIndex = 107;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeNight_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 108;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeDepression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(6, 97);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 109;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeAuto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 123);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Party.TabIndex = 110;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeParty_CheckedChanged);
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(326, 84);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsPresenceModeType.TabIndex = 111;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 111;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TempCorrection.TabIndex = 112;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.ChbEditModesTempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(166, 6);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DayTemp.TabIndex = 113;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(326, 6);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_NightTemp.TabIndex = 114;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(6, 32);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DepressTemp.TabIndex = 115;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(166, 32);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 116;
            this.Chb_EditModes_CoolingDayTemp.Text = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(326, 32);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 117;
            this.Chb_EditModes_CoolingNightTemp.Text = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(6, 58);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 118;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(166, 58);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Time.TabIndex = 119;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.ChbEditModesTime_CheckedChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(326, 58);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TimeProgram.TabIndex = 120;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.ChbEditModesTimeProgram_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(6, 84);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_PresenceMode.TabIndex = 121;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.ChbEditModesPresenceMode_CheckedChanged);
            // 
            // ReadingTimer
            // 
            // 
            // FormUC220
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(864, 638);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.TbOutsideTemp);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.CbSynchronizeDay);
            this.Controls.Add(this.TbSynchronizeHour);
            this.Controls.Add(this.TbSynchronizeDaynumber);
            this.Controls.Add(this.TbSynchronizeMonth);
            this.Controls.Add(this.TbSynchronizeYear);
            this.Controls.Add(this.BtSynchronize);
            this.Controls.Add(this.Chb_RTC_SynchronizePCTime);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.LbAddress);
            this.Controls.Add(this.LbNewAddress);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.GbRTC);
            this.Controls.Add(this.LbTime);
            this.Controls.Add(this.LbDay);
            this.Controls.Add(this.LbDate);
            this.Controls.Add(this.GbDigitalOutputs);
            this.Controls.Add(this.LbDOHeat);
            this.Controls.Add(this.BtDO1CO);
            this.Controls.Add(this.LbPIDHeat);
            this.Controls.Add(this.LbPIDCool);
            this.Controls.Add(this.LbSetpointHeat);
            this.Controls.Add(this.LbSetpointCool);
            this.Controls.Add(this.LbActualTemp);
            this.Controls.Add(this.LbOutsideTemp);
            this.Controls.Add(this.LbActualMode);
            this.Controls.Add(this.LbTempCorrection);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.TbSynchronizeMinute);
            this.Controls.Add(this.TbSynchronizeSeconds);
            this.Controls.Add(this.BtInitialization);
            this.Name = "FormUC220";
            this.Text = "FormUC220";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUC220_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPagePresenceMode.ResumeLayout(false);
            this.tabPagePresenceMode.PerformLayout();
            this.tabPageEditModes.ResumeLayout(false);
            this.tabPageEditModes.PerformLayout();
            this.tabPageControllerSettings.ResumeLayout(false);
            this.tabPageControllerSettings.PerformLayout();
            this.tabPageTemperature.ResumeLayout(false);
            this.tabPageTemperature.PerformLayout();
            this.tabPageInputsOutputs.ResumeLayout(false);
            this.tabPageInputsOutputs.PerformLayout();
            this.tabPageSerialPort.ResumeLayout(false);
            this.tabPageSerialPort.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsValveExerciseUC.ResumeLayout(false);
            this.GbControllerSettingsValveExerciseUC.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.GbControllerSettingsSymbolState.ResumeLayout(false);
            this.GbControllerSettingsSymbolState.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Pband;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TbLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ChangeOverPeriod;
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
        private System.Windows.Forms.CheckBox Tb_Outputs_ManualOverheat;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverheat_Value;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsParity;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsStopBits;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.CheckBox ChbManualOverCool;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI1;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI1;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI2;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI2;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.ComboBox Cb_ControllerSettings_QuickEditMode;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Showtime;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.CheckBox Chb_RTC_SynchronizePCTime;
        private System.Windows.Forms.ComboBox menuStrip1;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.GroupBox GbRTC;
        private System.Windows.Forms.Label LbTime;
        private System.Windows.Forms.Label LbDay;
        private System.Windows.Forms.Label LbDate;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.Label LbDOHeat;
        private System.Windows.Forms.Button BtDO1CO;
        private System.Windows.Forms.Label LbPIDHeat;
        private System.Windows.Forms.Label LbPIDCool;
        private System.Windows.Forms.Label LbSetpointHeat;
        private System.Windows.Forms.Label LbSetpointCool;
        private System.Windows.Forms.Label LbActualTemp;
        private System.Windows.Forms.Label LbOutsideTemp;
        private System.Windows.Forms.Label LbActualMode;
        private System.Windows.Forms.Label LbTempCorrection;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExerciseUC;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExcercise_ON;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_Temp;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_Time;
        private System.Windows.Forms.GroupBox GbControllerSettingsSymbolState;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_SymbolState_MediaState;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_RegulationType_ONOFF;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Valvepolarity_NO;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TabPage tabPagePresenceMode;
        private System.Windows.Forms.TabPage tabPageEditModes;
        private System.Windows.Forms.TabPage tabPageControllerSettings;
        private System.Windows.Forms.TabPage tabPageTemperature;
        private System.Windows.Forms.TabPage tabPageInputsOutputs;
        private System.Windows.Forms.TabPage tabPageSerialPort;
    }
}
