namespace Caldelio
{
    #region Using directives

    using System;
    using System.Windows.Forms;
    using System.Threading;
    using System.Resources;
    using Display_V2;

    #endregion

    public partial class FormUIxxxBL_fw_0206 : Form
    {
        /// <summary>
        /// Commits Tb_Rem3_Max when focus leaves it. Unlike the restore-style handlers, this one
        /// neither reads nor updates lastvalue, so rejected text stays in the box after the
        /// message.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one side holds. That means above -200.0 and at
                // most 199.99: 150 gives true^false, so it passes; -200 gives true^true, so it
                // fails; 200 gives false^false, so it fails. Text that doesn't parse throws here
                // and goes to the catch.
                if (((Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem3_Max.Text) <= -200.0)))
                {
                    // The form instance is the lock object, so this write can't interleave with
                    // other code that locks on the same form.
                    System.Threading.Monitor.Enter(this);

                    Int64 temp;
                    // Scales to hundredths. Convert.ToInt64 rounds to the nearest integer instead
                    // of truncating, so 0.29 (which is 28.999999999999996 after the multiply)
                    // becomes 29, not 28. Digits finer than hundredths are rounded too, so
                    // -199.999 passes the check and becomes -20000.
                    temp = Convert.ToInt64(((Convert.ToDouble(Tb_Rem3_Max.Text)) * 100));

                    SetValue(temp, maxremote3);


                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range path: it only informs the user. Nothing is written and the box
                    // keeps its text.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected edit can be undone. lastvalue is one field shared
        /// by every box in this file, so it holds the text of whichever box most recently raised
        /// Enter.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// Keys other than Enter fall through and do nothing, so the value is sent only on Enter or
        /// on Leave.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds are checked, and only for this box. The set-places box
                    // is read as it currently stands.
                    if ((Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0))
                    {
                        // The try/finally makes sure the monitor is released even if parsing the
                        // set-places box or SetValue throws. The exception then reaches the outer
                        // catch.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        int showdecplace, setdecplace;
                        Int64 temp;


                        // A fractional value that passes the 0..2 check is rounded half-to-even:
                        // 1.5 becomes 2 and 0.5 becomes 0.
                        showdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        // The set-places box is parsed with no check of its own. Non-numeric text
                        // there throws, and the catch below restores this show-place box, not the
                        // set-places box.
                        setdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));

                        // Packs set places into the high byte and show places into the low byte.
                        // For set 2 and show 1: 2<<8 = 512, plus 1 gives 513 (0x0201). A
                        // set-places value of 128 or more shifts to 32768 or above, so
                        // Convert.ToInt16 throws an OverflowException and the catch runs.
                        temp = Convert.ToInt16(setdecplace << 8) + Convert.ToInt16(showdecplace);

                        // One write carries both counts, so changing either box resends the
                        // other's current value as well.
                        SetValue(temp, decplaces6);

                        // Moves the restore point forward, so a later bad entry in this box falls
                        // back to this accepted text instead of the text it had on focus.
                        lastvalue = Tb_Rem3_ShowPlace.Text;

