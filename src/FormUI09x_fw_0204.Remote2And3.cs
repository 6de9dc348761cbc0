/*
 * Checks the numbers typed into the form's Rem2 and Rem3 text boxes and passes them, scaled to
 * integers, to SetValue or SetMaskValue along with targets such as step3, minremote2 and
 * decplaces5. Each box follows one cycle. Its Enter handler saves the current text in lastvalue.
 * Pressing Return, or leaving the box, parses the text and checks its range, then either commits
 * it or shows a message box and, in most handlers, puts the saved text back. Value, min, max and
 * step entries become whole hundredths, and the two step boxes share step3, one in each byte.
 * Every commit runs inside Monitor.Enter(this), so it is serialized with any other code that locks
 * on the form.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI09x_fw_0204 : Form
    {
        /// <summary>
        /// Holds the last shifted Rem3 step written by the Return handler. The Leave handler
        /// computes the same number into a local instead, so this field reflects only Return
        /// commits.
        /// </summary>
        private ushort shortvalue;
        /// <summary>
        /// Rem3 value entry. Its MaxLength is changed by the Rem3 show-places Return handler to fit
        /// the number of decimals chosen there.
        /// </summary>
        private TextBox Tb_Rem3_Value;
        /// <summary>
        /// Rem2 set-places entry. It is read together with Tb_Rem2_ShowPlace whenever either of
        /// them commits, because both go into one packed value.
        /// </summary>
        private TextBox Tb_Rem2_SetPlace;
        private TextBox Tb_Rem2_ShowPlace;
        /// <summary>
        /// Rem2 step entry, committed into the low byte of step3.
        /// </summary>
        private TextBox Tb_Rem2_Step;
        /// <summary>
        /// Rem2 max and min entries, committed as hundredths to maxremote2 and minremote2.
        /// </summary>
        private TextBox Tb_Rem2_Max;
        private TextBox Tb_Rem2_Min;
        /// <summary>
        /// Rem3 place entries, packed together into decplaces6 in the same way as the Rem2 pair
        /// goes into decplaces5.
        /// </summary>
        private TextBox Tb_Rem3_ShowPlace;
        private TextBox Tb_Rem3_SetPlace;
        /// <summary>
        /// Rem3 step entry, committed into the high byte of step3.
        /// </summary>
        private TextBox Tb_Rem3_Step;
        /// <summary>
        /// Rem3 max and min entries, committed as hundredths to maxremote3 and minremote3.
        /// </summary>
        private TextBox Tb_Rem3_Max;
        private TextBox Tb_Rem3_Min;

        /// <summary>
        /// Commits the Rem2 step when Return is pressed. The value is sent as hundredths in the low
        /// byte of step3, and lastvalue becomes the new fallback text.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every other key returns at once, so ordinary typing is left to the text box and
                // nothing is parsed until Return.
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // The XOR is true only when the value is at most 2.55 and not at most 0. So 1.5
                // passes (true ^ false), 0 and -1 fail (true ^ true), and 3 fails (false ^ false).
                // The accepted range is therefore above 0 up to 2.55.
                if ((Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 0.0))
                {
                    // Locks on the form itself, so this write cannot interleave with other code
                    // that takes the same lock.
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer rather than truncating, so a
                    // product that lands a hair under a whole number still gives that number. For
                    // example, 2.55 becomes 255 and 0.5 becomes 50. The largest accepted value,
                    // 255, fits in one byte.
                    ushort mask = (ushort) Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem2_Step.Text) * 100.0));
                    // The 0xff mask pairs with an unshifted value, which places this step in the
                    // low byte of step3. The Rem3 step handlers write the high byte of the same
                    // target with 0xff00.
                    this.SetMaskValue(0xffL, mask, this.step3);
                    // Only a committed value becomes the text to restore after a later bad entry.
                    this.lastvalue = this.Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                    return;
                }
                // The message text and the caption are the same string. The box is then reset to
                // the last accepted text.
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_Step.Text = this.lastvalue;
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Applies the same check and commit as the Return handler when focus leaves the box.
        /// Pressing Return and then tabbing away therefore sends the same value twice.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // Same scaling as on Return: 0.75 becomes 75, written under the low-byte mask.
                    ushort mask = (ushort) Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem2_Step.Text) * 100.0));
                    this.SetMaskValue(0xffL, mask, this.step3);
                    this.lastvalue = this.Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // A parse failure on leaving also shows the message and reverts the text, so the
                // box never stays with unparseable content.
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every box on this form. It is overwritten whenever any
        /// of them gains focus, so it always holds the fallback for the box currently being edited.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Commits the Rem2 minimum on Return as a signed count of hundredths through SetValue to
        /// minremote2.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // The XOR accepts values above -200 up to 199.99. For example, -150 gives true ^
                // false and passes, while -200 gives true ^ true and fails, as does 250.
                if ((Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // The result is a long, so negatives survive: -12.34 becomes -1234 and 199.99
                    // becomes 19999.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0));
                    // minremote2 is handed to SetValue as the target for this number.
                    this.SetValue(txtvalue, this.minremote2);
                    this.lastvalue = this.Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Rejected text is replaced by the last accepted text after the message is
                    // closed.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_Min.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Non-numeric input is handled like an out-of-range value.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and commit as the Return handler when focus moves away.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Same scaling to hundredths: 5.5 becomes 550.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0));
                    this.SetValue(txtvalue, this.minremote2);
                    this.lastvalue = this.Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_Min.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem2 maximum's current text as the fallback before editing starts.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Commits the Rem2 maximum on Return, using the same range and scaling as the minimum but
        /// targeting maxremote2.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Same half-open range as the minimum box: above -200 up to 199.99. Nothing here
                // compares the maximum with the minimum.
                if ((Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // For example, 100.25 becomes 10025.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0));
                    // maxremote2 is handed to SetValue as the target for this number.
                    this.SetValue(txtvalue, this.maxremote2);
                    this.lastvalue = this.Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_Max.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return handler's validation and commit when focus leaves the box.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Scales to hundredths exactly as on Return.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0));
                    this.SetValue(txtvalue, this.maxremote2);
                    this.lastvalue = this.Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_Max.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the show-places text so a rejected entry can be undone.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
        }

        /// <summary>
        /// On Return, packs the Rem2 set-places and show-places numbers into one value and sends it
        /// to decplaces5.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Both limits, 0 and 2, are checked.
                if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0.0)
                {
                    // The try/finally releases the lock even when parsing the other box throws
                    // inside it. That exception then reaches the outer catch.
                    Monitor.Enter(this);
                    try
                    {
                    // A fractional entry that passed the 0 to 2 check is rounded to the nearest
                    // even integer at a tie. For example, 1.5 becomes 2 and 0.5 becomes 0.
                    short showPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    // The set-places box is read here without its own range check. If it holds
                    // non-numeric text, the throw is caught below, and it is this show-places box
                    // that gets reverted.
                    short setPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // Set-places goes in the high byte and show-places in the low byte. For
                    // example, set 2 and show 1 give 512 + 1 = 513 (0x0201).
                    long txtvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    // decplaces5 is handed to SetValue as the target for the packed number.
                    this.SetValue(txtvalue, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // An out-of-range entry is reverted after the message.
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Also covers a parse failure in Tb_Rem2_SetPlace, since both boxes are parsed
                // inside this try.
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// On leaving the box, commits the same packed Rem2 places value as the Return handler.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    short setPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // Packs the same way as on Return: set 0 and show 2 give 0x0002.
                    long txtvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    this.SetValue(txtvalue, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-places text as the fallback for this box.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Commits the same packed decplaces5 value as the show-places handlers. Here the
        /// set-places box is range-checked, and the show-places box is read as it stands.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // This is an inclusive check, so 0 and 2 both pass, unlike the XOR checks used for
                // the scaled values.
                if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    short setPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // For example, set 1 and show 2 give 256 + 2 = 258.
                    long txtvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    this.SetValue(txtvalue, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits the packed Rem2 places value when focus leaves the set-places box.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    short setPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // Packing matches the other three places handlers, so the order in which the
                    // two boxes are edited does not change the packed value.
                    long txtvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    this.SetValue(txtvalue, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem3 value text as the fallback before editing.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Commits the Rem3 value on Return as signed hundredths through SetValue to remote3.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Accepts values above -200 up to 199.99. The MaxLength set by the show-places
                // handler limits how many characters can be typed, not this range.
                if ((Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // For example, -3.5 becomes -350.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0));
                    // remote3 is handed to SetValue as the target for this number.
                    this.SetValue(txtvalue, this.remote3);
                    this.lastvalue = this.Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem3_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Applies the Return handler's validation and commit when focus leaves the value box.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Scales to hundredths exactly as on Return.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0));
                    this.SetValue(txtvalue, this.remote3);
                    this.lastvalue = this.Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem3_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem3 step text as the fallback before editing.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Step.Text;
        }

        /// <summary>
        /// Commits the Rem3 step on Return into the high byte of step3. The shifted value is also
        /// kept in shortvalue.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Same XOR as the Rem2 step: values above 0 up to 2.55 pass, while 0 and negatives
                // fail.
                if ((Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // Hundredths are shifted left by 8 before the cast. For example, 1.2 becomes
                    // 120, then 30720 (0x7800). The largest accepted value, 2.55, becomes 255,
                    // then 0xFF00, which still fits a ushort.
                    this.shortvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0)) << 8);
                    // The 0xff00 mask pairs with the shift, which places this step in the high
                    // byte of the step3 target that the Rem2 step writes in the low byte.
                    this.SetMaskValue(0xff00L, this.shortvalue, this.step3);
                    this.lastvalue = this.Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem3_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits the high-byte step when focus leaves the box, using a local value instead of
        /// shortvalue.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // Same computation as on Return: 0.5 becomes 50, then 12800 (0x3200).
                    ushort mask = (ushort) (Convert.ToInt64(Convert.ToDouble(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0)) << 8);
                    this.SetMaskValue(0xff00L, mask, this.step3);
                    this.lastvalue = this.Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem3_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem3 minimum text in lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// Commits the Rem3 minimum on Return as hundredths to minremote3. This handler neither
        /// updates nor reads lastvalue.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Accepts values above -200 up to 199.99.
                if ((Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // For example, -199.99 becomes -19999.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0));
                    this.SetValue(txtvalue, this.minremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    // Only the message is shown. The typed text is left in the box.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                }
            }
            catch (Exception)
            {
                // A parse failure also leaves the typed text in place after the message.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Commits the Rem3 minimum when focus leaves the box. Rejection handling matches the
        /// Return handler: a message, with the text left unchanged.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Scales to hundredths exactly as on Return.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0));
                    this.SetValue(txtvalue, this.minremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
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
        /// Saves the Rem3 maximum text in lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Max.Text;
        }

        /// <summary>
        /// Commits the Rem3 maximum on Return as hundredths to maxremote3. On rejection it shows a
        /// message and leaves the text as typed.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Same half-open range as the other scaled boxes. No comparison is made with the
                // Rem3 minimum.
                if ((Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // For example, 150 becomes 15000.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0));
                    this.SetValue(txtvalue, this.maxremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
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
        /// Commits the Rem3 maximum when focus leaves the box, with the same scaling and target as
        /// on Return.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Scales to hundredths exactly as on Return.
                    long txtvalue = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0));
                    this.SetValue(txtvalue, this.maxremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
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
        /// Saves the Rem3 show-places text as the fallback before editing.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// On Return, packs the Rem3 place counts into decplaces6 and then resizes the Rem3 value
        /// box to match the number of shown decimals.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Inclusive 0 to 2, the same check as for the Rem2 places.
                if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Rounds to the nearest even integer at a tie, so 1.5 becomes 2.
                    short showPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    // Set-places is read without a range check. A parse failure here is caught
                    // below, and the show-places box is reverted.
                    short setPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    // Set-places goes in the high byte and show-places in the low byte. For
                    // example, set 1 and show 1 give 257 (0x0101).
                    long txtvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    // decplaces6 is handed to SetValue as the target for the packed number.
                    this.SetValue(txtvalue, this.decplaces6);
                    this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
                    // The MaxLength choice compares the raw text, not the parsed number. An entry
                    // such as "2.0" or "1.5" passes the range check and is packed, but matches
                    // none of these strings, so MaxLength keeps its previous value.
                    if (this.Tb_Rem3_ShowPlace.Text == "2")
                    {
                        // Seven characters fit the widest two-decimal entry, such as "-199,99".
                        this.Tb_Rem3_Value.MaxLength = 7;
                    }
                    else if (this.Tb_Rem3_ShowPlace.Text == "1")
                    {
                        // Six characters fit a one-decimal entry such as "-199,9".
                        this.Tb_Rem3_Value.MaxLength = 6;
                    }
                    else if (this.Tb_Rem3_ShowPlace.Text == "0")
                    {
                        // Five characters fit a whole entry with its sign, such as "-199", with
                        // one character to spare.
                        this.Tb_Rem3_Value.MaxLength = 5;
                    }
                    }
                    finally
                    {
                    // Releases the lock after the MaxLength update as well, whether or not
                    // anything above threw.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // An out-of-range entry is reverted to the last accepted text.
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Also handles a parse failure in Tb_Rem3_SetPlace, since both boxes are parsed
                // inside this try.
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }
    }
}
