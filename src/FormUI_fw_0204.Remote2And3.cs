/*
 * Turns text typed into the remote 2 and remote 3 boxes into integers and writes them with
 * SetValue or SetMaskValue, with every write made while holding the form's monitor. Enter handlers
 * copy the box text into the shared lastvalue field. Pressing Return or leaving a box then parses
 * the text, checks its range and encodes it: limits and values are scaled by 100, the two
 * decimal-place boxes of one remote are packed into a single word, and the step is shifted into
 * the high byte. A rejected entry shows a message box, and most handlers put the lastvalue text
 * back.
 */
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {
        // událost Min2
        #region
        private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR accepts a value only when it is at most 199.99 and above -200. Anything
                // at or below -200 makes both sides true, so it is rejected.
                if (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200)
                {
                    // Locking on the form keeps this write and the lastvalue update from
                    // interleaving with other code that locks the same form.
                    Monitor.Enter(this);
                    // The value is scaled by 100 for the device, so 12.5 becomes 1250 and -199.99
                    // becomes -19999. Convert.ToInt64 rounds a halfway result to the even integer.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100);
                    // A value just above -200 still passes the check: -199.999 scales to -19999.9,
                    // which rounds to -20000 before SetValue receives it.
                    SetValue(value, minremote2);
                    // The accepted text becomes the value that is restored if the next entry is
                    // invalid.
                    lastvalue = this.Tb_Rem2_Min.Text;
                    // The lock covers only the write and the lastvalue update. The message boxes
                    // in the other branches run outside it.
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // MessageBox.Show blocks until OK is clicked, so the text is put back only
                    // after the warning is dismissed. The returned result is not read.
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Puts back the text held in lastvalue, so the box does not keep a value that
                    // was never written.
                    this.Tb_Rem2_Min.Text = lastvalue;
                    // Returning here skips SetValue, so nothing is written for a rejected entry.
                    return;
                }
            }
            catch (Exception)
            {
                // This catch handles unparseable text and anything thrown inside the try. It
                // reacts the same way as the out-of-range branch.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // lastvalue is one field shared by all these boxes, so this box gets whatever text
                // that field holds when the exception occurs.
                this.Tb_Rem2_Min.Text = lastvalue;
                return;
            }
        }
        #endregion

        // událost Max2
        #region
        private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
        {
            // Keeps the text from before editing so a rejected entry can be reverted.
            lastvalue = this.Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Writes only on Return. Other keys pass through, and the Leave handler writes again when
        /// focus moves away.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
        {
            // The key test sits inside the try, but only Return reaches the parsing, so typing
            // ordinary characters never brings up the warning.
            try
            {
                // Keys.Return is the Enter key. e.Handled is left false, so the key press is not
                // marked as consumed.
                if (e.KeyCode == Keys.Return)
                {
                    // This is the same window as the other setpoints: above -200 and up to 199.99.
                    if (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200)
                    {
                        // The form itself is the lock object, the same one every other write in
                        // this file uses, so two writes cannot overlap while either holds it.
                        Monitor.Enter(this);
                        // Scaled by 100, so 20.25 is sent as 2025.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100);
                        SetValue(value, maxremote2);
                        // Storing the accepted text means that a later rejected edit of this box,
                        // on Return or on leaving, reverts to this text.
                        lastvalue = this.Tb_Rem2_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // The box shows the previous text again, so the value on screen matches
                        // the last one accepted or entered.
                        this.Tb_Rem2_Max.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // A number that parses but is far too large for Convert.ToInt64 after scaling
                // would also end here. A number above 199.99 never gets that far, because the
                // range check rejects it first.
                this.Tb_Rem2_Max.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Leaving the box writes the value again, even if Return already sent it.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // 199.99 passes and becomes 19999. 200 fails because both comparisons are false,
                // and -200 fails because both are true.
                if (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // The product is rounded, so 0.125 gives 12.5 and is sent as 12, because the
                    // halfway case goes to the even integer.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100);
                    SetValue(value, maxremote2);
                    lastvalue = this.Tb_Rem2_Max.Text;
                    // Exit runs on the same thread as the Enter above, which Monitor requires. A
                    // call from another thread would throw.
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // The rejected text is replaced before returning. Focus has already moved on,
                    // so the next Enter handler records the restored text of whichever box gains
                    // focus.
                    this.Tb_Rem2_Max.Text = lastvalue;
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_Max.Text = lastvalue;
                return;
            }
        }
        #endregion

        // Událost ShowP 2
        #region
        private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
        {
            // Keeps the previous decimal-places text for restoring after invalid input.
            lastvalue = this.Tb_Rem2_ShowPlace.Text;
        }

        /// <summary>
        /// ShowPlace and SetPlace share one device value. Both boxes are read every time, so
        /// changing one box also resends the other.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers the write here. Leaving the box sends the same packed word
                // through the Leave handler.
                if (e.KeyCode == Keys.Return)
                {
                    // The number of decimal places is checked against the range 0 to 2.
                    if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2)
                    {
                        // The packing runs inside try/finally, so the lock is released even when
                        // parsing the other box throws. The exception then reaches the outer
                        // catch.
                        Monitor.Enter(this);
                        try
                        {
                        // The range check uses the double, but the stored count is rounded: 1.5
                        // passes and becomes 2, while 0.5 becomes 0 under round-half-to-even.
                        Int16 shortshowvalue = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                        // SetPlace is parsed here too. If that box holds bad text, the exception
                        // shows the warning and this box reverts.
                        Int16 shortsetvalue = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                        // Set places go in the high byte and show places in the low byte. For
                        // example, set 1 and show 2 give (1 << 8) + 2 = 258 (0x0102).
                        Int64 value = Convert.ToInt16(shortsetvalue << 8) + Convert.ToInt16(shortshowvalue);
                        // Convert.ToInt16 above throws OverflowException when the shifted SetPlace
                        // value is above 32767, for example 200 << 8 = 51200. The catch then shows
                        // the warning and reverts ShowPlace.
                        SetValue(value, decplaces5);
                        // Only this box's text is stored. SetPlace keeps whatever it displayed.
                        lastvalue = this.Tb_Rem2_ShowPlace.Text;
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
                        // Only ShowPlace is reverted. The SetPlace text, which was read but not
                        // written, stays as it is.
                        this.Tb_Rem2_ShowPlace.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // When the exception came from parsing SetPlace, the warning still names the 0 to
                // 2 range and this box, not SetPlace, is reset.
                this.Tb_Rem2_ShowPlace.Text = lastvalue;
                return;
            }
        }
        /// <summary>
        /// Same packing as the Return handler, so leaving the box writes the same value.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // The (Int16) cast of the Int64 does not check the range, but after the 0 to 2
                    // check and rounding the count is 0, 1 or 2.
                    Int16 Sdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    // SetPlace is parsed without a range check. A non-numeric entry there throws,
                    // and the catch reverts ShowPlace instead.
                    Int16 hdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // High byte holds set places and low byte holds show places. Set 2 and show 0
                    // give 512.
                    Int64 value = Convert.ToInt16(hdecplaces << 8) + Convert.ToInt16(Sdecplaces);
                    // decplaces5 receives the packed word for remote 2. The remote 3 boxes write
                    // to decplaces6.
                    SetValue(value, decplaces5);
                    lastvalue = this.Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    // The finally runs before control leaves the inner try, so the lock is already
                    // free when the outer catch shows its message box.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem2_ShowPlace.Text = lastvalue;
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_ShowPlace.Text = lastvalue;
                return;
            }
        }
        #endregion

        // událost SetP 2
        #region
        private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
        {
            // Each Enter handler overwrites the single shared lastvalue field. After focus arrives
            // here, the field holds this box's text until another handler changes it.
            lastvalue = this.Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Edits the high byte of the shared decimal-places value, and the low byte is taken from
        /// ShowPlace.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The test is on the parsed double, so 1.9 passes and is later rounded to 2
                    // before packing.
                    if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // ShowPlace is parsed here without its own range check and goes into the
                        // low byte as typed and rounded.
                        Int16 Sdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                        Int16 hdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                        // With set 0 and show 1, the packed value is 1.
                        Int64 value = Convert.ToInt16(hdecplaces << 8) + Convert.ToInt16(Sdecplaces);
                        // Editing either box sends the whole word, so both halves are resent each
                        // time.
                        SetValue(value, decplaces5);
                        lastvalue = this.Tb_Rem2_SetPlace.Text;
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
                        // A rejected SetPlace entry reverts only SetPlace. ShowPlace is not read
                        // in this branch.
                        this.Tb_Rem2_SetPlace.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_SetPlace.Text = lastvalue;
                return;
            }
        }
        /// <summary>
        /// Runs when focus leaves SetPlace 2. It writes the packed word even if Return already sent
        /// it, reading ShowPlace 2 for the low byte.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts values from 0 to 2, matching the warning text.
                if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 Sdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    Int16 hdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // Set 2 and show 1 give (2 << 8) + 1 = 513.
                    Int64 value = Convert.ToInt16(hdecplaces << 8) + Convert.ToInt16(Sdecplaces);
                    SetValue(value, decplaces5);
                    // This text becomes the restore point for the next rejected entry in any of
                    // these boxes.
                    lastvalue = this.Tb_Rem2_SetPlace.Text;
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
                    this.Tb_Rem2_SetPlace.Text = lastvalue;
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem2_SetPlace.Text = lastvalue;
                return;
            }
        }
        #endregion

        // událost Value 3
        #region
        private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
        {
            // Records the text so that a rejected Value 3 entry can be put back.
            lastvalue = this.Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Value 3 is written scaled by 100, in the same way as the limits.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The check does not consider the configured decimal places, so 1.234 passes,
                    // becomes 123.4 and is sent as 123.
                    if (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // -5.5 is sent as -550.
                        Int64 valu = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100);
                        // remote3 is the target. valu holds the scaled integer.
                        SetValue(valu, remote3);
                        lastvalue = this.Tb_Rem3_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Putting back lastvalue relies on the Enter handler having stored this
                        // box's text when focus arrived.
                        this.Tb_Rem3_Value.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_Value.Text = lastvalue;
                return;
            }
        }

        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same window applies when leaving, so -199.99 is sent as -19999 and 250 is
                // rejected.
                if (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Value 3 is scaled by 100 whatever the decimal-place setting, so 7 is sent as
                    // 700.
                    Int64 valu = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100);
                    SetValue(valu, remote3);
                    lastvalue = this.Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem3_Value.Text = lastvalue;
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_Value.Text = lastvalue;
                return;
            }
        }
        #endregion

        // událost Step 3
        #region
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            // Keeps the step text for restoring after a rejected entry.
            lastvalue = this.Tb_Rem3_Step.Text;
        }

        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys skip the block entirely, so partial text such as "1," is not parsed
                // until Return or Leave.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts steps above 0 and at most 2.55, so 0 itself is rejected.
                    if (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The step is scaled by 100 and moved into the high byte. 0.5 becomes 50,
                        // then 50 << 8 = 12800 (0x3200). The maximum of 2.55 gives 255 << 8 =
                        // 65280, which still fits in a UInt16.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100) << 8);
                        // The 0xFF00 mask marks the high byte as the part being written, since the
                        // step occupies only that byte of the word.
                        SetMaskValue(0xFF00, shortvalue, step3);
                        // The field shortvalue keeps the encoded step after the handler returns.
                        // The Leave path uses a local instead.
                        lastvalue = this.Tb_Rem3_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An entry above 2.55, such as 2.56, reaches this branch because both
                        // comparisons are false.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Rem3_Step.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // Accepted steps encode to at most 65280, which is within UInt16, so this catch
                // mainly handles text that does not parse.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_Step.Text = lastvalue;
                return;
            }
        }

        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Steps below 0.005 pass the check but scale to less than 0.5 and round to 0, so
                // 0.004 is written as 0 in the high byte.
                if (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // Same encoding as the Return handler: 1.0 becomes 100 << 8 = 25600.
                    UInt16 stepvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100) << 8);
                    // The mask is 0xFF00, the same as on Return, so both paths address only the
                    // high byte of step3.
                    SetMaskValue(0xFF00, stepvalue, step3);
                    lastvalue = this.Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // The step box gets back the text recorded when it gained focus, or the last
                    // step accepted.
                    this.Tb_Rem3_Step.Text = lastvalue;
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_Step.Text = lastvalue;
                return;
            }
        }
        #endregion

        // událost Min 3
        #region
        private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
        {
            // Records the text, and the Min 3 handlers below do not use it when they reject an
            // entry.
            lastvalue = this.Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// Min 3 is written scaled by 100, like the other limits.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -200 is rejected because both comparisons are true. -199.99 passes and is
                    // sent as -19999.
                    if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 15.75 is sent as 1575.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100);
                        // Unlike the remote 2 handlers, this branch does not update lastvalue, so
                        // the field keeps what Enter recorded.
                        SetValue(value, minremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Returns after the warning, leaving the box text as it is.
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // The catch shows the warning and returns without touching the box, so text that
                // does not parse stays on screen.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                return;
            }
        }

        /// <summary>
        /// Leaving the box resends the same scaled value that Return sends.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box runs the same check. A valid entry is therefore written twice if
                // Return was pressed first.
                if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100);
                    // minremote3 is the target, and the scaled value is the same as on the Return
                    // path, so 15.75 gives 1575 again.
                    SetValue(value, minremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // The box keeps the rejected text, so leaving it again repeats the warning
                    // until the text is corrected.
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                return;
            }
        }
        #endregion

        // událost Max 3
        #region
        private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
        {
            // Records the Max 3 text, and the Max 3 handlers do not read it back.
            lastvalue = this.Tb_Rem3_Max.Text;
        }

        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Max 3 uses the same accepted window: above -200 and up to 199.99.
                    if (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100);
                        // maxremote3 is the target. No lastvalue update follows.
                        SetValue(value, maxremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // After the warning the box text stays as typed, because nothing here
                        // assigns it.
                        return;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                return;
            }
        }

        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same window is used on leaving: 199.99 becomes 19999 and 199.999 is
                // rejected.
                if (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100);
                    SetValue(value, maxremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // As on Return, a rejected entry is left in the box.
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                return;
            }
        }
        #endregion

        // událost ShowP 3
        #region
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            // Records the text for reverting ShowPlace 3 after a rejected entry.
            lastvalue = this.Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// Besides writing the decimal places, this handler also limits how many characters the
        /// Value 3 box accepts.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limit is checked on the double, so "1,5" can pass under a culture that
                    // reads a comma as the decimal mark, then be rounded to 2 for the word. The
                    // text still does not match any MaxLength case below.
                    if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 Sdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                        // SetPlace 3 is read without a range check. A non-numeric value there
                        // sends control to the catch, which reverts ShowPlace 3.
                        Int16 hdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                        // Packs set places into the high byte and show places into the low byte.
                        // Set 2 and show 2 give 514.
                        Int64 value = Convert.ToInt16(hdecplaces << 8) + Convert.ToInt16(Sdecplaces);
                        // decplaces6 receives the packed word for remote 3.
                        SetValue(value, decplaces6);
                        lastvalue = this.Tb_Rem3_ShowPlace.Text;
                        // MaxLength grows by one character for each shown decimal place: 5, 6 or
                        // 7. The comparison is on the raw text, so entries such as "2,0" pass the
                        // range check but leave MaxLength unchanged.
                        if (this.Tb_Rem3_ShowPlace.Text == "2")
                        {
                            // Two places allow seven characters, which is the length of "-199,99".
                            this.Tb_Rem3_Value.MaxLength = 7;
                        }
                        else
                        {
                            if (this.Tb_Rem3_ShowPlace.Text == "1")
                            {
                                // One place allows six characters, which is the length of
                                // "-199,9".
                                this.Tb_Rem3_Value.MaxLength = 6;
                            }
                            else
                            {
                                if (this.Tb_Rem3_ShowPlace.Text == "0")
                                {
                                    // Zero places allow five characters. MaxLength limits only
                                    // typed input, so text already in Value 3 is not shortened.
                                    this.Tb_Rem3_Value.MaxLength = 5;
                                }
                            }
                        }
                        }
                        finally
                        {
                            // The lock is held while MaxLength changes, and the finally releases
                            // it even if a step above throws.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // The value box length is not touched for a rejected entry, so it keeps
                        // the limit from the last accepted setting.
                        this.Tb_Rem3_ShowPlace.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_ShowPlace.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// On leaving the box, this does the same write and Value 3 length adjustment as the Return
        /// path.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Sdecplaces is the shown count and hdecplaces the set count, both rounded
                    // from their box text.
                    Int16 Sdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    Int16 hdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    Int64 value = Convert.ToInt16(hdecplaces << 8) + Convert.ToInt16(Sdecplaces);
                    // The same word goes to decplaces6 on both paths, so Return followed by
                    // leaving the box sends it twice.
                    SetValue(value, decplaces6);
                    lastvalue = this.Tb_Rem3_ShowPlace.Text;
                    // This is the same text-based mapping from shown places to the length of the
                    // Value 3 box.
                    if (this.Tb_Rem3_ShowPlace.Text == "2")
                    {
                        // The text comparison runs after the write, so the length is set only for
                        // the exact texts "2", "1" and "0".
                        this.Tb_Rem3_Value.MaxLength = 7;
                    }
                    else
                    {
                        if (this.Tb_Rem3_ShowPlace.Text == "1")
                        {
                            this.Tb_Rem3_Value.MaxLength = 6;
                        }
                        else
                        {
                            if (this.Tb_Rem3_ShowPlace.Text == "0")
                            {
                                this.Tb_Rem3_Value.MaxLength = 5;
                            }
                        }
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
                    // Reverting here does not restore the earlier MaxLength, because that branch
                    // is not reached.
                    this.Tb_Rem3_ShowPlace.Text = lastvalue;
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_ShowPlace.Text = lastvalue;
                return;
            }
        }
        #endregion

        // událost SetP 3
        #region
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            // Records the text for reverting SetPlace 3 after a rejected entry.
            lastvalue = this.Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// Changing SetPlace 3 resends the packed word with the current ShowPlace 3 in the low
        /// byte. It does not change the length of the Value 3 box.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Values from 0 to 2 pass. 2.1 is rejected before any rounding takes place.
                    if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // ShowPlace 3 supplies the low byte and is read as it currently stands,
                        // without its own range check.
                        Int16 Sdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                        Int16 hdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                        // Set 1 and show 0 give 256.
                        Int64 value = Convert.ToInt16(hdecplaces << 8) + Convert.ToInt16(Sdecplaces);
                        // Set 1 and show 0 produce 256, which is sent to decplaces6.
                        SetValue(value, decplaces6);
                        // Only SetPlace text is stored. The Value 3 length stays as ShowPlace set
                        // it.
                        lastvalue = this.Tb_Rem3_SetPlace.Text;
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
                        // The packed word is not sent for a rejected entry, so decplaces6 keeps
                        // its previous value.
                        this.Tb_Rem3_SetPlace.Text = lastvalue;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_SetPlace.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Leaving the box writes the same packed word as the Return path.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 Sdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    Int16 hdecplaces = (Int16)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    // Set 2 and show 1 give 513. Set 0 and show 2 give 2.
                    Int64 value = Convert.ToInt16(hdecplaces << 8) + Convert.ToInt16(Sdecplaces);
                    SetValue(value, decplaces6);
                    lastvalue = this.Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    // The monitor is released in finally before the outer catch runs, matching the
                    // other decimal-place handlers.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Reverting uses the shared lastvalue, which holds SetPlace 3's text if focus
                    // entered here last.
                    this.Tb_Rem3_SetPlace.Text = lastvalue;
                    return;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem3_SetPlace.Text = lastvalue;
                return;
            }
        }
        #endregion

        // událost Value 4
        #region
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            // Keeps the previous text of Value 4 for restoring after a rejected entry.
            lastvalue = this.Tb_Rem4_Value.Text;
        }
        #endregion
    }
}
