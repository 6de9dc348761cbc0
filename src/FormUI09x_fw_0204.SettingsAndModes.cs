/*
 * Event handlers on the settings and modes tabs turn what the user types, picks or ticks into
 * integer values and pass each to SetMaskValue with a bit mask and a target word. Text and combo
 * boxes that take numbers share one pattern: Enter saves the current text in the shared lastvalue
 * field, then Return in KeyDown (and, for most boxes, losing focus in Leave) parses the text,
 * range-checks it, scales it and writes it. Text that cannot be parsed or is out of range shows a
 * message box and restores lastvalue. Where two values share one target word, one goes in the low
 * byte (mask 0xff) and the other is shifted left by 8 into the high byte (mask 0xff00). Combo
 * boxes and check boxes write a single bit or index per change, most of them only while allowwrite
 * is true.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class FormUI09x_fw_0204 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves the text as it stood when focus arrived, so KeyDown and Leave can put it back if
        /// the new text is rejected. lastvalue is one field shared by every box in this file, so it
        /// holds the right text only for the box that most recently received focus.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_ShowTime.Text;
        }
        /// <summary>
        /// Acts only on the Return key; any other key is left to normal typing, and the typed text
        /// is checked only when Return is pressed or focus leaves.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    if (((Convert.ToDouble(this.Tb_Settings_ShowTime.Text) <= 25) ^ Convert.ToDouble(this.Tb_Settings_ShowTime.Text) < 0) == true)
                    {
                        // Holds the form's monitor while the shared shortvalue is computed and
                        // handed on, so other code that locks on the form waits until Exit.
                        System.Threading.Monitor.Enter(this);
                        // Stores tenths of the entered unit. Convert.ToUInt16 rounds to the
                        // nearest whole number, with halves going to the even neighbour. For
                        // example, 2.5 gives 25, 25 gives 250 (which still fits in one byte), and
                        // 0.04 gives 0.4, which rounds to 0.
                        shortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_Settings_ShowTime.Text) * 10);
                        // Mask 0xff keeps the write to the low byte of the showtime word, where
                        // the unshifted value of at most 250 fits.
                        SetMaskValue(0xff, shortvalue, showtime);
                        // Records the accepted text, so a later rejection in this box falls back
                        // to this value rather than to the text from when focus arrived.
                        lastvalue = this.Tb_Settings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25)";
                        string caption = "Only number (0 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Puts back the last accepted text, so an out-of-range entry is never left
                        // on screen.
                        this.Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the KeyDown check when focus leaves. After Return has already written a value,
        /// leaving the box calls SetMaskValue a second time with the same number.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same inclusive 0 to 25 check as in KeyDown: below zero, above 25 and non-numeric
                // text all end up in the message path.
                if (((Convert.ToDouble(this.Tb_Settings_ShowTime.Text) <= 25) ^ Convert.ToDouble(this.Tb_Settings_ShowTime.Text) < 0) == true)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling to tenths as on Return, for example 7.3 becomes 73.
                    shortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_Settings_ShowTime.Text) * 10);
                    SetMaskValue(0xff, shortvalue, showtime);
                    lastvalue = this.Tb_Settings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25)";
                    string caption = "Only number (0 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current text for the Return and Leave handlers below, overwriting the value
        /// left by any other box.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }
        /// <summary>
        /// Only Return triggers validation. The value goes to the high byte of editreturntime, so
        /// it shares that word with whatever occupies its low byte.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Here the second test is <= 0, so zero itself is rejected: for 0 both sides
                    // are true and the XOR gives false. The accepted range is above 0 up to 25,
                    // for example 0.01 gives true XOR false, which is true.
                    if (((Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 25) ^ Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 0) == true)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scales to tenths, rounds to a whole number, then shifts into the high
                        // byte. For example, 1.5 gives 15, then 15 << 8 = 3840 (0x0F00); 25 gives
                        // 250 << 8 = 64000, which still fits a ushort; 0.01 gives 0.1, which
                        // rounds to 0.
                        shortvalue = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) * 10) << 8));
                        // Mask 0xff00 limits the write to the high byte that the shift above
                        // filled.
                        SetMaskValue(0xff00, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message text shows the accepted range with a comma as the decimal
                        // separator.
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Catches parse and overflow failures from the Convert calls and reverts the box
                // to its last accepted text.
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same exclusive-zero check when focus leaves, so a value typed without pressing
        /// Return is still validated and written.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 25) ^ Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 0) == true)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same conversion as on Return, for example 10 gives 100 << 8 = 25600
                    // (0x6400).
                    shortvalue = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) * 10) << 8));
                    SetMaskValue(0xff00, shortvalue, editreturntime);
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the text for the fallback used by the handlers below.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }
        /// <summary>
        /// Same shape as the show-time handler, but with zero excluded and an Int64 rounding step
        /// before the ushort conversion.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Accepts values above 0 up to 25. For 0, true XOR true gives false; for 26,
                    // false XOR false gives false.
                    if (((Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 25) ^ Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 0) == true)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds tenths to the nearest whole number, with halves
                        // going to even, before narrowing. For example, 3.25 gives 32.5, which
                        // rounds to 32; 0.05 gives 0.5, which rounds to 0.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) * 10));
                        // Low byte of longpushtime; at most 250 after scaling, so the unshifted
                        // value fits under mask 0xff.
                        SetMaskValue(0xff, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave validation for the long-push box, identical to its Return path.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 25) ^ Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 0) == true)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) * 10));
                    SetMaskValue(0xff, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text for the delay box's fallback.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Settings_DelayTime.Text;
        }
        /// <summary>
        /// The delay is taken in whole units, without the tenths scaling used by the time boxes,
        /// and goes to the high byte of word 0x15.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Uses & with >= 0, so both ends are inclusive: the range is 0 to 255. For
                    // 255.4 the first test is false, so it is rejected; for -0.2 the second is
                    // false, so it is rejected.
                    if (((Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255) & Convert.ToDouble(this.Tb_Settings_DelayTime.Text) >= 0) == true)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Rounds to a whole number, then shifts into the high byte. For example,
                        // 7.6 gives 8, then 8 << 8 = 2048 (0x0800); 255 gives 65280 (0xFF00), the
                        // largest value that fits.
                        shortvalue = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_DelayTime.Text)) << 8));
                        // The target here is the literal 0x15, not a named field; the mask keeps
                        // the low byte of that word unchanged by this value.
                        SetMaskValue(0xff00, shortvalue, 0x15);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Shown when the parsed number falls outside 0 to 255.
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave repeats the 0 to 255 check and write, so leaving after Return writes the same
        /// value again.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255) & Convert.ToDouble(this.Tb_Settings_DelayTime.Text) >= 0) == true)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_DelayTime.Text)) << 8));
                    SetMaskValue(0xff00, shortvalue, 0x15);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Each InstantEdit radio button writes its own index, from 0 for Temp to 11 for Remote4,
        /// into the low byte of instantedit. The handler does not read Checked, so it runs and
        /// writes on both checking and unchecking.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Mask 255 equals 0xff, the low byte, so index values 0 to 11 fit without a shift.
                SetMaskValue(255, 0, instantedit);
            }
        }
        /// <summary>
        /// Index 1 of the instantedit sequence.
        /// </summary>
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 1, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 2, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 3, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 4, instantedit);
            }
        }
        /// <summary>
        /// Index 5; the remaining buttons continue the count with 6 for HeatingCurve and 7 to 11
        /// for Remote0 to Remote4.
        /// </summary>
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 5, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 6, instantedit);
            }
        }
        /// <summary>
        /// The five Remote buttons take consecutive indexes 7 to 11 in the same low byte.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 7, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 8, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 9, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 10, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(255, 11, instantedit);
            }
        }
        /// <summary>
        /// Toggles only bit 1 (mask 0x2) of settings, leaving its other bits to their own controls.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Checked sets the bit by passing the mask value itself; unchecked passes 0 under
                // the same mask, which clears it.
                if (Chb_Settings_MBReceive_PerPartes.Checked == true)
                {
                    SetMaskValue(0x2, 0x2, settings);
                }
                else
                {
                    SetMaskValue(0x2, 0, settings);
                }
            }
        }
        /// <summary>
        /// Saves the combo box text for the fallback in KeyDown and SelectedIndexChanged.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }
        /// <summary>
        /// Stores the timeout in steps of 5 in the low byte of mbtimeout. This path does not take
        /// the form's monitor.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Same XOR pattern as the show-time box: it accepts 0 to 180 inclusive, and -5
                    // gives true XOR true, which is false.
                    if (((Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0) == true)
                    {
                        Int64 tempvalue = 0;
                        // Convert.ToInt64 on the string accepts only integer text, so "12.5"
                        // passes the double check above and then throws here, landing in the
                        // catch. Integer division rounds down: 12 gives 2, and 180 gives 36.
                        tempvalue = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        // At most 36 after the division, so the cast to ushort never truncates.
                        shortvalue = (ushort)tempvalue;
                        SetMaskValue(0xff, shortvalue, mbtimeout);
                        // Rewrites the box with the value that was actually stored: typing 12
                        // leaves "10" on screen.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString((tempvalue * 5));
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the last text that Enter saved for this box.
                        this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Covers non-numeric text as well as integer-parse failures on decimal input.
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving this box does nothing, so typed text takes effect only on Return or through a
        /// list selection.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Picking an entry from the list applies the same check and divide-by-5 storage as Return,
        /// but only while allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (((Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0) == true)
                    {
                        Int64 tempvalue;
                        // For example, picking 60 gives 12; the text is then rewritten as "60".
                        tempvalue = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (ushort)tempvalue;
                        SetMaskValue(0xff, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString((tempvalue * 5));
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Saves the text for this box's fallback; it uses the same shared lastvalue as every other
        /// box.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Settings_MBReceive_AnswerDelay.Text;
        }
        /// <summary>
        /// The answer delay shares the mbtimeout word with the timeout: the delay goes in the high
        /// byte and the timeout in the low byte.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    if (((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0) == true)
                    {
                        Int64 tempvalue;
                        // Divides by 5, rounding down, then shifts into the high byte. For
                        // example, 37 gives 7, then 7 << 8 = 1792 (0x0700); 180 gives 36 << 8 =
                        // 9216.
                        tempvalue = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = (ushort)tempvalue;
                        // Mask 0xff00 keeps the timeout stored in the low byte unchanged.
                        SetMaskValue(0xff00, shortvalue, mbtimeout);
                        // Undoes the shift to show the stored step count times 5. For 1792: 1792 *
                        // 5 = 8960, and 8960 >> 8 = 35, so "35" replaces the typed "37".
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((tempvalue * 5) >> 8);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// Unlike the timeout box, this one also validates and writes when focus leaves.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Inclusive range 0 to 180; decimal text passes this test but fails the integer
                // parse below.
                if (((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0) == true)
                {
                    Int64 tempvalue;
                    tempvalue = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                    shortvalue = (ushort)tempvalue;
                    SetMaskValue(0xff00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((tempvalue * 5) >> 8);
                }
                else
                {
                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// A list selection writes the delay with the same high-byte encoding, only while
        /// allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0) == true)
                    {
                        Int64 tempvalue;
                        // For example, picking 100 gives 20 << 8 = 5120.
                        tempvalue = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = (ushort)tempvalue;
                        SetMaskValue(0xff00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((tempvalue * 5) >> 8);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Each mode combo box sets or clears one bit of allowedoperationmodes: 0x0001 Temp, 0x0002
        /// Humidity, 0x0004 DayTemp, 0x0008 NightTemp, 0x0010 OutsideTemp, 0x0020 DHWTemp, 0x0080
        /// HeatingCurve, 0x0100 presence, and 0x0800 to 0x8000 for Remote0 to Remote4.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // The text is compared exactly and is case-sensitive. Any text other than
                // "Disabled" or "Enabled" writes nothing.
                if (Cb_Modes_Temp.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Temp.Text == "Enabled")
                {
                    SetMaskValue(0x0001, 0x0001, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Humidity.Text == "Enabled")
                {
                    SetMaskValue(0x0002, 0x0002, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0004, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_DayTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0004, 0x0004, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0008, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_NightTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0008, 0x0008, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0010, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0010, 0x0010, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0020, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0020, 0x0020, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// HeatingCurve uses bit 0x0080; this file writes nothing to bit 0x0040 of
        /// allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    SetMaskValue(0x0080, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    SetMaskValue(0x0080, 0x0080, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// The Remote boxes use the top five bits of the word, from 0x0800 for Remote0 up to 0x8000
        /// for Remote4.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                {
                    SetMaskValue(0x0800, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote0.Text == "Enabled")
                {
                    SetMaskValue(0x0800, 0x0800, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                {
                    SetMaskValue(0x1000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote1.Text == "Enabled")
                {
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                {
                    SetMaskValue(0x2000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote2.Text == "Enabled")
                {
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                {
                    SetMaskValue(0x4000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote3.Text == "Enabled")
                {
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                {
                    SetMaskValue(0x8000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote4.Text == "Enabled")
                {
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// TPG and Time write to the literal target 0x40 rather than to allowedoperationmodes; TPG
        /// uses bit 0x0100 and Time uses bit 0x0200 of that word.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                {
                    SetMaskValue(0x0100, 0x0000, 0x40);
                }
                if (Cb_Modes_TPG.Text == "Enabled")
                {
                    SetMaskValue(0x0100, 0x0100, 0x40);
                }
            }
        }
        /// <summary>
        /// Bit 0x0200 of target 0x40; the "Disabled" and "Enabled" handling matches the other mode
        /// boxes.
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                {
                    SetMaskValue(0x0200, 0x0000, 0x40);
                }
                if (Cb_Modes_Time.Text == "Enabled")
                {
                    SetMaskValue(0x0200, 0x0200, 0x40);
                }
            }
        }
        /// <summary>
        /// Sets bit 0x0100 of allowedoperationmodes. This handler has no allowwrite check, so it
        /// writes whenever its text changes to either word.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CbModesPresencemode.Text == "Disabled")
            {
                SetMaskValue(0x0100, 0x0000, allowedoperationmodes);
            }
            if (CbModesPresencemode.Text == "Enabled")
            {
                SetMaskValue(0x0100, 0x0100, allowedoperationmodes);
            }
        }
        /// <summary>
        /// Clears all six presence radio buttons on screen, then writes 0 to the low byte of
        /// setpresencemode.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, System.EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            SetMaskValue(0xFF, 0x00, setpresencemode);
        }
        /// <summary>
        /// Passes the presencemodeeditmask target, whose bits the check boxes below stage through
        /// SetMaskValue, to SetValuetoeeprom.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(object sender, System.EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
        /// <summary>
        /// Comfort uses bit 0 (value 1) of presencemodeeditmask. The matching radio button can be
        /// used only while this bit is ticked.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked == true)
            {
                SetMaskValue(1, 1, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(1, 0, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;
            }
        }
        /// <summary>
        /// Standby uses bit 1 (value 2) of presencemodeeditmask; unticking clears that bit and
        /// disables the Standby radio button.
        /// </summary>
        private void ChbModesPresenceStandby_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked == true)
            {
                SetMaskValue(2, 2, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(2, 0, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }
    }
}
