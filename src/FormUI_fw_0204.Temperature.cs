/*
 * Checks numbers typed into the temperature text boxes and, when a number is in range, multiplies
 * it by 100, rounds it to an integer and writes it with SetValue, or with SetMaskValue for the
 * step box, against the field tied to that box. Most boxes have three handlers: Enter saves the
 * current text in the shared lastvalue field, KeyDown commits when Return is pressed, and Leave
 * commits when focus moves away. Text that does not parse, is out of range, or makes the write
 * throw brings up a modal message box, and the box's text is set back to lastvalue. Each write
 * runs while holding the monitor of this form instance.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class FormUI_fw_0204 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Checks the text when focus leaves the box and writes it to mintemp. On success lastvalue
        /// is not updated here, so a later restore uses whatever the most recent Enter handler or
        /// commit stored.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one comparison holds. For 25 the first is true
                // and the second false, so 25 is accepted. For -200 both are true, and for 250
                // both are false, so both are rejected. The accepted range is therefore greater
                // than -200 and at most 199.99. A parsed NaN compares false both ways and is
                // rejected.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)
                {
                    // Locks on the form instance, so this write cannot overlap any other code that
                    // locks the same instance. Monitor is reentrant, so a nested lock on the same
                    // thread does not block.
                    Monitor.Enter(this);
                    try
                    {
                    // Converts to hundredths. Convert.ToInt64 rounds to the nearest integer and
                    // sends exact halves to the even neighbour: "21.5" gives 2150, and "20.125"
                    // gives 2012.5, which becomes 2012. Within the checked range the result always
                    // fits comfortably in a long.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    // The scaled integer goes to SetValue together with the field this box
                    // controls. Any exception it throws is shown by the catch block below.
                    SetValue(value, mintemp);
                    }
                    finally
                    {
                        // Runs even when SetValue throws, so the lock is released before the
                        // exception reaches the outer catch.
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // Out-of-range input reaches this branch. The same text is used for the
                    // message and the caption.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Undoes the edit by putting back the text saved in the shared lastvalue
                    // field.
                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Catches parse failures, such as empty or non-numeric text, as well as anything
                // thrown by SetValue. Both cases get the same message as an out-of-range number.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Also restores the text after a failed write, so the box shows lastvalue even
                // though the device write did not finish.
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }


        }

        /// <summary>
        /// Saves the text as it was on entry, so a rejected edit can be rolled back to it.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, System.EventArgs e)
        {
            // lastvalue is one field shared by every box in this file. This is only correct
            // because each box's Enter overwrites it before that box can be edited.
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }

        /// <summary>
        /// Commits the maximum set temperature when Return is pressed. Other keys fall through
        /// without parsing, so typing partial numbers never shows an error.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only the Return key commits. Nothing else runs for other keys, so no exception
                // can come from them.
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range test as the other temperature boxes: the value must be above
                    // -200 and at most 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                    {
                        // The lock is held across both the write and the lastvalue update, so the
                        // two change together.
                        Monitor.Enter(this);
                        try
                        {
                        // Hundredths again, for example "-12.25" becomes -1225.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);                      
                        // The target is maxtemp. Only the field argument differs from the other
                        // temperature handlers.
                        SetValue(value, maxtemp);
                        // Saves the committed text, so a later rejection in this box reverts to
                        // this value rather than the text from when focus entered.
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        }
                        finally
                        {
                            // Releases the lock even if SetValue or the assignment throws.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts the rejected text, and the box keeps focus with its previous
                        // value.
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }                                        
                }

            }
            catch (Exception)
            {
                // Handles parse and write failures the same way as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return commit when focus leaves. A Return followed by leaving the box
        /// therefore calls SetValue twice with the same number.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Reparses the current text, so an edit made after the last Return is checked here
                // as well.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                {
                    // This variant enters and exits the monitor without a try/finally around the
                    // write.
                    Monitor.Enter(this);
                    // "199.99" scales to 19999, the largest value this range test allows.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);                   
                    SetValue(value, maxtemp);
                    // Updates the rollback text after a successful write.
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    // Releases the monitor on the normal path once the write and the lastvalue
                    // update are done.
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the text saved on Enter or at the last successful commit.
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }

        }

        /// <summary>
        /// Captures the correction box's current text for rollback.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_Corr.Text;
        }

        /// <summary>
        /// Commits the correction value on Return, using the same signed range as the temperatures,
        /// so negative corrections are accepted.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Any key other than Return is ignored here.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -199.99 up to 199.99, and anything above -200 that rounds inside
                    // that range once scaled.
                    if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Example: "-0.5" becomes -50.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);                        
                        // Writes the scaled correction to corrtemp.
                        SetValue(value, corrtemp);
                        // Keeps the rollback point in step with what was just written.
                        lastvalue = Tb_Temperature_Corr.Text;
                        // The monitor is released only if the lines above complete.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // A rejected correction reverts to the text held in lastvalue.
                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the correction when the box loses focus, using the same test and conversion as
        /// its KeyDown handler.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Both comparisons parse the text again, and each parse gives the same number for
                // the same string.
                if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // For example, "1.25" becomes 125.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);                                       
                    SetValue(value, corrtemp);
                    // Records the committed text for later rollbacks.
                    lastvalue = Tb_Temperature_Corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Reverts to the last saved text when the value is out of range.
                    Tb_Temperature_Corr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text on entry.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_Step.Text;
        }

        /// <summary>
        /// Commits the step value on Return. Unlike the temperatures, it allows only 0 to 2.55.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return triggers parsing and the write.
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are inclusive, so "0" and "2.55" are accepted and "-0.01" and
                    // "2.56" are rejected.
                    if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 && Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55)
                    {
                        // Wrapped in try/finally, so SetMaskValue cannot leave the monitor held if
                        // it throws.
                        Monitor.Enter(this);
                        try
                        {
                        // The product is first converted to a long and then cast to UInt16; the check
                        // above keeps it within the low byte.
                        UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // Passes 0xFF as the mask, along with the scaled step and the step1 field.
                        // For example, "1.5" becomes 150, and "0.125" becomes 12.5, which rounds
                        // to even and gives 12.
                        SetMaskValue(0xFF, value, step1);
                        // Saves the committed step text for rollback.
                        lastvalue = Tb_Temperature_Step.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Uses a separate message that matches the 0 to 2.55 range.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts the step box to its saved text.
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Parse errors, and anything SetMaskValue throws, are reported with the same range
                // message.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the step when focus leaves, with the same range and conversion as its Return
        /// handler.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This is the same inclusive 0 to 2.55 test.
                if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 && Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55)
                {
                    Monitor.Enter(this);                    
                    // Rounding, not truncation, matters at the top of the range. 2.55 * 100 in
                    // double arithmetic is just below 255, and Convert.ToInt64 rounds it up to
                    // 255, where truncation would give 254.
                    UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
            
                    // Writes the step through the same 0xFF mask as the Return path.
                    SetMaskValue(0xFF, value, step1);
                    lastvalue = Tb_Temperature_Step.Text;
                    // Released here only when the write and the assignment complete.
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // An out-of-range step is replaced by the saved text.
                    Tb_Temperature_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Handles parse and write failures for the step box.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the outside-temperature text on entry.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        /// <summary>
        /// Commits the outside temperature on Return to setoutsidetemp, using the signed hundredths
        /// encoding.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range as the other temperatures: above -200 and up to 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // For example, "-5" becomes -500.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);                        
                        // Only the target field differs from the other signed temperature writes.
                        SetValue(value, setoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts the outside-temperature box on rejection.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the outside-temperature Return handler. It writes the same field
        /// with the same scaling.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The current text is checked again, because it may have changed since the last
                // Return.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);                    
                    // A repeated write after Return sends the same scaled value to setoutsidetemp
                    // a second time.
                    SetValue(value, setoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the outside minimum text for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        /// <summary>
        /// Commits the outside minimum to minoutsidetemp on Return.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range test is the same as for the other signed temperatures.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);                        
                        // For example, "-15.5" scales to -1550 before it is written.
                        SetValue(value, minoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // A rejected entry shows the saved text again.
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the outside minimum on focus loss, writing minoutsidetemp again.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Reparses the text, so an unconfirmed edit is still checked before focus moves
                // on.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);                    
                    // Same write as the Return path, with the same scaled value.
                    SetValue(value, minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the outside maximum text for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        /// <summary>
        /// Commits the outside maximum to maxoutsidetemp on Return.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Rejects -200 and below, and anything above 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                    {
                        // The try/finally ensures the monitor is released if SetValue throws.
                        Monitor.Enter(this);
                        try
                        {
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);                        
                        // Writes hundredths, for example "30" becomes 3000.
                        SetValue(value, maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        }
                        finally
                        {
                        // Runs on both the normal and the exception path before control reaches
                        // the outer catch.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the outside maximum when focus leaves, again inside a try/finally.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The test and the scaling are identical to the Return handler.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Reparses the text, so the value written matches what is currently shown.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);                    
                    SetValue(value, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    }
                    finally
                    {
                    // Releases the lock before any exception from the write is shown in a message
                    // box.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the DHW temperature text on entry.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }

        /// <summary>
        /// Commits the DHW temperature to setdhwtemp on Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same signed range test. A value such as "55.5" passes and becomes 5550.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Converts to hundredths, with ties going to the even integer.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);                        
                        SetValue(value, setdhwtemp);
                        // Updated inside the lock, together with the write.
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the DHW temperature on focus loss with the same test and scaling.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The text is checked again, so an edit not confirmed with Return is validated
                // here too.
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);                    
                    // A commit on Return followed by leaving writes setdhwtemp twice with the same
                    // value.
                    SetValue(value, setdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the DHW minimum text on entry.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        /// <summary>
        /// Commits the DHW minimum to mindhwtemp on Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 and up to 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);            
                        // For example, "40" is written as 4000.
                        SetValue(value, mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the DHW minimum on focus loss.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This is the same range test as its Return handler.
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);        
                    // Writes the same mindhwtemp field as the Return path.
                    SetValue(value, mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the DHW maximum text on entry, as the rollback point for its Return handler.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Commits the DHW maximum to maxdhwtemp on Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range check matches all the other signed temperature boxes.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);                        
                        // For example, "65.25" is written as 6525.
                        SetValue(value, maxdhwtemp);
                        // Moves the rollback point to the value just committed.
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the saved text when the value is out of range.
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Empty or non-numeric text, or a failing write, ends here and restores the saved
                // text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }
    }
}
