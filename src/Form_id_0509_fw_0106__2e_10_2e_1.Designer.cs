#pragma warning disable 1591

namespace Caldelio
{
    public partial class Form_id_0509_fw_0106
    {
        private void InitializeComponentPart4()
        {
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Disable);
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Enable);
            this.GbControllerSettingsAutoResetFan.Location = new System.Drawing.Point(2, 207);
            this.GbControllerSettingsAutoResetFan.Name = "GbControllerSettingsAutoResetFan";
            this.GbControllerSettingsAutoResetFan.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsAutoResetFan.TabIndex = 145;
            this.GbControllerSettingsAutoResetFan.TabStop = false;
            this.GbControllerSettingsAutoResetFan.Text = "Auto reset fan";
            // 
            // Rb_ControllerSettings_AutoResetFan_Disable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Disable.AutoSize = true;
            this.Rb_ControllerSettings_AutoResetFan_Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_AutoResetFan_Disable.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_AutoResetFan_Disable.Name = "Rb_ControllerSettings_AutoResetFan_Disable";
            this.Rb_ControllerSettings_AutoResetFan_Disable.Size = new System.Drawing.Size(60, 17);
            this.Rb_ControllerSettings_AutoResetFan_Disable.TabIndex = 0;
            this.Rb_ControllerSettings_AutoResetFan_Disable.TabStop = true;
            this.Rb_ControllerSettings_AutoResetFan_Disable.Text = "Disable";
            this.Rb_ControllerSettings_AutoResetFan_Disable.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_AutoResetFan_Enable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Enable.AutoSize = true;
            this.Rb_ControllerSettings_AutoResetFan_Enable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_AutoResetFan_Enable.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_AutoResetFan_Enable.Name = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.Size = new System.Drawing.Size(58, 17);
            this.Rb_ControllerSettings_AutoResetFan_Enable.TabIndex = 0;
            this.Rb_ControllerSettings_AutoResetFan_Enable.TabStop = true;
            this.Rb_ControllerSettings_AutoResetFan_Enable.Text = "Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_AutoResetFan_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged);
            // 
            // ValvePolarityFC010
            // 
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NC);
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.ValvePolarityFC010.Location = new System.Drawing.Point(2, 173);
            this.ValvePolarityFC010.Name = "ValvePolarityFC010";
            this.ValvePolarityFC010.Size = new System.Drawing.Size(190, 35);
            this.ValvePolarityFC010.TabIndex = 143;
            this.ValvePolarityFC010.TabStop = false;
            this.ValvePolarityFC010.Text = "Valve polarity";
            // 
            // Rb_ControllerSettings_ValvePolarity_NC
            // 
            this.Rb_ControllerSettings_ValvePolarity_NC.AutoSize = true;
            this.Rb_ControllerSettings_ValvePolarity_NC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_ValvePolarity_NC.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_ValvePolarity_NC.Name = "Rb_ControllerSettings_ValvePolarity_NC";
            this.Rb_ControllerSettings_ValvePolarity_NC.Size = new System.Drawing.Size(40, 17);
            this.Rb_ControllerSettings_ValvePolarity_NC.TabIndex = 1;
            this.Rb_ControllerSettings_ValvePolarity_NC.Text = "NC";
            this.Rb_ControllerSettings_ValvePolarity_NC.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.AutoSize = true;
            this.Rb_ControllerSettings_ValvePolarity_NO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(41, 17);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 0;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged);
            // 
            // GbValveExcerciseFC
            // 
            this.GbValveExcerciseFC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_On);
            this.GbValveExcerciseFC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_Off);
            this.GbValveExcerciseFC.Location = new System.Drawing.Point(2, 139);
            this.GbValveExcerciseFC.Name = "GbValveExcerciseFC";
            this.GbValveExcerciseFC.Size = new System.Drawing.Size(190, 35);
            this.GbValveExcerciseFC.TabIndex = 1;
            this.GbValveExcerciseFC.TabStop = false;
            this.GbValveExcerciseFC.Text = "Valve exercise";
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            this.Rb_ControllerSettings_ValveExercise_On.AutoSize = true;
            this.Rb_ControllerSettings_ValveExercise_On.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_ValveExercise_On.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.Size = new System.Drawing.Size(39, 17);
            this.Rb_ControllerSettings_ValveExercise_On.TabIndex = 1;
            this.Rb_ControllerSettings_ValveExercise_On.TabStop = true;
            this.Rb_ControllerSettings_ValveExercise_On.Text = "On";
            this.Rb_ControllerSettings_ValveExercise_On.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_ValveExercise_On.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExercise_On_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValveExercise_Off
            // 
            this.Rb_ControllerSettings_ValveExercise_Off.AutoSize = true;
            this.Rb_ControllerSettings_ValveExercise_Off.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_ValveExercise_Off.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_ValveExercise_Off.Name = "Rb_ControllerSettings_ValveExercise_Off";
            this.Rb_ControllerSettings_ValveExercise_Off.Size = new System.Drawing.Size(39, 17);
            this.Rb_ControllerSettings_ValveExercise_Off.TabIndex = 0;
            this.Rb_ControllerSettings_ValveExercise_Off.TabStop = true;
            this.Rb_ControllerSettings_ValveExercise_Off.Text = "Off";
            this.Rb_ControllerSettings_ValveExercise_Off.UseVisualStyleBackColor = true;
            // 
            // GbControllerSettingsResetTempCorrection
            // 
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Disable);
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.GbControllerSettingsResetTempCorrection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GbControllerSettingsResetTempCorrection.Location = new System.Drawing.Point(2, 344);
            this.GbControllerSettingsResetTempCorrection.Name = "GbControllerSettingsResetTempCorrection";
            this.GbControllerSettingsResetTempCorrection.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsResetTempCorrection.TabIndex = 146;
            this.GbControllerSettingsResetTempCorrection.TabStop = false;
            this.GbControllerSettingsResetTempCorrection.Text = "Reset temp correction";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Disable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.AutoSize = true;
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Name = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Size = new System.Drawing.Size(60, 17);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.TabIndex = 1;
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.TabStop = true;
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Text = "Disable";
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.AutoSize = true;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(58, 17);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 0;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabStop = true;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_Fan);
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_Presence);
            this.groupBox6.Controls.Add(this.Rb_ControllerSettings_QuickEditMode_None);
            this.groupBox6.Location = new System.Drawing.Point(2, 275);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(190, 35);
            this.groupBox6.TabIndex = 146;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Quick edit mode";
            // 
            // Rb_ControllerSettings_QuickEditMode_Fan
            // 
            this.Rb_ControllerSettings_QuickEditMode_Fan.AutoSize = true;
            this.Rb_ControllerSettings_QuickEditMode_Fan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_QuickEditMode_Fan.Location = new System.Drawing.Point(143, 13);
            this.Rb_ControllerSettings_QuickEditMode_Fan.Name = "Rb_ControllerSettings_QuickEditMode_Fan";
            this.Rb_ControllerSettings_QuickEditMode_Fan.Size = new System.Drawing.Size(43, 17);
            this.Rb_ControllerSettings_QuickEditMode_Fan.TabIndex = 1;
            this.Rb_ControllerSettings_QuickEditMode_Fan.TabStop = true;
            this.Rb_ControllerSettings_QuickEditMode_Fan.Text = "Fan";
            this.Rb_ControllerSettings_QuickEditMode_Fan.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_QuickEditMode_Fan.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged);
            // 
            // Rb_ControllerSettings_QuickEditMode_Presence
            // 
            this.Rb_ControllerSettings_QuickEditMode_Presence.AutoSize = true;
            this.Rb_ControllerSettings_QuickEditMode_Presence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_QuickEditMode_Presence.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_QuickEditMode_Presence.Name = "Rb_ControllerSettings_QuickEditMode_Presence";
            this.Rb_ControllerSettings_QuickEditMode_Presence.Size = new System.Drawing.Size(70, 17);
            this.Rb_ControllerSettings_QuickEditMode_Presence.TabIndex = 1;
            this.Rb_ControllerSettings_QuickEditMode_Presence.TabStop = true;
            this.Rb_ControllerSettings_QuickEditMode_Presence.Text = "Presence";
            this.Rb_ControllerSettings_QuickEditMode_Presence.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_QuickEditMode_Presence.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged);
            // 
            // Rb_ControllerSettings_QuickEditMode_None
            // 
            this.Rb_ControllerSettings_QuickEditMode_None.AutoSize = true;
            this.Rb_ControllerSettings_QuickEditMode_None.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_QuickEditMode_None.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_QuickEditMode_None.Name = "Rb_ControllerSettings_QuickEditMode_None";
            this.Rb_ControllerSettings_QuickEditMode_None.Size = new System.Drawing.Size(51, 17);
            this.Rb_ControllerSettings_QuickEditMode_None.TabIndex = 0;
            this.Rb_ControllerSettings_QuickEditMode_None.TabStop = true;
            this.Rb_ControllerSettings_QuickEditMode_None.Text = "None";
            this.Rb_ControllerSettings_QuickEditMode_None.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_QuickEditMode_None.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_QuickEditMode_None_CheckedChanged);
            // 
            // GbControllerSettingsDI2AlarmFunction
            // 
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Disable);
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Enable);
            this.GbControllerSettingsDI2AlarmFunction.Location = new System.Drawing.Point(2, 308);
            this.GbControllerSettingsDI2AlarmFunction.Name = "GbControllerSettingsDI2AlarmFunction";
            this.GbControllerSettingsDI2AlarmFunction.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsDI2AlarmFunction.TabIndex = 146;
            this.GbControllerSettingsDI2AlarmFunction.TabStop = false;
            this.GbControllerSettingsDI2AlarmFunction.Text = "DI2 alarm function";
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Disable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.AutoSize = true;
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Disable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Size = new System.Drawing.Size(60, 17);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.TabIndex = 1;
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.TabStop = true;
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Text = "Disable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Enable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.AutoSize = true;
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Size = new System.Drawing.Size(58, 17);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.TabIndex = 0;
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.TabStop = true;
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Text = "Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Rb_ControllerSettings_StopFanWhenCooling_Disable);
            this.groupBox1.Controls.Add(this.Rb_ControllerSettings_StopFanWhenCooling_Enable);
            this.groupBox1.Location = new System.Drawing.Point(2, 105);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(190, 35);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stop fan when cooling";
            // 
            // Rb_ControllerSettings_StopFanWhenCooling_Disable
            // 
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.AutoSize = true;
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Name = "Rb_ControllerSettings_StopFanWhenCooling_Disable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Size = new System.Drawing.Size(60, 17);
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.TabIndex = 10;
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.TabStop = true;
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Text = "Disable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Disable.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_StopFanWhenCooling_Enable
            // 
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.AutoSize = true;
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Name = "Rb_ControllerSettings_StopFanWhenCooling_Enable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Size = new System.Drawing.Size(58, 17);
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.TabIndex = 9;
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.TabStop = true;
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Text = "Enable";
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_StopFanWhenCooling_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged);
            // 
            // GbControllerSettingsStopFanWhenHeating
            // 
            this.GbControllerSettingsStopFanWhenHeating.Controls.Add(this.Rb_ControllerSettings_StopFanWhenHeating_Disable);
            this.GbControllerSettingsStopFanWhenHeating.Controls.Add(this.Rb_ControllerSettings_StopFanWhenHeating_Enable);
            this.GbControllerSettingsStopFanWhenHeating.Location = new System.Drawing.Point(2, 71);
            this.GbControllerSettingsStopFanWhenHeating.Name = "GbControllerSettingsStopFanWhenHeating";
            this.GbControllerSettingsStopFanWhenHeating.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsStopFanWhenHeating.TabIndex = 11;
            this.GbControllerSettingsStopFanWhenHeating.TabStop = false;
            this.GbControllerSettingsStopFanWhenHeating.Text = "Stop fan when heating";
            // 
            // Rb_ControllerSettings_StopFanWhenHeating_Disable
            // 
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.AutoSize = true;
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Name = "Rb_ControllerSettings_StopFanWhenHeating_Disable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Size = new System.Drawing.Size(60, 17);
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.TabIndex = 10;
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.TabStop = true;
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Text = "Disable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Disable.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_StopFanWhenHeating_Enable
            // 
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.AutoSize = true;
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Name = "Rb_ControllerSettings_StopFanWhenHeating_Enable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Size = new System.Drawing.Size(58, 17);
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.TabIndex = 9;
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.TabStop = true;
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Text = "Enable";
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_StopFanWhenHeating_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged);
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Relative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(2, 37);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 1;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.AutoSize = true;
            this.Rb_ControllerSettings_TempCorr_Absolute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(66, 17);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 1;
            this.Rb_ControllerSettings_TempCorr_Absolute.TabStop = true;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // Rb_ControllerSettings_TempCorr_Relative
            // 
            this.Rb_ControllerSettings_TempCorr_Relative.AutoSize = true;
            this.Rb_ControllerSettings_TempCorr_Relative.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_TempCorr_Relative.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_TempCorr_Relative.Name = "Rb_ControllerSettings_TempCorr_Relative";
            this.Rb_ControllerSettings_TempCorr_Relative.Size = new System.Drawing.Size(64, 17);
            this.Rb_ControllerSettings_TempCorr_Relative.TabIndex = 0;
            this.Rb_ControllerSettings_TempCorr_Relative.TabStop = true;
            this.Rb_ControllerSettings_TempCorr_Relative.Text = "Relative";
            this.Rb_ControllerSettings_TempCorr_Relative.UseVisualStyleBackColor = true;
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Residential);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(2, 3);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsPresenceModeType.TabIndex = 1;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // Rb_ControllerSettings_PresenceMode_Residential
            // 
            this.Rb_ControllerSettings_PresenceMode_Residential.AutoSize = true;
            this.Rb_ControllerSettings_PresenceMode_Residential.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_PresenceMode_Residential.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_PresenceMode_Residential.Name = "Rb_ControllerSettings_PresenceMode_Residential";
            this.Rb_ControllerSettings_PresenceMode_Residential.Size = new System.Drawing.Size(77, 17);
            this.Rb_ControllerSettings_PresenceMode_Residential.TabIndex = 1;
            this.Rb_ControllerSettings_PresenceMode_Residential.TabStop = true;
            this.Rb_ControllerSettings_PresenceMode_Residential.Text = "Residential";
            this.Rb_ControllerSettings_PresenceMode_Residential.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.AutoSize = true;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(50, 17);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 0;
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabStop = true;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // TpSetValues
            // 
            this.TpSetValues.Controls.Add(this.label79);
            this.TpSetValues.Controls.Add(this.LbChangeOverPeriod);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_ChangeOverPeriod);
            this.TpSetValues.Controls.Add(this.label61);
            this.TpSetValues.Controls.Add(this.TbFanMinimum);
            this.TpSetValues.Controls.Add(this.label62);
            this.TpSetValues.Controls.Add(this.label59);
            this.TpSetValues.Controls.Add(this.label60);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_PresenceOffDelay);
            this.TpSetValues.Controls.Add(this.label57);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_FanStartDelay);
            this.TpSetValues.Controls.Add(this.label4);
            this.TpSetValues.Controls.Add(this.label47);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.TpSetValues.Controls.Add(this.label46);
            this.TpSetValues.Controls.Add(this.label51);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.TpSetValues.Controls.Add(this.label48);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_NumberOfSlave);
            this.TpSetValues.Controls.Add(this.label10);
            this.TpSetValues.Controls.Add(this.label73);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.TpSetValues.Controls.Add(this.label71);
            this.TpSetValues.Controls.Add(this.label20);
            this.TpSetValues.Controls.Add(this.label26);
            this.TpSetValues.Controls.Add(this.label16);
            this.TpSetValues.Controls.Add(this.label15);
            this.TpSetValues.Controls.Add(this.label14);
            this.TpSetValues.Controls.Add(this.label5);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_LongPushTime);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_PBand);
            this.TpSetValues.Controls.Add(this.label17);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.TpSetValues.Controls.Add(this.label21);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.TpSetValues.Controls.Add(this.label72);
            this.TpSetValues.Controls.Add(this.Tb_ControllerSettings_ShowTime);
            this.TpSetValues.Controls.Add(this.label1);
            this.TpSetValues.Controls.Add(this.label11);
            this.TpSetValues.Controls.Add(this.label8);
            this.TpSetValues.Location = new System.Drawing.Point(4, 40);
            this.TpSetValues.Name = "TpSetValues";
            this.TpSetValues.Size = new System.Drawing.Size(392, 381);
            this.TpSetValues.TabIndex = 14;
            this.TpSetValues.Text = "Sett Values";
            this.TpSetValues.UseVisualStyleBackColor = true;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label79.Location = new System.Drawing.Point(169, 270);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(23, 13);
            this.label79.TabIndex = 196;
            this.label79.Text = "min";
            // 
            // LbChangeOverPeriod
            // 
            this.LbChangeOverPeriod.AutoSize = true;
            this.LbChangeOverPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbChangeOverPeriod.Location = new System.Drawing.Point(12, 270);
            this.LbChangeOverPeriod.Name = "LbChangeOverPeriod";
            this.LbChangeOverPeriod.Size = new System.Drawing.Size(100, 13);
            this.LbChangeOverPeriod.TabIndex = 198;
            this.LbChangeOverPeriod.Text = "Change over period";
            // 
            // Tb_ControllerSettings_ChangeOverPeriod
            // 
            this.Tb_ControllerSettings_ChangeOverPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_ChangeOverPeriod.Location = new System.Drawing.Point(123, 267);
            this.Tb_ControllerSettings_ChangeOverPeriod.Name = "Tb_ControllerSettings_ChangeOverPeriod";
            this.Tb_ControllerSettings_ChangeOverPeriod.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_ChangeOverPeriod.TabIndex = 197;
            this.Tb_ControllerSettings_ChangeOverPeriod.Enter += new System.EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Enter);
            this.Tb_ControllerSettings_ChangeOverPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_KeyDown);
            this.Tb_ControllerSettings_ChangeOverPeriod.Leave += new System.EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Leave);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label61.Location = new System.Drawing.Point(169, 250);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(14, 13);
            this.label61.TabIndex = 195;
            this.label61.Text = "V";
            // 
            // TbFanMinimum
            // 
            this.TbFanMinimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbFanMinimum.Location = new System.Drawing.Point(123, 247);
            this.TbFanMinimum.MaxLength = 7;
            this.TbFanMinimum.Name = "TbFanMinimum";
            this.TbFanMinimum.Size = new System.Drawing.Size(40, 20);
            this.TbFanMinimum.TabIndex = 193;
            this.TbFanMinimum.Enter += new System.EventHandler(this.Tb_ControllerSettings_FanMinimum_Enter);
            this.TbFanMinimum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_FanMinimum_KeyDown);
            this.TbFanMinimum.Leave += new System.EventHandler(this.Tb_ControllerSettings_FanMinimum_Leave);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label62.Location = new System.Drawing.Point(12, 250);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(68, 13);
            this.label62.TabIndex = 194;
            this.label62.Text = "Fan minimum";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label59.Location = new System.Drawing.Point(169, 229);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(23, 13);
            this.label59.TabIndex = 190;
            this.label59.Text = "min";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label60.Location = new System.Drawing.Point(12, 230);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(95, 13);
            this.label60.TabIndex = 192;
            this.label60.Text = "Presence off delay";
            // 
            // Tb_ControllerSettings_PresenceOffDelay
            // 
            this.Tb_ControllerSettings_PresenceOffDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_PresenceOffDelay.Location = new System.Drawing.Point(123, 227);
            this.Tb_ControllerSettings_PresenceOffDelay.Name = "Tb_ControllerSettings_PresenceOffDelay";
            this.Tb_ControllerSettings_PresenceOffDelay.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_PresenceOffDelay.TabIndex = 191;
            this.Tb_ControllerSettings_PresenceOffDelay.Enter += new System.EventHandler(this.Tb_ControllerSettings_PresenceOffDelay_Enter);
            this.Tb_ControllerSettings_PresenceOffDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PresenceOffDelay_KeyDown);
            this.Tb_ControllerSettings_PresenceOffDelay.Leave += new System.EventHandler(this.Tb_ControllerSettings_PresenceOffDelay_Leave);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label57.Location = new System.Drawing.Point(169, 211);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(92, 13);
            this.label57.TabIndex = 189;
            this.label57.Text = "s (0,10,20,30,... s)";
            // 
            // Tb_ControllerSettings_FanStartDelay
            // 
            this.Tb_ControllerSettings_FanStartDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_FanStartDelay.Location = new System.Drawing.Point(123, 207);
            this.Tb_ControllerSettings_FanStartDelay.Name = "Tb_ControllerSettings_FanStartDelay";
            this.Tb_ControllerSettings_FanStartDelay.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_FanStartDelay.TabIndex = 187;
            this.toolTip1.SetToolTip(this.Tb_ControllerSettings_FanStartDelay, " (0,10,20,50,100,...2550s)");
            this.Tb_ControllerSettings_FanStartDelay.Enter += new System.EventHandler(this.Tb_ControllerSettings_FanStartDelay_Enter);
            this.Tb_ControllerSettings_FanStartDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_FanStartDelay_KeyDown);
            this.Tb_ControllerSettings_FanStartDelay.Leave += new System.EventHandler(this.Tb_ControllerSettings_FanStartDelay_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(12, 211);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 188;
            this.label4.Text = "Fan start delay";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label47.Location = new System.Drawing.Point(169, 170);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(18, 13);
            this.label47.TabIndex = 186;
            this.label47.Text = "°C";
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(123, 167);
            this.Tb_ControllerSettings_TempSensorCorr.MaxLength = 7;
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 184;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label46.Location = new System.Drawing.Point(12, 170);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(92, 13);
            this.label46.TabIndex = 185;
            this.label46.Text = "Temp sensor corr.";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label51.Location = new System.Drawing.Point(169, 150);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(18, 13);
            this.label51.TabIndex = 183;
            this.label51.Text = "°C";
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(123, 147);
            this.Tb_ControllerSettings_TemperatureStep.MaxLength = 6;
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 181;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label48.Location = new System.Drawing.Point(12, 150);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(90, 13);
            this.label48.TabIndex = 182;
            this.label48.Text = "Temperature step";
            // 
            // Tb_ControllerSettings_NumberOfSlave
            // 
            this.Tb_ControllerSettings_NumberOfSlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_NumberOfSlave.Location = new System.Drawing.Point(123, 187);
            this.Tb_ControllerSettings_NumberOfSlave.Name = "Tb_ControllerSettings_NumberOfSlave";
            this.Tb_ControllerSettings_NumberOfSlave.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_NumberOfSlave.TabIndex = 167;
            this.Tb_ControllerSettings_NumberOfSlave.Enter += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Enter);
            this.Tb_ControllerSettings_NumberOfSlave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_NumberOfSlave_KeyDown);
            this.Tb_ControllerSettings_NumberOfSlave.Leave += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(12, 191);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 13);
            this.label10.TabIndex = 180;
            this.label10.Text = "Number of slaves";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label73.Location = new System.Drawing.Point(12, 50);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(106, 13);
            this.label73.TabIndex = 179;
            this.label73.Text = "Super long push time";
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(123, 47);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 172;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(123, 87);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 178;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label71.Location = new System.Drawing.Point(12, 30);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(79, 13);
            this.label71.TabIndex = 177;
            this.label71.Text = "Long push time";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label20.Location = new System.Drawing.Point(169, 109);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(23, 13);
            this.label20.TabIndex = 160;
            this.label20.Text = "min";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label26.Location = new System.Drawing.Point(169, 130);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(12, 13);
            this.label26.TabIndex = 161;
            this.label26.Text = "s";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.Location = new System.Drawing.Point(169, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 13);
            this.label16.TabIndex = 166;
            this.label16.Text = "s";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(169, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 13);
            this.label15.TabIndex = 159;
            this.label15.Text = "s";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new System.Drawing.Point(169, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 13);
            this.label14.TabIndex = 164;
            this.label14.Text = "s";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(169, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 13);
            this.label5.TabIndex = 165;
            this.label5.Text = "s";
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            this.Tb_ControllerSettings_LongPushTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_LongPushTime.Location = new System.Drawing.Point(123, 27);
            this.Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            this.Tb_ControllerSettings_LongPushTime.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_LongPushTime.TabIndex = 170;
            this.Tb_ControllerSettings_LongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Enter);
            this.Tb_ControllerSettings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_LongPushTime_KeyDown);
            this.Tb_ControllerSettings_LongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Leave);
            // 
            // Tb_ControllerSettings_PBand
            // 
            this.Tb_ControllerSettings_PBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_PBand.Location = new System.Drawing.Point(123, 67);
            this.Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            this.Tb_ControllerSettings_PBand.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_PBand.TabIndex = 173;
            this.Tb_ControllerSettings_PBand.Enter += new System.EventHandler(this.Tb_ControllerSettings_PBand_Enter);
            this.Tb_ControllerSettings_PBand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PBand_KeyDown);
            this.Tb_ControllerSettings_PBand.Leave += new System.EventHandler(this.Tb_ControllerSettings_PBand_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.Location = new System.Drawing.Point(12, 110);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 13);
            this.label17.TabIndex = 174;
            this.label17.Text = "Time sched. step";
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(123, 107);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 168;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label21.Location = new System.Drawing.Point(12, 130);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 13);
            this.label21.TabIndex = 176;
            this.label21.Text = "Edit return time";
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(123, 127);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 169;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label72.Location = new System.Drawing.Point(12, 10);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(56, 13);
            this.label72.TabIndex = 175;
            this.label72.Text = "Show time";
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            this.Tb_ControllerSettings_ShowTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_ControllerSettings_ShowTime.Location = new System.Drawing.Point(123, 7);
            this.Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            this.Tb_ControllerSettings_ShowTime.Size = new System.Drawing.Size(40, 20);
            this.Tb_ControllerSettings_ShowTime.TabIndex = 171;
            this.Tb_ControllerSettings_ShowTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Enter);
            this.Tb_ControllerSettings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ShowTime_KeyDown);
            this.Tb_ControllerSettings_ShowTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(169, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 162;
            this.label1.Text = "K";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(12, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 163;
            this.label11.Text = "I const";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(12, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 158;
            this.label8.Text = "P band";
            // 
            // TpRH
            // 
            this.TpRH.Controls.Add(this.label64);
            this.TpRH.Controls.Add(this.TbRHCorr);
            this.TpRH.Controls.Add(this.label65);
            this.TpRH.Location = new System.Drawing.Point(4, 40);
            this.TpRH.Name = "TpRH";
            this.TpRH.Size = new System.Drawing.Size(392, 381);
            this.TpRH.TabIndex = 16;
            this.TpRH.Text = "RH";
            this.TpRH.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label64.Location = new System.Drawing.Point(6, 8);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(110, 13);
            this.label64.TabIndex = 18;
            this.label64.Text = "RH sensor correction:";
            // 
            // TbRHCorr
            // 
            this.TbRHCorr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbRHCorr.Location = new System.Drawing.Point(160, 5);
            this.TbRHCorr.MaxLength = 7;
            this.TbRHCorr.Name = "TbRHCorr";
            this.TbRHCorr.Size = new System.Drawing.Size(48, 20);
            this.TbRHCorr.TabIndex = 17;
            this.TbRHCorr.Enter += new System.EventHandler(this.TbRHCorr_Enter);
            this.TbRHCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbRHCorr_KeyDown);
            this.TbRHCorr.Leave += new System.EventHandler(this.TbRHCorr_Leave);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label65.Location = new System.Drawing.Point(216, 8);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(15, 13);
            this.label65.TabIndex = 19;
            this.label65.Text = "%";
            // 
            // tabPageBacklight
            // 
            this.tabPageBacklight.Controls.Add(this.groupBox4);
            this.tabPageBacklight.Controls.Add(this.groupBox3);
            this.tabPageBacklight.Controls.Add(this.groupBox7);
            this.tabPageBacklight.Location = new System.Drawing.Point(4, 40);
            this.tabPageBacklight.Name = "tabPageBacklight";
            this.tabPageBacklight.Size = new System.Drawing.Size(392, 381);
            this.tabPageBacklight.TabIndex = 17;
            this.tabPageBacklight.Text = "BL";
            this.tabPageBacklight.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label66);
            this.groupBox4.Controls.Add(this.label67);
            this.groupBox4.Controls.Add(this.label68);
            this.groupBox4.Controls.Add(this.Tb_Backlight_KNOBAfterglow);
            this.groupBox4.Controls.Add(this.label69);
            this.groupBox4.Controls.Add(this.label70);
            this.groupBox4.Controls.Add(this.label74);
            this.groupBox4.Controls.Add(this.Tb_Backlight_KNOBIntensityLow);
            this.groupBox4.Controls.Add(this.Tb_Backlight_KNOBIntensityHight);
            this.groupBox4.Location = new System.Drawing.Point(3, 219);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(192, 89);
            this.groupBox4.TabIndex = 35;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "KNOB";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label66.Location = new System.Drawing.Point(167, 61);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(12, 13);
            this.label66.TabIndex = 31;
            this.label66.Text = "s";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label67.Location = new System.Drawing.Point(167, 19);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(15, 13);
            this.label67.TabIndex = 28;
            this.label67.Text = "%";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label68.Location = new System.Drawing.Point(6, 61);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(67, 13);
            this.label68.TabIndex = 30;
            this.label68.Text = "Knob action:";
            // 
            // Tb_Backlight_KNOBAfterglow
            // 
            this.Tb_Backlight_KNOBAfterglow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Backlight_KNOBAfterglow.Location = new System.Drawing.Point(95, 58);
            this.Tb_Backlight_KNOBAfterglow.MaxLength = 6;
            this.Tb_Backlight_KNOBAfterglow.Name = "Tb_Backlight_KNOBAfterglow";
            this.Tb_Backlight_KNOBAfterglow.Size = new System.Drawing.Size(65, 20);
            this.Tb_Backlight_KNOBAfterglow.TabIndex = 29;
        }
    }
}
#pragma warning restore 1591
