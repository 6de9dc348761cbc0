/*
 * Validates and commits the controller-settings text boxes on this form. The Enter-focus handlers
 * copy a box's text into the shared lastvalue field. The KeyDown handlers act only on the Enter
 * key, and the Leave handlers run the same check when focus moves away. A value that parses and
 * lies in range is scaled to an integer, shifted into the high byte for byte-wide fields, and
 * passed to SetMaskValue with a mask and a slot number while the form is locked with Monitor.
 * Out-of-range or unparsable text shows a message box and restores lastvalue, which holds
 * whichever box was last focused or committed.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_F012_fw_0113 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only the Enter key commits; any other key passes through without touching the text or
        /// lastvalue. The accepted range is 0 to 25.5 inclusive, stored in tenths. For example,
        /// 12.3 becomes 123, which is shifted to 31488 (0x7B00).
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // The try also covers the commit path, so a parse failure or an exception from
            // SetMaskValue lands in the catch below.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 00)
                    {
                        // The lock on the form instance is held across the mask write and the
                        // lastvalue update, so these two steps happen together for any other code
                        // that locks the form.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer rather than truncating,
                        // which absorbs floating-point error in the times-ten step. The shift by 8
                        // moves the byte into the high half, so 25.5 gives 255 and then 0xFF00.
                        ushort bsLongPushTime = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // The mask 0xFF00 matches the high byte that the shift filled, and 43
                        // selects the slot.
                        SetMaskValue(0xFF00, (long)bsLongPushTime, 43);
                        // Recording the committed text means a later rejection restores this value
                        // rather than an older one.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Rejected input is replaced with the last snapshot so the box never keeps
                        // text that was not written.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for unparsable text, such as an empty box, and also for any exception
                // raised during the commit. The box is then reset in the same way as a range
                // rejection.
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Performs the same check and write as the KeyDown handler without testing a key, so
        /// tabbing or clicking away also commits. After a commit with Enter, leaving the box writes
        /// the same value again.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The bounds are inclusive, 0 to 25.5, matching the KeyDown path.
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 00)
                {
                    Monitor.Enter(this);
                    // Same scaling as the KeyDown path: tenths, rounded, placed in the high byte.
                    ushort bsLongPushTime = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, (long)bsLongPushTime, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the text on focus so that a rejected edit can be undone to what the box showed
        /// before editing began.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }
        /// <summary>
        /// P band is stored in tenths across the full 16 bits. The maximum, 6553.5, becomes 65535,
        /// which exactly fills the 0xFFFF mask written to slot 26.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds are inclusive. A negative value or one above 6553.5 goes to the
                    // message branch, not the catch.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 00)
                    {
                        Monitor.Enter(this);
                        // The value is not shifted. For example, 12.3 times 10 gives
                        // 123.00000000000001 in double arithmetic, and Convert.ToInt64 rounds it
                        // to 123.
                        long bsPBand = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                        SetMaskValue(0xFFFF, bsPBand, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the snapshot taken on focus or at the last commit.
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the P band commit: it applies the same range, scaling, mask and slot as
        /// the KeyDown handler.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 00)
                {
                    Monitor.Enter(this);
                    // Tenths, rounded to the nearest integer, written unshifted under the 0xFFFF
                    // mask.
                    long bsPBand = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                    SetMaskValue(0xFFFF, bsPBand, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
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
                if (e.KeyCode == Keys.Enter)
                {
                    // Fractional text passes this check as long as it stays at or below 65535.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 00)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds halves to the even neighbour, so 10.5 becomes 10
                        // and 11.5 becomes 12.
                        long bsIconst = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, bsIconst, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 00)
                {
                    Monitor.Enter(this);
                    long bsIconst = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, bsIconst, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the time schedule step text on focus.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }
        /// <summary>
        /// The time schedule step is a whole byte, 0 to 255, stored in the high byte of slot 38.
        /// The temperature step below writes the low byte of the same slot with mask 0x00FF, so
        /// each field leaves the other's half to its own mask.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 00)
                    {
                        Monitor.Enter(this);
                        // For example, 200 becomes 200 shifted left by 8, which is 51200 (0xC800).
                        // A fractional entry such as 12.6 is rounded to 13 before the shift.
                        ushort bsTimeSchedStep = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        SetMaskValue(0xFF00, (long)bsTimeSchedStep, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the time schedule step commit, writing the high byte of slot 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 00)
                {
                    Monitor.Enter(this);
                    // Same rounding and high-byte placement as the KeyDown path.
                    ushort bsTimeSchedStep = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, (long)bsTimeSchedStep, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the edit return time text on focus.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }
        /// <summary>
        /// The edit return time is a byte placed in the high half of slot 41 under mask 0xFF00.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The exclusive-or is true only when exactly one comparison holds. A value at
                    // or below 0 satisfies both comparisons, so this passes for values above 0 up
                    // to 255. Traced: 100 gives true ^ false, which commits. 0 and -5 give true ^
                    // true, which is rejected. 300 gives false ^ false, which is rejected.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 00)
                    {
                        Monitor.Enter(this);
                        // For example, 30 is shifted to 7680 (0x1E00) before the mask write.
                        ushort bsEditReturnTime = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(0xFF00, (long)bsEditReturnTime, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the edit return time commit, using the same exclusive-or range test.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts values above 0 and up to 255, by the same exclusive-or trace as the
                // KeyDown handler.
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 00)
                {
                    Monitor.Enter(this);
                    ushort bsEditReturnTime = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, (long)bsEditReturnTime, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the temperature step text on focus.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }
        /// <summary>
        /// The temperature step is stored in hundredths, 0 to 2.55, in the low byte of slot 38.
        /// This is the slot whose high byte holds the time schedule step.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 00)
                    {
                        Monitor.Enter(this);
                        // No shift is applied because the value belongs in the low byte. For
                        // example, 2.55 times 100 gives 254.99999999999997, and Convert.ToInt64
                        // rounds it to 255, so the maximum still fills the byte.
                        ushort bsTemperatureStep = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        // The mask 0x00FF confines this write to the low byte of slot 38.
                        SetMaskValue(0x00FF, (long)bsTemperatureStep, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the temperature step commit, with the same hundredths scaling and
        /// low-byte mask.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 00)
                {
                    Monitor.Enter(this);
                    // Hundredths, rounded to the nearest integer. For example, 0.29 times 100
                    // gives 28.999999999999996, which rounds to 29.
                    ushort bsTemperatureStep = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    SetMaskValue(0x00FF, (long)bsTemperatureStep, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the temperature sensor correction text on focus.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }
        /// <summary>
        /// The sensor correction is signed and stored in hundredths under mask 0xFFFF in slot 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The exclusive-or passes when exactly one comparison holds, which gives a
                    // range above -200 up to 199.99. Traced: -199.99 gives true ^ false, which
                    // commits. -200 gives true ^ true, which is rejected. 250 gives false ^ false,
                    // which is rejected.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= +199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Negative input stays negative here. For example, -1.5 becomes -150, and
                        // that long is passed to SetMaskValue together with the 16-bit mask.
                        long bsTempSensorCorr = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        SetMaskValue(0xFFFF, bsTempSensorCorr, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the sensor correction commit, with the same exclusive-or range,
        /// scaling, mask and slot.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= +199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Signed hundredths, rounded. For example, 12.345 gives 1234.5 and rounds
                    // half-to-even to 1234.
                    long bsTempSensorCorr = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetMaskValue(0xFFFF, bsTempSensorCorr, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the number-of-slave text on focus.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }
        /// <summary>
        /// The slave count is a whole byte, 0 to 255, written to the high byte of slot 28 under
        /// mask 0xFF00.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This check parses the text as a double, so fractional text such as 12.5
                    // passes it.
                    if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 00)
                    {
                        Monitor.Enter(this);
                        // The finally block releases the lock even when the integer parse or the
                        // mask write throws. The exception then continues to the outer catch,
                        // which shows the message and restores the box.
                        try
                        {
                        // Convert.ToInt64 on the string accepts only integer text, so 12.5 throws
                        // a FormatException here instead of being rounded. A valid entry such as 5
                        // becomes 0x0500.
                        ushort bsNumberOfSlave = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        SetMaskValue(0xFF00, (long)bsNumberOfSlave, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the slave-count commit, with the same double range check, integer-only
        /// parse and guarded lock.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Integer-only parse followed by the high-byte shift, the same as the KeyDown
                    // path.
                    ushort bsNumberOfSlave = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xFF00, (long)bsNumberOfSlave, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the set-temperature correction text on focus.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        /// <summary>
        /// The correction limits come from valuemaxreltempcorr and valueminreltempcorr, converted
        /// on every check, so the range follows whatever those fields hold. If either field fails
        /// to convert, the catch shows the message and restores the box.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // With min no greater than max, this is true for min up to max, both
                    // inclusive. Traced with min -5 and max 5: 3 gives true ^ false, which
                    // commits. -5 gives true ^ false, which commits. -6 gives true ^ true, which
                    // is rejected. 6 gives false ^ false, which is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                    {
                        Monitor.Enter(this);
                        // Stored in signed hundredths under mask 0xFFFF in slot 11. For example,
                        // -2.5 becomes -250.
                        long bsSetTempCorrection = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, bsSetTempCorrection, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the same limit fields, so it shows the current
                        // limits.
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave version of the set-temperature correction commit, with the same field-based
        /// limits, scaling, mask and slot.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same exclusive-or range test against the limit fields as the KeyDown handler.
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    long bsSetTempCorrection = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, bsSetTempCorrection, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the day heating temperature text on focus so that a later rejection can
        /// restore it.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
