namespace Caldelio
{
    partial class FormUC200
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tb_Temperature_SetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.CbInputsDI1regulationDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsDI1regulationDI2 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI2 = new System.Windows.Forms.ComboBox();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingNightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.CbSerialPortSettingsParity = new System.Windows.Forms.ComboBox();
            this.CbSerialPortSettingsStopBits = new System.Windows.Forms.ComboBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.ChbManualOverCool = new System.Windows.Forms.CheckBox();
            this.ChbManualOverheat = new System.Windows.Forms.CheckBox();
            this.Tb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensCorr = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(12, 12);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 0;
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.TbSetDepressionCoolingTemp_Leave);
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.TbSetDepressionCoolingTemp_Enter);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(172, 12);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 1;
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.TbMinRelativeTempCorrection_Leave);
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.TbMinRelativeTempCorrection_Enter);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(332, 12);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 2;
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.TbMaxRelativeTempCorrection_Leave);
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.TbMaxRelativeTempCorrection_Enter);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(492, 12);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 3;
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.TbMinUserSettingsTemp_Leave);
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.TbMinUserSettingsTemp_Enter);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(652, 12);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 4;
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.TbMaxUserSettingsTemp_Leave);
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.TbMaxUserSettingsTemp_Enter);
            // 
            // CbInputsDI1regulationDI1
            // 
            this.CbInputsDI1regulationDI1.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI1regulationDI1.Location = new System.Drawing.Point(12, 38);
            this.CbInputsDI1regulationDI1.Name = "CbInputsDI1regulationDI1";
            this.CbInputsDI1regulationDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI1regulationDI1.TabIndex = 5;
            this.CbInputsDI1regulationDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1regulationDI1_SelectedIndexChanged);
            // 
            // CbInputsDI1regulationDI2
            // 
            this.CbInputsDI1regulationDI2.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI1regulationDI2.Location = new System.Drawing.Point(172, 38);
            this.CbInputsDI1regulationDI2.Name = "CbInputsDI1regulationDI2";
            this.CbInputsDI1regulationDI2.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI1regulationDI2.TabIndex = 6;
            this.CbInputsDI1regulationDI2.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1regulationDI2_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI1
            // 
            this.CbInputsNormalStateDI1.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI1.Location = new System.Drawing.Point(332, 38);
            this.CbInputsNormalStateDI1.Name = "CbInputsNormalStateDI1";
            this.CbInputsNormalStateDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI1.TabIndex = 7;
            this.CbInputsNormalStateDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI1_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI2
            // 
            this.CbInputsNormalStateDI2.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI2.Location = new System.Drawing.Point(492, 38);
            this.CbInputsNormalStateDI2.Name = "CbInputsNormalStateDI2";
            this.CbInputsNormalStateDI2.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI2.TabIndex = 8;
            this.CbInputsNormalStateDI2.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI2_SelectedIndexChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(652, 38);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TempCorrection.TabIndex = 9;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.ChbEditModesTempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(12, 64);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DayTemp.TabIndex = 10;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(172, 64);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_NightTemp.TabIndex = 11;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(332, 64);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DepressTemp.TabIndex = 12;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(492, 64);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 13;
            this.Chb_EditModes_CoolingDayTemp.Text = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(652, 64);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 14;
            this.Chb_EditModes_CoolingNightTemp.Text = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(12, 90);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 15;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(172, 90);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Time.TabIndex = 16;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.ChbEditModesTime_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(332, 90);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_PresenceMode.TabIndex = 17;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.ChbEditModesPresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(492, 90);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TimeProgram.TabIndex = 18;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.ChbEditModesTimeProgram_CheckedChanged);
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(652, 90);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 19;
            this.BtSynchronize.Text = "BtSynchronize";
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(12, 116);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 20;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(172, 116);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 21;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(332, 116);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 22;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(492, 116);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 23;
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(652, 116);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 24;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(12, 142);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 25;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(172, 142);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 26;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(332, 142);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 27;
            // 
            // CbSerialPortSettingsParity
            // 
            this.CbSerialPortSettingsParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.CbSerialPortSettingsParity.Location = new System.Drawing.Point(492, 142);
            this.CbSerialPortSettingsParity.Name = "CbSerialPortSettingsParity";
            this.CbSerialPortSettingsParity.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsParity.TabIndex = 28;
            this.CbSerialPortSettingsParity.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // CbSerialPortSettingsStopBits
            // 
            this.CbSerialPortSettingsStopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.CbSerialPortSettingsStopBits.Location = new System.Drawing.Point(652, 142);
            this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
            this.CbSerialPortSettingsStopBits.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsStopBits.TabIndex = 29;
            this.CbSerialPortSettingsStopBits.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(12, 168);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 30;
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(172, 168);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 31;
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.TbTimeSchedStep_Leave);
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.TbTimeSchedStep_Enter);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(332, 168);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 32;
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbEditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.TbEditReturnTime_Leave);
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.TbEditReturnTime_Enter);
            // 
            // ChbManualOverCool
            // 
            this.ChbManualOverCool.Location = new System.Drawing.Point(492, 168);
            this.ChbManualOverCool.Name = "ChbManualOverCool";
            this.ChbManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverCool.TabIndex = 33;
            this.ChbManualOverCool.Text = "ChbManualOverCool";
            this.ChbManualOverCool.CheckedChanged += new System.EventHandler(this.ChbManualOverCool_CheckedChanged);
            // 
            // ChbManualOverheat
            // 
            this.ChbManualOverheat.Location = new System.Drawing.Point(652, 168);
            this.ChbManualOverheat.Name = "ChbManualOverheat";
            this.ChbManualOverheat.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverheat.TabIndex = 34;
            this.ChbManualOverheat.Text = "ChbManualOverheat";
            this.ChbManualOverheat.CheckedChanged += new System.EventHandler(this.ChbManualOverheat_CheckedChanged);
            // 
            // Tb_Outputs_ManualOverCool_Value
            // 
            this.Tb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(12, 194);
            this.Tb_Outputs_ManualOverCool_Value.Name = "Tb_Outputs_ManualOverCool_Value";
            this.Tb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverCool_Value.TabIndex = 35;
            this.Tb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbManualovercool_KeyDown);
            this.Tb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.TbManualovercool_Leave);
            this.Tb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.TbManualovercool_Enter);
            // 
            // Tb_Outputs_ManualOverHeat_Value
            // 
            this.Tb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(172, 194);
            this.Tb_Outputs_ManualOverHeat_Value.Name = "Tb_Outputs_ManualOverHeat_Value";
            this.Tb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverHeat_Value.TabIndex = 36;
            this.Tb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Enter);
            this.Tb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Tb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // Tb_ControllerSettings_TempStep
            // 
            this.Tb_ControllerSettings_TempStep.Location = new System.Drawing.Point(332, 194);
            this.Tb_ControllerSettings_TempStep.Name = "Tb_ControllerSettings_TempStep";
            this.Tb_ControllerSettings_TempStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempStep.TabIndex = 37;
            this.Tb_ControllerSettings_TempStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempStep_KeyDown);
            this.Tb_ControllerSettings_TempStep.Leave += new System.EventHandler(this.TbTempStep_Leave);
            this.Tb_ControllerSettings_TempStep.Enter += new System.EventHandler(this.TbTempStep_Enter);
            // 
            // Tb_ControllerSettings_TempSensCorr
            // 
            this.Tb_ControllerSettings_TempSensCorr.Location = new System.Drawing.Point(492, 194);
            this.Tb_ControllerSettings_TempSensCorr.Name = "Tb_ControllerSettings_TempSensCorr";
            this.Tb_ControllerSettings_TempSensCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensCorr.TabIndex = 38;
            this.Tb_ControllerSettings_TempSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempSensCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensCorr.Leave += new System.EventHandler(this.TbTempSensCorr_Leave);
            this.Tb_ControllerSettings_TempSensCorr.Enter += new System.EventHandler(this.TbTempSensCorr_Enter);
            // 
            // ReadingTimer
            // 
            // 
            // FormUC200
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 258);
            this.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.Controls.Add(this.CbInputsDI1regulationDI1);
            this.Controls.Add(this.CbInputsDI1regulationDI2);
            this.Controls.Add(this.CbInputsNormalStateDI1);
            this.Controls.Add(this.CbInputsNormalStateDI2);
            this.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.Controls.Add(this.Chb_EditModes_DayTemp);
            this.Controls.Add(this.Chb_EditModes_NightTemp);
            this.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.Controls.Add(this.Chb_EditModes_Time);
            this.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.Controls.Add(this.BtSynchronize);
            this.Controls.Add(this.ChbSynchronizePCTime);
            this.Controls.Add(this.TbSynchronizeYear);
            this.Controls.Add(this.TbSynchronizeMinute);
            this.Controls.Add(this.TbSynchronizeSeconds);
            this.Controls.Add(this.CbSynchronizeDay);
            this.Controls.Add(this.TbSynchronizeHour);
            this.Controls.Add(this.TbSynchronizeMonth);
            this.Controls.Add(this.TbSynchronizeDaynumber);
            this.Controls.Add(this.CbSerialPortSettingsParity);
            this.Controls.Add(this.CbSerialPortSettingsStopBits);
            this.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.Controls.Add(this.ChbManualOverCool);
            this.Controls.Add(this.ChbManualOverheat);
            this.Controls.Add(this.Tb_Outputs_ManualOverCool_Value);
            this.Controls.Add(this.Tb_Outputs_ManualOverHeat_Value);
            this.Controls.Add(this.Tb_ControllerSettings_TempStep);
            this.Controls.Add(this.Tb_ControllerSettings_TempSensCorr);
            this.Name = "FormUC200";
            this.Text = "FormUC200";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUC200_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxUserSettingsTemp;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI1;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI2;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI1;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI2;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsParity;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsStopBits;
    }
}
