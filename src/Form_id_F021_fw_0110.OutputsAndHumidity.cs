/*
 * Validates and sends edits to output limits, the manual fan override and a humidity correction,
 * each as a masked write through SetMaskValue at a fixed offset. Each handler parses the text as a
 * double and checks its range. It then shifts the value into the high or low byte, or scales it to
 * hundredths, before the write, and on success records the text in the shared lastvalue field.
 * Invalid or unparseable input shows a message box and puts lastvalue back into the box, so Enter
 * handlers capture the text before editing begins. SetValueFromControl does the same from a
 * one-based register number and a byte position.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0110 : Form
    {
        #region Outputs

        #region MSB neni Bit

        /// <summary>
        /// Writes the AO2 maximum into the high byte at offset 155. The text is parsed,
        /// range-checked, shifted left 8 to line up with the 0xFF00 mask and handed to
        /// SetMaskValue. Example: 75 becomes 75 &lt;&lt; 8 = 19200 (0x4B00).
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_Leave(object sender, EventArgs e)
        {
            
            Control textBox = Cb_Outputs_AO2_Max_Value;
            long mask_ = 0xFF00;
            int offset_ = 155;


            // The shift matches the mask: 8 places the byte in bits 8 to 15 under 0xFF00, where 0
            // would leave it in the low byte.
            int offsetValue = 8;

            try
            {
                double v = Convert.ToDouble(textBox.Text);

                // The XOR is true only when exactly one test holds. Values at or below -0.1 make
                // both tests true and values above 100 make both false, so the accepted range is
                // above -0.1 up to 100. For example, 100 passes and 100.5 fails.
                if (v <= 100 ^ v <= -0.1)
                {

                    // Convert.ToInt64 rounds to the nearest integer with ties to even, so 42.5
                    // becomes 42 and 42.6 becomes 43 before the shift. The ushort cast keeps the
                    // low 16 bits.
                    ushort usval = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox.Text)) << offsetValue);
                    SetMaskValue(mask_, usval, offset_);

                    // Only a successful write updates lastvalue, which the reject paths below
                    // restore into the box.
                    lastvalue = textBox.Text;
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);

                    // Restores the text last accepted, or the text captured by an Enter handler.
                    textBox.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Parse failures, such as empty or non-numeric text, land here and get the same
                // message and rollback as an out-of-range value.
                string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                textBox.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same pattern as the AO2 maximum, but for the AO3 minimum in the low byte of offset 156.
        /// The mask is 0x00FF with no shift, so 30 is sent as 30 (0x001E).
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_Leave(object sender, EventArgs e)
        {

            Control textBox = Cb_Outputs_AO3_Min_Value;
            long mask_ = 0x00FF;
            int offset_ = 156;


            int offsetValue = 0;

            try
            {
                double v = Convert.ToDouble(textBox.Text);

                if (v <= 100 ^ v <= -0.1)
                {

                    ushort usval = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox.Text)) << offsetValue);
                    SetMaskValue(mask_, usval, offset_);

                    lastvalue = textBox.Text;
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);

                    textBox.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                textBox.Text = lastvalue;
            }
        }

        /// <summary>
        /// The AO3 maximum shares offset 156 with the AO3 minimum and fills the high byte instead,
        /// so both limits live in one word. 100 is sent as 25600 (0x6400).
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_Leave(object sender, EventArgs e)
        {

            Control textBox = Cb_Outputs_AO3_Max_Value;
            long mask_ = 0xFF00;
            int offset_ = 156;


            int offsetValue = 8;

            try
            {
                double v = Convert.ToDouble(textBox.Text);

                if (v <= 100 ^ v <= -0.1)
                {

                    ushort usval = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox.Text)) << offsetValue);
                    SetMaskValue(mask_, usval, offset_);

                    lastvalue = textBox.Text;
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);

                    textBox.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                textBox.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the manual fan value into the high byte of offset 9. The Enter handler stores
        /// the text shown before editing, so a rejected value restores it.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {

            Control textBox = Cb_Outputs_ManualOverFan_Value;
            long mask_ = 0xFF00;
            int offset_ = 9;

            int offsetValue = 8;

            try
            {
                double v = Convert.ToDouble(textBox.Text);

                if (v <= 100 ^ v <= -0.1)
                {

                    ushort usval = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox.Text)) << offsetValue);
                    SetMaskValue(mask_, usval, offset_);

                    lastvalue = textBox.Text;
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);

                    textBox.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                textBox.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the text before editing starts, so the Leave and KeyDown handlers can put it
        /// back when input is rejected.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }


        /// <summary>
        /// Acts only while allowwrite is set. Checking the box sets bit 0 of offset 9, forces the
        /// fan value to 100 and writes it to the high byte of the same offset. Unchecking only
        /// clears bit 0 and leaves the high byte as it was.
        /// </summary>
        private void Chb_Outputs_ManualFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverFan.Checked)
                {

                    SetMaskValue(0x0001, 1, 9);

                    // Setting Text here does not pass through the Leave validation, so the write
                    // below sends the value directly: 100 << 8 = 25600.
                    Cb_Outputs_ManualOverFan_Value.Text = "100";

                    // The write and the lastvalue update run while holding the form's monitor, the
                    // same lock the KeyDown and humidity handlers take.
                    Monitor.Enter(this);

                    ushort usval = (ushort)(Convert.ToInt64(
                                            Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text))
                                            << 8);
                    SetMaskValue(0xFF00, usval, 9);
                    // Keeps lastvalue in step, so a later rejected edit rolls back to 100.
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;

                    Monitor.Exit(this);

                }
                else
                {
                    SetMaskValue(0x0001, 0, 9);
                }
            }
        }



        /// <summary>
        /// Return writes the manual value to the high byte of offset 9. The Leave handler writes
        /// the same text to the same high byte. Other keys do nothing.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Same XOR range test as the Leave handlers, with the text parsed twice. A
                    // parse error throws into the catch below.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);

                        ushort usval = (ushort)(Convert.ToInt64(
                                            Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text))
                                                << 8);
                        SetMaskValue(0xFF00, usval, 9);
                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        const string caption = "Only number (0 -> 100)";

                        const MessageBoxButtons buttons = MessageBoxButtons.OK;

                        var result = MessageBox.Show(message, caption, buttons);


                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";

                const MessageBoxButtons buttons = MessageBoxButtons.OK;

                var result = MessageBox.Show(message, caption, buttons);

                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        #endregion

        #region RH korekce

        /// <summary>
        /// Remembers the humidity correction text on entry so a rejected edit can be undone.
        /// </summary>
        private void TbRHCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbRHCorr.Text;
        }

        /// <summary>
        /// Return commits the humidity correction and other keys are ignored. The Leave handler
        /// runs the same validation and write.
        /// </summary>
        private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The range of ±327.67 is inclusive, so after scaling by 100 the value stays
                    // within ±32767, the span of a signed 16-bit value. The & operator evaluates
                    // both comparisons.
                    if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67 & Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);

                        // Scales to hundredths and rounds: 12.34 becomes 1234 and -5.5 becomes
                        // -550. The long goes to SetMaskValue as is, with the full-word mask
                        // 0xFFFF at offset 141.
                        long sval = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                        SetMaskValue(0xFFFF, sval, 141);
                        lastvalue = TbRHCorr.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-327.67 ->327.67)";
                        const string caption = "Value out of range";

                        const MessageBoxButtons buttons = MessageBoxButtons.OK;

                        var result = MessageBox.Show(message, caption, buttons);


                        TbRHCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Non-numeric text shows the same "Value out of range" box and restores lastvalue.
                string message = "Only number (-327.67 ->327.67)";
                const string caption = "Value out of range";

                const MessageBoxButtons buttons = MessageBoxButtons.OK;

                var result = MessageBox.Show(message, caption, buttons);

                TbRHCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Because this commits on focus loss, a value confirmed with Return is written again when
        /// the box is left, giving the same scaled result.
        /// </summary>
        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67 & Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                {
                    Monitor.Enter(this);

                    long sval = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                    SetMaskValue(0xFFFF, sval, 141);
                    lastvalue = TbRHCorr.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-327.67 ->327.67)";
                    const string caption = "Value out of range";

                    const MessageBoxButtons buttons = MessageBoxButtons.OK;

                    var result = MessageBox.Show(message, caption, buttons);


                    TbRHCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-327.67 ->327.67)";
                const string caption = "Value out of range";

                const MessageBoxButtons buttons = MessageBoxButtons.OK;

                var result = MessageBox.Show(message, caption, buttons);

                TbRHCorr.Text = lastvalue;
            }
        }

        #endregion




        #endregion




        /// <summary>
        /// Generic form of the handlers above. reg is one-based and reg - 1 is the offset passed to
        /// SetMaskValue, while pos chooses the byte. Example: reg 156, pos "LSB" and text 42 give
        /// SetMaskValue(0x00FF, 42, 155).
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                var value = Convert.ToDouble(control.Text);

                // min and max are both inclusive, and they also build the message text on
                // rejection.
                if (value >= min && value <= max)
                {
                    // pos is compared case-sensitively. Any string other than "MSB" or "LSB"
                    // writes the whole 16-bit word.
                    if (pos == "MSB")
                    {
                        // The result goes to the shared field ushortvalue rather than a local. The
                        // cast keeps only the low 16 bits of the shifted value.
                        ushortvalue = (ushort)(Convert.ToInt64(value) << 8);

                        SetMaskValue(0xFF00, ushortvalue, reg - 1);

                    }
                    else if (pos == "LSB")
                    {
                        ushortvalue = (ushort)Convert.ToInt64(value);

                        SetMaskValue(0x00FF, ushortvalue, reg - 1);

                    }
                    else
                    {
                        // On the full-word path the mask is 0xFFFF with no shift. A negative value
                        // wraps through the ushort cast, so -1 becomes 65535.
                        ushortvalue = (ushort)Convert.ToInt64(value);
                        SetMaskValue(0xFFFF, ushortvalue, reg - 1);
                    }


                    // lastvalue is a form-wide field, so this overwrites whatever another box
                    // stored there.
                    lastvalue = control.Text;
                }
                else
                {
                    string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";

                    const MessageBoxButtons buttons = MessageBoxButtons.OK;

                    var result = MessageBox.Show(message, caption, buttons);


                    control.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";

                const MessageBoxButtons buttons = MessageBoxButtons.OK;

                var result = MessageBox.Show(message, caption, buttons);

                control.Text = lastvalue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, while the base
            // Form always gets to release its own resources next.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
