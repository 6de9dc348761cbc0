/*
 * Validates and commits operator edits from the form's remote-setting text boxes. Each accepted
 * entry becomes an integer that is passed to SetValue or SetMaskValue together with a form field
 * that chooses the destination. The boxes share one pattern: an Enter handler snapshots the text
 * into the shared lastvalue field, a KeyDown handler commits on Return, and a Leave handler
 * repeats the commit when focus moves away. A commit parses, range-checks, then scales or packs
 * the number, writes it while holding the form's monitor, and finally records the text as
 * lastvalue. A rejected value or any exception shows a message box and puts the snapshot back.
 */
namespace Caldelio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUIxxxBL_fw_0212 : Form
    {
        /// <summary>
        /// Commits the Rem1 show-place box on Return. The number is packed with the Rem1 set-place
        /// box into one word, which is passed to SetValue with decplaces4.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits here. Other keys do nothing in this handler, so typing stays
                // free until Return or Leave.
                if (e.KeyCode == Keys.Return)
                {
                    // Only the 0 to 2 range is tested here, so fractions pass too. For example,
                    // 1.5 is accepted and only becomes an integer in the conversion below.
                    if (Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) >= 0)
                    {
                        // The packed write and the lastvalue update run under the form's monitor,
                        // serialized with any other code that locks the same form instance. The
                        // try/finally guarantees the release.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64(double) rounds to the nearest integer, with halves going
                        // to even. So "1.5" sends 2 and "0.5" sends 0, although the box still
                        // shows the typed text.
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
                        // The sibling set-place box is parsed but not range-checked in this
                        // handler. If it is non-numeric, or above 127 so that setPlace << 8
                        // exceeds the short range in Convert.ToInt16, the catch runs and resets
                        // this box even when its own text was valid.
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
                        // Set-place goes in the high byte and show-place in the low byte. For
                        // example, set-place 2 and show-place 1 give 2 << 8 = 512, plus 1, which
                        // is 513 (0x0201).
                        long num3 = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // The show-place and set-place handlers for Rem1 all rebuild the same word
                        // from both boxes. Whichever box was edited, the current state of both is
                        // sent to decplaces4.
                        this.SetValue(num3, this.decplaces4);
                        // lastvalue is only updated after the write succeeds. A later rejection
                        // therefore restores the last text that was actually sent, not the last
                        // text typed.
                        this.lastvalue = this.Tb_Rem1_ShowPlace.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Reached for a parsed number outside 0 to 2, such as 3 or -1. Nothing is
                        // sent in this branch.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Puts back the snapshot, so the box never keeps showing a value that was
                        // not sent.
                        this.Tb_Rem1_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches parse failures and any exception from the packing or the write, shows
                // the same range message, and restores the snapshot.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem1_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves the Rem1 show-place box and repeats the Return commit without
        /// testing a key. A value already committed with Return is therefore sent again to
        /// decplaces4 when the user tabs away.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0 to 2 test as the Return path. An empty box fails to parse here and is
                // restored by the catch.
                if (Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
                    // Both boxes are re-read on every commit, so a change made only in the
                    // set-place box is still carried in the high byte.
                    long num3 = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(num3, this.decplaces4);
                    this.lastvalue = this.Tb_Rem1_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Restoring the text does not fire Leave again, because focus has already
                    // moved on.
                    this.Tb_Rem1_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem1_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the set-place text on entry. lastvalue is a single field shared by all boxes,
        /// so it only holds the value of the box that most recently took focus.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// Commits the Rem1 set-place box on Return using the same packed word as the show-place
        /// handlers. It also resizes the maximum input length of Tb_Rem1_Value to match the chosen
        /// setting.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same 0 to 2 test as the show-place box.
                    if (Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Here the sibling is the show-place box, read unchecked. A non-numeric
                        // show-place text sends control to the catch, which resets this box.
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
                        // For example, set-place 1 with show-place 0 gives 1 << 8 = 256.
                        long num3 = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        this.SetValue(num3, this.decplaces4);
                        // The snapshot is refreshed before MaxLength is adjusted. If the resizing
                        // threw, the catch would restore this new text.
                        this.lastvalue = this.Tb_Rem1_SetPlace.Text;
                        // This compares the raw text, not the parsed number. Text such as "2.0" or
                        // "1.6" passes the range check and is sent, but matches no branch, so
                        // MaxLength stays as it was.
                        if (this.Tb_Rem1_SetPlace.Text == "2")
                        {
                            // Seven characters fit a two-decimal signed entry such as "-199.99".
                            this.Tb_Rem1_Value.MaxLength = 7;
                        }
                        else if (this.Tb_Rem1_SetPlace.Text == "1")
                        {
                            // Six characters fit "-199.9".
                            this.Tb_Rem1_Value.MaxLength = 6;
                        }
                        else if (this.Tb_Rem1_SetPlace.Text == "0")
                        {
                            // Five characters fit "-199".
                            this.Tb_Rem1_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // The set-place text returns to the snapshot, and MaxLength keeps its
                        // earlier setting because no branch above ran.
                        this.Tb_Rem1_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem1_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Rem1 set-place commit when focus leaves. Unlike the Return handler, it does
        /// not change the MaxLength of Tb_Rem1_Value.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
                    // The packed word is rebuilt exactly as in the Return path, so leaving after
                    // Return sends the same value to decplaces4 a second time.
                    long num3 = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(num3, this.decplaces4);
                    this.lastvalue = this.Tb_Rem1_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem1_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem1_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the Rem2 value text for restoring after a rejected edit.
        /// </summary>
        private void Tb_Rem2_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Value.Text;
        }

        /// <summary>
        /// Commits the Rem2 value on Return. The number is scaled by 100 to a whole count and
        /// passed to SetValue with remote2.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one side holds, which means -200 < x <=
                    // 199.99. For example, 150 gives true ^ false (accepted), -250 gives true ^
                    // true (rejected), and 250 gives false ^ false (rejected). A value such as
                    // -199.995 also passes.
                    if ((Convert.ToDouble(this.Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Value.Text) <= -200.0))
                    {
                        // The write and snapshot update run under the form's monitor, as in the
                        // place handlers.
                        Monitor.Enter(this);
                        // Scaling by 100 keeps two decimals as an integer. For example, 12.34
                        // becomes 1234 and -199.99 becomes -19999. A third decimal is rounded away
                        // by Convert.ToInt64.
                        long num1 = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Value.Text) * 100.0);
                        // Signed whole count sent with remote2 as the target.
                        this.SetValue(num1, this.remote2);
                        this.lastvalue = this.Tb_Rem2_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message text shows a comma as the decimal separator. Parsing still
                        // follows the current culture.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Rem2_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Rem2 value commit when focus leaves. A value committed with Return is sent
        /// again to remote2.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same open-below, closed-above range as the Return path.
                if ((Convert.ToDouble(this.Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Same ×100 scaling. For example, -0.5 becomes -50.
                    long num1 = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Value.Text) * 100.0);
                    this.SetValue(num1, this.remote2);
                    this.lastvalue = this.Tb_Rem2_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem2_Value.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the Rem2 step text.
        /// </summary>
        private void Tb_Rem2_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Step.Text;
        }

        /// <summary>
        /// Commits the Rem2 step on Return. The number is scaled by 100 to fit one byte and written
        /// through SetMaskValue into the low byte of the step3 target.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts 0 < x <= 2.55. Zero gives true ^ true and is rejected, and 3
                    // gives false ^ false. For example, 1.25 gives true ^ false and is accepted.
                    if ((Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Scaled by 100 and rounded, so 2.55 becomes 255, the largest byte value,
                        // and 1.25 becomes 125. A tiny entry such as 0.001 passes the range check
                        // but rounds to 0.
                        ushort step = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Step.Text) * 100.0);
                        // The 0xff mask covers the low byte. step3 is also written by the Rem3
                        // step handler under mask 0xff00 with its value shifted into the high
                        // byte, so the two steps share one word.
                        this.SetMaskValue(0xff, step, this.step3);
                        this.lastvalue = this.Tb_Rem2_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restoring the text sends nothing, so the previous step stays in effect.
                        this.Tb_Rem2_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Rem2 step commit when focus leaves, with the same range and low-byte mask.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // Same rounding as the Return path. For example, 0.5 becomes 50.
                    ushort step = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Step.Text) * 100.0);
                    this.SetMaskValue(0xff, step, this.step3);
                    this.lastvalue = this.Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem2_Step.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the Rem2 minimum text.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Commits the Rem2 minimum on Return. It uses the same range and ×100 scaling as the Rem2
        /// value and writes to minremote2. It is not compared with the maximum box.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99, as for the Rem2 value.
                    if ((Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // For example, -12.5 becomes -1250.
                        long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0);
                        // Signed whole count sent with minremote2 as the target.
                        this.SetValue(min, this.minremote2);
                        this.lastvalue = this.Tb_Rem2_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Rem2_Min.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the minimum commit when focus leaves, so a Return-committed value is sent twice.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0);
                    this.SetValue(min, this.minremote2);
                    this.lastvalue = this.Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem2_Min.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the Rem2 maximum text.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Commits the Rem2 maximum on Return. It uses the same range and scaling as the minimum
        /// and writes to maxremote2 without checking it against the minimum.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // For example, 199.99 becomes 19999, the largest count the range check
                        // lets through.
                        long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0);
                        // Signed whole count sent with maxremote2 as the target.
                        this.SetValue(max, this.maxremote2);
                        this.lastvalue = this.Tb_Rem2_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Rem2_Max.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the maximum commit when focus leaves.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0);
                    this.SetValue(max, this.maxremote2);
                    this.lastvalue = this.Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem2_Max.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the Rem2 show-place text.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
        }

        /// <summary>
        /// Commits the Rem2 show-place box on Return. It packs the Rem2 place pair into one word
        /// like Rem1, but sends it with decplaces5.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same 0 to 2 range applies, and fractions are accepted and rounded below.
                    if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                        // The sibling set-place box is read without a range check. A failure there
                        // resets this box through the catch.
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                        // For example, set-place 0 and show-place 2 give 0 + 2 = 2. Set-place 1
                        // and show-place 2 give 256 + 2 = 258.
                        long num3 = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        this.SetValue(num3, this.decplaces5);
                        this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Rem2 show-place commit when focus leaves.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // Rebuilt from both boxes, so the stored set-place survives a show-place edit.
                    long num3 = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(num3, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the Rem2 set-place text.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Commits the Rem2 set-place box on Return into the same decplaces5 word. Unlike the Rem1
        /// set-place handler, it changes no text box's MaxLength.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                        // For example, set-place 2 and show-place 0 give 512.
                        long num3 = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        this.SetValue(num3, this.decplaces5);
                        this.lastvalue = this.Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Rem2_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Rem2 set-place commit when focus leaves.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    long num3 = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(num3, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem2_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the Rem3 value text.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Commits the Rem3 value on Return with the same range and ×100 scaling as the Rem2 value.
        /// The target is remote3.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99.
                    if ((Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // For example, 0.07 becomes 7.
                        long num1 = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
                        // Signed whole count sent with remote3 as the target.
                        this.SetValue(num1, this.remote3);
                        this.lastvalue = this.Tb_Rem3_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Rem3_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Rem3 value commit when focus leaves.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num1 = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
                    this.SetValue(num1, this.remote3);
                    this.lastvalue = this.Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem3_Value.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the Rem3 step text.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Step.Text;
        }

        /// <summary>
        /// Commits the Rem3 step on Return. The value is scaled to one byte like the Rem2 step,
        /// then shifted into the high byte of the shared step3 target.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 < x <= 2.55, so zero is rejected just as for the Rem2 step.
                    if ((Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // For example, 1.2 becomes 120.
                        ushort step = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0);
                        // Shifting by 8 moves the byte into bits 8 to 15. For example, 120 becomes
                        // 30720 (0x7800), and 255 becomes 65280 (0xFF00), which still fits the
                        // ushort. The result is kept in the shortvalue field rather than a local.
                        this.shortvalue = (ushort) (((short) step) << 8);
                        // The 0xff00 mask matches the shifted position and pairs with the 0xff
                        // mask that the Rem2 step uses on the same step3 target.
                        this.SetMaskValue(0xff00, this.shortvalue, this.step3);
                        // The snapshot is refreshed only after the masked write.
                        this.lastvalue = this.Tb_Rem3_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Rem3_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches parse failures and exceptions from the write, restores the snapshot, and
                // leaves step3 as it was.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_Step.Text = this.lastvalue;
            }
        }
    }
}
