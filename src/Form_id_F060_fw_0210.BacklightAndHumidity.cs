/*
 * Event handlers for a Windows Forms device-settings form that turn combo box, check box and text
 * box edits into calls to SetMaskValue, each naming a bit pattern, a value and a register number.
 * Combo and check box handlers send nothing unless the allowwrite field is true. Text box handlers
 * share one lastvalue field: Enter handlers save the current text into it, and the Leave or
 * Enter-key handlers check the new text and either write it and update lastvalue, or show a
 * message and put lastvalue back. reset stops ReadingTimer, writes a register bit, polls a status
 * variable up to three times, reports the outcome and restarts the timer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Management;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
    public partial class Form_id_F060_fw_0210 : Form
    {
        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when -0.1 < value <= 100: 50 gives true^false (accepted),
                // -5 gives true^true (rejected), 150 gives false^false (rejected).
                if ((Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= (Double)(-0.1)))
                {
                    // Locks on the form instance so the write and the lastvalue update run as one
                    // step against any other code that locks the same object.
                    Monitor.Enter(this);
                    try
                    {
                    // Convert.ToInt64 rounds to the nearest integer, with halves going to the even
                    // one: 99.6 becomes 100, -0.05 becomes 0 and 2.5 becomes 2. Unlike
                    // SetValueFromControl, register 10 is passed as-is rather than minus one.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, value, 10);
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // lastvalue is shared by every text box here, so this restores whatever text
                    // was saved last.
                    Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Parity uses the two bits under 0x3 of register 4: None is 0, Even is 1 and Odd is 2. Any
        /// other text sends nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)//4
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(0x3, 0, 4); 
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(0x3, 1, 4); 
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(0x3, 2, 4); 
                }

            }

        }
       
        /// <summary>
        /// Stop bits use bit 0x4 of the same register 4 that parity writes under 0x3. One clears
        /// the bit and Two sets it.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)//4
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                { 
                    SetMaskValue(0x4, 0, 4); 
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(0x4, 4, 4); 
                }
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Checked sets bit 0x4 of register 25 and unchecked clears it.
        /// </summary>
        private void Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_RegulationType_ONOFF.Checked)
                {
                    SetMaskValue(0x4, 0x4, 25);
                }
                else
                {
                    SetMaskValue(0x4, 0, 25);
                }
            }
        }

        /// <summary>
        /// Register 142 holds four backlight flags: mode 0x1, LCD 0x2, knob 0x4 and afterglow 0x8.
        /// Here index 0 clears 0x8 and any other index sets it.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(0x8, 0, 142);
                }
                else
                {
                    SetMaskValue(0x8, 0x8, 142);
                }
            }
        }

        /// <summary>
        /// Only indices 0 and 1 are handled, so with no selection (-1) nothing is written.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(0x1, 0, 142);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(0x1, 0x1, 142);
                }
               
            }
            
        }

        /// <summary>
        /// Index 0 clears bit 0x2 of register 142 and any other index sets it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(0x2, 0, 142);
                }
                else
                {
                    SetMaskValue(0x2, 0x2, 142);
                }
            }
        }

        /// <summary>
        /// Index 0 clears bit 0x4 of register 142 and any other index sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(0x4, 0, 142);
                }
                else
                {
                    SetMaskValue(0x4, 0x4, 142);
                }
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected entry can be put back by SetValueFromControl.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// Enter commits right away. The Leave handler below sends the same value again when focus
        /// moves away.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The two LCD intensity boxes share register 144: this one fills the low byte and
                // the low-intensity box fills the high byte.
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Writes the high byte of register 144.
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
        }

        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The two afterglow boxes share register 146, LCD in the low byte (0 to 255) and
                // knob in the high byte.
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The two knob intensity boxes share register 145 in the same low byte / high byte
                // way as the LCD pair at 144.
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
        }

        private void TbRHCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbRHCorr.Text;
        }

        /// <summary>
        /// Only the Enter key triggers validation and a write. Other keys fall through with nothing
        /// done.
        /// </summary>
        private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The range is ±327.67 because the value is scaled by 100 and must fit a
                    // signed 16-bit range, ±32767. The & evaluates both comparisons.
                    if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Scaling by 100 stores hundredths: 12.34*100 gives 1233.999..., which
                        // Convert.ToInt64 rounds to 1234, and -327.67 becomes -32767.
                        Int64 corrvalue = (Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100));
                        // The full 0xFFFF pattern is used with the signed Int64, so a negative
                        // correction goes to register 141 as a negative number.
                        SetMaskValue(0xFFFF, corrvalue, 141);
                        lastvalue = TbRHCorr.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-327.67 ->327.67)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbRHCorr.Text = lastvalue;
                    }
                }
                

            }
            catch (Exception)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation and scaled write as the Enter-key path above, run when focus leaves the
        /// box.
        /// </summary>
        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int64 corrvalue = (Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100));
                    SetMaskValue(0xFFFF, corrvalue, 141);
                    lastvalue = TbRHCorr.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-327.67 ->327.67)";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbRHCorr.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Checks the text against min..max inclusive and writes it into one byte or all of
        /// register reg - 1. For example, reg 144 is sent as 143. pos "MSB" selects the high byte,
        /// "LSB" the low byte, and any other string the whole 16 bits. On success lastvalue takes
        /// the new text; otherwise a message is shown and the text is restored.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                Double value = Convert.ToDouble(control.Text);
                // The check runs on the double before rounding, so 100.4 passes and is later
                // rounded to 100.
                if ((value >= min) && (value <= max))
                {
                    if (pos == "MSB")
                    {
                        // The value moves into the high byte under 0xff00. For example, 40 becomes
                        // 40 << 8 = 0x2800.
                        ushortvalue = (UInt16)((Convert.ToInt64(value)) << 8);
                        SetMaskValue(0xff00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        ushortvalue = (UInt16)(Convert.ToInt64(value));
                        SetMaskValue(0xff, ushortvalue, reg - 1);
                    }
                    else
                    {
                        // A whole-register write. min and max bound the value before the unchecked
                        // UInt16 cast.
                        ushortvalue = (UInt16)Convert.ToInt64(value);
                        SetMaskValue(0xffff, ushortvalue, reg - 1);

                    }
                    lastvalue = control.Text;
                }
                else
                {
                    string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    control.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }

        }

        /// <summary>
        /// The periodic read timer is turned off first so its reads do not run alongside the reset
        /// polling. It is turned back on at the end whether or not the reset was confirmed.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            // Sets bit 0x02 of register 2 to ask the device to reset.
            SetMaskValue(0x02, 0x02, 2);
            bool resetdone = false;
            // Polls up to three times with a 100 ms sleep after each miss, so the wait is about
            // 300 ms plus read time before failure is reported. The sleep blocks the UI thread.
            for (int i = 0; i < 3; i++)
            {
                // Registers the variable read on the next line (arguments 2 and 1) before the
                // driver refreshes mStatusItem.
                CreateAndRegisterVariables100(2, 1);

                mDriver.UpdateItem(mStatusItem);

                Int64 temp = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);

                // Bit 0x2000 of the variable read back is taken as confirmation that the reset
                // happened. Without it the loop sleeps and tries again.
                if ((temp & 0x2000) > 0)
                {
                    // After confirmation, SetValue is called with 1 and 1 + 1000, which is 1001.
                    SetValue(1, 1 + 1000);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    resetdone = true;
                    break;
                }
                else
                {
                    Thread.Sleep(100);
                }
            }

            if (!resetdone)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, meaning Dispose was called from
            // code rather than from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form still has to release its own resources after components.
            base.Dispose(disposing);
        }
    }
}
