/*
 * Checks and commits controller-setting and temperature values typed into text boxes on the form.
 * Each box follows the same path. Its Enter handler saves the current text in the shared lastvalue
 * field. Its KeyDown handler (on Return only) and its Leave handler parse the text, test a range,
 * and scale the value to an integer. They then pass that integer to SetMaskValue with a bit mask
 * and a number, while holding the form's monitor. Text that is out of range or cannot be parsed
 * brings up an OK message box and restores lastvalue into the box. All boxes share the one
 * lastvalue field, so each revert relies on the same box's Enter event having run before its
 * KeyDown or Leave.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Caldelio;


namespace Caldelio
{
    public partial class Form_id_F04F_fw_0106 : Form
    {
        /// <summary>
        /// Commits the return-time box when focus leaves it. The text is parsed with the current
        /// culture, so the decimal separator follows the system settings. An accepted value is
        /// rounded to a whole number and moved into the high byte of a 16-bit value. It is then
        /// handed to SetMaskValue with mask 0xff00 and 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one comparison holds. Above 255 both are
                // false, and at or below 0 both are true, so only 0 < x <= 255 passes. For
                // example, 300 gives false ^ false = false, -1 gives true ^ true = false, and 0.4
                // gives true ^ false = true.
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ 
                    Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                {
                    // Holds the form's monitor across the send and the lastvalue update, so other
                    // code that locks on this form instance cannot run between those two steps.
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer, with ties to even, and the
                    // shift by 8 moves the byte into bits 8-15. So 12 becomes 0x0C00 and 255
                    // becomes 0xFF00, which lines up with the 0xff00 mask. 0.4 rounds to 0 and
                    // gives 0x0000.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xff00, val, 41);
                    // Remembers the accepted text, so that a later bad entry in this box is
                    // reverted to it.
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // The dialog result is not used. After the user closes the box, the text is
                    // put back to lastvalue.
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the box's text into the shared lastvalue field when focus enters. The KeyDown and
        /// Leave handlers below restore it on bad input. Every box writes this same field, so it
        /// must run before they do, which the Enter event's place in the focus sequence provides.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Commits the temperature step only when Return is pressed; other keys pass through
        /// untouched. The Leave handler repeats the same check and conversion. So after Return, the
        /// same value is sent a second time when focus moves away.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Commas are turned into dots and the text is parsed with the invariant
                    // culture, so "1,5" and "1.5" both read as 1.5 whatever the system settings.
                    // Text with both separators, such as "1,000.5", becomes "1.000.5" and throws
                    // into the catch. The non-short-circuit & accepts the closed range 0 to 2.55.
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 2.55 &
                        Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0)
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths and rounds. In double arithmetic 2.55 * 100 is
                        // 254.99999999999997, which Convert.ToInt64 rounds to 255, the largest
                        // possible result and still within one byte. 1.234 gives 123.4 and becomes
                        // 123.
                        ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 100.0);
                        // The step goes with mask 0xff, the low byte, whereas the shifted return
                        // time and slave count use 0xff00.
                        SetMaskValue(0xff, val, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check, scaling and send as the Return branch of the KeyDown handler, but
        /// when focus leaves. A value typed without pressing Return is therefore still committed or
        /// reverted.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 2.55 &
                       Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0)
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 100.0);
                    SetMaskValue(0xff, val, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the sensor-correction text for the reverts in the two handlers below.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the sensor correction on Return as a signed value in hundredths. It is passed as
        /// a long with mask 0xffff and 36, after the same comma-to-dot and invariant-culture parse
        /// as the temperature step.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99. At or below -200 both comparisons are true, and
                    // above 199.99 both are false, so the XOR is false in either case. For
                    // example, -50 gives true ^ false = true, -200 gives true ^ true = false, and
                    // 250 gives false ^ false = false.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 199.99 ^
                        Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // x * 100 is rounded to the nearest integer, so the accepted range yields
                        // -20000 to 19999. For example, -12.34 becomes -1234 and -199.996 becomes
                        // -20000. The result stays a long with no cast, so negative values reach
                        // SetMaskValue with their sign.
                        long val = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture)) * 100.0);
                        SetMaskValue(0xffff, val, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time twin of the Return branch above, with the same XOR window, scaling, mask and
        /// 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 199.99 ^
                        Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= -200.0)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture)) * 100.0);
                    SetMaskValue(0xffff, val, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the slave-count text for the reverts below.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Commits the slave count on Return. The range test parses the text as a double, but the
        /// value sent is parsed again as an integer. So "3.5" passes the 0 to 255 test, then
        /// Convert.ToInt64(string) throws, which ends in the catch with the usual message and
        /// revert.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The & evaluates both comparisons and accepts 0 to 255 inclusive. Unlike the
                    // XOR test on the return time, 0 is accepted here.
                    if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The finally releases the monitor even when the integer parse throws. The
                        // outer catch then shows the message with the lock already released.
                        try
                        {
                        // The shift puts the count in the high byte to match mask 0xff00, and the
                        // value is passed with 28. For example, 7 becomes 7 << 8 = 0x0700, and 255
                        // becomes 0xFF00.
                        ushort val = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        SetMaskValue(0xff00, val, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time twin of the Return branch above, with the same double-then-integer parse and
        /// the same try/finally around the monitor.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushort val = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xff00, val, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }



        /// <summary>
        /// Saves the correction text for the reverts in the KeyDown and Leave handlers below.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Commits the relative temperature correction on Return. Its limits are read from
        /// valueminreltempcorr and valuemaxreltempcorr on every event, so a change to either field
        /// affects the next check. The text is parsed with the current culture and no comma
        /// replacement.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // When min <= max, the XOR accepts min <= x <= max: below min both sides are
                    // true, and above max both are false. With min -5 and max 5, 3 gives true ^
                    // false = true, -6 gives true ^ true = false, and 6 gives false ^ false =
                    // false. The lower bound is inclusive because this test uses <, while the
                    // fixed -200 tests use <=.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^
                        Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                    {
                        Monitor.Enter(this);
                        // Sent in hundredths as a long with mask 65535, which is 0xffff, and 11.
                        // For example, 1.25 becomes 125 and -0.5 becomes -50.
                        long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100.0);
                        SetMaskValue(65535, val, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // The message is built from the two limit values as they stand now, so it
                        // shows the same range the test just used.
                        DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time twin of the Return branch above, reading the limits again at the moment focus
        /// leaves.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^
                    Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100.0);
                    SetMaskValue(65535, val, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating text for the reverts below.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the day heating setpoint on Return, in hundredths, with mask 0xffff and 14. The
        /// text is parsed with the current culture and commas are not replaced. On a culture that
        /// uses a dot separator, "21,5" parses as 215 and is rejected by the range test.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same window as the sensor correction, -200 < x <= 199.99. The XOR is false
                    // when both comparisons agree.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // For example, 21.5 becomes 2150. The value stays a long, so negative
                        // setpoints keep their sign.
                        long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100.0);
                        SetMaskValue(0xffff, val, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time twin of the Return branch above, with the same culture-dependent parse,
        /// window and 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100.0);
                    SetMaskValue(0xffff, val, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating text for the reverts below.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Same flow as the day heating handler, but the scaled value goes with 15. Parsing uses
        /// the current culture.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // For example, 18.25 becomes 1825. Rounding catches tiny binary errors,
                        // since 18.25 * 100 is exact but values such as 0.29 * 100 give
                        // 28.999999999999996, which rounds to 29.
                        long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100.0);
                        SetMaskValue(0xffff, val, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time twin of the Return branch above, sending with 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100.0);
                    SetMaskValue(0xffff, val, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating text for the reverts below.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Same flow and -200 &lt; x &lt;= 199.99 window as the other setpoints, but the value goes
        /// with 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Hundredths again; -3.5 becomes -350 and keeps its sign as a long.
                        long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100.0);
                        SetMaskValue(0xffff, val, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time twin of the Return branch above, sending with 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100.0);
                    SetMaskValue(0xffff, val, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text for the reverts below.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Same flow and window as the heating setpoints, but the scaled value goes with 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // For example, 26 becomes 2600 and 199.99 becomes 19999, the largest
                        // accepted result.
                        long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100.0);
                        SetMaskValue(0xffff, val, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time twin of the Return branch above, sending with 17. Like the others, it runs
        /// again after a Return commit when focus moves on.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100.0);
                    SetMaskValue(0xffff, val, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text into the shared lastvalue field when the box gains focus.
        /// It sends nothing and performs no range test itself.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
    }
}
