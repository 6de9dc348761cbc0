/*
 * Passes edits made in the controller settings controls to SetMaskValue as a mask, a value that
 * lies inside that mask, and a number. The check box, radio button and combo box handlers run only
 * while allowwrite is true, and they send fixed constants chosen from the control's state. The
 * text box handlers parse the typed number, check its range, scale or shift it, and place it in
 * the low or high byte of a 16-bit word. Each text box has three handlers: an Enter handler saves
 * its text in the shared lastvalue field, and the KeyDown and Leave handlers put that text back
 * when they reject input. Related settings use the same number with different masks, so several
 * controls supply separate bits of one word.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime;
using System.Threading;
using System.Globalization;
using System.Security.Principal;

namespace Caldelio
{
    public partial class Form_id_F04F_fw_0106 : System.Windows.Forms.Form
    {
        // Fan mode Man2 allowed clicked
        void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            // Every check box, radio button and combo box handler in this file is gated on
            // allowwrite. While it is false, the control changes only on screen and SetMaskValue
            // is not called.
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    // Bit 3 (0x08) of 46 follows this box: it is set when the box is checked and
                    // cleared when it is not. The Man3 box uses bit 4 of the same number, so the
                    // two boxes never overlap.
                    SetMaskValue(0x08, 0x08, 46);
                }
                else
                {
                    SetMaskValue(0x08, 0x00, 46);
                }
            }
        } // void Chb_FanMode_Allowed_Man2_CheckedChanged

        // Fan mode Man3 allowed clicked
        void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    // 0x10 is bit 4, one above the Man2 bit, so toggling this box leaves the Man2
                    // bit in 46 as it was.
                    SetMaskValue(0x10, 0x10, 46);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 46);
                }
            }
        } // void Chb_FanMode_Allowed_Man3_CheckedChanged

        // Fan mode auto clicked
        void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Only the radio that becomes checked sends a value. The unchecked event of the
                // previously selected radio falls through this test, so one selection gives one
                // call.
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    // The full mask 0xFFFF covers all of 23. The value is bit 15 (0x8000) plus one
                    // mode bit, here bit 0, which gives 0x8001. Off, Man1, Man2 and Man3 use bits
                    // 1 to 4, so each selection leaves exactly one mode bit beside bit 15.
                    SetMaskValue(0xFFFF, 0x8001, 23);
                }
            }
        } // void Rb_FanMode_Set_Auto_CheckedChanged

        // Fan mode off clicked
        void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    // Same layout as Auto with the mode bit moved to bit 1: 0x8000 | 0x0002 =
                    // 0x8002.
                    SetMaskValue(0xFFFF, 0x8002, 23);
                }
            }
        } // void Rb_FanMode_Set_Off_CheckedChanged

        // Fan mode Man1 clicked
        void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    // Bit 2 for Man1 gives 0x8000 | 0x0004 = 0x8004. Because the whole word is
                    // covered by the mask, the previous mode bit is not carried over.
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
            }
        } // void Rb_FanMode_Set_Man1_CheckedChanged

        // Fan mode Man2 clicked
        void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    // Bit 3 for Man2 gives 0x8008. This is the same bit position as the Man2 flag
                    // in 46, but the two numbers are handled by separate handlers.
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
            }
        } // void Rb_FanMode_Set_Man2_CheckedChanged

        // Fan mode Man3 clicked
        void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    // Bit 4 for Man3 gives 0x8010, the highest of the five mode values.
                    SetMaskValue(0xFFFF, 0x8010, 23);
                }
            }
        } // void Rb_FanMode_Set_Man3_CheckedChanged

        // Serial port settings: check settings changed event
        void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The choice is matched by its display text, and only these three strings send a
                // value; any other text leaves 4 untouched. Mask 0x3 covers bits 0 and 1, which
                // receive 0 for None, 1 for Even and 2 for Odd. The pattern 3 is never sent.
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(0x00000003, 0x00000000, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(0x00000003, 0x00000001, 4);
                }
                // The three tests are separate ifs, but the strings differ, so at most one branch
                // runs per change.
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(0x00000003, 0x00000002, 4);
                }
            }
        } // void Cb_SerialPortSettings_Parity_SelectedIndexChanged

        // Serial port settings: check settings changed event
        void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Stop bits use bit 2 (mask 0x4) of the same number 4 as parity, so the two combo
                // boxes supply disjoint bits. One clears the bit and Two sets it, and any other
                // text sends nothing.
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(0x00000004, 0x00000000, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(0x00000004, 0x00000004, 4);
                }
            }
        } // void Cb_SerialPortSettings_StopBits_SelectedIndexChanged

        // SC-PAC configuration: change control mode
        void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            // The group box toggling sits inside the allowwrite test. Changes made while
            // allowwrite is false therefore leave groupBox9 and groupBox10 as they were.
            if (allowwrite)
            {
                // This handler acts on both the checked and the unchecked state. The Hotel state
                // clears bit 0 of 25, and the other state sets it.
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x0001, 0x0000, 25);
                    // groupBox9 and groupBox10 are switched opposite to each other, so only one of
                    // the two groups is editable at a time, in step with bit 0.
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        } // void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged

        // SC-PAC configuration: change temperature correction mode
        void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 1 (0x0002) of 25 is set when Absolute is checked and cleared otherwise.
                // Because the handler responds to both states, this one handler keeps bit 1 in
                // step whichever way the radio changes.
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 25);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 25);
                }
            }
        } // void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged

        // SC-PAC configuration: change Valve maintenance
        void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    // Bit 6 (0x0040) of 25. Bits 2 to 5 of 25 are not touched by any handler in
                    // this file.
                    SetMaskValue(0x0040, 0x0040, 25);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 25);
                }
            }
        } // void Rb_ControllerSettings_ValveExercise_On_CheckedChanged

        // SC-PAC configuration: change Valve type
        void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    // Bit 7 (0x0080) of 25 is set for NO and cleared otherwise. Bits 0, 1 and 6
                    // stay as their own handlers last set them.
                    SetMaskValue(0x0080, 0x0080, 25);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 25);
                }
            }
        } // void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged

        // SC-PAC configuration: change auto fan reset
        void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    // Bit 0 of 28. The other handlers on 28 use bits 1 to 4, so each setting keeps
                    // its own bit.
                    SetMaskValue(0x0001, 0x0001, 28);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 28);
                }
            }
        } // void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged

        // SC-PAC configuration: change slave mode
        void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // The value 0x0002 under mask 0xFF02 does two things: it puts 1 in bit 1 and 0
                    // in all of bits 8 to 15. This matches the count of 0 put into the text box
                    // just below.
                    SetMaskValue(0xFF02, 0x0002, 28);
                    // Writing "0" and disabling the box keeps the screen consistent with the zero
                    // high byte sent above. No count can be typed while this mode is on.
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Only bit 1 is covered here, so bits 8 to 15 are not sent. Nothing here
                    // restores a count; the re-enabled box keeps whatever text it has.
                    SetMaskValue(0x0002, 0x0000, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        } // void Rb_ControllerSettings_Slave_Enable_CheckedChanged

        // SC-PAC configuration: change show mode: TEMP
        void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    // The show mode flags in 40 come from independent check boxes, one bit each:
                    // Temp bit 0, OutTemp bit 1, Time bit 2, TempCorr bit 3. Any combination can
                    // be sent, from none (0x0) to all four (0xF).
                    SetMaskValue(0x0001, 0x0001, 40);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 40);
                }
            }
        } // void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged

        // SC-PAC configuration: change show mode: Out Temp
        void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    // Bit 1 (0x0002) of 40. The Temp, Time and TempCorr bits are outside the mask.
                    SetMaskValue(0x0002, 0x0002, 40);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 40);
                }
            }
        } // void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged

        // SC-PAC configuration: change show mode: Time
        void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    // Bit 2 (0x0004) of 40. For example, with only Temp and Time checked, the four
                    // bits read 0x5.
                    SetMaskValue(0x0004, 0x0004, 40);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 40);
                }
            }
        } // void Chb_ControllerSettings_ShowMode_Time_CheckedChanged

        // SC-PAC configuration: change show mode: TEMP Correction
        void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    // Bit 3 (0x0008) of 40, the highest show mode bit used in this file.
                    SetMaskValue(0x0008, 0x0008, 40);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 40);
                }
            }
        } // void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged

        // SC-PAC configuration: change di2 alarm function
        void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    // Bit 2 (0x0004) of 28, between the slave bit and the reset temperature
                    // correction bit.
                    SetMaskValue(0x0004, 0x0004, 28);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 28);
                }
            }
        } // void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged

        // SC-PAC configuration: change reset temp correction
        void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    // Bit 3 (0x0008) of 28, set when reset temperature correction is enabled and
                    // cleared otherwise.
                    SetMaskValue(0x0008, 0x0008, 28);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 28);
                }
            }
        } // void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged

        // SC-PAC configuration: change regulation type
        void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    // Bit 4 (0x0010) of 28, set when OnOff is checked and cleared when the radio
                    // is unchecked.
                    SetMaskValue(0x0010, 0x0010, 28);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 28);
                }
            }
        } // void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged

        // SC-PAC configuration: change quick edit mode
        void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The whole low byte of 42 (mask 0x00FF) receives a code: 0 for None, 1 for
                // Presence, 2 for Fan mode. The high byte is outside the mask. Text that matches
                // none of the three strings sends nothing.
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    SetMaskValue(0x00FF, 0x0000, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0x00FF, 0x0001, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0x00FF, 0x0002, 42);
                }
            }
        } // void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged

        // SC-PAC configuration: enter on show time
        void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every text box in this file, and each Enter handler
            // overwrites it. A later rejection therefore restores the text this box had when it
            // got focus, or its last accepted text.
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        } // void Tb_ControllerSettings_ShowTime_Enter

        // SC-PAC configuration: change show time (enter)
        void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                // Only Return triggers a check and a send. Other keys pass through untouched, so
                // typing is not interrupted.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.50 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // The conversion, the send and the lastvalue update all run while holding
                        // the lock on the form object.
                        Monitor.Enter(this);
                        // Multiplying by 10 keeps one decimal: 12.3 becomes 123, and 25.5 becomes
                        // 255, the largest value that fits the 0x00FF mask. Convert.ToInt64 rounds
                        // to the nearest integer, so 12.34 gives 123.
                        ushort szam = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        SetMaskValue(0x00FF, szam, 41);
                        // Storing the accepted text makes it the restore point for later rejected
                        // input in this box.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input is refused, nothing is sent, and the box returns to
                        // lastvalue.
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25.5)", "Show time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception mess)
            {
                // Format and overflow failures from the conversions end here with the same message
                // and restore as the range check.
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25.5)", "Show time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }// void Tb_ControllerSettings_ShowTime_KeyDown

        // SC-PAC configuration: change show time (varibale leave)
        void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box runs the same check, scaling and send as pressing Return,
                // without the key test. An edit is therefore sent even if Return was never
                // pressed, and after a Return the same value is sent again on leaving.
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.50 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // Same tenths scaling: 0.5 becomes 5 in the low byte of 41. Edit return time
                    // uses the high byte of the same number.
                    ushort szam = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(0x00FF, szam, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25.5)", "Show time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception mess)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25.5)", "Show time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        } // void Tb_ControllerSettings_ShowTime_Leave

        // SC-PAC configuration: enter on long push time
        void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            // Saves this box's text as its restore point in the single lastvalue field that the
            // other boxes also use.
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        } // void Tb_ControllerSettings_LongPushTime_Enter

        // SC-PAC configuration: change long push time (enter)
        void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same 0 to 25.5 range and tenths scaling as show time, but the value goes to
                    // the low byte of 43.
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.50 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Example: 1.5 gives 15 (0x0F) in bits 0 to 7. The high byte of 43 holds
                        // super long push time and lies outside the 0x00FF mask.
                        ushort szam = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        SetMaskValue(0x00FF, szam, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception mess)
            {
                // A parse failure restores the text saved on entry, the same as an out-of-range
                // value.
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }// void Tb_ControllerSettings_LongPushTime_KeyDown

        // SC-PAC configuration: change long push time (varibale leave)
        void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the Return path without the key test, so focus changes also send
                // the value.
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.50 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort szam = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    // The low byte of 43 only; super long push time in the high byte is outside
                    // this mask.
                    SetMaskValue(0x00FF, szam, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception mess)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        } // void Tb_ControllerSettings_LongPushTime_Leave

        // SC-PAC configuration: enter on super long push time
        void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // Restore point for this box, kept in the shared lastvalue field.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        } // void Tb_ControllerSettings_SuperLongPushTime_Enter

        // SC-PAC configuration: change super long push time (enter)
        void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same range as long push time, but the scaled value is placed in the high
                    // byte of 43.
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.50 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The scaled value is shifted left by 8 before the cast. For example, 2.5
                        // gives 25, and 25 << 8 = 6400 (0x1900), which lies inside mask 0xFF00.
                        // The maximum 25.5 gives 255 << 8 = 0xFF00, which still fits a ushort.
                        ushort szam = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // The 0xFF00 mask keeps the long push time in the low byte of 43 out of
                        // this call.
                        SetMaskValue(0xFF00, szam, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception mess)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }// void Tb_ControllerSettings_SuperLongPushTime_KeyDown

        // SC-PAC configuration: change super long push time (varibale leave)
        void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.50 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // Same shift into the high byte as the Return path: 0.1 gives 1 << 8 = 256
                    // (0x0100).
                    ushort szam = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, szam, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception mess)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        } // void Tb_ControllerSettings_SuperLongPushTime_Leave

        // SC-PAC configuration: enter on p band
        void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            // Restore point for the P band box, kept in the shared lastvalue field.
            lastvalue = Tb_ControllerSettings_PBand.Text;
        } // void Tb_ControllerSettings_PBand_Enter

        // SC-PAC configuration: change p band (enter)
        void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Commas are replaced with dots and the text is parsed with the invariant
                    // culture, so "12,5" and "12.5" both read as 12.5 on any system. A text with
                    // both separators, such as "1,234.5", becomes "1.234.5", which fails to parse
                    // and lands in the catch.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.50 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0)
                    {
                        Monitor.Enter(this);
                        // Tenths again: the upper limit 6553.5 becomes 65535, the largest value
                        // under the full 0xFFFF mask of 26. The result stays an Int64 and is not
                        // cast to ushort.
                        Int64 szam = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10);
                        SetMaskValue(0xFFFF, szam, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception mess)
            {
                // A parse failure shows a message and restores the text saved on entry, as the
                // range check does.
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }// void Tb_ControllerSettings_PBand_KeyDown

        // SC-PAC configuration: change p band (varibale leave)
        void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave applies the same comma handling, range and scaling as the Return path.
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.50 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0)
                {
                    Monitor.Enter(this);
                    // Example: 21.7 gives 217, sent as the whole of 26.
                    Int64 szam = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10);
                    SetMaskValue(0xFFFF, szam, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception mess)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        } // void Tb_ControllerSettings_PBand_Leave

        // SC-PAC configuration: enter on i const
        void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        } // void Tb_ControllerSettings_Iconst_Enter

        // SC-PAC configuration: change i const (enter)
        void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds fractional input to the nearest integer, and
                        // halves go to the even neighbour: 10.4 gives 10, 10.5 gives 10, 11.5
                        // gives 12. 65535.4 passes the check and rounds to 65535.
                        Int64 szam = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                        SetMaskValue(0xFFFF, szam, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception mess)
            {
                // Unparsable or empty text is rejected here and the text saved on entry is put
                // back.
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }// void Tb_ControllerSettings_Iconst_KeyDown

        // SC-PAC configuration: change i const (varibale leave)
        void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // The same rounding and full-word send as the Return path.
                    Int64 szam = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                    SetMaskValue(0xFFFF, szam, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception mess)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        } // void Tb_ControllerSettings_Iconst_Leave

        // SC-PAC configuration: enter on Tb_ControllerSettings_TimeSchedStep
        void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            // Restore point for the time schedule step box, kept in the shared lastvalue field.
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        } // void Tb_ControllerSettings_TimeSchedStep_Enter

        // SC-PAC configuration: change Tb_ControllerSettings_TimeSchedStep (enter)
        void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The range is 0 to 255, one whole byte, with no scaling.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value moves into the high byte of 38: 10 becomes 10 << 8 = 2560
                        // (0x0A00). The low byte of 38 is outside the 0xFF00 mask and is not sent
                        // by any handler in this file.
                        ushort szam = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                        SetMaskValue(0xFF00, szam, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception mess)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }// void Tb_ControllerSettings_TimeSchedStep_KeyDown

        // SC-PAC configuration: change Tb_ControllerSettings_TimeSchedStep (varibale leave)
        void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // The same shift into the high byte of 38 when focus leaves the box.
                    ushort szam = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                    SetMaskValue(0xFF00, szam, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception mess)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        } // void Tb_ControllerSettings_TimeSchedStep_Leave

        // SC-PAC configuration: enter on Tb_ControllerSettings_EditReturnTime
        void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            // Restore point for the edit return time box, kept in the shared lastvalue field.
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        } // void Tb_ControllerSettings_EditReturnTime_Enter

        // SC-PAC configuration: change Tb_ControllerSettings_EditReturnTime (enter)
        void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Edit return time takes 0 to 255 and goes into the high byte of 41, the same
                    // number whose low byte holds show time. The masks 0xFF00 and 0x00FF do not
                    // overlap.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Example: 30 gives 30 << 8 = 7680 (0x1E00). The maximum 255 gives 0xFF00.
                        ushort szam = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                        SetMaskValue(0xFF00, szam, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception mess)
            {
                // Parse failures put back the text saved by the Enter handler, as the range check
                // does.
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }// void Tb_ControllerSettings_EditReturnTime_KeyDown
    }
} // namespace
