/*
 * Validates and commits the numbers typed into the remote 2 and remote 3 text boxes: value, step,
 * minimum, maximum and decimal places. Each box works the same way. Its Enter handler saves the
 * current text in the shared lastvalue field. Its KeyDown handler (Return only) and its Leave
 * handler parse the text, check the range, scale it to an integer and pass it, with a target field
 * such as remote2 or step3, to SetValue or SetMaskValue while locking the form instance. Bad input
 * raises a message box and, in most handlers, puts back the saved text.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI09x : Form
    {
        /// <summary>
        /// Commits the remote 2 value when focus leaves the box. The text is parsed, scaled to
        /// hundredths and written to remote2. If the text is rejected, the text saved by the last
        /// Enter handler is restored.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Value.Text) <= -200.0)
                {
                    // Locking on the form instance serializes this write with any other code that
                    // locks the same object. The finally block releases the lock even if the
                    // conversion or SetValue throws.
                    Monitor.Enter(this);
                    try
                    {
                    // Scales to hundredths. Convert.ToInt64 rounds to the nearest integer instead
                    // of truncating, so a product such as 1233.9999999 from 12.34 * 100 still
                    // gives 1234, and -5.5 gives -550.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Value.Text) * 100.0);
                    this.SetValue(num, this.remote2);
                    // The accepted text becomes the fallback for the next rejection, so a later
                    // bad entry is reverted to this value rather than to the text saved on entry.
                    this.lastvalue = this.Tb_Rem2_Value.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem2_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached on any exception, mainly a FormatException or OverflowException from
                // parsing. Exceptions thrown by SetValue inside the lock also land here after the
                // finally block has released it.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem2_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text on entry so a rejected edit can put it back. One lastvalue field
        /// serves every box, which works because only the focused box uses it.
        /// </summary>
        private void Tb_Rem2_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Step.Text;
        }

        /// <summary>
        /// Commits the remote 2 step when Return is pressed. Any other key returns at once without
        /// validating.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                // The XOR accepts values above 0 and at most 2.55. Zero itself makes both sides
                // true and is rejected. 3.0 makes both false and is rejected too.
                if (Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    // Step in hundredths fits in one byte. For example, 2.55 gives 255 and 1.5
                    // gives 150 (0x0096).
                    ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Step.Text) * 100.0);
                    // Mask 255 covers the low eight bits of step3, where this value sits. The
                    // remote 3 step uses the high byte of the same step3 field.
                    this.SetMaskValue(255L, num, this.step3);
                    this.lastvalue = this.Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    this.Tb_Rem2_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem2_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Return handler above, run when the step box loses
        /// focus, so tabbing away also commits the step.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Step.Text) * 100.0);
                    this.SetMaskValue(255L, num, this.step3);
                    this.lastvalue = this.Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    this.Tb_Rem2_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem2_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum text on entry as the fallback for a rejected edit.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Commits the remote 2 minimum on Return. It uses the same (-200, 199.99] range and
        /// hundredths scaling as the value box, and the target is minremote2.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                if (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // For example, -10.25 becomes -1025 before it is stored in minremote2.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0);
                    this.SetValue(num, this.minremote2);
                    this.lastvalue = this.Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem2_Min.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem2_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the minimum handler, so the minimum is written whether the user
        /// presses Return or tabs away.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0);
                    this.SetValue(num, this.minremote2);
                    this.lastvalue = this.Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem2_Min.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem2_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum text on entry as the fallback for a rejected edit.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Commits the remote 2 maximum to maxremote2 on Return, using the same range check and
        /// hundredths scaling as the minimum.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                if (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0);
                    this.SetValue(num, this.maxremote2);
                    this.lastvalue = this.Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem2_Max.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the maximum handler. It writes maxremote2 with the same scaling.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0);
                    this.SetValue(num, this.maxremote2);
                    this.lastvalue = this.Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem2_Max.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the show-places text on entry as the fallback for a rejected edit.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
        }

        /// <summary>
        /// Commits the decimal places on Return. Both the show and the set place boxes are read and
        /// packed into one value, so editing either box rewrites both halves.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                // The value must lie between 0 and 2. Parse failures go to the catch block.
                if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0.0)
                {
                    // The try/finally ensures the lock on the form is released if parsing the
                    // other box's text throws.
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    // The set place box is read here as it stands, without the 0 to 2 check. If
                    // its text does not parse, the catch block shows the message and restores this
                    // box, not that one.
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // Set places go in the high byte and show places in the low byte. For example,
                    // set 1 and show 2 give 1 << 8 + 2 = 256 + 2 = 258 (0x0102).
                    long places = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    this.SetValue(places, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the show-places handler. It performs the same packing into
        /// decplaces5.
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
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    // Fractional input is rounded by Convert.ToInt64 before the cast. For example,
                    // 1.4 gives 1 and 1.6 gives 2.
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    long places = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    this.SetValue(places, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-places text on entry as the fallback for a rejected edit.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Commits the decimal places on Return from the set place box. It has the same packing as
        /// the show-place handlers, but here the set place box is range-checked and the show place
        /// box is read unchecked.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // For example, set 2 and show 0 give 512, with only the high byte set.
                    long places = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    this.SetValue(places, this.decplaces5);
                    // Only this box's text is remembered as the fallback, even though both boxes
                    // were read.
                    this.lastvalue = this.Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem2_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the set-places handler. It writes the same packed value to
        /// decplaces5.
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
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    long places = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);
                    this.SetValue(places, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem2_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 3 value text on entry as the fallback for a rejected edit.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Commits the remote 3 value to remote3 on Return. It uses the same range, (-200, 199.99],
        /// and the same hundredths scaling as remote 2.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                if (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // For example, 199.99 gives 19999. The lock is released only when SetValue
                    // returns normally.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
                    this.SetValue(num, this.remote3);
                    this.lastvalue = this.Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem3_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the remote 3 value handler.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
                    this.SetValue(num, this.remote3);
                    this.lastvalue = this.Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem3_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 3 step text on entry as the fallback for a rejected edit.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Step.Text;
        }

        /// <summary>
        /// Commits the remote 3 step on Return into the high byte of step3, which it shares with
        /// the remote 2 step.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                if (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    // Hundredths shifted into the high byte. For example, 1.5 gives 150, then 150
                    // << 8 = 38400 (0x9600). The maximum, 2.55, gives 0xFF00, which still fits in
                    // a ushort.
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8);
                    // The shifted step is also kept in the shortvalue field, so it stays there
                    // after this handler returns.
                    this.shortvalue = num;
                    // Mask 65280 (0xFF00) covers the high byte, matching the shifted value, so the
                    // remote 2 step in the low byte is kept apart.
                    this.SetMaskValue(65280L, this.shortvalue, this.step3);
                    this.lastvalue = this.Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    this.Tb_Rem3_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the remote 3 step handler. It uses the same shift and mask, but
        /// the value goes straight to SetMaskValue without being stored in shortvalue.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8);
                    this.SetMaskValue(65280L, num, this.step3);
                    this.lastvalue = this.Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    this.Tb_Rem3_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 3 minimum text on entry.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// Commits the remote 3 minimum to minremote3 on Return, with the same range check and
        /// hundredths scaling. In this handler, a rejected entry only shows the message, and an
        /// accepted one does not update lastvalue.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // For example, -0.5 becomes -50 before it is written to minremote3.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
                    this.SetValue(num, this.minremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Focus-loss version of the remote 3 minimum handler, with the same message-only response
        /// to bad input.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
                    this.SetValue(num, this.minremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Saves the remote 3 maximum text on entry.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Max.Text;
        }

        /// <summary>
        /// Commits the remote 3 maximum to maxremote3 on Return, with the same range check and
        /// hundredths scaling. Bad input only raises the message.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                    return;
                if (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
                    this.SetValue(num, this.maxremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Focus-loss version of the remote 3 maximum handler.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
                    this.SetValue(num, this.maxremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Saves the remote 3 show-places text on entry so it can serve as the fallback for that
        /// box.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
        }
    }
}
