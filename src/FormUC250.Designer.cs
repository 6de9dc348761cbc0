namespace Caldelio
{
    partial class FormUC250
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
            this.Tb_ControllerSettings_PBand = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TemperatureStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensorCorr = new System.Windows.Forms.TextBox();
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
            this.Cb_Inputs_DI2_NormalState = new System.Windows.Forms.ComboBox();
            this.Chb_Outputs_ManualOverHeat = new System.Windows.Forms.CheckBox();
            this.Tb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.Chb_Outputs_ManualOverCool = new System.Windows.Forms.CheckBox();
            this.Tb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.Cb_Inputs_DI1_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI2_regulation = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.GbPresenceModeSetMode = new System.Windows.Forms.GroupBox();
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
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsValveExerciseUC = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ValveExercise_On = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_ShowMode_Temp = new System.Windows.Forms.CheckBox();
            this.ChbSmOutTemp = new System.Windows.Forms.CheckBox();
            this.ChbSmTime = new System.Windows.Forms.CheckBox();
            this.GbControllerSettingsRegulationType = new System.Windows.Forms.GroupBox();
            this.RbRegTypeOnOff = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsValvePolarityUC = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ValvePolarity_NO = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsHeatOnly = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_HeatOnly_Enable = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsCoolOnly = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_CoolOnly_Enable = new System.Windows.Forms.RadioButton();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.Tb_ControllerSettings_ShowTime = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_LongPushTime = new System.Windows.Forms.TextBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsValveExerciseUC.SuspendLayout();
            this.GbControllerSettingsRegulationType.SuspendLayout();
            this.GbControllerSettingsValvePolarityUC.SuspendLayout();
            this.GbControllerSettingsHeatOnly.SuspendLayout();
            this.GbControllerSettingsCoolOnly.SuspendLayout();
            this.GbPresenceModeSetMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tb_ControllerSettings_PBand
            // 
            this.Tb_ControllerSettings_PBand.Location = new System.Drawing.Point(12, 12);
            this.Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            this.Tb_ControllerSettings_PBand.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_PBand.TabIndex = 0;
            this.Tb_ControllerSettings_PBand.Enter += new System.EventHandler(this.Tb_ControllerSettings_PBand_Enter);
            this.Tb_ControllerSettings_PBand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PBand_KeyDown);
            this.Tb_ControllerSettings_PBand.Leave += new System.EventHandler(this.Tb_ControllerSettings_PBand_Leave);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(172, 12);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 1;
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(332, 12);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 2;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(492, 12);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 3;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(652, 12);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 4;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(12, 38);
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 5;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(172, 38);
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 6;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(332, 38);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 7;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(492, 38);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 8;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(652, 38);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 9;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(12, 64);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 10;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(172, 64);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 11;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(332, 64);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 12;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(492, 64);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 13;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(652, 64);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 14;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(12, 90);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 15;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(172, 90);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 16;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(332, 90);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 17;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // Cb_Inputs_DI2_NormalState
            // 
            this.Cb_Inputs_DI2_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI2_NormalState.Location = new System.Drawing.Point(492, 90);
            this.Cb_Inputs_DI2_NormalState.Name = "Cb_Inputs_DI2_NormalState";
            this.Cb_Inputs_DI2_NormalState.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI2_NormalState.TabIndex = 18;
            this.Cb_Inputs_DI2_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_NormalState_SelectedIndexChanged);
            // 
            // Chb_Outputs_ManualOverHeat
            // 
            this.Chb_Outputs_ManualOverHeat.Location = new System.Drawing.Point(652, 90);
            this.Chb_Outputs_ManualOverHeat.Name = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverHeat.TabIndex = 19;
            this.Chb_Outputs_ManualOverHeat.Text = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverHeat_CheckedChanged);
            // 
            // Tb_Outputs_ManualOverHeat_Value
            // 
            this.Tb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(12, 116);
            this.Tb_Outputs_ManualOverHeat_Value.Name = "Tb_Outputs_ManualOverHeat_Value";
            this.Tb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverHeat_Value.TabIndex = 20;
            this.Tb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Enter);
            this.Tb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Tb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // Chb_Outputs_ManualOverCool
            // 
            this.Chb_Outputs_ManualOverCool.Location = new System.Drawing.Point(172, 116);
            this.Chb_Outputs_ManualOverCool.Name = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverCool.TabIndex = 21;
            this.Chb_Outputs_ManualOverCool.Text = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverCool_CheckedChanged);
            // 
            // Tb_Outputs_ManualOverCool_Value
            // 
            this.Tb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(332, 116);
            this.Tb_Outputs_ManualOverCool_Value.Name = "Tb_Outputs_ManualOverCool_Value";
            this.Tb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverCool_Value.TabIndex = 22;
            this.Tb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverCool_Value_Enter);
            this.Tb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverCool_Value_KeyDown);
            this.Tb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverCool_Value_Leave);
            // 
            // Cb_Inputs_DI1_regulation
            // 
            this.Cb_Inputs_DI1_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI1_regulation.Location = new System.Drawing.Point(492, 116);
            this.Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            this.Cb_Inputs_DI1_regulation.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI1_regulation.TabIndex = 23;
            this.Cb_Inputs_DI1_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_regulation_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            this.Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI1_NormalState.Location = new System.Drawing.Point(652, 116);
            this.Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            this.Cb_Inputs_DI1_NormalState.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI1_NormalState.TabIndex = 24;
            this.Cb_Inputs_DI1_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_NormalState_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI2_regulation
            // 
            this.Cb_Inputs_DI2_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI2_regulation.Location = new System.Drawing.Point(12, 142);
            this.Cb_Inputs_DI2_regulation.Name = "Cb_Inputs_DI2_regulation";
            this.Cb_Inputs_DI2_regulation.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI2_regulation.TabIndex = 25;
            this.Cb_Inputs_DI2_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_regulation_SelectedIndexChanged);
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
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(492, 142);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 28;
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(652, 142);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 29;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(12, 168);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 30;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(172, 168);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.TbOutsideTemp.TabIndex = 31;
            this.TbOutsideTemp.Enter += new System.EventHandler(this.TbOutsideTemp_Enter);
            this.TbOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOutsideTemp_KeyDown);
            this.TbOutsideTemp.Leave += new System.EventHandler(this.TbOutsideTemp_Leave);
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(332, 168);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 32;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(492, 168);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 33;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(652, 168);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 34;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(12, 194);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 35;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(172, 194);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 36;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(332, 194);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 37;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(492, 194);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 38;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(652, 194);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 39;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // GbPresenceModeSetMode
            // 
            this.GbPresenceModeSetMode.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.GbPresenceModeSetMode.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.GbPresenceModeSetMode.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.GbPresenceModeSetMode.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.GbPresenceModeSetMode.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.GbPresenceModeSetMode.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.GbPresenceModeSetMode.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.GbPresenceModeSetMode.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.GbPresenceModeSetMode.Location = new System.Drawing.Point(12, 652);
            this.GbPresenceModeSetMode.Name = "GbPresenceModeSetMode";
            this.GbPresenceModeSetMode.Size = new System.Drawing.Size(802, 72);
            this.GbPresenceModeSetMode.TabIndex = 40;
            this.GbPresenceModeSetMode.TabStop = false;
            this.GbPresenceModeSetMode.Text = "Set mode";
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 40;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(166, 19);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 41;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(326, 19);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 42;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(486, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Day.TabIndex = 43;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(646, 19);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Night.TabIndex = 44;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 45;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(166, 45);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 46;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(326, 45);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Party.TabIndex = 47;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(492, 246);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TempCorrection.TabIndex = 48;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(652, 246);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DayTemp.TabIndex = 49;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DayTemp_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(12, 272);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_NightTemp.TabIndex = 50;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_NightTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(172, 272);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DepressTemp.TabIndex = 51;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(332, 272);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 52;
            this.Chb_EditModes_CoolingDayTemp.Text = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(492, 272);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 53;
            this.Chb_EditModes_CoolingNightTemp.Text = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(652, 272);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 54;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(12, 298);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Time.TabIndex = 55;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.Chb_EditModes_Time_CheckedChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(172, 298);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TimeProgram.TabIndex = 56;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TimeProgram_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(332, 298);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_PresenceMode.TabIndex = 57;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_PresenceMode_CheckedChanged);
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(12, 548);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsPresenceModeType.TabIndex = 58;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 58;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(652, 298);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(150, 80);
            this.groupBox9.TabIndex = 59;
            this.groupBox9.Text = "groupBox9";
            // 
            // groupBox10
            // 
            this.groupBox10.Location = new System.Drawing.Point(12, 384);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(150, 80);
            this.groupBox10.TabIndex = 60;
            this.groupBox10.Text = "groupBox10";
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(172, 548);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 61;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 61;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // GbControllerSettingsValveExerciseUC
            // 
            this.GbControllerSettingsValveExerciseUC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_On);
            this.GbControllerSettingsValveExerciseUC.Location = new System.Drawing.Point(332, 548);
            this.GbControllerSettingsValveExerciseUC.Name = "GbControllerSettingsValveExerciseUC";
            this.GbControllerSettingsValveExerciseUC.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsValveExerciseUC.TabIndex = 62;
            this.GbControllerSettingsValveExerciseUC.TabStop = false;
            this.GbControllerSettingsValveExerciseUC.Text = "Valve exercise";
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            this.Rb_ControllerSettings_ValveExercise_On.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExercise_On.TabIndex = 62;
            this.Rb_ControllerSettings_ValveExercise_On.Text = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExercise_On_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(492, 384);
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 63;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Temp_CheckedChanged);
            // 
            // ChbSmOutTemp
            // 
            this.ChbSmOutTemp.Location = new System.Drawing.Point(652, 384);
            this.ChbSmOutTemp.Name = "ChbSmOutTemp";
            this.ChbSmOutTemp.Size = new System.Drawing.Size(150, 20);
            this.ChbSmOutTemp.TabIndex = 64;
            this.ChbSmOutTemp.Text = "ChbSmOutTemp";
            this.ChbSmOutTemp.CheckedChanged += new System.EventHandler(this.ChbSmOutTemp_CheckedChanged);
            // 
            // ChbSmTime
            // 
            this.ChbSmTime.Location = new System.Drawing.Point(12, 470);
            this.ChbSmTime.Name = "ChbSmTime";
            this.ChbSmTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSmTime.TabIndex = 65;
            this.ChbSmTime.Text = "ChbSmTime";
            this.ChbSmTime.CheckedChanged += new System.EventHandler(this.ChbSmTime_CheckedChanged);
            // 
            // GbControllerSettingsRegulationType
            // 
            this.GbControllerSettingsRegulationType.Controls.Add(this.RbRegTypeOnOff);
            this.GbControllerSettingsRegulationType.Location = new System.Drawing.Point(492, 548);
            this.GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
            this.GbControllerSettingsRegulationType.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsRegulationType.TabIndex = 66;
            this.GbControllerSettingsRegulationType.TabStop = false;
            this.GbControllerSettingsRegulationType.Text = "Regulation type";
            // 
            // RbRegTypeOnOff
            // 
            this.RbRegTypeOnOff.Location = new System.Drawing.Point(6, 19);
            this.RbRegTypeOnOff.Name = "RbRegTypeOnOff";
            this.RbRegTypeOnOff.Size = new System.Drawing.Size(150, 20);
            this.RbRegTypeOnOff.TabIndex = 66;
            this.RbRegTypeOnOff.Text = "RbRegTypeOnOff";
            this.RbRegTypeOnOff.CheckedChanged += new System.EventHandler(this.RbRegTypeOnOff_CheckedChanged);
            // 
            // GbControllerSettingsValvePolarityUC
            // 
            this.GbControllerSettingsValvePolarityUC.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.GbControllerSettingsValvePolarityUC.Location = new System.Drawing.Point(652, 548);
            this.GbControllerSettingsValvePolarityUC.Name = "GbControllerSettingsValvePolarityUC";
            this.GbControllerSettingsValvePolarityUC.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsValvePolarityUC.TabIndex = 67;
            this.GbControllerSettingsValvePolarityUC.TabStop = false;
            this.GbControllerSettingsValvePolarityUC.Text = "Valve polarity";
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 67;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged);
            // 
            // GbControllerSettingsHeatOnly
            // 
            this.GbControllerSettingsHeatOnly.Controls.Add(this.Rb_ControllerSettings_HeatOnly_Enable);
            this.GbControllerSettingsHeatOnly.Location = new System.Drawing.Point(12, 600);
            this.GbControllerSettingsHeatOnly.Name = "GbControllerSettingsHeatOnly";
            this.GbControllerSettingsHeatOnly.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsHeatOnly.TabIndex = 68;
            this.GbControllerSettingsHeatOnly.TabStop = false;
            this.GbControllerSettingsHeatOnly.Text = "Heat only";
            // 
            // Rb_ControllerSettings_HeatOnly_Enable
            // 
            this.Rb_ControllerSettings_HeatOnly_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_HeatOnly_Enable.Name = "Rb_ControllerSettings_HeatOnly_Enable";
            this.Rb_ControllerSettings_HeatOnly_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_HeatOnly_Enable.TabIndex = 68;
            this.Rb_ControllerSettings_HeatOnly_Enable.Text = "Rb_ControllerSettings_HeatOnly_Enable";
            this.Rb_ControllerSettings_HeatOnly_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_HeatOnly_Enable_CheckedChanged);
            // 
            // GbControllerSettingsCoolOnly
            // 
            this.GbControllerSettingsCoolOnly.Controls.Add(this.Rb_ControllerSettings_CoolOnly_Enable);
            this.GbControllerSettingsCoolOnly.Location = new System.Drawing.Point(172, 600);
            this.GbControllerSettingsCoolOnly.Name = "GbControllerSettingsCoolOnly";
            this.GbControllerSettingsCoolOnly.Size = new System.Drawing.Size(156, 46);
            this.GbControllerSettingsCoolOnly.TabIndex = 69;
            this.GbControllerSettingsCoolOnly.TabStop = false;
            this.GbControllerSettingsCoolOnly.Text = "Cool only";
            // 
            // Rb_ControllerSettings_CoolOnly_Enable
            // 
            this.Rb_ControllerSettings_CoolOnly_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_CoolOnly_Enable.Name = "Rb_ControllerSettings_CoolOnly_Enable";
            this.Rb_ControllerSettings_CoolOnly_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_CoolOnly_Enable.TabIndex = 69;
            this.Rb_ControllerSettings_CoolOnly_Enable.Text = "Rb_ControllerSettings_CoolOnly_Enable";
            this.Rb_ControllerSettings_CoolOnly_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_CoolOnly_Enable_CheckedChanged);
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence",
            "Fan mode"});
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(12, 496);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 70;
            this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new System.EventHandler(this.Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged);
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            this.Tb_ControllerSettings_ShowTime.Location = new System.Drawing.Point(172, 496);
            this.Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            this.Tb_ControllerSettings_ShowTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_ShowTime.TabIndex = 71;
            this.Tb_ControllerSettings_ShowTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Enter);
            this.Tb_ControllerSettings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ShowTime_KeyDown);
            this.Tb_ControllerSettings_ShowTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Leave);
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(332, 496);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 72;
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            this.Tb_ControllerSettings_LongPushTime.Location = new System.Drawing.Point(492, 496);
            this.Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            this.Tb_ControllerSettings_LongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_LongPushTime.TabIndex = 73;
            this.Tb_ControllerSettings_LongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Enter);
            this.Tb_ControllerSettings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_LongPushTime_KeyDown);
            this.Tb_ControllerSettings_LongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Leave);
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(652, 496);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 74;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(12, 522);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 75;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(172, 522);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 76;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // ReadingTimer
            // 
            // 
            // FormUC250
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 586);
            this.Controls.Add(this.Tb_ControllerSettings_PBand);
            this.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.Controls.Add(this.Cb_Inputs_DI2_NormalState);
            this.Controls.Add(this.Chb_Outputs_ManualOverHeat);
            this.Controls.Add(this.Tb_Outputs_ManualOverHeat_Value);
            this.Controls.Add(this.Chb_Outputs_ManualOverCool);
            this.Controls.Add(this.Tb_Outputs_ManualOverCool_Value);
            this.Controls.Add(this.Cb_Inputs_DI1_regulation);
            this.Controls.Add(this.Cb_Inputs_DI1_NormalState);
            this.Controls.Add(this.Cb_Inputs_DI2_regulation);
            this.Controls.Add(this.TbSynchronizeMonth);
            this.Controls.Add(this.TbSynchronizeDaynumber);
            this.Controls.Add(this.TbSynchronizeYear);
            this.Controls.Add(this.BtSynchronize);
            this.Controls.Add(this.ChbSynchronizePCTime);
            this.Controls.Add(this.TbOutsideTemp);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.Controls.Add(this.Chb_EditModes_DayTemp);
            this.Controls.Add(this.Chb_EditModes_NightTemp);
            this.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.Controls.Add(this.Chb_EditModes_Time);
            this.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.Controls.Add(this.ChbSmOutTemp);
            this.Controls.Add(this.ChbSmTime);
            this.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.Controls.Add(this.Tb_ControllerSettings_ShowTime);
            this.Controls.Add(this.TbSynchronizeSeconds);
            this.Controls.Add(this.Tb_ControllerSettings_LongPushTime);
            this.Controls.Add(this.CbSynchronizeDay);
            this.Controls.Add(this.TbSynchronizeHour);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.Controls.Add(this.GbControllerSettingsValveExerciseUC);
            this.Controls.Add(this.GbControllerSettingsRegulationType);
            this.Controls.Add(this.GbControllerSettingsValvePolarityUC);
            this.Controls.Add(this.GbControllerSettingsHeatOnly);
            this.Controls.Add(this.GbControllerSettingsCoolOnly);
            this.Controls.Add(this.GbPresenceModeSetMode);
            this.Name = "FormUC250";
            this.Text = "FormUC250";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUC250_FormClosing);
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsValveExerciseUC.ResumeLayout(false);
            this.GbControllerSettingsValveExerciseUC.PerformLayout();
            this.GbControllerSettingsRegulationType.ResumeLayout(false);
            this.GbControllerSettingsRegulationType.PerformLayout();
            this.GbControllerSettingsValvePolarityUC.ResumeLayout(false);
            this.GbControllerSettingsValvePolarityUC.PerformLayout();
            this.GbControllerSettingsHeatOnly.ResumeLayout(false);
            this.GbControllerSettingsHeatOnly.PerformLayout();
            this.GbControllerSettingsCoolOnly.ResumeLayout(false);
            this.GbControllerSettingsCoolOnly.PerformLayout();
            this.GbPresenceModeSetMode.ResumeLayout(false);
            this.GbPresenceModeSetMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Tb_ControllerSettings_PBand;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TemperatureStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensorCorr;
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
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_NormalState;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverHeat;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverCool;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_regulation;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.GroupBox GbPresenceModeSetMode;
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
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExerciseUC;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_On;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private System.Windows.Forms.CheckBox ChbSmOutTemp;
        private System.Windows.Forms.CheckBox ChbSmTime;
        private System.Windows.Forms.GroupBox GbControllerSettingsRegulationType;
        private System.Windows.Forms.RadioButton RbRegTypeOnOff;
        private System.Windows.Forms.GroupBox GbControllerSettingsValvePolarityUC;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private System.Windows.Forms.GroupBox GbControllerSettingsHeatOnly;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_HeatOnly_Enable;
        private System.Windows.Forms.GroupBox GbControllerSettingsCoolOnly;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_CoolOnly_Enable;
        private System.Windows.Forms.ComboBox Cb_ControllerSettings_QuickEditMode;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ShowTime;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_LongPushTime;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
    }
}
