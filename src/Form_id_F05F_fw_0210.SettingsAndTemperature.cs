/*
 * Turns operator edits on the controller-settings and temperature tabs into writes of scaled
 * integer values, by index, through SetValue and SetMaskValue. Each numeric text box follows the
 * same cycle. Its Enter handler saves the current text in the shared field lastvalue. Pressing
 * Enter or leaving the box parses the text with the current culture, checks its range, scales it,
 * and writes it while holding the form's monitor. Out-of-range or unparsable text shows a message
 * box and puts lastvalue back. Several boxes share write indexes, and the fields lastvalue,
 * shortvalue and ushortvalue are shared by every handler.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	public partial class Form_id_F05F_fw_0210 : System.Windows.Forms.Form
	{
        #region Windows events

        /// <summary>
        /// Commits the schedule step only when the key is Enter; other keys pass through untouched,
        /// so typing is not checked character by character.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Accepts 0 to 255 inclusive after parsing with the current culture, so the
                    // decimal separator follows the user's locale; text that does not parse throws
                    // and lands in the catch block.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        // Holds the form's monitor across the scaling, the write and the lastvalue
                        // update, so any other code that locks on this form instance cannot
                        // interleave with this sequence.
                        System.Threading.Monitor.Enter(this);
                        // Rounds to the nearest whole number and shifts it into the high byte. For
                        // example, 12.7 becomes 13, and 13 * 256 = 3328 (0x0D00); the largest
                        // accepted value, 255, gives 65280 (0xFF00), which still fits a ushort.
                        ushort maskvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) * 256);
                        // The mask 0xFF00 covers exactly the high byte the value was shifted into;
                        // index 38 is also written by the temperature step handlers with mask
                        // 0xFF, so the two settings share one word.
                        SetMaskValue(0xFF00, maskvalue, 38);
                        // Saves the accepted text as the value to restore if a later edit in this
                        // box is rejected.
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Puts back the last accepted text, so the box never keeps a value that
                        // was not written.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception inside the try, whether from parsing or from the write itself,
                // ends here with the same range message and a restore of lastvalue.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }    

        /// <summary>
        /// Runs the same check and write as the Enter key path whenever focus leaves the box, so a
        /// value already committed with Enter is sent again when the user moves on.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort maskvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) * 256);
                    SetMaskValue(0xFF00, maskvalue, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }    

        /// <summary>
        /// Saves the text on entry so that a rejected edit can be reverted to what was shown before
        /// editing began.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Commits the edit return time on Enter, using the same high-byte packing as the schedule
        /// step but at index 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The exclusive-or accepts a value only when exactly one comparison holds. 100
                    // gives true ^ false, so it is accepted; 0 or -3 gives true ^ true, so it is
                    // rejected; 300 gives false ^ false, so it is rejected. The accepted range is
                    // therefore above 0 up to 255.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Same packing as the schedule step: 30 becomes 30 * 256 = 7680 (0x1E00),
                        // so the value lands in the high byte selected by the mask below.
                        ushort maskvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) * 256);
                        SetMaskValue(0xFF00, maskvalue, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the edit return time; it uses the same exclusive-or range test, so 0 is
        /// turned away here as well.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort maskvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) * 256);
                    SetMaskValue(0xFF00, maskvalue, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the current temperature step text for reverting a rejected edit.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Commits the temperature step on Enter into the low byte of the same word, index 38, that
        /// the schedule step fills from the high byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Accepts 0 to 2.55; the upper bound is chosen so that the value times 100
                    // fits in one byte.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) && (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The multiply happens before rounding, so hundredths survive. For
                        // example, 1.25 becomes 125 (0x7D), and 2.55, whose double product is
                        // slightly under 255, still rounds to 255.
                        ushort maskvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        // Mask 0xFF limits the write to the low byte, so the schedule step held in
                        // the high byte of index 38 is meant to stay as it is.
                        SetMaskValue(0xFF, maskvalue, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the temperature step, with the same 0 to 2.55 check and low-byte write.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) && (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort maskvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    SetMaskValue(0xFF, maskvalue, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the sensor correction text for reverting a rejected edit.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the temperature sensor correction on Enter as a signed value in hundredths at
        /// index 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The exclusive-or accepts values above -200 up to 199.99. For example,
                    // -199.99 gives true ^ false, so it is accepted, while -200 gives true ^ true,
                    // so it is rejected.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= +199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Converts to hundredths with rounding into the form-level field
                        // shortvalue. For example, -1.5 becomes -150, and the extremes -19999 and
                        // 19999 both fit a 16-bit signed value.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        // Writes the whole signed value through SetValue instead of a masked
                        // write, so no other bits of index 36 are preserved by this call.
                        SetValue(shortvalue, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the sensor correction, with the same range test and signed write to index
        /// 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= +199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetValue(shortvalue, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the outside-sensor correction text for reverting a rejected edit.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
        }

        /// <summary>
        /// Same handling as the sensor correction, but it writes to index 37.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= +199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Rounds hundredths into shortvalue, for example 0.25 becomes 25, and
                        // 199.99 becomes 19999.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
                        SetValue(shortvalue, 37);
                        lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the outside-sensor correction, with the same range test and a write to
        /// index 37.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= +199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
                    SetValue(shortvalue, 37);
                    lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Fires both when this radio button becomes checked and when it becomes unchecked, so each
        /// change of the group's selection reaches one of the two writes below.
        /// </summary>
        private void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(object sender, System.EventArgs e)
        {
            // Writes happen only while allowwrite is true; when it is false, changing the
            // selection updates the UI without touching index 25.
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DIFunction_Window.Checked)
                {
                    // Sets only bit 0x1000 of index 25; the mask and the value are equal, so the
                    // bit is turned on.
                    SetMaskValue(0x1000, 0x1000, 25);
                }
                else
                {
                    // Same mask with value 0 clears bit 0x1000, leaving the other bits outside the
                    // mask to SetMaskValue.
                    SetMaskValue(0x1000, 0, 25);
                }
            }
        }

        /// <summary>
        /// Saves the set-temperature correction text for reverting a rejected edit.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Commits the set-temperature correction on Enter, checked against limits held in the
        /// string fields valueminreltempcorr and valuemaxreltempcorr and not in constants.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Both limits are parsed again on every check; if either string cannot be
                    // parsed, the exception sends control to the catch block as if the input were
                    // bad.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) && (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scales to signed hundredths, for example -2.5 becomes -250, then writes
                        // the whole value to index 11.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetValue(shortvalue, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the current limit strings, so it shows
                        // whatever bounds are in force at the moment.
                        System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the set-temperature correction, with the same limit-driven check and
        /// write to index 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) && (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day setpoint text for reverting a rejected edit.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the day heating setpoint on Enter, using the same exclusive-or range as the
        /// sensor corrections (above -200 up to 199.99).
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= +199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The setpoint is scaled to hundredths as a 16-bit word. For example,
                        // 21.5 becomes 2150 (0x0866).
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                        // Writes all 16 bits through the full 0xFFFF mask. Negative setpoints
                        // reach the word in two's complement because of the unchecked cast; for
                        // example, -5.5 becomes -550, which is stored as 64986 (0xFDDA).
                        SetMaskValue(0xFFFF, ushortvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the day setpoint, with the same range test and full-word write to index
        /// 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= +199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Reuses the shared field ushortvalue; the unchecked cast keeps the bit
                    // pattern of the signed hundredths instead of throwing for negatives.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night setpoint text for reverting a rejected edit.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Night setpoint on Enter: the same scaling and full-mask write as the day setpoint, but
        /// at index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= +199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 17.25 becomes 1725 (0x06BD), and -0.5 becomes -50, stored
                        // as 65486 (0xFFCE).
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the night setpoint, writing to index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= +199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression setpoint text for reverting a rejected edit.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Depression setpoint on Enter: the same range, scaling and full-word write, at index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= +199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                        // Index 16 follows the day (14) and night (15) setpoints, and all three
                        // use the same mask and hundredths scaling.
                        SetMaskValue(0xFFFF, ushortvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the depression setpoint, writing to index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= +199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Unlike the other Enter handlers, this one leaves lastvalue alone and copies the box's
        /// text into the lower bound checked by the set-temperature correction handlers.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // The bound is stored as raw text and parsed only when the correction is checked, so
            // text that does not parse here makes every later correction attempt fall into the
            // catch block.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        #endregion
    }
}
