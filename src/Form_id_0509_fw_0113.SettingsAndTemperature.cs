namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0509_fw_0113 : Form
    {
        /// <summary>
        /// Commits the time schedule step on focus loss; unlike the other boxes it reacts only to
        /// Leave here, so its revert value is whatever the last Enter handler or successful commit
        /// left in lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) & (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // The double is rounded to a whole number by Convert.ToInt64 and moved into
                    // the high byte, e.g. 10 gives 0x0A00 (2560) and 254.6 rounds to 255, giving
                    // 0xFF00; the ushort cast cannot lose bits because 255 << 8 is at most 65280.
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // Index 0x26 is also written by the temperature step handlers below with mask
                    // 0xff, so the two settings pass complementary byte masks for the same index.
                    this.SetMaskValue(0xff00L, (long) num, 0x26);
                    // Stored only after the write, so a later invalid entry reverts to this
                    // committed text.
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The returned DialogResult is not used; the box is reset so the invalid text
                    // does not stay on screen.
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached for text that is not a number, for example empty text or letters, and
                // handled the same way as an out-of-range value.
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text before editing starts, giving the KeyDown and Leave handlers a value to
        /// restore.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Every other key passes through untouched; only Return validates and commits the edit
        /// return time.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts only 0 < x <= 255: for x <= 0 both sides are true and the
                    // XOR is false, and above 255 both are false, so typing 0 is rejected even
                    // though the message says 0 is allowed.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Rounded then shifted into the high byte, e.g. 12.6 rounds to 13 and
                        // gives 0x0D00 (3328); 0.3 passes the check above but rounds to 0.
                        ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Edit return time goes to index 0x29 with the high-byte mask, matching
                        // the shift above.
                        this.SetMaskValue(0xff00L, (long) num, 0x29);
                        this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the KeyDown handler, so pressing Return and then
        /// leaving the box calls SetMaskValue twice with the same value.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR window as on Return: values above 0 up to 255 are accepted, zero and
                // negatives are not.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue(0xff00L, (long) num, 0x29);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Records the temperature step before editing so a rejected entry can be undone.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Handles Return in the temperature step box, which stores hundredths in one byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The upper bound 2.55 is the largest value whose hundredths fit in one byte
                    // (255); both ends are inclusive.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths and rounded, e.g. 0.5 gives 50; 2.55 * 100 is not
                        // exactly 255 in double arithmetic, but the rounding in Convert.ToInt64
                        // still yields 255.
                        ushort num = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                        // Low byte of index 0x26, the same index whose high byte holds the time
                        // schedule step.
                        this.SetMaskValue(0xffL, (long) num, 0x26);
                        this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The caption repeats the message text rather than naming the setting.
                        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the Return handler above with identical range and scaling.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Digits past the second decimal are rounded away, and Convert.ToInt64 rounds
                    // halves to even, e.g. 1.234 gives 123 and 0.125 gives 12.5, which becomes 12.
                    ushort num = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                    this.SetMaskValue(0xffL, (long) num, 0x26);
                    this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the sensor correction text so the KeyDown and Leave handlers can restore it.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the temperature sensor correction on Return, stored as signed hundredths.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -200 < x <= 199.99: at -200 or below both sides are true and
                    // the result is false, and above 199.99 both are false, so -199.99 passes and
                    // 199.995 does not.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Kept as a signed long rather than ushort so negatives survive, e.g. -1.5
                        // becomes -150.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                        // Index 0x24 with a 16-bit mask; accepted values give at most about ±20000
                        // hundredths, which fits the signed 16-bit range of -32768 to 32767.
                        this.SetMaskValue(0xffffL, num, 0x24);
                        this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as on Return, triggered when focus leaves the sensor correction
        /// box.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Example: 12.34 gives 1234 and -0.05 gives -5.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x24);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the slave count text before editing.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Commits the number of slaves on Return; unlike the other handlers it wraps the locked
        /// section in try/finally.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is checked on the double value, so text such as 2.5 passes here
                    // even though it is not a whole number.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0) & (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0))
                    {
                        // The finally block releases the monitor even when the integer parse below
                        // throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Parsed with Convert.ToInt64 on the string, which only takes whole
                        // numbers: 2.5 throws a FormatException, the finally releases the lock,
                        // and the outer catch shows the message and reverts.
                        ushort num = (ushort) (Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // The count goes in the high byte of index 0x1c, e.g. 3 gives 0x0300
                        // (768).
                        this.SetMaskValue(0xff00L, (long) num, 0x1c);
                        this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the slave count commit, with the same lock release and parse
        /// behaviour.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0) & (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Reached only after the double range check, so the shift sees 0 to 255 and
                    // the result fits in a ushort.
                    ushort num = (ushort) (Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    this.SetMaskValue(0xff00L, (long) num, 0x1c);
                    this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the relative temperature correction text before editing.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Commits the relative temperature correction on Return against limits held in the string
        /// fields valueminreltempcorr and valuemaxreltempcorr.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts min <= x <= max: below the minimum both comparisons are true and the
                    // XOR is false, and above the maximum both are false; if either limit string
                    // fails to parse, the exception lands in the catch below.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr)) ^ (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(this.valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        // Signed hundredths, e.g. -2.5 gives -250, written to index 11 with a
                        // 16-bit mask.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
                        this.SetMaskValue(0xffffL, num, 11);
                        this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the current limit strings, e.g. limits "-5"
                        // and "5" give "Only number (-5 ->5)".
                        string[] textArray1 = new string[] { "Only number (", this.valueminreltempcorr, " ->", this.valuemaxreltempcorr, ")" };
                        DialogResult result = MessageBox.Show(string.Concat(textArray1), "Value out of range", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // The limits are shown here too, including when a limit string itself failed to
                // parse.
                string[] textArray2 = new string[] { "Only number (", this.valueminreltempcorr, " ->", this.valuemaxreltempcorr, ")" };
                DialogResult result = MessageBox.Show(string.Concat(textArray2), "Value out of range", MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the relative correction commit, with the same inclusive limits.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr)) ^ (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(this.valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 11);
                    this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string[] textArray1 = new string[] { "Only number (", this.valueminreltempcorr, " ->", this.valuemaxreltempcorr, ")" };
                    DialogResult result = MessageBox.Show(string.Concat(textArray1), "Value out of range", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string[] textArray2 = new string[] { "Only number (", this.valueminreltempcorr, " ->", this.valuemaxreltempcorr, ")" };
                DialogResult result = MessageBox.Show(string.Concat(textArray2), "Value out of range", MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the day heating setpoint on Return using the same -200 &lt; x &lt;= 199.99
        /// window as the sensor correction.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Example: 21.5 gives 2150 hundredths.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
                        // Index 14 is the first of four consecutive temperature indices (14 to 17)
                        // written in this file.
                        this.SetMaskValue(0xffffL, num, 14);
                        this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the day heating setpoint; same range and scaling as on Return.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 14);
                    this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the night heating setpoint on Return.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same XOR window as the day setpoint: -200 itself is rejected, -199.99 is
                    // accepted.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
                        // Night heating uses index 15 with a 16-bit mask.
                        this.SetMaskValue(0xffffL, num, 15);
                        this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the night heating setpoint.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Example: 18 gives 1800 and -0.5 gives -50.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 15);
                    this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the depression heating setpoint on Return.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                        // Index 0x10 (16), directly after the night heating index 15.
                        this.SetMaskValue(0xffffL, num, 0x10);
                        this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the depression heating setpoint; a parse failure reverts to the saved
        /// text.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Example: 5.25 gives 525 hundredths.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x10);
                    this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling temperature text before editing.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the day cooling setpoint on Return, the last of the temperature setpoints here.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same window as the heating setpoints: above -200 and at most 199.99.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Example: 26.4 gives 2640 hundredths.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                        // Index 0x11 (17), following the depression heating index 0x10.
                        this.SetMaskValue(0xffffL, num, 0x11);
                        this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric cooling text ends here and the box goes back to the value saved by
                // the Enter handler.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
            }
        }
    }
}
