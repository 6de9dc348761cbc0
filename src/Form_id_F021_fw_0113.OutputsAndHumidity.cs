/*
 * Event handlers for the form's output, humidity-correction, regulation and external-temperature
 * controls check what the user typed or ticked and send it to SetMaskValue as a bit mask, a value
 * and a register number. Text boxes follow one cycle: an Enter handler copies the current text
 * into the shared field lastvalue. A Leave handler, or Return in a KeyDown handler, parses and
 * range-checks the text. A good value is sent and becomes the new lastvalue; a bad value shows a
 * message box and the text reverts to lastvalue. Checkbox and radio handlers send a value only
 * while allowwrite is true.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0113 : Form
    {
        #region outputs
        /// <summary>
        /// Puts the whole-number 0 to 100 value from the AO2 maximum box into the high byte of
        /// register index 155, leaving the low byte out of the mask.
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_Leave(object sender, EventArgs e)
        {
            TextBox textbox = Cb_Outputs_AO2_Max_Value;

            // Mask, register and shift go together: 0xFF00 with pos 8 places the number in bits 8
            // to 15.
            long mask = 0xFF00;
            int register = 156 - 1;
            int pos = 8;

            try
            {
                // The XOR is true only when exactly one comparison holds, so it accepts values
                // above -0.1 and up to 100. For example, 50 passes (true, false), 150 fails
                // (false, false) and -5 fails (true, true).
                if ((Convert.ToDouble(textbox.Text) <= 100) ^ (Convert.ToDouble(textbox.Text) <= -0.1))
                {
                    // Convert.ToInt64 rounds to the nearest whole number, with halves going to the
                    // even neighbour, so 99.6 becomes 100 and 50.5 becomes 50. Then 100 << 8 gives
                    // 25600 (0x6400).
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(textbox.Text)) << pos);

                    SetMaskValue(mask, value, register);
                    // Only a value that was sent becomes the text that a later bad entry reverts
                    // to.
                    lastvalue = textbox.Text;
                }
                else
                {
                    string msgboxstr = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                    // The box reverts to lastvalue, which is one field shared by every box in the
                    // form, so it holds whatever text was stored last by any Enter handler or
                    // successful send.
                    textbox.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                textbox.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check as the AO2 handler, but this value goes into the low byte of register 156,
        /// which is the register the AO3 maximum shares through its high byte.
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_Leave(object sender, EventArgs e)
        {
            TextBox textbox = Cb_Outputs_AO3_Min_Value;

            long mask = 0x00FF;
            int register = 156;
            int pos = 0;

            try
            {
                if ((Convert.ToDouble(textbox.Text) <= 100) ^ (Convert.ToDouble(textbox.Text) <= -0.1))
                {
                    // With pos 0 the shift changes nothing, so 37 is sent as 0x0025 under mask
                    // 0x00FF.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(textbox.Text)) << pos);

                    SetMaskValue(mask, value, register);
                    lastvalue = textbox.Text;
                }
                else
                {
                    string msgboxstr = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                    textbox.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                textbox.Text = lastvalue;
            }
        }
        /// <summary>
        /// Writes the high byte of register 156. The 0xFF00 mask keeps it apart from the AO3
        /// minimum in the low byte of the same register.
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_Leave(object sender, EventArgs e)
        {
            TextBox textbox = Cb_Outputs_AO3_Max_Value;

            long mask = 0xFF00;
            int register = 156;
            int pos = 8;

            try
            {
                if ((Convert.ToDouble(textbox.Text) <= 100) ^ (Convert.ToDouble(textbox.Text) <= -0.1))
                {
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(textbox.Text)) << pos);

                    SetMaskValue(mask, value, register);
                    lastvalue = textbox.Text;
                }
                else
                {
                    string msgboxstr = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                    textbox.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                textbox.Text = lastvalue;
            }
        }
        /// <summary>
        /// On leaving the box, the manual fan value goes to the high byte of register 9, as with
        /// the checkbox and the Return key.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            TextBox textbox = Cb_Outputs_ManualOverFan_Value;

            long mask = 0xFF00;
            int register = 9;
            int pos = 8;

            try
            {
                if ((Convert.ToDouble(textbox.Text) <= 100) ^ (Convert.ToDouble(textbox.Text) <= -0.1))
                {
                    // For example, an entry of 75 becomes 75 << 8 = 19200 (0x4B00).
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(textbox.Text)) << pos);

                    SetMaskValue(mask, value, register);
                    lastvalue = textbox.Text;
                }
                else
                {
                    string msgboxstr = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                    textbox.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                textbox.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text shown on entry so that a rejected edit can be undone.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }
        /// <summary>
        /// Ticking the box sets bit 0 of register 9 and forces the fan value to 100. Unticking
        /// clears only that bit. When allowwrite is false, the tick changes the control and nothing
        /// is sent.
        /// </summary>
        private void Chb_Outputs_ManualFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverFan.Checked)
                {
                    SetMaskValue(0x1, 0x1, 9);
                    // The box is filled before the write below, which reads the value back from
                    // this text.
                    Cb_Outputs_ManualOverFan_Value.Text = "100";

                    Monitor.Enter(this);

                    // "100" parses to 100, and 100 << 8 = 25600, the value sent for the high byte
                    // of register 9.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 9);

                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    // The high byte keeps whatever fan value was sent last. Only the bit 0 flag is
                    // cleared.
                    SetMaskValue(0x1, 0x0, 9);
                }
            }
        }
        /// <summary>
        /// Lets Return send the fan value straight away with the same range check as the Leave
        /// handler. Leaving the box later runs that check again on the same text.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any other key falls through without parsing the text, so typing part of a number
                // never triggers the message box.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        SetMaskValue(0xFF00, value, 9);

                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string msgboxstr = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the correction text from before editing as the value to revert to.
        /// </summary>
        private void TbRHCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbRHCorr.Text;
        }
        private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both ends are inclusive. After scaling by 100 the limits become ±32767, the
                    // span of a signed 16-bit number.
                    if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);
                        // The value is sent in hundredths and rounded: 12.34 gives 1234, and 0.29
                        // * 100 = 28.999999999999996 rounds to 29. The full 0xFFFF mask covers all
                        // of register 141.
                        long value = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                        SetMaskValue(0xFFFF, value, 141);

                        lastvalue = TbRHCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string msgboxstr = "Only number (-327.67 ->327.67)";
                        string title = "Value out of range";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                        TbRHCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (-327.67 ->327.67)";
                string title = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                TbRHCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and send as pressing Return, so the correction is also sent when
        /// focus moves away.
        /// </summary>
        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                    SetMaskValue(0xFFFF, value, 141);

                    lastvalue = TbRHCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string msgboxstr = "Only number (-327.67 ->327.67)";
                    string title = "Value out of range";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                    TbRHCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (-327.67 ->327.67)";
                string title = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                TbRHCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Shared helper that validates a text box against inclusive integer limits and sends it to
        /// register reg - 1. The pos text chooses the high byte, the low byte or the whole 16-bit
        /// register.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double testval = Convert.ToDouble(control.Text);
                // Limits are compared as doubles before rounding, so with max 100 an entry of
                // 100.4 passes and is then sent as 100.
                if ((testval >= min) & (testval <= max))
                {

                    // The comparison is case-sensitive. Any text other than exactly "MSB" or
                    // "LSB", such as "msb", takes the whole-register branch.
                    if (pos == "MSB")
                    {
                        // The result is kept in the field ushortvalue. For example, reg 157 with
                        // "MSB" and text "42" sends 42 << 8 = 10752 under 0xFF00 to index 156.
                        ushortvalue = (ushort)(Convert.ToInt64(testval) << 8);
                        SetMaskValue(0xFF00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // The low byte is sent unshifted under mask 0xFF, so a value of 42 is sent
                        // as 0x002A.
                        ushortvalue = (ushort)(Convert.ToInt64(testval));
                        SetMaskValue(0xFF, ushortvalue, reg - 1);
                    }
                    else
                    {
                        ushortvalue = (ushort)(Convert.ToInt64(testval));
                        SetMaskValue(0xFFFF, ushortvalue, reg - 1);
                    }
                    lastvalue = control.Text;
                }
                else
                {
                    // The message is built from min and max, so each caller's range appears in the
                    // message box text.
                    string msgboxstr = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string title = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                    control.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string title = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 0 (0x1) of register 147 follows this checkbox. The AO2 split and external
        /// temperature checkboxes use bits 1 and 2 of the same register.
        /// </summary>
        private void Chb_ControllerSettings_Regulation_SplitAO1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_SplitAO1.Checked)
                {
                    SetMaskValue(0x1, 0x1, 147);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, 147);
                }
            }
        }
        /// <summary>
        /// Mask 0x2 touches only bit 1, so the AO1 and external temperature bits in register 147
        /// stay as they are.
        /// </summary>
        private void Chb_ControllerSettings_Regulation_SplitAO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_SplitAO2.Checked)
                {
                    SetMaskValue(0x2, 0x2, 147);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 147);
                }
            }
        }
        /// <summary>
        /// Uses bit 2 (0x4) of register 147, which is separate from the two split bits.
        /// </summary>
        private void Chb_ControllerSettings_Regulation_ExternalTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_ExternalTemp.Checked)
                {
                    SetMaskValue(0x4, 0x4, 147);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 147);
                }
            }
        }
        private void Tb_Temperature_SetExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -200 and up to 199.99. A value of exactly -200
                    // makes both comparisons true, so it is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Sent in hundredths to register 21 under the full mask, so 21.5 gives
                        // 2150 and -12.25 gives -1225.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 21);

                        lastvalue = Tb_Temperature_SetExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string msgboxstr = "Only number (-200.00 -> 199.99)";
                        string title = "Value out of range";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                        Tb_Temperature_SetExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (-200.00 -> 199.99)";
                string title = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                Tb_Temperature_SetExternalTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and send as pressing Return, applied when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 21);

                    lastvalue = Tb_Temperature_SetExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string msgboxstr = "Only number (-200.00 -> 199.99)";
                    string title = "Value out of range";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                    Tb_Temperature_SetExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (-200.00 -> 199.99)";
                string title = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                Tb_Temperature_SetExternalTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the temperature text from before editing as the value to revert to.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetExternalTemp.Text;
        }
        /// <summary>
        /// CheckedChanged fires both when this radio button is selected and when another in its
        /// group takes over. Bit 5 (0x20) of register 28 is set in the first case and cleared in
        /// the second.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarityDO2_NO.Checked)
                    SetMaskValue(0x20, 0x20, 28);
                else
                    SetMaskValue(0x20, 0x0, 28);
            }
        }

        /// <summary>
        /// When disposing, frees the form's components container before the base Form cleans itself
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
