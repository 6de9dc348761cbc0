/*
 * Reads settings from the device and shows them on the form's tabs, and writes the clock to the
 * device. Each reader first calls CreateAndRegisterVariables100(start, count) and
 * mDriver.UpdateItem(mStatusItem). It then takes raw Int64 values from m100Variables by index and
 * decodes them bit by bit into combo box text, check boxes, radio buttons and Enabled states. The
 * SelectedIndexChanged handlers pick the reader for the chosen page and mostly set the shared
 * allowwrite field to false while it runs and back to true afterwards. Number 25 is read by
 * presencemode, inputss and regulatorsett, and number 45 by both setmodes and allowedmodes, each
 * using different bits. TimeSynchronize packs minutes, seconds, weekday, hour, date and year as
 * BCD words and writes them with SetMaskValue to 48 to 51, pausing between writes.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
namespace Caldelio
{
    public partial class Form_id_0506_fw_10201 : Form
    {
        // COM PORT - CONFIGURATION
        private void serialport()
        {
            // Every reader in this file opens with the same steps: register a block, call
            // mDriver.UpdateItem(mStatusItem), then read m100Variables by position within the
            // block just registered.
            CreateAndRegisterVariables100(4,1);
            mDriver.UpdateItem(mStatusItem);

            // The baud rate is copied from the CbBaudrate combo box rather than decoded from the
            // device word, so this field shows whatever that other control holds.
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            
            RuntimeValueAttributes attributes;
            // The value is read with raw selection and raw transformation, so the masks below test
            // the word as delivered; attributes is filled but its quality is not checked in this
            // method.
            long l_012 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Even and Mark are tested independently. If both bits are set, the text ends up as
            // Mark because that test runs second. None is shown when neither parity bit is set.
            if ((l_012 & 0x0001) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((l_012 & 0x0010) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            // 0x11 combines the Even bit 0x0001 and the Mark bit 0x0010. For a word of 0x0002
            // neither bit is set, so parity shows None while stop bits show Two.
            if ((l_012 & 0x11) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            
            // Bit 0x0002 alone picks the stop bits, and the two tests are exact opposites, so
            // exactly one of Two or One is written. Example: 0x0013 gives Mark parity and Two stop
            // bits.
            if ((l_012 & 0x0002) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((l_012 & 0x0002) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }

            
        }

        // ALLOWED PRESENCE MODE
        private void setmodes()
        {
            // The word at 45 decides which presence-mode radio buttons and their picture boxes can
            // be used; allowedmodes reads the same number and shows it as check boxes instead.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long l_244 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Each bit enables or disables a group of modes with their pictures: 0x0001 Day and
            // Comfort, 0x0002 Night and Precomfort, 0x0004 Depression and Economy, 0x0008 Auto,
            // 0x0010 Party. A word of 0x0009 leaves Day, Comfort and Auto usable and disables the
            // rest.
            if ((l_244 & 0x0001) > 0)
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

            if ((l_244 & 0x0002) > 0)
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

            if ((l_244 & 0x0004) > 0)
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

            if ((l_244 & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {

                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((l_244 & 0x0010) > 0)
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

            // l_244 is reused for the word at 22, which marks the current mode with the same bit
            // layout as the enable mask at 45.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            l_244 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Checked is set even on a button disabled above, so a mode flagged at 22 but not
            // allowed at 45 shows as checked and greyed. Example: mask 0x0001 with word 0x0008
            // leaves Auto checked but disabled.
            if ((l_244 & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            
            if ((l_244 & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            
            if ((l_244 & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            
            if ((l_244 & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            
            if ((l_244 & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }


            
        }

        // ALLOWED PRESENCE MODE
        private void allowedmodes()
        {
            // The same word at 45 that setmodes turns into Enabled states is shown here as check
            // boxes, one pair per bit for the first three bits and one box each for 0x0008 and
            // 0x0010.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long l_245 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Example: 0x0016 checks Night, Precomfort, Depression, Economy and Party and clears
            // Comfort, Day and Auto.
            if ((l_245 & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
                
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((l_245 & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((l_245 & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            
            if ((l_245 & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((l_245 & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }

        }


        // ALLOWED OPERATIONS 
        private void allowedoperationsmodes()
        {
            // The word at 44 holds one bit per editable item, from 0x0001 for temperature
            // correction up to 0x0400 for the time program; bits above 0x0400 are not tested.
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long l_246 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Example: 0x0181 checks TempCorrection, Time and PresenceMode and clears the other
            // eight boxes.
            if ((l_246 & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((l_246 & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((l_246 & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((l_246 & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((l_246 & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((l_246 & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((l_246 & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }


            if ((l_246 & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }


            if ((l_246 & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }


            if ((l_246 & 0x0200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }


            if ((l_246 & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }


        }




        // PRESENCE MODE - INPUTS
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            // The flag is cleared for the read whatever the caller had, and the saved copy is what
            // gets restored.
            allowwrite = false;
            CreateAndRegisterVariables100(25,1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Only bit 0x0001 of the word at 25 is used here; inputss and regulatorsett decode
            // other bits of the same number.
            long l_251 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Set enables group boxes 10 and 13 and disables 9 and 12, clear does the reverse, so
            // in each of the two pairs exactly one box is enabled.
            if ((l_251&0x0001)>0)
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
            // This puts allowwrite back as the caller had it, so a caller that cleared the flag
            // beforehand still has it cleared once this returns.
            allowwrite = previousAllowWrite;
        }


        // DIGITAL INPUTS - INPUTS
        private void inputss()
        {
            // Bits 0x0100 to 0x0800 of the word at 25 describe the two digital inputs; the low
            // bits of the same word belong to presencemode and regulatorsett.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long l_250 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Example: 0x0500 gives DI1 regulation enable and normally open, and DI2 regulation
            // disable and normally close.
            if ((l_250 & 0x0100)>0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            if ((l_250 & 0x0200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

            
            if ((l_250 & 0x0400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

            if ((l_250 & 0x0800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // This read goes through CreateAndRegisterVariables and mStatus instead of the
            // m100Variables block; bits 0x0001 and 0x0002 choose the Log(0) or Log(1) text for DI1
            // and DI2.
            CreateAndRegisterVariables(37);// || real inputs
            mDriver.UpdateItem(mStatusItem);
            l_250 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            if ((l_250 & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((l_250 & 0x0001) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((l_250 & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((l_250 & 0x0002) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            // Because this runs after the state read, a clear bit 0x0001 or 0x0002 in the word at
            // 30 overwrites the Log text just set with Disabled and also disables the matching
            // Clear button.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            l_250 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Example: state word 0x0003 with this word 0x0001 leaves DI1 at Log(1) with Clear
            // enabled, while DI2 shows Disabled with Clear disabled.
            if ((l_250 & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((l_250 & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }

        // REGULATOR SETTINGS
        private void regulatorsett()
        {
            // Four values starting at 25 are registered, and m100Variables[0] to [3] are read
            // below before the block is replaced by the one at 36.
            CreateAndRegisterVariables100(25,4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long l_253 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Only the quality from the first read is checked. On a bad read a message box is
            // shown and the method returns before any control is changed.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Each bit writes Checked = true on one button of a pair and never writes false;
            // nothing in this method clears the other button of the pair.
            if ((l_253&0x0001)>0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            
            if ((l_253 & 0x0002)>0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }

            if ((l_253 & 0x0004)>0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
            
            if ((l_253 & 0x0008)>0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }

            // The fan stage count comes from bits 0x0030: neither set gives 3, 0x0010 gives 2,
            // 0x0020 gives 1. With both set, the 0x0020 test runs last, so stage 1 is the last
            // button checked.
            if ((l_253 & 0x0030) == 0)
            {
                Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            }
            if ((l_253 & 0x0010)>0)
            {
                Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }
            if ((l_253 & 0x0020)>0)
            {
                Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }

            if ((l_253 & 0x0040)>0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            
            if ((l_253 & 0x0080)>0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }



            // m100Variables[1] is in tenths: a raw 235 is shown as 23.5 in the P band box.
            long g2 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            double g4 = Convert.ToDouble(g2) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", g4);

            // The integral constant is shown as the raw whole number with no scaling.
            g2 = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", g2);


            // m100Variables[3] holds option bits in its low byte and the slave count in its high
            // byte.
            long g3 = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            if ((g3 & 0x0001)>0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }

            // The slave-count box is disabled when bit 0x0002 is set and enabled when it is clear.
            if ((g3 & 0x0002)>0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((g3 & 0x0004)>0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }

            if ((g3 & 0x0008)>0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }

            if ((g3 & 0x0010)>0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            if ((g3 & 0x0040) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }

            if ((g3 & 0x0080) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }


            // The high byte is shifted down to give the slave count: 0x0502 shows 5, with slave
            // enabled and the count box disabled.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((g3 & 0xff00)>>8);

            // Eight values from 36 are registered here, and from now on m100Variables indexes 0 to
            // 7 refer to this block, not the one at 25.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            long g5 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // The cast to Int16 treats the low 16 bits as signed, so a raw 0xFFCE becomes -50 and
            // is shown as -0.50; without the cast it would show 654.86.
            long g6 = (Int16)g5;
            double g7 = Convert.ToDouble(g6) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", g7);



            long g8 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Only the high byte is shown; 0x0A00 gives 10.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((g8 & 0xff00)>>8);


            // Two fields share this word: the low byte in hundredths is the temperature step, and
            // the high byte is the schedule step. 0x0532 gives 0.50 and 5.
            long g9 = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            long g10 = g9;
            double g11 = Convert.ToDouble(g10 & 0xff) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", g11);
            long g12 = g9;
            double g13 = Convert.ToDouble((g12 & 0xff00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", g13);


            long g19 = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // The three show-mode boxes are cleared first and only set bits check them again, so
            // each box ends up matching its bit.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;

            if ((g19 & 0x0001) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((g19 & 0x0002) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((g19 & 0x0004) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            long g20 = g19;
            // The high byte is multiplied by 10: a word of 0x0301 checks Temp and shows a fan
            // start delay of 30.
            double g21 = Convert.ToDouble((g20 & 0xff00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", g21);


            // The low byte is the show time and the high byte the edit return time; 0x1432 gives
            // 5.0 and 20.
            long g14 = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            long g15 = g14;
            // The low byte is in tenths and is shown with one decimal in the text box.
            double g16 = Convert.ToDouble(g15 & 0xff) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", g16);
            long g17 = g14;
            double g18 = Convert.ToDouble((g17 & 0xff00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", g18);

            long g22 = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            // Only low byte values 0, 1 and 2 select a quick edit mode; any other value leaves
            // these radio buttons as they were.
            if ((g22 & 0xff) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }

            if ((g22 & 0xff) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((g22 & 0xff) == 2)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            long g23 = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Raw);
            long g24 = g23;
            // Both push times are in tenths: 0x1E0A gives 1.0 for long push and 3.0 for super long
            // push.
            double g25 = Convert.ToDouble(g24 & 0xff) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", g25);

            long g26 = g23;
            double g27 = Convert.ToDouble((g26 & 0xff00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", g27);





        }

        /// <summary>
        /// Each page index runs its reader with allowwrite set to false and sets it to true when
        /// done, so any code that checks the flag sees false while controls are filled from device
        /// values.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // presencemode puts allowwrite back as it found it, so allowedmodes and
                // setmodes run with the flag still cleared.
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

            if (tabControl1.SelectedIndex == 2) // TEMPERATURE
            {
                // Unlike the other pages, allowwrite is not changed around this call.
                temperature();
            }

            if (tabControl1.SelectedIndex == 3) // INPUTS
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 4) // OUTPUTS
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 5) // SERIAL PORT
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 6) // FAN MODE
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 7) // REGULATOR SETTINGS
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                // Index 8 runs the same reader as index 7.
                regulatorsett();
                allowwrite = true;
            }

        }

        /// <summary>
        /// The inner tab control refreshes only the presence-mode view on the chosen page, with
        /// allowwrite cleared during the read.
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

        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both pages of this tab control run fanmode.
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

        private void TimeSynchronize()
        {
            // The button and ReadingTimer are turned off for the whole write sequence and turned
            // back on in finally, so they come back even when parsing fails.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints at once, so the disabled button is drawn before the Thread.Sleep
            // pauses hold the thread.
            this.Refresh();
            try
            {

            if (ChbSynchronizePCTime.Checked == true)
            {
                // den is a field, and Monday to Sunday map to 1 to 7; it goes into the high byte
                // of the hour word.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;
                long c;
                // Minute and second are packed as BCD nibbles, one second ahead. For 25:37 this
                // gives 0x2538.
                DateTime next = DateTime.Now.AddSeconds(1);
                c = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                // Every word is preceded by the same SetMaskValue(1, 1, 2) call, written with a
                // full 0xFFFF mask, and followed by a pause. This branch waits 300 ms after each
                // write; the manual branch waits 300 ms after the first and 500 ms after the rest.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, c, 48);
                Thread.Sleep(300);
                // The hour is read again from DateTime.Now after the pause, with den in the high
                // byte: Wednesday at 14 h gives 0x0314.
                c = (den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, c, 49);
                Thread.Sleep(300);
                // In PC-time mode the year is taken from the PC clock. It is stored
                // as two BCD digits of the offset from 2000, so 2024 gives 0x24. Years outside
                // 2000 to 2099 do not fit these two digits.
                c = ((DateTime.Now.Year - 2000) / 10 << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, c, 51);
                Thread.Sleep(300);
                // The month is in the high byte and the day of month in the low byte, each as two
                // BCD digits: 12 March gives 0x0312. In this branch the date word is written after
                // the year word.
                c = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, c, 50);
                Thread.Sleep(300);
            }
            else
            {
                long c;
                // Non-numeric or empty text makes Convert.ToInt16 throw. The values are packed
                // the same way as the PC-time branch, including the added second.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries overflow: 12 min 59 s becomes 60 s, which normalizes to 13 min
                // 0 s and packs as 0x1300. 59 min 59 s wraps Minutes to 0, and the carried hour is
                // dropped.
                c = ((entered.Minutes) / 10 << 12) + ((entered.Minutes) % 10 << 8) + ((entered.Seconds) / 10 << 4) + ((entered.Seconds) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, c, 48);
                Thread.Sleep(300);
                // Day text that matches none of the seven names leaves den with its previous
                // value.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;

                // The hour text is converted twice, once for each BCD digit; an hour of 9 gives
                // den << 8 plus 0x09.
                c = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text)) / 10 << 4) + (Convert.ToInt16(TbSynchronizeHour.Text)) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, c, 49);
                Thread.Sleep(500);
                c = ((Convert.ToInt16(TbSynchronizeMonth.Text)) / 10 << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text)) % 10 << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text)) / 10 << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text)) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, c, 50);
                Thread.Sleep(500);
                // The year is entered with four digits and stored like the PC branch, as two BCD
                // digits of the offset from 2000; 2031 gives 0x31.
                c = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, c, 51);
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Writes made before a failing conversion are not undone: bad hour text fails
                // after the minute and second word has already been sent to 48.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Convert.ToInt16 raises this for numbers outside -32768 to 32767, and the same
                // message is shown as for non-numeric text.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
    }
}
