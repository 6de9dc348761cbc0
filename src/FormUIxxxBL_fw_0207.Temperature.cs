/*
 * Validates temperature settings typed into the form's text boxes and sends them on. Each field
 * has up to three handlers. Enter copies the box's text into the shared lastvalue. KeyDown on
 * Return and Leave parse the text as a double, check it against a fixed range, scale it by 100 to
 * a whole number, and pass it with a per-field selector to SetValue, or to SetMaskValue for the
 * step field. A rejected or unparsable entry shows a modal warning and writes lastvalue back into
 * the box. The write and the lastvalue update happen while holding the monitor on the form
 * instance.
 */
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


namespace Caldelio
{
    using System;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using System.Threading;
    using System.Xml.Serialization;

    public partial class FormUIxxxBL_fw_0207 : System.Windows.Forms.Form
    {
        #region Members

        /// <summary>
        /// The text a box is reset to after a rejected entry. In this file it is set by the Enter
        /// handlers and by each successful write, so it holds whichever of those ran last. It is
        /// null until one of them runs.
        /// </summary>
        public string lastvalue;
        #endregion

        #region Konfiguracne premenne
        
        private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Min;
        /// <summary>
        /// Unlike the temperature boxes, the step box is limited to 0 to 2.55 and is written as a
        /// 16-bit value through a masked write.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_Temperature_Step;
        /// <summary>
        /// The correction box shares the signed -200 to 199.99 range of the temperature boxes, so
        /// negative corrections are accepted.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_Temperature_Corr;
        /// <summary>
        /// Commits the maximum-temperature entry when Return is pressed. Every other key is ignored
        /// and reaches the box unchanged, because e.Handled is never set.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The try covers parsing, scaling and the write. A FormatException from empty or
            // non-numeric text, or any exception thrown by SetValue, goes to the catch below.
            try
            {
                // Keys.Return and Keys.Enter share one value in the Keys enumeration, so this
                // matches the main Enter key.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes only when -200 < value <= 199.99: at or below -200 both tests
                    // are true and above 199.99 both are false, so either end is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200))
                    {
                        // The scaled value is written and lastvalue is updated while holding the
                        // lock on this form.
                        Monitor.Enter(this);
                        // The entry is scaled by 100 and rounded to a whole number, so 45.5 is
                        // sent as 4550 and -12.25 as -1225.
                        long devtype = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        // maxtemp goes to SetValue as the second argument and selects which
                        // setting receives the value.
                        SetValue(devtype, maxtemp);
                        // After a successful write, the accepted text becomes the value that a
                        // later bad entry falls back to.
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        // Exit pairs with the Enter above on the same thread. Monitor is
                        // reentrant, so another lock on this form taken by the same thread in
                        // between would not block.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The same warning covers both an out-of-range number and text that cannot
                        // be parsed.
                        string message = "Only number (-199,99 -> +199,99)";
                        // The caption repeats the body text, so the dialog title shows the allowed
                        // range as well.
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // MessageBox.Show blocks until the user presses OK, so the box is restored
                        // only after the dialog closes.
                        result = MessageBox.Show(message, caption, buttons);
                        // The field goes back to lastvalue. That text was recorded by whichever
                        // field last ran an Enter handler or completed a write, since all fields
                        // share one lastvalue.
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // The catch cannot tell a malformed entry from a failed write, so both lead to the
                // same range warning.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The restore also undoes text that parsed but failed during the write, because
                // lastvalue changes only after SetValue returns.
                Tb_Temperature_SetTemp_Max.Text = lastvalue;

            }
        }

