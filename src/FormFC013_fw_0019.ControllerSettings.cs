/*
 * Validates the controller-setting text boxes on the form and passes each accepted value to
 * SetMaskValue as three arguments: a bit mask, a scaled integer and a number that differs per
 * setting. Enter handlers copy a box's current text into the shared lastvalue field. KeyDown
 * handlers act only on Return and Leave handlers act when focus leaves, and both run the same
 * parse, range check and conversion for a given box. Accepted text is scaled by 1, 10 or 100, is
 * shifted into the high byte where the mask is 0xFF00, is sent while the form's monitor is held,
 * and then becomes the new lastvalue. Rejected or unparsable text shows a modal message box and
 * writes lastvalue back into the box.
 */
#region using

using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Caldelio
{
    public partial class FormFC013_fw_0019 : Form
    {
        #region Variables

        string valueminreltempcorr;
        /// <summary>
        /// Upper bound for the temperature-correction box, parsed like the lower bound; together
        /// they form an inclusive range, so min -2 and max 2 accept both -2 and 2.
        /// </summary>
        string valuemaxreltempcorr;
        /// <summary>
        /// Text to restore when input is rejected; one field is shared by all boxes, so it holds
        /// the text of whichever box was entered or committed most recently.
        /// </summary>
        string lastvalue;

        /// <summary>
        /// Input boxes read by the handlers below; each handler reads its box's Text and may
        /// overwrite it with lastvalue.
        /// </summary>
        private TextBox Tb_Temperature_SetDayHeatingTemp;
        private TextBox Tb_Temperature_SetTempCorrection;
        private TextBox Tb_ControllerSettings_TempSensorCorr;
        private TextBox Tb_ControllerSettings_TemperatureStep;
        private TextBox Tb_ControllerSettings_NumberOfSlave;
        private TextBox Tb_ControllerSettings_SuperLongPushTime;
        private TextBox Tb_ControllerSettings_Iconst;
        private TextBox Tb_ControllerSettings_LongPushTime;
        private TextBox Tb_ControllerSettings_PBand;
        private TextBox Tb_ControllerSettings_TimeSchedStep;
        private TextBox Tb_ControllerSettings_EditReturnTime;

        #endregion

#region TextBox events

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_SuperLongPushTime" - Leave
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            // Any exception from parsing or converting the text lands in the catch below, which
            // shows the same message as the out-of-range branch and restores the previous text.
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {
                    // Holding the form's monitor serializes this write and the lastvalue update
                    // with any other code that locks on the same form instance.
                    Monitor.Enter(this);
                    // Scales tenths to an integer and moves it into the high byte: 2.5 gives 25,
                    // shifted left 8 gives 6400 (0x1900); 25.5 gives 255, which becomes 0xFF00.
                    // Convert.ToInt64 rounds to the nearest integer rather than truncating.
                    ushort value = (ushort)(((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10)) << 8));
                    // Mask 0xFF00 matches the shifted value, so only the high-byte bits are named
                    // as changed for setting 0x2B.
                    SetMaskValue(0xFF00, value, 0x2B);
                    // The committed text becomes the revert point, so a later rejected edit
                    // restores this value and not the older one.
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string popuptext = "Only number (0 -> 25,5)";
                    string popuptitle = "Super long push time";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    // Undoes the rejected edit by putting back the text saved on Enter or by the
                    // last successful commit.
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 25,5)";
                string popuptitle = "Super long push time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_PBand" - Enter
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            // Saves the text present when the box gains focus so a rejected edit can be rolled
            // back to it.
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_PBand" - KeyDown
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return are ignored, so typing does not trigger validation; the
                // value is checked and sent only on Return or when the box is left.
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive range 0 to 6553.5, which is 0 to 65535 once scaled by 10 and so
                    // fits 16 bits.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) && (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Tenths become an integer: 12.3 × 10 evaluates to about
                        // 123.00000000000001, and Convert.ToInt64 rounds that to 123.
                        long value = ((Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10))));
                        // The full 16-bit mask is used because the scaled value can take up to
                        // 65535; the value goes unshifted as a long.
                        SetMaskValue(0xFFFF, value, 0x1A);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string popuptext = "Only number (0 -> 6553,5)";
                        string popuptitle = "P band";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Parse failures land here and show a separate message with its own text.
                string popuptext = "Only number (0 -> 65535)";
                string popuptitle = "P band";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_PBand" - Leave
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check and conversion as the Return path, so leaving the box commits a valid
                // value without pressing Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) && (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                {
                    Monitor.Enter(this);
                    long value = ((Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10))));
                    SetMaskValue(0xFFFF, value, 0x1A);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string popuptext = "Only number (0 -> 6553,5)";
                    string popuptitle = "P band";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 65535)";
                string popuptitle = "P band";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_Iconst" - Enter
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            // Records the starting text for rollback, as the other Enter handlers do.
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_Iconst" - KeyDown
        /// </summary>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 65535 inclusive; fractional input passes the check because it
                    // is parsed as a double first.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) && (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // No scaling: fractions are rounded by Convert.ToInt64, to the nearest
                        // even integer on a tie, so 12.6 gives 13 and 12.5 gives 12.
                        long value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                        // The whole 16-bit value is sent for setting 0x1B with mask 0xFFFF.
                        SetMaskValue(0xFFFF, value, 0x1B);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string popuptext = "Only number (0 -> 65535)";
                        string popuptitle = "I const";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 65535)";
                string popuptitle = "I const";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_Iconst" - Leave
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave path mirrors the Return path of the KeyDown handler above, with the same
                // rounding and mask.
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) && (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    long value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                    SetMaskValue(0xFFFF, value, 0x1B);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string popuptext = "Only number (0 -> 65535)";
                    string popuptitle = "I const";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 65535)";
                string popuptitle = "I const";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TimeSchedStep" - Enter
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            // Saves the text for rollback before the user edits the time schedule step.
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TimeSchedStep" - KeyDown
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive 0 to 255 so the rounded value fits the single byte it is shifted
                    // into.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Unscaled byte placed in the high byte: 15 becomes 0x0F00. Rounding
                        // happens before the shift, so 14.5 becomes 14 (ties go to even), which
                        // gives 0x0E00.
                        ushort value = (ushort)(((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8));
                        // Uses 0x26 with mask 0xFF00; the temperature step handlers below use the
                        // same 0x26 with mask 0xFF and an unshifted value, so the two settings use
                        // different bytes of the same target.
                        SetMaskValue(0xFF00, value, 0x26);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string popuptext = "Only number (0 -> 255)";
                        string popuptitle = "Time sched. step";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 255)";
                string popuptitle = "Time sched. step";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TimeSchedStep" - Leave
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as the KeyDown path; leaving the box sends the value without Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8));
                    SetMaskValue(0xFF00, value, 0x26);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string popuptext = "Only number (0 -> 255)";
                    string popuptitle = "Time sched. step";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 255)";
                string popuptitle = "Time sched. step";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_EditReturnTime" - Enter
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            // Keeps the text for rollback if the edited return time is rejected.
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_EditReturnTime" - KeyDown
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts only values above 0 up to 255. For 100, true XOR false gives
                    // true. For 0 or any negative, true XOR true gives false, so 0 is rejected.
                    // Above 255, false XOR false gives false.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // A fraction that passes the check can still round to 0: 0.3 is above 0
                        // and is accepted, but Convert.ToInt64(0.3) is 0, so 0x0000 is sent. 200
                        // is shifted to 0xC800.
                        ushort value = (ushort)(((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8));
                        // High byte of setting 0x29, matching the left shift by 8.
                        SetMaskValue(0xFF00, value, 0x29);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string popuptext = "Only number (0 -> 255)";
                        string popuptitle = "Edit return time";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 255)";
                string popuptitle = "Edit return time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_EditReturnTime" - Leave
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range as the KeyDown path: above 0 up to 255.
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8));
                    SetMaskValue(0xFF00, value, 0x29);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string popuptext = "Only number (0 -> 255)";
                    string popuptitle = "Edit return time";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 255)";
                string popuptitle = "Edit return time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TemperatureStep" - Enter
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            // Stores the current text so a rejected temperature step can be reverted.
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TemperatureStep" - KeyDown
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive 0 to 2.55, which is 0 to 255 hundredths and so fits one byte.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) && (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths: 0.5 gives 50. Floating point makes 2.55 × 100
                        // equal about 254.99999999999997, and Convert.ToInt64 rounds that to 255
                        // where a plain cast would give 254.
                        ushort value = ((ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100)));
                        // Mask 0xFF with the unshifted value puts this setting in the low byte of
                        // 0x26, beside the time schedule step in the high byte.
                        SetMaskValue(0xFF, value, 0x26);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string popuptext = "Only number (0 -> 2,55)";
                        string popuptitle = "Only number (0 -> 2,55)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 2,55)";
                string popuptitle = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TemperatureStep" - Leave
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same checks as the Return path, applied when focus leaves the box.
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) && (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort value = ((ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100)));
                    SetMaskValue(0xFF, value, 0x26);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string popuptext = "Only number (0 -> 2,55)";
                    string popuptitle = "Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 2,55)";
                string popuptitle = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TempSensorCorr" - Enter
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            // Saves the sensor correction text for rollback.
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TempSensorCorr" - KeyDown
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -200 up to 199.99. For -1.5, true XOR false
                    // gives true. At -200 or below both sides are true and the XOR is false. Above
                    // 199.99 both are false and the XOR is false.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Hundredths as a signed long: -1.5 gives -150 and 199.99 gives 19999, so
                        // negative corrections reach SetMaskValue as negative numbers.
                        long value = ((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100)));
                        // Whole 16-bit mask for setting 0x24.
                        SetMaskValue(0xFFFF, value, 0x24);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string popuptext = "Only number (-199,99 -> +199,99)";
                        string popuptitle = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (-199,99 -> +199,99)";
                string popuptitle = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_TempSensorCorr" - Leave
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave path uses the same signed range and ×100 scaling as the KeyDown path.
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value = ((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100)));
                    SetMaskValue(0xFFFF, value, 0x24);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string popuptext = "Only number (-199,99 -> +199,99)";
                    string popuptitle = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (-199,99 -> +199,99)";
                string popuptitle = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_NumberOfSlave" - Enter
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            // Saves the slave count text before editing so a rejected value can be restored.
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_NumberOfSlave" - KeyDown
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range check parses as a double, so 2.5 passes here even though the
                    // integer parse inside can still fail.
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The finally releases the monitor even when the integer parse throws,
                        // before control reaches the outer catch.
                        try
                        {
                        // Convert.ToInt64 on the string accepts whole numbers only: "3" gives 3,
                        // shifted to 0x0300, while "2.5" throws FormatException and leads to the
                        // popup and rollback.
                        ushort value = (ushort)(((Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text))) << 8);
                        // 28 is written in decimal (0x1C); the high-byte mask matches the shift by
                        // 8.
                        SetMaskValue(0xFF00, value, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string popuptext = "Only number (0 -> 255)";
                        string popuptitle = "Number of slave";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Also reached from a FormatException in the integer parse, after the finally
                // block has released the monitor.
                string popuptext = "Only number (0 -> 255)";
                string popuptitle = "Number of slave";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_ControllerSettings_NumberOfSlave" - Leave
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Same whole-number parse as the KeyDown path: fractional text is rejected by
                    // the exception, not by the range check.
                    ushort value = (ushort)(((Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text))) << 8);
                    SetMaskValue(0xFF00, value, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string popuptext = "Only number (0 -> 255)";
                    string popuptitle = "Number of slave";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number (0 -> 255)";
                string popuptitle = "Number of slave";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_Temperature_SetTempCorrection" - Enter
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // Saves the correction text for rollback before editing.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_Temperature_SetTempCorrection" - KeyDown
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the fixed-range checks, both bounds here are inclusive: with min -2
                    // and max 2, -2 gives true XOR false and is accepted. Below min, true XOR true
                    // gives false; above max, false XOR false gives false. Non-numeric bounds
                    // throw and end in the catch.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        // Hundredths as a signed long: 1.25 gives 125 and -0.5 gives -50.
                        long value = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100));

                        // Sent with the full 16-bit mask for setting 11, written in decimal.
                        SetMaskValue(0xFFFF, value, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the current bound strings, so it always shows
                        // the range that was just checked.
                        string popuptext = "Only number " + "(" + valueminreltempcorr + " " + "->" + valuemaxreltempcorr + ")";
                        string popuptitle = "Value out of range";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures in either the input or the bound strings show the same range
                // message.
                string popuptext = "Only number " + "(" + valueminreltempcorr + " " + "->" + valuemaxreltempcorr + ")";
                string popuptitle = "Value out of range";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_Temperature_SetTempCorrection" - Leave
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same inclusive bound check as the Return path, evaluated when focus leaves.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    long value = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100));

                    SetMaskValue(0xFFFF, value, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string popuptext = "Only number " + "(" + valueminreltempcorr + " " + "->" + valuemaxreltempcorr + ")";
                    string popuptitle = "Value out of range";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(popuptext, popuptitle, button);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string popuptext = "Only number " + "(" + valueminreltempcorr + " " + "->" + valuemaxreltempcorr + ")";
                string popuptitle = "Value out of range";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Event for TextBox "Tb_Temperature_SetDayHeatingTemp" - Enter
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Saves the day heating temperature text before editing.
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Event for TextBox "Tb_Temperature_SetDayHeatingTemp" - KeyDown
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same signed XOR range as the sensor correction: above -200 up to 199.99;
                    // -200 itself is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Hundredths as a signed long: 21.5 gives 2150.
                        long value = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                        // Whole 16-bit mask for setting 14, written in decimal.
                        SetMaskValue(0xFFFF, value, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string popuptext = "Only number (-199,99 -> +199,99)";
                        string popuptitle = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(popuptext, popuptitle, button);
                        // Restores the text saved when the box was entered or last committed.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text is not a number in the current culture's format.
                string popuptext = "Only number (-199,99 -> +199,99)";
                string popuptitle = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(popuptext, popuptitle, button);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

#endregion
    }
}
