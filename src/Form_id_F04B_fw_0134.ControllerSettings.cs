/*
 * Takes edits from the controller-settings and temperature-correction text boxes, checks each
 * typed number against its range, scales it to an integer and writes it to a numbered device
 * register. Every box follows the same flow: its Enter handler saves the current text in the
 * shared lastvalue field. The KeyDown handler (Return only) and the Leave handler then parse the
 * text, check the range and take a lock on the form. They convert the value, call SetMaskValue for
 * a masked 16-bit write or SetValue for a signed write, and record the accepted text as lastvalue.
 * Out-of-range or unparsable text shows a modal message box and puts lastvalue back into the box.
 * Several settings share one register and write only their own byte through a mask, so the other
 * setting's byte stays as it is.
 */
using Caldelio;
using System;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F04B_fw_0134 : Form
    {
        private void Tb_ControllerSettings_TbLongPushTime_Leave(object sender, EventArgs e)
        {
            // The try covers parsing, the range check and the register write. Any exception from
            // them, including one raised inside SetMaskValue, leads to the same message and
            // rollback as out-of-range input.
            try
            {
                // The non-short-circuit & evaluates both comparisons, so the text is parsed twice.
                // Both bounds are inclusive: 0 and 25.5 pass, while 25.6 and -0.1 fail.
                if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0.0)
                {
                    // Locking on the form instance serialises the conversion, the register write
                    // and the update of the shared lastvalue with any other code that locks the
                    // same object.
                    Monitor.Enter((object)this);
                    // Tenths are stored as an integer. For example, 2.5 becomes 25.
                    // Convert.ToInt64 rounds to the nearest integer and sends halves to the even
                    // neighbour. The range check keeps the result at 255 or below, so it fits the
                    // low byte.
                    ushort maskValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10.0);
                    // Mask 255 limits the write to the low byte of register 43. The high byte of
                    // the same register holds the super long push time and must keep its value.
                    SetMaskValue(255L, maskValue, 43);
                    // The accepted text becomes the value to restore if a later entry is rejected.
                    lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                    // The lock is released here, on the success path. The message-box branches
                    // never take it, because they are reached before Monitor.Enter is called.
                    Monitor.Exit((object)this);
                }
                else
                {
                    // MessageBox.Show is modal, so the text is restored only after the user
                    // dismisses the prompt.
                    string text = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    // Rejected entries put back the text saved on Enter or by the last successful
                    // write, so the box never shows a value the device did not receive.
                    Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Reached when the text does not parse (for example an empty box or letters) or
                // when a later step throws. The user gets the same prompt and rollback as for a
                // value outside the range.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // Assigning Text raises TextChanged, not Leave, so restoring the old value does
                // not start another check of this box.
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text on focus so that a rejected edit can be rolled back to it.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // Each box has its own Enter handler, but all of them write the same lastvalue field.
            // This works because WinForms raises Leave on the box losing focus before Enter on the
            // box gaining it, so a Leave check still sees the text saved for its own box.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation. Every other key passes through untouched, and
        /// the Leave handler covers focus changes.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press passes through this try. For keys other than Return, nothing inside
            // can throw, so only Return can reach the catch.
            try
            {
                // Nothing here moves focus. When the user later leaves the box, the Leave handler
                // checks the same text and writes the same value again.
                if (e.KeyCode == Keys.Return)
                {
                    // Negative text such as -0.1 fails the lower bound. The value that gets
                    // shifted is therefore never negative, and no sign bits reach the ushort cast.
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                    {
                        // The lock is taken only after the range check passes, so a rejected value
                        // never enters it.
                        Monitor.Enter((object)this);
                        // Tenths shifted into the high byte. For example, 2.5 gives 25, and 25 <<
                        // 8 = 6400 (0x1900). The range check caps the value at 255 before the
                        // shift, so the result stays within 16 bits.
                        ushort maskValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                        // Mask 65280 (0xFF00) writes only the high byte of register 43 and leaves
                        // the long push time in the low byte.
                        SetMaskValue(65280L, maskValue, 43);
                        // Stored after the write, so a later rejected entry brings back the text
                        // that was last sent to the register.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        // The rejected text is discarded, and focus stays in the box on this
                        // Return path, so the user can type again at once.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only Return can lead here, when the text does not parse or a later step throws.
                // The caption names the super long push time so the prompt can be told apart from
                // the long push time, which shows the same range text.
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path without testing a key, so a value left
        /// by Tab or a mouse click is also sent. For example, 1.2 becomes 12, is shifted to 3072
        /// (0x0C00) and is written to register 43 under mask 0xFF00.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                {
                    Monitor.Enter((object)this);
                    ushort maskValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                    SetMaskValue(65280L, maskValue, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    // This runs while focus is moving elsewhere, so the restored text is what the
                    // box shows after the user has moved on.
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the P band text as the rollback value, replacing whatever the previously focused
        /// box left in lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        /// <summary>
        /// Handles Return in the P band box. The value covers 0 to 6553.5 in tenths and goes to
        /// register 26 through the shared ushortvalue field rather than a local variable.
        /// </summary>
        private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Digits after the first decimal are rounded, not cut off. 12.34 becomes 123.4
                    // and is written as 123, while 12.36 becomes 123.6 and is written as 124.
                    if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0.0)
                    {
                        Monitor.Enter((object)this);
                        // The P band uses the whole 16-bit register in tenths. For example, 12.3
                        // becomes 123, and the ceiling 6553.5 becomes 65535, the ushort maximum.
                        // Convert.ToUInt16 rounds to the nearest integer and throws
                        // OverflowException above 65535, which the catch handles.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10.0);
                        // Mask 65535 replaces all 16 bits of register 26.
                        SetMaskValue(65535L, ushortvalue, 26);
                        // The text is stored as typed, so 12.36 stays in the box even though 124
                        // tenths were sent.
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for unparsable text or a failing conversion or write. The box is
                // restored the same way as for an out-of-range value.
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check, scaling and full-register write as the Return path, so the value is sent
        /// whichever way the edit ends.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0.0)
                {
                    Monitor.Enter((object)this);
                    // Same tenths scaling as on Enter, so 6553.5 maps to 65535.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10.0);
                    SetMaskValue(65535L, ushortvalue, 26);
                    lastvalue = Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    // On this focus-loss path the restored text remains in the box while focus
                    // goes to the next control.
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Pband.Text = lastvalue;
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
                    // Fractional entries pass the check and are rounded with halves going to the
                    // even neighbour. For example, 100.5 is written as 100 and 101.5 as 102.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                    {
                        Monitor.Enter((object)this);
                        // The range check stops Convert.ToUInt16 from overflowing: -0.4 fails the
                        // lower bound, and 65535.0 is the largest value that gets through and
                        // converts exactly.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Register 27 is written as a full 16-bit word.
                        SetMaskValue(65535L, ushortvalue, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        // The rollback uses lastvalue, which the Enter handler set for this box or
                        // the last successful write updated.
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                {
                    Monitor.Enter((object)this);
                    // The rounding is the same as on the Return path, so both routes send the same
                    // integer for the same text.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(65535L, ushortvalue, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time schedule step text as the rollback value.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Handles Return in the time schedule step box. Whole units from 0 to 255 go into the high
        /// byte of register 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Fractional entries up to 255 pass. 254.5 rounds to the even neighbour 254
                    // and 254.6 rounds to 255, and the result is then shifted.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                    {
                        // Both halves of register 38 are written by handlers that take this same
                        // lock: this one and the temperature step handlers.
                        Monitor.Enter((object)this);
                        // Whole units go into the high byte. For example, 5 becomes 5 << 8 = 1280.
                        // A fractional entry is rounded first.
                        ushort maskValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // The high byte of register 38 holds the schedule step. The low byte of
                        // that register belongs to the temperature step and is preserved by the
                        // 0xFF00 mask.
                        SetMaskValue(65280L, maskValue, 38);
                        // lastvalue keeps the text as typed, so 4.6 stays in the box even though 5
                        // was sent.
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the time schedule step Return handler, writing the same byte of
        /// register 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                {
                    Monitor.Enter((object)this);
                    // An entry below 0.5, such as 0.4, rounds to 0 and writes 0 into the high
                    // byte.
                    ushort maskValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(65280L, maskValue, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the edit return time text as the rollback value.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Handles Return in the edit return time box. It accepts 0.01 to 255 and writes whole
        /// units into the high byte of register 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower bound is 0.01, not 0, so an entry of exactly 0 or any negative
                    // value is rejected with the message box.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01)
                    {
                        Monitor.Enter((object)this);
                        // Whole units shifted into the high byte of register 41. For example, 30
                        // becomes 7680. An entry such as 0.3 passes the lower bound, but
                        // Convert.ToInt64 rounds it to 0 before the shift.
                        ushort maskValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Only the high byte of register 41 is replaced.
                        SetMaskValue(65280L, maskValue, 41);
                        // Stored as typed, so an entry such as 0.3 stays visible even though it
                        // rounded to 0 before the shift.
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the edit return time Return handler, with the same bounds and the
        /// same target byte.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01)
                {
                    Monitor.Enter((object)this);
                    // The largest accepted value, 255, gives 65280 (0xFF00) and fills every bit
                    // the mask lets through.
                    ushort maskValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(65280L, maskValue, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    // Restores the saved text after an entry below 0.01 or above 255.
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature step text as the rollback value.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempStep.Text;
        }

        /// <summary>
        /// Handles Return in the temperature step box. Values from 0 to 2.55 are stored as
        /// hundredths in the low byte of register 38, whose high byte the time schedule step
        /// handlers write.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The two-decimal ceiling matches one byte of hundredths. 2.56 would need 256,
                    // which does not fit a byte, so the check rejects it.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
                    {
                        Monitor.Enter((object)this);
                        // Hundredths are stored in one byte. For example, 0.5 becomes 50, and the
                        // ceiling 2.55 becomes 255.
                        ushort maskValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0);
                        // Writes the low byte of register 38 and leaves the schedule step in the
                        // high byte untouched.
                        SetMaskValue(255L, maskValue, 38);
                        // Stored only after the masked write, keeping the rollback value in step
                        // with what register 38 last received for this byte.
                        lastvalue = Tb_ControllerSettings_TempStep.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TempStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the temperature step Return handler, with the same range, scaling
        /// and mask.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
                {
                    Monitor.Enter((object)this);
                    // Convert.ToInt64 rounds instead of truncating, which matters for hundredths.
                    // 0.29 * 100 comes out slightly below 29 in double arithmetic and still
                    // becomes 29.
                    ushort maskValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0);
                    SetMaskValue(255L, maskValue, 38);
                    lastvalue = Tb_ControllerSettings_TempStep.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Temperature step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TempStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature sensor correction text as the rollback value.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
        }

        /// <summary>
        /// Handles Return in the temperature sensor correction box. A signed value in hundredths
        /// goes to register 36 through SetValue, with no byte mask.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The ^ of the two comparisons accepts only -200 < x <= 199.99. For 50 the
                    // first test is true and the second false, so it passes. For -250 both are
                    // true, so it fails. For 250 both are false, so it fails. Exactly -200 is
                    // rejected because both comparisons hold.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
                    {
                        // The lock covers the assignment to the shortvalue field, which the
                        // setpoint correction handlers also use.
                        Monitor.Enter((object)this);
                        // Signed hundredths. For example, -1.25 becomes -125. Convert.ToInt16
                        // throws OverflowException outside -32768..32767, and the catch reports
                        // that as invalid input.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
                        // SetValue takes the signed value for register 36 with no mask.
                        SetValue(shortvalue, 36);
                        // The accepted text becomes the rollback value for later rejected entries
                        // in this box.
                        lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the sensor correction Return handler, with the same XOR range and
        /// signed write.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
                {
                    Monitor.Enter((object)this);
                    // For example, -199.99 passes the check and becomes -19999, after rounding of
                    // the double product.
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
                    SetValue(shortvalue, 36);
                    lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the change over period text as the rollback value.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        /// <summary>
        /// Handles Return in the change over period box. Whole units from 1 to 255 go into the high
        /// byte of register 42.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower bound is 1, so 0 and 0.5 are rejected. 1.4 passes, rounds to 1 and
                    // gives 256 after the shift.
                    if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1.0)
                    {
                        Monitor.Enter((object)this);
                        // Whole units go into the high byte of register 42. For example, 10
                        // becomes 2560.
                        ushort maskValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                        // Mask 0xFF00 keeps the low byte of register 42 unchanged.
                        SetMaskValue(65280L, maskValue, 42);
                        // The text is kept as typed, so 1.4 stays in the box while 1 was sent.
                        lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (1 -> 255)";
                        string caption = "Change over period";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the change over period Return handler, with the same range and the
        /// same byte of register 42.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1.0)
                {
                    Monitor.Enter((object)this);
                    // 255 gives 65280, which fills the high byte. The check keeps the shifted
                    // value below 65536, so the ushort cast drops no bits.
                    ushort maskValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    SetMaskValue(65280L, maskValue, 42);
                    lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (1 -> 255)";
                    string caption = "Change over period";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the setpoint correction text as the rollback value.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Handles Return in the setpoint correction box. The limits come from the
        /// valueminreltempcorr and valuemaxreltempcorr fields rather than constants, so the
        /// accepted range is whatever those fields hold when Return is pressed.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limits are held as strings and converted on every check. If they do not
                    // parse as numbers, the exception reaches the catch and the entry is rejected
                    // like bad input.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        // The lock covers the shared shortvalue field and the signed write to
                        // register 11.
                        Monitor.Enter((object)this);
                        // Signed hundredths. For example, 0.75 becomes 75, and -2 becomes -200.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
                        // Register 11 receives the signed setpoint correction as a whole value.
                        SetValue(shortvalue, 11);
                        // Stored only after SetValue is called, so the rollback value matches what
                        // register 11 last received from this box.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        // The message is built from the same limit strings used in the check, so
                        // the shown range always matches the one enforced.
                        string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        // Unlike the other boxes, whose captions name the setting, this caption
                        // states the failure.
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is built from the same limit fields, so the range shown is the one
                // that was applied, or the raw limit text if a limit failed to parse.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the setpoint correction Return handler, reading the limit fields
        /// afresh on each call.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range check as on Enter, so a value typed and then left by tabbing away is
                // held to the same limits.
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                {
                    // The lock is taken only after both limits have parsed and the entry lies
                    // between them.
                    Monitor.Enter((object)this);
                    // Same hundredths scaling as the Enter path, so both routes write the same
                    // register value.
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    // Restores the saved text after an entry outside the current limits.
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Reached for unparsable entry text, unparsable limit text, or a failing
                // conversion or write. The box is restored the same way as for an out-of-range
                // value.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
    }
}