        /// <summary>
        /// Leaving the field runs the same check and write as Enter. Pressing Enter and then
        /// leaving therefore sends the same value twice.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
        {
            // Leave has no key filter, so moving focus away by tab or click attempts the write
            // every time, even when the text has not changed.
            try
            {

                // Accepts -200 < value <= 199.99, using the same XOR rule as the KeyDown handler.
                if ((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200))
                {
                    // The form's monitor is held across the write so that SetValue and the
                    // lastvalue update are not interleaved with other code locking this form.
                    Monitor.Enter(this);
                    // For example, 70 becomes 7000.
                    long data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                    // It uses the same maxtemp selector as the KeyDown path, so both paths write
                    // the same setting. The largest accepted value, 199.99, is sent as 19999.
                    SetValue(data, maxtemp);
                    // This becomes the restore point for a later rejected edit in any box that has
                    // no Enter handler of its own run in between.
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // A rejected value on Leave is replaced with lastvalue, so the box does not
                    // keep an out-of-range number after focus moves on.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse failures and write failures on Leave end here, with the same message and
                // restore as the Enter-key path.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The restored text may come from another box if that box's Enter handler ran more
                // recently than any write here.
                Tb_Temperature_SetTemp_Max.Text = lastvalue;

            }

        }

        /// <summary>
        /// Records the text shown on entry, so a rejected edit can be undone back to it.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
        {
            // Because this overwrites the shared lastvalue, a fallback recorded by another box is
            // lost once focus enters the correction box.
            lastvalue = Tb_Temperature_Corr.Text;
        }
        /// <summary>
        /// Commits the correction entry on Return. The range, scaling and error handling match the
        /// maximum-temperature handler, and only the selector passed to SetValue differs.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < value <= 199.99. A negative correction such as -3.5 passes
                    // and is sent as -350.
                    if ((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200))
                    {
                        // The lock on the form is taken only after the range check passes, so a
                        // rejected entry never waits on it.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number with ties to even, so
                        // 0.125 scales to 12.5 and is sent as 12. Digits past the second decimal
                        // are lost.
                        long devtype = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        // corrtemp selects the correction setting in SetValue.
                        SetValue(devtype, corrtemp);
                        // A later Leave that rejects new text will restore this committed
                        // correction.
                        lastvalue = Tb_Temperature_Corr.Text;
                        // The lock is released here, after both the write and the lastvalue
                        // update.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // An out-of-range correction such as 250 is shown the warning and replaced
                        // with lastvalue.
                        Tb_Temperature_Corr.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // The same warning covers text that cannot be parsed and a write that throws.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The correction box goes back to the shared lastvalue, which its own Enter
                // handler normally set on entry.
                Tb_Temperature_Corr.Text = lastvalue;

            }
        }

