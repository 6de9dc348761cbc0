/*
 * Reads settings registers from a device through mDriver and shows them on the form: single bits
 * drive the Checked or Enabled state of controls, and packed bytes become numbers in text boxes.
 * Every read follows the same order. First it calls CreateAndRegisterVariables100(first, count) or
 * CreateAndRegisterVariables(n), then mDriver.UpdateItem(mStatusItem), and only then takes values
 * with GetInt64 from m100Variables[i] or from mStatus. The tab-change handlers at the end choose
 * which reader runs for the selected page. Most branches clear allowwrite while the controls are
 * filled and set it back to true afterwards.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0102 : Form
    {
        /// <summary>
        /// Reads register 45 and uses bits 0 to 4 to enable or disable the radio buttons and their
        /// picture boxes. It then reads register 22 and uses the same bit layout to check or
        /// uncheck those radio buttons. Each bit serves a pair of modes: bit 0 covers Day and
        /// Comfort, bit 1 Night and Precomfort, bit 2 Depression and Economy, bit 3 Auto only and
        /// bit 4 Party only. For example, 0x0009 from register 45 enables Day, Comfort and Auto and
        /// disables all the rest.
        /// </summary>
        private void setmodes()
        {
            // One register is registered, starting at 45, so the value is read from index 0 of
            // m100Variables further down.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            long deviceValue;
            RuntimeValueAttributes attributes;

            // The quality in attributes is not checked here, so a failed read still drives the
            // Enabled states below.
            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);

            // ------------------  SET_AVAILABLE_MODES---------------------
            if ((deviceValue & 0x0001) > 0) { Rb_PresenceMode_SET_Day.Enabled = true; pictureBox29.Enabled = true; pictureBox28.Enabled = true; pictureBox30.Enabled = true; Rb_PresenceMode_SET_Comfort.Enabled = true; pictureBox4.Enabled = true; pictureBox1.Enabled = true; }
            else { Rb_PresenceMode_SET_Day.Enabled = false; pictureBox29.Enabled = false; pictureBox28.Enabled = false; pictureBox30.Enabled = false; Rb_PresenceMode_SET_Comfort.Enabled = false; pictureBox4.Enabled = false; pictureBox1.Enabled = false; }
            // Bit 1 (0x0002) works like bit 0 but covers Night, Precomfort and their pictures. A
            // clear bit disables every control in its group.
            if ((deviceValue & 0x0002) > 0) { Rb_PresenceMode_SET_Night.Enabled = true; pictureBox27.Enabled = true; pictureBox26.Enabled = true; pictureBox20.Enabled = true; Rb_PresenceMode_SET_Precomfort.Enabled = true; pictureBox3.Enabled = true; }
            else { Rb_PresenceMode_SET_Night.Enabled = false; pictureBox27.Enabled = false; pictureBox26.Enabled = false; pictureBox20.Enabled = false; Rb_PresenceMode_SET_Precomfort.Enabled = false; pictureBox3.Enabled = false; }
            if ((deviceValue & 0x0004) > 0) { Rb_PresenceMode_SET_Depression.Enabled = true; pictureBox9.Enabled = true; Rb_PresenceMode_SET_Economy.Enabled = true; pictureBox2.Enabled = true; }
            else { Rb_PresenceMode_SET_Depression.Enabled = false; pictureBox9.Enabled = false; Rb_PresenceMode_SET_Economy.Enabled = false; pictureBox2.Enabled = false; }
            if ((deviceValue & 0x0008) > 0) { Rb_PresenceMode_SET_Auto.Enabled = true; pictureBox8.Enabled = true; }
            else { Rb_PresenceMode_SET_Auto.Enabled = false; pictureBox8.Enabled = false; }
            if ((deviceValue & 0x0010) > 0) { Rb_PresenceMode_SET_Party.Enabled = true; pictureBox7.Enabled = true; pictureBox6.Enabled = true; pictureBox5.Enabled = true; }
            else { Rb_PresenceMode_SET_Party.Enabled = false; pictureBox7.Enabled = false; pictureBox6.Enabled = false; pictureBox5.Enabled = false; }

            // ------------------  SET_PRESENCE_MODE---------------------
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);

            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // A set bit checks both radio buttons of its pair and a clear bit unchecks both. For
            // example, 0x0010 leaves only Party checked.
            if ((deviceValue & 0x0001) > 0) { Rb_PresenceMode_SET_Comfort.Checked = true; Rb_PresenceMode_SET_Day.Checked = true; }
            else { Rb_PresenceMode_SET_Comfort.Checked = false; Rb_PresenceMode_SET_Day.Checked = false; }
            if ((deviceValue & 0x0002) > 0) { Rb_PresenceMode_SET_Precomfort.Checked = true; Rb_PresenceMode_SET_Night.Checked = true; }
            else { Rb_PresenceMode_SET_Precomfort.Checked = false; Rb_PresenceMode_SET_Night.Checked = false; }
            if ((deviceValue & 0x0004) > 0) { Rb_PresenceMode_SET_Economy.Checked = true; Rb_PresenceMode_SET_Depression.Checked = true; }
            else { Rb_PresenceMode_SET_Economy.Checked = false; Rb_PresenceMode_SET_Depression.Checked = false; }
            if ((deviceValue & 0x0008) > 0) { Rb_PresenceMode_SET_Auto.Checked = true; }
            else { Rb_PresenceMode_SET_Auto.Checked = false; }
            if ((deviceValue & 0x0010) > 0) { Rb_PresenceMode_SET_Party.Checked = true; }
            else { Rb_PresenceMode_SET_Party.Checked = false; }
        }

        /// <summary>
        /// Reads the same register 45 that setmodes uses for Enabled. Here the bits set the Checked
        /// state of the "Allowed" checkboxes instead, with the same bit-to-mode pairing.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            long deviceValue;
            RuntimeValueAttributes attributes;

            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Bit 0 checks Comfort and Day together, and the bit being clear unchecks both.
            if ((deviceValue & 0x0001) > 0) { Chb_PresenceMode_Allowed_Comfort.Checked = true; Chb_PresenceMode_Allowed_Day.Checked = true; }
            else { Chb_PresenceMode_Allowed_Comfort.Checked = false; Chb_PresenceMode_Allowed_Day.Checked = false; }
            if ((deviceValue & 0x0002) > 0) { Chb_PresenceMode_Allowed_Night.Checked = true; Chb_PresenceMode_Allowed_Precomfort.Checked = true; }
            else { Chb_PresenceMode_Allowed_Night.Checked = false; Chb_PresenceMode_Allowed_Precomfort.Checked = false; }
            if ((deviceValue & 0x0004) > 0) { Chb_PresenceMode_Allowed_Depression.Checked = true; Chb_PresenceMode_Allowed_Economy.Checked = true; }
            else { Chb_PresenceMode_Allowed_Depression.Checked = false; Chb_PresenceMode_Allowed_Economy.Checked = false; }
            if ((deviceValue & 0x0008) > 0) { Chb_PresenceMode_Allowed_Auto.Checked = true; }
            else { Chb_PresenceMode_Allowed_Auto.Checked = false; }
            if ((deviceValue & 0x0010) > 0) { Chb_PresenceMode_Allowed_Party.Checked = true; }
            else { Chb_PresenceMode_Allowed_Party.Checked = false; }
        }

        /// <summary>
        /// Reads register 44 and maps bits 0 to 10 (0x0001 to 0x0400) one-to-one onto eleven
        /// edit-permission checkboxes. For example, 0x0181 checks TempCorrection, Time and
        /// PresenceMode and unchecks the other eight. Bits above 0x0400 are ignored.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            long deviceValue;
            RuntimeValueAttributes attributes;

            // Each following pair of lines tests one bit and sets the checkbox to true or false,
            // so every checkbox is written on each call.
            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            if ((deviceValue & 0x0001) > 0) { Chb_EditModes_TempCorrection.Checked = true; }
            else { Chb_EditModes_TempCorrection.Checked = false; }
            if ((deviceValue & 0x0002) > 0) { Chb_EditModes_DayTemp.Checked = true; }
            else { Chb_EditModes_DayTemp.Checked = false; }
            if ((deviceValue & 0x0004) > 0) { Chb_EditModes_NightTemp.Checked = true; }
            else { Chb_EditModes_NightTemp.Checked = false; }
            if ((deviceValue & 0x0008) > 0) { Chb_EditModes_DepressTemp.Checked = true; }
            else { Chb_EditModes_DepressTemp.Checked = false; }
            if ((deviceValue & 0x0010) > 0) { Chb_EditModes_CoolingDayTemp.Checked = true; }
            else { Chb_EditModes_CoolingDayTemp.Checked = false; }
            if ((deviceValue & 0x0020) > 0) { Chb_EditModes_CoolingNightTemp.Checked = true; }
            else { Chb_EditModes_CoolingNightTemp.Checked = false; }
            if ((deviceValue & 0x0040) > 0) { Chb_EditModes_CoolingDepressTemp.Checked = true; }
            else { Chb_EditModes_CoolingDepressTemp.Checked = false; }
            if ((deviceValue & 0x0080) > 0) { Chb_EditModes_Time.Checked = true; }
            else { Chb_EditModes_Time.Checked = false; }
            if ((deviceValue & 0x0100) > 0) { Chb_EditModes_PresenceMode.Checked = true; }
            else { Chb_EditModes_PresenceMode.Checked = false; }
            if ((deviceValue & 0x0200) > 0) { Chb_EditModes_FanMode.Checked = true; }
            else { Chb_EditModes_FanMode.Checked = false; }
            if ((deviceValue & 0x0400) > 0) { Chb_EditModes_TimeProgram.Checked = true; }
            else { Chb_EditModes_TimeProgram.Checked = false; }
        }

        /// <summary>
        /// Keeps the caller's allowwrite value and puts it back at the end instead of setting true.
        /// When tabControl1 calls this first on page 0, the flag therefore stays false for the
        /// allowedmodes and setmodes calls that follow.
        /// </summary>
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            // Register 25, bit 0, picks which two of the four group boxes are usable.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            long deviceValue;
            RuntimeValueAttributes attributes;

            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // If bit 0 is set, groupBox10 and groupBox13 are enabled and groupBox9 and groupBox12
            // are disabled. If it is clear, the reverse happens. Either way exactly two of the
            // four are enabled.
            if ((deviceValue & 0x0001) > 0) { groupBox10.Enabled = true; groupBox9.Enabled = false; groupBox13.Enabled = true; groupBox12.Enabled = false; }
            else { groupBox9.Enabled = true; groupBox10.Enabled = false; groupBox12.Enabled = true; groupBox13.Enabled = false; }

            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Fills the digital-input page from three registers read in sequence. Register 25 supplies
        /// bits 8 to 11 for the regulation and normal-state texts of DI1 and DI2. Register 37 then
        /// sets the latch-state texts to "Log(0)" or "Log(1)". Register 30 is read last and can
        /// overwrite those same texts with "Disabled", so reordering the reads changes what is
        /// shown.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            long deviceValue;
            RuntimeValueAttributes attributes;

            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);

            // Bits 8 and 9 of register 25 give the regulation texts for DI1 and DI2. The low bits
            // of this register are read by presencemode and regulatorsett instead.
            if ((deviceValue & 0x0100) > 0) { Cb_Inputs_DI1_regulation.Text = "Regulation enable"; }
            else { Cb_Inputs_DI1_regulation.Text = "Regulation disable"; }

            if ((deviceValue & 0x0200) > 0) { Cb_Inputs_DI2_regulation.Text = "Regulation enable"; }
            else { Cb_Inputs_DI2_regulation.Text = "Regulation disable"; }

            // Bits 10 and 11 choose "Normally open" when set and "Normally close" when clear.
            if ((deviceValue & 0x0400) > 0) { Cb_Inputs_DI1_NormalState.Text = "Normally open"; }
            else { Cb_Inputs_DI1_NormalState.Text = "Normally close"; }

            if ((deviceValue & 0x0800) > 0) { Cb_Inputs_DI2_NormalState.Text = "Normally open"; }
            else { Cb_Inputs_DI2_NormalState.Text = "Normally close"; }

            // DIGITAL_INPUTS_LATCH_STATE_ENABLED ----------------------------
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            // This single-register form reads from mStatus instead of m100Variables.
            deviceValue = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);

            // The == 0 and > 0 tests are complementary, so exactly one of the two assignments runs
            // for each input.
            if ((deviceValue & 0x0001) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)"; }
            if ((deviceValue & 0x0001) > 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)"; }

            if ((deviceValue & 0x0002) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)"; }
            if ((deviceValue & 0x0002) > 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)"; }

            // DIGITAL_INPUT_LATCH_STATE ----------------------------  
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            // Register 30 decides whether each latch is in use, and the Clear button is enabled
            // only when its bit is set. For example, register 37 = 0x0001 and register 30 = 0x0000
            // first show DI1 as "Log(1)" and then replace that with "Disabled", leaving
            // Bt_Digital_LatchDI1Clear disabled.
            deviceValue = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);

            if ((deviceValue & 0x0001) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Disabled"; Bt_Digital_LatchDI1Clear.Enabled = false; }
            else { Bt_Digital_LatchDI1Clear.Enabled = true; };

            if ((deviceValue & 0x0002) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Disabled"; Bt_Digital_LatchDI2Clear.Enabled = false; }
            else { Bt_Digital_LatchDI2Clear.Enabled = true; };
        }

        /// <summary>
        /// Fills the controller-settings page from four blocks: four registers from 25, eight from
        /// 36, three from 137 and one from 146. Flags become radio-button or checkbox states.
        /// Scaled words are divided by 10 or 100, and two-byte words are split into a low byte and
        /// a high byte. Words read as signed are cast through short first.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            long deviceValue;
            RuntimeValueAttributes attributes;
            double result;

            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The quality check covers this first value only. On Bad the method shows a message
            // and returns before any control has been changed.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Each bit checks one of two radio buttons: the first when the bit is set, the second
            // when it is clear. Bits 0, 1, 6 and 7 are used from this word.
            if ((deviceValue & 0x0001) > 0) { Rb_ControllerSettings_PresenceMode_Residential.Checked = true; }
            else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }
            if ((deviceValue & 0x0002) > 0) { Rb_ControllerSettings_TempCorr_Absolute.Checked = true; }
            else { Rb_ControllerSettings_TempCorr_Relative.Checked = true; }
            if ((deviceValue & 0x0040) > 0) { Rb_ControllerSettings_ValveExercise_On.Checked = true; }
            else { Rb_ControllerSettings_ValveExercise_Off.Checked = true; }
            if ((deviceValue & 0x0080) > 0) { Rb_ControllerSettings_ValvePolarity_NO.Checked = true; }
            else { Rb_ControllerSettings_ValvePolarity_NC.Checked = true; }

            // Index 1 holds the proportional band in tenths. For example, 25 is shown as "2.5".
            deviceValue = ((CommunicationVariable)m100Variables[1]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            result = Convert.ToDouble(deviceValue) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", result);

            deviceValue = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Index 2 is shown unscaled with no decimals.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", deviceValue);

            // Index 3 packs flags in the low byte (bits 0 to 4, 6 and 7) and the number of slaves
            // in the high byte.
            deviceValue = ((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            if ((deviceValue & 0x0001) > 0) { Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; }
            else { Rb_ControllerSettings_AutoResetFan_Disable.Checked = true; };
            // The number-of-slaves text box can be edited only when bit 1 is clear. Its text is
            // still filled at the end of this block in both cases.
            if ((deviceValue & 0x0002) > 0) { Rb_ControllerSettings_Slave_Enable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = false; }
            else { Rb_ControllerSettings_Slave_Disable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = true; };
            if ((deviceValue & 0x0004) > 0) { Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; }
            else { Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true; };
            if ((deviceValue & 0x0008) > 0) { Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; }
            else { Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true; };
            if ((deviceValue & 0x0010) > 0) { Rb_ControllerSettings_RegulationType_OnOff.Checked = true; }
            else { Rb_ControllerSettings_RegulationType_PI.Checked = true; };
            if ((deviceValue & 0x0040) > 0) { Rb_ControllerSettings_Convector_Enable.Checked = true; }
            else { Rb_ControllerSettings_Convector_Disable.Checked = true; };
            if ((deviceValue & 0x0080) > 0) { Rb_ControllerType_FancoilType_4pipe.Checked = true; }
            else { Rb_ControllerType_FancoilType_2pipe.Checked = true; };
            // The high byte is shifted down. For example, 0x0302 gives "3" and also checks
            // Slave_Enable through bit 1.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((deviceValue & 0xFF00) >> 8); ;

            // A second block of eight registers starting at 36. Indices 0 and 2 to 7 are used
            // below.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Casting to Int16 sign-extends the 16-bit word. For example, 0xFF9C becomes -100 and
            // is shown as "-1.00".
            long devicevalue2 = (Int16)deviceValue;
            result = Convert.ToDouble(devicevalue2) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", result);

            // The low byte is the temperature step in hundredths and the high byte is the schedule
            // step as an integer. For example, 0x0A32 gives "0.50" and "10".
            deviceValue = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            result = Convert.ToDouble(deviceValue & 0x00ff) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", result);
            result = Convert.ToDouble(((deviceValue & 0xFF00) >> 8));
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", result);

            deviceValue = ((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The CO2 sensor correction is signed and unscaled. For example, 0xFFF6 is shown as
            // "-10".
            long devicevalue = (short)deviceValue;
            result = Convert.ToDouble(devicevalue);
            TbCO2sensorcorr.Text = String.Format("{0:F0}", result);

            // All five display checkboxes are cleared first, so only the bits set in index 4 end
            // up checked.
            deviceValue = ((CommunicationVariable)m100Variables[4]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            if ((deviceValue & 0x0001) > 0) { Chb_ControllerSettings_ShowMode_Temp.Checked = true; }
            if ((deviceValue & 0x0002) > 0) { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; }
            if ((deviceValue & 0x0004) > 0) { Chb_ControllerSettings_ShowMode_Time.Checked = true; }
            if ((deviceValue & 0x0008) > 0) { Chb_ControllerSettings_ShowMode_TempCorr.Checked = true; }
            if ((deviceValue & 0x0010) > 0) { Chb_ControllerSettings_ShowMode_Humidity.Checked = true; }

            deviceValue = ((CommunicationVariable)m100Variables[5]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The low byte is in tenths and is shown with one decimal. Example: 0x0F gives 1.5.
            result = Convert.ToDouble(deviceValue & 0x00ff) / (double)10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", result);
            // The high byte is the edit return time, shown as a whole number. For example, 0x050F
            // gives ShowTime "1.5" and EditReturnTime "5".
            result = Convert.ToDouble(((deviceValue & 0xFF00) >> 8));
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", result);

            deviceValue = ((CommunicationVariable)m100Variables[6]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The low byte selects the quick-edit mode name. Any value other than 0, 1 or 2 leaves
            // the combo box text as it was.
            if ((deviceValue & 0x00FF) == 0) { Cb_ControllerSettings_QuickEditMode.Text = "None"; }
            if ((deviceValue & 0x00FF) == 1) { Cb_ControllerSettings_QuickEditMode.Text = "Presence"; }
            if ((deviceValue & 0x00FF) == 2) { Cb_ControllerSettings_QuickEditMode.Text = "Fan mode"; }
            // The high byte of the same word is the time-delay switch value, shown unscaled.
            result = Convert.ToDouble(((deviceValue & 0xFF00) >> 8));
            TbTimedelayswitch.Text = String.Format("{0:F0}", result);

            deviceValue = ((CommunicationVariable)m100Variables[7]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Both bytes are in tenths. For example, 0x1E0F gives a long push of "1.5" and a
            // super-long push of "3.0".
            result = Convert.ToDouble(deviceValue & 0x00ff) / (double)10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", result);
            result = Convert.ToDouble(((deviceValue & 0xFF00) >> 8)) / (double)10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", result);

            //CO2

            CreateAndRegisterVariables100(137, 3);
            // Three registers starting at 137 hold the VAV minimum and the air-quality band and
            // setpoint.
            mDriver.UpdateItem(mStatusItem);

            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Signed and in hundredths. For example, 0x07D0 (2000) is shown as "20.00".
            devicevalue = (short)deviceValue;
            result = Convert.ToDouble(devicevalue) / 100;
            TbVAVminimum.Text = String.Format("{0:F2}", result); ;

            deviceValue = ((CommunicationVariable)m100Variables[1]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The band and the setpoint at indices 1 and 2 are signed and shown unscaled.
            devicevalue = (short)deviceValue;
            result = Convert.ToDouble(devicevalue);
            TbAQPband.Text = String.Format("{0:F0}", result);

            deviceValue = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            devicevalue = (short)deviceValue;
            result = Convert.ToDouble(devicevalue);
            TbAQsetpoint.Text = String.Format("{0:F0}", result);

            // Register 146 on its own holds the humidity sensor correction, signed and in
            // hundredths. For example, 0xFF38 becomes -200 and is shown as "-2.00".
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);

            deviceValue = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            devicevalue = (short)deviceValue;
            result = Convert.ToDouble(devicevalue) / 100;
            TbrHsensorcorr.Text = String.Format("{0:F2}", result); ;
        }

        /// <summary>
        /// Reads register 147 for four on/off backlight options. It then reads registers 154, 155
        /// and 156, each holding two byte-sized values.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(147);
            mDriver.UpdateItem(mStatusItem);
            // attributes is not declared locally here, so this out argument writes into a member
            // of the class.
            long deviceValue = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);

            // Bits 0 to 3 select index 1 when set and index 0 when clear. Each combo box must
            // therefore hold at least two items, or setting SelectedIndex to 1 throws.
            if ((deviceValue & 0x0001) > 0) { Cb_Backlight_Mode.SelectedIndex = 1; }
            else { Cb_Backlight_Mode.SelectedIndex = 0; }

            if ((deviceValue & 0x0002) > 0) { Cb_Backlight_LCD.SelectedIndex = 1; }
            else { Cb_Backlight_LCD.SelectedIndex = 0; }

            if ((deviceValue & 0x0004) > 0) { Cb_Backlight_Knob.SelectedIndex = 1; }
            else { Cb_Backlight_Knob.SelectedIndex = 0; }

            if ((deviceValue & 0x0008) > 0) { Cb_Backlight_Afterglow.SelectedIndex = 1; }
            else { Cb_Backlight_Afterglow.SelectedIndex = 0; }

            CreateAndRegisterVariables(154);
            mDriver.UpdateItem(mStatusItem);
            deviceValue = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The low byte goes to the "High" field and the high byte to the "Low" field. For
            // example, 0x1464 gives High "100" and Low "20".
            Double result = Convert.ToDouble(deviceValue & 0xFF);
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", result);
            result = Convert.ToDouble((deviceValue & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", result);

            CreateAndRegisterVariables(155);
            mDriver.UpdateItem(mStatusItem);
            deviceValue = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            result = Convert.ToDouble(deviceValue & 0xFF);
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", result);
            result = Convert.ToDouble((deviceValue & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", result);

            CreateAndRegisterVariables(156);
            mDriver.UpdateItem(mStatusItem);
            deviceValue = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            result = Convert.ToDouble(deviceValue & 0xFF);
            // Register 156 holds the LCD afterglow in its low byte and the knob afterglow in its
            // high byte.
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", result);
            result = Convert.ToDouble((deviceValue & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", result);

            // allowwrite is set to true here no matter what it was on entry, unlike presencemode,
            // which restores the saved value.
            allowwrite = true;
        }

        /// <summary>
        /// Refreshes the newly selected page of tabControl1 from the device. Pages 0 to 9 are
        /// handled: pages 2 and 3 both call regulatorsett, and pages 7 and 8 call serialport and
        /// fanmode. Any other index does nothing. The ifs are independent but can match only one
        /// index at a time.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page 0 runs three readers in order: presencemode, then allowedmodes, then setmodes.
            // Register 45 is therefore read twice, once for Checked and once for Enabled.
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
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
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4)
            {
                // Page 4 is the only branch that does not clear allowwrite around its reader, so
                // temperature() runs with whatever value allowwrite already holds.
                temperature();
            }
            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7)
             {
                 allowwrite = false;
                 serialport();
                 allowwrite = true;
             }
            if (tabControl1.SelectedIndex == 8)
             {
                 allowwrite = false;
                 fanmode();
                 allowwrite = true;
             }
            // Page 9 calls readBacklight, which already sets allowwrite to true itself. The extra
            // assignment after it leaves the same result.
            if (tabControl1.SelectedIndex == 9)
            {
                allowwrite = false;
                readBacklight();
                allowwrite = true;
            }            
        }

        /// <summary>
        /// The nested tab control refreshes only the sub-page being shown: index 0 runs
        /// allowedmodes and index 1 runs setmodes. Both are wrapped in allowwrite = false and then
        /// true.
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
        /// Both sub-pages of tabControl3 call fanmode, so either selection reloads the same data.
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
    }
}
