using System;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Drivers;

namespace Caldelio
{
    public partial class FormUI09x_fw_0205 : Form
    {
        /// <summary>
        /// On leaving the display-places box, both decimal-place settings of the third remote value
        /// are sent to the device as one register.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            // Anything that fails inside this try ends in the catch below, which shows the same
            // message as an out-of-range entry. That includes empty or non-numeric text, an
            // overflow while rounding or packing, and an exception from SetValue.
            try
            {
                if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                {
                    // The lock object is the form instance itself, so this write is serialized
                    // with every other handler here that locks the form. Monitor is re-entrant, so
                    // a nested lock taken by the same thread does not block.
                    Monitor.Enter(this);
                    // The inner try/finally releases the lock before the outer catch body runs, so
                    // a failure during packing or writing does not leave the form locked.
                    try
                    {
                    // Convert.ToInt64 rounds a double to the nearest whole number, with ties going
                    // to the even number. So "1.5" becomes 2 and "0.5" becomes 0.
                    Int16 Tb_Rem3_ShowPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    // Both boxes are read on every write, because the register holds the two
                    // settings together.
                    Int16 Tb_Rem3_SetPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    // The set-places value goes in the high byte and the show-places value in the
                    // low byte. For example, SetPlace 1 and ShowPlace 2 give (1 << 8) + 2 = 258.
                    Int64 Tx_decplaces = Convert.ToInt16(Tb_Rem3_SetPlace_short << 8) + Convert.ToInt16(Tb_Rem3_ShowPlace_short);
                    // Reaching this call means the packing fit in Int16. A set-places text that
                    // rounds to 128 or more would give 128 << 8 = 32768, which is above Int16's
                    // maximum. Convert.ToInt16 would then have thrown into the catch, which
                    // restores this box, not the set-places box.
                    SetValue(Tx_decplaces, decplaces6);
                    // lastvalue is updated only after the write, so a later invalid entry reverts
                    // to the last value actually sent.
                    lastvalue = Tb_Rem3_ShowPlace.Text;

                    // The value box length follows the number of decimals shown. With two
                    // decimals, "-199.99" needs 7 characters. Text other than exactly "0", "1" or
                    // "2" leaves MaxLength unchanged.
                    if (Tb_Rem3_ShowPlace.Text == "2")
                    {
                        Tb_Rem3_Value.MaxLength = 7;
                    }
                    else if (Tb_Rem3_ShowPlace.Text == "1")
                    {
                        // With one decimal the box allows 6 characters, for example -199.9.
                        Tb_Rem3_Value.MaxLength = 6;
                    }
                    else if (Tb_Rem3_ShowPlace.Text == "0")
                    {
                        // Each decimal fewer removes one character of length: 7, then 6, then 5
                        // here.
                        Tb_Rem3_Value.MaxLength = 5;
                    }


                    }
                    finally
                    {
                    // Exit runs whether the write succeeded or threw, so it balances the Enter
                    // above exactly once.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // A parsable number outside the range lands here, for example 3 or -1. Nothing
                    // is written and the lock is never taken.
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    // The message box is modal, so the text is reverted only after the user closes
                    // it.
                    result = MessageBox.Show(message, caption, button);

                    // The rejected text is replaced by the value saved on Enter or after the last
                    // successful write.
                    Tb_Rem3_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // The catch cannot tell a typing error from a failed write. If SetValue throws for
                // an in-range entry, the box is still reverted to lastvalue and the same range
                // message appears.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                // The box shows the saved text again, and this path makes no register write.
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Every editable box saves its text on Enter, so it can be restored if the edit is
        /// rejected. All boxes share the single lastvalue field, which means only the box currently
        /// being edited can be reverted correctly.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            // The Enter handlers only copy text. Validation and writing happen later in KeyDown
            // and Leave.
            lastvalue = Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// Enter writes immediately. Other keys pass through without any check.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires for each key press, and only the Return branch inside this try does
            // any parsing or writing.
            try
            {
                // The whole check is inside this branch, so typing ordinary characters never
                // triggers a message or a revert.
                if (e.KeyCode == Keys.Return)
                {
                    // The bounds test is the same 0 to 2 as in the show-places box, applied to the
                    // unrounded double.
                    if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 Tb_Rem3_ShowPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        Int16 Tb_Rem3_SetPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        // The packing is the same as in the ShowPlace handlers: set-places in the
                        // high byte, show-places in the low byte.
                        Int64 Tx_decplaces = Convert.ToInt16(Tb_Rem3_SetPlace_short << 8) + Convert.ToInt16(Tb_Rem3_ShowPlace_short);
                        // The whole register is rewritten. The show-places half is resent with
                        // whatever the other box currently shows, which is not necessarily what
                        // was last sent.
                        SetValue(Tx_decplaces, decplaces6);
                        lastvalue = Tb_Rem3_SetPlace.Text;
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
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, button);

                        // Only this box is reverted. The show-places box keeps its text.
                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // If Return has already succeeded once during this edit, lastvalue holds that
                // confirmed text, so a failure now restores it rather than the text saved on
                // Enter.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return-key path. A value already confirmed with Return is therefore
        /// written a second time when focus moves away.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            // Leave runs even when the text was not edited, so each time focus passes through this
            // box with a valid entry, the register is resent.
            try
            {
                // After a rejected Return the text has already been restored. Leave therefore
                // normally finds valid text and writes the restored value.
                if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 Tb_Rem3_ShowPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    Int16 Tb_Rem3_SetPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    Int64 Tx_decplaces = Convert.ToInt16(Tb_Rem3_SetPlace_short << 8) + Convert.ToInt16(Tb_Rem3_ShowPlace_short);
                    SetValue(Tx_decplaces, decplaces6);
                    lastvalue = Tb_Rem3_SetPlace.Text;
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
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, button);

                    Tb_Rem3_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                // The out-of-range branch and this catch restore the same lastvalue, so an entry
                // of 5 and an entry of "abc" are handled identically.
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the value box's text for the Return and Leave handlers below, which restore it
        /// after a rejected entry.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }

        /// <summary>
        /// The remote value is entered in display units and sent to the device in hundredths.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return is handled here. Validation for other ways of finishing an edit is left
            // to Leave.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and above -200. The
                    // accepted range is therefore greater than -200 up to 199.99 inclusive, so
                    // -200 itself is rejected.
                    if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                    {
                        // From here to Exit, the lock covers the scaling, the write and the update
                        // of lastvalue.
                        Monitor.Enter(this);
                        // Scaling by 100 turns the entry into hundredths. For example, 21.5
                        // becomes 2150 and -12.34 becomes -1234. A third decimal is rounded away,
                        // ties to even: 0.125 * 100 = 12.5, which becomes 12.
                        Int64 Tb_Rem4_Value_int64 = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                        // The register named by remote4 receives hundredths. The boundary 199.99
                        // times 100 lands within a rounding error of 19999 and is sent as 19999,
                        // and -199.99 is sent as -19999.
                        SetValue(Tb_Rem4_Value_int64, remote4);
                        // The text is stored rather than the scaled number, so a later revert
                        // shows exactly what was typed, such as "21.50" instead of 2150.
                        lastvalue = Tb_Rem4_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, button);

                        // For example, 200 and -200 arrive here. For each of them the two halves
                        // of the XOR evaluate equal, so the test is false.
                        Tb_Rem4_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Empty text or text that the current culture cannot parse as a number throws
                // FormatException and is reported with the same range message.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave applies the same range test and scaling as the Return path, and writes again on
        /// each focus change away from the box.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // The lower limit is -200, so an entry slightly below -199.99, such as -199.999,
                // still passes. It scales to -19999.9, rounds to -20000, and reaches the register
                // as -20000.
                if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 Tb_Rem4_Value_int64 = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                    // Each focus loss with valid text rewrites remote4, even if Return already
                    // sent the same value.
                    SetValue(Tb_Rem4_Value_int64, remote4);
                    lastvalue = Tb_Rem4_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, button);

                    // The revert uses the shared lastvalue, saved by this box's Enter or by its
                    // last successful write.
                    Tb_Rem4_Value.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem4_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the step text for the revert paths of the two handlers below.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// The adjustment step is sent in hundredths.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is the only key that triggers a check here. Otherwise the step is validated
            // when focus leaves.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This XOR accepts values above 0 up to 2.55. Zero and negative steps are
                    // rejected.
                    if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
                    {
                        // A tiny positive step passes the test but scales to nothing: 0.004
                        // becomes 0.4, which rounds to 0, so 0 can still be written.
                        Monitor.Enter(this);
                        // The largest accepted step, 2.55, becomes 255, which fits in one byte.
                        // For example, 0.5 becomes 50.
                        UInt16 Tb_Rem4_Step_int64 = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                        // The value is written through SetMaskValue with mask 255, which matches
                        // the one-byte range of the scaled step.
                        SetMaskValue(255, Tb_Rem4_Step_int64, step4);
                        lastvalue = Tb_Rem4_Step.Text;
                        // The lock is released only after lastvalue is updated, so on this path
                        // the saved text matches the step that was just sent.
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, button);

                        // Zero is rejected here, because 0 <= 2.55 and 0 <= 0 are both true and
                        // the XOR is false. The entry 2.56 is also rejected, because both halves
                        // are false.
                        Tb_Rem4_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave mirrors the Return path, including the 0 to 255 encoding and the mask 255.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // The parsed double is compared before any rounding. So 2.554 fails, while 2.549
                // passes and becomes 255.
                if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // The cast to UInt16 loses nothing here, because the range test limits the
                    // rounded result to 0 through 255.
                    UInt16 Tb_Rem4_Step_int64 = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                    // The mask and the value are passed separately, and the scaled step never
                    // exceeds the mask.
                    SetMaskValue(255, Tb_Rem4_Step_int64, step4);
                    lastvalue = Tb_Rem4_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, button);

                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Entering this box overwrites whatever text another box left in the shared lastvalue.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// The minimum limit uses the same range and scaling as the remote value: -199.99 is sent
        /// as -19999.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the value and step boxes, the min and max handlers never update
                    // lastvalue or restore the text. A rejected entry stays in the box after the
                    // message.
                    if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                    {
                        // The lock spans only the scaling and the write. No text is saved
                        // afterwards.
                        Monitor.Enter(this);
                        Int64 Tb_Rem4_Min_int64 = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                        // This writes only the minimum register. Nothing here compares it with the
                        // maximum.
                        SetValue(Tb_Rem4_Min_int64, minremote4);
                        Monitor.Exit(this);
                    }
                    else

                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        // After the message the rejected text stays in the box. Leaving the box
                        // then runs the Leave handler on the same text and shows the message
                        // again.
                        result = MessageBox.Show(message, caption, button);
                    }
                }
            }
            catch (Exception ex)
            {
                // An unparsable entry also stays in the box, so it is reported again on each
                // Return and on Leave until it is corrected.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);
            }
        }

        /// <summary>
        /// Leave writes a valid minimum each time focus moves away, in addition to any write made
        /// on Return.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // For example, 50 is sent as 5000, and -200.5 is refused because both halves of
                // the XOR are true.
                if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 Tb_Rem4_Min_int64 = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    // minremote4 gets the same hundredths encoding as the value written to
                    // remote4.
                    SetValue(Tb_Rem4_Min_int64, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, button);

                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

            }
        }

        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// The maximum limit follows the same rules as the minimum: range greater than -200 up to
        /// 199.99, sent in hundredths.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers the check and the write for the maximum box.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The scaling matches the minimum: 150.25 becomes 15025.
                        Int64 Tb_Rem4_Max_int64 = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                        // This is written independently of the minimum. An entry that is lower
                        // than the minimum is still sent.
                        SetValue(Tb_Rem4_Max_int64, maxremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, button);
                    }
                }
            }
            catch (Exception ex)
            {
                // After a parse failure nothing is written, so the maximum register keeps the
                // value from the last successful write.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);
            }
        }

        /// <summary>
        /// Leave writes the maximum again on each exit from the box while the text is valid.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 Tb_Rem4_Max_int64 = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                    SetValue(Tb_Rem4_Max_int64, maxremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range maximum left in the box by a rejected Return produces this
                    // message a second time when focus leaves.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, button);
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);
            }
        }

        /// <summary>
        /// Saves the show-places text so it can be restored after a rejected entry.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// These handlers do the same packing as for the third remote value, but write to the
        /// register for the fourth. Unlike the third's ShowPlace handler, they do not change the
        /// value box's MaxLength.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range test uses only this box. The set-places text is merely parsed, so
                    // a set-places value of 128 or more throws during packing and lands in the
                    // catch.
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                    {
                        // The lock is taken inside a try/finally, as in the third value's
                        // handlers, and it protects the packing and the write.
                        Monitor.Enter(this);
                        try
                        {
                        Int16 Tb_Rem4_ShowPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        Int16 Tb_Rem4_SetPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // The layout is high byte set-places, low byte show-places. For example,
                        // SetPlace 0 and ShowPlace 1 give 1.
                        Int64 Tb_Rem4_decplaces = Convert.ToInt16(Tb_Rem4_SetPlace_short << 8) + Convert.ToInt16(Tb_Rem4_ShowPlace_short);
                        SetValue(Tb_Rem4_decplaces, decplaces7);
                        // On success lastvalue takes this box's text, so a later rejected entry
                        // here reverts to the value just sent.
                        lastvalue = Tb_Rem4_ShowPlace.Text;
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
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, button);

                        // The revert touches only this box. The register still holds the last
                        // packed pair that was written.
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return path for the show-places box, so a value confirmed with Return
        /// is written again when focus is lost.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 Tb_Rem4_ShowPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    // The set-places text is read again on each call, so the written pair reflects
                    // both boxes as they stand at this moment.
                    Int16 Tb_Rem4_SetPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    Int64 Tb_Rem4_decplaces = Convert.ToInt16(Tb_Rem4_SetPlace_short << 8) + Convert.ToInt16(Tb_Rem4_ShowPlace_short);
                    // For example, SetPlace 2 and ShowPlace 2 give 2 * 256 + 2 = 514, which is
                    // sent to decplaces7.
                    SetValue(Tb_Rem4_decplaces, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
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
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, button);

                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-places text for the revert paths below.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// The set-places box shares its register with the show-places box. Both are parsed, so an
        /// unparsable show-places text also rejects this entry.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The test is on the unrounded double, so an entry such as 0.49 passes, rounds
                    // to 0 and puts 0 in the high byte.
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 Tb_Rem4_ShowPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        Int16 Tb_Rem4_SetPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        Int64 Tb_Rem4_decplaces = Convert.ToInt16(Tb_Rem4_SetPlace_short << 8) + Convert.ToInt16(Tb_Rem4_ShowPlace_short);
                        // SetPlace 1 with ShowPlace 2 gives 256 + 2 = 258 on decplaces7, the same
                        // encoding as decplaces6 uses for the third value.
                        SetValue(Tb_Rem4_decplaces, decplaces7);
                        lastvalue = Tb_Rem4_SetPlace.Text;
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
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, button);

                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }



        /// <summary>
        /// Leave is the second write path for the set-places box: losing focus sends the packed
        /// register even after a write on Return.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 Tb_Rem4_ShowPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    Int16 Tb_Rem4_SetPlace_short = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    Int64 Tb_Rem4_decplaces = Convert.ToInt16(Tb_Rem4_SetPlace_short << 8) + Convert.ToInt16(Tb_Rem4_ShowPlace_short);
                    SetValue(Tb_Rem4_decplaces, decplaces7);
                    lastvalue = Tb_Rem4_SetPlace.Text;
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
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, button);

                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each user pattern occupies three consecutive registers: pattern 1 uses 184 to 186, and
        /// each later pattern moves up by 3, ending with pattern 5 at 196 to 198. All three are
        /// rewritten whenever any symbol register of the control changes.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            // These writes are made without the Monitor lock that the textbox handlers take.
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            // The writes go in the order register 0, 1, then 2, each to the next consecutive
            // address.
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Pattern n starts at 184 + 3 × (n − 1). For pattern 2 that is 187.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            // The SymbolRegister values are passed straight to SetValue, with no range check or
            // scaling here.
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Pattern 3 starts at 184 + 3 × 2 = 190.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Pattern 4 starts at 184 + 3 × 3 = 193.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Pattern 5 starts at 184 + 3 × 4 = 196 and ends at 198.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Saves the 100% calibration text so it can be restored after a rejected entry.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// The CO2 calibration points are raw 16-bit register values, with no scaling applied.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the second test is a strict < 0, so the accepted range is 0 to 65535
                    // inclusive, the full UInt16 range.
                    if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)
                    {
                        // The lock covers the conversion, the write and the update of lastvalue.
                        Monitor.Enter(this);
                        // The value is rounded to a whole number before the cast. For example,
                        // 400.6 becomes 401. The range check above keeps the result inside UInt16.
                        UInt16 Tb_CO2_100percentCO2_int64 = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                        // Mask 65535 covers the whole register, so all 16 bits are written.
                        SetMaskValue(65535, Tb_CO2_100percentCO2_int64, co2sensorhigh);
                        // The saved text keeps any decimals that were typed, so a later revert
                        // shows "400.6" even though 401 was sent.
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, button);

                        // For example, 65536 and -1 arrive here, because each makes the two halves
                        // of the XOR equal.
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                // Empty or non-numeric text reaches this catch and restores the saved text.
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave writes the 100% point again whenever focus leaves the box with a valid entry.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The test is on the unrounded number, so 65535.4 fails here, while 65534.6 passes
                // and is sent as 65535.
                if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)
                {
                    Monitor.Enter(this);
                    UInt16 Tb_CO2_100percentCO2_int64 = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                    SetMaskValue(65535, Tb_CO2_100percentCO2_int64, co2sensorhigh);
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, button);

                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the 0% calibration text for the revert paths of its KeyDown handler.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_0percentCO2.Text;
        }

        /// <summary>
        /// The 0% point goes to register 202, next to the 100% point in 201. It has the same 0 to
        /// 65535 range and rounding.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This is the same inclusive 0 to 65535 test as for the 100% point, applied to
                    // the unrounded number.
                    if (Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // Ties round to the even number, so 100.5 is sent as 100 and 101.5 as 102.
                        UInt16 Tb_CO2_0percentCO2_int64 = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                        // Each calibration point is written on its own. Nothing checks the 0%
                        // point against the 100% point.
                        SetMaskValue(65535, Tb_CO2_0percentCO2_int64, co2sensorlow);
                        lastvalue = Tb_CO2_0percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, button);

                        // Only the text is restored. The co2sensorlow register keeps its last
                        // written value.
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, button);

                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }
    }
}
