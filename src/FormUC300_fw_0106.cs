/*
 * Handles edits on the temperature and controller pages of the form: when a text box gains focus
 * its text is saved in a shared field, and on Return or when focus leaves, the text is parsed,
 * range-checked, scaled to an integer and written to a numbered value through SetValue or
 * SetMaskValue. An entry that is out of range or not a number shows a message box and puts the
 * saved text back. The single lastvalue field is shared by all boxes, so it holds the text of
 * whichever box was entered last. Each text write and the matching lastvalue update happen while
 * the form instance is locked. A radio button sets or clears one bit of value 25 when allowwrite
 * is true.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{

    public partial class FormUC300_fw_0106 : Form
    {

        #region Actions on the Page Temperature

        /// <summary>
        /// Saves the box's current text in the shared lastvalue field, which the KeyDown and Leave
        /// handlers put back when a new entry is rejected. Every box uses this same field, so this
        /// box's Enter must run before those handlers restore anything.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Only the Return key triggers a write; other keys pass through unchanged. On Return the
        /// text is parsed, range-checked, scaled and written to value 14. Leaving the box
        /// afterwards writes the same value a second time through the Leave handler.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= (-200))
                    {
                        // Holds the form's lock while the shared ushortvalue field is filled and
                        // written and lastvalue is updated. This orders these steps against any
                        // other code that locks the same form instance.
                        Monitor.Enter(this);
                        // Scaled to hundredths of a degree before writing, for example 21.5
                        // becomes 2150. Convert.ToInt16 rounds to the nearest integer; negative
                        // values are stored in two's complement.
                        this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                        // The mask 0xFFFF covers all 16 bits, so the scaled reading replaces the
                        // whole word of value 14. For -5.25 the word sent is the unchecked ushort
                        // of -525, which is 65011.
                        this.SetMaskValue((long)(0xFFFF), this.ushortvalue, 14); //Day Heating Temperature(14)
                        // lastvalue changes only after the write call returns, so a later rejected
                        // entry falls back to the text that was last sent.
                        this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // A rejected number leaves the device value untouched; only the box text
                        // is reset to lastvalue.
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box and repeats the KeyDown check and write without waiting
        /// for Return. An edit that is tabbed or clicked away from is still sent, and an unchanged
        /// box is sent again.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    // Uses the same hundredths scaling as the Return path. 199.99 gives 19999, the
                    // largest accepted value, which stays inside the signed 16-bit range before
                    // the unchecked cast to ushort.
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                    this.SetMaskValue((long)(0xFFFF), this.ushortvalue, 14); //Day Heating Temperature(14)
                    this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Overwrites lastvalue with this box's text, replacing whatever the previously focused box
        /// left there.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Follows the same steps as the day-temperature KeyDown handler but writes value 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts numbers above -200 up to 199.99, using the same exclusive-or as the
                    // day box. For example, 18.5 passes and is written as 1850.
                    if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= (-200))
                    {
                        Monitor.Enter(this);
                        // The unchecked cast keeps the two's complement bit pattern of negatives:
                        // -0.01 scales to -1, which becomes 65535.
                        this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                        this.SetMaskValue((long)(0xFFFF), this.ushortvalue, 15); //Night Heating Temperature (15)
                        this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                    // Uses the full-word mask, as for values 14 and 16, so the whole of value 15
                    // is replaced.
                    this.SetMaskValue((long)(0xFFFF), this.ushortvalue, 15); //Night Heating Temperature (15)
                    this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text so the KeyDown or Leave handler can restore it when an entry is rejected.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Follows the same flow as the other heating boxes but targets value 16; nothing is
        /// written for keys other than Return.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= (-200))
                    {
                        Monitor.Enter(this);
                        // For example, 12 becomes 1200 and, with the 0xFFFF mask below, fills the
                        // whole word of value 16.
                        this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                        this.SetMaskValue((long)(0xFFFF), this.ushortvalue, 16); //Depression Heating Temperature (16)
                        this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart for value 16; it sends the box text even when nothing changed
        /// since Enter.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                    this.SetMaskValue((long)(0xFFFF), this.ushortvalue, 16); //Depression Heating Temperature (16)
                    this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Unlike the other Enter handlers, this fills valueminreltempcorr, the lower bound that
        /// the SetTempCorrection handlers parse on every check. The text is captured when focus
        /// enters this box, so a number typed here afterwards does not move the bound until the box
        /// is entered again.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Saves the correction text so it can be restored on rejection.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// The range for value 11 is not fixed. It is parsed from the string fields
        /// valueminreltempcorr and valuemaxreltempcorr on each check, and a bound that is not a
        /// number throws and shows the same message as bad input.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The single & evaluates both comparisons, and the entry passes only when it
                    // lies between the two bounds inclusive. With bounds -5 and 5, an entry of 5
                    // passes and 5.01 fails.
                    if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) & Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(this.valueminreltempcorr))
                    {
                        Monitor.Enter(this);
                        // Unlike the heating temperatures, the scaled number stays signed in
                        // shortvalue and goes through SetValue without a mask: 2.5 becomes 250 and
                        // -1.25 becomes -125. If a bound lets through a number beyond ±327.67,
                        // Convert.ToInt16 throws an OverflowException, which the catch below
                        // reports.
                        this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100);
                        this.SetValue(this.shortvalue, 11); //Set Temp Correction (11)
                        this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message quotes the bound strings exactly as stored, so the range
                        // shown is the one that was tested.
                        MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the entry or a bound cannot be parsed, when the scaled value falls
                // outside -32768 to 32767, or when SetValue throws. In each case the box is reset
                // to lastvalue.
                MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart for value 11, checking against the same two bound fields.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) & Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(this.valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    // Uses the same signed hundredths conversion as the Return path before writing
                    // to value 11.
                    this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100);
                    this.SetValue(this.shortvalue, 11); //Set Temp Correction (11)
                    this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        #endregion

        #region Actions on the Page Controller

        /// <summary>
        /// Saves the sensor-correction text for restore on rejection.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Writes a signed correction to value 36 through SetValue. Here the range is fixed in the
        /// code rather than read from fields.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Uses the same exclusive-or range as the heating boxes, above -200 up to
                    // 199.99. For example, -3 passes because only the left side is true.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= (-200))
                    {
                        Monitor.Enter(this);
                        // -3 gives -300, held as a signed short. No unsigned reinterpretation is
                        // needed because SetValue takes shortvalue directly.
                        this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        this.SetValue(this.shortvalue, 36); //Temp Sensor Corr (36)
                        this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart that writes value 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    this.SetValue(this.shortvalue, 36); //Temp Sensor Corr (36)
                    this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the outside-sensor-correction text for restore on rejection.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
        }

        /// <summary>
        /// Same flow as the sensor correction, but it targets value 37 and uses its own message
        /// caption.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= (-200))
                    {
                        Monitor.Enter(this);
                        this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
                        // For example, 1.25 is sent as 125.
                        this.SetValue(this.shortvalue, 37); //Out Temp Sensor Corr (37)
                        this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart that writes value 37.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
                    this.SetValue(this.shortvalue, 37); //Out Temp Sensor Corr (37)
                    this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Value 38 is shared with the temperature step: this box fills its high byte, and the
        /// TemperatureStep box fills its low byte.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 through 255 inclusive, the range of one byte. Fractions inside
                    // that range, such as 12.7, also pass.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds the double to a whole number, rounding halves to
                        // even, and the shift moves it into the high byte. So 10 becomes 2560
                        // (0x0A00), 255 becomes 65280 (0xFF00), 12.5 becomes 12 before shifting
                        // and 12.7 becomes 13.
                        ushort stepvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // The mask 0xFF00 matches the shifted value, so only the high byte of
                        // value 38 is targeted. The TemperatureStep handlers use 0xFF on the same
                        // index.
                        this.SetMaskValue((long)(0xFF00), stepvalue, 38); //Time Sched Step (38)
                        this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart with the same byte range and high-byte placement.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // 254.6 rounds to 255 and still fits in the high byte; 255.4 never reaches
                    // this line because it fails the check.
                    ushort stepvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue((long)(0xFF00), stepvalue, 38); //Time Sched Step (38)
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the return-time text for restore on rejection.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Sends a whole number in the high byte of value 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The exclusive-or is true only for numbers above 0 up to 255. Zero and
                    // negatives make both sides true and are rejected, and anything above 255
                    // makes both sides false.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // 30 becomes 7680 (0x1E00). 0.3 passes the check but rounds to 0, so it is
                        // written as 0.
                        ushort returnvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // The mask 0xFF00 targets only the high byte of value 41, matching the
                        // shifted value.
                        this.SetMaskValue((long)(0xFF00), returnvalue, 41); //Edit Return Time  (41)
                        this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart for value 41, using the same exclusive-or range and shift.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort returnvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue((long)(0xFF00), returnvalue, 41); //Edit Return Time  (41)
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature-step text for restore on rejection.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Writes the step in hundredths into the low byte of value 38, next to the time-schedule
        /// step in its high byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 2.55 inclusive, because 2.55 in hundredths is 255, the largest
                    // byte value.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds the scaled double, so even if 2.55 * 100 comes
                        // out slightly below 255 in floating point, the result is 255. 0.5 becomes
                        // 50. No shift is applied, so the number stays in the low byte.
                        ushort stepvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        // The mask 0xFF pairs with the 0xFF00 used by the time-schedule step on
                        // index 38, so each box targets its own byte.
                        this.SetMaskValue((long)(0xFF), stepvalue, 38); //Temperature Step (38)
                        this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart for the low byte of value 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // For example, 0.125 scales to 12.5, which rounds to even and gives 12.
                    ushort stepvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    this.SetMaskValue((long)(0xFF), stepvalue, 38); //Temperature Step (38)
                    this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// CheckedChanged fires both when this radio button becomes checked and when it loses the
        /// check. The bit worth 4096 (0x1000, bit 12) of value 25 is set in the first case and
        /// cleared in the second.
        /// </summary>
        private void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is written while allowwrite is false. Unlike the text-box handlers, this
            // write is not made while holding the form's lock.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_DIFunction_Window.Checked == true)
                {
                    // Mask and value are both 4096, so only bit 12 is targeted, and it is set to
                    // 1.
                    this.SetMaskValue((long)(4096), (4096), 25); //DI Function (25) 
                }
                else
                {
                    // Uses the same one-bit mask with value 0, which clears bit 12 of value 25.
                    this.SetMaskValue((long)(4096), (0), 25); //DI Function (25)
                }
            }
        }

        #endregion
    }
}
