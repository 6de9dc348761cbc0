/*
 * Checks and writes temperature values typed into the form's text boxes. Each box goes through the
 * same cycle. Its Enter handler copies the current text into the shared field lastvalue. Then the
 * KeyDown handler (Enter key only) or the Leave handler parses the text as a double, tests its
 * range, scales it by 100 to a 16-bit integer, and hands it with a box-specific index to
 * SetMaskValue or SetValue while holding a Monitor lock on the form. Text that is out of range or
 * cannot be parsed shows a modal message box and puts lastvalue back into the box. lastvalue,
 * ushortvalue and shortvalue are single fields shared by every box, so a restore only returns this
 * box's own text if the box's Enter handler ran after any other box was entered.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Threading;

namespace Caldelio
{
    public partial class FormUC211 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when the box gains focus. lastvalue is one field for all boxes, so this overwrites
        /// whatever another box saved, and from now on the handlers below restore this box's text.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }
        /// <summary>
        /// Acts only when the key is Enter; every other key falls through with no effect. The test
        /// x &lt;= 199.99 ^ x &lt;= -200 is true only when exactly one side holds, so it accepts
        /// -200 &lt; x &lt;= 199.99. For example, 150 passes (true ^ false), 250 fails (false ^
        /// false) and -200 fails (true ^ true). An accepted value is written with index 36 and also
        /// becomes the new lastvalue, so a later rejection returns to it rather than to the text
        /// seen on Enter.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // The finally releases the lock even if the conversion or SetMaskValue
                        // throws, so the outer catch runs without the form still locked. Scaling
                        // examples: 12.34 becomes 1234, and -5.5 becomes -550, which the unchecked
                        // cast stores as the ushort 64986 (65536 - 550), keeping the
                        // two's-complement bit pattern.
                        try
                        {
                        // Read value from TextBox
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) * 100));
                        // Set value to ModBusDriver
                        SetMaskValue(0xFFFF, ushortvalue, 36);
                        //Save as last 
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        }
                        finally
                        {
                            //Unlock thread
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Reached when the text parsed but lay outside -200 < x <= 199.99, for
                        // example 200 or -250. No write happens on this path.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // MessageBox.Show is modal, so the text below is restored only after the
                        // user presses OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reached for unparsable text and for any exception from the write, and all of
                // these get the same range message. The box then shows lastvalue again, which is
                // the text saved on Enter or by the last accepted write.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The user cannot tell a format error from a range error, because both paths show
                // identical text.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs on every focus loss and repeats the KeyDown test and write without needing a key. A
        /// value already confirmed with Enter is therefore checked and sent to index 36 a second
        /// time when the user tabs away, and leaving with unchanged valid text also re-sends it.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
        {
            // The parse allows leading and trailing spaces. An empty box throws, so clearing the
            // field and leaving it restores lastvalue instead of writing zero.
            try
            {
                // Check whether the value is allowed
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                {
                    //Lock thread
                    Monitor.Enter(this);
                    // Same lock-and-write sequence as in KeyDown. Convert.ToInt16 rounds a
                    // midpoint to the even integer: 0.125 scales to exactly 12.5 and is stored as
                    // 12, not 13.
                    try
                    {
                    // Read value from TextBox
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) * 100));
                    // Set value to ModBusDriver
                    SetMaskValue(0xFFFF, ushortvalue, 36);
                    //Save as last 
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    }
                    finally
                    {
                        //Unlock thread
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // The message appears while focus is moving on. After OK the box holds
                    // lastvalue again and SetMaskValue is not called.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // The result of the dialog does not change what follows: every path through
                    // here ends in the restore below.
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Back to last value
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Only parse failures and exceptions from SetMaskValue can arrive here. An
                // accepted value scales to at most about 20000 in magnitude, well inside Int16, so
                // the scaling itself cannot overflow.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Nothing propagates out of the event handler; the failure is reported only
                // through this dialog.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
            
        }


        /// <summary>
        /// Saves the text that the KeyDown and Leave handlers for Tb_Temperature_SetTempCorrection
        /// put back when they reject an entry.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Convert.ToInt16 can hold the scaled value only while |x| <= 327.67. If the limit
            // fields allow more than that, an accepted entry throws OverflowException and lands in
            // the catch below with the range message.
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // Read value from TextBox
                        shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                        // Set value to ModBusDriver
                        SetValue(shortvalue, 11);
                        //Save as last 
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        //Unlock thread
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the same two fields the test used, so it
                        // reports the limits that were actually applied, formatted by their own
                        // string conversion.
                        string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Modal: the text below is restored only after the user closes the box.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Also shown for unparsable text, so the user sees a range message even when the
                // problem is the number format. The field then falls back to lastvalue.
                string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // No write has happened when this runs for a parse error, because the exception
                // comes before SetValue.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart of the KeyDown handler, with the same inclusive test against
        /// valueminreltempcorr and valuemaxreltempcorr and the same SetValue call with index 11. It
        /// runs on every focus loss, so a value already confirmed with Enter is sent again.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
        {
            // Example: with limits -5 and 5, typing 5 is accepted and written as 500, while 5.01
            // is rejected and the box reverts to lastvalue.
            try
            {
                // Check whether the value is allowed
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                {
                    //Lock thread
                    Monitor.Enter(this);
                    // Read value from TextBox
                    shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                    // Set value to ModBusDriver
                    SetValue(shortvalue, 11);
                    //Save as last 
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    //Unlock thread
                    Monitor.Exit(this);
                }
                else
                {
                    // SetValue is called only in the accepted branch above, so a rejected entry
                    // sends nothing and shortvalue keeps its previous contents.
                    string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // The dialog blocks until OK; the restore below follows unconditionally.
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Back to last value
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Reached for parse failures, for Int16 overflow from the scaling, and for
                // anything SetValue throws.
                string messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The same range text is shown whatever the cause, followed by the restore of
                // lastvalue.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the text of Tb_Temperature_SetDayHeatingTemp for the restore in the two handlers
        /// below.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
        /// <summary>
        /// Writes the value of Tb_Temperature_SetDayHeatingTemp to index 14 through SetMaskValue,
        /// using the same -200 &lt; x &lt;= 199.99 XOR test as the sensor correction box; for
        /// example, 21.5 becomes 2150. The lock is released in a finally, so a failing write still
        /// reaches the catch after Monitor.Exit.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Convert.ToInt16 accepts results within -32768..32767 after scaling. Anything else
            // throws and is reported through the catch with the same message.
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // The mask argument 0xFFFF covers all 16 bits of ushortvalue. -0.01
                        // therefore arrives as 65535, the full two's-complement pattern of -1.
                        try
                        {
                        // Read value from TextBox
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100));
                        // Set value to ModBusDriver
                        SetMaskValue(0xFFFF, ushortvalue, 14);
                        //Save as last 
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            //Unlock thread
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Here the caption repeats the message text instead of naming the field.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Modal; the box reverts only after OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Same text as the out-of-range branch, so format and range errors look the same
                // to the user.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // After the dialog closes, the restore below overwrites whatever was typed.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Re-checks and re-sends on every focus loss, so a value accepted by KeyDown is written to
        /// index 14 again when the user leaves the box.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            // Example: -12.34 passes (true ^ false), scales to -1234, and the unchecked cast
            // stores 64302 (65536 - 1234).
            try
            {
                // Check whether the value is allowed
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    //Lock thread
                    Monitor.Enter(this);
                    // Read value from TextBox
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100));
                    // Set value to ModBusDriver
                    SetMaskValue(0xFFFF, ushortvalue, 14);
                    //Save as last 
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    //Unlock thread
                    Monitor.Exit(this);
                }
                else
                {
                    // The write is skipped and the box reverts. ushortvalue keeps whatever the
                    // last accepted entry of any box put there.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Blocks until OK while focus is moving to the next control.
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Back to last value
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Catches the FormatException from empty or non-numeric text, as well as anything
                // thrown by SetMaskValue.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The range text is shown even when the real cause was a failed write.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Overwrites lastvalue with the text of Tb_Temperature_SetNightHeatingTemp; any value
        /// saved by a previously focused box is lost here.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
        /// <summary>
        /// Uses the same range test as the other setpoint boxes and writes to index 15. e.Handled
        /// is never set, so the Enter key's default processing still follows the write.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Errors from parsing are handled by the catch below.
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // Read value from TextBox
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100));
                        // Set value to ModBusDriver
                        SetMaskValue(0xFFFF, ushortvalue, 15);
                        //Save as last 
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        //Unlock thread
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached for parsed values outside -200 < x <= 199.99; index 15 is left
                        // untouched.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Modal; the restore below waits for OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from parsing and from the write share this message and the restore.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The box is reset to lastvalue after OK.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for index 15. The text is parsed three times (twice for the test, once
        /// for the write), each time with the current culture.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            // An example: 18 becomes 1800. Convert.ToInt16 rounds to the nearest integer, so
            // extra decimals beyond two are rounded away.
            try
            {
                // Check whether the value is allowed
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    //Lock thread
                    Monitor.Enter(this);
                    // Read value from TextBox
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100));
                    // Set value to ModBusDriver
                    SetMaskValue(0xFFFF, ushortvalue, 15);
                    //Save as last 
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    //Unlock thread
                    Monitor.Exit(this);
                }
                else
                {
                    // Rejected values never reach ushortvalue or index 15.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Blocks until OK; then the old text returns.
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Back to last value
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Same handling as the out-of-range branch for text that cannot be parsed.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Shown modally before the restore below.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the text of Tb_Temperature_SetDepressionHeatingTemp so the two handlers below can
        /// revert to it.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        /// <summary>
        /// Writes the value of Tb_Temperature_SetDepressionHeatingTemp to index 16 when Enter is
        /// pressed. 0 is accepted (true ^ false) and written as 0, and 199.99, the largest accepted
        /// value, is written as 19999.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A parse failure or an exception from SetMaskValue ends in the catch, which shows the
            // range text and restores lastvalue.
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // Read value from TextBox
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100));
                        // Set value to ModBusDriver
                        SetMaskValue(0xFFFF, ushortvalue, 16);
                        //Save as last 
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        //Unlock thread
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Values such as 200 or -200 land here; nothing is written.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Modal; the text is restored after OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Same range text and restore as above, for text that cannot be parsed or a write
                // that throws.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The dialog closes before the old text returns.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for index 16, repeating the test and write on every focus loss.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            // A negative entry such as -1 scales to -100 and is stored as 65436 through the
            // unchecked cast.
            try
            {
                // Check whether the value is allowed
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    //Lock thread
                    Monitor.Enter(this);
                    // Read value from TextBox
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100));
                    // Set value to ModBusDriver
                    SetMaskValue(0xFFFF, ushortvalue, 16);
                    //Save as last 
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    //Unlock thread
                    Monitor.Exit(this);
                }
                else
                {
                    // Rejected: index 16 is not written, and lastvalue goes back into the box.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Blocks until OK.
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Back to last value
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Covers empty text, non-numeric text and exceptions from SetMaskValue.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The message is the range text regardless of cause.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the text of Tb_Temperature_SetDayCoolingTemp for the restore in the handlers
        /// below.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        /// <summary>
        /// Writes the value of Tb_Temperature_SetDayCoolingTemp to index 17 on the Enter key, using
        /// the same -200 &lt; x &lt;= 199.99 test and the same ×100 scaling; for example, 24
        /// becomes 2400.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Exceptions from the three parses or from the write all go to the catch.
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // Read value from TextBox
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100));
                        // Set value to ModBusDriver
                        SetMaskValue(0xFFFF, ushortvalue, 17);
                        //Save as last 
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        //Unlock thread
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached for parsed values outside the accepted range; index 17 is not
                        // written.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Modal; the box reverts after OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Format errors share the range message; the field then shows lastvalue again.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Blocks until the user closes it.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for index 17. It sends the value again even when KeyDown already wrote
        /// it.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            // Example: 23.456 passes, scales to about 2345.6, and Convert.ToInt16 rounds it to
            // 2346.
            try
            {
                // Check whether the value is allowed
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    //Lock thread
                    Monitor.Enter(this);
                    // Read value from TextBox
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100));
                    // Set value to ModBusDriver
                    SetMaskValue(0xFFFF, ushortvalue, 17);
                    //Save as last 
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    //Unlock thread
                    Monitor.Exit(this);
                }
                else
                {
                    // No write on this path; ushortvalue keeps its previous contents.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Blocks until OK while focus moves on.
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Back to last value
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Text that cannot be parsed ends here with the same range text.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Shown before the restore below.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the text of Tb_Temperature_SetNightCoolingTemp for the restores below.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
        /// <summary>
        /// Writes the value of Tb_Temperature_SetNightCoolingTemp to index 18 when Enter is
        /// pressed. Other keys do nothing here.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Parse and write exceptions both go to the catch below.
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // Read value from TextBox
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) * 100));
                        // Set value to ModBusDriver
                        SetMaskValue(0xFFFF, ushortvalue, 18);
                        //Save as last 
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        //Unlock thread
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached for parsed values outside -200 < x <= 199.99; index 18 stays as
                        // it was.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Modal; the text is restored after OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Same message and restore for text that cannot be parsed.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The dialog closes before the box reverts.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for index 18, so a value confirmed with Enter is written again on
        /// focus loss.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            // A value typed with more than two decimals passes the test on its unrounded double;
            // only the scaled result is rounded by Convert.ToInt16.
            try
            {
                // Check whether the value is allowed
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    //Lock thread
                    Monitor.Enter(this);
                    // Read value from TextBox
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) * 100));
                    // Set value to ModBusDriver
                    SetMaskValue(0xFFFF, ushortvalue, 18);
                    //Save as last 
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    //Unlock thread
                    Monitor.Exit(this);
                }
                else
                {
                    // Rejected entries send nothing to index 18.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Blocks until OK.
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Back to last value
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Catches empty or non-numeric text and failures from SetMaskValue.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Shown modally; the old text returns afterwards.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the text of Tb_Temperature_SetDepressionCoolingTemp for the restores below.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Writes the value of Tb_Temperature_SetDepressionCoolingTemp to index 19 on the Enter
        /// key, with the same test and scaling as the other setpoint boxes; for example, 26.5
        /// becomes 2650.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any exception from parsing or writing goes to the catch below.
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // Read value from TextBox
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)) * 100));
                        // Set value to ModBusDriver
                        SetMaskValue(0xFFFF, ushortvalue, 19);
                        //Save as last 
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        //Unlock thread
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached for parsed values outside the accepted range; nothing is
                        // written.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Modal; the restore waits for OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Same handling for text that cannot be parsed.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The box reverts after the dialog closes.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for index 19, run on every focus loss.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            // Example: -0.5 passes, scales to -50, and is stored as 65486 by the unchecked cast.
            try
            {
                // Check whether the value is allowed
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                {
                    //Lock thread
                    Monitor.Enter(this);
                    // Read value from TextBox
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)) * 100));
                    // Set value to ModBusDriver
                    SetMaskValue(0xFFFF, ushortvalue, 19);
                    //Save as last 
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    //Unlock thread
                    Monitor.Exit(this);
                }
                else
                {
                    // Rejected entries leave index 19 and ushortvalue unchanged.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Blocks until OK.
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Back to last value
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Catches parse failures and exceptions from SetMaskValue.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // The range text is shown regardless of cause, then lastvalue returns.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the text of Tb_Temperature_MinRelativeTempCorrection for the restore below.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // Save current value as last
            lastvalue = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Accepts -200 &lt; x &lt;= 0 (x &lt;= 0 ^ x &lt;= -200) and stores the magnitude.
        /// Multiplying by -100 makes the result non-negative, so Convert.ToUInt16 is used directly
        /// without an unchecked cast. For example, -3.5 becomes 350 and 0 becomes 0, written to
        /// index 32 through SetMaskValue. A positive entry such as 1 fails the test before any
        /// scaling.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Text such as '-0' parses to 0, passes the test and is written as 0. A tiny negative
            // such as -0.004 scales to 0.4 and rounds to 0.
            try
            {
                // Check whether pressed Enter
                if (e.KeyCode == Keys.Enter)
                {
                    // Check whether the value is allowed
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        //Lock thread
                        Monitor.Enter(this);
                        // Read value from TextBox
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)) * -100);
                        // Set value to ModBusDriver
                        SetMaskValue(0xFFFF, ushortvalue, 32);
                        //Save as last 
                        lastvalue = Tb_Temperature_MinRelativeTempCorrection.Text;
                        //Unlock thread
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message names the range this test accepts, and the caption repeats
                        // it.
                        string messageBoxText = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Modal; the box reverts after OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Back to last value
                        Tb_Temperature_MinRelativeTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Format errors share the range message, and lastvalue is put back.
                string messageBoxText = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Shown before the restore; no value has been written when this path comes from a
                // parse error.
                result = MessageBox.Show(messageBoxText, caption, button);

                // Back to last value
                Tb_Temperature_MinRelativeTempCorrection.Text = lastvalue;
            }
        }
    }
}
