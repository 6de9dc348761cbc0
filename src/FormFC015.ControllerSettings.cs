/*
 * Validates the numeric text boxes of the controller and temperature settings and turns each
 * accepted entry into a scaled integer for SetMaskValue. Every box runs the same cycle. Its Enter
 * handler copies the current text into the shared lastvalue field. Pressing Return (KeyDown) or
 * moving focus away (Leave) parses the text, checks its range, scales and rounds it, then passes
 * it with a bit mask and a fixed third argument to SetMaskValue while holding this form's monitor.
 * A number out of range or text that fails to parse shows an OK message box and puts lastvalue
 * back into the box, and because lastvalue is a single field it always holds the text of the box
 * entered or accepted most recently.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC015 : Form
    {
        // Leave event
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            // Parses with the current culture, unlike the boxes further down that replace a comma
            // with a dot and parse invariantly, so which decimal separator works here depends on
            // the machine's regional settings.
            try
            {
                // Accepts 0 through 25.5 inclusive; 25.5 is 255 tenths, the largest count one byte
                // holds. Bad text throws in the first parse, so the non-short-circuit & never
                // evaluates a second failing parse.
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {
                    // Holds this form's monitor across the write and the lastvalue update, so any
                    // other code that locks on this instance is serialized with the two steps.
                    Monitor.Enter(this);

                    // Scales to tenths, rounds to the nearest integer and shifts into the high
                    // byte: 2.5 gives 25, then 25 << 8 = 6400 (0x1900); 25.5 gives 255 << 8 =
                    // 65280 (0xFF00), which still fits the UInt16.
                    UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    // The 0xFF00 mask covers exactly the bits the shifted value can occupy, with
                    // 43 as the third argument.
                    SetMaskValue(0xFF00, value, 43);

                    // Stored only after SetMaskValue returns, so a later rejection in this box
                    // puts back the last accepted text rather than the rejected one.
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    // Reached for text that parsed but lies outside 0 to 25.5. MessageBox.Show
                    // blocks until OK is pressed, and only then is the box reset.
                    string message = "Only number (0 -> 25,5)";
                    string title = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                // Catches parse failures such as empty text or letters, and any exception thrown
                // by the conversion or by SetMaskValue, and answers them with the same message and
                // restore as an out-of-range number.
                string message = "Only number (0 -> 25,5)";
                string title = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            // Captures the text before the user edits it, so the KeyDown and Leave handlers can
            // put it back on rejection.
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only the Return key triggers validation and writing; every other key falls
                // through with no effect.
                if (e.KeyCode == Keys.Return)
                {
                    // Commas become dots and parsing is invariant, so "12,5" and "12.5" both read
                    // as twelve and a half on any regional setting. The limit 6553.5 is 65535
                    // tenths, the full 16-bit span.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                    {
                        Monitor.Enter(this);

                        // Tenths, rounded: 12.5 gives 125 and 6553.5 gives 65535. The value stays
                        // an Int64 and goes with the full 0xFFFF mask, so it fills both bytes,
                        // with 26 as the third argument.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10);
                        SetMaskValue(0xFFFF, value, 26);

                        // Updated while the lock is still held, together with the write above.
                        lastvalue = Tb_ControllerSettings_PBand.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string title = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                // Any parse failure from the Return path, or an exception from the write, ends
                // here and restores lastvalue.
                string message = "Only number (0 -> 65535)";
                string title = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check, scaling and write as the Return path, so pressing Return and then
                // leaving the box sends the same value a second time.
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                {
                    Monitor.Enter(this);

                    // 6553,5 typed with a comma still becomes 65535 here because of the Replace
                    // before the invariant parse.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10);
                    SetMaskValue(0xFFFF, value, 26);

                    lastvalue = Tb_ControllerSettings_PBand.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string title = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                // Covers text that fails to parse when focus leaves the box, including an empty
                // box.
                string message = "Only number (0 -> 65535)";
                string title = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            // Keeps the pre-edit text for the integral-constant box's KeyDown and Leave handlers.
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Whole units from 0 to 65535, parsed with the current culture. A fractional
                    // entry inside the range is accepted and rounded later.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        Monitor.Enter(this);

                        // No scaling; Convert.ToInt64 rounds to the nearest integer with halfway
                        // cases going to the even one, so 100.6 gives 101 and 100.5 gives 100.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Full 16-bit mask with 27 as the third argument, so the rounded value
                        // fills both bytes.
                        SetMaskValue(0xFFFF, value, 27);

                        lastvalue = Tb_ControllerSettings_Iconst.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string title = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 65535)";
                string title = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // Identical to the Return path above, run when focus leaves, so either event alone
                // is enough to send the value.
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);

                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, value, 27);

                    lastvalue = Tb_ControllerSettings_Iconst.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 65535)";
                string title = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            // Saves the text before editing so it can be restored on rejection.
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 0 to 255, parsed with the current culture; the value is only rounded, not
                    // scaled.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);

                        // Rounded and moved to the high byte: 7 gives 7 << 8 = 1792 (0x0700); 255
                        // gives 0xFF00.
                        UInt16 value = Convert.ToUInt16(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                        // The third argument 38 is shared with the temperature-step box, which
                        // passes the complementary mask 255 (0x00FF) on an unshifted value, so
                        // this box supplies the high byte and that box the low byte for the same
                        // 38.
                        SetMaskValue(0xFF00, value, 38);

                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as the Return path: 0 through 255 before rounding.
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);

                    UInt16 value = Convert.ToUInt16(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                    // Same high-byte mask and third argument 38 as the Return path.
                    SetMaskValue(0xFF00, value, 38);

                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            // Captures the text before editing for restoring on rejection.
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The exclusive-or is true only when the first test holds and the second does
                    // not, which means numbers above 0 and up to 255. For 0 or a negative both
                    // sides are true and for 256 both are false, so all of these are rejected.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        Monitor.Enter(this);

                        // Rounded and shifted into the high byte: 30 gives 30 << 8 = 7680
                        // (0x1E00).
                        UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // High-byte mask with 41 as the third argument.
                        SetMaskValue(0xFF00, value, 41);

                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same exclusive-or test as the Return path: 0 is rejected and 0.4 is accepted,
                // then rounds to 0 in the conversion below.
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    Monitor.Enter(this);

                    // 0.4 passes the check above, rounds to 0 here and is sent as 0x0000.
                    UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, value, 41);

                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            // Stores the pre-edit text for this box's rejection path.
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 0 to 2.55 hundredths-based range; a comma or a dot both work because of the
                    // invariant parse after Replace.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 2.55) & (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                    {
                        Monitor.Enter(this);

                        // Scaled by 100, rounded and not shifted: "1,25" gives 125 (0x007D).
                        // Rounding rather than truncating keeps a product that floating point
                        // leaves just below a whole number from losing one.
                        UInt16 value = Convert.ToUInt16(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture)) * 100));
                        // Mask 255 places this value in the low byte, the half not covered by the
                        // time-schedule-step box's 0xFF00 under the same third argument 38.
                        SetMaskValue(255, value, 38);

                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Here the message and the title are the same string.
                        string message = "Only number (0 -> 2,55)";
                        string title = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as the Return path; 2.56 or above, or a negative number, goes to the
                // message branch.
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 2.55) & (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                {
                    Monitor.Enter(this);

                    UInt16 value = Convert.ToUInt16(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture)) * 100));
                    // Same low-byte mask and third argument 38 as the Return path.
                    SetMaskValue(255, value, 38);

                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string title = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            // Keeps the text before editing for restoring on rejection.
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts numbers above -200 and up to 199.99. For -200 and below the second
                    // test is true along with the first, so the exclusive-or is false; above
                    // 199.99 both are false. For example -200 is rejected and -199.995 is
                    // accepted.
                    if (((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= -200)))
                    {
                        Monitor.Enter(this);

                        // Signed hundredths: "-12,34" gives -1234 and 199.99 gives 19999. The
                        // Int64 can be negative and is passed with the full 0xFFFF mask and 36.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture)) * 100);
                        SetMaskValue(0xFFFF, value, 36);

                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same exclusive-or range check as the Return path, so the lower bound -200 itself
                // is rejected.
                if (((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= -200)))
                {
                    Monitor.Enter(this);

                    // Negative results go to SetMaskValue as a negative Int64, not as an unsigned
                    // 16-bit pattern.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture)) * 100);
                    SetMaskValue(0xFFFF, value, 36);

                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            // Stores the pre-edit text for the NumberOfSlave handlers below.
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range check parses as a double, so fractional text can pass it; the
                    // conversion below reparses the raw text.
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        // The lock is released in the finally, so an exception from the conversion
                        // or the write does not leave the monitor held.
                        Monitor.Enter(this);
                        try
                        {

                        // Converts the original string, not the checked double: "12" passes and
                        // gives 12 << 8 = 3072 (0x0C00), while "12.0" or "12,5" pass the range
                        // check, throw FormatException here, pass through the finally and end in
                        // the outer catch.
                        UInt16 value = Convert.ToUInt16(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // High-byte mask with 28 as the third argument.
                        SetMaskValue(0xFF00, value, 28);

                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        // Runs whether or not the conversion or the write threw.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same double-based range check as the Return path; the integer parse inside the
                // lock decides whether the text is accepted.
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {

                    // Only an integer string gets past this parse. Anything else goes to the catch,
                    // after the finally below has released the lock.
                    UInt16 value = Convert.ToUInt16(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    // Same high-byte mask and third argument 28 as the Return path: 255 gives
                    // 0xFF00.
                    SetMaskValue(0xFF00, value, 28);

                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    // Releases the monitor before control reaches the outer catch.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // Stores the pre-edit text for this box's handlers.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The bounds come from valueminreltempcorr and valuemaxreltempcorr and are
                    // converted on each check, so if either fails to convert, the catch takes
                    // over. When min is not above max, the exclusive-or accepts min through max
                    // inclusive: below min both sides are true, above max both are false.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        Monitor.Enter(this);

                        // Parsed with the current culture and scaled to hundredths: -1.5 gives
                        // -150 and 2.25 gives 225.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        // Full 16-bit mask with 11 as the third argument; a negative value is
                        // passed as a negative Int64.
                        SetMaskValue(0xFFFF, value, 11);

                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Built from the same two bounds the check used, so the limits shown
                        // always match the ones the check applied.
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string title = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                // The catch also builds its text from the bounds, so a parse failure gives the
                // same dialog as an out-of-range number.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bound check as the Return path, run when focus leaves the box.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);

                    // Same scaling as the Return path: hundredths, rounded to the nearest integer.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, value, 11);

                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string title = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Like the other Enter handlers, keeps the text from before editing in lastvalue.
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
