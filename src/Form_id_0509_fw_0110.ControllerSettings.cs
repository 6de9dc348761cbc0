/*
 * Event handlers that turn user edits on the settings form into register writes. Checkboxes and
 * radio buttons each pass SetMaskValue a bit mask, a new value for those bits, and the index of
 * the target register from RegistersToBeWritten, but only while the shared allowwrite flag is
 * true. Numeric text boxes share one lastvalue field. Enter stores the current text there, and
 * Return or Leave parses, range-checks, scales and writes the number under a Monitor lock on the
 * form. Bad input shows a message box and puts the stored text back. Several handlers write
 * different bytes or bits of the same register, so the masks keep them apart.
 */
using System;
using System.Windows.Forms;
using System.Threading; 
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels; 


namespace Caldelio
{
    public partial class Form_id_0509_fw_0110 : System.Windows.Forms.Form
    {
        #region ..Controls..
        /// <summary>
        /// Each EditModes checkbox owns one distinct bit of the EditModes register: 0x10, 0x20,
        /// 0x40, 0x80, 0x100, 0x200 or 0x400. Checking passes that bit as the value and unchecking
        /// passes 0, always with the same bit as the mask, so the other handlers' bits are not
        /// named in the call.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is written while allowwrite is false, so changes to the control made during
            // that time do not reach the register.
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
                {
                    //0x10 CD
                    SetMaskValue(0x10, 0x10, (int)RegistersToBeWritten.EditModes);
                }
                else
                {
                    // Same mask with a zero value, which leaves this bit cleared instead of set.
                    SetMaskValue(0x10, 0x0, (int)RegistersToBeWritten.EditModes);
                }
            }
        }

        /// <summary>
        /// Same pattern as the day-temperature checkbox, on bit 0x20 of EditModes.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked == true)
                {
                    //0x20 CN
                    SetMaskValue(0x20, 0x20, (int)RegistersToBeWritten.EditModes);
                }
                else
                {
                    SetMaskValue(0x20, 0x0, (int)RegistersToBeWritten.EditModes);
                }
            }
        }

        /// <summary>
        /// Same pattern, on bit 0x40 of EditModes.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true)
                {
                    //0x40
                    SetMaskValue(0x40, 0x40, (int)RegistersToBeWritten.EditModes);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, (int)RegistersToBeWritten.EditModes);
                }
            }
        }
        /// <summary>
        /// Same pattern, on bit 0x80 of EditModes.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked == true)
                {
                    //0x80
                    SetMaskValue(0x80, 0x80, (int)RegistersToBeWritten.EditModes);
                }
                else
                {
                    SetMaskValue(0x80, 0x0, (int)RegistersToBeWritten.EditModes);
                }
            }
        }
        /// <summary>
        /// Same pattern, on bit 0x400 of EditModes, which sits above the presence (0x100) and fan
        /// (0x200) bits.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked == true)
                {
                    //0x400
                    SetMaskValue(0x400, 0x400, (int)RegistersToBeWritten.EditModes);
                }
                else
                {
                    SetMaskValue(0x400, 0x0, (int)RegistersToBeWritten.EditModes);
                }

            }
        }
        /// <summary>
        /// Same pattern, on bit 0x100 of EditModes.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked == true)
                {
                    //0x100
                    SetMaskValue(0x100, 0x100, (int)RegistersToBeWritten.EditModes);
                }
                else
                {
                    SetMaskValue(0x100, 0x0, (int)RegistersToBeWritten.EditModes);
                }

            }
        }
        /// <summary>
        /// Same pattern, on bit 0x200 of EditModes.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_FanMode.Checked == true)
                {
                    //0x200
                    SetMaskValue(0x200, 0x200, (int)RegistersToBeWritten.EditModes);
                }
                else
                {
                    SetMaskValue(0x200, 0x0, (int)RegistersToBeWritten.EditModes);
                }
            }
        }





        //------------------------------------------------------------- fan mode ---------------------------------------
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            // The five "allowed" fan checkboxes each own one bit of the FanMode register, from 0x1
            // to 0x10, and they can be combined freely, for example Auto plus Man2 gives 0x1 | 0x8
            // = 0x9.
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Auto.Checked == true)
                {
                    //0x1 
                    SetMaskValue(0x1, 0x1, (int)RegistersToBeWritten.FanMode);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, (int)RegistersToBeWritten.FanMode);
                }
            }
        }

        /// <summary>
        /// Bit 0x2 of FanMode, set when checked and cleared when unchecked.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Off.Checked == true)
                {
                    //0x2 
                    SetMaskValue(0x2, 0x2, (int)RegistersToBeWritten.FanMode);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, (int)RegistersToBeWritten.FanMode);
                }

            }
        }

        /// <summary>
        /// Bit 0x4 of FanMode.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man1.Checked == true)
                {
                    //0x4 
                    SetMaskValue(0x4, 0x4, (int)RegistersToBeWritten.FanMode);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, (int)RegistersToBeWritten.FanMode);
                }
            }
        }

        /// <summary>
        /// Bit 0x8 of FanMode.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man2.Checked == true)
                {
                    //0x8 
                    SetMaskValue(0x8, 0x8, (int)RegistersToBeWritten.FanMode);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, (int)RegistersToBeWritten.FanMode);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of FanMode, the highest of the five allowed-mode bits.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man3.Checked == true)
                {
                    //0x10 
                    SetMaskValue(0x10, 0x10, (int)RegistersToBeWritten.FanMode);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, (int)RegistersToBeWritten.FanMode);
                }
            }
        }

        /// <summary>
        /// The "set" radio buttons write a whole word to the Fan register with mask 0xffff. Its low
        /// bits match the bit of the corresponding allowed-mode checkbox and 0x8000 is added, so
        /// Auto writes 0x8000 | 0x1 = 0x8001.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // CheckedChanged fires on both the button that gains the check and the one that
                // loses it, so only the newly checked button writes. Otherwise each switch would
                // write twice and the last write could be the old mode.
                if (Rb_FanMode_Set_Auto.Checked == true)
                {
                    SetMaskValue(0xffff, 0x8001, (int)RegistersToBeWritten.Fan);
                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Off.Checked == true)
                {
                    // Off: 0x8000 | 0x2 = 0x8002 replaces the whole Fan word.
                    SetMaskValue(0xffff, 0x8002, (int)RegistersToBeWritten.Fan);
                }
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man1.Checked == true)
                {
                    // Man1: 0x8000 | 0x4 = 0x8004.
                    SetMaskValue(0xffff, 0x8004, (int)RegistersToBeWritten.Fan);
                }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man2.Checked == true)
                {
                    // Man2: 0x8000 | 0x8 = 0x8008.
                    SetMaskValue(0xffff, 0x8008, (int)RegistersToBeWritten.Fan);
                }
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man3.Checked == true)
                {
                    // Man3: 0x8000 | 0x10 = 0x8010.
                    SetMaskValue(0xffff, 0x8010, (int)RegistersToBeWritten.Fan);
                }
            }
        }

        //------------------------------------------------------------------------ serial port settings
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parity occupies the two low bits of SerialPortSettings (mask 0x3), and stop bits use
            // bit 0x4, so the two combo boxes never overwrite each other.
            if (allowwrite == true)
            {
                // The choice is taken from the displayed text, so any text other than the three
                // listed strings writes nothing.
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(0x3, 0x0, (int)RegistersToBeWritten.SerialPortSettings);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(0x3, 0x1, (int)RegistersToBeWritten.SerialPortSettings);
                }
                // Odd gives 0x2 in the two-bit field and Even gives 0x1. The fourth combination,
                // 0x3, is never produced here.
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(0x3, 0x2, (int)RegistersToBeWritten.SerialPortSettings);
                }
            }
        }

        /// <summary>
        /// Stop bits share SerialPortSettings with parity but only touch bit 0x4: "One" clears it
        /// and "Two" sets it. Any other text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(0x4, 0x0, (int)RegistersToBeWritten.SerialPortSettings);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(0x4, 0x4, (int)RegistersToBeWritten.SerialPortSettings);
                }
            }
        }

        //------------------------------------------------------------------------- controller settings
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x1 of ControllerSettings is inverted with respect to this radio button: Hotel
            // writes 0 and the other presence mode writes 1. The handler also switches which of
            // the two group boxes is usable.
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    // The group-box switching happens inside the allowwrite check, so while writes
                    // are blocked the enabled state of groupBox9 and groupBox10 is not updated by
                    // this handler.
                    SetMaskValue(0x1, 0x0, (int)RegistersToBeWritten.ControllerSettings);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    // Reached when Hotel loses its check, which is how selecting the paired radio
                    // button is handled without its own handler here.
                    SetMaskValue(0x1, 0x1, (int)RegistersToBeWritten.ControllerSettings);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Absolute temperature correction sets bit 0x2 of ControllerSettings, and the paired radio
        /// button's selection (Hotel's check being lost) clears it.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue(0x2, 0x2, (int)RegistersToBeWritten.ControllerSettings);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, (int)RegistersToBeWritten.ControllerSettings);
                }
            }
        }

        /// <summary>
        /// Bit 0x4 of ControllerSettings follows this radio button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true)
                {
                    SetMaskValue(0x4, 0x4, (int)RegistersToBeWritten.ControllerSettings);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, (int)RegistersToBeWritten.ControllerSettings);
                }
            }
        }

        /// <summary>
        /// Bit 0x8 of ControllerSettings follows this radio button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true)
                {
                    SetMaskValue(0x8, 0x8, (int)RegistersToBeWritten.ControllerSettings);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, (int)RegistersToBeWritten.ControllerSettings);
                }
            }
        }

        /// <summary>
        /// Bit 0x40 of ControllerSettings. Bits 0x10 and 0x20 of this register are not touched in
        /// this file.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue(0x40, 0x40, (int)RegistersToBeWritten.ControllerSettings);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, (int)RegistersToBeWritten.ControllerSettings);
                }
            }
        }

        /// <summary>
        /// Bit 0x80 of ControllerSettings is set for NO and cleared when the other polarity is
        /// chosen.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
                {
                    SetMaskValue(0x80, 0x80, (int)RegistersToBeWritten.ControllerSettings);
                }
                else
                {
                    SetMaskValue(0x80, 0x0, (int)RegistersToBeWritten.ControllerSettings);
                }
            }
        }

        /// <summary>
        /// The HighLoWByte register is shared by four flags here: 0x1 auto reset fan, 0x2 slave,
        /// 0x4 DI2 alarm and 0x8 reset temperature correction.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
                {
                    SetMaskValue(0x1, 0x1, (int)RegistersToBeWritten.HighLoWByte);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, (int)RegistersToBeWritten.HighLoWByte);
                }
            }
        }

        /// <summary>
        /// Enabling slave mode also resets and locks the number-of-slaves box. Disabling it unlocks
        /// the box but does not restore its text.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked == true)
                {
                    // The mask 0xFF02 covers bit 0x2 and the whole high byte, and the value 0x2
                    // has a zero high byte, so that byte is written as 0 together with setting the
                    // flag. For example, register 0x0501 would become 0x0003.
                    SetMaskValue(0xFF02, 0x2, (int)RegistersToBeWritten.HighLoWByte);
                    // The text box is kept in step with the zeroed high byte. The assignment is to
                    // Text directly, so no Enter/Leave validation of that box takes part in it.
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Only bit 0x2 is cleared. The high byte written as 0 when the flag was set
                    // stays as it is.
                    SetMaskValue(0x2, 0x0, (int)RegistersToBeWritten.HighLoWByte);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// ControllerSettings2 holds three independent display flags: 0x1 here, 0x2 for outdoor
        /// temperature and 0x4 for time.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue(0x1, 0x1, (int)RegistersToBeWritten.ControllerSettings2);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, (int)RegistersToBeWritten.ControllerSettings2);
                }
            }
        }

        /// <summary>
        /// Bit 0x2 of ControllerSettings2.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(0x2, 0x2, (int)RegistersToBeWritten.ControllerSettings2);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, (int)RegistersToBeWritten.ControllerSettings2);
                }
            }
        }

        /// <summary>
        /// Bit 0x4 of ControllerSettings2.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(0x4, 0x4, (int)RegistersToBeWritten.ControllerSettings2);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, (int)RegistersToBeWritten.ControllerSettings2);
                }
            }
        }

        /// <summary>
        /// Bit 0x4 of HighLoWByte.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true)
                {
                    SetMaskValue(0x4, 0x4, (int)RegistersToBeWritten.HighLoWByte);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, (int)RegistersToBeWritten.HighLoWByte);
                }
            }
        }

        /// <summary>
        /// Bit 0x8 of HighLoWByte.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(0x8, 0x8, (int)RegistersToBeWritten.HighLoWByte);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, (int)RegistersToBeWritten.HighLoWByte);
                }
            }
        }

        /// <summary>
        /// QuickEditMode is a code in the low byte rather than a set of flags: None 0, Presence 1,
        /// Fan 2. The mask 0xFF replaces the whole byte.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked == true)
                {
                    // As with the fan radio buttons, only the newly checked button writes, so the
                    // code written is the one for the selected button.
                    SetMaskValue(0xFF, 0x0, (int)RegistersToBeWritten.QuickEditMode);
                }
            }
        }

        /// <summary>
        /// Writes code 1 into the low byte of QuickEditMode.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked == true)
                {
                    SetMaskValue(0xFF, 0x1, (int)RegistersToBeWritten.QuickEditMode);
                }
            }
        }

        /// <summary>
        /// Writes code 2 into the low byte of QuickEditMode.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked == true)
                {
                    SetMaskValue(0xFF, 0x2, (int)RegistersToBeWritten.QuickEditMode);
                }
            }
        }

        //---------------------------------------------------- Show Time --------------------------------------------


        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            // lastvalue is a single field shared by every numeric box in this file. It holds a
            // box's text from the moment that box gets focus, and it is what the box is restored
            // to on bad input.
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Validation runs only for the Return key. Other keys fall through with no write and no
        /// message.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        //semafor lock
                        Monitor.Enter(this);

                        // The value is stored in tenths and rounded by Convert.ToInt64, which uses
                        // round-half-to-even. For example "12.3" gives 123 (0x7B) and "1.25" gives
                        // 12.5, which becomes 12. The limit 25.5 gives 255, the largest value a
                        // byte holds.
                        ushort writevalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        // Only the low byte of HighLoWByte2 is written.
                        SetMaskValue(0xff, writevalue, (int)RegistersToBeWritten.HighLoWByte2);

                        // After a successful Return, lastvalue becomes the new text, so a later
                        // bad entry reverts to it rather than to the value seen on Enter.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        //semafor unlock
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number, for example -1 or 30, writes nothing. The text
                        // goes back to lastvalue after the user closes the message.
                        String text = "Only number (0 -> 25.5)";
                        String caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);

                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Parse failures land here and get the same message and revert as an out-of-range
                // number.
                String text = "Only number (0 -> 25.5)";
                String caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return logic with no key check and no comparison to lastvalue. A value
        /// already committed with Return is written a second time when the box loses focus, and bad
        /// text is reverted on the way out.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The range 0 to 25.5 gives 0 to 255 tenths, matching the one-byte mask used
                // below.
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    //semafor lock
                    Monitor.Enter(this);

                    // The same rounding as in KeyDown: 7.45 times 10 gives a double near 74.5, and
                    // Convert.ToInt64 rounds it to the nearest integer.
                    ushort writevalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(0xff, writevalue, (int)RegistersToBeWritten.HighLoWByte2);

                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    //semafor unlock
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 25.5)";
                    String caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    // Restoring lastvalue relies on Enter having stored this box's text. Otherwise
                    // the text from whichever box last set the shared field would be put in.
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // A parse failure during Leave reverts the text in the same way.
                String text = "Only number (0 -> 25.5)";
                String caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        //---------------------------------------- Long push time -------------------------------------
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            // Stores this box's text in the shared lastvalue field for reverting.
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// The long push time goes in the low byte of HighLoWByte3, and the super long push time
        /// goes in the high byte of the same register.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        //semafor lock
                        Monitor.Enter(this);

                        // Tenths of the entered value, 0 to 255. For example "2.5" gives 25
                        // (0x19).
                        ushort writevalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        // The mask 0xff limits the write to the low byte, leaving the super long
                        // push time in the high byte unchanged.
                        SetMaskValue(0xff, writevalue, (int)RegistersToBeWritten.HighLoWByte3);

                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        //semafor unlock
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input writes nothing and the text is restored from
                        // lastvalue.
                        String text = "Only number (0 -> 25,5)";
                        String caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);

                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 25,5)";
                String caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss with the same checks, scaling and low-byte write as the Return path
        /// above.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0 to 25.5 range, so the scaled value fits the low byte.
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                {
                    //semafor lock
                    Monitor.Enter(this);

                    ushort writevalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue(0xff, writevalue, (int)RegistersToBeWritten.HighLoWByte3);

                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    //semafor unlock
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 25,5)";
                    String caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 25,5)";
                String caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }


        //---------------------------------------- Super long push time -------------------------



        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // Stores this box's text in the shared lastvalue field for reverting.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Same validation as the long push time, but the result is placed in the high byte of
        /// HighLoWByte3.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {
                        //semafor lock
                        Monitor.Enter(this);

                        // The tenths value is shifted left 8 bits into the high byte, for example
                        // "3.0" gives 30, which becomes 30 << 8 = 0x1E00. The upper limit 25.5
                        // gives 0xFF00, which still fits in a ushort.
                        ushort writevalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10)) << 8);
                        // The mask 0xff00 keeps the long push time in the low byte untouched.
                        SetMaskValue(0xff00, writevalue, (int)RegistersToBeWritten.HighLoWByte3);

                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        //semafor unlock
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String text = "Only number (0 -> 25,5)";
                        String caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);

                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 25,5)";
                String caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss path for the same high-byte write.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {
                    //semafor lock
                    Monitor.Enter(this);

                    // The same shift as in KeyDown. For example "0.1" gives 1, which becomes
                    // 0x0100.
                    ushort writevalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10)) << 8);
                    SetMaskValue(0xff00, writevalue, (int)RegistersToBeWritten.HighLoWByte3);

                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    //semafor unlock
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 25,5)";
                    String caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 25,5)";
                String caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        //----------------------------------------------- P band--------------------------------------
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            // Stores this box's text in the shared lastvalue field for reverting.
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// The P band fills a whole 16-bit word of HighByte3 in tenths.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limit 6553.5 is the largest value whose tenths, 65535, fit in 16 bits.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                    {
                        //semafor lock
                        Monitor.Enter(this);

                        // Rounded tenths as a long, for example "120.5" gives 1205 (0x04B5). No
                        // ushort cast is applied, and the range check above keeps the result at or
                        // below 0xFFFF.
                        long writevalue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                        // The mask 0xffff replaces the whole word.
                        SetMaskValue(0xffff, writevalue, (int)RegistersToBeWritten.HighByte3);

                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        //semafor unlock
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String text = "Only number (0 -> 6553,5)";
                        String caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);

                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // The parse-failure message gives the raw 16-bit range rather than the range in
                // tenths shown by the out-of-range message.
                String text = "Only number (0 -> 65535)";
                String caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss path for the P band, with the same range, scaling and full-word write.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                {
                    //semafor lock
                    Monitor.Enter(this);

                    // Tenths of the entered value: 6553.5 gives 65535 (0xFFFF) and 0 gives 0.
                    long writevalue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                    SetMaskValue(0xffff, writevalue, (int)RegistersToBeWritten.HighByte3);

                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    //semafor unlock
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 6553,5)";
                    String caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 65535)";
                String caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        //-------------------------------------------------- I const ------------------------
        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            // Stores this box's text in the shared lastvalue field for reverting.
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A fractional entry passes the range check and is rounded below.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        //semafor lock
                        Monitor.Enter(this);

                        // There is no factor of 10 here. "100.5" rounds half to even to 100 and
                        // "100.6" gives 101.
                        long writevalue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xffff, writevalue, (int)RegistersToBeWritten.HighByte4);

                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        //semafor unlock
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String text = "Only number (0 -> 65535)";
                        String caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);

                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 65535)";
                String caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    //semafor lock
                    Monitor.Enter(this);

                    // The same rounding as in KeyDown, with no scaling.
                    long writevalue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xffff, writevalue, (int)RegistersToBeWritten.HighByte4);

                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    //semafor unlock
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 65535)";
                    String caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 65535)";
                String caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        //------------------------------------------------------------ Time sched step ---------------------
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            // Stores this box's text in the shared lastvalue field for reverting.
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// The time schedule step is a whole number placed in the high byte of TimeSchedBias,
        /// leaving the low byte to other writers.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 255 is one byte. Fractions are allowed and rounded, so
                    // "254.6" becomes 255.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        //semafor lock
                        Monitor.Enter(this);

                        // The value is rounded and then shifted into the high byte, for example
                        // 200 gives 0xC8, which becomes 0xC800. The cast to ushort happens after
                        // the shift, and 255 << 8 = 0xFF00 still fits.
                        ushort writevalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // The mask 0xff00 keeps the low byte of TimeSchedBias as it is.
                        SetMaskValue(0xff00, (UInt16)writevalue, (int)RegistersToBeWritten.TimeSchedBias);

                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        //semafor unlock
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String text = "Only number (0 -> 255)";
                        String caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);

                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 255)";
                String caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss path with the same checks and high-byte write.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    //semafor lock
                    Monitor.Enter(this);

                    // The same shift as in KeyDown: 1 gives 0x0100.
                    ushort writevalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xff00, (UInt16)writevalue, (int)RegistersToBeWritten.TimeSchedBias);

                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    //semafor unlock
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 255)";
                    String caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);

                    // The text is restored from the shared lastvalue field, which holds this box's
                    // text from Enter or from its last successful write.
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String text = "Only number (0 -> 255)";
                String caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);

                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        #endregion


    }
}
