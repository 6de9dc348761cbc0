/*
 * Validates numbers typed into the form's fan, cooling, change-over, humidity-correction and
 * backlight fields and writes them into register entries through SetMaskValue. Enter handlers keep
 * the field's text in the shared lastvalue field. Pressing Return or leaving the field then parses
 * the text as a double, checks its range, scales it, and passes a mask, the scaled value and a
 * zero-based index (register number minus one). Byte settings are shifted into the upper 8 bits
 * with mask 0xFF00, and the humidity correction is stored as hundredths with mask 0xFFFF. Rejected
 * or unparsable text shows a message box and puts lastvalue back into the field. The per-field
 * handlers hold a Monitor lock on the form while writing; SetValueFromControl does not.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0105 : Form
    {
        /// <summary>
        /// Disposes the designer's component container when present, and only on an explicit
        /// dispose, not during finalization, then lets the base Form finish its teardown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            // Low intensity goes to register 145 as a high byte in the range 0 to 100. For
            // example, 40 is written as 40 << 8 = 10240 (0x2800).
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on Return, so ordinary typing passes through untouched.
            if (e.KeyCode == Keys.Return)
            {
                // Afterglow uses the full byte, 0 to 255. The largest value, 255 << 8 = 65280,
                // still fits the ushort in SetValueFromControl.
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            // Repeats the write when focus moves away, so a value typed without pressing Return is
            // still sent.
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
        }

        private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // XOR accepts only when exactly one comparison holds. For 50 it is true ^ false,
                // so the value is accepted. For -5 it is true ^ true, and for 150 it is false ^
                // false, so both are rejected. The accepted range is therefore above -0.1 up to
                // 100.
                if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
                {
                    // The finally block releases the lock even if the conversion or the write
                    // throws.
                    Monitor.Enter(this);
                    try
                    {
                    // Convert.ToInt64 rounds to the nearest whole number, with ties to even, and
                    // the shift then moves it into the upper byte. For example, 75.6 becomes 76,
                    // and 76 << 8 = 19456 (0x4C00). An accepted -0.05 rounds to 0, so the checked
                    // cast cannot go negative.
                    ushort value = checked((ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8));
                    // The 0xFF00 mask matches the shifted byte, and 30 - 1 selects index 29.
                    SetMaskValue(65280L, (long)((ulong)value), 30 - 1);
                    // Updated only after a successful write, so a later rejected entry reverts to
                    // this accepted text.
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    // Restores whatever text was last saved by an Enter handler or by an accepted
                    // write.
                    Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            // Saves the current text so a rejected entry can be reverted to it.
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is 1 to 255 inclusive. Zero is rejected here, unlike the fan and
                    // cooling fields.
                    if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255.0 && Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1.0)
                    {
                        Monitor.Enter(this);
                        // Writes to index 42. The largest result is 255 << 8 = 65280, so accepted
                        // input cannot overflow the checked cast. Halves round to even, so 2.5
                        // becomes 2.
                        ushort value = checked((ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8));
                        SetMaskValue(65280L, (long)((ulong)value), 43 - 1);
                        lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (1 -> 255)";
                        string caption = "Change over period";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same validation and write as the Return path, run when focus moves away.
                if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255.0 && Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1.0)
                {
                    Monitor.Enter(this);
                    ushort value = checked((ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8));
                    SetMaskValue(65280L, (long)((ulong)value), 43 - 1);
                    lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (1 -> 255)";
                    string caption = "Change over period";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same XOR range test as the cooling field, accepting values above -0.1
                // up to 100.
                if (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort value = checked((ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8));
                    // Writes the high byte of index 9, the same entry whose bit 0 the checkbox
                    // handler sets.
                    SetMaskValue(65280L, (long)((ulong)value), 10 - 1);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            // Saves the text so a rejected entry can be restored.
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }

        private void Chb_Outputs_ManualFan_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, checkbox changes write nothing to the register.
            if (this.allowwrite)
            {
                if (Chb_Outputs_ManualOverFan.Checked)
                {
                    // Sets bit 0 of index 9 through mask 1. The same entry holds the high-byte
                    // value written just below.
                    SetMaskValue(1L, 1L, 10 - 1);
                    // Turning the checkbox on forces the value to 100, which is written as 100 <<
                    // 8 = 25600 (0x6400).
                    Cb_Outputs_ManualOverFan_Value.Text = "100";
                    Monitor.Enter(this);
                    ushort value = checked((ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8));
                    SetMaskValue(65280L, (long)((ulong)value), 10 - 1);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Clears only bit 0 and leaves the previously written high byte in place.
                    SetMaskValue(1L, 0L, 10 - 1);
                }
            }
        }

        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same test and write as the Leave handler, triggered only by Return.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        ushort value = checked((ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8));
                        SetMaskValue(65280L, (long)((ulong)value), 10 - 1);
                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        private void TbRHCorr_Enter(object sender, EventArgs e)
        {
            // Saves the text so an out-of-range or unparsable entry can be restored.
            lastvalue = TbRHCorr.Text;
        }

        private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The bounds of ±327.67 multiplied by 100 give ±32767, which fits a signed
                    // 16-bit value.
                    if (Convert.ToDouble(TbRHCorr.Text) <= 327.67 && Convert.ToDouble(TbRHCorr.Text) >= -327.67)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Stores the value as hundredths. For example, 12.34 becomes 1234 and
                        // -327.67 becomes -32767. Math.Round removes any floating-point residue
                        // from the multiplication.
                        long value = checked((long)Math.Round(Convert.ToDouble(TbRHCorr.Text) * 100.0));
                        // Mask 0xFFFF covers the whole entry at index 141. Negative results are
                        // passed as a signed long.
                        SetMaskValue(65535L, value, 142 - 1);
                        lastvalue = TbRHCorr.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (-327.67 ->327.67)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        TbRHCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }

        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range test and scaling as the Return path, run when focus moves away.
                if (Convert.ToDouble(TbRHCorr.Text) <= 327.67 && Convert.ToDouble(TbRHCorr.Text) >= -327.67)
                {
                    Monitor.Enter(this);
                    long value = checked((long)Math.Round(Convert.ToDouble(TbRHCorr.Text) * 100.0));
                    SetMaskValue(65535L, value, 142 - 1);
                    lastvalue = TbRHCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-327.67 ->327.67)";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    TbRHCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Shared validator for single-entry fields. It parses the control's text, checks min to
        /// max inclusive, and writes to index reg - 1. With MSB the value is shifted into the high
        /// byte under mask 0xFF00. With LSB it goes in unshifted under mask 0x00FF. Any other pos
        /// string writes all 16 bits. The intermediate result is kept in the ushortvalue field.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                // Both bounds are inclusive and compared as doubles. For example, 0.4 passes a min
                // of 0 and then rounds to 0, while -0.3 fails.
                bool flag = Convert.ToDouble(control.Text) >= min && Convert.ToDouble(control.Text) <= max;
                // Inside checked, an out-of-range ushort cast throws OverflowException, which the
                // catch below reports like bad text. For MSB, an accepted value of 256 would
                // overflow, because 256 << 8 = 65536.
                checked
                {
                    if (flag)
                    {
                        if (pos == "MSB")
                        {
                            this.ushortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(control.Text)) << 8);
                            SetMaskValue(65280L, (long)((ulong)this.ushortvalue), (int)(reg - 1));
                        }
                        else
                        {
                            if (pos == "LSB")
                            {
                                // The whole number is written unshifted into the low byte under
                                // mask 255.
                                this.ushortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(control.Text));
                                SetMaskValue(255L, (long)((ulong)this.ushortvalue), (int)(reg - 1));
                            }
                            else
                            {
                                // Any pos other than MSB or LSB writes the full 16 bits under mask
                                // 65535.
                                this.ushortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(control.Text));
                                SetMaskValue(65535L, (long)((ulong)this.ushortvalue), (int)(reg - 1));
                            }
                        }
                        // Records the accepted text so later rejections revert to it.
                        lastvalue = control.Text;
                    }
                    else
                    {
                        // The message and caption both show the bounds, for example "Only number
                        // (0 -> 255)".
                        string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                        string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        control.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Covers unparsable text and overflowing casts with the same message, then
                // restores lastvalue.
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }
        }
    }
}
