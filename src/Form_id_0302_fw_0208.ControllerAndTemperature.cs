using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0302_fw_0208 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Commits the time-schedule step when Return is pressed; other keys pass through
        /// untouched. The value lands in the upper byte of the word at index 38, next to the
        /// temperature step handled further down.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 && System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                    {
                        // Validation runs before the lock; only the conversion, the write and the
                        // lastvalue update run under the form's monitor, so any other code locking
                        // the same instance cannot interleave with this write.
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds to nearest with halves going to even, then the
                        // shift moves the result into the upper byte. For example, "7" gives 7 <<
                        // 8 = 1792 (0x0700), and "12.5" rounds to 12 and gives 3072. The largest
                        // accepted value, 255, gives 65280, which still fits a ushort.
                        ushort value = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Mask 0xFF00 matches the shifted value, so only the upper byte of index
                        // 38 is targeted and the temperature step in the lower byte is meant to
                        // stay as it is.
                        this.SetMaskValue(65280L, value, 38);
                        // Remembering the committed text makes it the fallback for the next
                        // rejected entry in this box.
                        this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers such as 300 or -1 are not written; the box is reset
                        // to the last remembered text instead.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Parse failures take the same path as range failures, so the user sees one
                // message for both.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Performs the same commit as the Return path when focus leaves the box, without any key
        /// check. A value already confirmed with Return is therefore converted and written a second
        /// time on leaving.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 && System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                {
                    System.Threading.Monitor.Enter(this);
                    ushort value = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue(65280L, value, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the text before editing so a rejected entry can be reverted to it.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Commits the edit-return time on Return into the upper byte of the word at index 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The exclusive-or accepts a value only when exactly one comparison holds. For
                    // 30, true ^ false accepts. For 0, true ^ true rejects, and any negative
                    // number is rejected the same way. For 300, false ^ false rejects. The range
                    // that passes is therefore above 0 up to and including 255.
                    if (System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Same rounding and shift as the time-schedule step: "100" becomes 100 <<
                        // 8 = 25600 (0x6400).
                        ushort value = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Only the upper byte of index 41 is targeted by the 0xFF00 mask.
                        this.SetMaskValue(65280L, value, 41);
                        this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same exclusive-or range check as the Return path, so 0 is
        /// rejected here too.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
                {
                    System.Threading.Monitor.Enter(this);
                    ushort value = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue(65280L, value, 41);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the current temperature-step text as the revert target.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Commits the temperature step on Return into the lower byte of index 38, the byte not
        /// used by the time-schedule step.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The inclusive range 0 to 2.55 is chosen so that, after scaling by 100, the
                    // result fits in one byte (0 to 255).
                    if (System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scaling by 100 stores hundredths, so 1.25 becomes 125 (0x7D).
                        // Convert.ToInt64 rounds rather than truncates, so a product that lands
                        // fractionally below a whole number in floating point still gives that
                        // whole number. Extra decimals round, for example 1.234 becomes 123.
                        ushort value = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                        // Mask 0x00FF limits the write to the lower byte; no shift is applied, so
                        // the value must stay at 255 or below.
                        this.SetMaskValue(255L, value, 38);
                        this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the Return handler, with the same 0 to 2.55 range and index 38
        /// lower byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
                {
                    System.Threading.Monitor.Enter(this);
                    ushort value = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                    this.SetMaskValue(255L, value, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the sensor-correction text so it can be restored on a bad entry.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the temperature sensor correction on Return as a signed hundredths value at
        /// index 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // With exclusive-or, 5 or -150 give true ^ false and are accepted. Exactly
                    // -200 gives true ^ true and is rejected, and 250 gives false ^ false and is
                    // rejected. The accepted range is therefore above -200 up to 199.99 inclusive.
                    if (System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt16 rounds to nearest with halves to even and throws
                        // OverflowException outside -32768 to 32767. The accepted range scales to
                        // about -20000 to 19999, so it fits: -1.5 becomes -150 and -199.996
                        // becomes -20000. The result goes through the shared shortvalue field,
                        // which is why it is assigned under the lock.
                        this.shortvalue = System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                        // Uses SetValue with the signed short rather than a masked write, so the
                        // whole word at index 36 carries the correction.
                        this.SetValue(shortvalue, 36);
                        this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same validation, conversion and write to index 36 as the Return handler, triggered when
        /// focus leaves.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    this.shortvalue = System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                    this.SetValue(shortvalue, 36);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the outdoor-sensor correction text before editing begins.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the outdoor sensor correction on Return; it mirrors the indoor correction but
        /// targets index 37.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        this.shortvalue = System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) * 100.0);
                        // Same hundredths encoding as index 36, for example 2.5 becomes 250.
                        this.SetValue(shortvalue, 37);
                        this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the outdoor correction, with the range above -200 up to 199.99.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    this.shortvalue = System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) * 100.0);
                    this.SetValue(shortvalue, 37);
                    this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Keeps one bit of the word at index 25 in step with this radio button. CheckedChanged
        /// fires on both transitions, so the bit is set when the button becomes checked and cleared
        /// when it becomes unchecked.
        /// </summary>
        private void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is false, changes to Checked send nothing, so setting the button in
            // code in that state leaves the bit alone.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_DIFunction_Window.Checked)
                {
                    // Mask and value are both 4096 (0x1000), so only bit 12 is set and the other
                    // bits are targeted to stay unchanged.
                    this.SetMaskValue(4096L, 4096L, 25);
                }
                else
                {
                    // Same mask with value 0 clears bit 12 only.
                    this.SetMaskValue(4096L, 0L, 25);
                }
            }
        }

        /// <summary>
        /// Saves the relative-correction text as the revert target.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Commits the relative temperature correction on Return, checking it against bounds held
        /// in the valueminreltempcorr and valuemaxreltempcorr fields instead of fixed constants.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The bounds are parsed on every check, and both ends are inclusive. A null
                    // bound converts to 0, while an empty or non-numeric bound throws and goes to
                    // the catch block, so every entry is then rejected.
                    if (System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(this.valuemaxreltempcorr) && System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= System.Convert.ToDouble(this.valueminreltempcorr))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Values are stored in hundredths. Because the bounds are not fixed, a
                        // bound above 327.67 lets a value such as 350 pass the check but overflow
                        // Convert.ToInt16 (35000). That throws OverflowException, and the catch
                        // block shows the message and reverts the text.
                        this.shortvalue = System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
                        // Writes the signed hundredths value as a whole word at index 11.
                        this.SetValue(shortvalue, 11);
                        this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the current bound strings, so it always shows
                        // the range that was just checked, for example "Only number (-5 ->5)".
                        System.Windows.Forms.MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit using the same configurable bounds and index 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(this.valuemaxreltempcorr) && System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= System.Convert.ToDouble(this.valueminreltempcorr))
                {
                    System.Threading.Monitor.Enter(this);
                    this.shortvalue = System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
                    this.SetValue(shortvalue, 11);
                    this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the day-heating setpoint text before the user edits it.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the day heating setpoint on Return as a full 16-bit word at index 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same exclusive-or check as the sensor corrections: values above -200 up to
                    // 199.99 pass, and -200 itself fails.
                    if (System.Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The setpoint is stored in hundredths, for example 21.5 becomes 2150.
                        // Convert.ToInt16 rounds the result; negative values are stored in two's
                        // complement.
                        this.ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0));
                        // Mask 0xFFFF targets all 16 bits, so the setpoint replaces the whole word
                        // rather than one byte.
                        this.SetMaskValue(65535L, this.ushortvalue, 14);
                        this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The same text is used as both message and caption.
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for the day setpoint, with the same encoding and index 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example of the signed path: -5.5 becomes -550, which the unchecked cast
                    // turns into 64986 (0xFDDA).
                    this.ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0));
                    this.SetMaskValue(65535L, this.ushortvalue, 14);
                    this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the night setpoint text for reverting.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the night heating setpoint on Return. The encoding is the same as the day
        /// setpoint, with index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        this.ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0));
                        // Full-word write of the two's-complement hundredths value, for example 18
                        // becomes 1800.
                        this.SetMaskValue(65535L, this.ushortvalue, 15);
                        this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the night setpoint to index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    this.ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0));
                    this.SetMaskValue(65535L, this.ushortvalue, 15);
                    this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the depression setpoint text for reverting.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the depression heating setpoint on Return with the day/night encoding, at index
        /// 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        this.ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0));
                        // Index 16 receives the whole 16-bit word, for example 8.25 becomes 825.
                        this.SetMaskValue(65535L, this.ushortvalue, 16);
                        this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the depression setpoint, using the same range and index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ System.Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter(this);
                    this.ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0));
                    this.SetMaskValue(65535L, this.ushortvalue, 16);
                    this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Unlike the other Enter handlers, this one does not touch lastvalue.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // Copies the box's text into valueminreltempcorr, which the relative-correction
            // handlers parse as their lower bound and show in their range message.
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }
    }
}
