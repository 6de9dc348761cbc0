/*
 * Validates user edits to a manual fan level and a relative-humidity correction, then writes them
 * into device registers through SetMaskValue. Each edit box copies its text into the shared
 * lastvalue field when it gains focus. An out-of-range or unparsable entry, whether committed by
 * Return or by leaving the box, shows a message box and puts that saved text back. The fan level
 * occupies the high byte of register 9, bit 0 of which is toggled by the manual checkbox, and the
 * humidity correction is scaled by 100 into register 141. SetValueFromControl is a general form of
 * the same validate-and-write path.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ESG.RcWare.SCADA.Runtime.Shared;
 
namespace Caldelio
{
    public partial class Form_id_0509_fw_0109: Form
    {
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            Control control = this.Cb_Outputs_ManualOverFan_Value;
            // This path writes the level into the high byte of register 9, with shift 8, so 60
            // is written as 0x3C00.
            long mask = (long) ((UInt16) 0xFF00);
            int reg = 9;
            int shift = 8;
            try
            {
                // The XOR passes only when the first test is true and the second false, so the
                // accepted range is above -0.1 up to and including 100. For example, -0.05 passes
                // and rounds to 0, while 100.4 fails; text that does not parse throws and lands in
                // the catch below.
                if ((Convert.ToDouble(control.Text) <= 100.0) ^ (Convert.ToDouble(control.Text) <= -0.1))
                {
                    // Convert.ToInt64 rounds to nearest with halves going to even, so 42.5 becomes
                    // 42 and 42.6 becomes 43 before the shift.
                    UInt16 value = (UInt16) (Convert.ToInt64(Convert.ToDouble(control.Text)) << shift);
                    this.SetMaskValue(mask, value, reg);
                    // lastvalue moves only after a write, so it always holds the last text that
                    // was accepted and becomes the rollback point for the next bad entry.
                    this.lastvalue = control.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    // Restoring the saved text keeps the box from showing a level that was never
                    // sent.
                    control.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                control.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshot taken on focus so that a rejected edit can be rolled back to what was shown
        /// before typing began.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Cb_Outputs_ManualOverFan_Value.Text;
        }

        private void Chb_Outputs_ManualFan_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false nothing is written, and the checkbox changes only on
            // screen.
            if (this.allowwrite) 
                {
                    if (this.Chb_Outputs_ManualOverFan.Checked) 
                    {
                        // Mask 1 sets bit 0 of register 9, then the level byte is forced to 100
                        // (written as 0x6400). The text box and lastvalue are updated to match, so
                        // the displayed level agrees with the register.
                        SetMaskValue(1,1, 9);
                        Cb_Outputs_ManualOverFan_Value.Text = "100";
                        // Locks on the form instance, the same lock the KeyDown and TbRHCorr
                        // handlers take around their writes and lastvalue updates.
                        Monitor.Enter(this);
                        UInt16 uv = (UInt16) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text))<<8);
                        SetMaskValue((UInt16)0xFF00,uv ,9);
                        lastvalue=Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    } 
                    else 
                    {      
                        // Unchecking clears only bit 0; the high byte keeps whatever level was
                        // last written.
                        SetMaskValue(1,0, 9);
                    }
                }
        }

        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits; other keys pass through untouched. Leave validates again,
                // so pressing Return and then tabbing away writes the same value twice.
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range as the Leave handler: above -0.1 up to 100.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1))
                    {   
                        Monitor.Enter(this);
                        UInt16 uv = (UInt16) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        SetMaskValue((UInt16)0xFF00,uv ,9);
                        lastvalue=Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {  
                        string text = "Only number (0 -> 100)"; 
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Cb_Outputs_ManualOverFan_Value.Text =lastvalue; 
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverFan_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshot on focus, used to undo a rejected humidity correction.
        /// </summary>
        private void TbRHCorr_Enter(Object sender, EventArgs e)
        {
            this.lastvalue = this.TbRHCorr.Text;
        }
            
        private void TbRHCorr_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The ±327.67 limit keeps the value scaled by 100 within -32767..32767, which
                    // fits a signed 16-bit register. The & operator evaluates both comparisons.
                    if ((Convert.ToDouble(this.TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);
                        // Two decimals become an integer: 12.34 gives 1234 and -2.5 gives -250,
                        // while 0.125 gives 12.5, which rounds half to even to 12.
                        long uv = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                        // 0x8D is 141, the same register the Leave handler writes in decimal.
                        SetMaskValue((UInt16)0xFFFF, uv,0x8D);
                        lastvalue=TbRHCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-327.67 ->327.67)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        TbRHCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }  

        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
                try
                {
                    // Same range and scaling as the Return path, so either way of committing
                    // stores the same word.
                    if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);
                        long uv = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                        SetMaskValue((UInt16) 0xFFFF, uv, 141);
                        lastvalue=TbRHCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-327.67 ->327.67)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        TbRHCorr.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (-327.67 ->327.67)";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    TbRHCorr.Text = lastvalue;
                }
        }

        /// <summary>
        /// reg is one-based, since one is subtracted before writing. min and max are inclusive
        /// bounds, and pos picks the high byte, the low byte or the whole word.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double number_value = Convert.ToDouble(control.Text);

                // Bounds are checked on the parsed double before rounding, so with max 255 the
                // entry 255.4 passes and rounds to 255.
                if (number_value >= min && number_value <= max)
                {
                    if (pos == "MSB")
                    {
                        // With pos "MSB", entering 60 gives 0x3C00 masked into the high byte, and
                        // reg 10 targets register 9. ushortvalue is a field rather than a local,
                        // so it keeps the last value written. A bound above 255 would not fit the
                        // high byte after the shift.
                        ushortvalue = (UInt16)(Convert.ToInt64(number_value) << 8);
                        SetMaskValue(0xFF00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // With pos "LSB" the value stays unshifted and only the low byte is masked
                        // in.
                        ushortvalue = (UInt16)(Convert.ToInt64(number_value));
                        SetMaskValue(0xFF, ushortvalue, reg - 1);
                    }
                    else
                    {
                        // Any other pos, null included, writes the whole 16-bit word.
                        ushortvalue = (UInt16)(Convert.ToInt64(number_value));
                        SetMaskValue(0xFFFF, ushortvalue, reg - 1);
                    }
                    lastvalue = control.Text;
                }
                else
                {
                    // The message is built from the same bounds the check used, for example "Only
                    // number (0 -> 255)".
                    string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                control.Text = lastvalue;
            }
        }
        /// <summary>
        /// The components container is disposed only when disposing is true, and base.Dispose runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        
        }
    }
}
