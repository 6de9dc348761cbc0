/*
 * Turns edits on fan, analog-output, humidity-correction, external-temperature and regulation
 * controls into masked register writes through SetMaskValue, each aimed at a fixed register
 * number. Text boxes parse their text when they lose focus (and, for some, on Return), shift or
 * scale the number into a byte or a 16-bit word, write it, and save the accepted text in
 * lastvalue. Bad or out-of-range input shows a message box and puts lastvalue back into the box.
 * Check box and radio button handlers set or clear one bit, but only while allowwrite is true.
 * lastvalue is one field shared by every box, so the Enter handlers that capture it before editing
 * decide what a rejected entry is restored to.
 */
namespace Caldelio
{
    using Caldelio;
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0509_fw_0112 : Form
    {
        /// <summary>
        /// Gate for the check box and radio button handlers: while false, their CheckedChanged
        /// events change nothing on the device.
        /// </summary>
        private bool allowwrite;
        private TextBox Cb_Outputs_ManualOverFan_Value;
        private CheckBox Chb_Outputs_ManualOverFan;
        private TextBox TbRHCorr;
        private TextBox Cb_Outputs_AO3_Max_Value;
        private TextBox Cb_Outputs_AO3_Min_Value;
        private TextBox Cb_Outputs_AO2_Max_Value;
        private TextBox Tb_Temperature_SetExternalTemp;
        private CheckBox Chb_ControllerSettings_Regulation_ExternalTemp;
        private CheckBox Chb_ControllerSettings_Regulation_SplitAO2;
        private CheckBox Chb_ControllerSettings_Regulation_SplitAO1;
        private RadioButton Rb_ControllerSettings_ValvePolarityDO2_NO;
        /// <summary>
        /// Container for designer-created components, released in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Last accepted or entered text of whichever box was edited most recently. It is shared by
        /// all boxes, so a rejected entry is restored to this value even if it came from a
        /// different box.
        /// </summary>
        private string lastvalue;
        /// <summary>
        /// Scratch value that SetValueFromControl builds and writes. It keeps the last written word
        /// after the call returns.
        /// </summary>
        private ushort ushortvalue;

        /// <summary>
        /// Validates the AO2 maximum as a whole percentage and writes it to the high byte of
        /// register 155. The low byte is left to other writers.
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_Leave(object sender, EventArgs e)
        {
            TextBox box = this.Cb_Outputs_AO2_Max_Value;
            try
            {
                // The XOR is true only when the value is at most 100 and above -0.1. For example,
                // 150 gives false^false, -5 gives true^true, and 40 gives true^false, so only the
                // last is accepted.
                if ((Convert.ToDouble(box.Text) <= 100.0) ^ (Convert.ToDouble(box.Text) <= -0.1))
                {
                    // Convert.ToInt64 rounds to the nearest integer, with ties to even, before the
                    // shift. For example, 39.6 becomes 40, and 40<<8 = 10240 (0x2800) for the high
                    // byte.
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(box.Text)) << 8);
                    this.SetMaskValue(0xff00L, (long) num, 155);
                    this.lastvalue = box.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    box.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                box.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// AO3 maximum goes into the high byte of register 156 (0x9C), which it shares with the AO3
        /// minimum in the low byte. The mask keeps the two halves separate.
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_Leave(object sender, EventArgs e)
        {
            TextBox box = this.Cb_Outputs_AO3_Max_Value;
            try
            {
                if ((Convert.ToDouble(box.Text) <= 100.0) ^ (Convert.ToDouble(box.Text) <= -0.1))
                {
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(box.Text)) << 8);
                    this.SetMaskValue(0xff00L, (long) num, 156);
                    this.lastvalue = box.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    box.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                box.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// AO3 minimum is written to the low byte (mask 0xFF) of register 0x9C, which is 156, the
        /// same register as the AO3 maximum.
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_Leave(object sender, EventArgs e)
        {
            TextBox box = this.Cb_Outputs_AO3_Min_Value;
            try
            {
                if ((Convert.ToDouble(box.Text) <= 100.0) ^ (Convert.ToDouble(box.Text) <= -0.1))
                {
                    // A shift of 0 leaves the rounded percent in bits 0-7. For example, 20 stays
                    // 0x0014.
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(box.Text)) << 0);
                    this.SetMaskValue(0xffL, (long) num, 0x9c);
                    this.lastvalue = box.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    box.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                box.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the text before editing, so a rejected entry in this box reverts to what it
        /// showed on entry.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Cb_Outputs_ManualOverFan_Value.Text;
        }

        /// <summary>
        /// Writes the manual fan level only when Return is pressed. Other keys fall through with no
        /// effect. Leaving the box afterwards runs the Leave handler and writes the same value
        /// again.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Cb_Outputs_ManualOverFan_Value.Text) <= 100.0) ^ (Convert.ToDouble(this.Cb_Outputs_ManualOverFan_Value.Text) <= -0.1))
                    {
                        // The write and the lastvalue update happen while holding the form's
                        // monitor, so other code that locks the form cannot run between them.
                        Monitor.Enter(this);
                        // The level goes into the high byte of register 9. For example, 75 gives
                        // 75<<8 = 19200 (0x4B00). Bit 0 of the same register is the manual-enable
                        // flag set by the check box.
                        ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        this.SetMaskValue(0xff00L, (long) num, 9);
                        this.lastvalue = this.Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Cb_Outputs_ManualOverFan_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Cb_Outputs_ManualOverFan_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Return path, but runs on focus loss without taking the
        /// monitor.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            TextBox box = this.Cb_Outputs_ManualOverFan_Value;
            try
            {
                if ((Convert.ToDouble(box.Text) <= 100.0) ^ (Convert.ToDouble(box.Text) <= -0.1))
                {
                    // Like the Return path, leaving the box writes the high byte of register 9.
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(box.Text)) << 8);
                    this.SetMaskValue(0xff00L, (long) num, 9);
                    this.lastvalue = box.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    box.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                box.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Bit 2 (mask 4) of register 0x93 (147) follows the external-temperature check box.
        /// </summary>
        private void Chb_ControllerSettings_Regulation_ExternalTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_Regulation_ExternalTemp.Checked)
                {
                    this.SetMaskValue(4L, 4L, 0x93);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 0x93);
                }
            }
        }

