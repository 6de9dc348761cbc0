/*
 * Edits controller settings from text boxes on this form. The Enter handlers save a box's text
 * into the shared lastvalue field. The KeyDown handlers act only on Return, and the Leave handlers
 * act when focus leaves; both parse the text as a double, check it against a range, scale it to an
 * integer and pass it to SetMaskValue with a bit mask and a register number. Several settings
 * share one 16-bit register, one in the low byte and one in the high byte, so the mask picks the
 * half that a write touches. A parse failure or an out-of-range value shows a message box and puts
 * lastvalue back into the box. Each write runs while the form instance is locked with Monitor, and
 * lastvalue is updated only after SetMaskValue returns.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Threading;
using ESG.Graphs.Implementation;

namespace Caldelio
{
	/// <summary>
	/// Zhrnutí pro FormFCR013_fw_0104.
	/// </summary>
	public partial class FormFCR013_fw_0104: System.Windows.Forms.Form
	{
        /// <summary>
        /// Acts only when Return is pressed. Any other key passes through without parsing the text
        /// or writing anything.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse errors and any exception thrown by SetMaskValue all land in the one catch
            // below, which reports every failure as a range error and restores the saved text.
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // The text is parsed with the current culture, so the decimal separator must
                    // match it. The range messages show a comma. Text that does not parse throws,
                    // and the catch below shows the same message.
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        // The lock is taken on the form object itself, so another thread that
                        // locks this form waits until Exit is called. The same thread can enter
                        // again because Monitor is reentrant.
                        Monitor.Enter(this);
                        // The time is stored in tenths in the low byte of register 43. For
                        // example, 12.3 becomes 123, which is 0x7B. Convert.ToInt64 rounds to the
                        // nearest integer instead of truncating.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        // Mask 0x00FF writes only the low byte, so the super long push time in the
                        // high byte of the same register is left as it was.
                        this.SetMaskValue(0x00FF, value, 43);

                        // The value is remembered only after a successful write, so a later
                        // invalid entry returns to this value.
                        lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
                        // Exit must run on the thread that called Enter, and it must pair with
                        // that Enter.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // MessageBox.Show is modal, so the text box is reset only after the user
                        // closes the dialog.
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // The text box goes back to the value it held on entry or after the last
                        // accepted write.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // Because lastvalue is shared, the text put back is whatever the most recent Enter
                // handler or successful write stored.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box runs the same check and write as pressing Return, so a value is applied
        /// even if the user tabs away.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            // Runs on every loss of focus, even when the text has not changed, so tabbing through
            // the box writes the current value again.
            try
            {
                // The & operator evaluates both comparisons, so the text is parsed twice. If
                // either parse fails, control goes straight to the catch.
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // Uses the same tenths scaling as the Return path. For example, 0 gives 0 and
                    // 25.5 gives 255, so every accepted value fits the low byte.
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                    this.SetMaskValue(0x00FF, value, 43);

                    lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // Restores the last accepted text after any failure, including one thrown during
                // the write itself.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Every box saves its starting text into the single shared lastvalue field when it gains
        /// focus, so only one box's previous value is held at a time.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Mirrors the long push time handler, but it targets the high byte of the same register 43
        /// rather than the low byte.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        // Uses the same lock on the form instance as the other writes, so the two
                        // halves of register 43 are not written at the same time by threads that
                        // take this lock.
                        Monitor.Enter(this);
                        // The time is stored in tenths and shifted into the high byte of register
                        // 43. For example, 2.5 becomes 25, which is 0x19, and after the shift it
                        // becomes 0x1900 (6400). The upper limit of 25.5 gives 255, which is the
                        // largest value a byte can hold.
                        ushort value = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10)) << 8);
                        // Mask 0xFF00 keeps the long push time in the low byte unchanged.
                        this.SetMaskValue(0xFF00, value, 43);
                        // The raw entry is stored, not the scaled register value, so a later
                        // restore shows the text exactly as it was typed.
                        lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box repeats the high-byte write. The largest value, 25.5, becomes 255 and
        /// shifts to 0xFF00 (65280), which still fits the ushort cast.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds halves to the even integer. For example, 12.25 × 10
                    // is 122.5, which becomes 122 (0x7A), and after the shift the result is
                    // 0x7A00.
                    ushort value = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10)) << 8);
                    this.SetMaskValue(0xFF00, value, 43);
                    lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// P band fills the whole register, so the value is kept as a long and written with mask
        /// 0xFFFF and no shift.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limit of 6553.5 is the largest value that fits in a 16-bit register
                    // after scaling by ten: 6553.5 × 10 = 65535.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The band is stored in tenths across the whole of register 26. For
                        // example, 150.5 becomes 1505.
                        long value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10));
                        // Register 26 holds only this setting, so the full mask is used and no
                        // other field is preserved.
                        this.SetMaskValue(0xFFFF, value, 26);
                        lastvalue = this.Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Also catches parse failures of the text, such as letters or a decimal separator
                // that does not match the current culture.
                string message = "Only number (0 -> 6553,5)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the P band box repeats the same full-register write as pressing Return.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // 6553.5 × 10 is exactly 65535, the top of the range. Halves round to even, so
                    // 0.25 × 10 = 2.5 gives 2 rather than 3.
                    long value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10));
                    this.SetMaskValue(0xFFFF, value, 26);
                    lastvalue = this.Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 6553,5)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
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
                    // The constant is written without scaling, so the range is the full unsigned
                    // 16-bit span. A fractional entry is rounded, for example 12.6 becomes 13.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds halves to even, so 12.5 gives 12 while 13.5 gives
                        // 14.
                        long value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                        // Mask 0xFFFF replaces all of register 27.
                        this.SetMaskValue(0xFFFF, value, 27);
                        lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // An entry of 65535.4 passes the range check and rounds down to 65535. An entry of
                // 65535.6 fails the check, so the rounded value never goes above 16 bits.
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    long value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                    // The whole of register 27 is written, just as on the Return path.
                    this.SetMaskValue(0xFFFF, value, 27);
                    lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Time sched. step shares register 38 with the temperature step. This handler writes the
        /// high byte, and the temperature step handlers write the low byte.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // An entry of 254.6 passes the check and rounds to 255, which gives 0xFF00. An
                    // entry of 255.4 is rejected before any rounding happens.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The step is an unscaled whole number placed in the high byte of register
                        // 38. For example, 10 becomes 0x0A00.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Register 38 also holds the temperature step in its low byte, so only the
                        // high byte is masked here.
                        this.SetMaskValue(0xFF00, value, 38);

                        lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box repeats the high-byte write to register 38, using the same range check.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // The shift is done on the long before the cast to ushort, so 255 << 8 gives
                    // 65280 and no bits are lost.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue(0xFF00, value, 38);

                    lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Edit return time writes only the high byte of register 41, and the value is not scaled.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 255 and not at most 0, so
                    // accepted values are above 0 and up to 255. Zero, negative values and
                    // anything over 255 go to the else branch.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The edit return time is an unscaled byte placed in the high byte of
                        // register 41. For example, 30 becomes 0x1E00.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Mask 0xFF00 limits the write to the high byte of register 41.
                        this.SetMaskValue(0xFF00, value, 41);

                        lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same XOR test as the Return path. For example, 0.4 passes because it is
                // above 0, and then rounds to 0 before the shift.
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // An accepted 30 becomes 0x1E00, and 255 becomes 0xFF00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue(0xFF00, value, 41);

                    lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// The temperature step uses hundredths, unlike the tenths used for the push times and the
        /// P band.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limit of 2.55 is set so that the value scaled by one hundred still fits
                    // in a byte: 2.55 × 100 = 255.
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The step is stored in hundredths in the low byte of register 38. For
                        // example, 0.5 becomes 50, which is 0x32.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        // Mask 0x00FF keeps the time schedule step in the high byte of register 38
                        // unchanged.
                        this.SetMaskValue(0x00FF, value, 38);

                        // The text is saved only after the low byte of register 38 has been
                        // written.
                        lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box repeats the low-byte write to register 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // 0.29 × 100 is not exactly 29 in floating point. Convert.ToInt64 rounds to
                    // the nearest integer, so the result is still 29 (0x1D) and not 28.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    // Mask 0x00FF leaves the time schedule step in the high byte unchanged.
                    this.SetMaskValue(0x00FF, value, 38);

                    lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// The sensor correction is signed and stored in hundredths in register 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -200 and up to 199.99. For -200 both tests are
                    // true, so the XOR is false. For 250 both tests are false, so the XOR is false
                    // again.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The correction is stored in hundredths and may be negative. For example,
                        // -1.5 becomes -150 and 199.99 becomes 19999. SetMaskValue receives it as
                        // a long.
                        long value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100));
                        // The signed result is written across all of register 36.
                        this.SetMaskValue(0xFFFF, value, 36);

                        lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same XOR range as the Return path. For example, -150.5 passes, and
                // multiplying by 100 gives -15050.
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // The value stays a signed long, with no cast to ushort, so negative
                    // corrections reach SetMaskValue with their sign.
                    long value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100));
                    this.SetMaskValue(0xFFFF, value, 36);

                    lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range check parses the text as a double, but the conversion below parses
                    // it as an integer.
                    if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Here the write sits in try/finally, so Monitor.Exit runs even when the
                        // integer parse or SetMaskValue throws, and it runs before the outer catch
                        // shows the message.
                        try
                        {
                        // Integer parsing of the text means an entry such as "3.5" passes the
                        // range check but throws here, and the catch then shows the range message.
                        // The count goes into the high byte of register 28, so 4 becomes 0x0400.
                        ushort value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // Mask 0xFF00 leaves the low byte of register 28 unchanged.
                        this.SetMaskValue(0xFF00, value, 28);
                        lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        // Running Exit in finally releases the lock on both the success path and
                        // the failure path.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box runs the same double range check, followed by the integer parse and the
        /// high-byte write to register 28.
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
                    // Text such as "7.0" passes the double range check but fails the integer
                    // parse, because that parse accepts only whole-number text. The failure leads
                    // to the range message.
                    ushort value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    this.SetMaskValue(0xFF00, value, 28);
                    lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    // The lock is released before control reaches the outer catch.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Only Return triggers the check. The correction is scaled by 100, like the sensor
        /// correction, but it is written to register 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limits come from valueminreltempcorr and valuemaxreltempcorr rather than
                    // constants. The XOR accepts min ≤ value ≤ max: a value at or under the
                    // maximum is accepted only if it is not under the minimum.
                    if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                    {
                        // The lock is held only around the scaling and the write, not around the
                        // range check.
                        Monitor.Enter(this);
                        // The correction is stored in hundredths and may be negative. For example,
                        // -0.75 becomes -75.
                        long value = (Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100));
                        // The scaled value is written across all of register 11.
                        this.SetMaskValue(0xFFFF, value, 11);

                        // The text is saved after the write, so a later rejected entry returns to
                        // this value.
                        lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the current limits, so it follows whatever
                        // range those fields hold when the error is shown.
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // The limits are converted inside the try, so a limit that cannot be converted to
                // a double also lands here. In that case the message shows the limit fields as
                // they stand.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // Puts back the saved text, so the box shows the last accepted or entered value
                // after any failure.
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
    }
}
