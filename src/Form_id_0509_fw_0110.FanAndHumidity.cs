/*
 * Validates operator entries for fan and humidity outputs on the form and writes them into device
 * registers through SetMaskValue, which receives a bit mask, a value already shifted into place
 * and a register number. Each text box handler parses the text and checks it against a range. If
 * the value is in range it is written and the text is recorded in lastvalue; otherwise a message
 * box is shown and lastvalue is put back. Percent fields take one byte: high-byte fields shift by
 * 8 under mask 0xff00, and low-byte fields use mask 0x00ff with no shift. lastvalue is one field
 * shared by every control here, set by the Enter handlers and by each successful write.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0110 : System.Windows.Forms.Form
    {
        #region cb_Outputs_ManualOverFan_Value

        /// <summary>
        /// Writes the manual fan percentage into the high byte of register 9 when focus leaves the
        /// box. Bit 0 of the same register is written by the checkbox handler, and masks 0x0001 and
        /// 0xff00 select separate bits.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, System.EventArgs e)
        {
            TextBox control = Cb_Outputs_ManualOverFan_Value;
            int mask = 0xff00;
            int reg = 9;
            int shift = 08;
            try
            {
                // The lower bound > -0.1 lets small negatives through: -0.05 passes and rounds to
                // 0. Empty or non-numeric text makes double.Parse throw, which lands in the catch
                // block with the same message.
                if ((double.Parse(control.Text) <= 100) & (double.Parse(control.Text) > -0.1))
                {
                    // Convert.ToInt64 rounds to the nearest integer, with ties going to the even
                    // one: 99.6 becomes 100 and 50.5 becomes 50. With shift 8 the value moves into
                    // the high byte selected by mask 0xff00.
                    ushort val = (ushort)((Convert.ToInt64(double.Parse(control.Text)) << shift));
                    SetMaskValue(mask, val, reg);
                    lastvalue = control.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(msg, caption, buttons);
                    // Restores the text saved by the Enter handler or by the last successful
                    // write, discarding the rejected entry.
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(msg, caption, buttons);
                control.Text = lastvalue;
            }
        }

        #endregion


        #region Form all event
        /// <summary>
        /// Same pattern as the fan handler, but for the high byte of register 155: 60 becomes 60
        /// &lt;&lt; 8 = 15360 (0x3C00) under mask 0xff00. No Enter handler for this box is shown,
        /// so a rejected entry restores whatever lastvalue last held from any control.
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_Leave(object sender, System.EventArgs e)
        {
            TextBox control = Cb_Outputs_AO2_Max_Value;
            int mask = 0xff00;
            int reg = 155;
            int shift = 08;
            try
            {
                if ((double.Parse(control.Text) <= 100) & (double.Parse(control.Text) > -0.1))
                {
                    ushort val = (ushort)(Convert.ToInt64(double.Parse(control.Text)) << shift);
                    SetMaskValue(mask, val, reg);
                    lastvalue = control.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(msg, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(msg, caption, buttons);
                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// Low-byte field of register 156: shift 0 and mask 0x00ff, so 40 is sent as 0x0028. The
        /// AO3 maximum uses the high byte of the same register, and the two masks select separate
        /// bytes.
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_Leave(object sender, System.EventArgs e)
        {
            TextBox control = Cb_Outputs_AO3_Min_Value;
            int mask = 0x00ff;
            int reg = 156;
            int shift = 00;
            try
            {
                if ((double.Parse(control.Text) <= 100) & (double.Parse(control.Text) > -0.1))
                {
                    ushort val = (ushort)(Convert.ToInt64(double.Parse(control.Text)) << shift);
                    SetMaskValue(mask, val, reg);
                    lastvalue = control.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(msg, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(msg, caption, buttons);
                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// High-byte half of register 156. With a minimum of 20 and a maximum of 80, the two
        /// handlers send 0x0014 under 0x00ff and 0x5000 under 0xff00.
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_Leave(object sender, System.EventArgs e)
        {
            TextBox control = Cb_Outputs_AO3_Max_Value;
            int mask = 0xff00;
            int reg = 156;
            int shift = 08;
            try
            {
                if ((double.Parse(control.Text) <= 100) & (double.Parse(control.Text) > -0.1))
                {
                    ushort val = (ushort)(Convert.ToInt64(double.Parse(control.Text)) << shift);
                    SetMaskValue(mask, val, reg);
                    lastvalue = control.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(msg, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(msg, caption, buttons);
                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text present when focus arrives, so the Leave or KeyDown handler can undo a
        /// rejected entry.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }

        private void Chb_Outputs_ManualFan_CheckedChanged(object sender, System.EventArgs e)
        {
            // Nothing is written while allowwrite is false, so checkbox changes made in that state
            // leave register 9 untouched.
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverFan.Checked)
                {
                    // Checking sets bit 0 of register 9, then forces the percentage to 100 and
                    // writes 100 << 8 = 25600 (0x6400) into the high byte, so the box and the
                    // register agree.
                    SetMaskValue(0x0001 , 1 ,9);
                    Cb_Outputs_ManualOverFan_Value.Text = "100";
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(double.Parse(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    SetMaskValue(0xff00, val, 9);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only bit 0; the high-byte percentage and the text box are
                    // not changed here.
                    SetMaskValue(0x0001, 0, 9);
                }
            }
        }

        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {


            try
            {
                // Only the Return key commits. Other keys skip the parse entirely, so partly typed
                // text never raises the error box.
                if (e.KeyCode == Keys.Return)
                {
                    if ((double.Parse(Cb_Outputs_ManualOverFan_Value.Text) <= 100) & (double.Parse(Cb_Outputs_ManualOverFan_Value.Text) > -0.1))
                    {
                        // Same write as the Leave handler, done while holding the monitor on the
                        // form. The range check above keeps the rounded value within 0 to 100, so
                        // it fits the byte.
                        Monitor.Enter(this);
                        ushort val = (ushort)(Convert.ToInt64(double.Parse(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        SetMaskValue(0xff00, val, 9);
                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(msg, caption, buttons);
                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(msg, caption, buttons);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        private void TbRHCorr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = TbRHCorr.Text;
        }

        private void TbRHCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths and rounds to the nearest integer: 12.34 becomes
                        // 1234 and -5.5 becomes -550. The Int64 is handed to SetMaskValue with
                        // mask 0xFFFF on register 141 without a ushort cast.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                        SetMaskValue(0xFFFF, val, 141);
                        lastvalue = TbRHCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string msg = "Only number (-327.67 ->327.67)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(msg, caption, buttons);
                        TbRHCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string msg = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(msg, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }

        private void TbRHCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {

                // Same validation and write as the Return path, run when focus leaves, so a value
                // is committed whether the user presses Return or tabs away.
                if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                {
                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                    SetMaskValue(0xFFFF, val, 141);
                    lastvalue = TbRHCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string msg = "Only number (-327.67 ->327.67)";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(msg, caption, buttons);
                    TbRHCorr.Text = lastvalue;
                }

 
            }
            catch (Exception)
            {
                string msg = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(msg, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }


        /// <summary>
        /// Generic writer with inclusive int bounds. pos picks the byte: "MSB" is the high byte,
        /// "LSB" the low byte, and any other string the whole word. SetMaskValue receives reg - 1,
        /// so a call with reg 157 and "MSB" writes the high byte at register 156. The shifted value
        /// passes through the shared ushortvalue field.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {

                Double val = Convert.ToDouble(control.Text);
                if (val >= min & val <= max)
                {
                    if (pos == "MSB")
                    {
                        // Example: 75 with "MSB" becomes 75 << 8 = 19200 (0x4B00) under mask
                        // 0xff00.
                        ushortvalue = (ushort)(Convert.ToInt64(val) << 8);
                        SetMaskValue(0xff00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        ushortvalue = (ushort)(Convert.ToInt64(val));
                        SetMaskValue(0x00ff, ushortvalue, reg - 1);
                    }
                    else
                    {
                        // Whole-word case: the rounded value goes under mask 0xffff unshifted, so
                        // 1200 is sent as 0x04B0. The caller's min and max are the only limit
                        // applied before the ushort cast.
                        ushortvalue = (ushort)(Convert.ToInt64(val));
                        SetMaskValue(0xffff, ushortvalue, reg - 1);
                    }
                    lastvalue = control.Text;
                }
                else
                {
                    // The message is built from the bounds, so min 0 and max 100 give "Only number
                    // (0 -> 100)", the same text the fixed handlers show.
                    string msg = "Only number (" + min + " -> " + max + ")";
                    string caption = "Only number (" + min + " -> " + max + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(msg, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string msg = "Only number (" + min + " -> " + max + ")";
                string caption = "Only number (" + min + " -> " + max + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(msg, caption, buttons);
                control.Text = lastvalue;
            }
        }
        #endregion

        #region code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on explicit disposal. When disposing is
            // false, only the base class cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