        /// <summary>
        /// Bit 0 of register 0x93 follows the split-AO1 check box. It shares the register with the
        /// AO2 split and external temperature flags, hence the single-bit mask.
        /// </summary>
        private void Chb_ControllerSettings_Regulation_SplitAO1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_Regulation_SplitAO1.Checked)
                {
                    this.SetMaskValue(1L, 1L, 0x93);
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 0x93);
                }
            }
        }

        /// <summary>
        /// Bit 1 (mask 2) of register 0x93 follows the split-AO2 check box.
        /// </summary>
        private void Chb_ControllerSettings_Regulation_SplitAO2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_Regulation_SplitAO2.Checked)
                {
                    this.SetMaskValue(2L, 2L, 0x93);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, 0x93);
                }
            }
        }

        /// <summary>
        /// Checking sets the manual bit 0 of register 9 and then forces the level to 100.
        /// Unchecking clears bit 0 only and leaves the level byte as it was.
        /// </summary>
        private void Chb_Outputs_ManualFan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Outputs_ManualOverFan.Checked)
                {
                    this.SetMaskValue(1L, 1L, 9);
                    // Setting Text does not raise Leave or KeyDown, so the level write below is
                    // done here explicitly.
                    this.Cb_Outputs_ManualOverFan_Value.Text = "100";
                    Monitor.Enter(this);
                    // "100" always parses here, giving 100<<8 = 25600 (0x6400) in the high byte of
                    // register 9.
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    this.SetMaskValue(0xff00L, (long) num, 9);
                    this.lastvalue = this.Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Standard form disposal: the components container is released only on an explicit
        /// dispose, then the base Form cleans up its own handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when another button in
        /// its group takes the check. The else branch therefore clears bit 5 (0x20) of register
        /// 0x1C (28) whenever the other polarity is chosen.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValvePolarityDO2_NO.Checked)
                {
                    this.SetMaskValue(0x20L, 0x20L, 0x1c);
                }
                else
                {
                    this.SetMaskValue(0x20L, 0L, 0x1c);
                }
            }
        }

        /// <summary>
        /// Generic validate-and-write for a box. reg is 1-based, and the value is written to
        /// register reg-1. pos picks the high byte ("MSB"), the low byte ("LSB"), or, for any other
        /// string, the whole word.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double num = Convert.ToDouble(control.Text);
                // Unlike the fixed handlers, both limits are inclusive. With min=0 and max=100,
                // both 0 and 100 pass.
                if ((num >= ((double) min)) && (num <= ((double) max)))
                {
                    if (pos == "MSB")
                    {
                        // For example, with reg=10, pos="MSB" and text "25", the value becomes
                        // 25<<8 = 6400 (0x1900), written under mask 0xFF00 to register 9.
                        this.ushortvalue = (ushort) (Convert.ToInt64(num) << 8);
                        this.SetMaskValue(0xff00L, (long) this.ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        this.ushortvalue = (ushort) Convert.ToInt64(num);
                        this.SetMaskValue(0xffL, (long) this.ushortvalue, reg - 1);
                    }
                    else
                    {
                        // In the whole-word case, the cast to ushort keeps the two's-complement
                        // bits of negative numbers. For example, -1 becomes 65535 (0xFFFF).
                        this.ushortvalue = (ushort) Convert.ToInt64(num);
                        this.SetMaskValue(0xffffL, (long) this.ushortvalue, reg - 1);
                    }
                    this.lastvalue = control.Text;
                }
                else
                {
                    // The message is built from the caller's limits. For example, min=5 and max=30
                    // give "Only number (5 -> 30)".
                    string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    control.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                control.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Remembers the humidity correction text on entry, so a rejected edit restores it.
        /// </summary>
        private void TbRHCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbRHCorr.Text;
        }

        /// <summary>
        /// Return writes the humidity correction to register 0x8D (141) as a full word. A later
        /// Leave repeats the same write.
        /// </summary>
        private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are inclusive and both sides are always evaluated. The limits
                    // make the value times 100 fit a signed 16-bit range, since 327.67 × 100 =
                    // 32767.
                    if ((Convert.ToDouble(this.TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(this.TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);
                        // The correction is stored in hundredths. For example, 12.34 becomes 1234
                        // and -1.5 becomes -150. The rounding is to the nearest integer, with ties
                        // to even.
                        long num = Convert.ToInt64(Convert.ToDouble(this.TbRHCorr.Text) * 100.0);
                        this.SetMaskValue(0xffffL, num, 0x8d);
                        this.lastvalue = this.TbRHCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-327.67 ->327.67)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.TbRHCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbRHCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the humidity correction, with the same range, scaling and register as the
        /// Return path.
        /// </summary>
        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(this.TbRHCorr.Text) >= -327.67))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.TbRHCorr.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x8d);
                    this.lastvalue = this.TbRHCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-327.67 ->327.67)";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.TbRHCorr.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbRHCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Remembers the external temperature text on entry, so a rejected edit restores it.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetExternalTemp.Text;
        }

        /// <summary>
        /// Return writes the external temperature to register 0x15 (21) in hundredths of a degree,
        /// under the form's monitor.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -200 and at most 199.99. For example, 21.5 is
                    // accepted, while both -200 itself and 200 are rejected.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetExternalTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetExternalTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths: 21.5 becomes 2150, and the largest accepted value,
                        // 199.99, becomes 19999.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetExternalTemp.Text) * 100.0);
                        this.SetMaskValue(0xffffL, num, 0x15);
                        this.lastvalue = this.Tb_Temperature_SetExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-200.00 -> 199.99)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_SetExternalTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-200.00 -> 199.99)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetExternalTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the external temperature, with the same range and scaling as the Return
        /// path, so leaving after Return writes the value a second time.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetExternalTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetExternalTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetExternalTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x15);
                    this.lastvalue = this.Tb_Temperature_SetExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-200.00 -> 199.99)";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_SetExternalTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-200.00 -> 199.99)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetExternalTemp.Text = this.lastvalue;
            }
        }
    }
}
