using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC010_fw_0102 : Form
    {
        /// <summary>
        /// Handles a key press in the super long push time box. Valid values run from 0 to 25.5 and
        /// are stored in tenths in the high byte: 2.5 becomes 25, then 25 &lt;&lt; 8 = 6400, and
        /// the maximum 25.5 gives 255 &lt;&lt; 8 = 65280, which still fits in a ushort.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try  
            {
                // Only the Return key commits; every other keystroke leaves the handler without
                // parsing or writing anything.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.500 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 00.000)
                    {
                        // The try/finally that follows releases the form's monitor even if
                        // SetMaskValue throws. The exception then still reaches the outer catch,
                        // which shows the message and reverts the text.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds to the nearest whole tenth, with exact halves
                        // going to the even neighbour. The shift then moves the 0 to 255 result
                        // into bits 8 to 15.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // Mask 65280 covers bits 8 to 15, exactly where the shifted value lies.
                        SetMaskValue(65280, val, 43);
                        // lastvalue is updated only after the write, so a later rejection restores
                        // this accepted text.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Reached for text that parses as a number but falls outside 0 to 25.5.
                        var message = "Only number (0 -> 25,5)";
                        var caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // The dialog is modal, so the box is reverted only after the user closes
                        // it.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;

                    }
                    
                }          
            }
            catch (Exception)
            {
                // Reached for unparsable text and for any exception thrown by the conversions or
                // by SetMaskValue. The user sees the same response as for an out-of-range number.
                var message = "Only number (0 -> 25,5)";
                var caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write as the Return path when the box loses focus. Pressing
        /// Return and then tabbing away therefore sends the same value to SetMaskValue twice.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return handler, with both limits inclusive.
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.500 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 00.000)
                {
                    // Holds the form's monitor across the write and the lastvalue update, so other
                    // code that locks on this form instance cannot run in between.
                    Monitor.Enter(this);
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10) << 8);
                    SetMaskValue(65280, val, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 25,5)";
                    var caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                  
                }                
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 25,5)";
                var caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text when the box gains focus; the KeyDown and Leave handlers put it back when
        /// input is rejected. lastvalue is one field shared by every box here, so it holds the text
        /// of whichever box was entered last.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// P band is accepted from 0 to 6553.5 and sent in tenths across the full 16 bits: 12.3
        /// becomes 123, and 6553.5 becomes 65535.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower bound rejects negative input before any scaling takes place.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 00.000)
                    {
                        Monitor.Enter(this);
                        // Unlike the byte-sized settings, this one has no shift and no ushort
                        // conversion. The long goes straight to SetMaskValue with the full mask
                        // 65535 and number 26.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                        SetMaskValue(65535, val, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 6553,5)";
                        var caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 65535)";
                var caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and mirrors the Return handler, with the same range and encoding.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 00.000)
                {
                    Monitor.Enter(this);
                    // The range check guarantees 0 ≤ tenths ≤ 65535 here, so the value fits the
                    // full-word mask.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                    SetMaskValue(65535, val, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 6553,5)";
                    var caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 65535)";
                var caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The ">= 0" test runs on the unrounded number, so -0.4, which would round to
                    // 0, is still refused.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 00.000)
                    {
                        Monitor.Enter(this);
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Sent over the full word with mask 65535 and number 27.
                        SetMaskValue(65535, val, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 65535)";
                        var caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;

                    }

                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 65535)";
                var caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and applies the same range and rounding as the Return handler.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 00.000)
                {
                    Monitor.Enter(this);
                    // Rounding happens after the range check, so 65534.6 passes and is stored as
                    // 65535.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(65535, val, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 65535)";
                    var caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 65535)";
                var caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time sched. step text on focus for later restoring.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Time sched. step takes a number from 0 to 255 that is placed in the high byte: 10
        /// becomes 10 &lt;&lt; 8 = 2560. It uses number 38 with mask 65280; the temperature step
        /// handlers also use number 38, but with mask 255 for the low byte.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 00.000)
                    {
                        Monitor.Enter(this);
                        // Fractional input within range is rounded before the shift, so 254.6 is
                        // stored as 255 << 8. Any shifted result outside 0 to 65535 makes
                        // Convert.ToUInt16 throw OverflowException, and the catch reports that in
                        // the same way as a bad entry.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        SetMaskValue(65280, val, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 255)";
                        var caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;

                    }

                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss with the same encoding as the Return handler.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 00.000)
                {
                    Monitor.Enter(this);
                    // 255 << 8 = 65280 is the largest value this path produces.
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(65280, val, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 255)";
                    var caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the edit return time text on focus for later restoring.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Edit return time is encoded like the schedule step: the number is rounded to a whole
        /// value and shifted into the high byte under mask 65280, here with number 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 00.000)
                    {
                        Monitor.Enter(this);
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Number 41 with the high-byte mask, matching the shift on the previous
                        // line.
                        SetMaskValue(65280, val, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 255)";
                        var caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;

                    }

                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and repeats the Return handler's check and write.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 00.000)
                {
                    Monitor.Enter(this);
                    // 7 becomes 7 << 8 = 1792 before the masked write.
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(65280, val, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 255)";
                    var caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature step text on focus for later restoring.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Temperature step is accepted from 0 to 2.55 and stored in hundredths in the low byte:
        /// 0.5 becomes 50, and 2.55 rounds to 255.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 00.000)
                    {
                        Monitor.Enter(this);
                        // There is no shift here; the result stays in bits 0 to 7 to match mask
                        // 255.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        // Uses the same number 38 as the schedule step handlers, which write the
                        // high byte with mask 65280.
                        SetMaskValue(255, val, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 2,55)";
                        var caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;

                    }

                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 2,55)";
                var caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss with the same scaling and mask as the Return handler.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 00.000)
                {
                    Monitor.Enter(this);
                    // Multiplying by 100 and rounding maps 1.23 to 123, and an exact
                    // half-hundredth goes to the even neighbour.
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    SetMaskValue(255, val, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 2,55)";
                    var caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 2,55)";
                var caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the sensor correction text on focus for later restoring.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Sensor correction is stored in signed hundredths over the full word: 1.25 becomes 125
        /// and -1.25 becomes -125. The value is passed as a long with mask 65535 and number 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // The long is not converted to ushort first, so a negative result reaches
                        // SetMaskValue unchanged.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        SetMaskValue(65535, val, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (-199,99 -> +199,99)";
                        var caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;

                    }

                }
            }
            catch (Exception)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss with the same check and encoding as the Return handler.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    // For example, -0.07 × 100 rounds to -7 before the masked write.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetMaskValue(65535, val, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                var message = "Only number (-199,99 -> +199,99)";
                var caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the number of slave text on focus for later restoring.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Number of slave is a whole count from 0 to 255, placed in the high byte with mask 65280
        /// and number 28: 3 becomes 3 &lt;&lt; 8 = 768.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.00 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 00.000)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Here the text itself goes through Convert.ToInt64(string), which accepts
                        // integer text only. A fractional entry passes the range check above but
                        // throws FormatException, and the outer catch then reverts the box.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        SetMaskValue(65280, val, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var message = "Only number (0 -> 255)";
                        var caption = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;

                    }

                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss with the same integer parsing and high-byte encoding as the Return
        /// handler.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.00 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 00.000)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Text with a decimal part throws here even though it is within 0 to 255, and
                    // the outer catch handles it.
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(65280, val, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    var message = "Only number (0 -> 255)";
                    var caption = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set temperature correction text on focus for later restoring.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                    {
                        Monitor.Enter(this);
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetMaskValue(65535, val, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the same two fields, so the range it shows
                        // follows their current values.
                        var message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        var caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;

                    }

                }
            }
            catch (Exception)
            {
                // If either bound field cannot be parsed as a number, the exception also lands
                // here.
                var message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                var caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss with the same bounds fields and encoding as the Return handler.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    // Scaling by 100 keeps two decimal places: 1.75 becomes 175.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetMaskValue(65535, val, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    var caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                var message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                var caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only saves the day heating temperature text into lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
