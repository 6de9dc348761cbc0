/*
 * Maps the controller-settings controls onto bit fields. Each checkbox, radio button, combo box
 * and text box handler turns its control's state into three arguments for SetMaskValue: a mask, a
 * value inside that mask and a numeric index. The check, radio and combo handlers write only while
 * the shared allowwrite flag is true; the numeric text-box handlers are gated by a range check
 * instead. Text boxes follow an Enter, then KeyDown or Leave, sequence: Enter saves the current
 * text in the shared lastvalue field, Return or loss of focus validates, scales and writes it, and
 * invalid input shows a message and restores lastvalue. Several controls share one index but write
 * disjoint bits of it, for example the two push times in the low and high bytes of 43.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
namespace Caldelio
{
    partial class Form_id_0509_fw_0113
    {
        /// <summary>
        /// Sets or clears bit value 2 of index 44. While allowwrite is false nothing is written and
        /// only the checkbox state changes. The edit-mode handlers that follow repeat this with
        /// their own bit of 44, so each one names only its own bit in the mask.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked == true)
                {
                    // Mask and value are equal to set the bit; the else branch passes 0 under the
                    // same mask to clear it.
                    SetMaskValue(2, 2, 44);
                }
                else
                {
                    SetMaskValue(2, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit value 4 of index 44, same set/clear pattern.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked == true)
                {
                    SetMaskValue(4, 4, 44);
                }
                else
                {
                    SetMaskValue(4, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit value 8 of index 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked == true)
                {
                    SetMaskValue(8, 8, 44);
                }
                else
                {
                    SetMaskValue(8, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit value 16 of index 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
                {
                    SetMaskValue(16, 16, 44);
                }
                else
                {
                    SetMaskValue(16, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit value 32 of index 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked == true)
                {
                    SetMaskValue(32, 32, 44);
                }
                else
                {
                    SetMaskValue(32, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit value 64 of index 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true)
                {
                    SetMaskValue(64, 64, 44);
                }
                else
                {
                    SetMaskValue(64, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit value 128 of index 44. TimeProgram below uses 1024, while PresenceMode and FanMode
        /// hold 256 and 512, so the bit order does not follow the order of the handlers.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked == true)
                {
                    SetMaskValue(128, 128, 44);
                }
                else
                {
                    SetMaskValue(128, 0, 44);
                }
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked == true)
                {
                    SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked == true)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }
        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_FanMode.Checked == true)
                {
                    SetMaskValue(512, 512, 44);
                }
                else
                {
                    SetMaskValue(512, 0, 44);
                }
            }
        }

        /// <summary>
        /// Allowed fan modes use index 46 with one bit each: Auto 1, Off 2, Man1 4, Man2 8, Man3
        /// 16. These are the same bit values that the fan-mode-set radios below add to 32768.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue(1, 1, 46);
                }
                else
                {
                    SetMaskValue(1, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Off.Checked == true)
                {
                    SetMaskValue(2, 2, 46);
                }
                else
                {
                    SetMaskValue(2, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man1.Checked == true)
                {
                    SetMaskValue(4, 4, 46);
                }
                else
                {
                    SetMaskValue(4, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man2.Checked == true)
                {
                    SetMaskValue(8, 8, 46);
                }
                else
                {
                    SetMaskValue(8, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man3.Checked == true)
                {
                    SetMaskValue(16, 16, 46);
                }
                else
                {
                    SetMaskValue(16, 0, 46);
                }
            }
        }

        /// <summary>
        /// Only the checked case writes. A radio button raises CheckedChanged both for the one
        /// being unchecked and the one being checked, so one selection produces exactly one write.
        /// The mask covers all 16 bits, and the value is 32768 plus the Auto bit 1, giving 32769,
        /// for index 23.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Auto.Checked == true)
                {
                    SetMaskValue(65535, 32769, 23);
                }
            }
        }

        /// <summary>
        /// 32770 is 32768 + 2, the same bit value Off has in index 46.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Off.Checked == true)
                {
                    SetMaskValue(65535, 32770, 23);
                }
            }
        }

        /// <summary>
        /// 32772 is 32768 + 4, Man1's bit in index 46.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man1.Checked == true)
                {
                    SetMaskValue(65535, 32772, 23);
                }
            }
        }

        /// <summary>
        /// 32776 is 32768 + 8, Man2's bit.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man2.Checked == true)
                {
                    SetMaskValue(65535, 32776, 23);
                }
            }
        }

        /// <summary>
        /// 32784 is 32768 + 16, Man3's bit.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man3.Checked == true)
                {
                    SetMaskValue(65535, 32784, 23);
                }
            }
        }

        /// <summary>
        /// Parity takes the low two bits (mask 3) of index 4: None 0, Even 1, Odd 2. The match is
        /// on the displayed text, so any other item text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None") { SetMaskValue(3, 0, 4); }
                if (Cb_SerialPortSettings_Parity.Text == "Even") { SetMaskValue(3, 1, 4); }
                if (Cb_SerialPortSettings_Parity.Text == "Odd") { SetMaskValue(3, 2, 4); }
            }
        }

        /// <summary>
        /// Stop bits use bit value 4 of the same index 4, which lies outside the parity mask 3, so
        /// the two combo boxes never name each other's bits. One clears the bit and Two sets it.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One") { SetMaskValue(4, 0, 4); }
                if (Cb_SerialPortSettings_StopBits.Text == "Two") { SetMaskValue(4, 4, 4); }
            }
        }

        /// <summary>
        /// The sense is inverted: Hotel checked clears bit 1 of index 25, and unchecked (the
        /// sibling radio selected) sets it. Group boxes 9 and 10 are enabled alternately in the
        /// same step, but only inside the allowwrite guard, so while allowwrite is false their
        /// enabled states are left as they were.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue(1, 0, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(1, 1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 2 of index 25. Because the else branch also writes, selecting the sibling radio
        /// clears the bit through this handler's unchecked event.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue(2, 2, 25);
                }
                else
                {
                    SetMaskValue(2, 0, 25);
                }
            }
        }

        /// <summary>
        /// Index 25 holds one flag per handler: 1 presence mode, 2 temperature correction, 4 stop
        /// fan when heating, 8 stop fan when cooling, 64 valve exercise, 128 valve polarity.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true)
                {
                    SetMaskValue(4, 4, 25);
                }
                else
                {
                    SetMaskValue(4, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true)
                {
                    SetMaskValue(8, 8, 25);
                }
                else
                {
                    SetMaskValue(8, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 64 of index 25; bits 16 and 32 are not written by any handler here.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue(64, 64, 25);
                }
                else
                {
                    SetMaskValue(64, 0, 25);
                }
            }
        }

        /// <summary>
        /// The NO radio checked sets bit 128 of index 25, and the sibling choice clears it.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
                {
                    SetMaskValue(128, 128, 25);
                }
                else
                {
                    SetMaskValue(128, 0, 25);
                }
            }
        }

        /// <summary>
        /// Index 28 flags written here: 1 auto reset fan, 2 slave, 4 DI2 alarm, 8 reset temperature
        /// correction.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
                {
                    SetMaskValue(1, 1, 28);
                }
                else
                {
                    SetMaskValue(1, 0, 28);
                }
            }
        }

        /// <summary>
        /// Enabling uses mask 65282 (0xFF02) with value 2, so bit 2 is set and the whole high byte
        /// is written as 0. Disabling uses mask 2 alone, so only that bit is cleared and the high
        /// byte is not named.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked == true)
                {
                    SetMaskValue(65282, 2, 28);
                    // The text box is reset to "0" and locked, mirroring the zeroed high byte
                    // written just above. The else branch unlocks it but keeps its text.
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(2, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The show-mode checkboxes share index 40 as independent bits: Temp 1, OutTemp 2, Time 4.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue(1, 1, 40);
                }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(2, 2, 40);
                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(4, 4, 40);
                }
                else
                {
                    SetMaskValue(4, 0, 40);
                }
            }
        }

        /// <summary>
        /// DI2 alarm owns bit 4 of index 28, next to auto reset fan (1) and slave (2).
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true)
                {
                    SetMaskValue(4, 4, 28);
                }
                else
                {
                    SetMaskValue(4, 0, 28);
                }
            }
        }

        /// <summary>
        /// Bit 8 of index 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(8, 8, 28);
                }
                else
                {
                    SetMaskValue(8, 0, 28);
                }
            }
        }

        /// <summary>
        /// Quick-edit mode is a single value in the low byte (mask 255) of index 42 rather than one
        /// bit per option: None 0, Presence 1, Fan 2. Only the checked radio writes, so each choice
        /// produces one write.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked == true)
                {
                    SetMaskValue(255, 0, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked == true)
                {
                    SetMaskValue(255, 1, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked == true)
                {
                    SetMaskValue(255, 2, 42);
                }
            }
        }

        /// <summary>
        /// Saves the text when the box gains focus, so KeyDown and Leave can restore it after
        /// invalid input. lastvalue is one field shared by all text boxes in this file, so it
        /// always holds the text of whichever box was entered last.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The upper limit 25.5 keeps the scaled value within one byte: 25.5 × 10 =
                    // 255.
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // Serialises the write with any other code that locks on this form
                        // instance.
                        Monitor.Enter(this);
                        // Stored in tenths: "2.5" becomes 25. Convert.ToInt64 rounds to the
                        // nearest integer, so "2.54" gives 25.4, which becomes 25, and "2.56"
                        // gives 26.
                        UInt16 ShowTime = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        SetMaskValue(255, ShowTime, 41);

                        // An accepted value becomes the new restore point, so a later invalid
                        // entry in the same box reverts to it rather than to the text at focus.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var resultt = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                        // Restores the saved text; the rejected input is never passed to
                        // SetMaskValue.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Repeats the KeyDown validation and write on loss of focus, without the Return check. A
        /// value typed without pressing Return is still written here. A value confirmed with Return
        /// and then left is written twice with the same result.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 ShowTime = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(255, ShowTime, 41);

                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var resultt = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Long push time is stored in tenths in the low byte (mask 255) of index 43. The super
        /// long push time shares that index in the high byte.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // For example, "1.5" becomes 15, written under mask 255.
                        UInt16 LongPushTime = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        SetMaskValue(255, LongPushTime, 43);

                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var resultt = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Loss-of-focus version of the long push time write, with the same range and scaling.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 LongPushTime = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue(255, LongPushTime, 43);

                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var resultt = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }

        }

        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Super long push time is computed in tenths like the long push time, then shifted into
        /// the high byte.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // For example, "1.2" becomes 12, and 12 << 8 = 3072. Mask 65280 (0xFF00)
                        // covers only the high byte of index 43, leaving the low byte to the long
                        // push time. The maximum, 25.5, gives 255 << 8 = 65280, which still fits
                        // the UInt16 cast.
                        UInt16 SuperLongPushTime = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        SetMaskValue(65280, SuperLongPushTime, 43);

                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var resultt = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Loss-of-focus version, identical to KeyDown apart from the Return check.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 SuperLongPushTime = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(65280, SuperLongPushTime, 43);

                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var resultt = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }

        }

        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// P band fills all 16 bits of index 26 in tenths; 6553.5 × 10 = 65535 is the top of the
        /// range.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // For example, "12.3" becomes 123: 12.3 × 10 in double lands a hair above
                        // 123, and Convert.ToInt64 rounds to nearest. The value is kept as Int64,
                        // and the range check already bounds it to 0..65535.
                        Int64 PBand = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10));
                        SetMaskValue(65535, PBand, 26);

                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var resultt = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Loss-of-focus version of the P band write.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                {
                    Monitor.Enter(this);
                    Int64 PBand = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10));
                    SetMaskValue(65535, PBand, 26);

                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var resultt = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }

        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // There is no scaling, but fractional input is still accepted and rounded:
                        // "100.6" becomes 101. Convert.ToInt64 rounds halves to even, so "2.5"
                        // becomes 2 and "3.5" becomes 4.
                        Int64 IconstValue = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                        SetMaskValue(65535, IconstValue, 27);

                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var resultt = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }

        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    Int64 IconstValue = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                    SetMaskValue(65535, IconstValue, 27);

                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var resultt = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// The time schedule step is a whole number 0..255 written into the high byte of index 38
        /// under mask 65280.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // "15" becomes 15 << 8 = 3840. Fractional input is rounded before the
                        // shift, so "15.5" becomes 16, and 16 << 8 = 4096.
                        UInt16 TimeSched = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        SetMaskValue(65280, TimeSched, 38);

                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers such as 300 reach this branch and restore the text
                        // saved on Enter.
                        var resultt = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var resultt = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
    }
}
