/*
 * Validates operator edits to the remote 0 to 2 settings and writes each accepted value to a
 * register through SetValue or SetMaskValue. Each box has a Return handler and a focus-loss
 * handler with matching logic. Both parse the text as a double, range-check it, scale or pack it
 * to an integer and write it while holding a lock on the form. Setpoints and limits go out as
 * signed hundredths, steps as one byte of a register written under a mask, and decimal places as a
 * set-place/show-place byte pair. Enter handlers store the text in the single shared field
 * lastvalue, and many rejection paths put that text back after a modal message.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0207 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the decimal-place register for remote 0 when Return is pressed. The set-place
        /// digits go in the high byte and the show-place digits in the low byte, so both boxes are
        /// read even though only one was edited.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from parsing, packing or SetValue ends in the catch below, so every
            // failure shows the same range message and rolls the box back.
            try
            {
                // Other keys fall through untouched, so typing is never checked until Return is
                // pressed or focus leaves the box.
                if (e.KeyCode == Keys.Return)
                { 

                    if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)
                    {
                        // The lock is on the form instance. Monitor is reentrant for the owning
                        // thread, so nested UI events do not block each other, while other code
                        // that locks this form waits.
                        System.Threading.Monitor.Enter(this);
                        // Because of the try/finally, the lock is released even when parsing the
                        // show-place box throws before anything is written.
                        try
                        {
                        // The show-place box is re-read from its text rather than from a stored
                        // value. A bad entry there also throws and lands in the catch, even though
                        // this box was the one edited.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        // Convert.ToInt64 rounds before the cast, so 1.5 becomes 2 and 0.5 becomes
                        // 0 (ties to even), and the high byte always holds a whole count.
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        // Set-place goes in the high byte and show-place in the low byte. For
                        // example, set 2 and show 1 give 0x0201 = 513.
                        long WriteValue = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                        // If SetValue throws, lastvalue is not advanced, so the catch restores the
                        // text that was in the box before this edit.
                        SetValue(WriteValue, decplaces3);

                        // After a successful write, the entered text becomes the value to restore
                        // if a later entry is rejected.
                        lastvalue = Tb_Rem0_SetPlace.Text;

                        }
                        finally
                        {
                        // The finally runs before an exception reaches the outer catch, so the
                        // lock is already released when the error dialog opens.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // MessageBox.Show is modal and returns only after OK is pressed, so the
                        // rollback below runs after the dialog closes.
                        result = MessageBox.Show(message, caption, buttons);

                        // The rejected text is replaced by the value remembered when the box
                        // gained focus or was last written.
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception objError)
            {
                // Non-numeric text in either place box, or a failure in SetValue, lands here with
                // the same wording as an out-of-range value.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // lastvalue is one field shared by every box, so this rollback is correct only
                // while the last Enter or successful write came from this box.
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the same check and write as the Return handler, run when focus moves away.
        /// Pressing Return and then leaving writes the register twice with the same value.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            // Leave also fires after Return has already written, so the current text, even text
            // just restored from lastvalue, is checked and written again.
            try
            {
                // There is no key test on this path, so the check runs on every focus loss.
                if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)
                {
                    // The lock covers the parse, the write and the lastvalue update as one step.
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // As on the Return path, bad text in the show-place box makes this leave fail
                    // and restores the set-place box.
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    // For example, set-place 0 and show-place 2 give (0 << 8) + 2 = 2, leaving the
                    // high byte zero.
                    long WriteValue = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                    // The register is written on every focus loss, even if the text has not
                    // changed since the last write.
                    SetValue(WriteValue, decplaces3);

                    // This update happens only after the write returns, so a failing write leaves
                    // the earlier value available for rollback.
                    lastvalue = Tb_Rem0_SetPlace.Text;

                    }
                    finally
                    {
                    // The lock is released on both the success and the exception path before any
                    // dialog is shown.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Restoring the text here does not write it, so the device keeps whatever was
                    // written last.
                    Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Text restored here is not re-sent to the device.
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the text on entry so a rejected edit can be rolled back to it.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            // Every Enter handler overwrites this one field, so it holds only the text of
            // whichever box most recently gained focus.
            lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// Remote 1 setpoint. The device takes hundredths as a whole number.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse errors and write failures both go to the catch, which shows the range message
            // and restores lastvalue.
            try
            {
                // Other keys skip all checks, so text typed without Return is checked only by the
                // Leave handler.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes only when exactly one test is true. That accepts values above
                    // -200 up to 199.99, and rejects 200 or more and -200 or less.
                    if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <= -200)
                    {
                        // The lock is held across the scaling, the write and the lastvalue update.
                        System.Threading.Monitor.Enter(this);

                        // Scales to hundredths. For example, 12.34 becomes 1234 and -199.99
                        // becomes -19999. Convert.ToInt64 rounds to the nearest integer, with ties
                        // going to even.
                        long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100));

                        // The value goes out as signed hundredths. For example, -199.999 passes
                        // the range check and becomes -20000 after rounding.
                        SetValue(Remote, remote1);

                        // The new text becomes the rollback value only after SetValue returns
                        // without throwing.
                        lastvalue = Tb_Rem1_Value.Text;

                        // The lock is released here, as the last step of the accepted branch.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The rejected text is replaced and nothing is written.
                        Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception objError)
            {
                // Empty or non-numeric text ends here with the same message as an out-of-range
                // number.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // The restored text is whatever the last Enter or successful write put into
                // lastvalue.
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the focus-loss path for the remote 1 setpoint, with the same range and scaling
        /// as the Return handler.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            // This runs on every focus loss, so an entry already written by Return is checked and
            // written a second time.
            try
            {
                // The same XOR test as the Return path is used, with the same bounds.
                if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <= -200)
                {
                    // The lock covers the scaling, the write and the lastvalue update.
                    System.Threading.Monitor.Enter(this);

                    // Rounding instead of truncating keeps entries exact: 0.29 * 100 is
                    // 28.999999999999996 as a double and rounds back to 29, and 199.99 gives
                    // 19999.
                    long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100));

                    // This writes the same target as the Return path, remote1.
                    SetValue(Remote, remote1);

                    // The rollback value moves forward only after a write that did not throw.
                    lastvalue = Tb_Rem1_Value.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The restored text is not written to the device.
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }

            catch (Exception objError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Parse and write failures restore the same saved text as an out-of-range entry.
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// The saved text is for rollback of the step box. The step Return path neither reads nor
        /// updates it.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// Remote 1 step size. It shares a register with remote 2's step: remote 1 owns the high
        /// byte and remote 2 the low byte.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            // Both parse failures and SetMaskValue failures end in the catch, which only shows the
            // message.
            try
            {
                // Return triggers the check and write, and any other key passes through.
                if (e.KeyCode == Keys.Return)
                {

                    // The XOR accepts values above 0 up to 2.55. A step of zero or less is
                    // rejected.
                    if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= 0)
                    {
                        // The lock covers the scaling and the masked write.
                        System.Threading.Monitor.Enter(this);

                        // Hundredths are shifted into the high byte. For example, 1.50 gives 150
                        // << 8 = 38400 (0x9600), and the maximum 2.55 gives 255 << 8 = 65280,
                        // which still fits a ushort.
                        ushort Steps = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8);

                        // The 0xFF00 mask limits the write to the high byte, so remote 2's step in
                        // the low byte is kept.
                        SetMaskValue(0xFF00, Steps, step2);

                        // The lock is released after the masked write. This Return path does not
                        // record lastvalue.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // On this Return path the rejected text stays in the box, and lastvalue is
                        // neither read nor changed.
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }

            catch (Exception objError)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Unlike most catches here, the text is left as typed.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// This is the focus-loss path for the remote 1 step, and it writes the same high byte as
        /// the Return handler.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            // This runs on every focus loss, so a step already accepted by Return is written
            // again.
            try
            {
                // A step of exactly 0 makes both tests true, so the XOR rejects it.
                if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, 0.004 passes the above-zero test but 0.4 rounds to 0, so the
                    // high byte becomes 0.
                    ushort Steps = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8); 

                    // Remote 1's step is written to step2 with mask 0xFF00. The remote 2 handlers
                    // use step3 with 0x00FF.
                    SetMaskValue(0xFF00, Steps, step2);

                    // Unlike the Return path, this path records the accepted text for later
                    // rollback.
                    lastvalue = Tb_Rem1_Step.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The rejected text is replaced with the shared saved value, and nothing is
                    // written.
                    Tb_Rem1_Step.Text = lastvalue;
                }
            }

            catch (Exception objError)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Parse and write failures also restore the saved text.
                Tb_Rem1_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// The saved text lets the Leave handler restore the lower-limit box.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// Remote 1 lower limit, in hundredths, with the same range as the setpoint.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            // Both parse failures and write failures go to the catch, which only shows a message
            // on this Return path.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
                    {
                        // The lock is held only around the scaling and the write.
                        System.Threading.Monitor.Enter(this);

                        // For example, -50.5 becomes -5050.
                        long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100));

                        // The lower limit is written on its own. Nothing here compares it with the
                        // upper limit or the setpoint.
                        SetValue(Remote, minremote1);

                        // This Return path does not record lastvalue, so a later rejection on
                        // Leave restores the text saved on Enter.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // The rejected text stays in the box. The Leave handler checks it again
                        // when focus moves.
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Non-numeric text is left as typed after the message.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// This is the focus-loss path for the remote 1 lower limit.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
        {
            // This runs on every focus loss and repeats the range check and write from the Return
            // path.
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, -0.01 becomes -1, and -199.99 becomes -19999.
                    long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100));

                    // This writes the same target as the Return path, minremote1.
                    SetValue(Remote, minremote1);

                    // Only this Leave path advances the rollback value for the lower limit.
                    lastvalue = Tb_Rem1_Min.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The box returns to the text saved on Enter or on the last successful leave.
                    Tb_Rem1_Min.Text = lastvalue;
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Parse and write failures restore the same saved text.
                Tb_Rem1_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// The saved text is used for rollback only by the upper-limit Leave handler.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Remote 1 upper limit, in hundredths, with the same range as the setpoint.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
        {
            // Failures on this Return path show a message but leave the text unchanged.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
                    {
                        // The lock covers the scaling and the write.
                        System.Threading.Monitor.Enter(this);

                        // For example, 150 becomes 15000 and 199.99 becomes 19999.
                        long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100));

                        // The upper limit is written without comparing it to the lower limit, so
                        // an upper value below the lower one is still sent.
                        SetValue(Remote, maxremote1);

                        // The lock is released after the write. This Return path does not record
                        // lastvalue.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // The rejected text stays in place until the Leave handler checks it
                        // again.
                        result = MessageBox.Show(message, caption, buttons); 
                    }
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Non-numeric text is left as typed after the message.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// This is the focus-loss path for the remote 1 upper limit.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // This runs on every focus loss and writes the value again even if Return already
                // wrote it.
                if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    // This uses the same hundredths scaling as the Return path.
                    long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100));

                    // This writes to maxremote1, the same target as the Return path.
                    SetValue(Remote, maxremote1);

                    // The rollback value is updated only after the write returns.
                    lastvalue = Tb_Rem1_Max.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The box is restored to the shared saved text, and nothing is written.
                    Tb_Rem1_Max.Text = lastvalue;
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Parse and write failures also restore the saved text.
                Tb_Rem1_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// The saved text is for rolling back the show-place box.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        /// <summary>
        /// Remote 1 show-place. It is packed with remote 1's set-place into one register, so
        /// editing either box rewrites both bytes.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // Errors in either place box, or in SetValue, end in the catch.
            try
            {
                // Return triggers the check, and other keys pass through.
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2 is tested, so a negative entry fails this check.
                    if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)
                    {
                        // The try/finally below releases this lock on both the success and the
                        // exception path.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // A fraction within range is rounded, so 1.5 becomes 2 and 0.5 becomes 0.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        // Only the show-place box was range-checked. The set-place text is used as
                        // parsed, and bad text there lands in the catch, which rolls back the
                        // show-place box.
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // For example, set-place 1 and show-place 2 give 0x0102 = 258.
                        long WriteValue = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                        // Remote 1's place pair goes to decplaces4, while remote 0's pair goes to
                        // decplaces3.
                        SetValue(WriteValue, decplaces4);

                        // The new text becomes the rollback value only after the write returns.
                        lastvalue = Tb_Rem1_ShowPlace.Text;

                        }
                        finally
                        {
                        // The lock is released before any error dialog is shown.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The rejected text is replaced and nothing is written.
                        Tb_Rem1_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Failures caused by either box restore only this box.
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the focus-loss path for remote 1's show-place.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
        {
            // This runs on every focus loss and repeats the packing and write from the Return
            // path.
            try
            {
                // A negative number fails the 0 to 2 test.
                if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)
                {
                    // The lock is held across the parse, the packing and the write.
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // The value is rounded before the cast, as on the Return path.
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    // For example, set-place 2 and show-place 0 give 0x0200 = 512.
                    long WriteValue = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                    // The full word is written each time, so both bytes are sent even if only one
                    // changed.
                    SetValue(WriteValue, decplaces4);

                    // The rollback value moves forward only after a successful write.
                    lastvalue = Tb_Rem1_ShowPlace.Text;

                    }
                    finally
                    {
                    // The finally releases the lock before the catch shows its dialog.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The restored text is not written to the device.
                    Tb_Rem1_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Parse failures in the set-place box also restore this box.
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// The saved text is for rolling back the set-place box.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// Remote 1 set-place. Besides the packed write, it sizes the setpoint box to fit the
        /// chosen number of decimals.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // Errors in either place box, or in SetValue, end in the catch.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // A value such as 1.5 passes, is rounded to 2 for the write, and matches none
                    // of the MaxLength cases below.
                    if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)
                    {
                        // The lock covers the write and the MaxLength update.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // The show-place text is packed as parsed, without its own range check.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        long WriteValue = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                        // This writes to decplaces4, the same target as the show-place handlers,
                        // with both bytes sent.
                        SetValue(WriteValue, decplaces4);

                        // The rollback value is updated before MaxLength changes, so a later
                        // failure restores this accepted text.
                        lastvalue = Tb_Rem1_SetPlace.Text;

                        // This compares the raw text, so an entry such as "2.0" passes the range
                        // check but leaves MaxLength unchanged. Only this Return path adjusts
                        // MaxLength.
                        if (Tb_Rem1_SetPlace.Text == "2")
                        {
                            // Seven characters fit "-199.99".
                            Tb_Rem1_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "1")
                        {
                            // Six characters fit "-199.9".
                            Tb_Rem1_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "0")
                        {
                            Tb_Rem1_Value.MaxLength = 5;
                        }

                        }
                        finally
                        {
                        // The lock is released on both the success and the exception path.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The text is rolled back, and MaxLength stays as it was.
                        Tb_Rem1_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Parse failures in either place box restore only this box.
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the focus-loss path for remote 1's set-place. It writes the register but does
        /// not change the setpoint box length.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(object sender, EventArgs e)
        {
            // This runs on every focus loss and repeats the packed write.
            try
            {
                // Any number from 0 to 2, including fractions, passes this test.
                if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)
                {
                    // The lock covers the parse, the packing and the write.
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    // For example, set-place 1 and show-place 1 give 0x0101 = 257.
                    long WriteValue = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                    // This writes the same target as the Return path, decplaces4.
                    SetValue(WriteValue, decplaces4);

                    // The rollback value is updated only after the write returns.
                    lastvalue = Tb_Rem1_SetPlace.Text;

                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The restored text is not written, and MaxLength stays as it was.
                    Tb_Rem1_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Failures caused by either box restore only this box.
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// The saved text is for rolling back the remote 2 setpoint box.
        /// </summary>
        private void Tb_Rem2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }

        /// <summary>
        /// Remote 2 setpoint, in hundredths, with the same range and scaling as remote 1.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse and write failures both end in the catch, which rolls the text back.
            try
            {
                // Only Return triggers the check, and other keys pass through.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
                    {
                        // The lock is held across the scaling, the write and the lastvalue update.
                        System.Threading.Monitor.Enter(this);

                        // For example, -12.5 becomes -1250. An entry with extra digits such as
                        // 0.125 becomes 12.5 and rounds to even, giving 12.
                        long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100));

                        // Remote 2's setpoint goes to remote2, a different target from remote 1's.
                        SetValue(Remote, remote2);

                        // The rollback value moves forward only after the write returns.
                        lastvalue = Tb_Rem2_Value.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The rejected text is replaced and nothing is written.
                        Tb_Rem2_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception objError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Non-numeric text is restored to the saved value as well.
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the focus-loss path for the remote 2 setpoint.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, EventArgs e)
        {
            // This runs on every focus loss, so a value written by Return is written again.
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    // This uses the same hundredths scaling as the Return path.
                    long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100));

                    // This writes to remote2, the same target as the Return path.
                    SetValue(Remote, remote2);

                    // The rollback value is updated only after a write that did not throw.
                    lastvalue = Tb_Rem2_Value.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The restored text is not written to the device.
                    Tb_Rem2_Value.Text = lastvalue;
                }
            }

            catch (Exception objError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Parse and write failures restore the same saved text.
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Unlike remote 1's step, both remote 2 step paths use and update this saved text.
        /// </summary>
        private void Tb_Rem2_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Step.Text;
        }

        /// <summary>
        /// Remote 2 step size, stored in the low byte of the step register it shares with remote 1.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse and write failures end in the catch, which restores the saved text.
            try
            {
                // Only Return triggers the check, and other keys pass through.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 2.55.
                    if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
                    {
                        // The lock covers the scaling, the masked write and the lastvalue update.
                        System.Threading.Monitor.Enter(this);

                        // There is no shift, because the hundredths stay in the low byte. For
                        // example, 1.50 gives 150 and 2.55 gives 255.
                        ushort Steps = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100)));

                        // The 0x00FF mask limits the write to the low byte, so remote 1's step in
                        // the high byte is kept.
                        SetMaskValue(0x00FF, Steps, step3);

                        // This Return path records the accepted text, so a later rejection
                        // restores it.
                        lastvalue = Tb_Rem2_Step.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The rejected text is replaced, and the step register is not written.
                        Tb_Rem2_Step.Text = lastvalue;
                    }
                }
            }

            catch (Exception objError)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Non-numeric text is also restored to the saved value.
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the focus-loss path for the remote 2 step.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
        {
            // This runs on every focus loss, so the step is written again after Return.
            try
            {
                // Exactly 0 makes both tests true, so the XOR rejects it.
                if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, 0.01 becomes 1, and 0.004 rounds to 0, which still passes the
                    // above-zero test.
                    ushort Steps = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100)));

                    // This writes the same low byte as the Return path, under mask 0x00FF.
                    SetMaskValue(0x00FF, Steps, step3);

                    // The rollback value is updated only after the masked write returns.
                    lastvalue = Tb_Rem2_Step.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The restored text is not written to the device.
                    Tb_Rem2_Step.Text = lastvalue;
                }
            }

            catch (Exception objError)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Parse and write failures restore the same saved text.
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// The saved text is for rolling back the remote 2 lower-limit box.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Remote 2 lower limit, in hundredths, with the same range as the setpoint.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse and write failures both go to the catch, which rolls back the text.
            try
            {
                // Only Return triggers the check, and other keys pass through.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
                    {
                        // The lock covers the scaling, the write and the lastvalue update.
                        System.Threading.Monitor.Enter(this);

                        // For example, -0.5 becomes -50, and 199.99 becomes 19999.
                        long Remote = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100));

                        // The limit goes to minremote2 without any comparison to remote 2's
                        // setpoint or upper limit.
                        SetValue(Remote, minremote2);

                        // Unlike remote 1's lower-limit Return path, this one records the accepted
                        // text for later rollback.
                        lastvalue = Tb_Rem2_Min.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The rejected text is replaced and nothing is written.
                        Tb_Rem2_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception objError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Non-numeric text and write failures restore the saved text.
                Tb_Rem2_Min.Text = lastvalue;
            }
        }
    }
}
