/*
 * Turns edits on a WinForms settings page into masked 16-bit updates, each made through
 * SetMaskValue with a mask, a value already shifted into that mask's position, and a target (a
 * field such as quckeditmodenumber or mbtimeout, or a bare number). Radio-button, check-box and
 * combo-box handlers write fixed bit patterns, and they do so only while allowwrite is true.
 * Numeric text fields follow an Enter-then-commit pattern: Enter saves the current text in the
 * shared lastvalue field. Pressing Enter or leaving the field then parses, range-checks, scales
 * and shifts the number into a byte, and writes it through the shared shortvalue field. Invalid
 * input shows a message box and puts lastvalue back. Some targets carry two settings, one per
 * byte; mbtimeout, for example, gets the receive timeout in its low byte and the answer delay in
 * its high byte.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : Form
    {
        
        /// <summary>
        /// Writes 0x04 into the high byte of quckeditmodenumber; the 0xFF00 mask leaves the low
        /// byte to other settings. CheckedChanged fires both when the button is set and when it is
        /// cleared, and Checked is not read here, so either change writes this button's value.
        /// </summary>
        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0400, quckeditmodenumber);
            }

        }

        /// <summary>
        /// Same high-byte slot as the other quick-edit radio buttons, with 0x05 for this choice.
        /// </summary>
        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0500, quckeditmodenumber);
            }


        }

        /// <summary>
        /// Selects value 0x06 for the quick-edit high byte, passing it through the shared
        /// shortvalue field rather than as a literal.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = 0x0600;
                // Result equals SetMaskValue(0xFF00, 0x0600, quckeditmodenumber); shortvalue keeps
                // 0x0600 afterwards until another handler overwrites it.
                SetMaskValue(0xFF00, shortvalue, quckeditmodenumber);
            }

        }

        /// <summary>
        /// Parity takes two bits of serialportsettings under mask 0x11: 0x00 for None, 0x01 for
        /// Even and 0x10 for Odd.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The text must match an item exactly; any other text matches none of the three
                // tests and nothing is written.
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(0x11, 0x00, serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(0x11, 0x01, serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(0x11, 0x10, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 0x02 of serialportsettings, clear for One and set for Two, so they do
        /// not overlap the parity bits 0x11.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(0x02, 0x00, serialportsettings);
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(0x02, 0x02, serialportsettings);
                }
            }
        }


        /// <summary>
        /// lastvalue is one field shared by every numeric box, so it only holds the text of the box
        /// most recently entered or committed; the error paths restore from it.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_ShowTime.Text;
        }

        /// <summary>
        /// Only the Enter key commits; other keys fall through untouched, and the Leave handler
        /// below repeats the same commit when focus moves away.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))
                    {
                        // The lock on the form is held while the shared shortvalue is set and
                        // passed to SetMaskValue, and while lastvalue is updated.
                        Monitor.Enter(this);
                        // Stored in tenths: 2.5 becomes 25 and 25 becomes 250, which still fits
                        // the low byte. Convert.ToInt64 rounds to nearest with ties to even, so
                        // 2.56 gives 25.6 and then 26.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10));
                        SetMaskValue(0x00ff, shortvalue, showtime);
                        // Recording the accepted text makes a later failed edit revert to this
                        // value rather than to the text from when focus arrived.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25)";
                        string caption = "Only number (0 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter, or last committed, so the box never
                        // keeps a rejected value.
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures (FormatException, OverflowException) give the same message as an
                // out-of-range number.
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the field applies the same check and write as the Enter key, so tabbing away
        /// commits too. Leaving right after an Enter commit writes the same value a second time.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10));
                    SetMaskValue(0x00ff, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25)";
                    string caption = "Only number (0 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text to restore if the edit is rejected.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }

        /// <summary>
        /// Edit return time goes into the high byte of editreturntime, in tenths, unlike show time,
        /// which uses the low byte.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
           
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The second test is <= 0, so 0 is rejected here: for 0, true ^ true is false;
                    // for 0.5, true ^ false is true; anything above 25 fails.
                    if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Scaled by ten and moved to the high byte: 1.5 gives 15, then 15 << 8 =
                        // 0x0F00; 25 gives 250 << 8 = 0xFA00. An input of 0.01 passes the check,
                        // but 0.1 rounds to 0, so 0 is stored.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10)<<8);
                        SetMaskValue(0xff00, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the previous text after an out-of-range number.
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Non-numeric text ends here and gets the same message and revert as an
                // out-of-range value.
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same range, scaling and high-byte placement as the
        /// KeyDown handler.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
        {

            try
            {
                if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // Same tenths-and-shift encoding as on Enter: 3 gives 30 << 8 = 0x1E00 under
                    // mask 0xFF00.
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10)<<8);
                    SetMaskValue(0xff00, shortvalue, editreturntime);
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
       
        }

        /// <summary>
        /// Saves the text to restore if the edit is rejected.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }

        /// <summary>
        /// Long push time is stored in tenths in the low byte of longpushtime, with the range 0
        /// (exclusive) to 25.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // 0 and negative values fail because both sides are then true; for 25, true ^
                    // false passes.
                    if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // 0.8 gives 8; 12.35 gives 123.5, which rounds to the even 124, assuming
                        // the product is exactly 123.5 in floating point.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                        SetMaskValue(0x00ff, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Same commit on focus loss as for Enter, including the revert to lastvalue on failure.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // Only the low byte changes under mask 0x00ff, so the high byte of
                    // longpushtime keeps whatever other code put there.
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                    SetMaskValue(0x00ff, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text to restore if the edit is rejected.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }

        /// <summary>
        /// Delay time is a whole number 0 to 255, not tenths, and goes into the high byte of target
        /// 21.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Here the range test uses & with >= 0, so both ends are inclusive: 0 and 255
                    // pass, while -1 and 256 fail. The non-short-circuit & evaluates both parses.
                    if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & (Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Rounded to a whole number, then shifted: 100 gives 0x6400; 12.7 gives 13
                        // << 8 = 0x0D00; 12.5 rounds to the even 12.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text))<<8);
                        // The target is the literal 21 instead of a named field; the mask 0xff00
                        // keeps its low byte unchanged.
                        SetMaskValue(0xff00, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same 0 to 255 check, rounding and high-byte placement.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & (Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // 255 << 8 = 0xFF00 is the largest value and still fits the ushort cast.
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text))<<8);
                    SetMaskValue(0xff00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// The instant-edit radio buttons each write one index into the low byte of instantedit:
        /// 0x00 for this one up to 0x0b for Remote4. Because Checked is not read, a button being
        /// cleared also writes its own index.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x00, instantedit);
            }
        }

        /// <summary>
        /// Index 0x01 in the low byte of instantedit.
        /// </summary>
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x01, instantedit);
            }
        }

        /// <summary>
        /// Index 0x02.
        /// </summary>
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x02, instantedit);
            }
        }

        /// <summary>
        /// Index 0x03.
        /// </summary>
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x03, instantedit);
            }
        }

        /// <summary>
        /// Index 0x04.
        /// </summary>
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x04, instantedit);
            }
        }

        /// <summary>
        /// Index 0x05.
        /// </summary>
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x05, instantedit);
            }
        }

        /// <summary>
        /// Index 0x06.
        /// </summary>
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x06, instantedit);
            }
        }

        /// <summary>
        /// The five remote buttons continue the sequence at 0x07 through 0x0b.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x07, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x08, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x09, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Remote3 is 0x0a, written as hex like the neighbouring values.
                SetMaskValue(0x00FF, 0x0a, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Remote4 is 0x0b, the largest index written into instantedit here.
                SetMaskValue(0x00FF, 0x0b, instantedit);
            }
        }


        /// <summary>
        /// Check box state maps directly to bit 0x02 of settings: set when checked, cleared when
        /// unchecked; other bits stay as they are.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_MBReceive_PerPartes.Checked)
                {
                    SetMaskValue(0x02, 0x02, settings);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, settings);
                }
            }
        }

        /// <summary>
        /// Saves the text to restore if the edit is rejected.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }

        /// <summary>
        /// Typed timeout is applied on Enter; this path does not check allowwrite, unlike the
        /// selection handler below.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The range is 0 to 180 inclusive, using the same XOR form as show time: for
                    // 180, true ^ false passes; for -5, true ^ true fails.
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        // Convert.ToInt64 parses the text as an integer, so text such as 12.5
                        // passes the double check but throws here and reaches the catch. Integer
                        // division stores multiples of 5: 47 gives 9, and 180 gives 36.
                        Int64 comparevalue = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (ushort)(comparevalue);
                        SetMaskValue(0x00ff, shortvalue, mbtimeout);
                        // Rewrites the box with the value actually stored: 47 typed becomes 45 (9
                        // * 5).
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(comparevalue*5);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }

        /// <summary>
        /// Empty, so leaving the timeout box writes nothing; typed text takes effect only through
        /// Enter or a selection change.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {            
            
        }

        /// <summary>
        /// Picking a list item applies the same range check, division by 5 and rewrite as pressing
        /// Enter, but only while allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        Int64 comparevalue = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (ushort)(comparevalue);
                        SetMaskValue(0x00ff, shortvalue, mbtimeout);
                        // 60 selected gives 12 stored and the text rewritten to "60"; values that
                        // are multiples of 5 come back unchanged.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(comparevalue * 5);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    
                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }

        }

        /// <summary>
        /// Saves the text to restore if the edit is rejected.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }

        /// <summary>
        /// Answer delay shares the mbtimeout target with the receive timeout: it is stored in steps
        /// of 5 in the high byte, while the timeout uses the low byte.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        // Integer parse then truncating division: 47 gives 9. Decimal text throws
                        // and reaches the catch.
                        Int64 comparevalue = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                        // Moves the step count into the high byte: 9 << 8 = 0x0900; the top value
                        // 180 gives 36 << 8 = 0x2400.
                        comparevalue = comparevalue << 8;                        
                        shortvalue = (ushort)(comparevalue);
                        SetMaskValue(0xff00, shortvalue, mbtimeout);
                        // Turns the shifted value back into the displayed delay: 0x0900 * 5 =
                        // 11520, and 11520 >> 8 = 45. The low eight bits are zero, so the shift
                        // back is exact.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(((comparevalue*5) >> 8));
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Unlike the timeout box, leaving the answer-delay box does commit, with the same rounding
        /// down to a multiple of 5.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                {
                    Int64 comparevalue = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                    comparevalue = comparevalue << 8;
                    shortvalue = (ushort)(comparevalue);
                    SetMaskValue(0xff00, shortvalue, mbtimeout);
                    // Shows the stored delay, for example 180 typed gives 36 steps and the text
                    // "180" again.
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(((comparevalue * 5) >> 8));
                }
                else
                {
                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// A list selection writes the answer delay only while allowwrite is true; the code is
        /// otherwise the same as the Enter key path.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        Int64 comparevalue = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                        comparevalue = comparevalue << 8;
                        shortvalue = (ushort)(comparevalue);
                        // Mask 0xff00 keeps the receive timeout in the low byte of mbtimeout
                        // intact.
                        SetMaskValue(0xff00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(((comparevalue * 5) >> 8));
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (Exception)
                {

                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }

        }


        /// <summary>
        /// Each mode combo box sets or clears one bit of allowedoperationmodes from the exact texts
        /// "Disabled" and "Enabled"; any other text writes nothing. This one uses bit 0x01.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Temp.Text == "Disabled")
                {
                    SetMaskValue(0x01, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Temp.Text == "Enabled")
                {
                    SetMaskValue(0x01, 0x01, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                {
                    SetMaskValue(0x02, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Humidity.Text == "Enabled")
                {
                    SetMaskValue(0x02, 0x02, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x04.
        /// </summary>
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                {
                    SetMaskValue(0x04, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_DayTemp.Text == "Enabled")
                {
                    SetMaskValue(0x04, 0x04, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x08.
        /// </summary>
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                {
                    SetMaskValue(0x08, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_NightTemp.Text == "Enabled")
                {
                    SetMaskValue(0x08, 0x08, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x10.
        /// </summary>
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    SetMaskValue(0x10, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    SetMaskValue(0x10, 0x10, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x20.
        /// </summary>
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    SetMaskValue(0x20, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    SetMaskValue(0x20, 0x20, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// This mode uses bit 0x80; no handler here writes 0x40.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    SetMaskValue(0x80, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    SetMaskValue(0x80, 0x80, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// The remote modes occupy the top of the high byte, one bit each: 0x0800 for Remote0 up to
        /// 0x8000 for Remote4.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                {
                    SetMaskValue(0x0800, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote0.Text == "Enabled")
                {
                    SetMaskValue(0x0800, 0x0800, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x1000.
        /// </summary>
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                {
                    SetMaskValue(0x1000, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote1.Text == "Enabled")
                {
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x2000.
        /// </summary>
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                {
                    SetMaskValue(0x2000, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote2.Text == "Enabled")
                {
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x4000.
        /// </summary>
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                {
                    SetMaskValue(0x4000, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote3.Text == "Enabled")
                {
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x8000, the highest bit of the 16-bit word.
        /// </summary>
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                {
                    SetMaskValue(0x8000, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote4.Text == "Enabled")
                {
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// This mode writes bit 0x0100 of the literal target 64, not of allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                {
                    SetMaskValue(0x0100, 0x00, 64);
                }
                if (Cb_Modes_TPG.Text == "Enabled")
                {
                    SetMaskValue(0x0100, 0x0100, 64);
                }
            }
        }

        /// <summary>
        /// Bit 0x0200 of target 64, next to the bit used by the previous handler; a mask that
        /// writes one bit leaves the other untouched.
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                {
                    SetMaskValue(0x0200, 0x00, 64);
                }
                if (Cb_Modes_Time.Text == "Enabled")
                {
                    SetMaskValue(0x0200, 0x0200, 64);
                }
            }
        }

    }
}
