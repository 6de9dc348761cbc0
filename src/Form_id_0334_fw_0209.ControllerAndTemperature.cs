/*
 * Checks values typed into text boxes for controller settings and temperatures, scales each one to
 * a register value, and writes it through SetValue or SetMaskValue. Most boxes follow one pattern.
 * Their Enter handler saves the current text in lastvalue, their KeyDown handler commits on
 * Return, and their Leave handler commits again when focus moves away. Text that is out of range
 * or can't be parsed brings up a message box and puts lastvalue back into the box. Some registers
 * are shared: register 38 takes two settings in different bytes, written with different masks. The
 * allowed range for the temperature correction comes from the valueminreltempcorr and
 * valuemaxreltempcorr strings.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0334_fw_0209 : Form
    {
        /// <summary>
        /// Gates the window radio button handler: while false, toggling the option changes only the
        /// control and nothing is sent.
        /// </summary>
        bool allowwrite;
        /// <summary>
        /// One undo buffer shared by every box. Enter handlers and successful writes set it, and
        /// rejected input is replaced by it. Because all boxes use the same field, it holds the
        /// text of whichever box set it last.
        /// </summary>
        string lastvalue;
        string valueminreltempcorr, valuemaxreltempcorr;
        /// <summary>
        /// Scratch fields for the scaled value being written; every assignment shown here happens
        /// while the form's monitor is held. ushortvalue carries the raw 16-bit pattern passed to
        /// SetMaskValue.
        /// </summary>
        UInt16 ushortvalue;
        /// <summary>
        /// shortvalue carries the signed hundredths passed to SetValue for registers 11, 36 and 37.
        /// </summary>
        Int16 shortvalue;
        private TextBox Tb_Temperature_SetDayHeatingTemp;
        private TextBox Tb_Temperature_SetTempCorrection;
        private TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private TextBox Tb_Temperature_SetNightHeatingTemp;
        private TextBox Tb_Temperature_MinRelativeTempCorrection;
        private TextBox Tb_ControllerSettings_SuperLongPushTime;
        private TextBox Tb_ControllerSettings_TimeSchedStep;
        private TextBox Tb_ControllerSettings_EditReturnTime;
        private TextBox Tb_ControllerSettings_TemperatureStep;
        private TextBox Tb_ControllerSettings_TempSensorCorr;
        private TextBox Tb_ControllerSettings_OutTempSensorCorr;
        private RadioButton Rb_ControllerSettings_DIFunction_Window;

        /// <summary>
        /// Commits the time schedule step when Return is pressed; other keys do nothing here. The
        /// value goes into the high byte of register 38, whose low byte holds the temperature step.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number instead of
                        // truncating, and the shift by 8 moves it into the high byte. For example,
                        // 12 becomes 0x0C00 and 254.7 becomes 255, giving 0xFF00.
                        UInt16 tempvsave = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Mask 0xFF00 matches the byte the shifted value occupies. The
                        // TemperatureStep handlers write the same register 38 with mask 0xFF, so
                        // the two settings use separate bytes.
                        SetMaskValue(0xFF00, tempvsave, 38);
                        // lastvalue changes only after the write call returns, so if SetMaskValue
                        // throws, the catch restores the previous text.
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached on parse failure and also on any exception from the write itself, so
                // both cases show the range message and revert the box.
                MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return path's check and write. A value already committed with Return is
        /// therefore written a second time when focus leaves. Rejected text is put back before
        /// focus moves on.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 tempvsave = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, tempvsave, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry so a rejected edit can be undone to it.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Commits the edit return time into the high byte of register 41 with mask 0xFF00, using
        /// the same shift-by-8 scaling as the time schedule step.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one side holds, which accepts values above
                    // 0 up to 255. For example, 10 gives true ^ false, so it is accepted. Both 0
                    // and -3 give true ^ true, and 300 gives false ^ false, so all three are
                    // rejected.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // 30 seconds of input becomes 30 << 8 = 0x1E00. Fractions round first, so
                        // 29.6 also gives 0x1E00.
                        UInt16 tempvsave = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(0XFF00, tempvsave, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the Return path, run again whenever focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR test as the Return path: 0 and negative numbers are rejected.
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    UInt16 tempvsave = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, tempvsave, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text so a rejected edit can be restored.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Commits the temperature step, in hundredths, into the low byte of register 38. The time
        /// schedule step occupies the high byte of that register.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 2.55 inclusive; 2.55 is the largest step whose hundredths, 255,
                    // still fit in one byte.
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // No shift is applied, so the value stays in the low byte: 0.5 becomes 50.
                        // A product such as 2.55 * 100 can land a hair below 255 in floating
                        // point. Convert.ToInt64 rounds to the nearest whole number, so the result
                        // is still 255 instead of 254.
                        UInt16 tempvsave = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        // Mask 0xFF covers only the low byte, leaving the high byte to the time
                        // schedule handlers.
                        SetMaskValue(0XFF, tempvsave, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the Return path; it writes the same low byte of register 38 again.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 tempvsave = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    SetMaskValue(0XFF, tempvsave, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text so a rejected edit can be restored.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the indoor sensor correction as signed hundredths to register 36 through
        /// SetValue.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99. For example, -12.5 gives true ^
                    // false and is accepted. -200 gives true ^ true, and 250 gives false ^ false,
                    // so both are rejected.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // -1.25 becomes -125. The range check keeps the result within -19999 to
                        // 19999, inside Int16, so Convert.ToInt16 doesn't overflow here. It rounds
                        // to the nearest whole number.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        // Goes through SetValue as a signed Int16. The heating temperatures
                        // instead go through SetMaskValue as an unsigned bit pattern.
                        SetValue(shortvalue, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return-path write to register 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetValue(shortvalue, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text so a rejected edit can be restored.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
        }

        /// <summary>
        /// Same scaling and range as the indoor sensor correction, but the value goes to register
        /// 37.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99. -200 itself is rejected because both
                    // sides of the XOR are true.
                    if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
                        // Register 37 takes signed hundredths; for example, 0.8 becomes 80.
                        SetValue(shortvalue, 37);
                        lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                        Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return-path write to register 37.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
                    SetValue(shortvalue, 37);
                    lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                    Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Sets or clears bit 0x1000 of register 25 to match the radio button. CheckedChanged fires
        /// when the button becomes checked and when it becomes unchecked. Selecting another button
        /// in its group therefore clears the bit.
        /// </summary>
        private void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DIFunction_Window.Checked == true)
                {
                    // Value and mask are both 0x1000, so only that bit is named and it is set.
                    SetMaskValue(0X1000, 0X1000, 25);
                }
                else
                {
                    // Same mask with value 0, clearing the bit.
                    SetMaskValue(0X1000, 0X0000, 25);
                }
            }
        }

        /// <summary>
        /// Saves the text so a rejected edit can be restored.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Commits the temperature correction to register 11 as signed hundredths. Unlike the other
        /// fields, its range comes from the two bound strings rather than fixed numbers.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bound strings are parsed on every check. A non-numeric bound throws and
                    // shows the error message. If the minimum exceeds the maximum, no value
                    // passes.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        Monitor.Enter(this);
                        // If the bounds allow values whose hundredths pass ±32767, Convert.ToInt16
                        // throws OverflowException and the catch reverts the box. For example, 400
                        // gives 40000, which is too large.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        // -2.5 is sent as -250.
                        SetValue(shortvalue, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message shows the raw bound strings, so it reflects whatever text
                        // was last stored in them.
                        MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart; it reads the bounds again, so a bound changed since the Return press
        /// applies here.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text so a rejected edit can be restored.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the day heating temperature to register 14 as a 16-bit pattern of signed
        /// hundredths.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99, the same XOR test as the sensor
                    // corrections.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Day temperature is stored in hundredths, so 21.5 becomes 2150; a
                        // negative one in two's complement.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                        // For example, -5 becomes -500, stored as 0xFE0C (65036). unchecked keeps
                        // that reinterpretation from throwing even if overflow checking is turned
                        // on.
                        SetMaskValue(0XFFFF, ushortvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the write to register 14 after the same check.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                    SetMaskValue(0XFFFF, ushortvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text so a rejected edit can be restored.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the night heating temperature; the Return and Leave paths both write register
        /// 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99; -200 and anything above 199.99 are
                    // rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Night temperature uses the same hundredths scaling as the day
                        // value (18 becomes 1800) and goes to register 15. The 0xFFFF mask
                        // replaces the whole register.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                        SetMaskValue(0XFFFF, ushortvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the write to register 15 after the same check.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // A negative night temperature is sent in two's complement, the same as the
                    // day value: -1 gives 0xFF9C.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                    SetMaskValue(0XFFFF, ushortvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text so a rejected edit can be restored.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the setback heating temperature; the Return and Leave paths both write register
        /// 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The setback value uses the same hundredths scaling and goes to
                        // register 16. The 0xFFFF mask replaces all sixteen bits.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                        SetMaskValue(0XFFFF, ushortvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the write to register 16 after the same check.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // 12 becomes 1200 (0x04B0). A negative value wraps to its two's-complement
                    // pattern.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                    SetMaskValue(0XFFFF, ushortvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the box's current text into the lower bound that the correction handlers parse.
        /// Unlike the other Enter handlers, it leaves lastvalue unchanged. It sends nothing to the
        /// device; it only changes what later correction checks accept.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
    }
}
