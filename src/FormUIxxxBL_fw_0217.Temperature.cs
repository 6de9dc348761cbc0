/*
 * Checks and commits the temperature settings typed into the form's text boxes, sending each
 * accepted number through SetValue or SetMaskValue together with a field such as mintemp, maxtemp
 * or decplaces1 that selects the setting. For most boxes the cycle is the same: an Enter handler
 * saves the current text in the shared lastvalue field, and the KeyDown handler (on the Enter key)
 * and the Leave handler parse the text as a double, check its range, scale it and write it. Input
 * that is out of range or not a number shows a message box and puts lastvalue back into the box.
 * Temperatures are sent as hundredths and the step as hundredths with a 0xFF mask, while the two
 * decimal-place boxes are packed into one value. Each write runs while holding a Monitor lock on
 * the form instance.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0217 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Commits the decimal-place box on losing focus by packing it with the other decimal-place
        /// box into one value for decplaces1. Only values from 0 to 2 in this box are accepted;
        /// anything else, or text that cannot be parsed, shows the message box and restores
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Only this box's text is range-checked here; the other decimal-place box is
                // parsed a few lines down without a range check, and if its text is not a number
                // the FormatException lands in the catch, which restores this box.
                if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
                {
                    // The lock on the form instance keeps this write from overlapping any other
                    // code that locks on the same form; the finally below releases it even if
                    // SetValue throws.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Convert.ToInt64 rounds to the nearest integer with halves going to the even
                    // neighbour, so an accepted 0.5 becomes 0, 1.4 becomes 1 and 1.5 becomes 2.
                    short ten = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                    short unit = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                    // The value from the other box goes in the high byte and this box's value in
                    // the low byte: for example this box 1 and the other box 2 give (2 << 8) + 1 =
                    // 512 + 1 = 513.
                    long val = (Convert.ToInt16(unit << 8) + Convert.ToInt16(ten));
                    SetValue(val, decplaces1);
                    // The accepted text becomes the restore point for the next failed entry.
                    lastvalue = Tb_Temperature_DecShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Reached for numbers that parse but fall outside 0 to 2; nothing is written.
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // The message box is modal, so the text is only put back after the user closes
                    // it.
                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Catches a FormatException or OverflowException from parsing either decimal-place
                // box, and also any exception thrown by SetValue.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text on focus entry so a rejected edit can be rolled back to it.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }
        /// <summary>
        /// Commits the same packed decimal-place value as the Leave handlers when the user presses
        /// Enter in this box; the range check here applies to this box's text.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any other key falls through without parsing, so ordinary typing never triggers a
                // message box.
                if (e.KeyCode == Keys.Enter)
                {
                    // Values above 2 or below 0 are rejected and the previous text is put back.
                    if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // This box now supplies the high byte and the other box the low byte, the
                        // same layout as the Leave handler above, so either box produces one
                        // combined value such as (1 << 8) + 2 = 258.
                        short ten = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                        short unit = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                        long val = (Convert.ToInt16(unit << 8) + Convert.ToInt16(ten));
                        SetValue(val, decplaces1);
                        // Committing on Enter and then leaving the box sends the same packed value
                        // to SetValue a second time from the Leave handler.
                        lastvalue = Tb_Temperature_DecSetPlace.Text;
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
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same commit as the KeyDown handler above, run when focus leaves the box, so a value is
        /// written even if the user tabs away without pressing Enter.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Both boxes are re-read from their text at commit time, so the packed value
                    // always reflects the current contents of both.
                    short ten = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                    short unit = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                    // With both boxes limited to 0 to 2 in their own checks, the largest packed
                    // value is (2 << 8) + 2 = 514, well inside Int16.
                    long val = (Convert.ToInt16(unit << 8) + Convert.ToInt16(ten));
                    SetValue(val, decplaces1);
                    lastvalue = Tb_Temperature_DecSetPlace.Text;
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
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Any parse or SetValue failure restores this box to the saved text.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 29)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the minimum temperature text on focus entry for rollback.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }
        /// <summary>
        /// Writes the minimum temperature to the setting selected by mintemp as hundredths of a
        /// degree when Enter is pressed.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR is true only when exactly one comparison holds, which means the
                    // value is above -200 and at most 199.99: 199.99 passes, 250 fails both
                    // comparisons and -300 passes both, so both of those are rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)
                    {
                        // No finally guards this lock; if SetValue throws, control goes straight
                        // to the catch.
                        System.Threading.Monitor.Enter(this);
                        // Scaling by 100 and rounding turns degrees into integer hundredths: 21.5
                        // becomes 2150 and -12.34 becomes -1234; rounding rather than truncating
                        // keeps values such as 0.29, whose product is slightly below 29, at 29.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        SetValue(val, mintemp);
                        lastvalue = Tb_Temperature_SetTemp_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached only for parsed numbers outside the accepted interval.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }

        }
        /// <summary>
        /// Commits the minimum temperature on losing focus, using the same range check and scaling
        /// as the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // For example 5 becomes 500 and -0.01 becomes -1.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    SetValue(val, mintemp);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Any exception from parsing or from SetValue restores the box from lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the maximum temperature text on focus entry for rollback.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }
        /// <summary>
        /// Writes the maximum temperature to the setting selected by maxtemp when Enter is pressed;
        /// the accepted interval is above -200 up to 199.99.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Values at or below -200 make both comparisons true, so the XOR rejects them
                    // just as it rejects values above 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The largest accepted entry, 199.99, scales to 19999.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        SetValue(val, maxtemp);
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Nothing is written when this branch runs.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }

        }
        /// <summary>
        /// Commits the maximum temperature on losing focus, mirroring the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // For example 85 becomes 8500.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                    SetValue(val, maxtemp);
                    // The accepted text becomes the restore point for later failed entries.
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Also reached when SetValue throws after the value passed the range check.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }

        }
        /// <summary>
        /// Saves the correction text on focus entry for rollback.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_Corr.Text;
        }
        /// <summary>
        /// Writes the temperature correction to the setting selected by corrtemp in hundredths when
        /// Enter is pressed, with the same interval as the temperatures.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Negative corrections are accepted as long as they stay above -200.
                    if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // A correction of -5.25 becomes -525 and 0.1 becomes 10.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        SetValue(val, corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparsable text or a failure in SetValue restores the saved text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_Corr.Text = lastvalue;
            }

        }
        /// <summary>
        /// Commits the correction on losing focus, mirroring the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling to hundredths as the KeyDown handler, so both paths send
                    // identical values for the same text.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    SetValue(val, corrtemp);
                    lastvalue = Tb_Temperature_Corr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_Corr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Restores the box from the shared lastvalue field.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_Corr.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the step text on focus entry for rollback.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_Step.Text;
        }
        /// <summary>
        /// Writes the step in hundredths through SetMaskValue with a 0xFF argument when Enter is
        /// pressed.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts values above -0.01 and at most 2.55: 2.55 passes, 3 fails
                    // both comparisons and -1 passes both, so both are rejected.
                    if (Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01)
                    {
                        System.Threading.Monitor.Enter(this);
                        // 2.55 times 100 is slightly below 255 in binary floating point, and
                        // rounding brings it back to 255; 0.5 becomes 50.
                        UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);

                        // The top of the range, 255, equals the 0xFF passed as the first argument.
                        SetMaskValue(0xFF, val, step1);
                        lastvalue = Tb_Temperature_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached only for parsed numbers outside the accepted interval.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_Step.Text = lastvalue;
            }

        }
        /// <summary>
        /// Commits the step on losing focus with the same check, scaling and SetMaskValue call as
        /// the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01)
                {
                    System.Threading.Monitor.Enter(this);
                    // The result is cast to UInt16 after rounding, so the scaled value is sent as
                    // an unsigned 16-bit number.
                    UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);

                    SetMaskValue(0xFF, val, step1);
                    lastvalue = Tb_Temperature_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Any parse or write failure restores the saved step text.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_Step.Text = lastvalue;
            }

        }

        

        /// <summary>
        /// Saves the outside-temperature text on focus entry for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }
        /// <summary>
        /// Writes the outside temperature to the setting selected by setoutsidetemp as hundredths
        /// when Enter is pressed.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values above -200 up to 199.99; -15 passes and 200 is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example -15 becomes -1500.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        SetValue(val, setoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }

        }
        /// <summary>
        /// Commits the outside temperature on losing focus, mirroring the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling as the KeyDown handler: 3.75 becomes 375.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                    SetValue(val, setoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Restores the box from the shared lastvalue field.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the minimum outside-temperature text on focus entry for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }
        /// <summary>
        /// Writes the minimum outside temperature to the setting selected by minoutsidetemp when
        /// Enter is pressed.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts values above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example -20 becomes -2000.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        SetValue(val, minoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any parse or write failure restores the saved text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }

        }
        /// <summary>
        /// Commits the minimum outside temperature on losing focus, mirroring the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling to hundredths as the KeyDown handler.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                    SetValue(val, minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Restores the box from the shared lastvalue field.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the maximum outside-temperature text on focus entry for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }
        /// <summary>
        /// Writes the maximum outside temperature to the setting selected by maxoutsidetemp when
        /// Enter is pressed.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts values above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example 20 becomes 2000.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        SetValue(val, maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any parse or write failure restores the saved text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }

        }
        /// <summary>
        /// Commits the maximum outside temperature on losing focus, mirroring the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling to hundredths as the KeyDown handler.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                    SetValue(val, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Restores the box from the shared lastvalue field.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the hot-water temperature text on focus entry for rollback.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }
        /// <summary>
        /// Writes the temperature to the setting selected by setdhwtemp as hundredths when Enter is
        /// pressed, with the same interval and scaling as the other temperatures.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts values above -200 up to 199.99; 55 passes and 250 is
                    // rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example 55 becomes 5500 and 47.5 becomes 4750.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        SetValue(val, setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any parse or write failure restores the saved text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }

        }
    }
}
