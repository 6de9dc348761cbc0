/*
 * Handles the edit boxes for two remote channels, numbered 3 and 4, on this form. Each box's Enter
 * handler saves its text in the shared lastvalue field. Its KeyDown handler (Return only) and its
 * Leave handler parse the text with the current culture, check the range, scale the number to an
 * integer and write it under a lock on the form. The write goes through SetValue or SetMaskValue
 * to a target field such as remote3, maxremote3, step4 or decplaces6. Value, Max and Min are sent
 * as hundredths, a step as hundredths in one byte of a word, and the two place counts as the high
 * and low bytes of one word. Bad input shows a message box, and the Value, Step and place boxes
 * also put back the text held in lastvalue.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUIxxxBL_fw_0209 : Form
    {
        /// <summary>
        /// Stores the box's text in the shared lastvalue field when the box gets focus. The Max and
        /// Min handlers in this file never read it back: only the Value, Step and place boxes
        /// restore from it.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Max.Text;
        }

        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one comparison holds, so the accepted
                    // range is above -200.0 up to 199.99. For example, 150 passes (true, false),
                    // -200 fails (true, true) and 250 fails (false, false).
                    if (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0)
                    {
                        // Holds the form's monitor during the write, so it cannot interleave with
                        // any other code that locks the same form instance.
                        Monitor.Enter(this);
                        // Scales to hundredths and rounds to the nearest whole number with
                        // Convert.ToInt64. For example, 12.34 becomes 1234 and -5.5 becomes -550.
                        long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
                        this.SetValue(max, this.maxremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number stays in the box as typed. Nothing is written,
                        // and lastvalue is not put back.
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write whenever focus leaves the box. A value already
        /// confirmed with Return is therefore written a second time on leaving.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
                    this.SetValue(max, this.maxremote3);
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
        /// Stores the Min box's text in lastvalue. The Min handlers below never restore it.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// Same flow as the Max box, but the scaled number goes to the minremote3 target. No check
        /// here compares Min against Max.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range as the Max box: above -200.0 up to 199.99.
                    if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
                        this.SetValue(min, this.minremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the Min value again on focus loss, using the same range check and scaling as the
        /// Return path.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
                    this.SetValue(min, this.minremote3);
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
        /// Saves the set-place text so that an invalid entry in this box can be reverted.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// Return writes both place counts at once, because they share the decplaces6 target.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are checked here. The place count is then truncated to a
                    // short, and the current culture decides whether a decimal separator is
                    // accepted.
                    if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Also parses the show-place box. If its text does not parse, the
                        // exception reaches the outer catch, which reverts this box rather than
                        // the other one.
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                        // Packs setPlace into the high byte and showPlace into the low byte. For
                        // example, setPlace 2 and showPlace 1 give 512 + 1 = 513 (0x0201).
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        this.SetValue(value, this.decplaces6);
                        // lastvalue changes only after a successful write, so a later invalid
                        // entry reverts to this accepted text.
                        this.lastvalue = this.Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        // The finally releases the monitor even when parsing or SetValue throws,
                        // before the outer catch shows its message.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // A number outside 0 to 2, such as 3 or -1, lands here. The box then gets
                        // back the text saved on entry or after the last accepted write.
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        this.Tb_Rem3_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem3_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss twin of the KeyDown handler. It repacks both place counts and writes them
        /// to decplaces6.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // The range is inclusive at both ends, unlike the XOR checks used for the value
                // and step boxes.
                if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(value, this.decplaces6);
                    this.lastvalue = this.Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem3_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem3_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the show-place text for reverting bad input.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// Writes the same packed word as the set-place handlers, then sizes the Value box to match
        /// the number of places shown.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The show-place count becomes the low byte of the packed word, and the
                        // set-place box supplies the high byte.
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        this.SetValue(value, this.decplaces6);
                        this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
                        // MaxLength is chosen by exact text, so "2.0" passes the numeric check but
                        // leaves MaxLength unchanged. With two places, seven characters fit a
                        // value such as "-199.99".
                        if (this.Tb_Rem3_ShowPlace.Text == "2")
                        {
                            this.Tb_Rem3_Value.MaxLength = 7;
                        }
                        else if (this.Tb_Rem3_ShowPlace.Text == "1")
                        {
                            this.Tb_Rem3_Value.MaxLength = 6;
                        }
                        else if (this.Tb_Rem3_ShowPlace.Text == "0")
                        {
                            // With zero places the Value box allows five characters, one fewer for
                            // each decimal place dropped.
                            this.Tb_Rem3_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same pack, write and MaxLength update when focus leaves the show-place box.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text must read as a number from 0 to 2 inclusive. The MaxLength branches
                // below still match only the exact strings "0", "1" and "2".
                if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(value, this.decplaces6);
                    this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
                    if (this.Tb_Rem3_ShowPlace.Text == "2")
                    {
                        this.Tb_Rem3_Value.MaxLength = 7;
                    }
                    else if (this.Tb_Rem3_ShowPlace.Text == "1")
                    {
                        this.Tb_Rem3_Value.MaxLength = 6;
                    }
                    else if (this.Tb_Rem3_ShowPlace.Text == "0")
                    {
                        this.Tb_Rem3_Value.MaxLength = 5;
                    }
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text for reverting bad input.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Step.Text;
        }

        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts 0 < step <= 2.55. Zero is rejected because both comparisons
                    // are true, and 2.56 because neither is.
                    if (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0)
                    {
                        Monitor.Enter(this);
                        // Shifts the hundredths into the upper byte. For example, 1.5 gives 150,
                        // and 150 << 8 = 38400 (0x9600); 2.55 gives 255 << 8 = 0xFF00, the largest
                        // value that fits.
                        ushort step = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8);
                        // On this Return path the shifted step is kept in the shortvalue field
                        // before being passed on. The Leave handler passes its local variable
                        // directly and leaves shortvalue unchanged.
                        this.shortvalue = step;
                        // The mask 0xff00 covers the upper byte where the step was shifted. Remote
                        // 4 uses the lower byte with mask 0xff instead.
                        this.SetMaskValue(0xff00L, this.shortvalue, this.step3);
                        this.lastvalue = this.Tb_Rem3_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        this.Tb_Rem3_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss version of the remote 3 step write, with the same range, shift and mask.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    // Same packing as the Return path: 0.01 gives 1 << 8 = 256.
                    ushort step = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8);
                    this.SetMaskValue(0xff00L, step, this.step3);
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
        /// Writes the remote 3 value on Return. Its lastvalue comes from whichever box last stored
        /// it, since no Enter handler for this box appears in this file.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts above -200.0 up to 199.99, the same XOR range as Max and Min.
                    if (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Hundredths again: 199.99 becomes 19999 and -0.01 becomes -1.
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
                        this.SetValue(value, this.remote3);
                        // Records the accepted text so that a later invalid entry reverts to it.
                        this.lastvalue = this.Tb_Rem3_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Puts back the shared lastvalue, which may come from a different box if
                        // this box was not entered through a handler that set it.
                        this.Tb_Rem3_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Writes the remote 3 value again when focus leaves, with the same check and scaling as
        /// the Return path.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
                    this.SetValue(value, this.remote3);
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
        /// Stores the remote 4 Max text. Like remote 3, the Max and Min handlers do not restore it.
        /// </summary>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// Same range and scaling as remote 3 Max, but the value is written to maxremote4.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR range is above -200.0 up to 199.99. For example, 100.5 passes and
                    // becomes 10050.
                    if (Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100.0);
                        this.SetValue(max, this.maxremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the remote 4 Max value again when focus leaves.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100.0);
                    this.SetValue(max, this.maxremote4);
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
        /// Stores the remote 4 Min text. Nothing in this file restores it.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// The remote 4 Min value goes to minremote4 in hundredths. For example, -12.5 becomes
        /// -1250.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0);
                        this.SetValue(min, this.minremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the remote 4 Min value again when focus leaves.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0);
                    this.SetValue(min, this.minremote4);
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
        /// Only saves the text. No handler in this file writes the remote 4 place counts.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// Saves the remote 4 step text for reverting bad input.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// The remote 4 step uses the same 0 &lt; step &lt;= 2.55 range as remote 3, but keeps the
        /// hundredths unshifted in the low byte.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0.0)
                    {
                        Monitor.Enter(this);
                        // No shift here. For example, 1.5 gives 150 (0x0096) and 2.55 gives 255
                        // (0x00FF).
                        ushort step = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100.0);
                        // The mask 0xff covers the low byte that holds the unshifted step.
                        this.SetMaskValue(0xffL, step, this.step4);
                        this.lastvalue = this.Tb_Rem4_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        this.Tb_Rem4_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem4_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss version of the remote 4 step write, with the same low-byte packing and
        /// mask.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    ushort step = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100.0);
                    this.SetMaskValue(0xffL, step, this.step4);
                    this.lastvalue = this.Tb_Rem4_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    this.Tb_Rem4_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem4_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 4 value text so that the Value handlers can revert to it.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem4_Value.Text;
        }

        /// <summary>
        /// Writes the remote 4 value in hundredths to remote4 on Return.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100.0);
                        // For example, 7.25 becomes 725 before this call. The text is stored in
                        // lastvalue only after the call returns.
                        this.SetValue(value, this.remote4);
                        this.lastvalue = this.Tb_Rem4_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Rem4_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem4_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Writes the remote 4 value again when focus leaves, with the same check and scaling as
        /// the Return path.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100.0);
                    this.SetValue(value, this.remote4);
                    this.lastvalue = this.Tb_Rem4_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem4_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse failures, such as an empty box, show the range message and put back the
                // saved text.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem4_Value.Text = this.lastvalue;
            }
        }
    }
}