                        // Compares the raw text, not the parsed number, so text like "2,0" or
                        // "1,5" is accepted but leaves MaxLength unchanged. Each decimal place
                        // adds one character; 7 fits "-199,99".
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
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The number parsed but was outside 0..2, so nothing is written and the
                        // box shows its saved text again.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);


                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception eException)
            {
                // Parse or overflow failure: same message and restore as the out-of-range path.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_ShowPlace.Text = lastvalue;

            }
        }

        /// <summary>
        /// Same commit as the KeyDown handler. After an Enter-key commit, tabbing away sends the
        /// same packed value a second time.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both bounds are inclusive here: 0 and 2 pass, while -0.1 and 2.4 fail.
                if ((Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    int showdecplace, setdecplace;
                    Int64 temp;


                    showdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    setdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));

                    // Same high-byte/low-byte packing as in the KeyDown handler: set 1 and show 2
                    // give 256 + 2 = 258.
                    temp = Convert.ToInt16(setdecplace << 8) + Convert.ToInt16(showdecplace);

                    SetValue(temp, decplaces6);

                    lastvalue = Tb_Rem3_ShowPlace.Text;

                    // Like the KeyDown path, only the exact texts "2", "1" and "0" change the Rem3
                    // value box's length limit.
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


                    Tb_Rem3_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_ShowPlace.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the set-places text so a rejected edit can be undone.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// Mirrors the show-place handler with the roles swapped: the set-places box is
        /// range-checked and the show-place box is read as it stands. This handler does not change
        /// any MaxLength.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Inclusive 0..2 check on the set-places box only.
                    if ((Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0))
                    {
                        // The finally below releases the monitor even when parsing or SetValue
                        // throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        int showdecplace, setdecplace;
                        Int64 temp;


                        // The show-place text is whatever is currently in that box. It is not
                        // range-checked here, so show text "5" with set 1 packs as 256 + 5 = 261.
                        showdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        setdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));

                        // Set places go in the high byte and show places in the low byte, the same
                        // layout that decplaces6 gets from the show-place handlers.
                        temp = Convert.ToInt16(setdecplace << 8) + Convert.ToInt16(showdecplace);

                        SetValue(temp, decplaces6);

                        // Accepted text becomes the new restore point for this box.
                        lastvalue = Tb_Rem3_SetPlace.Text;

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


                        // Out-of-range set places: the saved text goes back and nothing is
                        // written.
                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception eException)
            {
                // Parse failure in either box or overflow in Convert.ToInt16 lands here and
                // restores the set-places box.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);


                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave version of the set-places commit. It repeats the KeyDown logic, so a value already
        /// sent with Enter is sent again on focus loss.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same inclusive 0..2 bounds as the KeyDown path.
                if ((Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    int showdecplace, setdecplace;
                    Int64 temp;


                    showdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    setdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));

                    // Packing example: set 0 and show 2 give 0 + 2 = 2. The high byte is zero.
                    temp = Convert.ToInt16(setdecplace << 8) + Convert.ToInt16(showdecplace);

                    SetValue(temp, decplaces6);

                    lastvalue = Tb_Rem3_SetPlace.Text;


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


                    Tb_Rem3_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);


                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem4 value text for restoring after a rejected edit.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }

        /// <summary>
        /// Commits the Rem4 value on the Enter key only. It uses the same range and scaling as the
        /// Rem3 max box, but writes to remote4.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values above -200.0 and up to 199.99. The first comparison rules out
                    // anything above 199.99 and the second rules out -200 and below, because both
                    // sides being true makes the XOR false.
                    if (((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200.0)))
                    {
                        System.Threading.Monitor.Enter(this);

                        Int64 temp;

                        // Hundredths scaling with rounding: -199.99 becomes -19999 and 12.5
                        // becomes 1250.
                        temp = Convert.ToInt64(((Convert.ToDouble(Tb_Rem4_Value.Text)) * 100));

                        SetValue(temp, remote4);

                        // Only updated after the write, so the restore point always matches the
                        // last value sent from this box.
                        lastvalue = Tb_Rem4_Value.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Rejected value: the box goes back to its text at focus or at the last
                        // accepted commit.
                        Tb_Rem4_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception eException)
            {
                // Any parse failure shows the range message and restores the saved text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check, scaling and write as the KeyDown handler, run when focus leaves the box. An
        /// Enter commit followed by tabbing away writes twice.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same open-below, closed-above range: -200.0 < value <= 199.99.
                if (((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200.0)))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 temp;

                    // Example: 0.29 scales to 28.999999999999996 and rounds to 29.
                    temp = Convert.ToInt64(((Convert.ToDouble(Tb_Rem4_Value.Text)) * 100));

                    SetValue(temp, remote4);

                    lastvalue = Tb_Rem4_Value.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Out-of-range text is replaced by lastvalue, which this box's Enter handler
                    // or a previous commit set.
                    Tb_Rem4_Value.Text = lastvalue;
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text for restoring after a rejected edit.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// Commits the Rem4 step on the Enter key through SetMaskValue with 255 as the first
        /// argument, instead of through SetValue.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Despite the "0 -> 2,55" message, zero is rejected: 0 makes both comparisons
                    // true and the XOR false. Accepted values are greater than 0 and at most 2.55.
                    if (((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)))
                    {
                        System.Threading.Monitor.Enter(this);

                        UInt16 temp;

                        // Scales to hundredths with rounding: 2.55 * 100 is 254.99999999999997 and
                        // rounds to 255, the largest value the check allows. A tiny positive input
                        // such as 0.004 passes the check but rounds to 0.
                        temp = (UInt16)Convert.ToInt64(((Convert.ToDouble(Tb_Rem4_Step.Text)) * 100));

                        // Every accepted step scales to 0..255, the same span as the 255 passed as
                        // the first argument.
                        SetMaskValue(255, temp, step4);

                        lastvalue = Tb_Rem4_Step.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Zero, negative or too-large steps restore the saved text.
                        Tb_Rem4_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception eException)
            {
                // Non-numeric text ends here and restores the step box.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem4_Step.Text = lastvalue;

            }
        }

        /// <summary>
        /// Leave twin of the step KeyDown handler, with the same (0, 2.55] range and the same
        /// write.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)))
                {
                    System.Threading.Monitor.Enter(this);

                    UInt16 temp;

                    // Same scaling: 1.27 becomes 127 and 2.55 becomes 255.
                    temp = (UInt16)Convert.ToInt64(((Convert.ToDouble(Tb_Rem4_Step.Text)) * 100));

                    SetMaskValue(255, temp, step4);

                    lastvalue = Tb_Rem4_Step.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Rejected step on focus loss: the saved text goes back.
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem4_Step.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the Rem4 min text. The min handlers below never read it back.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// Commits the Rem4 min on the Enter key into minremote4. It uses the same range and
        /// hundredths scaling as the Rem4 value box, but doesn't touch lastvalue.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Passes only above -200.0 and up to 199.99.
                    if (((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.0)))
                    {
                        System.Threading.Monitor.Enter(this);

                        Int64 temp;


                        // Example: -50.5 scales to -5050.
                        temp = Convert.ToInt64(((Convert.ToDouble(Tb_Rem4_Min.Text)) * 100));

                        SetValue(temp, minremote4);

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected values only show the message. The box keeps the rejected text
                        // and nothing is written.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception eException)
            {
                // Parse failure: message only, the text is left as typed.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Leave twin of the min KeyDown handler. It writes the same scaled value to minremote4
        /// again when focus leaves.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.0)))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 temp;

                    // Rounding rather than truncation: 0.29 becomes 29.
                    temp = Convert.ToInt64(((Convert.ToDouble(Tb_Rem4_Min.Text)) * 100));

                    SetValue(temp, minremote4);

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Saves the Rem4 max text. The max handlers don't restore from it.
        /// </summary>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// Commits the Rem4 max on the Enter key into maxremote4, with the same range and scaling
        /// as the min box.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same XOR check: 199.99 passes, and 199.991 fails because it is above 199.99.
                    if (((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Max.Text) <= -200.0)))
                    {
                        System.Threading.Monitor.Enter(this);

                        Int64 temp;


                        // Example: 199.99 scales to 19999.
                        temp = Convert.ToInt64(((Convert.ToDouble(Tb_Rem4_Max.Text)) * 100));

                        SetValue(temp, maxremote4);

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Leave twin of the max KeyDown handler. A bad value shows the message and leaves the text
        /// as typed.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Max.Text) <= -200.0)))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 temp;


                    // Hundredths with rounding: 100.125 becomes 10012.5 and rounds half-to-even to
                    // 10012.
                    temp = Convert.ToInt64(((Convert.ToDouble(Tb_Rem4_Max.Text)) * 100));

                    SetValue(temp, maxremote4);

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Saves the Rem4 show-place text for restoring after a rejected edit.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// Same packing as the Rem3 show-place handler, but it writes to decplaces7 and sets no
        /// MaxLength on any box.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Inclusive 0..2 check on the show-place box. The Rem4 set-places box is read
                    // without a check.
                    if ((Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        int showdecplace, setdecplace;
                        Int64 temp;


                        showdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        setdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));

                        // Example: set 1 and show 2 give 256 + 2 = 258. A set-places value of 128
                        // or more overflows Convert.ToInt16 and goes to the catch.
                        temp = Convert.ToInt16(setdecplace << 8) + Convert.ToInt16(showdecplace);

                        SetValue(temp, decplaces7);

                        lastvalue = Tb_Rem4_ShowPlace.Text;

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


                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception eException)
            {
                // A parse failure in either Rem4 box, or an overflow, restores only the show-place
                // box.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem4_ShowPlace.Text = lastvalue;

            }
        }

        /// <summary>
        /// Leave twin of the Rem4 show-place KeyDown handler. It resends the packed value on focus
        /// loss.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    int showdecplace, setdecplace;
                    Int64 temp;


                    showdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    setdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));

                    // High byte holds set places and low byte holds show places: set 2 and show 0
                    // give 512.
                    temp = Convert.ToInt16(setdecplace << 8) + Convert.ToInt16(showdecplace);

                    SetValue(temp, decplaces7);

                    lastvalue = Tb_Rem4_ShowPlace.Text;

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


                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem4_ShowPlace.Text = lastvalue;

            }

        }

        /// <summary>
        /// Saves the Rem4 set-places text for restoring after a rejected edit.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Commits Rem4 set places on the Enter key. It checks only this box and combines it with
        /// whatever the show-place box holds.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        int showdecplace, setdecplace;
                        Int64 temp;


                        showdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        setdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));

                        // Example: set 2 and show 2 give 512 + 2 = 514 (0x0202).
                        temp = Convert.ToInt16(setdecplace << 8) + Convert.ToInt16(showdecplace);

                        SetValue(temp, decplaces7);

                        lastvalue = Tb_Rem4_SetPlace.Text;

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


                        // Out-of-range set places: the saved text goes back and decplaces7 is left
                        // unchanged.
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);


                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave twin of the Rem4 set-places KeyDown handler, with the same inclusive 0..2 bounds.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    int showdecplace, setdecplace;
                    Int64 temp;


                    showdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    setdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));

                    // Same two-byte layout as every other decimal-place handler in this file.
                    temp = Convert.ToInt16(setdecplace << 8) + Convert.ToInt16(showdecplace);

                    SetValue(temp, decplaces7);

                    lastvalue = Tb_Rem4_SetPlace.Text;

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


                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception eException)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);


                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs whenever the pattern control reports a symbol register change. It writes all three
        /// registers each time, not just the one that changed.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Each pattern uses three consecutive second arguments, and the five patterns cover
            // 184 through 198 with no overlap, so editing one pattern never writes over another's.
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Same three-register write for pattern 2, using 187 through 189.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Same three-register write for pattern 3, using 190 through 192.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Same three-register write for pattern 4, using 193 through 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Same three-register write for pattern 5, using 196 through 198.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Saves the CO2 box text for restoring after a rejected edit.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// Commits the CO2 value on the Enter key as a whole number with no scaling. There is no
        /// Leave handler for this box, so tabbing away sends nothing.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Here the lower test is a strict < 0, so the range is closed at both ends: 0
                    // and 65535 pass, and -1 and 65536 fail.
                    if (((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535) ^ (Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)))
                    {
                        System.Threading.Monitor.Enter(this);

                        UInt16 temp;

                        // Fractions are rounded half-to-even before the cast: 100.6 becomes 101
                        // and 0.5 becomes 0. The top of the range, 65535, is also UInt16.MaxValue,
                        // so the cast cannot wrap.
                        temp = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));

                        // The first argument, 65535, covers all 16 bits of the value.
                        SetMaskValue(65535, temp, 201);

                        lastvalue = Tb_CO2_100percentCO2.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range CO2 text is replaced by the saved text.
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception eException)
            {
                // Non-numeric CO2 text shows the range message and restores the saved text.
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_CO2_100percentCO2.Text = lastvalue;

            }
        }
    }
}
