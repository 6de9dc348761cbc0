/*
 * Validates and encodes the values typed or picked in the form's temperature, output, serial-port
 * and digital-input controls, then hands each one to SetMaskValue as a mask, a value already
 * aligned under that mask, and a numeric index. Text boxes follow a shared pattern: Enter saves
 * the current text in lastvalue, Return in KeyDown or leaving the box parses and range-checks it,
 * and a rejected or unparsable entry shows a message box and puts the saved text back. Combo boxes
 * and check boxes map their state to fixed bit patterns and write only while the static allowwrite
 * flag is true. Temperatures go out as hundredths in a 16-bit two's-complement field, while the
 * manual output levels share one index as its low and high bytes.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUC220 : Form
    {
        /// <summary>
        /// Parses the box on focus loss and, if it is in range, writes it as hundredths under index
        /// 34. Otherwise it shows a message and restores lastvalue. No Enter handler for this box
        /// appears here, so the restored text is whatever lastvalue last held.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                double userInputValue = Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text);

                // The XOR is true only when exactly one side holds, so it accepts values above
                // -200 up to 199.99. For example, 25 gives true^false and is accepted, -250 gives
                // true^true and is rejected, and 250 gives false^false and is rejected.
                if (userInputValue <= 199.99 ^ userInputValue <= -200)
                {
                    // The form's monitor is held while the shared ushortvalue field, the write and
                    // lastvalue are updated, so any code that also locks on the form sees the
                    // three steps together.
                    Monitor.Enter(this);
                    try
                    {
                    // The value is scaled to hundredths and rounded to the nearest Int16, then
                    // reinterpreted as an unsigned 16-bit pattern. For example, 21.5 gives 2150,
                    // and -5.25 gives -525, which becomes 65011 (0xFDEB). The accepted range keeps
                    // the scaled value inside Int16.
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0));
                    // Mask 65535 covers all 16 bits, so the whole field under index 34 takes the
                    // encoded temperature.
                    this.SetMaskValue(65535L, (ulong)this.ushortvalue, 34);
                    // The accepted text becomes the new fallback for later rejected edits.
                    this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // A value outside the range is not written. The box reverts to the last
                    // accepted or entered text.
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // This path handles parse failures such as empty or non-numeric text and reverts
                // the box the same way as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Remembers the text present when focus arrives, so a rejected edit can restore it.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Acts only on Return and ignores every other key. It runs the same check and encoding as
        /// the Leave handler, but writes under index 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double userInputValue = Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text);

                    if (userInputValue <= 199.99 ^ userInputValue <= -200)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0));
                        // Index 35 holds the maximum temperature, while the minimum uses 34. Both
                        // are encoded the same way.
                        this.SetMaskValue(65535L, (ulong)this.ushortvalue, 35);
                        this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key logic on focus loss. Pressing Return and then leaving the box
        /// writes the same value twice.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                double userInputValue = Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text);

                if (userInputValue <= 199.99 ^ userInputValue <= -200)
                {
                    Monitor.Enter(this);
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0));
                    this.SetMaskValue(65535L, (ulong)this.ushortvalue, 35);
                    this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// When allowwrite is true, checking the box sets mask 2 under index 9 and writes a default
        /// level of 100 into the low byte of index 10. Unchecking writes 0 under mask 2 and leaves
        /// the level byte as it was.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            if (FormUC220.allowwrite)
            {
                if (this.Tb_Outputs_ManualOverheat.Checked)
                {
                    // Bit 1 (mask 2) of index 9 is the overheat flag, and the overcool handler
                    // uses bit 2 (mask 4) of the same index.
                    this.SetMaskValue(2L, 2UL, 9);
                    // The box is set to "100" first and then read back, so the written level is
                    // 100 (0x64) and lastvalue becomes "100".
                    this.Tb_Outputs_ManualOverheat_Value.Text = "100";
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverheat_Value.Text));
                    this.SetMaskValue(255L, value, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Only bit 1 is passed in the mask, so the other bits under index 9 are not
                    // part of this write.
                    this.SetMaskValue(2L, 0UL, 9);
                }
            }
        }

        private void Tb_Outputs_ManualOverheat_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Outputs_ManualOverheat_Value.Text;
        }

        /// <summary>
        /// On Return, accepts a level from 0 to 100 and writes it into the low byte of index 10.
        /// Otherwise it shows a message and reverts to lastvalue.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double userInputValue = Convert.ToDouble(this.Tb_Outputs_ManualOverheat_Value.Text);

                    // The same XOR pattern accepts values above -0.1 up to 100. For example, 50 is
                    // accepted, -1 is rejected because both sides are true, and 101 is rejected
                    // because both are false.
                    if (userInputValue <= 100 ^ userInputValue <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer, with midpoints going to
                        // even. So 55.6 becomes 56, 2.5 becomes 2, and -0.05 becomes 0, which fits
                        // the 8-bit mask.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverheat_Value.Text));
                        // Mask 255 is the low byte of index 10. The overcool level occupies the
                        // high byte of the same index.
                        this.SetMaskValue(255L, value, 10);
                        this.lastvalue = this.Tb_Outputs_ManualOverheat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.Tb_Outputs_ManualOverheat_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Outputs_ManualOverheat_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same range check and low-byte write as the Return key when focus leaves the
        /// box.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                double userInputValue = Convert.ToDouble(this.Tb_Outputs_ManualOverheat_Value.Text);

                if (userInputValue <= 100 ^ userInputValue <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverheat_Value.Text));
                    this.SetMaskValue(255L, value, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Outputs_ManualOverheat_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Outputs_ManualOverheat_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Parity uses bits 0-1 (mask 3) of index 4: None is 0, Even is 1 and Odd is 2. Any other
        /// text writes nothing.
        /// </summary>
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormUC220.allowwrite)
            {
                if (this.CbSerialPortSettingsParity.Text == "None")
                {
                    this.SetMaskValue(3L, 0UL, 4);
                }
                if (this.CbSerialPortSettingsParity.Text == "Even")
                {
                    this.SetMaskValue(3L, 1UL, 4);
                }
                if (this.CbSerialPortSettingsParity.Text == "Odd")
                {
                    this.SetMaskValue(3L, 2UL, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits share index 4 with parity but use bit 2 (mask 4): One is 0 and Two is 4. Any
        /// other text writes nothing.
        /// </summary>
        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormUC220.allowwrite)
            {
                if (this.CbSerialPortSettingsStopBits.Text == "One")
                {
                    this.SetMaskValue(4L, 0UL, 4);
                }
                if (this.CbSerialPortSettingsStopBits.Text == "Two")
                {
                    this.SetMaskValue(4L, 4UL, 4);
                }
            }
        }

        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Stops ReadingTimer while the user edits this box. The Leave handler turns it back on
            // at its end, whatever path it takes.
            this.ReadingTimer.Enabled = false;
            // Like the other boxes, entering this one saves the box's text so a rejected edit can
            // be undone.
            this.lastvalue = this.TbOutsideTemp.Text;
        }

        /// <summary>
        /// On Return, validates the box like the other temperature boxes and writes it as
        /// hundredths under index 21.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double userInputValue = Convert.ToDouble(this.TbOutsideTemp.Text);

                    if (userInputValue <= 199.99 ^ userInputValue <= -200)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.TbOutsideTemp.Text) * 100.0));
                        // Index 21 receives the full 16-bit encoded value. For example, -12.34
                        // gives -1234, which is written as 64302.
                        this.SetMaskValue(65535L, (ulong)this.ushortvalue, 21);
                        this.lastvalue = this.TbOutsideTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.TbOutsideTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbOutsideTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes under index 21 like the Return path, then always re-enables
        /// ReadingTimer, after a write, a rejection or a parse failure.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                double userInputValue = Convert.ToDouble(this.TbOutsideTemp.Text);

                if (userInputValue <= 199.99 ^ userInputValue <= -200)
                {
                    Monitor.Enter(this);
                    this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.TbOutsideTemp.Text) * 100.0));
                    this.SetMaskValue(65535L, (ulong)this.ushortvalue, 21);
                    this.lastvalue = this.TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.TbOutsideTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbOutsideTemp.Text = this.lastvalue;
            }
            // Runs after the try/catch, so the timer disabled in the Enter handler is restarted
            // even when the input was rejected.
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// The click does nothing but call writealltoeeprom.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        /// <summary>
        /// This mirrors the overheat check box, but uses bit 2 (mask 4) of index 9 and the high
        /// byte of index 10. Checking writes a default level of 100, and unchecking clears only bit
        /// 2.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (FormUC220.allowwrite)
            {
                if (this.ChbManualOverCool.Checked)
                {
                    this.SetMaskValue(4L, 4UL, 9);
                    this.Tb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // The level is shifted into the upper byte. For example, 100 << 8 is 25600
                    // (0x6400), and 75 would give 19200 (0x4B00). The accepted maximum of 100
                    // keeps the shifted value within 16 bits.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    // Mask 65280 (0xFF00) limits the write to the high byte, so the overheat level
                    // in the low byte is not part of it.
                    this.SetMaskValue(65280L, value, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    this.SetMaskValue(4L, 0UL, 9);
                }
            }
        }

        private void TbManualovercool_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// On Return, accepts a level from 0 to 100, rounds it and writes it into the high byte of
        /// index 10. Otherwise it shows a message and reverts to lastvalue.
        /// </summary>
        private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double userInputValue = Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text);

                    if (userInputValue <= 100 ^ userInputValue <= -0.1)
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                        this.SetMaskValue(65280L, value, 10);
                        this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This is the focus-loss counterpart of the Return handler and uses the same range,
        /// rounding and high-byte write.
        /// </summary>
        private void TbManualovercool_Leave(object sender, EventArgs e)
        {
            try
            {
                double userInputValue = Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text);

                if (userInputValue <= 100 ^ userInputValue <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    this.SetMaskValue(65280L, value, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Digital input 1 regulation is bit 8 (mask 256) of index 25: set for "Regulation enable"
        /// and cleared for "Regulation disable".
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormUC220.allowwrite)
            {
                if (this.CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    this.SetMaskValue(256L, 256UL, 25);
                }
                if (this.CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    this.SetMaskValue(256L, 0UL, 25);
                }
            }
        }

        /// <summary>
        /// Input 1 normal state is bit 10 (mask 1024) of index 25. "Normally open" sets it and
        /// "Normally close" clears it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormUC220.allowwrite)
            {
                if (this.CbInputsNormalStateDI1.Text == "Normally close")
                {
                    this.SetMaskValue(1024L, 0UL, 25);
                }
                if (this.CbInputsNormalStateDI1.Text == "Normally open")
                {
                    this.SetMaskValue(1024L, 1024UL, 25);
                }
            }
        }

        /// <summary>
        /// Input 2 regulation is bit 9 (mask 512) of index 25 and follows the same enable and
        /// disable mapping as input 1.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormUC220.allowwrite)
            {
                if (this.CbInputsDI1regulationDI2.Text == "Regulation enable")
                {
                    this.SetMaskValue(512L, 512UL, 25);
                }
                if (this.CbInputsDI1regulationDI2.Text == "Regulation disable")
                {
                    this.SetMaskValue(512L, 0UL, 25);
                }
            }
        }

        /// <summary>
        /// Input 2 normal state is bit 11 (mask 2048) of index 25. "Normally open" sets it and
        /// "Normally close" clears it.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormUC220.allowwrite)
            {
                if (this.CbInputsNormalStateDI2.Text == "Normally close")
                {
                    this.SetMaskValue(2048L, 0UL, 25);
                }
                if (this.CbInputsNormalStateDI2.Text == "Normally open")
                {
                    this.SetMaskValue(2048L, 2048UL, 25);
                }
            }
        }

        private void Tb_Temperature_SetTempCorrection_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, not from a finalizer, and
        /// then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
