/*
 * Validates numbers typed into text and combo boxes and writes each accepted value into a register
 * through SetMaskValue. A mask picks the part of the register that is written: the high byte, the
 * low byte, bit 0 or the whole word. Most fields write both on Leave and when Return is pressed.
 * Enter handlers save the current text in the shared lastvalue field. Handlers put that text back
 * after a rejected or unparsable entry and refresh it after a successful write. The checkbox
 * handler writes only while allowwrite is true.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;








namespace Caldelio
{
    public partial class Form_id_0509_fw_0106 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Delegates to SetValueFromControl with reg 150, so the high byte of register index 149
        /// gets the value; only 0 to 100 passes, e.g. 40 becomes 0x2800.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 150, "MSB", 0, 100);
        }
        

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits here; other keys fall through, so typing alone never writes.
            if (e.KeyCode == Keys.Return)
            {
                // Reg 151 reaches SetMaskValue as index 150; the 0 to 255 range fills the whole
                // high byte, with 255 giving 0xFF00.
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 151, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 151, "MSB", 0, 255);
        }

        private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR passes a value only when it is at most 100 but not at most -0.1. For 50,
                // true^false passes; for -5, true^true fails; for 150, false^false fails. The
                // accepted span is therefore above -0.1 up to 100.
                if ((Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100) ^ ((Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) <= -0.1))
                {
                    // Locking on the form brackets the write and the lastvalue update against any
                    // other code that locks on the same form.
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to nearest with halves to even, so -0.05 becomes 0
                    // and 2.5 becomes 2; the shift by 8 moves the number into the high byte, e.g.
                    // 75 gives 0x4B00.
                    ushort ushortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                    // Mask 0xFF00 selects the high byte of register index 29 for this value.
                    SetMaskValue(0xFF00, ushortvalue, 29);
                    // The accepted text becomes what a later rejected entry is reset to.
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult id = MessageBox.Show(message, caption, Button);                 

                    // Puts back the saved text so the box does not keep the rejected entry.
                    Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult id = MessageBox.Show(message, caption, Button);

                Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            // Saves the text on focus so KeyDown or Leave can put it back after a bad entry.
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // The non-short-circuit & evaluates both bounds; 1 to 255 fits a byte, so
                    // after the shift 255 becomes 0xFF00 and the ushort cast keeps it whole, while
                    // 1.4 passes and rounds to 1.
                    if ((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1))
                    {
                        Monitor.Enter(this);
                        ushort ushortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                        // The change-over period goes into the high byte of register index 42.
                        SetMaskValue(0xFF00, ushortvalue, 42);
                        lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (1 -> 255)";
                        string caption = "Change over period";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult id = MessageBox.Show(message, caption, Button);
                        
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult id = MessageBox.Show(message, caption, Button);
                                 

                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check and write as the Return path, so leaving the box also commits the
                // entry.
                if ((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1))
                {
                    Monitor.Enter(this);
                    ushort ushortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    SetMaskValue(0xFF00, ushortvalue, 42);
                    lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    string message = "Only number (1 -> 255)";
                    string caption = "Change over period";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult id = MessageBox.Show(message, caption, Button);

                    Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult id = MessageBox.Show(message, caption, Button);


                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range as the digital cool field, written into the high byte of register
                // index 9.
                if ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100) ^ ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort ushortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    SetMaskValue(0xFF00, ushortvalue, 9);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult id = MessageBox.Show(message, caption, Button);

                    Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult id = MessageBox.Show(message, caption, Button);

                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            // Saves the text on focus for restoring after a rejected entry.
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }


        private void Chb_Outputs_ManualFan_CheckedChanged(object sender, EventArgs e)
        {
            // Checked changes made while allowwrite is false write nothing.
            if (allowwrite == true)
            {
                // Reads Chb_Outputs_ManualOverFan's state, not the sender.
                if (Chb_Outputs_ManualOverFan.Checked == true)
                {                    
                    // Mask 0x0001 sets bit 0 of register index 9, the same register whose high
                    // byte holds the fan value; the two masks cover separate bits.
                    SetMaskValue(0x0001, 0x0001, 9);
                    // Forcing the text to 100 makes the next write put 100 << 8 = 0x6400 in the
                    // high byte.
                    Cb_Outputs_ManualOverFan_Value.Text = "100";
                    Monitor.Enter(this);
                    ushort ushortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    SetMaskValue(0xFF00, ushortvalue, 9);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only bit 0; the high-byte value from earlier writes is not
                    // changed here.
                    SetMaskValue(0x0001, 0x0000, 9);
                }
            }
        }

        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // Same range test as the Leave handler, run only on Return.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100) ^ ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) <= -0.1))
                    {
                        Monitor.Enter(this);
                        ushort ushortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        SetMaskValue(0xFF00, ushortvalue, 9);
                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult id = MessageBox.Show(message, caption, Button);

                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult id = MessageBox.Show(message, caption, Button);

                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        private void TbRHCorr_Enter(object sender, EventArgs e)
        {
            // Saves the correction text on focus for restoring later.
            lastvalue = TbRHCorr.Text;
        }

        private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // ±327.67 times 100 is ±32767, the limits of a signed 16-bit integer, so the
                    // scaled value fits one register.
                    if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths: -5.5 becomes -550. Convert.ToInt64 rounds to the
                        // nearest integer, so a product that lands a hair below 1234 for 12.34
                        // still becomes 1234.
                        long longvalue = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);                        
                        // The full-word mask 0xFFFF writes all 16 bits of register index 141; the
                        // value is passed as a long, not shifted.
                        SetMaskValue(0xFFFF, longvalue, 141);
                        lastvalue = TbRHCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-327.67 ->327.67)";
                        string caption = "Value out of range";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult id = MessageBox.Show(message, caption, Button);

                        TbRHCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult id = MessageBox.Show(message, caption, Button);

                TbRHCorr.Text = lastvalue;
            }
        }

        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check and scaling as the Return path, applied when focus leaves.
                if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                {
                    Monitor.Enter(this);
                    long longvalue = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);                    
                    SetMaskValue(0xFFFF, longvalue, 141);
                    lastvalue = TbRHCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-327.67 ->327.67)";
                    string caption = "Value out of range";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult id = MessageBox.Show(message, caption, Button);

                    TbRHCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult id = MessageBox.Show(message, caption, Button);

                TbRHCorr.Text = lastvalue;
            }
        }

    
        // Set Value From Textbox Control
        private void  SetValueFromControl(TextBox control, int reg,string pos,int min,int max)
        {
            // Parses control's text and checks it against min and max inclusive. It then writes
            // the value to register index reg - 1 with the mask chosen by pos: "MSB" shifts into
            // the high byte, "LSB" takes the low byte, and any other string writes the whole word.
            try
            {
                double value = Convert.ToDouble(control.Text);
                if ((value >= min) && ( value <= max))
                {
                    if (pos == "MSB")
                    {
                        // Stores into the ushortvalue field, not a local; 200 becomes 0xC800.
                        ushortvalue = (ushort)(Convert.ToInt64(value) << 8);                                             
                        // Because of reg - 1, callers pass one more than the index, so 150 writes
                        // index 149, while the inline handlers above pass the index itself.
                        SetMaskValue(0xFF00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // The low byte needs no shift: 200 stays 0x00C8 under mask 0x00FF.
                        ushortvalue = (ushort)(Convert.ToInt64(value));                                                
                        SetMaskValue(0x00FF, ushortvalue, reg - 1);
                    }
                    else 
                    {
                        // A full-word write keeps the value as is, e.g. 1000 is 0x03E8 under mask
                        // 0xFFFF.
                        ushortvalue = (ushort)(Convert.ToInt64(value));
                        SetMaskValue(0xFFFF, ushortvalue, reg - 1);
                    }
                    // Unlike the inline handlers, this update and the write above run without the
                    // form lock.
                    lastvalue = control.Text;



                }
                else
                {
                    // The text is built from the bounds, e.g. "Only number (0 -> 255)", and serves
                    // as both message and caption.
                    string message = "Only number (" + min.ToString()+ " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult id = MessageBox.Show(message, caption, Button);


                    control.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Unparsable text lands here with the same message and is reset to lastvalue.
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult id = MessageBox.Show(message, caption, Button);


                control.Text = lastvalue;
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container; it is disposed only when disposing is true,
            // i.e. on an explicit Dispose rather than from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form call must still run in both cases to release the window and its
            // handles.
            base.Dispose(disposing);
        }



    }
}
