/*
 * Reads settings words from the controller through the driver, shows them on the settings tabs,
 * and writes the clock back to the controller. Each loader follows the same pattern. It calls
 * CreateAndRegisterVariables100 (or CreateAndRegisterVariables) with fixed numbers, calls
 * mDriver.UpdateItem(mStatusItem), reads the words from m100Variables (or mStatus) with
 * ValueTransformation.DriverToClient, and decodes them bit by bit into radio buttons, check boxes,
 * combo-box text and text boxes. The tab-change handlers pick a loader by the selected tab index
 * and clear the shared allowwrite flag while it runs, setting it to true afterwards.
 * TimeSynchronize packs the date and time as BCD and writes them with SetMaskValue, with the
 * reading timer paused for the duration.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;

namespace Caldelio
{

    public partial class FormFC010_fw_0101 : Form
    {
        #region SerialPort

        /// <summary>
        /// Fills the serial-port tab from the single word read with (4, 1). Only parity and stop
        /// bits come from that word.
        /// </summary>
        private void serialport()
        {
            // In every call here the second argument covers the highest m100Variables index read
            // afterwards; here it is one, so only index 0 is used.
            CreateAndRegisterVariables100(4, 1);

            // Every registration in this document is followed by this driver update before any
            // GetInt64 call, and each loader repeats the pair.
            mDriver.UpdateItem(mStatusItem);


            // The baud rate is not decoded from the controller word. It is copied as text from
            // CbBaudrate, so it shows whatever that combo box holds at the moment.
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;

            RuntimeValueAttributes rValueAttributes;

            // Example: a word of 0x12 gives parity "Mark" and stop bits "Two"; a word of 0x00
            // gives "None" and "One".
            long Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);



            // The parity checks run in order and later matches overwrite earlier ones. Bit 0x10
            // therefore beats bit 0x01, and "None" is used when both bits 0x01 and 0x10 are
            // clear; the stop-bit flag 0x02 does not affect it.
            if ((Value & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }

            if ((Value & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }

            if (((Value & 0x11) == 0))
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // Stop bits depend on bit 0x02 alone, and the two tests are complementary, so exactly
            // one of them sets the text.
            if ((Value & 0x02) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }

            if ((Value & 0x02) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }


        }

        #endregion

        #region ControllerMode
        /// <summary>
        /// Enables and checks the presence-mode radio buttons from two words. The word read with
        /// (45, 1) decides which buttons and their picture boxes are enabled, and the word read
        /// with (22, 1) decides which are checked. Bits 0x01, 0x02 and 0x04 each drive a pair
        /// (Comfort with Day, Precomfort with Night, Economy with Depression), while 0x08 drives
        /// Auto and 0x10 drives Party alone.
        /// </summary>
        private void setmodes()
        {
            // This is the same word that allowedmodes shows as check boxes; here its bits only
            // enable or disable the controls.
            CreateAndRegisterVariables100(45, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes rValueAttributes;

            long Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);



            // Bit 0x01 enables Day, Comfort and their picture boxes together; when it is clear,
            // all of them are disabled.
            if ((Value & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;

                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;

                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;

            }


            // Bit 0x02 enables Night and Precomfort with their pictures, and bit 0x04 below does
            // the same for Depression and Economy.
            if ((Value & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;

                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;

                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }


            if ((Value & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;

                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;

                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }

            // Auto and Party each follow one bit, 0x08 and 0x10, with their own picture boxes.
            if ((Value & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;

            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }



            if ((Value & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }

            // Value is read again from m100Variables[0] after this call, so the enable bits above
            // must be decoded before it. Example: a second word of 0x09 checks Comfort, Day and
            // Auto and unchecks the rest.
            CreateAndRegisterVariables100(22, 1);

            mDriver.UpdateItem(mStatusItem);



            Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            // Both radios of a pair get Checked = false when the bit is clear, so a zero word
            // leaves none checked. The checked and enabled words are independent, so a checked
            // button can be disabled.
            if ((Value & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }


            if ((Value & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }


            if ((Value & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((Value & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;

            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }


            if ((Value & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }


        /// <summary>
        /// Shows the word read with (45, 1) as the allowed-mode check boxes, with the same bit
        /// pairing as setmodes. Bits above 0x10 are ignored. Example: 0x15 checks Comfort, Day,
        /// Depression, Economy and Party.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes rValueAttributes;

            long Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            if ((Value & 0x01) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((Value & 0x02) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }


            if ((Value & 0x04) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((Value & 0x08) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((Value & 0x10) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }

        }

        #endregion

        #region Allowed operation modes

        /// <summary>
        /// Maps the low eleven bits of the word read with (44, 1) one to one onto the edit-mode
        /// check boxes, from 0x01 (temperature correction) to 0x400 (time program); higher bits are
        /// ignored. Example: 0x181 checks TempCorrection, Time and PresenceMode.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes rValueAttributes;

            long Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            if ((Value & 0x01) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((Value & 0x02) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((Value & 0x04) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }


            if ((Value & 0x08) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }


            if ((Value & 0x10) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }


            if ((Value & 0x20) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((Value & 0x40) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((Value & 0x80) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }


            if ((Value & 0x100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }


            if ((Value & 0x200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }

            if ((Value & 0x400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        #endregion

        #region Presence mode

        /// <summary>
        /// Uses bit 0x01 of the word read with (25, 1) to choose which group box of each pair is
        /// enabled. When the bit is set, groupBox10 and groupBox13 are enabled; when it is clear,
        /// groupBox9 and groupBox12 are. The other box of each pair is always disabled.
        /// regulatorsett shows the same bit as Residential versus Hotel.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is saved and restored rather than forced to true. When the tab handler
            // calls this with the flag already cleared, it stays false until the handler sets it.
            var previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes rValueAttributes;

            long Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            if ((Value & 0x01) > 0)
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
        #endregion

        #region inputs

        /// <summary>
        /// Fills the inputs tab from three reads. Bits 0x100 to 0x800 of the word read with (25, 1)
        /// set the regulation and normal-state text for DI1 and DI2. The word read with
        /// CreateAndRegisterVariables(37) sets the latch-state text. The word read with
        /// CreateAndRegisterVariables(30) can then replace that text with "Disabled" and turns the
        /// clear buttons on or off.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes rValueAttributes;

            long Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);


            // Example: 0x500 gives DI1 "Regulation enable" and "Normally open", and DI2
            // "Regulation disable" and "Normally close".
            if ((Value & 0x100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            if ((Value & 0x200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

            if ((Value & 0x400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

            if ((Value & 0x800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }


            // The second and third reads use the single-argument CreateAndRegisterVariables and
            // take the value from mStatus, not from m100Variables.
            CreateAndRegisterVariables(37);

            mDriver.UpdateItem(mStatusItem);

            Value = mStatus.GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);


            if ((Value & 0x01) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }

            if ((Value & 0x01) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }

            if ((Value & 0x02) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }

            if ((Value & 0x02) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }


            // This read must stay after the latch-state read, because a clear bit here overwrites
            // the Log(0)/Log(1) text with "Disabled". Example: a latch word of 0x01 with this word
            // at 0x02 gives DI1 "Disabled" with its clear button off, and DI2 "Log(0)" with its
            // clear button on.
            CreateAndRegisterVariables(30);

            mDriver.UpdateItem(mStatusItem);

            Value = mStatus.GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);


            if ((Value & 0x01) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }

            if ((Value & 0x02) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }


        }
        #endregion

        #region regulatorsett

        /// <summary>
        /// Fills the controller-settings tab from two blocks: four words read with (25, 4) and then
        /// eight read with (36, 8). Single bits pick one radio button of a pair, and the other
        /// fields are packed bytes scaled by 10 or 100 for display. Only the first word's quality
        /// is tested; if it is Bad, a message is shown and the method returns before any control is
        /// changed.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes rValueAttributes;

            long Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);
            // The test passes only when every bit of ValueQuality.Bad is present in the quality of
            // the first word; the later reads are not tested.
            if ((rValueAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Each flag checks exactly one of its two radio buttons and never sets Checked to
            // false on either.
            if ((Value & 0x01) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            //TempCorrection
            if ((Value & 0x02) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }

            //StopFanWhenHeating
            if ((Value & 0x04) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }

            //StopFanWhenCooling
            if ((Value & 0x08) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }

            //NumberFanStage
            if ((Value & 0x30) == 0)
            {
                Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            }

            // The fan-stage field is two bits: 0x00 gives 3 stages, 0x10 gives 2 and 0x20 gives 1.
            // With both bits set (0x30), both tests run and 1 stage is checked last.
            if ((Value & 0x10) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }

            if ((Value & 0x20) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }

            //ValveExercise
            if ((Value & 0x40) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }

            //ValvePolarity
            if ((Value & 0x80) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }


            // Word 1 is in tenths, so a raw value of 235 shows as "23.5".
            Value = m100Variables[1].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);
            double TempPB = Convert.ToDouble(Value) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", TempPB);

            Value = m100Variables[2].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);
            // Word 2 is shown unscaled, as a whole number.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", Value);

            // Word 3 packs flags in the low byte (0x01 to 0x80, with 0x20 not decoded here) and
            // the number of slaves in the high byte.
            Value = m100Variables[3].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            //AutoResetFan
            if ((Value & 0x01) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }

            //Slave
            if ((Value & 0x02) > 0)
            {
                // When the slave bit is set, the number-of-slaves box is disabled; when it is
                // clear, the box is enabled. The box is filled from the high byte either way, so
                // 0x0302 checks Slave enable, disables the box and shows 3.
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }


            //DI2AlarmFunction
            if ((Value & 0x04) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }

            //ResetTempCorrection
            if ((Value & 0x08) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }

            //RegulationType
            if ((Value & 0x10) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            //InputLevel
            if ((Value & 0x40) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }

            //FancoilType
            if ((Value & 0x80) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }



            //NumberOfSlave
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((Value & 0xFF00) >> 8);

            // The second block is read from m100Variables starting at index 0 again, so every
            // value from the first block has been consumed before this call.
            CreateAndRegisterVariables100(36, 8);

            mDriver.UpdateItem(mStatusItem);

            Value = m100Variables[0].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            // The cast to Int16 sign-extends the low 16 bits, so a raw 0xFFF6 becomes -10 and
            // shows as "-0.10", while 150 shows as "1.50".
            Int64 TempCorrRaw = (Int16)Value;

            double TempCorr = Convert.ToDouble(TempCorrRaw) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", TempCorr);

            Value = m100Variables[1].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);
            // Only the high byte of word 1 is shown; 0x0A00 shows as "10".
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((Value & 0xFF00) >> 8);

            Value = m100Variables[2].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            // Word 2 packs two bytes: the low byte in hundredths for the temperature step and the
            // high byte as a whole number for the schedule step. So 0x0F32 shows "0.50" and "15".
            double TempStep = Convert.ToDouble(Value & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", TempStep);

            double TimeStep = Convert.ToDouble((Value & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", TimeStep);

            // Example: a word of 0x0305 checks Temp and Time, leaves OutTemp unchecked and shows a
            // fan start delay of 30.
            Value = m100Variables[4].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;

            //ShowMode
            if ((Value & 0x01) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((Value & 0x02) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((Value & 0x04) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            //FanStartDelay
            // The high byte is in units of 10, so 3 is shown as 30. The low bits 0x01..0x04 of the
            // same word are the show-mode flags, cleared above before being set.
            double FanStartDelay = Convert.ToDouble((Value & 0xFF00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", FanStartDelay);

            Value = m100Variables[5].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            // The low byte is in tenths and is shown with one decimal, so 25 shows as "2.5", like
            // the push times below.
            double ShowTime = Convert.ToDouble(Value & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", ShowTime);

            // The edit return time is the high byte, unscaled; a word of 0x1E19 shows a show time
            // of "2.5" and an edit return time of "30".
            double EditReturnTime = Convert.ToDouble((Value & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", EditReturnTime);

            // Only a low byte of 0, 1 or 2 checks a quick-edit radio button. Any other value
            // leaves the previous selection unchanged.
            Value = m100Variables[6].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            //QuickEditMode
            if ((Value & 0xFF) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }

            if ((Value & 0xFF) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }

            if ((Value & 0xFF) == 2)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            Value = m100Variables[7].GetInt64(ValueSelection.Value, out rValueAttributes, ValueTransformation.DriverToClient);

            // Both bytes of word 7 are tenths, so 0x3214 shows a long push of "2.0" and a super
            // long push of "5.0".
            double LongPushTime = Convert.ToDouble(Value & 0xFF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", LongPushTime);

            double SuperLongPushTime = Convert.ToDouble((Value & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", SuperLongPushTime);
        }

        #endregion

        #region change tab
        /// <summary>
        /// Loads the tab just selected in tabControl1. Each index is tested separately, so only one
        /// branch runs per event, and indexes 7 and 8 both load regulatorsett. Every branch except
        /// index 2, which calls temperature directly, clears allowwrite first and sets it to true
        /// afterwards, including after a regulatorsett early return. If a loader throws, allowwrite
        /// stays false.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // presencemode runs first, then allowedmodes, then setmodes; allowedmodes and
                // setmodes both read the word registered with (45, 1).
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

            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

        }
        #endregion

        #region change tab
        /// <summary>
        /// Reloads only the sub-tab that became visible: index 0 loads the allowed modes and index
        /// 1 loads the set modes. Other indexes do nothing.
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
        #endregion

        #region change tab
        /// <summary>
        /// Both indexes 0 and 1 call fanmode with allowwrite cleared, so switching between these
        /// sub-tabs always reruns it.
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
        #endregion

        #region Synch. Time

        /// <summary>
        /// Writes the controller clock as four BCD-packed words to registers 0x30..0x33, either
        /// from the PC's current time or from the typed fields. The button and the reading timer
        /// are turned off first, so periodic reads cannot interleave with the writes. Refresh()
        /// repaints the disabled button before the blocking sleeps. If a Convert throws, the button
        /// and timer are still turned back on.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {

                // den is a field assigned from the English day name, Monday 1 through Sunday 7.
                // DayOfWeek.ToString returns the enum name regardless of culture, so one branch
                // always matches on this path.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    den = 1;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                {
                    den = 4;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                {
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                {
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                {
                    den = 7;
                }

                // Packs minutes and seconds as BCD into one 16-bit word: minute tens in bits
                // 12-15, minute units in bits 8-11, second tens in bits 4-7, second units in bits
                // 0-3. The time is taken once, one second ahead, so 12:34:56 gives 0x3457 and
                // 12:34:59 gives 0x3500.
                System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
                Int64 mcas = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);

                // Each clock word is preceded by the same SetMaskValue(1, 1, 0x02) call and
                // followed by a blocking sleep on the UI thread, so the form is unresponsive until
                // all four words are sent.
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(0xFFFF, mcas, 0x30);
                System.Threading.Thread.Sleep(300);


                // The day of week goes in the high byte and the BCD hour in the low byte, so
                // Wednesday at 14 gives (3 << 8) + 0x14 = 0x0314. The hour is read from the
                // current clock, not from the one-second-ahead time used for the minutes.
                Int64 cas = ((den) << 8) + (((System.DateTime.Now.Hour / 10) << 4) + System.DateTime.Now.Hour % 10);

                SetMaskValue(1, 1, 0x02);
                SetMaskValue(0xFFFF, cas, 0x31);
                System.Threading.Thread.Sleep(300);

                // In PC-time mode the year is taken from the PC clock. It is
                // stored as two BCD digits of the year minus 2000, so 2024 becomes 0x24. Years
                // before 2000 give negative digits and years from 2100 overflow the byte.
                Int64 years = (((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10);

                // On this path the year word (0x33) is written before the month and day word
                // (0x32); the typed path writes 0x32 first.
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(0xFFFF, years, 0x33);
                System.Threading.Thread.Sleep(300);

                // The month occupies bits 8 to 15 as two BCD digits and the day the low byte, so
                // 15 March gives 0x0315.
                Int64 mes = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + (((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10));

                SetMaskValue(1, 1, 0x02);
                SetMaskValue(0xFFFF, mes, 0x32);
                System.Threading.Thread.Sleep(300);

            }
            else
            {
                // Same BCD layout as the PC-time path, and the typed time is also taken one
                // second ahead and carried, so 34:59 gives 0x3500.
                // The text boxes are parsed with Convert.ToInt16, so empty or non-numeric input
                // throws before anything is written. A minute above 59 carries into the hour,
                // which this word does not hold.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 mcas = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);

                SetMaskValue(1, 1, 0x02);
                SetMaskValue(0xFFFF, mcas, 0x30);
                System.Threading.Thread.Sleep(300);

                // If the combo text matches none of the seven names, den is not assigned and keeps
                // whatever value it already held.
                if (CbSynchronizeDay.Text == "Monday")
                {
                    den = 1;
                }
                else if (CbSynchronizeDay.Text == "Tuesday")
                {
                    den = 2;
                }
                else if (CbSynchronizeDay.Text == "Wednesday")
                {
                    den = 3;
                }
                else if (CbSynchronizeDay.Text == "Thursday")
                {
                    den = 4;
                }
                else if (CbSynchronizeDay.Text == "Friday")
                {
                    den = 5;
                }
                else if (CbSynchronizeDay.Text == "Saturday")
                {
                    den = 6;
                }
                else if (CbSynchronizeDay.Text == "Sunday")
                {
                    den = 7;
                }

                // Same layout as the PC-time path: Friday with hour 9 gives (5 << 8) + 0x09 =
                // 0x0509. If the hour, month, day or year box fails to parse here or below, the
                // words already written are not undone.
                Int64 cas = ((den) << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);

                SetMaskValue(1, 1, 0x02);
                SetMaskValue(0xFFFF, cas, 0x31);
                // The typed path waits 500 ms after each write instead of 300 ms.
                System.Threading.Thread.Sleep(500);

                Int64 mesice = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));

                SetMaskValue(1, 1, 0x02);
                SetMaskValue(0xFFFF, mesice, 0x32);
                System.Threading.Thread.Sleep(500);

                // A typed year of 2024 gives 0x24; as on the PC-time path, only years 2000 to 2099
                // give two valid BCD digits.
                Int64 roky = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);

                SetMaskValue(1, 1, 0x02);
                SetMaskValue(0xFFFF, roky, 0x33);
                System.Threading.Thread.Sleep(500);

            }

            }
            catch (FormatException)
            {
                // Both parse failures show the same message. Exceptions of other types are not
                // caught here, but they still pass through the finally block.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            // Turns polling and the button back on, also when a conversion above fails.
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }
        }
        #endregion
    }

}
