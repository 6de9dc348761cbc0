/*
 * Validates what an operator types into the remote0 and remote1 text boxes of the form and writes
 * it as a scaled integer to register fields through SetValue and SetMaskValue. Most boxes work in
 * a sequence. An Enter handler saves the box text in the shared lastvalue field. Then a Return key
 * press or focus loss parses the text, checks its range, writes under a lock on the form and saves
 * the accepted text. A rejected or unparsable entry shows a message box and, in most handlers,
 * puts lastvalue back into the box. The two step boxes share the step2 register through byte
 * masks, and the two decimal-place boxes are packed into decplaces3.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Shared;

    public partial class FormUIxxxBL_fw_0212 : Form
    {
        /// <summary>
        /// Return validates the text, scales it by 100 and writes it to the remote0 register.
        /// Leaving the box does the same, so pressing Return and then tabbing away writes the same
        /// value twice.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return pass through with no parsing, so typing digits writes
                // nothing. The Leave handler below covers the case where the user tabs or clicks
                // away instead.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is above -200.0 and at most 199.99. At
                    // -200 both sides are true, and above 199.99 both are false, so both are
                    // rejected. For example, 150 is accepted, while 250 and -200 are not.
                    if ((Convert.ToDouble(this.Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Value.Text) <= -200.0))
                    {
                        // The lock on the form instance covers the register write and the
                        // lastvalue update as one step.
                        Monitor.Enter(this);
                        // The value is stored in hundredths: 12.34 becomes 1234 and -199.99
                        // becomes -19999. Convert.ToInt64 rounds halves to even, so 0.125 * 100 =
                        // 12.5 becomes 12.
                        long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Value.Text) * 100);
                        // The write comes before lastvalue changes, so if SetValue throws, the
                        // catch restores the text that was accepted before, not this one.
                        SetValue(newValue, remote0);
                        // lastvalue is updated only after the write, so a later rejected entry
                        // restores the last value that was sent.
                        this.lastvalue = Tb_Rem0_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessage = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        // MessageBox.Show is modal and returns only after OK is pressed, so the
                        // box text is put back after the user has seen the message.
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                        // lastvalue is a single field shared by every box. It holds the text
                        // recorded by the most recent Enter handler or successful write.
                        this.Tb_Rem0_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed, such as an empty box or letters, or when
                // SetValue throws. The user sees the same message as for an out-of-range number.
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// This validates and writes on focus loss with the same rules as the Return handler.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            // Leave fires whenever focus moves off the box, whether or not the text changed, so an
            // untouched value is parsed and written again each time the user passes through.
            try
            {
                // -199.5 passes and becomes -19950, while 200 fails because 200 <= 199.99 and 200
                // <= -200.0 are both false.
                if ((Convert.ToDouble(this.Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // 1.005 * 100 evaluates to just under 100.5 in double arithmetic, so 1.005 is
                    // written as 100. Entries with more than two decimals are rounded at this
                    // step.
                    long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Value.Text) * 100);
                    SetValue(newValue, remote0);
                    // The text is saved exactly as typed, so the restore point keeps the user's
                    // own formatting rather than a value rebuilt from the register.
                    this.lastvalue = Tb_Rem0_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // This branch handles parsed numbers outside the window. Unparsable text goes
                    // to the catch, which shows the same message.
                    string sMessage = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    // The register keeps whatever was last written and the box shows lastvalue
                    // again, so the two agree when the last write came from this box.
                    this.Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse failures and range failures end the same way, so the user sees one message
                // for both.
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// This records the text on entry, so a rejected edit can put it back.
        /// </summary>
        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field for all boxes, so this overwrites whatever the previously
            // focused box saved. Each box depends on its own Enter firing before its KeyDown or
            // Leave handler.
            this.lastvalue = Tb_Rem0_Step.Text;
        }

        /// <summary>
        /// This writes the remote0 step to the low byte of the shared step2 register.
        /// </summary>
        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers the step write; other keys leave step2 unchanged.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only for values above 0 and at most 2.55. An entry of 0
                    // makes both sides true and is rejected.
                    if ((Convert.ToDouble(this.Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem0_Step.Text) <= 0))
                    {
                        // The lock wraps the masked write and the lastvalue update together, as in
                        // the value handlers.
                        Monitor.Enter(this);
                        // 2.55 * 100 = 255 is the largest accepted value, which still fits in the
                        // 0xff mask used below. For example, 0.5 becomes 50.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Step.Text) * 100);
                        // The 0xff mask limits this write to the low byte that belongs to remote0.
                        // The high byte is written by the remote1 step handlers.
                        SetMaskValue(0xffL, value, step2);
                        // Saved only after SetMaskValue returns, so a throwing write leaves the
                        // earlier step text as the restore point.
                        this.lastvalue = Tb_Rem0_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An entry of 3 lands here because 3 <= 2.55 and 3 <= 0 are both false. An
                        // entry of -1 lands here because both are true.
                        string sMessage = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                        this.Tb_Rem0_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// This validates and writes the remote0 step on focus loss with the same rules as the
        /// Return handler.
        /// </summary>
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Because Leave repeats the Return check, a step confirmed with Return is written
                // to step2 again when focus moves on.
                if ((Convert.ToDouble(this.Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem0_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // A tiny positive entry such as 0.004 passes the check but scales to 0.4,
                    // which converts to 0, so 0 is written to the low byte.
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Step.Text) * 100);
                    // The value is at most 255 here, so it has no bits outside the 0xff mask it is
                    // written with.
                    SetMaskValue(0xffL, value, step2);
                    this.lastvalue = Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessage = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    // After a rejected step, the box shows the saved text again and step2 is not
                    // written on this path.
                    this.Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                // Parse failures on focus loss restore the saved text the same way as range
                // failures.
                this.Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum box text on focus so that its KeyDown or Leave handler can put back a
        /// rejected entry in Tb_Rem0_Min.
        /// </summary>
        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem0_Min.Text;
        }

        /// <summary>
        /// This writes the remote0 minimum limit in hundredths, using the same range as the value
        /// box.
        /// </summary>
        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The minimum uses the same window as the value box: above -200 and at most
                    // 199.99.
                    if ((Convert.ToDouble(this.Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Min.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // For example, -50.5 is written as -5050.
                        long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Min.Text) * 100);
                        // minremote0 receives the limit in the same hundredths scale as the
                        // remote0 value, so 10 here and 10 in the value box are both written as
                        // 1000.
                        SetValue(newValue, minremote0);
                        this.lastvalue = Tb_Rem0_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessage = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                        // A rejected minimum restores either the text saved by Tb_Rem0_Min_Enter
                        // or the last accepted minimum, whichever set lastvalue more recently.
                        this.Tb_Rem0_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                // Non-numeric minimum text lands here and is replaced the same way as an
                // out-of-range minimum.
                this.Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// This writes the remote0 minimum on focus loss.
        /// </summary>
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss rechecks the minimum with the same window, so tabbing away after
                // Return writes it a second time.
                if ((Convert.ToDouble(this.Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // For example, 0.5 becomes 50 and -199.99 becomes -19999.
                    long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Min.Text) * 100);
                    SetValue(newValue, minremote0);
                    this.lastvalue = Tb_Rem0_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessage = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    this.Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum box text on focus as its restore point.
        /// </summary>
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem0_Max.Text;
        }

        /// <summary>
        /// This writes the remote0 maximum limit in hundredths, using the same range as the value
        /// box.
        /// </summary>
        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same window as the value box, so an entry of 199.99 is accepted and becomes
                    // 19999.
                    if ((Convert.ToDouble(this.Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Max.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Max.Text) * 100);
                        // maxremote0 is the only register this handler writes; the minimum and
                        // value registers are left as they are.
                        SetValue(newValue, maxremote0);
                        this.lastvalue = Tb_Rem0_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessage = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                        this.Tb_Rem0_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                // Unparsable maximum text is handled the same way as an out-of-range maximum.
                this.Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// This writes the remote0 maximum on focus loss.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The Leave check repeats the Return check, so the maximum is written again on
                // every focus loss that passes.
                if ((Convert.ToDouble(this.Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // For example, 120 is written as 12000 and -0.01 as -1.
                    long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Max.Text) * 100);
                    SetValue(newValue, maxremote0);
                    this.lastvalue = Tb_Rem0_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessage = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    this.Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves only the ShowPlace text as the restore point. A failure caused by the SetPlace
        /// text therefore still restores this box alone.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem0_ShowPlace.Text;
        }

        /// <summary>
        /// This packs both remote0 decimal-place boxes into one decplaces3 register whenever either
        /// box changes.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are checked here: any parsed value from 0 to 2
                    // passes.
                    if (Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The inner try with its finally releases the lock even when parsing the
                        // SetPlace box or the write throws. The exception then still reaches the
                        // outer catch.
                        try
                        {
                        // The parsed value is truncated to a short after Convert.ToInt64 rounds
                        // halves to even.
                        short textValue = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
                        // The SetPlace box is parsed as well. If its text is not a number, the
                        // catch restores this box even though its own text was valid.
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
                        // SetPlace goes in the high byte and ShowPlace in the low byte. For
                        // example, SetPlace 1 and ShowPlace 2 give 256 + 2 = 258, and 2 and 0 give
                        // 512.
                        int value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(textValue);
                        // decplaces3 receives both halves together, never a single byte, so the
                        // other box's current text is written back along with this one.
                        SetValue(value, decplaces3);
                        this.lastvalue = Tb_Rem0_ShowPlace.Text;
                        }
                        finally
                        {
                        // Exit here pairs with the Enter above on every path out of the inner try.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string sMessage = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                        // Values such as 2.5 or -1 are rejected here; 0 and 2 are the outermost
                        // accepted entries.
                        this.Tb_Rem0_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // This also catches failures from the SetPlace parse inside the inner try, after
                // the finally has released the lock.
                string str = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// This repacks and writes decplaces3 on focus loss from the ShowPlace box.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // 1.5 passes and is packed as 2, while 0.5 is packed as 0, because Convert.ToInt64
                // rounds halves to even.
                if (Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short textValue = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
                    // Convert.ToInt16 throws OverflowException when the shifted SetPlace value
                    // exceeds 32767. For example, 200 << 8 = 51200, and such an entry is then
                    // treated as invalid.
                    int value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(textValue);
                    SetValue(value, decplaces3);
                    // Only the ShowPlace text is saved, even though both boxes fed the written
                    // value.
                    this.lastvalue = Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string sMessage = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    this.Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the SetPlace text before editing; the ShowPlace box keeps its own text separately.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem0_SetPlace.Text;
        }

        /// <summary>
        /// This uses the same packing as the ShowPlace handlers and is triggered from the SetPlace
        /// box.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only the SetPlace text is range-checked on this path, and the ShowPlace text
                    // is taken as it stands. ShowPlace 5 with SetPlace 1 therefore packs to 256 +
                    // 5 = 261.
                    if (Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Both boxes are read again here, so the register always receives the
                        // current pair rather than only the edited half.
                        short textValue = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
                        // For example, SetPlace 2 and ShowPlace 1 give 2 << 8 = 512, plus 1, which
                        // is 513.
                        int value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(textValue);
                        // Whichever of the two boxes triggers the write, the same pair of texts
                        // produces the same decplaces3 value.
                        SetValue(value, decplaces3);
                        // Only the SetPlace text becomes the restore point, because it is the box
                        // being edited.
                        this.lastvalue = Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string sMessage = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                        // A rejected SetPlace entry such as 3 is replaced by its saved text, and
                        // decplaces3 is not written.
                        this.Tb_Rem0_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                // Non-numeric ShowPlace text also ends here, because it is parsed inside the same
                // try, and the SetPlace box is the one restored.
                this.Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// This repacks and writes decplaces3 on focus loss from the SetPlace box.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0 to 2 check runs on focus loss, so decplaces3 is rewritten each time
                // focus leaves the SetPlace box with a valid entry.
                if (Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short textValue = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
                    // For example, SetPlace 0 and ShowPlace 2 pack to 0 + 2 = 2, leaving the high
                    // byte zero.
                    int value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(textValue);
                    SetValue(value, decplaces3);
                    this.lastvalue = Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string sMessage = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    this.Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote1 value text on focus as its restore point.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// This writes the remote1 value in hundredths, with the same range and scaling as remote0.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same acceptance window as the remote0 value: above -200 and at most 199.99.
                    if ((Convert.ToDouble(this.Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem1_Value.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // For example, 7.25 is written as 725.
                        long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Value.Text) * 100);
                        // Only remote1 is written here; the scaling and the lastvalue handling
                        // match the remote0 value handler.
                        SetValue(newValue, remote1);
                        this.lastvalue = Tb_Rem1_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessage = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                        this.Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                // Parse failures for the remote1 value restore the saved text in the same way as
                // range failures.
                this.Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// This writes the remote1 value on focus loss to the remote1 register.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the check, so a value confirmed with Return is written to remote1
                // again when focus moves on.
                if ((Convert.ToDouble(this.Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem1_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // For example, -0.5 becomes -50.
                    long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Value.Text) * 100);
                    SetValue(newValue, remote1);
                    this.lastvalue = Tb_Rem1_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessage = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    this.Tb_Rem1_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote1 step text on focus. The Leave handler below is the one that restores
        /// it.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// This writes the remote1 step to the high byte of the shared step2 register.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same step window as remote0: above 0 and at most 2.55.
                    if ((Convert.ToDouble(this.Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem1_Step.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // The scaled step is shifted into the high byte: 1.5 becomes 150, which is
                        // 0x96, and then 0x9600. The largest accepted step, 2.55, gives 0xFF00,
                        // which still fits in a ushort.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Step.Text) * 100) << 8);
                        // The 0xff00 mask pairs with the shift above, so only the remote1 half of
                        // step2 is targeted.
                        SetMaskValue(0xff00L, value, step2);
                        // The lock is released right after the masked write, and this path leaves
                        // lastvalue as the Enter handler saved it.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessage = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        // The box keeps the typed text after this message. The Leave handler
                        // checks it again when focus moves away and restores lastvalue if it still
                        // fails.
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                // A parse failure on Return likewise leaves the text in the box for the Leave
                // handler to recheck.
                DialogResult result = MessageBox.Show(str, caption, buttons);
            }
        }

        /// <summary>
        /// This writes the remote1 step on focus loss and records the text as lastvalue after a
        /// successful write.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // A rejected remote1 step is replaced by the saved text on this focus-loss path,
                // whether or not Return was pressed first.
                if ((Convert.ToDouble(this.Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem1_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // For example, 0.01 gives 1 << 8 = 256, which is 0x0100, the smallest nonzero
                    // remote1 step.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Step.Text) * 100) << 8);
                    SetMaskValue(0xff00L, value, step2);
                    // Focus loss saves the accepted text as the restore point for the next
                    // rejected entry.
                    this.lastvalue = Tb_Rem1_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessage = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    this.Tb_Rem1_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem1_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote1 minimum text on focus; only the Leave handler restores it.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// This writes the remote1 minimum limit in hundredths.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same window as the other limits: above -200 and at most 199.99.
                    if ((Convert.ToDouble(this.Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem1_Min.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // For example, -50.25 becomes -5025.
                        long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Min.Text) * 100);
                        SetValue(newValue, minremote1);
                        // The lock is released directly after the write, and lastvalue stays as it
                        // was saved on entry.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessage = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        // The rejected text stays in the box. Tb_Rem1_Min_Leave rechecks it and
                        // restores lastvalue if it still fails.
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
            }
        }

        /// <summary>
        /// This writes the remote1 minimum on focus loss.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss rechecks and rewrites minremote1, so a minimum confirmed with Return
                // is written twice.
                if ((Convert.ToDouble(this.Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem1_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Min.Text) * 100);
                    SetValue(newValue, minremote1);
                    // Saved after the write, so the next rejected minimum restores this text.
                    this.lastvalue = Tb_Rem1_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessage = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    this.Tb_Rem1_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem1_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote1 maximum text on focus as its restore point.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// This writes the remote1 maximum limit in hundredths.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // An entry of 199.99 passes and -200 fails, as for every limit box in this
                    // class.
                    if ((Convert.ToDouble(this.Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem1_Max.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Max.Text) * 100);
                        // For example, 75 is written to maxremote1 as 7500.
                        SetValue(newValue, maxremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessage = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        // As with the minimum, the rejected text stays until Tb_Rem1_Max_Leave
                        // rechecks it.
                        DialogResult result = MessageBox.Show(sMessage, caption, button);
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                // Non-numeric text also stays in the box after this message.
                DialogResult result = MessageBox.Show(str, caption, buttons);
            }
        }

        /// <summary>
        /// This writes the remote1 maximum on focus loss.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss is the path that saves and restores the remote1 maximum text.
                if ((Convert.ToDouble(this.Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem1_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // For example, 100.1 becomes 10010 after rounding.
                    long newValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Max.Text) * 100);
                    SetValue(newValue, maxremote1);
                    this.lastvalue = Tb_Rem1_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessage = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(sMessage, caption, button);
                    this.Tb_Rem1_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(str, caption, buttons);
                this.Tb_Rem1_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// This records the remote1 decimal-place text on entry for restoring later.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
        {
            // Entering this box replaces the restore point left by whichever box had focus before.
            this.lastvalue = Tb_Rem1_ShowPlace.Text;
        }
    }
}
