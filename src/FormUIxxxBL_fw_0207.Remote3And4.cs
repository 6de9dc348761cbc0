/*
 * Sends operator entries for remote channels 3 and 4 to the device. Each entry box's Enter handler
 * copies its text into the shared lastvalue field. Its KeyDown handler, on Return, and its Leave
 * handler then parse the text, check its range, scale it and write it through SetValue or
 * SetMaskValue while holding a lock on the form. Remote values and limits are sent as hundredths.
 * The two step boxes pack hundredths into the high or the low byte under a mask. The two
 * decimal-place counts for channel 3 are combined into one number written to decplaces6, and the
 * count shown also sets the value box's MaxLength. Rejected or unparseable text brings up a
 * warning box, and most boxes then put back lastvalue.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0207 : Form
    {
        /// <summary>
        /// Pressing Return validates and writes the entry; Leave does the same again when focus
        /// moves away, so an entry confirmed with Return and then left is sent twice.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every other key is ignored here, so typing alone sends nothing; only Return or
                // leaving the box starts a write.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts a value only if it is greater than -200.0 and at most
                    // 199.99. Anything at or below -200 makes both sides true, and anything above
                    // 199.99 makes both false.
                    if ((Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Value.Text) <= -200.0))
                    {
                        // The form is locked while the device write and the lastvalue update
                        // happen together.
                        Monitor.Enter(this);
                        // The value is sent as hundredths, for example 21.5 becomes 2150 and
                        // -12.34 becomes -1234. Math.Round rounds halves to even by default.
                        long value = (long) Math.Round(Convert.ToDouble(Tb_Rem3_Value.Text) * 100.0);
                        // The device gets the rounded hundredths, while lastvalue keeps the text
                        // exactly as typed, so a later restore puts back the typed spelling, for
                        // example "21.50" rather than a reformatted number.
                        SetValue(value, remote3);
                        // Only a successful write moves the restore point to the new text.
                        lastvalue = Tb_Rem3_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The dialog is modal, so the restore on the next line happens only after
                        // the operator presses OK.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                        // Puts back the text saved on entry or after the last successful write.
                        Tb_Rem3_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception raised in the try block comes here, whether it is a parse failure
                // or one thrown by SetValue, and it always gets the same range warning.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                // For a parse failure this puts back the saved text, for example "abc" typed over
                // "10" returns to "10".
                Tb_Rem3_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check, scaling and write as the Return path, run when the box loses focus.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            // Leave does not check for any key and runs whenever focus moves away. After a
            // rejected Return entry has been reset, it checks the restored lastvalue again and, if
            // that is in range, writes it to the device once more.
            try
            {
                // Worked cases: 150 gives true ^ false, so it is accepted. -250 gives true ^ true
                // and 250 gives false ^ false, so both are rejected. A parsed NaN fails both
                // comparisons and is rejected too.
                if ((Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = (long) Math.Round(Convert.ToDouble(Tb_Rem3_Value.Text) * 100.0);
                    // This is the same target, remote3, as the Return path, so the write on
                    // leaving repeats whatever Return has already sent.
                    SetValue(value, remote3);
                    lastvalue = Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // When focus leaves a box holding invalid text, the warning appears and the
                    // box is reset before focus settles on the next control.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                    Tb_Rem3_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // The catch handles unparseable text on leaving the same way as the Return path
                // does.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem3_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every box on the form. Each Enter handler overwrites
        /// it, so it only holds the restore text for the box that currently has focus.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            // Stores the step text as it was before editing, for the reject and catch paths of the
            // step handlers to restore.
            lastvalue = Tb_Rem3_Step.Text;
        }

        /// <summary>
        /// Accepts a channel 3 step of more than 0 and at most 2.55, and writes it through the
        /// high-byte mask. Only Return triggers this; other keys pass through.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any key other than Return just edits the text, so nothing is checked or sent
                // until Return or Leave.
                if (e.KeyCode == Keys.Return)
                {
                    // The step is accepted only when it is greater than 0 and at most 2.55. In
                    // hundredths that is 1 to 255, which fits in one byte.
                    if ((Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem3_Step.Text) <= 0.0))
                    {
                        // The lock is taken before the shared field shortvalue is written, so the
                        // shift result and the masked write happen inside the same locked section.
                        Monitor.Enter(this);
                        // The step goes into the high byte, for example 1.5 becomes 150 and then
                        // 150 << 8 = 38400 (0x9600). The result is stored in the field shortvalue
                        // rather than a local.
                        shortvalue = (ushort)((long) Math.Round(Convert.ToDouble(Tb_Rem3_Step.Text) * 100.0) << 8);
                        // The mask 65280 (0xFF00) limits the write to the high byte. Rem4's step
                        // uses the low byte with mask 255.
                        SetMaskValue(65280L, shortvalue, step3);
                        // The restore point moves only after SetMaskValue has returned. If it
                        // throws, the catch puts back the older text.
                        lastvalue = Tb_Rem3_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The warning text gives the accepted range. Zero itself is rejected
                        // because both comparisons are true at 0.
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                        Tb_Rem3_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparseable text comes here, and the step box is reset to the text saved on
                // Enter.
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the high-byte step write when focus leaves the box. It uses a local for the
        /// packed value, so shortvalue changes only on the Return path.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked cases: 0.01 is accepted and packs to 1 << 8 = 256 (0x0100). 0 and 3 are
                // both rejected.
                if ((Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem3_Step.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // Same high-byte packing as the Return path, for example 2.55 becomes 255 and
                    // then 65280.
                    ushort stepValue = (ushort)((long) Math.Round(Convert.ToDouble(Tb_Rem3_Step.Text) * 100.0) << 8);
                    // The same mask, value layout and target step3 as the Return path, so Return
                    // followed by leaving the box sends the same bytes twice.
                    SetMaskValue(65280L, stepValue, step3);
                    // This runs only once the masked write has returned, as on the Return path.
                    lastvalue = Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range step on leaving is put back to the saved text after the
                    // warning.
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                    Tb_Rem3_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the channel 3 minimum text on entry. The shown Min handlers neither read nor
        /// update lastvalue.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// For the limit boxes, an invalid entry only shows the warning. The text is left as typed,
        /// and lastvalue is neither updated nor used here.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse failures on the minimum box jump to the catch, which only warns and leaves the
            // typed text in place.
            try
            {
                // Only Return sends the minimum; other keys are ignored.
                if (e.KeyCode == Keys.Return)
                {
                    // The range test is the same as for the remote value: above -200 and at most
                    // 199.99.
                    if ((Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Min.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Hundredths, as for the remote value, for example 5 becomes 500.
                        long value = (long) Math.Round(Convert.ToDouble(Tb_Rem3_Min.Text) * 100.0);
                        // The minimum goes to its own target, minremote3, in the same hundredths
                        // format as the remote value.
                        SetValue(value, minremote3);
                        // No restore point is recorded for the limit boxes after a successful
                        // write.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The rejected text stays in the box. When focus later leaves, the Leave
                        // handler checks the same text and shows this warning again.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                    }
                }
            }
            catch (Exception)
            {
                // The catch covers both bad text and exceptions from SetValue, and it leaves the
                // box content as typed.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Writes the minimum again when focus leaves, so a Return entry followed by leaving sends
        /// it twice.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case: -50 gives true ^ false, so it is accepted and sent as -5000.
                if ((Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = (long) Math.Round(Convert.ToDouble(Tb_Rem3_Min.Text) * 100.0);
                    SetValue(value, minremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    // Only a warning is shown here; the box keeps the rejected text.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Saves the maximum text on entry, as the Min box does.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Max.Text;
        }

        /// <summary>
        /// The limit check only tests the range on its own; it does not compare Max against Min.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse failures go to the catch, which warns without changing the text.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Each limit is range-checked on its own, so a maximum below the stored
                    // minimum is still written.
                    if ((Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Max.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = (long) Math.Round(Convert.ToDouble(Tb_Rem3_Max.Text) * 100.0);
                        // The maximum goes to maxremote3 in hundredths, for example 120.5 becomes
                        // 12050.
                        SetValue(value, maxremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // As for Min, the rejected text stays in place after the warning.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Sends the maximum again when focus leaves, with the same check and scaling.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case: 199.99 gives true ^ false, so it is accepted and sent as 19999.
                if ((Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = (long) Math.Round(Convert.ToDouble(Tb_Rem3_Max.Text) * 100.0);
                    SetValue(value, maxremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    // The warning shows, and the text is not restored.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Saves the ShowPlace text on entry, for the reject and catch paths to restore.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// On Return, packs both decimal-place counts into one value and writes it to decplaces6.
        /// The ShowPlace count also sets the value box's MaxLength.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // This outer try also catches exceptions that pass through the inner try/finally, such
            // as a SetPlace parse failure or an overflow.
            try
            {
                // Other keys only edit the text; the combined write happens on Return or Leave.
                if (e.KeyCode == Keys.Return)
                {
                    // The only check is the range 0 to 2.
                    if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                    {
                        // The inner try/finally releases the lock even when a conversion or the
                        // write throws. The exception then reaches the outer catch.
                        Monitor.Enter(this);
                        // The SetPlace text is not range-checked here. For example, 200 shifted
                        // gives 51200, which is too large for Convert.ToInt16, so an
                        // OverflowException is raised and the catch handles it.
                        try
                        {
                        // Convert.ToInt64(double) rounds to the nearest integer, with halves going
                        // to even, so 1.6 becomes 2.
                        short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        // The other decimal-places box is read as well, because both counts share
                        // one register. If its text does not parse, the catch block resets this
                        // box.
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        // The SetPlace count goes in the high byte and the ShowPlace count in the
                        // low byte. For example, SetPlace 1 and ShowPlace 2 give (1 << 8) + 2 =
                        // 258 (0x0102).
                        long value = (long)Convert.ToInt16(setPlace << 8) + (long)Convert.ToInt16(showPlace);
                        // Both counts go out in one write, so changing either box re-sends the
                        // current value of the other.
                        SetValue(value, decplaces6);
                        // The restore point moves only after the combined write has returned.
                        lastvalue = Tb_Rem3_ShowPlace.Text;
                        // These are exact string comparisons. Text such as "2.0" or " 2" is
                        // written to the device but leaves MaxLength unchanged.
                        if (Tb_Rem3_ShowPlace.Text == "2")
                        {
                            // With 2 decimals the value box allows 7 characters, for example
                            // "-199.99".
                            Tb_Rem3_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem3_ShowPlace.Text == "1")
                        {
                            // With 1 decimal the value box allows 6 characters.
                            Tb_Rem3_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem3_ShowPlace.Text == "0")
                        {
                            // With no decimals the value box allows 5 characters.
                            Tb_Rem3_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        // This Exit in the finally block matches the Enter taken just before the
                        // try.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Values below 0 or above 2 are rejected here; fractions inside the range
                        // are accepted and then rounded.
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                        // After the warning, the last accepted ShowPlace text is put back.
                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparseable ShowPlace or SetPlace text ends here.
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the combined decimal-place write and the MaxLength update when focus leaves.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case: 1.6 passes the range test and is rounded to 2. -0.1 and 2.1 are
                // rejected.
                if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                {
                    // The lock is held across both conversions and the write, and the finally
                    // block releases it.
                    Monitor.Enter(this);
                    try
                    {
                    // Rounding here uses banker's rounding, so 0.5 becomes 0 and 1.5 becomes 2.
                    short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    // Worked case: SetPlace 2 and ShowPlace 0 give (2 << 8) + 0 = 512 (0x0200).
                    long value = (long)Convert.ToInt16(setPlace << 8) + (long)Convert.ToInt16(showPlace);
                    // The target is the same, decplaces6, as the Return path, so Return followed
                    // by leaving writes the same value twice.
                    SetValue(value, decplaces6);
                    lastvalue = Tb_Rem3_ShowPlace.Text;
                    // MaxLength follows only the exact strings "0", "1" and "2", as on the Return
                    // path.
                    if (Tb_Rem3_ShowPlace.Text == "2")
                    {
                        Tb_Rem3_Value.MaxLength = 7;
                    }
                    else if (Tb_Rem3_ShowPlace.Text == "1")
                    {
                        Tb_Rem3_Value.MaxLength = 6;
                    }
                    else if (Tb_Rem3_ShowPlace.Text == "0")
                    {
                        Tb_Rem3_Value.MaxLength = 5;
                    }
                    }
                    finally
                    {
                    // This is always reached, so the lock is released before any exception reaches
                    // the outer catch.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // An out-of-range ShowPlace on leaving is reset to the saved text.
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                    Tb_Rem3_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // A SetPlace parse failure also lands here and resets the ShowPlace box, not
                // SetPlace.
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the SetPlace text on entry, for the reject and catch paths to restore.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// On Return, writes the combined decimal-place value, with this box's range check applied.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // The ShowPlace text is parsed too, so bad text in that box causes a warning here and
            // a reset of the SetPlace box.
            try
            {
                // Other keys are ignored; nothing is sent until Return or Leave.
                if (e.KeyCode == Keys.Return)
                {
                    // Same combined write as the ShowPlace handlers, with the roles of the two
                    // boxes unchanged: SetPlace is always the high byte.
                    if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                    {
                        // As in the ShowPlace handlers, the lock is released in the finally block.
                        Monitor.Enter(this);
                        try
                        {
                        // ShowPlace is not range-checked in this handler, so whatever parses there
                        // is packed into the low byte.
                        short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        // Worked case: SetPlace 1 and ShowPlace 1 give (1 << 8) + 1 = 257
                        // (0x0101).
                        long value = (long)Convert.ToInt16(setPlace << 8) + (long)Convert.ToInt16(showPlace);
                        SetValue(value, decplaces6);
                        // Unlike ShowPlace, changing SetPlace does not adjust
                        // Tb_Rem3_Value.MaxLength.
                        lastvalue = Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        // This Exit in the finally block matches the Enter above.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // SetPlace values outside 0 to 2 bring up this warning.
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparseable text in either decimal-place box resets SetPlace here.
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the combined value again when focus leaves SetPlace.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // The range is the same as for ShowPlace, 0 to 2 inclusive.
                if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    // A fraction such as 0.4 is rounded to 0 and packed as 0 << 8.
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    long value = (long)Convert.ToInt16(setPlace << 8) + (long)Convert.ToInt16(showPlace);
                    // The write goes to decplaces6, the same target as the Return path.
                    SetValue(value, decplaces6);
                    // Only the SetPlace restore point is updated here.
                    lastvalue = Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    // The lock is released whatever the outcome.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // The warning shows, and then the saved SetPlace text is put back.
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                    Tb_Rem3_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the channel 4 value text on entry, for the reject and catch paths of its handlers
        /// to restore.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }

        /// <summary>
        /// Validates and writes the channel 4 remote value on Return, following the same rules as
        /// channel 3.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is the same XOR test as channel 3, above -200 and at most 199.99.
                    if ((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths, for example -12.34 becomes -1234.
                        long value = (long) Math.Round(Convert.ToDouble(Tb_Rem4_Value.Text) * 100.0);
                        // The write goes to remote4, which keeps channel 4 apart from channel 3's
                        // remote3.
                        SetValue(value, remote4);
                        // The restore point moves only once the write has returned.
                        lastvalue = Tb_Rem4_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // After the warning, the text is reset to the channel 4 value saved on
                        // entry or after the last write.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                        Tb_Rem4_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures and exceptions from SetValue both end here.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the channel 4 write when focus leaves, so Return followed by leaving sends it
        /// twice.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case: -199.99 gives true ^ false, so it is accepted and sent as -19999.
                if ((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = (long) Math.Round(Convert.ToDouble(Tb_Rem4_Value.Text) * 100.0);
                    // The target is the same, remote4, as the Return path.
                    SetValue(value, remote4);
                    lastvalue = Tb_Rem4_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range value on leaving is put back to lastvalue.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                    Tb_Rem4_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Unparseable text on leaving is restored in the same way.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the channel 4 step text on entry.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// Accepts a channel 4 step of more than 0 and at most 2.55, and writes it into the low
        /// byte.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range test is the same as for channel 3's step; 0 is rejected, and so is
                    // anything above 2.55.
                    if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem4_Step.Text) <= 0.0))
                    {
                        // The lock covers the conversion, the masked write and the restore point
                        // update.
                        Monitor.Enter(this);
                        // Rem4's step stays in the low byte with no shift, for example 1.5 becomes
                        // 150 (0x0096).
                        ushort stepValue = (ushort)Math.Round(Convert.ToDouble(Tb_Rem4_Step.Text) * 100.0);
                        // The mask 255 (0x00FF) limits the write to the low byte.
                        SetMaskValue(255L, stepValue, step4);
                        // This runs only after SetMaskValue has returned.
                        lastvalue = Tb_Rem4_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The warning shows, and the step box is then reset.
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                        Tb_Rem4_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparseable step text is reset to the saved value.
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the low-byte step write when focus leaves.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case: 2.55 is accepted and sent as 255 (0x00FF).
                if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem4_Step.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // Same low-byte write as the Return path.
                    ushort stepValue = (ushort)Math.Round(Convert.ToDouble(Tb_Rem4_Step.Text) * 100.0);
                    // The mask, target and layout are the same as on the Return path.
                    SetMaskValue(255L, stepValue, step4);
                    // The restore point is updated only after the write.
                    lastvalue = Tb_Rem4_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range step on leaving is put back to the saved text.
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the channel 4 minimum text; as with channel 3, the limit handlers do not read it.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// Sends the channel 4 minimum on Return, without restoring the text on rejection.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range test is the same as for the remote values.
                    if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = (long) Math.Round(Convert.ToDouble(Tb_Rem4_Min.Text) * 100.0);
                        // The write goes to minremote4 in hundredths.
                        SetValue(value, minremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The rejected text stays, so leaving the box will warn a second time.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure only shows the warning; the text is kept.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Writes the channel 4 minimum again when focus leaves.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case: 0 gives true ^ false, so it is accepted and sent as 0.
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = (long) Math.Round(Convert.ToDouble(Tb_Rem4_Min.Text) * 100.0);
                    // The target is the same, minremote4, as the Return path.
                    SetValue(value, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    // Only a warning is shown; the text stays as it is.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Saves the channel 4 maximum text on entry.
        /// </summary>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// Sends the channel 4 maximum on Return. It is range-checked on its own and not compared
        /// with the minimum.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is the same as for every other value and limit box.
                    if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Max.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = (long) Math.Round(Convert.ToDouble(Tb_Rem4_Max.Text) * 100.0);
                        // The write goes to maxremote4 in hundredths, for example 100 becomes
                        // 10000.
                        SetValue(value, maxremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The rejected text is left in the box.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons oK = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, oK);
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Writes the channel 4 maximum again when focus leaves.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case: 200 gives false ^ false, so it is rejected.
                if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = (long) Math.Round(Convert.ToDouble(Tb_Rem4_Max.Text) * 100.0);
                    // The target is the same, maxremote4, as the Return path.
                    SetValue(value, maxremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    // Only the warning is shown; nothing is restored.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons oK = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, oK);
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Records the channel 4 ShowPlace text on entry.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            // This overwrites the shared lastvalue, so from here on it holds only this box's text.
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }
    }
}
