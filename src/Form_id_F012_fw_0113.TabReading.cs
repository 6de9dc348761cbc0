/*
 * Reads configuration and status registers from the connected device and reflects their bits and
 * packed bytes onto the form's radio buttons, checkboxes, text boxes and group boxes, and writes
 * the device clock from the PC or from user input. Every read follows the same order: register a
 * block with CreateAndRegisterVariables100 (or a single register with CreateAndRegisterVariables),
 * send the request with mDriver.UpdateItem(mStatusItem), then take raw Int64 values from
 * m100Variables or mStatus. The tab-change handlers pick which read routine runs and clear the
 * shared allowwrite flag while controls are being filled. TimeSynchronize encodes time fields as
 * BCD words and writes them to registers 48 to 51 through SetMaskValue, pausing ReadingTimer
 * meanwhile.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    partial class Form_id_F012_fw_0113
    {
        /// <summary>
        /// Register 45 decides which presence-mode choices are available (Enabled) and register 22
        /// which one is active (Checked). Each bit drives a pair of radio buttons, Day/Comfort,
        /// Night/Precomfort or Depression/Economy, plus their picture boxes, while Auto and Party
        /// have a bit each. The enable pass runs first, so the checked state is applied to controls
        /// whose availability is already current.
        /// </summary>
        private void setmodes()
        {
            /////////////////////////////////////////////
            //Register Address:45 Function code: Read Holding register (0x03) Start address:0 End address: 0 Quantity of registers: 1
            CreateAndRegisterVariables100(45, 1);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            RuntimeValueAttributes val;
            // m100Variables[0] holds the single register just requested; the read must follow
            // UpdateItem or it would not reflect the latest request.
            Int64 input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);

            // Bits 0x1 to 0x10 each switch one group on or off; for example a raw value of 0x05
            // enables the Day/Comfort and Depression/Economy groups and disables Night/Precomfort,
            // Auto and Party.
            if ((input & 0x1) > 0) { Rb_PresenceMode_SET_Day.Enabled = true; pictureBox29.Enabled = true; pictureBox28.Enabled = true; pictureBox30.Enabled = true; Rb_PresenceMode_SET_Comfort.Enabled = true; pictureBox4.Enabled = true; pictureBox1.Enabled = true; }
            else { Rb_PresenceMode_SET_Day.Enabled = false; pictureBox29.Enabled = false; pictureBox28.Enabled = false; pictureBox30.Enabled = false; Rb_PresenceMode_SET_Comfort.Enabled = false; pictureBox4.Enabled = false; pictureBox1.Enabled = false; }
            if ((input & 0x2) > 0) { Rb_PresenceMode_SET_Night.Enabled = true; pictureBox27.Enabled = true; pictureBox26.Enabled = true; pictureBox20.Enabled = true; Rb_PresenceMode_SET_Precomfort.Enabled = true; pictureBox3.Enabled = true; }
            else { Rb_PresenceMode_SET_Night.Enabled = false; pictureBox27.Enabled = false; pictureBox26.Enabled = false; pictureBox20.Enabled = false; Rb_PresenceMode_SET_Precomfort.Enabled = false; pictureBox3.Enabled = false; }
            if ((input & 0x4) > 0) { Rb_PresenceMode_SET_Depression.Enabled = true; pictureBox9.Enabled = true; Rb_PresenceMode_SET_Economy.Enabled = true; pictureBox2.Enabled = true; }
            else { Rb_PresenceMode_SET_Depression.Enabled = false; pictureBox9.Enabled = false; Rb_PresenceMode_SET_Economy.Enabled = false; pictureBox2.Enabled = false; }
            if ((input & 0x8) > 0) { Rb_PresenceMode_SET_Auto.Enabled = true; pictureBox8.Enabled = true; }
            else { Rb_PresenceMode_SET_Auto.Enabled = false; pictureBox8.Enabled = false; }
            if ((input & 0x10) > 0) { Rb_PresenceMode_SET_Party.Enabled = true; pictureBox7.Enabled = true; pictureBox6.Enabled = true; pictureBox5.Enabled = true; }
            else { Rb_PresenceMode_SET_Party.Enabled = false; pictureBox7.Enabled = false; pictureBox6.Enabled = false; pictureBox5.Enabled = false; }

            /////////////////////////////////////////////
            //Register Address:22 Function code: Read Holding register (0x03) Start address:0 End address: 0 Quantity of registers: 1
            CreateAndRegisterVariables100(22, 1);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);

            // Register 22 uses the same bit layout as register 45; each bit sets or clears Checked
            // on both buttons of its pair, so 0x08 checks Auto and clears every other button.
            if ((input & 0x1) > 0) { Rb_PresenceMode_SET_Comfort.Checked = true; Rb_PresenceMode_SET_Day.Checked = true; }
            else { Rb_PresenceMode_SET_Comfort.Checked = false; Rb_PresenceMode_SET_Day.Checked = false; }
            if ((input & 0x2) > 0) { Rb_PresenceMode_SET_Precomfort.Checked = true; Rb_PresenceMode_SET_Night.Checked = true; }
            else { Rb_PresenceMode_SET_Precomfort.Checked = false; Rb_PresenceMode_SET_Night.Checked = false; }
            if ((input & 0x4) > 0) { Rb_PresenceMode_SET_Economy.Checked = true; Rb_PresenceMode_SET_Depression.Checked = true; }
            else { Rb_PresenceMode_SET_Economy.Checked = false; Rb_PresenceMode_SET_Depression.Checked = false; }
            if ((input & 0x8) > 0) { Rb_PresenceMode_SET_Auto.Checked = true; }
            else { Rb_PresenceMode_SET_Auto.Checked = false; }
            if ((input & 0x10) > 0) { Rb_PresenceMode_SET_Party.Checked = true; }
            else { Rb_PresenceMode_SET_Party.Checked = false; }
        }
        
        /// <summary>
        /// Reads the same register 45 as setmodes but shows it as checkboxes, so the allowed set
        /// can be seen and edited rather than only limiting the radio buttons.
        /// </summary>
        private void allowedmodes()
        {
            /////////////////////////////////////////////
            //Register Address:45 Function code: Read Holding register (0x03) Start address:0 End address: 0 Quantity of registers: 1
            CreateAndRegisterVariables100(45, 1);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            RuntimeValueAttributes val;
            Int64 input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            // Same bit-to-pair mapping as in setmodes: 0x1 Comfort/Day, 0x2 Night/Precomfort, 0x4
            // Depression/Economy, 0x8 Auto, 0x10 Party.
            if ((input & 0x1) > 0) { Chb_PresenceMode_Allowed_Comfort.Checked = true; Chb_PresenceMode_Allowed_Day.Checked = true; }
            else { Chb_PresenceMode_Allowed_Comfort.Checked = false; Chb_PresenceMode_Allowed_Day.Checked = false; }
            if ((input & 0x2) > 0) { Chb_PresenceMode_Allowed_Night.Checked = true; Chb_PresenceMode_Allowed_Precomfort.Checked = true; }
            else { Chb_PresenceMode_Allowed_Night.Checked = false; Chb_PresenceMode_Allowed_Precomfort.Checked = false; }
            if ((input & 0x4) > 0) { Chb_PresenceMode_Allowed_Depression.Checked = true; Chb_PresenceMode_Allowed_Economy.Checked = true; }
            else { Chb_PresenceMode_Allowed_Depression.Checked = false; Chb_PresenceMode_Allowed_Economy.Checked = false; }
            if ((input & 0x8) > 0) { Chb_PresenceMode_Allowed_Auto.Checked = true; }
            else { Chb_PresenceMode_Allowed_Auto.Checked = false; }
            if ((input & 0x10) > 0) { Chb_PresenceMode_Allowed_Party.Checked = true; }
            else { Chb_PresenceMode_Allowed_Party.Checked = false; }
        }
        /// <summary>
        /// Register 44 is a mask of which settings may be edited, one bit per checkbox from 0x1 to
        /// 0x400 (eleven bits); higher bits are ignored.
        /// </summary>
        private void allowedoperationsmodes()
        {
            /////////////////////////////////////////////
            //Register Address:44 Function code: Read Holding register (0x03) Start address:0 End address: 0 Quantity of registers: 1
            CreateAndRegisterVariables100(44, 1);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            RuntimeValueAttributes val;
            // Every checkbox is written in both branches, so a bit that has been cleared on the
            // device also unchecks the box.
            Int64 input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            if ((input & 0x1) > 0) { Chb_EditModes_TempCorrection.Checked = true; }
            else { Chb_EditModes_TempCorrection.Checked = false; }
            if ((input & 0x2) > 0) { Chb_EditModes_DayTemp.Checked = true; }
            else { Chb_EditModes_DayTemp.Checked = false; }
            if ((input & 0x4) > 0) { Chb_EditModes_NightTemp.Checked = true; }
            else { Chb_EditModes_NightTemp.Checked = false; }
            if ((input & 0x8) > 0) { Chb_EditModes_DepressTemp.Checked = true; }
            else { Chb_EditModes_DepressTemp.Checked = false; }
            if ((input & 0x10) > 0) { Chb_EditModes_CoolingDayTemp.Checked = true; }
            else { Chb_EditModes_CoolingDayTemp.Checked = false; }
            if ((input & 0x20) > 0) { Chb_EditModes_CoolingNightTemp.Checked = true; }
            else { Chb_EditModes_CoolingNightTemp.Checked = false; }
            if ((input & 0x40) > 0) { Chb_EditModes_CoolingDepressTemp.Checked = true; }
            else { Chb_EditModes_CoolingDepressTemp.Checked = false; }
            if ((input & 0x80) > 0) { Chb_EditModes_Time.Checked = true; }
            else { Chb_EditModes_Time.Checked = false; }
            if ((input & 0x100) > 0) { Chb_EditModes_PresenceMode.Checked = true; }
            else { Chb_EditModes_PresenceMode.Checked = false; }
            if ((input & 0x200) > 0) { Chb_EditModes_FanMode.Checked = true; }
            else { Chb_EditModes_FanMode.Checked = false; }
            if ((input & 0x400) > 0) { Chb_EditModes_TimeProgram.Checked = true; }
            else { Chb_EditModes_TimeProgram.Checked = false; }
        }
        /// <summary>
        /// Reads bit 0 of register 25 to decide which of two alternative group-box sets is usable.
        /// The caller's allowwrite value is saved and put back, so when it runs inside tab 0's
        /// refresh, the flag stays false until the caller itself sets it true.
        /// </summary>
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            /////////////////////////////////////////////
            //Register Address:25 Function code: Read Holding register (0x03) Start address:0 End address: 0 Quantity of registers: 1
            CreateAndRegisterVariables100(25, 1);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            RuntimeValueAttributes val;
            Int64 input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            // Bit 0 set enables groupBox10 and groupBox13 and disables groupBox9 and groupBox12;
            // clear does the reverse, so exactly one box of each pair is enabled.
            if ((input & 0x1) > 0) 
            { 
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;

                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else 
            { 
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;

                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }
        /// <summary>
        /// Fills the inputs tab from three reads in sequence: register 25 bits 8 to 11 for DI1/DI2
        /// regulation and normal-state text, register 37 for the latch level, and register 30 for
        /// whether latching is enabled. The order matters because register 30 can overwrite the
        /// text set from register 37.
        /// </summary>
        private void inputss()
        {
            /////////////////////////////////////////////
            //Register Address:25 Function code: Read Holding register (0x03) Start address:0 End address: 0 Quantity of registers: 1
            CreateAndRegisterVariables100(25, 1);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            RuntimeValueAttributes val;
            Int64 input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);

            // Register 25 is also read by presencemode, which uses bit 0; here only bits 0x100 to
            // 0x800 are used.
            if ((input & 0x100) > 0) { Cb_Inputs_DI1_regulation.Text = "Regulation enable"; }
            else { Cb_Inputs_DI1_regulation.Text = "Regulation disable"; }

            if ((input & 0x200) > 0) { Cb_Inputs_DI2_regulation.Text = "Regulation enable"; }
            else { Cb_Inputs_DI2_regulation.Text = "Regulation disable"; }

            if ((input & 0x400) > 0) { Cb_Inputs_DI1_NormalState.Text = "Normally open"; }
            else { Cb_Inputs_DI1_NormalState.Text = "Normally close"; }

            if ((input & 0x800) > 0) { Cb_Inputs_DI2_NormalState.Text = "Normally open"; }
            else { Cb_Inputs_DI2_NormalState.Text = "Normally close"; }

            // A single-register read that goes through mStatus instead of m100Variables.
            CreateAndRegisterVariables(37);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            input = ((CommunicationVariable)(mStatus)).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            // Testing both zero and nonzero for each bit means the latch text is always written,
            // "Log(0)" or "Log(1)".
            if ((input & 0x01) == 0) { Cb_Digital_LatchStateDI1Enabled.Text= "Log(0)"; }
            if ((input & 0x01) > 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)"; }
            if ((input & 0x02) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)"; }
            if ((input & 0x02) > 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)"; }

            CreateAndRegisterVariables(30);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            input = ((CommunicationVariable)(mStatus)).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);

            // When the enable bit in register 30 is clear, the text becomes "Disabled" and the
            // clear button is disabled; when set, the Log text from register 37 stays and the
            // button is enabled.
            if ((input & 0x01) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Disabled"; Bt_Digital_LatchDI1Clear.Enabled = false; }
            else { Bt_Digital_LatchDI1Clear.Enabled = true; }
            if ((input & 0x02) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Disabled"; Bt_Digital_LatchDI2Clear.Enabled = false; }
            else { Bt_Digital_LatchDI2Clear.Enabled = true; }
        }

        private void regulatorsett()
        {
            /////////////////////////////////////////////
            //Register Address:25 Function code: Read Holding register (0x03) Start address:0 End address: 3 Quantity of registers: 4
            CreateAndRegisterVariables100(25, 4);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            RuntimeValueAttributes val;
            Int64 input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            // Only the first value's quality is checked; when it is Bad the method shows a message
            // and returns before any control is changed.
            if ((val.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            // Each bit checks one of two radio buttons; neither is unchecked directly, the checked
            // button in each pair decides the choice shown.
            if ((input & 0x01) > 0) { Rb_ControllerSettings_PresenceMode_Residential.Checked = true; }
            else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }
            if ((input & 0x02) > 0) { Rb_ControllerSettings_TempCorr_Absolute.Checked = true; }
            else { Rb_ControllerSettings_TempCorr_Relative.Checked = true; }
            if ((input & 0x04) > 0) { Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true; }
            else { Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true; }
            if ((input & 0x08) > 0) { Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; }
            else { Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true; }
            // Bits 0x10 and 0x20 encode the fan stage count: neither gives 3, 0x10 gives 2, 0x20
            // gives 1; if both are set, 2 and then 1 are checked and 1 is the last set.
            if ((input & 0x30) == 0) { Rb_ControllerSettings_NumberFanStage_3.Checked = true; }
            if ((input & 0x10) > 0) { Rb_ControllerSettings_NumberFanStage_2.Checked = true; }
            if ((input & 0x20) > 0) { Rb_ControllerSettings_NumberFanStage_1.Checked = true; }
            if ((input & 0x40) > 0) { Rb_ControllerSettings_ValveExercise_On.Checked = true; }
            else { Rb_ControllerSettings_ValveExercise_Off.Checked = true; }
            if ((input & 0x080) > 0) { Rb_ControllerSettings_ValvePolarity_NO.Checked = true; }
            else { Rb_ControllerSettings_ValvePolarity_NC.Checked = true; }

            // Register 26 is in tenths: raw 25 shows as "2.5".
            input = ((CommunicationVariable)(m100Variables[1])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            Double x_Result = Convert.ToDouble(input) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", x_Result);

            input = ((CommunicationVariable)(m100Variables[2])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", input);

            input = ((CommunicationVariable)(m100Variables[3])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            if ((input & 0x1) > 0) { Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; }
            else { Rb_ControllerSettings_AutoResetFan_Disable.Checked = true; }
            if ((input & 0x2) > 0) { Rb_ControllerSettings_Slave_Enable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = false; }
            else { Rb_ControllerSettings_Slave_Disable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = true; }
            if ((input & 0x4) > 0) { Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; }
            else { Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true; }
            if ((input & 0x8) > 0) { Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; }
            else { Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true; }
            if ((input & 0x10) > 0) { Rb_ControllerSettings_RegulationType_OnOff.Checked = true; }
            else { Rb_ControllerSettings_RegulationType_PI.Checked = true; }
            if ((input & 0x20) > 0) { Rb_ControllerSettings_ValvePolarityDO2_NO.Checked = true; }
            else { Rb_ControllerSettings_ValvePolarityDO2_NC.Checked = true; }
            if ((input & 0x40) > 0) { Rb_SettingsStates_InputLevel_Physical.Checked = true; }
            else { Rb_SettingsStates_InputLevel_Logical.Checked = true; }
            if ((input & 0x80) > 0) { Rb_ControllerType_FancoilType_4pipe.Checked = true; }
            else { Rb_ControllerType_FancoilType_2pipe.Checked = true; }
            // The high byte is the number of slaves; for example 0x0382 shows 3 slaves, with slave
            // mode on (0x02) and 4-pipe (0x80).
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((input & 0xFF00) >> 8);
            
            /////////////////////////////////////////////
            //Register Address:36 Function code: Read Holding register (0x03) Start address:0 End address: 7 Quantity of registers: 8
            CreateAndRegisterVariables100(36,8);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            // The temperature correction is signed; casting to Int16 sign-extends the 16-bit raw
            // value, so 0xFFCE becomes -50 and shows as "-0.50" rather than 654.86.
            Int64 temp = (Int16)input;
            x_Result = Convert.ToDouble(temp) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", x_Result);

            input = ((CommunicationVariable)(m100Variables[1])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            // Only the high byte of register 37 is shown as the presence-off delay; the low byte
            // is not used here.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((input & 0xFF00) >> 8);

            input = ((CommunicationVariable)(m100Variables[2])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            Int64 temp1=input;
            // Register 38 packs two values: low byte in hundredths, high byte as a whole number;
            // 0x0A32 shows temperature step "0.50" and time step "10".
            Double x_Result1 = Convert.ToDouble(temp1 & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", x_Result1);
            Int64 temp2 = input;
            Double x_Result2 = Convert.ToDouble((temp2 & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", x_Result2);

            input = ((CommunicationVariable)(m100Variables[4])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            // All show-mode boxes are cleared first, since the checks below only set boxes and
            // never clear them.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            if ((input & 0x01) > 0) { Chb_ControllerSettings_ShowMode_Temp.Checked = true; }
            if ((input & 0x02) > 0) { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; }
            if ((input & 0x04) > 0) { Chb_ControllerSettings_ShowMode_Time.Checked = true; }
            if ((input & 0x08) > 0) { Chb_ControllerSettings_ShowMode_TempCorr.Checked = true; }
            if ((input & 0x10) > 0) { Chb_ControllerSettings_ShowMode_Humidity.Checked = true; }
            Int64 temp3 = input;
            // The high byte of register 40 is scaled by ten: 0x0300 shows a fan start delay of 30.
            Double x_Result3 = Convert.ToDouble((temp3 & 0xFF00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", x_Result3);

            input = ((CommunicationVariable)(m100Variables[5])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            Int64 temp4 = input;
            // Register 41: low byte in tenths for show time, high byte raw for edit return time;
            // 0x051E shows "3.0" and "5".
            Double x_Result4 = Convert.ToDouble(temp4 & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", x_Result4);
            Int64 temp5 = input;
            Double x_Result5 = Convert.ToDouble((temp5 & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", x_Result5);

            input = ((CommunicationVariable)(m100Variables[6])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            // The low byte of register 42 is an enumeration 0, 1 or 2; any other value leaves the
            // quick-edit radio buttons as they were.
            if ((input & 0xFF) == 0x00) { Rb_ControllerSettings_QuickEditMode_None.Checked = true; }
            if ((input & 0xFF) == 0x01) { Rb_ControllerSettings_QuickEditMode_Presence.Checked = true; }
            if ((input & 0xFF) == 0x02) { Rb_ControllerSettings_QuickEditMode_Fan.Checked = true; }
            Int64 temp6 = input;
            Double x_Result6 = Convert.ToDouble((temp6 & 0xFF00) >> 8);
            Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", x_Result6);

            input = ((CommunicationVariable)(m100Variables[7])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            Int64 temp7 = input;
            Double x_Result7 = Convert.ToDouble(temp7 & 0xFF) / 10;
            // Both bytes of register 43 are in tenths: 0x1E0F shows a long push of "1.5" and a
            // super-long push of "3.0".
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", x_Result7);
            Int64 temp8 = input;
            Double x_Result8 = Convert.ToDouble((temp8 & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", x_Result8);

            // Register 147 is outside both blocks and needs its own request; its bits 0 to 2 map
            // to the split-output and external-temperature checkboxes.
            CreateAndRegisterVariables100(147, 1);
            //Send read  request
            mDriver.UpdateItem(mStatusItem);
            //Recieve data
            input = ((CommunicationVariable)(m100Variables[0])).GetInt64(ValueSelection.Raw, out val, ValueTransformation.Raw);
            if ((input & 0x01) > 0) { Chb_ControllerSettings_Regulation_SplitAO1.Checked=true; }
            else { Chb_ControllerSettings_Regulation_SplitAO1.Checked = false; }
            if ((input & 0x02) > 0) { Chb_ControllerSettings_Regulation_SplitAO2.Checked = true; }
            else { Chb_ControllerSettings_Regulation_SplitAO2.Checked = false; }
            if ((input & 0x04) > 0) { Chb_ControllerSettings_Regulation_ExternalTemp.Checked = true; }
            else { Chb_ControllerSettings_Regulation_ExternalTemp.Checked = false; }
        }

        /// <summary>
        /// Refreshes the selected tab from the device. allowwrite is false while the read routines
        /// set controls and true afterwards; tab 2 calls temperature() without changing the flag.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex==0)
            {
                allowwrite = false;
                // Presence mode runs before allowedmodes and setmodes; it restores allowwrite to
                // the false set just above.
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2)
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                serialport(); 
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            // Tabs 7 and 8 are both filled by regulatorsett, which reads all controller settings
            // at once.
            if (tabControl1.SelectedIndex == 7 || tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Re-reads only the nested tab that became visible: index 0 the allowed modes, index 1 the
        /// set modes.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false; 
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Both nested tabs are filled by the same fanmode read.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl3.SelectedIndex == 0)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl3.SelectedIndex == 1)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Writes the device clock as four BCD-encoded registers, 48 minute/second, 49
        /// day-of-week/hour, 50 month/day, 51 year offset from 2000, from either the PC clock or
        /// the synchronize text boxes. The button and ReadingTimer are disabled for the duration
        /// and re-enabled in the finally block.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled=false;
            ReadingTimer.Enabled = false;
            // Refresh repaints the form so the disabled button shows before the blocking Sleep
            // calls begin.
            this.Refresh();
            try
            {

            if (ChbSynchronizePCTime.Checked)
            { 
            // DayOfWeek names are culture-independent, so these comparisons map Monday to 1
            // through Sunday to 7, unlike the enum's own numbers where Sunday is 0.
            if (System.DateTime.Now.DayOfWeek.ToString()=="Monday")
            {den=1;}
                else if (System.DateTime.Now.DayOfWeek.ToString()=="Tuesday")
                {den = 2;}
                else if (System.DateTime.Now.DayOfWeek.ToString()=="Wednesday")
                {den = 3;}
                else if (System.DateTime.Now.DayOfWeek.ToString()=="Thursday")
                {den = 4;}
                else if (System.DateTime.Now.DayOfWeek.ToString()=="Friday")
                {den = 5;}
                else if (System.DateTime.Now.DayOfWeek.ToString()=="Saturday")
                {den = 6;}
                else if (System.DateTime.Now.DayOfWeek.ToString()=="Sunday")
                {den = 7;}

                // Minute and second are taken one second ahead; each digit goes into its own
                // nibble, so minute 37, second 5 becomes (3<<12)+(7<<8)+(0<<4)+5 = 0x3705.
                System.DateTime next = System.DateTime.Now.AddSeconds(1);
                Int64 input = ((next.Minute/10)<<12) + ((next.Minute%10)<<8)
                    +((next.Second/10)<<4) + (next.Second%10);
                // Each clock word is preceded by a SetMaskValue call with mask 0x0001 and value
                // 0x0001 for register 2; the 0xFFFF mask then writes the whole time word.
                SetMaskValue(0X0001, 0X0001, 2);
                SetMaskValue(0XFFFF, input, 48);

                // The pause separates successive writes; DateTime.Now is read again for each word,
                // so each field is taken at the time of its own write.
                System.Threading.Thread.Sleep(300);
                // The day number goes in bits 8 and up and the hour in BCD in the low byte:
                // Wednesday at hour 14 gives (3<<8)+(1<<4)+4 = 0x0314.
                input = (den << 8) + ((System.DateTime.Now.Hour / 10)<<4) + System.DateTime.Now.Hour % 10;
                SetMaskValue(0X0001, 0X0001, 2);
                SetMaskValue(0XFFFF, input, 49);

                System.Threading.Thread.Sleep(300);
                // The year is stored as two BCD digits of its offset from 2000; an offset of 31
                // gives (3<<4)+1 = 0x31. In this branch the year (51) is written before month/day
                // (50).
                input = (((System.DateTime.Now.Year-2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0X0001, 0X0001, 2);
                SetMaskValue(0XFFFF, input, 51);

                System.Threading.Thread.Sleep(300);
                // Month tens and units fill the high byte and day tens and units the low byte, the
                // same nibble layout as register 48.
                input = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10)<<8)+
                    ((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10);
                SetMaskValue(0X0001, 0X0001, 2);
                SetMaskValue(0XFFFF, input, 50);

                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // Adding one second through TimeSpan carries into the next minute: 59 seconds
                // becomes minute+1 and 0 seconds, and minute 59 with 59 seconds becomes one hour,
                // leaving Minutes and Seconds at 0. Non-numeric or out-of-range text throws
                // FormatException or OverflowException, caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 input = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8)
                   + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(0X0001, 0X0001, 2);
                SetMaskValue(0XFFFF, input, 48);

                System.Threading.Thread.Sleep(300);

                // den is a field, so if the day text matches no name it keeps the value from the
                // previous synchronize.
                if (CbSynchronizeDay.Text=="Monday")
                {den=1;}
                else if (CbSynchronizeDay.Text=="Tuesday")
                {den = 2;}
                else if (CbSynchronizeDay.Text=="Wednesday")
                {den = 3;}
                else if (CbSynchronizeDay.Text=="Thursday")
                {den = 4;}
                else if (CbSynchronizeDay.Text=="Friday")
                {den = 5;}
                else if (CbSynchronizeDay.Text=="Saturday")
                {den = 6;}
                else if (CbSynchronizeDay.Text=="Sunday")
                {den = 7;}
                // The hour text is parsed twice, once for the tens nibble and once for the units.
                input = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10;
                SetMaskValue(0X0001, 0X0001, 2);
                SetMaskValue(0XFFFF, input, 49);

                // The manual branch waits 500 ms between writes, longer than the 300 ms of the PC
                // branch.
                System.Threading.Thread.Sleep(500);
                input = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) +
                    ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0X0001, 0X0001, 2);
                SetMaskValue(0XFFFF, input, 50);

                System.Threading.Thread.Sleep(500);
                // Here month/day (50) was written before the year (51), the opposite order to the
                // PC branch.
                input = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0X0001, 0X0001, 2);
                SetMaskValue(0XFFFF, input, 51);

                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Both exceptions show the same message; registers written before the failing
                // parse keep their new values.
                System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on every exit, including exceptions not caught above, so the button and the
                // periodic reading always come back on.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
    }
}
