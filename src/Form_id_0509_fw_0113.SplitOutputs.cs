/*
 * Checks numbers typed into output-setting boxes and packs each one into one byte of a 16-bit
 * register. Each handler parses its own box and accepts a value above -0.1 and at most 100. It
 * rounds the value to a whole number, shifts it into the low byte (shift 0, mask 0xFF) or the high
 * byte (shift 8, mask 0xFF00), and passes mask, value and register number to SetMaskValue. Two
 * boxes share each register, one per byte: 148 to 151 for the split outputs and 154 to 156 for the
 * AO min/max pairs. The single lastvalue field holds the text restored after a rejected entry;
 * focus-enter handlers fill it, and every accepted write updates it.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0113
    {
        /// <summary>
        /// Commits the Heat_100 box to the low byte of register 150 when Enter goes down. Any other
        /// key leaves the box and the register untouched.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_100_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The control is taken from the field rather than from sender, so this handler
                // always reads and restores this one box, whichever control raised the event.
                Control sender_ = Cb_Outputs_SplitAO2_Heat_100_Value;
                // Mask 0xFF with shift 0 keeps the value in bits 0 to 7. The Heat_0 box writes the
                // high byte of the same register 150.
                long maska = 0xFF;
                UInt16 register = 150;
                int shift = 0x00;

                try
                {
                    // Relational operators bind tighter than ^, so this reads (x <= 100) XOR (x <=
                    // -0.1). It is true only for -0.1 < x <= 100. For 150 both sides are false,
                    // and for -5 both are true, so both are rejected; NaN fails both tests and is
                    // rejected too. Text that will not parse, such as an empty box or letters,
                    // throws instead and goes to the catch.
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // Convert.ToInt64 rounds half to even, so 42.5 becomes 42 and 43.5 becomes
                        // 44. An entry of -0.05 passes the check and rounds to 0, and 99.7 rounds
                        // to 100. With shift 0 the number sent is the rounded value itself, at
                        // most 100.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        // Storing the accepted text makes it the rollback value for the next bad
                        // entry.
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // The dialog is modal, so the restore on the next line runs only after the
                        // user clicks OK.
                        result = MessageBox.Show(msg, caption, buttons);
                        // Writing lastvalue back throws away the rejected text. The box then shows
                        // the last accepted or captured text, and nothing is sent to the register.
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Same path as the Heat_100 handler, but it targets the high byte of register 150, so the
        /// two boxes together fill one 16-bit word.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_SplitAO2_Heat_0_Value;
                // Mask 0xFF00 pairs with shift 8. An entry of 20 becomes 20 << 8 = 5120 (0x1400),
                // which lies wholly inside the mask.
                long maska = 0xFF00;
                UInt16 register = 150;
                int shift = 0x08;

                try
                {
                    // The range is -0.1 < x <= 100 as before. An entry of 100.4 is rejected even
                    // though it would round to 100, because the test runs on the unrounded double.
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // The largest accepted entry, 100, becomes 100 << 8 = 25600 (0x6400), well
                        // inside UInt16, so the cast cannot wrap.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        // Only a value that reached SetMaskValue becomes the new rollback text.
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    // Empty or non-numeric text ends here. The message is the same one the range
                    // branch shows.
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the Cool_100 box to the low byte of register 151 on Enter.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_100_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_SplitAO2_Cool_100_Value;
                // The Cool_0 box supplies the high byte of register 151.
                long maska = 0xFF;
                UInt16 register = 151;
                int shift = 0x00;

                try
                {
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // An entry of 7.5 rounds to 8 (half to even) and stays 8 after the zero
                        // shift.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        // The accepted text becomes the rollback value for later rejections.
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        // Out-of-range input is not clamped; the box reverts instead.
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the Cool_0 box to the high byte of register 151 on Enter.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_SplitAO2_Cool_0_Value;
                long maska = 0xFF00;
                UInt16 register = 151;
                // The shift and the mask must change together. Shifting by 8 under mask 0xFF would
                // leave the value outside the masked bits.
                int shift = 0x08;

                try
                {
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // An entry of 100 is sent here as 0x6400, and an entry of 1 as 0x0100.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    // A parse failure restores the same stored text as a range failure.
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the Heat_100 box, so the value is committed without pressing
        /// Enter. It writes the low byte of register 148 with the same range check and rollback as
        /// the key handlers.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_SplitAO1_Heat_100_Value;
            long maska = 0xFF;
            UInt16 register = 148;
            int shift = 0x00;

            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    // Record the accepted text as the rollback value.
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    // lastvalue is one field shared by every handler. It holds whatever the most
                    // recent focus-enter handler or accepted write stored.
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave handler for the Heat_0 box, which writes the high byte of register 148.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_0_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_SplitAO1_Heat_0_Value;
            long maska = 0xFF00;
            UInt16 register = 148;
            // Example: 3 becomes 3 << 8 = 768 (0x0300), which has no bits in the low byte that
            // belongs to the Heat_100 box.
            int shift = 0x08;

            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    // Rounding comes before the shift, so 2.6 becomes 3 and then 0x0300.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    // The rejected text is replaced before focus settles on the next control.
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave handler for the Cool_100 box, which writes the low byte of register 149.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_100_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_SplitAO1_Cool_100_Value;
            long maska = 0xFF;
            UInt16 register = 149;
            int shift = 0x00;

            try
            {
                // Zero passes because 0 > -0.1, while -0.1 itself is rejected because the second
                // test is inclusive.
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    // Restore the previous text; no register write happens on this path.
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave handler for the Cool_0 box, which writes the high byte of register 149.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_0_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_SplitAO1_Cool_0_Value;
            long maska = 0xFF00;
            UInt16 register = 149;
            int shift = 0x08;

            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    // An entry of 64.5 rounds to 64 and is sent as 64 << 8 = 16384 (0x4000).
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    // A rejected value leaves register 149 unchanged and reverts the box.
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart of the Enter-key handler for the same box. Pressing Enter and
        /// then leaving sends the same low byte of register 150 twice.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_100_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_SplitAO2_Heat_100_Value;
            long maska = 0xFF;
            UInt16 register = 150;
            int shift = 0x00;

            try
            {
                // The text is read again here, so an edit made after the Enter write is what gets
                // checked and sent.
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    // A repeated accepted write stores the same text again.
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart of the Heat_0 key handler, which writes the high byte of
        /// register 150.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_0_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_SplitAO2_Heat_0_Value;
            long maska = 0xFF00;
            UInt16 register = 150;
            int shift = 0x08;
            
            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    // Same rounding and shift as the key handler, so both paths produce identical
                    // values for the same text.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart of the Cool_100 key handler, which writes the low byte of
        /// register 151.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_100_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_SplitAO2_Cool_100_Value;
            long maska = 0xFF;
            UInt16 register = 151;
            int shift = 0x00;

            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    // An entry of 12.5 rounds to 12 here, not 13, because of half-to-even
                    // rounding.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart of the Cool_0 key handler, which writes the high byte of
        /// register 151.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_0_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_SplitAO2_Cool_0_Value;
            long maska = 0xFF00;
            UInt16 register = 151;
            int shift = 0x08;

            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    // An entry of 50 becomes 12800 (0x3200) under mask 0xFF00.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        private void toolStripStatusSTATUS_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Captures the AO1 Min text when the box gains focus, so a rejected entry there rolls back
        /// to what the box held on arrival.
        /// </summary>
        private void Cb_Outputs_AO1_Min_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO1_Min_Value.Text;
        }

        /// <summary>
        /// Captures the AO1 Max text on focus as its rollback value.
        /// </summary>
        private void Cb_Outputs_AO1_Max_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO1_Max_Value.Text;
        }

        /// <summary>
        /// Captures the AO2 Min text on focus as its rollback value.
        /// </summary>
        private void Cb_Outputs_AO2_Min_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO2_Min_Value.Text;
        }

        /// <summary>
        /// Captures the AO2 Max text on focus as its rollback value.
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO2_Max_Value.Text;
        }

        /// <summary>
        /// Captures the AO3 Min text on focus as its rollback value.
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO3_Min_Value.Text;
        }

        /// <summary>
        /// Captures the AO3 Max text on focus as its rollback value.
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO3_Max_Value.Text;
        }

        /// <summary>
        /// Commits the AO1 Min box to the low byte of register 154 on Enter. AO1 Max fills the high
        /// byte.
        /// </summary>
        private void Cb_Outputs_AO1_Min_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_AO1_Min_Value;
                long maska = 0xFF;
                // Register 154 holds the AO1 pair: the min value in bits 0 to 7 and the max value
                // in bits 8 to 15.
                UInt16 register = 154;
                int shift = 0x00;

                try
                {
                    // No check compares min against max; each byte is validated on its own against
                    // the 0 to 100 range.
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // An entry of 10 is sent as 10 under mask 0xFF.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        // The restored text is the focus-enter snapshot unless an accepted write
                        // has updated it since.
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the AO1 Max box to the high byte of register 154 on Enter.
        /// </summary>
        private void Cb_Outputs_AO1_Max_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_AO1_Max_Value;
                long maska = 0xFF00;
                UInt16 register = 154;
                int shift = 0x08;

                try
                {
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // An entry of 90 becomes 90 << 8 = 23040 (0x5A00).
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        // Rollback to the stored text, as in the other handlers.
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the AO2 Min box to the low byte of register 155 on Enter.
        /// </summary>
        private void Cb_Outputs_AO2_Min_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_AO2_Min_Value;
                long maska = 0xFF;
                UInt16 register = 155;
                int shift = 0x00;

                try
                {
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // An entry of 0.4 rounds to 0 and is sent as 0.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Handles key release rather than key press, so the write happens when Enter comes back
        /// up. Otherwise it is the same as the other Max handlers and uses the high byte of
        /// register 155.
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_AO2_Max_Value;
                long maska = 0xFF00;
                UInt16 register = 155; 
                int shift = 0x08;

                try
                {
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // An entry of 75 becomes 75 << 8 = 19200 (0x4B00).
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        // Reverts to lastvalue; nothing is sent for a rejected entry.
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the AO3 Min box to the low byte of register 156 on Enter.
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_AO3_Min_Value;
                long maska = 0xFF;
                UInt16 register = 156;
                int shift = 0x00;

                try
                {
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // An entry of 33.5 rounds to 34 (half to even) and is sent unshifted.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the AO3 Max box to the high byte of register 156 on Enter.
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Control sender_ = Cb_Outputs_AO3_Max_Value;
                long maska = 0xFF00;
                UInt16 register = 156;
                int shift = 0x08;

                try
                {
                    if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                    {
                        // An entry of 100 is sent as 0x6400; an entry of 99.5 rounds to 100 and
                        // gives the same word.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                        SetMaskValue(maska, value, register);
                        lastvalue = sender_.Text;
                    }
                    else
                    {
                        string msg = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(msg, caption, buttons);
                        sender_.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Focus-leave counterpart of the AO1 Min key handler, which writes the low byte of
        /// register 154.
        /// </summary>
        private void Cb_Outputs_AO1_Min_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_AO1_Min_Value;
            long maska = 0xFF;
            UInt16 register = 154;
            int shift = 0x00;

            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    // The accepted text replaces the snapshot taken when the box was entered.
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    // Leaving with bad text puts back the text the box held on entry, or the last
                    // accepted text.
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart of the AO1 Max key handler, which writes the high byte of
        /// register 154.
        /// </summary>
        private void Cb_Outputs_AO1_Max_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_AO1_Max_Value;
            long maska = 0xFF00;
            UInt16 register = 154;
            int shift = 0x08;

            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    // An entry of 80 is sent as 20480 (0x5000).
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                sender_.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave counterpart of the AO2 Min key handler, which writes the low byte of
        /// register 155.
        /// </summary>
        private void Cb_Outputs_AO2_Min_Value_Leave(object sender, EventArgs e)
        {
            Control sender_ = Cb_Outputs_AO2_Min_Value;
            long maska = 0xFF;
            UInt16 register = 155;
            int shift = 0x00;

            try
            {
                if (Convert.ToDouble(sender_.Text) <= 100 ^ (Convert.ToDouble(sender_.Text) <= -0.1))
                {
                    // An entry of 5 is sent as 5 under mask 0xFF.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(sender_.Text)) << shift);
                    SetMaskValue(maska, value, register);
                    lastvalue = sender_.Text;
                }
                else
                {
                    string msg = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(msg, caption, buttons);
                    sender_.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msg = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, caption, buttons);
                // A parse failure on leaving restores the stored text and sends nothing.
                sender_.Text = lastvalue;
            }
        }
    }

}
