/*
 * Validates text typed into the controller-setting and temperature boxes, scales it into a 16-bit
 * register field, and writes it to the module. Pressing Return and leaving the box both run the
 * same check and write. The write goes through SetMaskValue, a read-modify-write that changes only
 * the masked bits, or through SetValue when the whole register takes a signed value. Every box
 * shares one lastvalue field. The box's Enter handler stores the text there, a successful write
 * replaces it, and a rejected or unparseable entry is set back to it. Because the field is shared,
 * the restore is only right for the box that was entered most recently.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class FormUC250 : Form
    {
        /// <summary>
        /// Runs only for the Return key, so typing other keys never triggers validation or traffic
        /// to the module. The text is read again on every conversion, not cached.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // A FormatException from text that is not a number, such as an empty box, lands in the
            // catch below. So does any exception thrown while the register is written.
            try
            {
                // Any other key falls through without doing anything, including leaving lastvalue
                // unchanged.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                    {
                        // The form's lock is held while the register is written and lastvalue is
                        // updated, so other code locking this form cannot interleave with the
                        // write.
                        Monitor.Enter(this);
                        // 25.5 is the largest value whose tenths (255) still fit in one byte.
                        // Shifting left by 8 puts that byte in the high half of the word, so 12.3
                        // becomes 123, then 31488 (0x7B00).
                        var setValue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0)) << 8);
                        // Mask 65280 (0xFF00) covers only the high byte, which matches the shift
                        // above. The low byte of register 43 is not part of this write.
                        SetMaskValue(65280L, setValue, 43);
                        // lastvalue only moves forward after a successful write. A later invalid
                        // entry then snaps back to this accepted text.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        // Releases the lock taken before the write. Enter and Exit have to run on
                        // the same thread, which they do here because both happen in one UI event.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Range failures and parse failures show the same text and both restore
                        // lastvalue, so the user cannot tell which one happened.
                        string text = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        // Puts back the last accepted or entered text, so the box shows what the
                        // module is believed to hold rather than the rejected input.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                var buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus leaving the box runs the same check and write as pressing Return. A value
        /// confirmed with Return and then left is therefore written a second time.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            // Exceptions here are handled the same way as in the Return handler, so leaving the
            // box with bad text restores lastvalue and shows the range message.
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds half to even before the shift. For example, 0.25
                    // becomes 2.5, then 2, and is written as 512 (0x0200) in the high byte.
                    var setValue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0)) << 8);
                    // SetMaskValue reports a transmission error with its own message box and
                    // returns normally, so the next line still runs after such an error.
                    SetMaskValue(65280L, setValue, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Records the text on entry so that rejected input can be put back.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 6553.5 is the upper limit because tenths of it reach 65535, the top of an
                    // unsigned word. Negative entries are rejected here before any conversion.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // 6553.5 is the largest value whose tenths (65535) fit in an unsigned
                        // 16-bit word. Convert.ToUInt16 rounds half to even, so 12.34 becomes
                        // 123.4, which is stored as 123.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0);
                        // Mask 65535 covers the whole word, so register 26 is replaced entirely.
                        SetMaskValue(65535L, ushortvalue, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        // Restores the text stored by the box's Enter handler or by the last
                        // accepted write.
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                var buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return handler. At the limit, 6553.5 times 10 is exactly
                // 65535, so Convert.ToUInt16 cannot overflow for any value that passes this check.
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0);
                    // With the full mask the bits read back from register 26 are all cleared, so
                    // the read only decides whether the write happens at all. A transmission error
                    // on that read skips the write.
                    SetMaskValue(65535L, ushortvalue, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    var buttons = MessageBoxButtons.OK;
                    var dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            // Overwrites the shared lastvalue with this box's text. Entering another box
            // afterwards replaces it again.
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The value is stored unscaled, so the full 0 to 65535 range of the word is
                    // available.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToUInt16 rounds half to even, so 2.5 is stored as 2 and 3.5 as
                        // 4.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(65535L, ushortvalue, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 65535)";
                        string caption = "I const";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // The bounds match the unscaled unsigned word. Fractions are allowed through and
                // are rounded by Convert.ToUInt16 below.
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    // Mask 65535 replaces all of register 27. The rounded value, for example 1000
                    // (0x03E8), is written as it is.
                    SetMaskValue(65535L, ushortvalue, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 65535)";
                    string caption = "I const";
                    var buttons = MessageBoxButtons.OK;
                    var dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            // Keeps the text on entry so that the Return or Leave handler can restore it after a
            // rejected value.
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Whole steps only. The value fills one byte, which is why the upper limit is
                    // 255.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds before the shift, so 3.6 becomes 4, then 1024
                        // (0x0400). At the limit, 255 becomes 65280.
                        var setValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Register 38 is shared: this value goes in the high byte and the
                        // temperature step goes in the low byte (mask 255). Each write touches
                        // only its own byte through the mask.
                        SetMaskValue(65280L, setValue, 38);
                        // Stored only after SetMaskValue returns. An exception from the write
                        // skips this line and goes to the catch instead.
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                var buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return handler. Whole values from 0 to 255 fit the high byte
                // of register 38.
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    var setValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // Only bits 8 to 15 of register 38 change. The low byte still holds the
                    // temperature step read back from the module.
                    SetMaskValue(65280L, setValue, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            // Keeps the text on entry so that the Return or Leave handler can restore it after a
            // rejected value.
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
                    {
                        Monitor.Enter(this);
                        // The whole number goes into the high byte. For example, 10 becomes 2560
                        // (0x0A00).
                        var setValue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                        // Mask 65280 clears only the high byte of register 41 before the OR, so
                        // its low byte keeps the value read back from the module.
                        SetMaskValue(65280L, setValue, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                var buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    var setValue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                    // The read-modify-write keeps the low byte of register 41 unchanged, as in the
                    // Return handler.
                    SetMaskValue(65280L, setValue, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            // Keeps the text on entry so that the Return or Leave handler can restore it after a
            // rejected value.
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limit is 2.55 because hundredths must fit in one byte (255).
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
                    {
                        // The lock is held around the read-modify-write of register 38, which this
                        // box shares with the time schedule step.
                        Monitor.Enter(this);
                        // 2.55 * 100 evaluates to slightly under 255 in double arithmetic.
                        // Convert.ToInt64 rounds to the nearest integer, so the value is stored as
                        // 255 and not truncated to 254.
                        var setValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100.0));
                        // Mask 255 covers the low byte of register 38. The time schedule step
                        // occupies the high byte of the same register.
                        SetMaskValue(255L, setValue, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Temperature step";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return handler. Hundredths from 0 to 255 fit the low byte of
                // register 38.
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    // No shift is applied because the value belongs in the low byte. For example,
                    // 1.25 becomes 125 (0x7D).
                    var setValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100.0));
                    // Mask 255 leaves the high byte of register 38, the time schedule step, as it
                    // was read back.
                    SetMaskValue(255L, setValue, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Temperature step";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            // Keeps the text on entry so that the Return or Leave handler can restore it after a
            // rejected value.
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // The value is signed hundredths in two's complement. For example, -1.5
                        // becomes -150 as a short, which the unchecked cast turns into 65386
                        // (0xFF6A).
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0));
                        // Mask 65535 replaces all of register 36 with the signed bit pattern.
                        SetMaskValue(65535L, ushortvalue, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message shows the range with a comma as the decimal separator.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                var buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // Convert.ToInt16 throws OverflowException when hundredths fall outside -32768
                    // to 32767. The catch then restores lastvalue.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0));
                    // Same full-word write to register 36 as in the Return handler.
                    SetMaskValue(65535L, ushortvalue, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // Keeps the text on entry so that the Return or Leave handler can restore it after a
            // rejected value.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limits are read from valueminreltempcorr and valuemaxreltempcorr on
                    // every check, so they follow any change to those fields. A limit that cannot
                    // be parsed throws and shows the message.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        // The lock covers the scaling, the write and the update of lastvalue.
                        Monitor.Enter(this);
                        // Signed hundredths, so -1.5 is stored as -150. Convert.ToInt16 throws
                        // OverflowException outside -327.68 to 327.67, and the catch then restores
                        // the previous text.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
                        // SetValue is used here, not SetMaskValue, because the signed value
                        // occupies all of register 11.
                        SetValue(shortvalue, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the same fields used in the check, so the
                        // shown range always matches the limits applied.
                        string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        // The caption differs from the other boxes because the bounds here come
                        // from fields rather than constants.
                        string caption = "Value out of range";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is built from the limit fields. When a field is null, the
                // concatenation leaves that part empty.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                var buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // A limit field that does not parse throws FormatException here, so an empty or
                // missing limit rejects every entry through the catch.
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    // For example, 2.25 becomes 225 hundredths, and -0.5 becomes -50.
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
                    // SetValue reads register 11 first and writes only when that read has no
                    // transmission error. Any error is shown in a message box, not thrown.
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    var buttons = MessageBoxButtons.OK;
                    var dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Records the text on entry so that rejected input can be put back.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Signed hundredths in two's complement. For example, 21.5 becomes 2150
                        // (0x0866), and -5 becomes -500, written as 65036 (0xFE0C).
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0));
                        // Mask 65535 replaces all of register 14. SetMaskValue still reads the
                        // register first and skips the write if that read fails.
                        SetMaskValue(65535L, ushortvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // Same conversion as the Return handler. An out-of-range short throws
                    // OverflowException and the catch restores lastvalue.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0));
                    // Full-word write to register 14, with the read beforehand as in the other
                    // handlers.
                    SetMaskValue(65535L, ushortvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    // Restores the text stored when the box was entered or when it was last
                    // written.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Records the text on entry so that rejected input can be put back.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
    }
}
