/*
 * Windows Forms handlers for text boxes that edit the settings of remotes 0, 1 and 2. Each handler
 * parses the box text as a double, checks it against a range and scales it to an integer. It then
 * writes the result through SetValue or SetMaskValue to the target named by a field such as
 * maxremote0, decplaces3, remote1, step2 or remote2. All the boxes share the single field
 * lastvalue: the Enter handlers copy the box text into it, and rejected or unparsable input puts
 * that text back. Writes run while holding the lock on the form instance, and a value is committed
 * either by pressing Return or by leaving the box.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUIxxxBL_fw_0204 : Form
    {
        /// <summary>
        /// Only the Return key commits, and other keys pass through untouched. The value is sent to
        /// maxremote0 in hundredths, and the accepted text becomes the new restore point in
        /// lastvalue.
        /// </summary>
        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                    {
                        // The lock is on the form itself, the same object every handler here
                        // locks, so SetValue and the lastvalue update are never interleaved with
                        // another handler's. The finally releases the lock even when SetValue
                        // throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Scaling to hundredths: "12.34" becomes 1234 and "-5.5" becomes -550.
                        // Convert.ToInt64 rounds to the nearest integer with ties to even, so
                        // "0.125" gives 12.5 and then 12.
                        long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                        SetValue(w, maxremote0);
                        // lastvalue is updated only after SetValue has returned, so a failed write
                        // leaves the previous text as the value the catch block restores.
                        lastvalue = Tb_Rem0_Max.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // A number outside the range is rejected with a message, and the box
                        // returns to the text saved in lastvalue.
                        MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        Tb_Rem0_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception lands here, including a FormatException for empty or non-numeric
                // text and any failure from SetValue. All of them are reported with the same range
                // message, and the box is reverted.
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves the box, so moving
        /// away also commits the value.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                    SetValue(w, maxremote0);
                    lastvalue = Tb_Rem0_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text on entry so that rejected input can be reverted to it.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_ShowPlace.Text;
        }
        /// <summary>
        /// The two place boxes of remote 0 are packed into one 16-bit word written to decplaces3.
        /// Editing either box therefore re-reads the other and rewrites both halves.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only a value from 0 to 2 is accepted here.
                    if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem0_ShowPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Rounding is to the nearest integer with ties to even, so "1.5" becomes 2
                        // and "0.5" becomes 0.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        // The partner box is parsed but not range-checked here. If its text is not
                        // a number, the exception reaches the catch, nothing is written, and this
                        // box is reverted.
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        // SetPlace goes in the high byte and ShowPlace in the low byte. For
                        // example, SetPlace 2 and ShowPlace 1 give 512 + 1 = 513, which is 0x0201.
                        long sum = ((Convert.ToInt16(setplace << 8)) + Convert.ToInt16(showplace));
                        SetValue(sum, decplaces3);
                        lastvalue = Tb_Rem0_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)",
                            "Only number (0 -> 2)",
                            MessageBoxButtons.OK);
                        Tb_Rem0_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2)",
                    "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the ShowPlace commit. It has the same check and packing, with no key
        /// test.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem0_ShowPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    long sum = ((Convert.ToInt16(setplace << 8)) + Convert.ToInt16(showplace));
                    SetValue(sum, decplaces3);
                    lastvalue = Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)",
                        "Only number (0 -> 2)",
                        MessageBoxButtons.OK);
                    Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2)",
                    "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Records the SetPlace text on entry for reverting.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_SetPlace.Text;
        }
        /// <summary>
        /// Mirrors the ShowPlace handler but checks the SetPlace text. It writes the same packed
        /// word, so ShowPlace is resent unchanged.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem0_SetPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        long sum = ((Convert.ToInt16(setplace << 8)) + Convert.ToInt16(showplace));
                        SetValue(sum, decplaces3);
                        lastvalue = Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)",
                            "Only number (0 -> 2)",
                            MessageBoxButtons.OK);
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2)",
                    "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits SetPlace when focus leaves, packing it with the current ShowPlace text exactly
        /// as the Return path does.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem0_SetPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    long sum = ((Convert.ToInt16(setplace << 8)) + Convert.ToInt16(showplace));
                    SetValue(sum, decplaces3);
                    lastvalue = Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)",
                        "Only number (0 -> 2)",
                        MessageBoxButtons.OK);
                    Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2)",
                    "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        #region Remote 1 - ovladani
        /// <summary>
        /// Snapshot of the remote 1 value text, used when input is rejected.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Value.Text;
        }
        /// <summary>
        /// Sends the remote 1 value in hundredths on Return. The range is the same as the other
        /// value boxes, from just above -200 up to 199.99.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem1_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The lower end of the range, -199.99, scales to -19999, and the upper
                        // end, 199.99, scales to 19999.
                        long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                        // Writes to the register selected by remote1, as the Leave handler does.
                        SetValue(w, remote1);
                        lastvalue = Tb_Rem1_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)",
                             "Only number (-199,99 -> +199,99)",
                             MessageBoxButtons.OK);
                        Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the remote 1 value when focus leaves, with the same check and scaling as the
        /// Return path.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem1_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                    SetValue(w, remote1);
                    lastvalue = Tb_Rem1_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text on entry.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }
        /// <summary>
        /// Accepts a step above 0 up to 2.55. Zero makes both sides of the XOR true, so it is
        /// rejected along with negatives.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^
                        Convert.ToDouble(Tb_Rem1_Step.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The step is converted to hundredths and shifted into the high byte. For
                        // example, 1.25 becomes 125, and shifting gives 32000, which is 0x7D00.
                        // The largest value, 2.55, becomes 255 and shifts to 0xFF00, the biggest
                        // that fits the byte, so the cast to ushort never loses bits.
                        ushort w = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8);
                        // The mask 0xFF00 covers exactly the byte that w occupies, and the low
                        // byte of w is always zero.
                        SetMaskValue((long)0xFF00, w, step2);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // On rejection the typed text stays in the box. The lastvalue snapshot is
                        // left alone, so the Leave handler can still restore it.
                        MessageBox.Show("Only number (0 -> 2,55)",
                             "Only number (0 -> 2,55)",
                             MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2,55)",
                    "Only number (0 -> 2,55)",
                    MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Same check and shift as the Return path, but this handler also records the accepted text
        /// in lastvalue.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^
                    Convert.ToDouble(Tb_Rem1_Step.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort w = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8);
                    SetMaskValue((long)0xFF00, w, step2);
                    lastvalue = Tb_Rem1_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)",
                        "Only number (0 -> 2,55)",
                        MessageBoxButtons.OK);
                    Tb_Rem1_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2,55)",
                    "Only number (0 -> 2,55)",
                    MessageBoxButtons.OK);
                Tb_Rem1_Step.Text = lastvalue;
            }
        }

        #endregion

        #region Remote 1

        /// <summary>
        /// Snapshot of the remote 1 minimum text.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }
        /// <summary>
        /// Writes the minimum to minremote1 in hundredths. lastvalue is not touched here, so it
        /// keeps the text from focus entry until the Leave handler accepts a value.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                        SetValue(w, minremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)",
                             "Only number (-199,99 -> +199,99)",
                             MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Commits the minimum on leaving the box and records it as the restore point. Out-of-range
        /// or unparsable text reverts to lastvalue.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                    SetValue(w, minremote1);
                    lastvalue = Tb_Rem1_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Rem1_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Rem1_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the remote 1 maximum text.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }
        /// <summary>
        /// Writes the maximum to maxremote1 in hundredths, using the same range and scaling as the
        /// minimum. No check here compares it with the minimum.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                        SetValue(w, maxremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)",
                             "Only number (-199,99 -> +199,99)",
                             MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Commits the maximum on leaving, with the same restore-on-failure behaviour as the
        /// minimum.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                    SetValue(w, maxremote1);
                    lastvalue = Tb_Rem1_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Rem1_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Rem1_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 1 ShowPlace text on entry.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }
        /// <summary>
        /// Same byte packing as remote 0, with SetPlace high and ShowPlace low, but the word goes
        /// to decplaces4.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem1_ShowPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        long sum = ((Convert.ToInt16(setplace << 8)) + Convert.ToInt16(showplace));
                        SetValue(sum, decplaces4);
                        lastvalue = Tb_Rem1_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)",
                            "Only number (0 -> 2)",
                            MessageBoxButtons.OK);
                        Tb_Rem1_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2)",
                    "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the remote 1 ShowPlace commit. It re-reads SetPlace to build the packed
        /// word.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem1_ShowPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    long sum = ((Convert.ToInt16(setplace << 8)) + Convert.ToInt16(showplace));
                    SetValue(sum, decplaces4);
                    lastvalue = Tb_Rem1_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)",
                        "Only number (0 -> 2)",
                        MessageBoxButtons.OK);
                    Tb_Rem1_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2)",
                    "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the remote 1 SetPlace text on entry.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }
        /// <summary>
        /// Besides writing the packed places to decplaces4, this handler resizes the remote 1 value
        /// box to match the chosen number of decimals.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem1_SetPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        long sum = ((Convert.ToInt16(setplace << 8)) + Convert.ToInt16(showplace));
                        SetValue(sum, decplaces4);
                        lastvalue = Tb_Rem1_SetPlace.Text;
                        // This is an exact string comparison, so text such as "2.0" or " 2" passes
                        // the numeric check but matches no branch, leaving MaxLength unchanged.
                        // Seven characters fits a value such as "-199.99". MaxLength limits only
                        // what the user types into Tb_Rem1_Value.
                        if (Tb_Rem1_SetPlace.Text == "2")
                        {
                            Tb_Rem1_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "1")
                        {
                            Tb_Rem1_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "0")
                        {
                            Tb_Rem1_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)",
                            "Only number (0 -> 2)",
                            MessageBoxButtons.OK);
                        Tb_Rem1_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2)",
                    "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits SetPlace on leaving with the same packing. This path does not change the
        /// MaxLength of Tb_Rem1_Value.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem1_SetPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    long sum = ((Convert.ToInt16(setplace << 8)) + Convert.ToInt16(showplace));
                    SetValue(sum, decplaces4);
                    lastvalue = Tb_Rem1_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)",
                        "Only number (0 -> 2)",
                        MessageBoxButtons.OK);
                    Tb_Rem1_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2)",
                    "Only number (0 -> 2)",
                    MessageBoxButtons.OK);
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }
        #endregion

        #region Remote 2 - ovladani
        /// <summary>
        /// Snapshot of the remote 2 value text.
        /// </summary>
        private void Tb_Rem2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }
        /// <summary>
        /// Sends the remote 2 value to remote2 in hundredths on Return, and stores the accepted
        /// text in lastvalue after the write.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long w = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                        SetValue(w, remote2);
                        lastvalue = Tb_Rem2_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)",
                             "Only number (-199,99 -> +199,99)",
                             MessageBoxButtons.OK);
                        Tb_Rem2_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Rem2_Value.Text = lastvalue;
            }
        }
        #endregion
    }
}
