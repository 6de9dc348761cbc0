/*
 * Handles Enter key presses and focus loss on the text boxes for remote channels 2 to 4. Each
 * entry is checked against a fixed range, turned into an integer and written to the device through
 * SetValue or SetMaskValue, with a register field named for each box. Enter handlers save a box's
 * text in the shared lastvalue field before any KeyDown or Leave runs, and that saved text is what
 * most handlers put back after a rejected entry. Value, Min and Max entries are scaled by 100 to
 * fixed point, and step sizes are scaled by 100 into one byte of a masked register. Each pair of
 * decimal-place boxes is packed into one word, with the partner box read at the same moment. Every
 * write is made while holding the form's monitor, and any exception from parsing or sending ends
 * in a catch that shows the range message.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0218 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the Rem2 display and set decimal-place counts as one packed register value when
        /// Enter is pressed. Text that is empty or doesn't parse throws, and the catch restores
        /// lastvalue.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The try covers parsing, the range check and the write. A FormatException from text
            // such as "abc" or "" and any exception thrown by SetValue therefore end in the same
            // catch and the same range message.
            try
            {
                // Only Enter leads to a check and a write. Every other key falls through without
                // parsing, so half-typed text never raises the warning while the user is still
                // typing.
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) > 2 || Convert.ToDouble(Tb_Rem2_ShowPlace.Text) < 0)
                    {
                        // The message and the caption carry the same range text, and the box
                        // offers only an OK button.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);

                        // Puts back the text held in lastvalue, for example the text saved when a
                        // box gained focus or after the last accepted entry.
                        Tb_Rem2_ShowPlace.Text = lastvalue;
                    }
                    else
                    {
                        // The lock is taken before both boxes are read. The two parsed counts, the
                        // write and the lastvalue update then form one step for any other code
                        // that locks on this form, and the same thread can enter again because the
                        // monitor is re-entrant.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64(double) rounds to the nearest integer, with halves going
                        // to even, before the cast to short. So "1.5" becomes 2 and "0.5" becomes
                        // 0.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        // The partner box is parsed here as well. If its text does not parse, the
                        // exception reaches the outer catch, which restores this box's text rather
                        // than the partner's, and nothing is sent.
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        // The set-place count goes in the high byte and the show-place count in
                        // the low byte. For example, setplace 1 and showplace 2 give (1 << 8) + 2
                        // = 258. Both counts are read fresh from their boxes, so editing one box
                        // resends the other's current text as well.
                        Int64 showplace_to_device_value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                        // This write and the lastvalue update are done while holding the lock on
                        // this form, so other code that locks on the form sees them together.
                        SetValue(showplace_to_device_value, decplaces5);
                        // lastvalue is a single field shared by every box on the form. It is only
                        // good as a fallback for the box whose Enter handler ran last.
                        lastvalue = Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                        // Released in finally so that an exception inside the block doesn't leave
                        // the form locked while the catch shows its warning.
                        Monitor.Exit(this);
                        }
                    }
                }
            }
            catch (Exception egr)
            {
                // Reached for unparsable text and also for any exception from the conversions or
                // from SetValue. The message therefore names the range even when the cause lay
                // elsewhere.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                // The rejected text is replaced and nothing is written to the device.
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the KeyDown logic, so a value confirmed with Enter is written again when
        /// focus moves away.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            // Unlike KeyDown, this runs on every focus loss whether or not the text changed, so it
            // doesn't wait for a particular key.
            try
            {
                // Tabbing away from an empty box throws a FormatException here, so the warning
                // appears and lastvalue is put back even if the user only passed through.
                if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) > 2 || Convert.ToDouble(Tb_Rem2_ShowPlace.Text) < 0)
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);

                    // Out-of-range text is replaced before focus settles on the next control, so
                    // the device keeps the last accepted pair.
                    Tb_Rem2_ShowPlace.Text = lastvalue;
                }
                else
                {
                    // Taken before both boxes are read, as in the KeyDown handler, and released in
                    // the finally below.
                    Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    // For example, set place 0 and show place 1 give (0 << 8) + 1 = 1, so the high
                    // byte is zero.
                    Int64 showplace_to_device_value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                    SetValue(showplace_to_device_value, decplaces5);
                    // lastvalue now holds the text just sent, so a later rejection of this box
                    // rolls back to it.
                    lastvalue = Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                // After an exception nothing has been sent, and the box shows the saved fallback
                // again.
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Stores the text on focus so that a rejected entry can be put back. Every box with an
        /// Enter handler overwrites the same lastvalue field.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_SetPlace.Text;
        }
        /// <summary>
        /// Same packing as the show-place handlers. Here the set-place count is the byte being
        /// edited, and it ends up in the high byte.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Same structure as the show-place KeyDown; only the box that is checked and restored
            // differs.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Only this box is checked, and rounding comes later. So "1.6" passes and is
                    // sent as 2, while the box keeps "1.6".
                    if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) > 2 || Convert.ToDouble(Tb_Rem2_SetPlace.Text) < 0)
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Rem2_SetPlace.Text = lastvalue;
                    }
                    else
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        // Set place 2 with show place 0 packs to 2 << 8 = 512, and with both at 2
                        // the word is 514, the largest these bounds allow.
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        Int64 showplace_to_device_value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                        SetValue(showplace_to_device_value, decplaces5);
                        // The set-place text becomes the fallback, so a rejection right after this
                        // restores the set place that was just accepted.
                        lastvalue = Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                // Restores the set-place box only; the show-place box keeps whatever text it had.
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the set-place check and packed write whenever focus leaves the box. Leaving right
        /// after Enter therefore sends the same word a second time.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // An empty box or text that doesn't parse throws here and goes to the catch below.
                if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) > 2 || Convert.ToDouble(Tb_Rem2_SetPlace.Text) < 0)
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Rem2_SetPlace.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    Int64 showplace_to_device_value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                    SetValue(showplace_to_device_value, decplaces5);
                    // Saved only once SetValue has returned without throwing.
                    lastvalue = Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                // Leaves the register unchanged, because the failure happened before or during the
                // only write.
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the value text on focus, before any key is handled, so the value handlers below
        /// can put it back after a rejected entry.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Value.Text;
        }
        /// <summary>
        /// Rem3 value is sent as a fixed-point integer with two decimals.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Parsing, the range check, scaling and the write all sit inside this try, so any
            // failure shows the range message.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The accepted range is greater than -200 and at most 199.99, so -200 itself
                    // is rejected, while -199.995 passes and rounds to -20000.
                    if ((Convert.ToDouble(Tb_Rem3_Value.Text) > 199.99) || (Convert.ToDouble(Tb_Rem3_Value.Text) <= -200))
                    {
                        // The message writes the decimal separator as a comma. The parse uses the
                        // current culture, so typing a comma or a point only works where that
                        // culture expects it.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Rem3_Value.Text = lastvalue;
                    }
                    else
                    {
                        // The lock covers the scaling, the write to remote3 and the lastvalue
                        // update.
                        Monitor.Enter(this);
                        Int64 param3_to_device_value;
                        // Scaled by 100, so 12.34 becomes 1234 and the range maps to
                        // -19999..19999. Rounding, instead of truncating, keeps results like 1.15
                        // * 100 = 114.999... at 115.
                        param3_to_device_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                        // The scaled integer, not the text, goes to remote3. For example, 199.99
                        // becomes 19999 and -12.5 becomes -1250.
                        SetValue(param3_to_device_value, remote3);
                        // Recorded only after a successful write, so a failed send falls back to
                        // the previous value.
                        lastvalue = Tb_Rem3_Value.Text;
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                // Covers text that doesn't parse and any exception thrown while writing.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the Rem3 value check and the ×100 write when focus leaves, so tabbing through
        /// the box resends the current value even if it was not edited.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Text that doesn't parse throws here, so the catch shows the warning and restores
                // lastvalue.
                if ((Convert.ToDouble(Tb_Rem3_Value.Text) > 199.99) || (Convert.ToDouble(Tb_Rem3_Value.Text) <= -200))
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Rem3_Value.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    Int64 param3_to_device_value;
                    // Convert.ToInt64 rounds to the nearest integer, with halves going to even. So
                    // 0.125 * 100 = 12.5 becomes 12, while 0.135 is sent as 14 (rounded from about
                    // 13.5).
                    param3_to_device_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                    SetValue(param3_to_device_value, remote3);
                    // Saved after the write has returned, matching the KeyDown path.
                    lastvalue = Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the step text on focus as the fallback for the step handlers.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Step.Text;
        }
        /// <summary>
        /// The Rem3 step shares its register with another byte. Only the high byte is written, via
        /// the mask.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Step failures, from parsing or from the masked write, are shown with the step range
            // message.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Zero and negative steps are rejected, so an accepted step scales to 1..255
                    // and fits one byte.
                    if ((Convert.ToDouble(Tb_Rem3_Step.Text) > 2.55) || (Convert.ToDouble(Tb_Rem3_Step.Text) <= 0.00))
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);

                        // The rejected step is replaced and step3 is not written.
                        Tb_Rem3_Step.Text = lastvalue;
                    }
                    else
                    {
                        // Held across the scaling, the shortvalue update and the masked write, so
                        // the field and the register change in one step for code that locks on the
                        // form.
                        Monitor.Enter(this);
                        // An accepted step above zero can still scale to 0. For example, 0.004 *
                        // 100 = 0.4 rounds to 0, so 0 << 8 = 0 is sent.
                        UInt16 param3_to_device_value;
                        // The scaled step is shifted into the high byte. For example, 2.55 -> 255
                        // -> 255 << 8 = 65280, and 0.01 -> 1 -> 256.
                        param3_to_device_value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);
                        // KeyDown also keeps the shifted value in the shortvalue field. The Leave
                        // handler passes it directly instead.
                        shortvalue = param3_to_device_value;
                        // 65280 is 0xFF00, the high-byte mask matching the shift above.
                        SetMaskValue(65280, shortvalue, step3);
                        // lastvalue takes the accepted text only after the masked write returns.
                        // If SetMaskValue throws, the catch restores the earlier text.
                        lastvalue = Tb_Rem3_Step.Text;
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                // Reached for unparsable text as well as for failures from SetMaskValue.
                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the step check and high-byte write whenever focus leaves the box, including right
        /// after an Enter that already sent the same value.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // As in KeyDown, 2.55 is accepted and 2.56 fails the upper test.
                if ((Convert.ToDouble(Tb_Rem3_Step.Text) > 2.55) || (Convert.ToDouble(Tb_Rem3_Step.Text) <= 0.00))
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Rem3_Step.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    UInt16 param3_to_device_value;
                    // For example, 1.5 * 100 = 150, and 150 << 8 = 38400, which still fits the
                    // ushort cast.
                    param3_to_device_value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);
                    // Uses the same 65280 mask as KeyDown, so only the high byte of step3 is
                    // targeted.
                    SetMaskValue(65280, param3_to_device_value, step3);
                    lastvalue = Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                // Restores the box's saved text after any failure during Leave.
                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Min text in the shared lastvalue field when the box gains focus, replacing
        /// whatever fallback another box left there.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Min.Text;
        }
        /// <summary>
        /// Unlike the Value and Step boxes, Min neither restores nor updates lastvalue. A rejected
        /// entry stays in the box after the warning.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any exception during the Min check or write leads to the range warning.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same open lower bound and closed upper bound as the Rem3 value: -200 is
                    // rejected and 199.99 accepted.
                    if ((Convert.ToDouble(Tb_Rem3_Min.Text) > 199.99) || (Convert.ToDouble(Tb_Rem3_Min.Text) <= -200))
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                    }
                    else
                    {
                        // The lock covers only the scaling and the write to minremote3.
                        Monitor.Enter(this);
                        Int64 param3_to_device_value;
                        // Same two-decimal scaling as the Rem3 value: -50.5 becomes -5050.
                        param3_to_device_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
                        // Min is checked only against the fixed range here, not against Max or the
                        // Rem3 value.
                        SetValue(param3_to_device_value, minremote3);
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                // After this warning the unparsable text stays in the box, so when focus leaves,
                // the Leave handler runs the check on it again and warns a second time.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Repeats the Min check and write on focus loss. An out-of-range Min is warned about but
        /// stays in the box, so each later Leave warns again until it is changed.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Text that doesn't parse throws here and goes straight to the catch.
                if ((Convert.ToDouble(Tb_Rem3_Min.Text) > 199.99) || (Convert.ToDouble(Tb_Rem3_Min.Text) <= -200))
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                }
                else
                {
                    Monitor.Enter(this);
                    Int64 param3_to_device_value;
                    // For example, 150 * 100 = 15000 is written to minremote3.
                    param3_to_device_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
                    SetValue(param3_to_device_value, minremote3);
                    Monitor.Exit(this);
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Saves the Max text in lastvalue on focus, as the other Enter handlers do for their
        /// boxes.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Max.Text;
        }
        /// <summary>
        /// Max behaves like Min: the warning is shown, but the text is left as typed.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Like the Min handler, this try leads only to a warning on failure.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Max has the same bounds as Min: above -200 and at most 199.99.
                    if ((Convert.ToDouble(Tb_Rem3_Max.Text) > 199.99) || (Convert.ToDouble(Tb_Rem3_Max.Text) <= -200))
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                    }
                    else
                    {
                        Monitor.Enter(this);
                        Int64 param3_to_device_value;
                        param3_to_device_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
                        // Written to maxremote3, a register separate from minremote3 and remote3.
                        SetValue(param3_to_device_value, maxremote3);
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Repeats the Max check and write whenever focus leaves the box.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem3_Max.Text) > 199.99) || (Convert.ToDouble(Tb_Rem3_Max.Text) <= -200))
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                }
                else
                {
                    Monitor.Enter(this);
                    Int64 param3_to_device_value;
                    // For example, -0.01 becomes -1 after scaling and rounding.
                    param3_to_device_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
                    SetValue(param3_to_device_value, maxremote3);
                    Monitor.Exit(this);
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
            }
        }
        /// <summary>
        /// Saves the Rem3 show-place text on focus, so the show-place handlers can restore it.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_ShowPlace.Text;
        }
        /// <summary>
        /// The Rem3 decimal-place pair is packed the same way as Rem2 (set place &lt;&lt; 8 | show
        /// place) but written to decplaces6.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Covers parsing of both place boxes, the packed write and the MaxLength update that
            // follows it.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Bounds are inclusive, and accepted text is rounded only when it is packed.
                    if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) > 2 || Convert.ToDouble(Tb_Rem3_ShowPlace.Text) < 0)
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                    else
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        Int64 showplace_to_device_value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                        // decplaces6 receives the packed pair. For example, set place 2 and show
                        // place 1 give 2 * 256 + 1 = 513.
                        SetValue(showplace_to_device_value, decplaces6);
                        // Saved before the MaxLength update, still while the lock is held.
                        lastvalue = Tb_Rem3_ShowPlace.Text;
                        // The input length of the Rem3 value box follows the shown decimal count.
                        // The comparison is on the exact text, so an accepted entry such as "2.0"
                        // or "01" leaves MaxLength unchanged.
                        if (Tb_Rem3_ShowPlace.Text == "2")
                        {
                            // With two decimals, "-199.99" needs 7 characters.
                            Tb_Rem3_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem3_ShowPlace.Text == "1")
                        {
                            // With one decimal, "-199.9" needs 6 characters.
                            Tb_Rem3_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem3_ShowPlace.Text == "0")
                        {
                            Tb_Rem3_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        // Released even if SetValue throws, before the catch restores the
                        // show-place box.
                        Monitor.Exit(this);
                        }
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                // After a failure MaxLength stays as it was, because the update runs only after a
                // successful write.
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check, packed write to decplaces6 and MaxLength update as the show-place KeyDown,
        /// run on every focus loss.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Text that doesn't parse throws here, so MaxLength is not touched.
                if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) > 2 || Convert.ToDouble(Tb_Rem3_ShowPlace.Text) < 0)
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Rem3_ShowPlace.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    Int64 showplace_to_device_value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                    SetValue(showplace_to_device_value, decplaces6);
                    lastvalue = Tb_Rem3_ShowPlace.Text;
                    // MaxLength follows the exact text here as well, so only "0", "1" and "2"
                    // change it.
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
                    Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem3 set-place text on focus, so the set-place handlers can restore it.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_SetPlace.Text;
        }
        /// <summary>
        /// Editing the set place resends the show place too, but MaxLength of the value box is
        /// adjusted only from the show-place handlers.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Only the set-place text is range-checked here; the show place is read as it
                    // stands.
                    if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) > 2 || Convert.ToDouble(Tb_Rem3_SetPlace.Text) < 0)
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                    else
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // If the show-place text doesn't parse, the catch restores the set-place
                        // box and nothing is sent.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        Int64 showplace_to_device_value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                        // Both Rem3 place boxes share decplaces6, so this rewrites the whole
                        // packed word.
                        SetValue(showplace_to_device_value, decplaces6);
                        // Recorded after the write returns, as the fallback for the next rejection
                        // of this box.
                        lastvalue = Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the set-place check and packed write on every focus loss, so leaving after Enter
        /// resends the same word.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) > 2 || Convert.ToDouble(Tb_Rem3_SetPlace.Text) < 0)
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Rem3_SetPlace.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    Int64 showplace_to_device_value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                    SetValue(showplace_to_device_value, decplaces6);
                    lastvalue = Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the Rem4 value text on focus, so the Rem4 value handlers can put it back.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }
        /// <summary>
        /// Rem4 value uses the same range and ×100 scaling as Rem3, written to remote4.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same bounds as Rem3; only the target register differs.
                    if ((Convert.ToDouble(Tb_Rem4_Value.Text) > 199.99) || (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200))
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Rem4_Value.Text = lastvalue;
                    }
                    else
                    {
                        Monitor.Enter(this);
                        Int64 param4_to_device_value;
                        // For example, -199.99 becomes -19999 and 0.5 becomes 50.
                        param4_to_device_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                        SetValue(param4_to_device_value, remote4);
                        // Recorded only after remote4 has been written.
                        lastvalue = Tb_Rem4_Value.Text;
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem4_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the Rem4 value check and scaled write whenever focus leaves the box.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Value.Text) > 199.99) || (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200))
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Rem4_Value.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    Int64 param4_to_device_value;
                    param4_to_device_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                    SetValue(param4_to_device_value, remote4);
                    lastvalue = Tb_Rem4_Value.Text;
                    Monitor.Exit(this);
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem4_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the Rem4 step text on focus, so the step KeyDown can restore it.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }
        /// <summary>
        /// The Rem4 step uses the low byte of its register, unlike Rem3, which uses the high byte.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Bounds match the Rem3 step, so accepted steps scale to at most 255 and fit
                    // the low byte without shifting.
                    if ((Convert.ToDouble(Tb_Rem4_Step.Text) > 2.55) || (Convert.ToDouble(Tb_Rem4_Step.Text) <= 0.00))
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Rem4_Step.Text = lastvalue;
                    }
                    else
                    {
                        // Held across the scaling and the masked write to step4.
                        Monitor.Enter(this);
                        UInt16 param4_to_device_value;
                        // There is no shift here: 2.55 -> 255 and 0.01 -> 1, both within the 255
                        // mask below.
                        param4_to_device_value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                        // 255 is 0x00FF, so only the low byte of step4 is written.
                        SetMaskValue(255, param4_to_device_value, step4);
                        // Saved only after SetMaskValue returns, so a failure keeps the earlier
                        // fallback.
                        lastvalue = Tb_Rem4_Step.Text;
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception egr)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);

                // Restores the saved step text after any parse or write failure.
                Tb_Rem4_Step.Text = lastvalue;
            }
        }
    }
}
