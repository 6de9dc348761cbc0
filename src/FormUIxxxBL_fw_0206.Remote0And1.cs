/*
 * Validates numbers typed into the text boxes of two remote channels, Rem0 and Rem1, and writes
 * them through SetValue or SetMaskValue. Enter handlers copy the box's text into the shared field
 * lastvalue. KeyDown handlers act only on the Enter key, and Leave handlers act when focus moves
 * away, so pressing Enter and then leaving the box sends the same value twice. Accepted text is
 * parsed with the current culture, then scaled by 100 or bit-packed, and written while the form
 * instance is locked with Monitor. Rejected or unparsable text shows a range message and, in most
 * handlers, restores lastvalue.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0206 : Form
    {
        /// <summary>
        /// Handles keys in the Rem0 minimum box. For an in-range number it writes the value, scaled
        /// to hundredths, to minremote0 and records the text as the new fallback. Otherwise it
        /// warns and restores lastvalue.
        /// </summary>
        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // Every other key returns at once, so typing never triggers parsing or a write.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The XOR is true only when the first test holds and the second fails, so the
                    // accepted range is -200.00 < x <= 199.99. For example, 150 passes (true ^
                    // false), 250 fails (false ^ false) and -250 fails (true ^ true). The text is
                    // parsed twice with the current culture, so which separator counts as decimal
                    // depends on that culture.
                    if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200.00))
                    {
                        // Locks on the form instance so that this write and the lastvalue update
                        // do not interleave with other code holding the same lock.
                        Monitor.Enter(this);
                        // Scales to hundredths and rounds to the nearest whole number. For
                        // example, 12.34 becomes 1234 and -199.99 becomes -19999.
                        long min = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                        SetValue(min, minremote0);
                        // Recording the accepted text means a later rejected entry in this box
                        // falls back to this value rather than an older one.
                        lastvalue = Tb_Rem0_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Numeric but out-of-range input lands here, and nothing is written.
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (-199,99 -> +199,99)";
                        caption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back lastvalue, discarding the rejected entry.
                        Tb_Rem0_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);

                // Restores lastvalue so unparsable text does not stay in the box.
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write as the KeyDown handler whenever focus leaves the box,
        /// so a value can be committed by tabbing or clicking away without pressing Enter.
        /// </summary>
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {

            try
            {
                // Uses the same XOR window, -200.00 < x <= 199.99. An empty box throws here and is
                // handled by the catch below.
                if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long min = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                    // Writes to minremote0, the same target as the KeyDown path, so pressing Enter
                    // and then leaving the box repeats the identical write.
                    SetValue(min, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the text that was current before the rejected edit.
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                // Same restore as the in-range-failure branch, so parse errors and range errors
                // look identical to the user.
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text shown on entry, so the KeyDown or Leave handler can undo a rejected edit
        /// in the Rem0 maximum box.
        /// </summary>
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Max.Text;

        }

        /// <summary>
        /// Handles the Enter key for the Rem0 maximum. It mirrors the minimum handler but writes to
        /// maxremote0. The value is range-checked on its own and is not compared with the minimum
        /// box.
        /// </summary>
        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Accepts -200.00 < x <= 199.99. For example, 199.99 gives true ^ false and
                    // passes, while 200 gives false ^ false and is rejected.
                    if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200.00))
                    {
                        Monitor.Enter(this);
                        // Rounds to whole hundredths. For example, 45.5 becomes 4550.
                        long max = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                        SetValue(max, maxremote0);
                        // The accepted text becomes the fallback for the next rejected edit in
                        // this box.
                        lastvalue = Tb_Rem0_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (-199,99 -> +199,99)";
                        caption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the snapshot taken by Tb_Rem0_Max_Enter or the last accepted
                        // value.
                        Tb_Rem0_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches parse failures and errors from SetValue alike, then shows the range
                // message.
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the Enter-key logic for the Rem0 maximum when focus leaves the box.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long max = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                    // Writes to the same maxremote0 target as the KeyDown handler.
                    SetValue(max, maxremote0);
                    lastvalue = Tb_Rem0_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    // Rejected input is replaced by lastvalue so the box shows the value last
                    // accepted or entered.
                    Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);

                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry, so a rejected edit to the Rem0 shown-places box can be undone.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_ShowPlace.Text;
        }

        /// <summary>
        /// Handles the Enter key for the Rem0 shown-places count. It combines this count with the
        /// set-places box into one word written to decplaces3, so changing either box rewrites both
        /// counts.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Both bounds, 0 and 2, are tested here. A fractional entry such as 1.5
                    // passes this test and is then rounded by Convert.ToInt64.
                    if ((Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0))
                    {
                        // Unlike the scaled-value handlers, this one releases the lock in a
                        // finally block. An exception from parsing the sibling box or from
                        // SetValue therefore still frees the lock before the outer catch runs.
                        Monitor.Enter(this);
                        try
                        {
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        // The SetPlace box is read without a range test. If its text is not a
                        // number, this line throws and the catch restores this box instead.
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        // Packs set places into the high byte and shown places into the low byte.
                        // For example, setPlace 2 and showPlace 1 give (2 << 8) + 1 = 513, or
                        // 0x0201. The largest result, 0x0202, fits easily in Int16.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // Writes the packed word to decplaces3, which the set-places handlers for
                        // Rem0 also write.
                        SetValue(value, decplaces3);
                        lastvalue = Tb_Rem0_ShowPlace.Text;

                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // The message matches the inclusive 0 to 2 window tested above.
                        message = "Only number (0 -> 2)";
                        caption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2)";
                caption2taka = "Only number (0 -> 2)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                // Restores lastvalue after a parse failure in either place box or a failed write.
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the shown-places logic for Rem0 when focus leaves the box, with the same packing
        /// and write to decplaces3.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both ends are inclusive, so 0 and 2 pass while -0.1 and 2.01 are rejected.
                if ((Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    // Same layout as the KeyDown path. For example, setPlace 1 and showPlace 0
                    // give 0x0100 = 256.
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(value, decplaces3);
                    lastvalue = Tb_Rem0_ShowPlace.Text;

                    }
                    finally
                    {
                    // Runs whether or not the packing or write threw, so the form lock is always
                    // released here.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (0 -> 2)";
                    caption = "Only number (0 -> 2)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2)";
                caption2taka = "Only number (0 -> 2)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry, so a rejected edit to the Rem0 set-places box can be undone.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_SetPlace.Text;
        }

        /// <summary>
        /// Handles the Enter key for the Rem0 set-places count. It rebuilds the same packed word as
        /// the shown-places handlers and writes it to decplaces3.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The ShowPlace box is parsed here without its own range test, so only its
                        // parse can fail, not its range.
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        // For example, setPlace 0 and showPlace 2 give 0x0002 = 2, so the high
                        // byte is zero.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        SetValue(value, decplaces3);
                        // Records the set-places text, not the shown-places text, because this box
                        // is the one being edited.
                        lastvalue = Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (0 -> 2)";
                        caption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2)";
                caption2taka = "Only number (0 -> 2)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the set-places logic for Rem0 when focus leaves the box, with the same packing
        /// into decplaces3.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    // The set-places count goes into bits 8 to 15. For example, 2 becomes 512
                    // before the shown count is added.
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(value, decplaces3);
                    lastvalue = Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (0 -> 2)";
                    caption = "Only number (0 -> 2)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2)";
                caption2taka = "Only number (0 -> 2)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry, so a rejected edit to the Rem1 value box can be undone.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// Handles the Enter key for the Rem1 value. It uses the same -200.00 &lt; x &lt;= 199.99
        /// window and hundredths scaling as the Rem0 limits, and writes to remote1.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Accepts the same window as the other scaled boxes. For example, -199.99
                    // gives true ^ false and passes, while -200 gives true ^ true and is rejected.
                    if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200.00))
                    {
                        Monitor.Enter(this);
                        // For example, -0.5 becomes -50.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                        SetValue(value, remote1);
                        // The accepted text becomes the fallback for later rejected edits in this
                        // box.
                        lastvalue = Tb_Rem1_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (-199,99 -> +199,99)";
                        caption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the value saved by Tb_Rem1_Value_Enter or by the last accepted
                        // write.
                        Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the Rem1 value logic when focus leaves the box, with the same write to remote1.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    // Scales as the KeyDown path does. For example, 100.01 becomes 10001.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                    SetValue(value, remote1);
                    lastvalue = Tb_Rem1_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry, so a rejected edit to the Rem1 step box can be undone on Leave.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// Handles the Enter key for the Rem1 step. It accepts 0 &lt; x &lt;= 2.55, scales to
        /// hundredths, shifts the result into the high byte and writes it with mask 0xFF00 to
        /// step2. This path neither records lastvalue nor restores the box on rejection, so a
        /// rejected entry stays visible until the Leave handler runs.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {

                    // The XOR gives 0 < x <= 2.55. Zero and negatives make both sides true and are
                    // rejected; for example, 0 gives true ^ true = false.
                    if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0.00))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number rather than
                        // truncating, so a product that lands just below a whole number, as binary
                        // doubles can, still gives that number. The largest accepted value, 2.55,
                        // yields 255, which fits one byte.
                        ushort step = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100);
                        // Moves the hundredths into bits 8 to 15. For example, 1.5 gives 150, and
                        // 150 << 8 = 38400, or 0x9600. The cast back to ushort is needed because
                        // the shift produces an int.
                        step = (ushort)(step << 8);
                        // The mask 0xFF00 covers exactly the bits the shift filled, and the low
                        // byte of step is always zero.
                        SetMaskValue(0xFF00, step, step2);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (0 -> 2,55)";
                        caption = "Only number (0 -> 2,55)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);

                    }
                }
            }
            catch (Exception ex)
            {
                // On this path the box text is left as typed after the message.
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2,55)";
                caption2taka = "Only number (0 -> 2,55)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
            }
        }

        /// <summary>
        /// Applies the Rem1 step logic when focus leaves the box. Unlike the KeyDown path, it
        /// records lastvalue on success and restores it on rejection.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0.00))
                {
                    Monitor.Enter(this);
                    // For example, 0.01 becomes 1, and then 256 after the shift.
                    ushort step = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100);
                    step = (ushort)(step << 8);
                    SetMaskValue(0xFF00, step, step2);
                    lastvalue = Tb_Rem1_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (0 -> 2,55)";
                    caption = "Only number (0 -> 2,55)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    // Rejected text is replaced with the snapshot from Tb_Rem1_Step_Enter or the
                    // last accepted step.
                    Tb_Rem1_Step.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2,55)";
                caption2taka = "Only number (0 -> 2,55)";
                buttons2taka = MessageBoxButtons.OK;

                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem1_Step.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the text on entry, so a rejected edit to the Rem1 minimum box can be undone on
        /// Leave.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// Handles the Enter key for the Rem1 minimum and writes hundredths to minremote1. This
        /// path does not update lastvalue and leaves rejected text in place. The Leave handler,
        /// which runs when focus moves, does both.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200.00))
                    {
                        Monitor.Enter(this);
                        // For example, -20.25 becomes -2025.
                        long min = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                        SetValue(min, minremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (-199,99 -> +199,99)";
                        caption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
            }
        }

        /// <summary>
        /// Applies the Rem1 minimum logic when focus leaves the box. It also records lastvalue on
        /// success.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long min = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                    // Repeats the write made by the KeyDown path when Enter was pressed before
                    // leaving.
                    SetValue(min, minremote1);
                    lastvalue = Tb_Rem1_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores lastvalue, which reflects this box's Enter snapshot or the last
                    // value accepted here on Leave.
                    Tb_Rem1_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem1_Min.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the text on entry, so a rejected edit to the Rem1 maximum box can be undone on
        /// Leave.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Handles the Enter key for the Rem1 maximum and writes hundredths to maxremote1. Like the
        /// Rem1 minimum, it leaves lastvalue and the box text unchanged.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200.00))
                    {
                        Monitor.Enter(this);
                        // For example, 199.99 becomes 19999, the largest value the window admits.
                        long max = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                        SetValue(max, maxremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (-199,99 -> +199,99)";
                        caption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
            }
        }

        /// <summary>
        /// Applies the Rem1 maximum logic when focus leaves the box. It also records lastvalue on
        /// success and restores it on rejection.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
        {

            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long max = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                    // Writes to the same maxremote1 target as the KeyDown path.
                    SetValue(max, maxremote1);
                    lastvalue = Tb_Rem1_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (-199,99 -> +199,99)";
                caption2taka = "Only number (-199,99 -> +199,99)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem1_Max.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the text on entry, so a rejected edit to the Rem1 shown-places box can be undone.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        /// <summary>
        /// Handles the Enter key for the Rem1 shown-places count. It uses the same packing as Rem0
        /// but writes to decplaces4, which is read and written only by the Rem1 place boxes in this
        /// file.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        // The Rem1 set-places box is parsed without a range test. Text that is not
                        // a number throws, and the catch restores this box.
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // The high byte holds set places and the low byte holds shown places. For
                        // example, 1 and 2 give 0x0102 = 258.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        SetValue(value, decplaces4);
                        lastvalue = Tb_Rem1_ShowPlace.Text;

                        }
                        finally
                        {
                        // The finally block releases the form lock even if SetValue throws.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (0 -> 2)";
                        caption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2)";
                caption2taka = "Only number (0 -> 2)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the Rem1 shown-places logic when focus leaves the box, with the same packing
        /// into decplaces4.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
        {

            try
            {
                if ((Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    // Same packing as the KeyDown path. For example, setPlace 2 and showPlace 0
                    // give 0x0200 = 512.
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(value, decplaces4);
                    lastvalue = Tb_Rem1_ShowPlace.Text;

                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    message = "Only number (0 -> 2)";
                    caption = "Only number (0 -> 2)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2)";
                caption2taka = "Only number (0 -> 2)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the text on entry, so a rejected edit to the Rem1 set-places box can be undone.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// Handles the Enter key for the Rem1 set-places count. It packs and writes to decplaces4
        /// like the other place handlers, then sets the maximum length of the Rem1 value box to
        /// suit the chosen number of places.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        SetValue(value, decplaces4);
                        lastvalue = Tb_Rem1_SetPlace.Text;
                        // Compares the raw text, so only the exact strings "2", "1" and "0" change
                        // MaxLength. An accepted entry written another way, such as with a
                        // trailing zero decimal, still writes the packed value but leaves
                        // MaxLength as it was.
                        if (Tb_Rem1_SetPlace.Text == "2")
                        {
                            // Seven characters fit a signed two-decimal value at the range limit,
                            // such as "-199,99".
                            Tb_Rem1_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "1")
                        {
                            // Six characters fit the one-decimal form, such as "-199,9". Each
                            // fewer decimal place allows one fewer character.
                            Tb_Rem1_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "0")
                        {
                            Tb_Rem1_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        // Runs whether or not the write or the MaxLength update threw, so the lock
                        // is always released before the outer catch.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        message = "Only number (0 -> 2)";
                        caption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the snapshot from Tb_Rem1_SetPlace_Enter or the last accepted
                        // entry, and leaves MaxLength untouched.
                        Tb_Rem1_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message2taka, caption2taka;
                MessageBoxButtons buttons2taka;
                DialogResult result2taka;
                message2taka = "Only number (0 -> 2)";
                caption2taka = "Only number (0 -> 2)";
                buttons2taka = MessageBoxButtons.OK;
                result2taka = MessageBox.Show(message2taka, caption2taka, buttons2taka);
                // A parse failure in either Rem1 place box also ends here, restoring this box and
                // leaving MaxLength unchanged.
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }
    }
}