        /// <summary>
        /// Commits the correction when focus leaves the box. Pressing Return first therefore writes
        /// the value twice.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
        {
            // The same try scope as KeyDown: parse, scale, write and the lastvalue update.
            try
            {

                // Uses the same range rule and scaling as the correction KeyDown handler.
                if ((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200))
                {
                    // The monitor on this form is acquired before the write, as in every other
                    // commit path in this file.
                    Monitor.Enter(this);
                    // -3.5 scales to -350, and 199.99 to 19999.
                    long data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    // The corrtemp selector routes the value to the correction setting, as on the
                    // KeyDown path.
                    SetValue(data, corrtemp);
                    // lastvalue now holds the committed correction text.
                    lastvalue = Tb_Temperature_Corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range text on Leave gets the same warning as on Return.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The rejected text is discarded and the box shows lastvalue again.
                    Tb_Temperature_Corr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached when parsing fails or SetValue throws while focus is leaving.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The restore here also runs when the value was valid but the write failed.
                Tb_Temperature_Corr.Text = lastvalue;

            }

        }

        /// <summary>
        /// Records the step text before editing so it can be restored.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e)
        {
            // Overwrites the shared lastvalue with the step text, so a rejected step entry returns
            // to this text.
            lastvalue = Tb_Temperature_Step.Text;
        }
        /// <summary>
        /// Commits the step entry on Return, using the narrower 0 to 2.55 range and a masked write.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // An entry that cannot be parsed, such as a letter, throws and goes to the catch.
            try
            {
                // Other keys fall through with no effect.
                if (e.KeyCode == Keys.Return)
                {
                    // The range check keeps the step to one byte of hundredths, 0 to 2.55.
                    if ((Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
                    {
                        // The form's monitor is held during the masked write and the lastvalue
                        // update.
                        Monitor.Enter(this);
                        // The scaled long is cast to ushort. 2.5 becomes 250.
                        ushort data = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // Unlike the other fields, the step goes through SetMaskValue with mask
                        // 0xff and the step1 selector, not through SetValue.
                        SetMaskValue(0xff, data, step1);
                        // lastvalue is updated only after SetMaskValue returns. If it throws, the
                        // catch restores the earlier text.
                        lastvalue = Tb_Temperature_Step.Text;
                        // Releases the lock taken above, on the same thread.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The step warning states its own range, which differs from the
                        // temperature fields.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // After the warning, the step box shows lastvalue again.
                        Tb_Temperature_Step.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // The catch shows the step range text, not the temperature text, so the message
                // matches this field.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The earlier step text comes back into the box after any failure.
                Tb_Temperature_Step.Text = lastvalue;

            }
        }

        /// <summary>
        /// Commits the step when focus leaves the box, with the same range and masked write as
        /// KeyDown.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, EventArgs e)
        {
            // Parsing, scaling and the masked write all fall under this try.
            try
            {
                // Same check, cast and masked write as the step KeyDown handler.
                if ((Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
                {
                    // The lock is taken only once the value is known to be in range.
                    Monitor.Enter(this);
                    // A value such as 2.55 scales to 255, which fits the low byte.
                    ushort data = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                    // The same mask and step1 selector as KeyDown, so Return followed by leaving
                    // sends the step twice.
                    SetMaskValue(0xff, data, step1);
                    // The accepted step text becomes the fallback for later rejected entries.
                    lastvalue = Tb_Temperature_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range step values, such as 3 or -1, lead to this warning.
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The rejected step text is replaced with lastvalue.
                    Tb_Temperature_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Malformed step text or a failing masked write ends here.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The step box is restored from lastvalue in both failure cases.
                Tb_Temperature_Step.Text = lastvalue;

            }
        }

        /// <summary>
        /// Records the outside-temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }
        /// <summary>
        /// Commits the outside-temperature entry on Return, with the shared temperature range and
        /// x100 scaling.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Parsing, scaling and the write are all inside this try.
            try
            {
                // Only the Return key triggers a commit.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < value <= 199.99. For example, -15 is sent as -1500.
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200))
                    {
                        // The lock on the form is acquired only for an accepted value.
                        Monitor.Enter(this);
                        // Digits past the second decimal are rounded away, so 12.345 is sent as
                        // 1234 or 1235, whichever the double product rounds to.
                        long devtype = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        // setoutsidetemp selects the outside-temperature setting in SetValue.
                        SetValue(devtype, setoutsidetemp);
                        // The committed outside-temperature text becomes lastvalue.
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        // Releases the form lock after the write and the lastvalue update.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // A value at or below -200, or above 199.99, leads here.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The box reverts to the shared lastvalue.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Entered when the text does not parse or SetValue throws.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // A failure leaves the box showing lastvalue.
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Commits the outside temperature when focus leaves. Return followed by leaving writes it
        /// twice.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
        {
            // The try wraps the whole commit.
            try
            {

                // Leaving the field repeats the Enter-key validation and write.
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200))
                {
                    // As on the other paths, the write happens under the form's monitor.
                    Monitor.Enter(this);
                    // For example, 0 is sent as 0 and -15 as -1500.
                    long data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                    // setoutsidetemp selects the same setting as on the KeyDown path.
                    SetValue(data, setoutsidetemp);
                    // lastvalue is updated only after SetValue returns.
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range value while leaving shows the warning.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The rejected text is replaced with lastvalue.
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached for unparsable text or a write that throws.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Any failure restores the box from lastvalue.
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Records the minimum outside-temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
        {
            // Overwrites the shared lastvalue with the minimum's current text.
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        /// <summary>
        /// Commits the minimum outside temperature on Return.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Parsing, scaling and the write are inside the try.
            try
            {
                // Keys other than Return do nothing here.
                if (e.KeyCode == Keys.Return)
                {
                    // The minimum is checked only against the fixed range. It is not compared with
                    // the maximum outside temperature.
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
                    {
                        // The form lock is held during the write.
                        Monitor.Enter(this);
                        // The value is scaled by 100 and rounded to a long, as in the other
                        // temperature fields.
                        long devtype = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        // minoutsidetemp selects the target setting. For example, -20 is sent as
                        // -2000.
                        SetValue(devtype, minoutsidetemp);
                        // The committed minimum becomes the fallback text.
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        // The lock is released after the update.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range minimum leads to the warning.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The rejected minimum reverts to lastvalue.
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Failed parsing or a failed write shows the same range warning.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The minimum box is reset from lastvalue.
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;

            }
        }

        /// <summary>
        /// Commits the minimum outside temperature when focus leaves.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
        {
            // The try wraps the whole commit.
            try
            {

                // Same check and write as the minimum KeyDown handler.
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
                {
                    // Lock on the form for the write and the update.
                    Monitor.Enter(this);
                    // For example, -20 is sent as -2000.
                    long data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                    // minoutsidetemp selects the same setting as on Return.
                    SetValue(data, minoutsidetemp);
                    // lastvalue is updated after the successful write.
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range minimum on Leave leads here.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The box reverts to the shared fallback text.
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Catches both parse errors and write errors.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The minimum box shows lastvalue after any failure.
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;

            }
        }

        /// <summary>
        /// Records the maximum outside-temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
        {
            // Stores the maximum's current text in the shared lastvalue.
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        /// <summary>
        /// Commits the maximum outside temperature on Return.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The try covers parsing, scaling and the write.
            try
            {
                // Only Return commits.
                if (e.KeyCode == Keys.Return)
                {
                    // The maximum is checked only against the fixed range, with no comparison to
                    // the minimum.
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
                    {
                        // The write runs under the form's monitor.
                        Monitor.Enter(this);
                        // The text is scaled by 100 and rounded to a whole number.
                        long devtype = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        // maxoutsidetemp selects the target setting. For example, 20 is sent as
                        // 2000.
                        SetValue(devtype, maxoutsidetemp);
                        // The committed maximum becomes the restore point.
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        // Releases the monitor taken above.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range maximum shows this warning.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The rejected maximum is replaced with lastvalue.
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Handles unparsable text and write failures alike.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The maximum box is restored from lastvalue.
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;

            }
        }

        /// <summary>
        /// Commits the maximum outside temperature when focus leaves. Return followed by leaving
        /// writes it twice.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
        {
            // The try wraps the whole commit.
            try
            {

                // Same check and write as the maximum KeyDown handler.
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
                {
                    // Lock on the form around the write.
                    Monitor.Enter(this);
                    // 20 scales to 2000.
                    long data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                    // maxoutsidetemp selects the same setting as on the KeyDown path.
                    SetValue(data, maxoutsidetemp);
                    // lastvalue follows the committed text.
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range maximum on Leave shows the warning.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The box reverts to lastvalue.
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse and write failures end here.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The box is restored after any failure.
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;

            }
        }

        /// <summary>
        /// Records the hot-water temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
        {
            // Stores the hot-water text as the shared fallback.
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }
        /// <summary>
        /// Commits the hot-water temperature on Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The try covers the whole commit.
            try
            {
                // Only the Return key triggers the write.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < value <= 199.99. For example, 55 is sent as 5500.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
                    {
                        // The write runs under the form lock.
                        Monitor.Enter(this);
                        // Scaled by 100 and rounded, as in the other temperature fields.
                        long devtype = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        // setdhwtemp selects the hot-water setting in SetValue.
                        SetValue(devtype, setdhwtemp);
                        // The accepted hot-water text becomes lastvalue.
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        // Releases the lock after the update.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range value leads to the warning.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The rejected value is replaced with lastvalue.
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Parse and write failures show the same warning.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The hot-water box is restored from lastvalue.
                Tb_Temperature_SetDHWTemp.Text = lastvalue;

            }
        }
        /// <summary>
        /// Commits the hot-water temperature when focus leaves. Return followed by leaving writes
        /// it twice.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e)
        {
            // The try covers the whole commit.
            try
            {

                // Same check and write as the hot-water KeyDown handler.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
                {
                    // The form's monitor is held during the write.
                    Monitor.Enter(this);
                    // 55 becomes 5500.
                    long data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                    // setdhwtemp selects the same setting as on the KeyDown path.
                    SetValue(data, setdhwtemp);
                    // lastvalue is updated after a successful write.
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range value on Leave shows the warning.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The box reverts to lastvalue.
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Catches parse and write failures.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The box is restored from lastvalue.
                Tb_Temperature_SetDHWTemp.Text = lastvalue;

            }

        }

        /// <summary>
        /// Records the minimum hot-water text before editing.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
        {
            // Stores the minimum hot-water text as the shared fallback.
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        /// <summary>
        /// Commits the minimum hot-water temperature on Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The try covers the whole commit.
            try
            {
                // Other keys are ignored.
                if (e.KeyCode == Keys.Return)
                {
                    // The minimum hot-water value is checked only against the fixed range, with no
                    // comparison to the maximum.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
                    {
                        // The write runs under the form lock.
                        Monitor.Enter(this);
                        // Scaled by 100 and rounded to a long.
                        long devtype = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        // mindhwtemp selects the target setting. For example, 40 is sent as 4000.
                        SetValue(devtype, mindhwtemp);
                        // The accepted minimum becomes lastvalue.
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        // Releases the monitor after the update.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range minimum shows the warning.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The rejected text reverts to lastvalue.
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Handles parse and write failures alike.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The box is restored after any failure.
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;

            }
        }

        /// <summary>
        /// Commits the minimum hot-water temperature when focus leaves. Return followed by leaving
        /// writes it twice.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e)
        {
            // The try wraps the whole commit.
            try
            {

                // Same check and write as the minimum hot-water KeyDown handler.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
                {
                    // Lock on the form around the write.
                    Monitor.Enter(this);
                    // 40 scales to 4000.
                    long data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                    // mindhwtemp selects the same setting as on Return.
                    SetValue(data, mindhwtemp);
                    // lastvalue follows the committed text.
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range minimum on Leave leads here.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The box reverts to lastvalue.
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse and write failures end here.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The minimum box is restored from lastvalue.
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;

            }
        }

        /// <summary>
        /// Records the maximum hot-water text before editing.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
        {
            // Stores the maximum hot-water text as the shared fallback.
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Commits the maximum hot-water temperature on Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The try covers parsing, scaling and the write.
            try
            {
                // Only Return commits.
                if (e.KeyCode == Keys.Return)
                {
                    // The maximum hot-water value is checked only against the fixed range, with no
                    // comparison to the minimum.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                    {
                        // The write runs under the form lock.
                        Monitor.Enter(this);
                        // Scaled by 100 and rounded to a whole number.
                        long devtype = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        // maxdhwtemp selects the target setting. For example, 65.5 is sent as
                        // 6550.
                        SetValue(devtype, maxdhwtemp);
                        // The accepted maximum becomes lastvalue.
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        // Releases the monitor after the update.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range maximum shows the warning.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The rejected maximum reverts to lastvalue.
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Handles both parse and write failures.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The box is restored from lastvalue.
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;

            }
        }

        /// <summary>
        /// Commits the maximum hot-water temperature when focus leaves. Return followed by leaving
        /// writes it twice.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
        {
            // The try wraps the whole commit.
            try
            {

                // Same check and write as the maximum hot-water KeyDown handler.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                {
                    // Lock on the form around the write.
                    Monitor.Enter(this);
                    // 65.5 becomes 6550.
                    long data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    // maxdhwtemp selects the same setting as on the KeyDown path.
                    SetValue(data, maxdhwtemp);
                    // lastvalue follows the committed text.
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range maximum on Leave shows the warning.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The box reverts to lastvalue.
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse and write failures end here.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The maximum hot-water box is restored after any failure.
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;

            }
        }

        /// <summary>
        /// Records the heating-curve text on entry into the shared lastvalue that the other fields
        /// restore from.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            // After this runs, a rejected entry in a box with no Enter handler of its own, such as
            // the maximum-temperature box, would be restored to the heating-curve text.
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }
        #endregion
    }
}
