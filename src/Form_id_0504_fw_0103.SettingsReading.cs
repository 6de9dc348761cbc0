/*
 * Reads settings and live states from a Modbus device and shows them on the form's check boxes,
 * radio buttons, text boxes and enable flags. Each reading method follows the same steps: it calls
 * CreateAndRegisterVariables100 (or CreateAndRegisterVariables) with a start number and a count,
 * calls mDriver.UpdateItem(mStatusItem), then reads values from m100Variables (or mStatus) with
 * GetInt64. Each method reads only the indices of the block it set up last, and every index it
 * uses is below that block's count. Each register packs single-bit flags, or two bytes that are
 * split with masks and shifts. None of the shown methods writes back to the device; they only
 * change control state.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0103 : Form
    {
        /// <summary>
        /// Fills the manual-override and analog-output sections from two blocks of two words each,
        /// one starting at 9 and one at 153.
        /// </summary>
        private void outputs()
        {
            // Sets up two consecutive words, so indices 0 and 1 are read below; UpdateItem comes
            // before the reads.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outputbity;
            // Word 0 holds override flags in its low byte: bit 1 is VAV, 2 is heat, 4 is cool and
            // 32 is SWCO. Bits 8, 16, 64 and 128 are not read here.
            Int64 outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);
            if ((outPutBits & 1) > 0)
            {
                Chb_Outputs_ManualOverVAV.Checked = true;
            } else Chb_Outputs_ManualOverVAV.Checked = false;
            if ((outPutBits & 2) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            } else Chb_Outputs_ManualOverHeat.Checked = false;
            if ((outPutBits & 4) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            } else Chb_Outputs_ManualOverCool.Checked = false;
            if ((outPutBits & 32) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            } else ChbOutputsManualSWCO.Checked = false;
            // The high byte of the same word is the VAV manual value, so 0x3201 shows "50" and
            // also checks the VAV override box.
            Cb_Outputs_ManualOverVAV_Value.Text = System.Convert.ToString((outPutBits & 0xff00) >> 8);

            // Word 1 packs two values: the low byte is the heat override value and the high byte
            // is the cool override value. For example, 0x1E0A shows heat "10" and cool "30".
            outPutBits = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out outputbity);
            Cb_Outputs_ManualOverHeat_Value.Text = System.Convert.ToString(outPutBits & 0xff);
            Cb_Outputs_ManualOverCool_Value.Text = System.Convert.ToString((outPutBits & 0xff00) >> 8);

            // Sets up the second block, so indices 0 and 1 now refer to it and no longer to the
            // block at 9.
            CreateAndRegisterVariables100(153, 2);
            mDriver.UpdateItem(mStatusItem);
            // Word 0 holds AO1 flags in its low byte: 1 heating, 2 cooling, 4 DID heating, 8 DID
            // cooling, 16 CO2 and 128 manual. Bits 32 and 64 are not read.
            outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);
            if ((outPutBits & 1) > 0)
            {
                CbAO1Heating.Checked = true;
            } else CbAO1Heating.Checked = false;
            if ((outPutBits & 2) > 0)
            {
                CbAO1Cooling.Checked = true;
            } else CbAO1Cooling.Checked = false;
            if ((outPutBits & 4) > 0)
            {
                CbAO1DIDHeating.Checked = true;
            } else CbAO1DIDHeating.Checked = false;
            if ((outPutBits & 8) > 0)
            {
                CbAO1DIDCooling.Checked = true;
            } else CbAO1DIDCooling.Checked = false;
            if ((outPutBits & 16) > 0)
            {
                CbAO1CO2.Checked = true;
            } else CbAO1CO2.Checked = false;
            if ((outPutBits & 128) > 0)
            {
                CbAO1Manual.Checked = true;
            } else CbAO1Manual.Checked = false;
            // AO2 uses the same layout shifted up one byte, so 256 here matches 1 for AO1 and
            // 32768 matches 128. Bits 8192 and 16384 are not read.
            if ((outPutBits & 256) > 0)
            {
                CbAO2Heating.Checked = true;
            } else CbAO2Heating.Checked = false;
            if ((outPutBits & 512) > 0)
            {
                CbAO2Cooling.Checked = true;
            } else CbAO2Cooling.Checked = false;
            if ((outPutBits & 1024) > 0)
            {
                CbAO2DIDHeating.Checked = true;
            } else CbAO2DIDHeating.Checked = false;
            if ((outPutBits & 2048) > 0)
            {
                CbAO2DIDCooling.Checked = true;
            } else CbAO2DIDCooling.Checked = false;
            if ((outPutBits & 4096) > 0)
            {
                CbAO2CO2.Checked = true;
            } else CbAO2CO2.Checked = false;
            if ((outPutBits & 32768) > 0)
            {
                CbAO2Manual.Checked = true;
            } else CbAO2Manual.Checked = false;
            // Word 1 repeats the AO1 bit layout for AO3 in its low byte.
            outPutBits = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out outputbity);
            if ((outPutBits & 1) > 0)
            {
                CbAO3Heating.Checked = true;
            } else CbAO3Heating.Checked = false;
            if ((outPutBits & 2) > 0)
            {
                CbAO3Cooling.Checked = true;
            } else CbAO3Cooling.Checked = false;
            if ((outPutBits & 4) > 0)
            {
                CbAO3DIDHeating.Checked = true;
            } else CbAO3DIDHeating.Checked = false;
            if ((outPutBits & 8) > 0)
            {
                CbAO3DIDCooling.Checked = true;
            } else CbAO3DIDCooling.Checked = false;
            if ((outPutBits & 16) > 0)
            {
                CbAO3CO2.Checked = true;
            } else CbAO3CO2.Checked = false;
            if ((outPutBits & 128) > 0)
            {
                CbAO3Manual.Checked = true;
            } else CbAO3Manual.Checked = false;
            // The high byte of that word is the DID volume setpoint, shown in decimal. For
            // example, 0x4001 checks AO3 heating and shows "64".
            Cb_Outputs_DIDVolumeSetpoint.Text = System.Convert.ToString((outPutBits & 0xff00) >> 8);
        }

        /// <summary>
        /// Reads one word starting at 4 and turns its bits into the parity and stop-bit text of the
        /// serial-port section.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes outputbits;
            // Only bits 1, 2 and 16 of this word are used. The rest are ignored.
            Int64 outputt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbits);
            // The checks run in order and later ones overwrite earlier ones. If bits 1 and 16 are
            // both set, the result is "Mark". If neither parity bit is set, the result is "None".
            if ((outputt & 1) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((outputt & 16) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            if ((outputt & 17) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            // These two checks test bit 2 as set and as clear, so exactly one of them writes the
            // stop-bit text on every call.
            if ((outputt & 2) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((outputt & 2) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }

        }

        /// <summary>
        /// Works in two stages. Stage one reads the word starting at 45 and enables or disables
        /// each presence-mode radio button with its pictures. Stage two reads the word starting at
        /// 22 and sets which of those radios are checked.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outputbity;
            Int64 outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);

            // Each bit controls a pair of radios: bit 1 Day and Comfort, bit 2 Night and
            // Precomfort, bit 4 Depression and Economy. Bit 8 controls Auto alone and bit 16
            // controls Party alone. allowedmodes uses the same bit layout on the same word.
            if ((outPutBits & 1) > 0)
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
            if ((outPutBits & 2) > 0)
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
            if ((outPutBits & 4) > 0)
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

            if ((outPutBits & 8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((outPutBits & 16) > 0)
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

            // Setting up the word at 22 replaces the block at 45, so index 0 now reads the new
            // word.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);

            // Checked is set even on radios that stage one left disabled. Both radios of a pair
            // get the same value from the same bit.
            if ((outPutBits & 1) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((outPutBits & 2) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((outPutBits & 4) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((outPutBits & 8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((outPutBits & 16) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Reads the same word starting at 45 as stage one of setmodes, but shows its bits as check
        /// boxes instead of enable flags. Each of bits 1, 2 and 4 checks two boxes at once.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outputbity;
            Int64 outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);
            if ((outPutBits & 1) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((outPutBits & 2) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((outPutBits & 4) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((outPutBits & 8) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((outPutBits & 16) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Reads the word starting at 44. Bits 1 through 1024 each set one edit-mode check box, and
        /// higher bits are ignored.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outputbity;
            Int64 outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);
            if ((outPutBits & 1) > 0)
            {
                // Bit 1 maps to temperature correction. Each next power of two maps to the next
                // box in turn, ending with bit 1024 for time program.
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((outPutBits & 2) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((outPutBits & 4) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((outPutBits & 8) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((outPutBits & 16) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((outPutBits & 32) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((outPutBits & 64) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((outPutBits & 128) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((outPutBits & 256) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((outPutBits & 512) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((outPutBits & 1024) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        private void presencemode()
        {
            // The allowwrite flag is held false while the group boxes are switched, and restored
            // only at the end. If an exception occurs in between, it stays false.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outputbity;
            Int64 outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);

            // Bit 1 decides which box of each pair is enabled. When it is set, boxes 10 and 13 are
            // enabled and 9 and 12 are disabled; when it is clear, the reverse. So exactly one box
            // of each pair is enabled.
            if ((outPutBits & 1) > 0)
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
        /// Fills the digital-input section from three sources: the high-byte flags of the word
        /// starting at 25, and two single values set up with CreateAndRegisterVariables at 37 and
        /// 30.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outputbity;
            Int64 outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);

            // Bits 0x100 and 0x200 are the regulation enable flags for DI1 and DI2, and 0x400 and
            // 0x800 are their normal states. presencemode and regulatorsett read the low byte of
            // this same word.
            if ((outPutBits & 0x100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            if ((outPutBits & 0x200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

            if ((outPutBits & 0x400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

            if ((outPutBits & 0x800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }


            // Switches to the single-value form, and the result is read from mStatus rather than
            // from m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);

            outPutBits = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out outputbity);

            // Bit 0x01 gives the DI1 latch text and 0x02 gives the DI2 latch text. Each bit is
            // tested as clear and as set, so one text is always written.
            if ((outPutBits & 0x01) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((outPutBits & 0x01) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";

            }

            if ((outPutBits & 0x02) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((outPutBits & 0x02) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            // This second value has to be read after the latch state. Its clear bits overwrite the
            // "Log" text written just above with "Disabled".
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);

            outPutBits = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out outputbity);

            // For example, if value 37 has bit 0x01 set and value 30 has it clear, DI1 shows
            // "Disabled" and its clear button is off. If value 30 has the bit set, the "Log(1)"
            // text stays and the button is enabled.
            if ((outPutBits & 0x01) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }


            if ((outPutBits & 0x02) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the controller-settings section from four blocks of words starting at 25, 36, 137
        /// and 146. Several of those words are split into a low byte and a high byte, each with its
        /// own scale.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outputbity;
            long outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);
            // Only the quality returned by this first read is tested. A bad quality stops the
            // method before any control changes. Later reads reuse outputbity without testing it
            // again.
            if ((outputbity.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }


            // Only the radio that matches the bit state is set to checked. The other radio of each
            // pair is not touched here.
            if ((outPutBits & 0x01) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((outPutBits & 0x02) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
            if ((outPutBits & 0x40) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if ((outPutBits & 0x80) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            outPutBits = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out outputbity);
            // The proportional band is stored in tenths, so a raw 25 is shown as "2.5".
            double pasmo = System.Convert.ToDouble(outPutBits) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", pasmo);

            outPutBits = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out outputbity);
            // The integral constant is shown as the raw whole number, with no scaling.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", outPutBits);

            // In word 3, bits 0x01 to 0x80 are settings flags, with 0x20 unused, and the high byte
            // is the slave count.
            outPutBits = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out outputbity);
            if ((outPutBits & 0x01) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }

            if ((outPutBits & 0x02) > 0)
            {

                Rb_ControllerSettings_Slave_Enable.Checked = true;
                // The slave-count box is disabled when the slave flag is set and enabled when it
                // is clear.
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {

                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((outPutBits & 0x04) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }

            if ((outPutBits & 0x08) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }

            if ((outPutBits & 0x10) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            if ((outPutBits & 0x40) > 0)
            {
                Rb_ControllerSettings_Convector_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_Convector_Disable.Checked = true;
            }

            if ((outPutBits & 0x80) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }

            // The high byte is the number of slaves. For example, 0x0302 checks Slave enable and
            // shows "3".
            Tb_ControllerSettings_NumberOfSlave.Text = System.Convert.ToString((outPutBits & 0xFF00) >> 8);



            // Sets up eight words starting at 36. Index 1 is never read below.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);
            // The cast to Int16 keeps only the low 16 bits and reads them as signed, so a raw
            // 65436 becomes -100 and shows as "-1.00".
            Int32 offstemp = (Int16)outPutBits;
            double temp = System.Convert.ToDouble(offstemp) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", temp);

            outPutBits = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out outputbity);
            Int32 tempst = (Int32)outPutBits;
            // The low byte is the temperature step in hundredths, so 50 shows as "0.50". The high
            // byte, read next, is the schedule step, unscaled.
            double temps = System.Convert.ToDouble(tempst & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", temps);

            Int32 timest = (Int32)outPutBits;
            double timests = System.Convert.ToDouble((timest & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timests);
            outPutBits = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out outputbity);
            // The CO2 correction is read as signed 16-bit, like the temperature offset, but it is
            // not divided.
            Int32 Gasmonitorcorrection = (Int16)outPutBits;
            double temp1 = System.Convert.ToDouble(Gasmonitorcorrection);
            TbCO2sensorcorr.Text = string.Format("{0:F0}", temp1);


            outPutBits = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out outputbity);
            // All five boxes are cleared first, so only the bits set in this word end up checked.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            if ((outPutBits & 0x01) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((outPutBits & 0x02) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((outPutBits & 0x04) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            if ((outPutBits & 0x08) > 0)
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }

            if ((outPutBits & 0x10) > 0)
            {
                Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
            }


            outPutBits = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out outputbity);
            Int32 test = (Int32)outPutBits;
            // The low byte is divided by 10 and formatted with one decimal, so 25 shows as "2.5".
            // The high byte is the edit return time, unscaled.
            double sowtime = System.Convert.ToDouble(test & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", sowtime);
            Int32 test1 = (Int32)outPutBits;
            double edittime = System.Convert.ToDouble((test1 & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", edittime);

            outPutBits = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out outputbity);
            // Only low-byte values 0, 1 and 2 have a text. Any other value leaves the previous
            // text in place. The high byte is the switch time delay.
            if ((outPutBits & 0xFF) == 0)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((outPutBits & 0xFF) == 1)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }
            if ((outPutBits & 0xFF) == 2)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            }
            Int32 test3 = (Int32)outPutBits;
            double timedelay = System.Convert.ToDouble((test3 & 0xFF00) >> 8);
            TbTimedelayswitch.Text = string.Format("{0:F0}", timedelay);

            outPutBits = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out outputbity);
            Int32 test4 = (Int32)outPutBits;
            // Both push times are in tenths. For example, 0x1E0F gives a long push of "1.5" and a
            // super-long push of "3.0".
            double longpress = System.Convert.ToDouble(test4 & 0xFF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", longpress);

            Int32 test5 = (Int32)outPutBits;
            double superlongpress = System.Convert.ToDouble((test5 & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superlongpress);

            // Sets up three words starting at 137. Each is read as signed 16-bit: the VAV minimum
            // is divided by 100, and the AQ band and setpoint are unscaled.
            CreateAndRegisterVariables100(137, 3);
            mDriver.UpdateItem(mStatusItem);
            outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);
            Int32 tmp1 = (Int16)outPutBits;
            double tmp11 = System.Convert.ToDouble(tmp1) / 100;
            TbVAVminimum.Text = string.Format("{0:F2}", tmp11);
            outPutBits = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out outputbity);
            Int32 tmp2 = (Int16)outPutBits;
            double tmp22 = System.Convert.ToDouble(tmp2);
            TbAQPband.Text = string.Format("{0:F0}", tmp22);
            outPutBits = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out outputbity);
            Int32 tmp3 = (Int16)outPutBits;
            double tmp33 = System.Convert.ToDouble(tmp3);
            TbAQsetpoint.Text = string.Format("{0:F0}", tmp33);

            // Sets up one word starting at 146. The humidity sensor correction is read as signed
            // 16-bit hundredths, so 65526 shows as "-0.10".
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);
            outPutBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out outputbity);
            Int32 tmp4 = (Int16)outPutBits;
            double tmp44 = System.Convert.ToDouble(tmp4) / 100;
            TbrHsensorcorr.Text = string.Format("{0:F2}", tmp44);
        }
    }
}
