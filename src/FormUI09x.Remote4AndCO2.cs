/*
 * Validates and writes the entries typed into one form's text boxes for remote 3 and remote 4
 * decimal places, remote 4 value, step, minimum and maximum, five user display patterns and the
 * CO2 scaling, turning each accepted entry into an integer and passing it to SetValue or
 * SetMaskValue. The usual flow for a box is that Enter copies its text into the shared lastvalue
 * field, then KeyDown (Return only) or Leave parses the text, checks its range, takes the form's
 * monitor, encodes and writes the number, and stores the accepted text back into lastvalue. On a
 * value out of range, or on any exception from parsing, encoding or writing, a message box is
 * shown and most handlers put lastvalue back into the box; the minimum and maximum handlers only
 * show the message. Because lastvalue is one field shared by every box, the restore only holds the
 * right text when the box being edited was the last one to set it.
 */
namespace Caldelio
{
    #region Usings

    using System;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// UI09x panel edit form class.
    /// </summary>
    public partial class FormUI09x : Form
    {
        #region Event handlers

        /// <summary>
        /// Handles Facility plan ShowPlace KeyDown event to write value into register.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // The try covers both text boxes that are parsed, not just this one, so a bad entry in
            // the SetPlace box also ends in the message below and resets this box.
            try
            {
                // Other keys pass through untouched; the entry is only checked and written when
                // Return is pressed, and the Leave handler below covers leaving the box without
                // pressing it.
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds, 0 and 2, are compared here. Text that does not parse as a
                    // number throws, and the catch below handles it.
                    if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0)
                    {
                        // The form instance is the lock object, so any other code that locks on
                        // this form cannot run between the reads of the two boxes and the write.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64(double) rounds to the nearest whole number, with halves
                        // going to the even neighbour, so "1.5" becomes 2 and "0.5" becomes 0;
                        // fractional text therefore passes the range check above and is rounded
                        // here.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                        // The SetPlace box is parsed here without its own range check; if its text
                        // is not a number, FormatException reaches the catch, and a large value
                        // such as 200 makes the Convert.ToInt16 below throw OverflowException
                        // because 200 << 8 is 51200.
                        short setplace =
                            (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                        // Set places go in the high byte and show places in the low byte of one
                        // 16-bit word; for example set 2 and show 1 give (2 << 8) + 1 = 512 + 1 =
                        // 513.
                        long totalinc = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                        // The packed word is written with the decplaces6 field as the second
                        // argument, so both place counts reach that target in a single call.
                        SetValue(totalinc, this.decplaces6);
                        // Stored only after SetValue returns, so if the write throws, the catch
                        // restores the text that was in place before this edit.
                        this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
                        // The value box's MaxLength is chosen by comparing the exact text: "2"
                        // gives 7 characters, "1" gives 6 and "0" gives 5, so text such as "2.0"
                        // or "1.5", which passes the range check, matches none of these and leaves
                        // MaxLength as it was.
                        if (this.Tb_Rem3_ShowPlace.Text == "2")
                        { this.Tb_Rem3_Value.MaxLength = 7; }
                        else
                        {
                            if (this.Tb_Rem3_ShowPlace.Text == "1")
                            { this.Tb_Rem3_Value.MaxLength = 6; }
                            else
                            {
                                if (this.Tb_Rem3_ShowPlace.Text == "0")
                                { this.Tb_Rem3_Value.MaxLength = 5; }
                            }
                        }
                        // The finally below releases the lock even when a step above throws.
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (0 -> 2)";
                        // The caption repeats the message text, so the user sees the allowed range
                        // in both places.
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Puts back the text saved by the last Enter handler or the last accepted
                        // write, discarding the rejected entry.
                        this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Facility plan ShowPlace Leave event to write value into register.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            // Leave fires whenever focus moves away, so this runs without any key check, and an
            // entry already written by Return is parsed and written a second time.
            try
            {
                // Both bounds, 0 and 2, are compared. Text that does not parse throws and is
                // handled by the catch.
                if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0)
                {
                    // The same lock as the KeyDown path, so Return followed by leaving the box
                    // produces two writes one after the other and never interleaved ones.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    short setplace =
                        (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    // Same packing as on Return: set 0 and show 2 give (0 << 8) + 2 = 2, and set 1
                    // and show 0 give 256.
                    long totalinc = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                    SetValue(totalinc, this.decplaces6);
                    this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
                    // The MaxLength rule matches the KeyDown handler exactly, so both ways of
                    // confirming an entry leave the value box with the same length limit.
                    if (this.Tb_Rem3_ShowPlace.Text == "2")
                    { this.Tb_Rem3_Value.MaxLength = 7; }
                    else
                    {
                        if (this.Tb_Rem3_ShowPlace.Text == "1")
                        { this.Tb_Rem3_Value.MaxLength = 6; }
                        else
                        {
                            if (this.Tb_Rem3_ShowPlace.Text == "0")
                            { this.Tb_Rem3_Value.MaxLength = 5; }
                        }
                    }

                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    // Restoring the text here happens as focus leaves, so the box shows the
                    // previous value once the message box is closed.
                    this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            // Saves the current text so that a rejected entry can be undone; this must run before
            // KeyDown or Leave for the restore to bring back this box's own text.
            this.lastvalue = this.Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// Handles text KeyDown event for set number of decimal places.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 2 inclusive; for example "2.5" fails the upper bound and "-1"
                    // fails the lower one, and both show the message and restore the text.
                    if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // The ShowPlace box is re-read so that the packed word keeps the
                        // show-places byte that is already there while only the set-places byte
                        // changes.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                        short setplace =
                            (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                        // For example set 1 with show 2 gives (1 << 8) + 2 = 258; changing set to
                        // 2 gives 514, with the low byte unchanged.
                        long totalinc = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                        // The same decplaces6 target as the ShowPlace handlers, so whichever of
                        // the two boxes is edited, the full word is rewritten.
                        SetValue(totalinc, this.decplaces6);
                        // Unlike the ShowPlace handlers, no MaxLength change follows; only the
                        // show-places value drives the value box's length limit.
                        this.lastvalue = this.Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Restores the text saved on Enter; without the Enter handler above, this
                        // would bring back whatever text another box last left in lastvalue.
                        this.Tb_Rem3_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles text Leave event to save value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0 to 2 check as on Return, applied when focus leaves the box.
                if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    short setplace =
                        (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    // Same encoding as the other remote 3 handlers, so entering set places by
                    // Return or by leaving the box produces the same word.
                    long totalinc = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                    SetValue(totalinc, this.decplaces6);
                    this.lastvalue = this.Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    // After the message box is closed, the text saved on Enter returns to the box.
                    this.Tb_Rem3_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            // Saves the remote 4 value text before editing so that the KeyDown and Leave handlers
            // can restore it on rejection.
            this.lastvalue = this.Tb_Rem4_Value.Text;
        }

        /// <summary>
        /// Handles Remote plan text KeyDown event for value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts exactly the values above -200 and at most 199.99: for 50
                    // only the first test is true, so it is accepted; for -200 both are true, so
                    // it is rejected; for 250 neither is true, so it is rejected.
                    if ((Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99) ^
                         (Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200))
                    {
                        // Between this Enter and the Exit below, the conversion and the write run
                        // while the form's monitor is held.
                        System.Threading.Monitor.Enter(this);

                        // Scaling by 100 keeps two decimals as a whole number; -12.5 becomes
                        // -1250, and 199.99, which in double arithmetic lands a hair away from
                        // 19999, is rounded to exactly 19999 by Convert.ToInt64.
                        long totalinc = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100);
                        // The scaled value, which may be negative, is written with the remote4
                        // field as the target argument.
                        SetValue(totalinc, this.remote4);
                        // Recorded as the new restore point only once the write has been made.
                        this.lastvalue = this.Tb_Rem4_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // A rejected value is replaced by the text saved on Enter or by the last
                        // accepted entry.
                        this.Tb_Rem4_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem4_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan text Leave event for value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same open-below, closed-above range as on Return: -199.99 is accepted while -200
                // and 200 are rejected.
                if ((Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99) ^
                     (Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    // For example "1,25" or "1.25", whichever matches the current culture's
                    // decimal separator, becomes 125; text with the other separator either fails
                    // to parse or is read with a different meaning.
                    long totalinc = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100);
                    // Leaving the box after pressing Return writes the same scaled value a second
                    // time.
                    SetValue(totalinc, this.remote4);
                    this.lastvalue = this.Tb_Rem4_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    // Restores the last saved text when the entry is outside the range.
                    this.Tb_Rem4_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem4_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            // The step box gets its own restore point, replacing whatever text the previous box
            // left in lastvalue.
            this.lastvalue = this.Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// Handles Remote plan text KeyDown event to set step value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above 0 up to 2.55: 1.2 makes only the first test
                    // true and is accepted, 0 makes both true and is rejected even though the
                    // message names 0, and 3 makes neither true and is rejected.
                    if ((Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55) ^
                         (Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The step is scaled to hundredths and moved into the high byte; for
                        // example 1.2 gives 120, and 120 << 8 = 30720, while 2.55 gives 255 << 8 =
                        // 65280. Very small steps such as 0.001 pass the check but round to 0.
                        this.shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100) << 8); 
                        // 65280 is 0xFF00, which covers exactly bits 8 to 15, the only bits the
                        // shifted step can occupy, and it is passed as the mask argument with
                        // step4 as the target.
                        SetMaskValue(65280, this.shortvalue, this.step4);
                        // Stored after the masked write, so a failure in SetMaskValue leaves the
                        // previous text as the restore point.
                        this.lastvalue = this.Tb_Rem4_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Out of range, including exactly 0, the text saved on Enter is put back.
                        this.Tb_Rem4_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem4_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan text Leave event to set step value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same check as on Return: values in (0, 2.55] pass, and the high byte can
                // then hold at most 255.
                if ((Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55) ^
                     (Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The encoding matches the KeyDown handler, but the result goes into a local
                    // variable instead of the shortvalue field.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100) << 8);
                    // The high-byte mask and the step4 target match the Return path, so both paths
                    // change the same bits.
                    SetMaskValue(65280, value, this.step4);
                    this.lastvalue = this.Tb_Rem4_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    // Restores the last accepted or entered step text after the message.
                    this.Tb_Rem4_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem4_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            // Saves the minimum text, but the minimum handlers below neither restore it nor update
            // it.
            this.lastvalue = this.Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// Handles Remote plan text KeyDown event to set minimum value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99, like the remote 4 value; -200 makes
                    // both tests true and is rejected.
                    if ((Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99) ^
                         (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Two-decimal fixed point: 15.5 becomes 1550 and -0.01 becomes -1.
                        long totalinc = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100);
                        // Written with the minremote4 field as the target; lastvalue is not
                        // updated here.
                        SetValue(totalinc, this.minremote4);
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        // Only the message is shown on this path; the rejected text stays in the
                        // box.
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                // A parse failure or a failure in SetValue shows the message and also leaves the
                // typed text in place.
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
            }
        }

        /// <summary>
        /// Handles Remote plan text Leave event to set minimum value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same range check as on Return, run each time focus leaves the minimum box.
                if ((Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99) ^
                     (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling by 100, rounded by Convert.ToInt64, as in the KeyDown handler.
                    long totalinc = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100);
                    // Leaving after Return writes the same minimum again.
                    SetValue(totalinc, this.minremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
            }
        }

        /// <summary>
        /// Handles Remote plan text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            // Saves the maximum text on entry; like the minimum handlers, the maximum handlers
            // below never read lastvalue back.
            this.lastvalue = this.Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// Handles Remote plan text KeyDown event to set maximum value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same open-below range: 199.99 passes, 200 and -200 are rejected.
                    if ((Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99) ^
                         (Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example 100 becomes 10000 and -50.25 becomes -5025.
                        long totalinc = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100);
                        // The maxremote4 field is the target argument; no check here compares this
                        // maximum with the minimum.
                        SetValue(totalinc, this.maxremote4);
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        // On an out-of-range entry the box keeps what the user typed, because no
                        // restore follows the message.
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
            }
        }

        /// <summary>
        /// Handles Remote plan text Leave event to set maximum value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs on focus loss whether or not Return was pressed first.
                if ((Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99) ^
                     (Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    // Same two-decimal scaling as on Return.
                    long totalinc = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100);
                    // Written with the maxremote4 field as the target, as on the Return path.
                    SetValue(totalinc, this.maxremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
            }
        }

        /// <summary>
        /// Handles Remote plan text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            // Saves the remote 4 show-places text for restoring on a rejected entry.
            this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// Handles Remote plan text KeyDown event to set number of show decimal places.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 2 inclusive; the text is parsed twice, once for each bound.
                    if (Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0)
                    {
                        // The lock spans reading both place boxes and the write, and the finally
                        // below releases it on every path.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Rounded to the nearest whole number, so "1.4" is written as 1.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                        // Reads the remote 4 set-places box; text that is not a number there
                        // throws, and the catch restores this box.
                        short setplace =
                            (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                        // Set places in the high byte and show places in the low byte: set 2 with
                        // show 0 gives 512, and set 0 with show 2 gives 2.
                        long totalinc = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                        // The decplaces7 field is the target for remote 4, in place of decplaces6
                        // for remote 3.
                        SetValue(totalinc, this.decplaces7);
                        // No MaxLength is set after this write, unlike the remote 3 show-places
                        // handlers.
                        this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Restores the text saved on Enter when the entry is outside 0 to 2.
                        this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan text Leave event to set number of show decimal places.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // The 0 to 2 check runs again on focus loss.
                if (Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                    short setplace =
                        (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                    // Same packing as the KeyDown handler: set 1 with show 1 gives 257.
                    long totalinc = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                    // Rewrites the same decplaces7 word that the Return path writes.
                    SetValue(totalinc, this.decplaces7);
                    this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    // The previous show-places text returns once the message is closed.
                    this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            // Saves the remote 4 set-places text before editing.
            this.lastvalue = this.Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Handles Remote plan text KeyDown event to set number of set decimal places.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same inclusive 0 to 2 range as the show-places box.
                    if (Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // The current show-places box supplies the low byte, so that byte is kept
                        // while the set value changes.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                        short setplace =
                            (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                        // For example set 2 with show 1 gives 513.
                        long totalinc = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                        // Both remote 4 place boxes write to decplaces7, so whichever box is
                        // edited, the full word is rewritten.
                        SetValue(totalinc, this.decplaces7);
                        this.lastvalue = this.Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Out-of-range set-places text is replaced with the saved text.
                        this.Tb_Rem4_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem4_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan text Leave event to set number of set decimal places.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Repeats the range check when focus leaves the set-places box.
                if (Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                    short setplace =
                        (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                    // Encoding identical to the other decimal-place handlers.
                    long totalinc = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                    // Writes to the same decplaces7 target as the Return path.
                    SetValue(totalinc, this.decplaces7);
                    this.lastvalue = this.Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    // Restores the saved text when the entry is out of range.
                    this.Tb_Rem4_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                // A parse error in either place box, or an overflow while packing, also restores
                // this box's saved text.
                this.Tb_Rem4_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles user pattern 1 SymbolRegisterChange event to write symbols into register.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Pattern 1 writes its three symbol registers to 184, 185 and 186 in order; pattern n
            // uses 184 + 3 × (n - 1) through two above that, so the five patterns fill 184 to 198
            // without gaps.
            SetValue(this.display_V2_UserPattern1.SymbolRegister0, 184);
            // The second register of the pattern goes to the number one above the first.
            SetValue(this.display_V2_UserPattern1.SymbolRegister1, 185);
            // The last of the three, which completes pattern 1's block before pattern 2 starts at
            // 187.
            SetValue(this.display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Handles user pattern 2 SymbolRegisterChange event to write symbols into register.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Pattern 2 starts at 187, that is 184 + 3 × 1.
            SetValue(this.display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(this.display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(this.display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Handles user pattern 3 SymbolRegisterChange event to write symbols into register.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Pattern 3 starts at 190, that is 184 + 3 × 2.
            SetValue(this.display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(this.display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(this.display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Handles user pattern 4 SymbolRegisterChange event to write symbols into register.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Pattern 4 starts at 193, that is 184 + 3 × 3.
            SetValue(this.display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(this.display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(this.display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Handles user pattern 5 SymbolRegisterChange event to write symbols into register.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Pattern 5 starts at 196, that is 184 + 3 × 4, and ends at 198.
            SetValue(this.display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(this.display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(this.display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Handles Remote plan CO2 maximum text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            // Saves the text of the box for the CO2 value that stands for 100 percent, before
            // editing.
            this.lastvalue = this.Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// Handles Remote plan CO2 maximum text KeyDown event to set CO2 maximum for a given value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This XOR gives a closed range from 0 to 65535: 400 makes only the first test
                    // true and is accepted, -1 makes both true and is rejected, and 70000 makes
                    // neither true and is rejected.
                    if ((Convert.ToDouble(this.Tb_CO2_100percentCO2.Text) <= 65535) ^
                    (Convert.ToDouble(this.Tb_CO2_100percentCO2.Text) < 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // After the range check, the rounded number always fits in an unsigned
                        // 16-bit value; 400.5 rounds to 400 and 65535 stays 65535.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_100percentCO2.Text));
                        // 65535 is the all-bits mask for 16 bits, so the whole value is written,
                        // with 201 as the target argument.
                        SetMaskValue(65535, value, 201);
                        // Updated only after the masked write has been made.
                        this.lastvalue = this.Tb_CO2_100percentCO2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Show message
                        string messageBoxText = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Display message box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // The saved text returns when the entry is outside 0 to 65535.
                        this.Tb_CO2_100percentCO2.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_CO2_100percentCO2.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan CO2 maximum text Leave event to set CO2 maximum for a given value.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same inclusive 0 to 65535 check as on Return, run on focus loss.
                if ((Convert.ToDouble(this.Tb_CO2_100percentCO2.Text) <= 65535) ^
                    (Convert.ToDouble(this.Tb_CO2_100percentCO2.Text) < 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Rounded to the nearest whole number; -0.4 has already been rejected, because
                    // the "< 0" test sees the unrounded value.
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_100percentCO2.Text));
                    // Same full 16-bit mask and target 201 as on Return, so leaving the box after
                    // Return writes the same value again.
                    SetMaskValue(65535, value, 201);
                    this.lastvalue = this.Tb_CO2_100percentCO2.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Show message
                    string messageBoxText = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Display message box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    // Restores the last saved CO2 text after the message.
                    this.Tb_CO2_100percentCO2.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Show message
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Display message box
                result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_CO2_100percentCO2.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Handles Remote plan CO2 minimum text Enter event (save old value).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
        {
            // Saves the text of the box for the CO2 value that stands for 0 percent, which becomes
            // the restore point for that box's edit.
            this.lastvalue = this.Tb_CO2_0percentCO2.Text;
        }
        #endregion
    }
}
