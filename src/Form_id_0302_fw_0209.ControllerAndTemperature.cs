/*
 * Converts text typed into controller-setting and temperature boxes into scaled integers, and
 * passes each one with a fixed target number to SetMaskValue or SetValue. Each box's Enter handler
 * saves the current text in the shared lastvalue field. Its KeyDown handler (only on Return) and
 * its Leave handler then parse the text, check its range, scale it and write it while holding a
 * Monitor lock on the form, and afterwards record the accepted text in lastvalue. Text that is out
 * of range or cannot be parsed shows a message box, and lastvalue is put back into the box. A
 * radio button sets or clears one bit under the allowwrite gate, and the lower bound used for the
 * relative temperature correction is taken from another box's Enter event.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0302_fw_0209 : Form
    {
        /// <summary>
        /// Only the Return key does anything here; other keys fall through with no write. The
        /// accepted value, from 0 to 255, is rounded and placed in the high byte of target 0x26.
        /// TemperatureStep writes the low byte of that same target, so the two handlers share one
        /// 16-bit target without overlapping.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) ? (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0) : false))
                    {
                        // The lock on the form instance covers both the write and the lastvalue
                        // update. Monitor is reentrant, so a nested Enter on the same thread does
                        // not block.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer, with ties going to even.
                        // For example, "12.6" becomes 13, and 13 << 8 = 3328 = 0x0D00, while
                        // "12.5" becomes 12. The largest value, 255, gives 0xFF00, which still
                        // fits the ushort.
                        ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // The mask 0xff00 covers exactly the bits the shifted value can occupy, so
                        // this call only supplies the high byte of target 0x26.
                        this.SetMaskValue(0xff00L, num, 0x26);
                        // lastvalue is updated only after the write returns. A later rejected
                        // entry therefore restores this accepted text, not the text from before
                        // the edit.
                        this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        // Nothing is written on this path. The box simply shows the saved text
                        // again.
                        this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures, such as empty text or letters, arrive here. They get the same
                // message and the same restore as an out-of-range number.
                string text = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This runs the KeyDown logic without the Return test, so moving focus away also commits
        /// the value. A value already committed with Return is checked and written a second time
        /// when focus leaves.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) ? (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0) : false))
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue(0xff00L, num, 0x26);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every box in this form. Each Enter overwrites the text
        /// saved by the previously focused box, so the restore always uses the text of the box most
        /// recently entered.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// This follows the same flow as TimeSchedStep, but the value goes to the high byte of
        /// target 0x29, and the range test is an XOR rather than a ternary.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes only when 0 < x <= 255. For x = 100: true ^ false = true, so
                    // it is accepted. For x = 0 or x = -3: true ^ true = false, so it is rejected.
                    // For x = 300: false ^ false = false, so it is rejected. In practice, 0 shows
                    // the message even though the text reads 0 -> 255.
                    if (((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)))
                    {
                        Monitor.Enter(this);
                        // For example, 100 becomes 100 << 8 = 25600 = 0x6400. That value lies
                        // entirely inside the mask 0xff00 passed next.
                        ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        this.SetMaskValue(0xff00L, num, 0x29);
                        this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This has the same XOR range as the KeyDown handler, so zero is rejected on leaving as
        /// well.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // A value such as 0.3 passes the check, because it is greater than 0. It then
                // rounds to 0, so the high byte written is 0x00.
                if (((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)))
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue(0xff00L, num, 0x29);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This saves the text before editing, so a rejected temperature step can be rolled back.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// The accepted range is 0 to 2.55, in steps of 0.01. The value is multiplied by 100 and
        /// written to the low byte of target 0x26 with mask 0xff. This complements TimeSchedStep,
        /// which owns the high byte of the same target.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) ? (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0) : false))
                    {
                        Monitor.Enter(this);
                        // The value is rounded, not truncated. For example, 1.25 gives 125 (0x7D).
                        // The double product 2.55 × 100 falls just under 255, but Convert.ToInt64
                        // still yields 255, the top of the byte. An input of 0.005 gives 0.5,
                        // which rounds to even, so it becomes 0.
                        ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                        // The mask 0xff matches the largest scaled value of 255, so this call
                        // leaves the high byte, which holds the time step, out of the write.
                        this.SetMaskValue(0xffL, num, 0x26);
                        this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart uses the same 0 to 2.55 check and the same low-byte write to 0x26.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) ? (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0) : false))
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                    this.SetMaskValue(0xffL, num, 0x26);
                    this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Temperature step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This saves the correction text that is restored if the new entry is rejected.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// This is a signed correction, multiplied by 100 and passed whole to SetValue for target
        /// 0x24, with no mask. Int16 holds the full accepted range, from -20000 to 19999.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes when -200 < x <= 199.99. An input of -200 gives true ^ true,
                    // so it is rejected, and 200 gives false ^ false, so it is also rejected. An
                    // input of -199.995 passes, and then -19999.5 rounds to even, giving -20000.
                    if (((Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt16 rounds. For example, -1.256 × 100 = -125.6, which
                        // becomes -126. shortvalue is a form field, so it keeps the last converted
                        // value after this handler returns.
                        this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                        // The signed short goes to SetValue unchanged. The heating setpoints, by
                        // contrast, are cast to ushort and sent through SetMaskValue with a full
                        // mask.
                        this.SetValue(this.shortvalue, 0x24);
                        this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart uses the same signed range and the same write to target 0x24.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)))
                {
                    Monitor.Enter(this);
                    this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                    this.SetValue(this.shortvalue, 0x24);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This saves the text for restoring the outdoor sensor correction.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
        }

        /// <summary>
        /// This is identical to the TempSensorCorr handler in range and scaling, but the target is
        /// 0x25.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200.0)))
                    {
                        Monitor.Enter(this);
                        // For example, 3.5 gives 350 (0x015E), held in the shared shortvalue field
                        // until the next conversion.
                        this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) * 100.0);
                        this.SetValue(this.shortvalue, 0x25);
                        this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Out temp sensor corr";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Out temp sensor corr";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart writes to target 0x25 with the same checks.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200.0)))
                {
                    Monitor.Enter(this);
                    this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) * 100.0);
                    this.SetValue(this.shortvalue, 0x25);
                    this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Out temp sensor corr";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Out temp sensor corr";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// CheckedChanged fires both when the button becomes checked and when it becomes unchecked,
        /// so one of the two branches always runs. When allowwrite is false, the toggle only
        /// changes the UI, and SetMaskValue is not called.
        /// </summary>
        private void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_DIFunction_Window.Checked)
                {
                    // The mask and the value are both 0x1000, which requests that bit 12 of target
                    // 0x19 be set. The other bits lie outside the mask.
                    this.SetMaskValue(0x1000L, 0x1000L, 0x19);
                }
                else
                {
                    // The same mask with a value of 0 requests that bit 12 be cleared.
                    this.SetMaskValue(0x1000L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// This saves the text before a relative correction is edited.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// The bounds are not constants here. They come from the string fields valueminreltempcorr
        /// and valuemaxreltempcorr, which are parsed again on each call. An accepted value is
        /// multiplied by 100 and written as an Int16 to target 0x0b through SetValue.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr)) ? (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(this.valueminreltempcorr)) : false))
                    {
                        Monitor.Enter(this);
                        // If the bounds allow a value whose product with 100 lies outside Int16
                        // (beyond ±327.67), Convert.ToInt16 throws OverflowException, and the
                        // catch path runs.
                        this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
                        this.SetValue(this.shortvalue, 0x0b);
                        this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message joins the raw bound strings, so it shows them exactly as
                        // they are stored, not as parsed numbers.
                        string str = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(str, caption, buttons);
                        this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart uses the same bounds taken from the fields and the same write to
        /// 0x0b.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr)) ? (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(this.valueminreltempcorr)) : false))
                {
                    Monitor.Enter(this);
                    this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
                    this.SetValue(this.shortvalue, 0x0b);
                    this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string str = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(str, caption, buttons);
                    this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This saves the current day setpoint text before it is edited.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// The heating setpoints use the same signed range check as the sensor corrections and are
        /// stored in two's complement.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)))
                    {
                        Monitor.Enter(this);
                        // A negative setpoint such as -5 is stored in two's complement. For
                        // example, 21.5 becomes 2150.
                        this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0));
                        // For example, -5 gives -500 as a short, which becomes 65536 - 500 = 65036
                        // = 0xFE0C as a ushort. The mask 0xffff covers all 16 bits of target 14,
                        // so the call supplies the whole word.
                        this.SetMaskValue(0xffffL, this.ushortvalue, 14);
                        this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart converts the value the same way and writes it to target 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)))
                {
                    Monitor.Enter(this);
                    // This is the same conversion as the KeyDown handler.
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0));
                    this.SetMaskValue(0xffffL, this.ushortvalue, 14);
                    this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This saves the night setpoint text for rollback.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// This follows the same check and two's-complement conversion as the day setpoint, but
        /// writes to target 0x0f.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)))
                    {
                        Monitor.Enter(this);
                        // For example, 18 gives 1800 = 0x0708. A negative value wraps into the
                        // upper half of the ushort range.
                        this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0));
                        this.SetMaskValue(0xffffL, this.ushortvalue, 0x0f);
                        this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart writes the night setpoint to target 0x0f.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)))
                {
                    Monitor.Enter(this);
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0));
                    this.SetMaskValue(0xffffL, this.ushortvalue, 0x0f);
                    this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This saves the depression setpoint text for rollback.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// This follows the same check and conversion as the other setpoints, but writes to target
        /// 0x10.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)))
                    {
                        Monitor.Enter(this);
                        // For example, -12.34 gives -1234, which becomes 65536 - 1234 = 64302 =
                        // 0xFB2E once cast to ushort.
                        this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0));
                        this.SetMaskValue(0xffffL, this.ushortvalue, 0x10);
                        this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart writes to target 0x10 with the same full 0xffff mask.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)))
                {
                    Monitor.Enter(this);
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0));
                    this.SetMaskValue(0xffffL, this.ushortvalue, 0x10);
                    this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This stores the box's text at the moment focus enters it as the lower bound that the
        /// SetTempCorrection handlers parse. None of the handlers here reread the box as it is
        /// typed in.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }
    }
}
