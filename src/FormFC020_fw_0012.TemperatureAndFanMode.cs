/*
 * Turns edits in the form's temperature, correction, manual-override, digital-input and fan-mode
 * controls into masked writes through SetMaskValue, each aimed at a fixed register number with a
 * fixed bit mask. Text boxes share one pattern: Enter saves the current text in lastvalue, then
 * Return in KeyDown or losing focus in Leave parses the text and checks its range with an XOR of
 * two comparisons. A valid value is scaled and written; an invalid one shows a message box and
 * restores lastvalue. Combo boxes, check boxes and radio buttons write only while allowwrite is
 * true, setting or clearing single bits or replacing whole words. Numeric writes run while holding
 * the form's monitor, together with the lastvalue update.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormFC020_fw_0012 : Form
    {
        /// <summary>
        /// Takes a snapshot of the text before editing. lastvalue is one field shared by every text
        /// box here, so each Enter overwrites it, and a revert restores the text of whichever box
        /// was entered last.
        /// </summary>
        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Only the Return key triggers parsing. Other keys fall through without touching the text,
        /// so typing never raises the message box.
        /// </summary>
        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second fails, so the
                    // accepted range is above -200 up to 199.99. For example, 25 gives true ^
                    // false = true, -250 gives true ^ true = false, and 250 gives false ^ false =
                    // false. Parsing follows the current culture's number format, and empty or
                    // non-numeric text throws into the catch below.
                    if ((Convert.ToDouble(this.SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.SetDayCoolingTemp.Text) <= -200))
                    {
                        // Locking on the form instance makes the register write and the lastvalue
                        // update one step, relative to any other code that locks on this form.
                        Monitor.Enter(this);
                        // The value is sent as an integer count of hundredths: 21.5 becomes 2150
                        // and -12.34 becomes -1234. Convert.ToInt64 rounds to the nearest integer,
                        // so a floating-point product such as 2149.9999 still gives 2150.
                        this.value = Convert.ToInt64(Convert.ToDouble(this.SetDayCoolingTemp.Text) * 100.0);
                        // Replaces all 16 bits of register 0x11 with the scaled value.
                        this.SetMaskValue(0xffffL, this.value, 0x11);
                        // An accepted value becomes the new fallback for later invalid input.
                        this.lastvalue = this.SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input is discarded, nothing is written, and the box shows
                        // the saved text again.
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.SetDayCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed, for example when it is empty or contains
                // letters. The same restore as the range failure applies.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.SetDayCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path whenever focus leaves the box, so a
        /// value is committed even without pressing Return. After a Return commit, leaving the box
        /// sends the same value again.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Non-finite input is rejected by the same XOR: positive infinity gives false ^
                // false and negative infinity gives true ^ true.
                if ((Convert.ToDouble(this.SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.SetDayCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    this.value = Convert.ToInt64(Convert.ToDouble(this.SetDayCoolingTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, this.value, 0x11);
                    this.lastvalue = this.SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.SetDayCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.SetDayCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Gives the night field its own fallback snapshot, because lastvalue is shared with the
        /// other boxes.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbSetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Works like the day handler but targets register 0x12.
        /// </summary>
        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is the same as for the day value: above -200 up to
                    // 199.99.
                    if ((Convert.ToDouble(this.TbSetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetNightCoolingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths, so 18 becomes 1800.
                        this.value = Convert.ToInt64(Convert.ToDouble(this.TbSetNightCoolingTemp.Text) * 100.0);
                        // Writes the full 16-bit word of register 0x12.
                        this.SetMaskValue(0xffffL, this.value, 0x12);
                        this.lastvalue = this.TbSetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.TbSetNightCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.TbSetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same range, scaling and register as the Return path
        /// above.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.TbSetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetNightCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    this.value = Convert.ToInt64(Convert.ToDouble(this.TbSetNightCoolingTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, this.value, 0x12);
                    this.lastvalue = this.TbSetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.TbSetNightCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.TbSetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text that a rejected depression value will be restored to.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbSetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Works like the other cooling handlers, but its target is register 0x13.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99. For example, -199.99 gives true ^
                    // false and is accepted, while -200 gives true ^ true and is rejected.
                    if ((Convert.ToDouble(this.TbSetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetDepressionCoolingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths, so 5.25 becomes 525.
                        this.value = Convert.ToInt64(Convert.ToDouble(this.TbSetDepressionCoolingTemp.Text) * 100.0);
                        // Writes the full 16-bit word of register 0x13.
                        this.SetMaskValue(0xffffL, this.value, 0x13);
                        this.lastvalue = this.TbSetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.TbSetDepressionCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.TbSetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss and follows the Return path step for step.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.TbSetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetDepressionCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    this.value = Convert.ToInt64(Convert.ToDouble(this.TbSetDepressionCoolingTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, this.value, 0x13);
                    this.lastvalue = this.TbSetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.TbSetDepressionCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.TbSetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the minimum relative correction box.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbMinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Accepts only zero or negative numbers and stores their magnitude.
        /// </summary>
        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The value is accepted when -655.35 < x <= 0. For example, -3 gives true ^
                    // false and is accepted, 1 gives false ^ false and is rejected, and -655.35
                    // itself gives true ^ true and is rejected.
                    if ((Convert.ToDouble(this.TbMinRelativeTempCorrection.Text) <= 0.0) ^ (Convert.ToDouble(this.TbMinRelativeTempCorrection.Text) <= -655.35))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 makes the stored value non-negative: -2.5 becomes
                        // 250, and the largest accepted magnitude, -655.34, becomes 65534, which
                        // fits the 0xffff mask.
                        this.value = Convert.ToInt64(Convert.ToDouble(this.TbMinRelativeTempCorrection.Text) * -100.0);
                        // Writes the full 16-bit word of register 0x20.
                        this.SetMaskValue(0xffffL, this.value, 0x20);
                        this.lastvalue = this.TbMinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-655,34 -> 0)", "Only number (-655,34 -> 0)", MessageBoxButtons.OK);
                        this.TbMinRelativeTempCorrection.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-655,34 -> 0)", "Only number (-655,34 -> 0)", MessageBoxButtons.OK);
                this.TbMinRelativeTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss using the same range and negated scaling as the Return path.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Zero is accepted because 0 <= 0.0 holds and 0 <= -655.35 does not, so 0 is
                // written as 0.
                if ((Convert.ToDouble(this.TbMinRelativeTempCorrection.Text) <= 0.0) ^ (Convert.ToDouble(this.TbMinRelativeTempCorrection.Text) <= -655.35))
                {
                    Monitor.Enter(this);
                    this.value = Convert.ToInt64(Convert.ToDouble(this.TbMinRelativeTempCorrection.Text) * -100.0);
                    this.SetMaskValue(0xffffL, this.value, 0x20);
                    this.lastvalue = this.TbMinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-655,35 -> 0)", "Only number (-655,35 -> 0)", MessageBoxButtons.OK);
                    this.TbMinRelativeTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-655,35 -> 0)", "Only number (-655,35 -> 0)", MessageBoxButtons.OK);
                this.TbMinRelativeTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the maximum relative correction box.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbMaxRelativeTempCorrection.Text;
        }

        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The value is accepted when 0 <= x <= 655.35. For example, 655.35 gives true
                    // ^ false and is accepted, -0.01 gives true ^ true and is rejected, and 0
                    // passes because 0 < 0.0 is false.
                    if ((Convert.ToDouble(this.TbMaxRelativeTempCorrection.Text) <= 655.35) ^ (Convert.ToDouble(this.TbMaxRelativeTempCorrection.Text) < 0.0))
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths: 12.3 becomes 1230, and the top value
                        // 655.35 becomes 65535, which fills the 16-bit mask exactly.
                        this.value = Convert.ToInt64(Convert.ToDouble(this.TbMaxRelativeTempCorrection.Text) * 100.0);
                        // Writes the full 16-bit word of register 0x21.
                        this.SetMaskValue(0xffffL, this.value, 0x21);
                        this.lastvalue = this.TbMaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 635,35)", "Only number (0 -> 635,35)", MessageBoxButtons.OK);
                        this.TbMaxRelativeTempCorrection.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 635,35)", "Only number (0 -> 635,35)", MessageBoxButtons.OK);
                this.TbMaxRelativeTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss to the same register and with the same scaling as the Return path.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The two comparisons appear in the other order than in KeyDown. XOR is symmetric,
                // so the accepted range is the same.
                if ((Convert.ToDouble(this.TbMaxRelativeTempCorrection.Text) < 0.0) ^ (Convert.ToDouble(this.TbMaxRelativeTempCorrection.Text) <= 655.35))
                {
                    Monitor.Enter(this);
                    this.value = Convert.ToInt64(Convert.ToDouble(this.TbMaxRelativeTempCorrection.Text) * 100.0);
                    this.SetMaskValue(0xffffL, this.value, 0x21);
                    this.lastvalue = this.TbMaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 635,35)", "Only number (0 -> 635,35)", MessageBoxButtons.OK);
                    this.TbMaxRelativeTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 635,35)", "Only number (0 -> 635,35)", MessageBoxButtons.OK);
                this.TbMaxRelativeTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Maps the combo text to the high byte of register 9 under the 0xff00 mask, so Stage 2
        /// writes 0x200. The low byte, where the override check boxes below keep bits 0 to 2, is
        /// left alone. The comparisons are exact string matches, and any other text writes nothing.
        /// </summary>
        private void CbManualoverfan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbManualoverfan.Text == "Off")
                {
                    this.SetMaskValue(0xff00L, 0L, 9);
                }
                if (this.CbManualoverfan.Text == "Stage 1")
                {
                    this.SetMaskValue(0xff00L, 0x100L, 9);
                }
                if (this.CbManualoverfan.Text == "Stage 2")
                {
                    this.SetMaskValue(0xff00L, 0x200L, 9);
                }
                if (this.CbManualoverfan.Text == "Stage 3")
                {
                    this.SetMaskValue(0xff00L, 0x300L, 9);
                }
            }
        }

        /// <summary>
        /// Snapshot for the manual heat percentage box.
        /// </summary>
        private void TbManualoverheat_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbManualoverheat.Text;
        }

        /// <summary>
        /// Sends a whole-number percentage to the low byte of register 10.
        /// </summary>
        private void TbManualoverheat_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The value is accepted when -0.1 < x <= 100. For example, -0.05 passes and
                    // later rounds to 0, while -0.1 gives true ^ true and is rejected.
                    if ((Convert.ToDouble(this.TbManualoverheat.Text) <= 100.0) ^ (Convert.ToDouble(this.TbManualoverheat.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // The value is rounded to a whole number before the ushort cast, so 42.6
                        // becomes 43. Every accepted value fits in one byte.
                        ushort heat = (ushort) Convert.ToInt64(Convert.ToDouble(this.TbManualoverheat.Text));
                        // The 0xff mask keeps the high byte of register 10, which holds the
                        // cooling percentage.
                        this.SetMaskValue(0xffL, heat, 10);
                        this.lastvalue = this.TbManualoverheat.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        this.TbManualoverheat.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                this.TbManualoverheat.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same range, rounding and low-byte write as the Return
        /// path.
        /// </summary>
        private void TbManualoverheat_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.TbManualoverheat.Text) <= 100.0) ^ (Convert.ToDouble(this.TbManualoverheat.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort heat = (ushort) Convert.ToInt64(Convert.ToDouble(this.TbManualoverheat.Text));
                    this.SetMaskValue(0xffL, heat, 10);
                    this.lastvalue = this.TbManualoverheat.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    this.TbManualoverheat.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                this.TbManualoverheat.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Uses bit 0 of register 9 as the manual fan override flag.
        /// </summary>
        private void ChbManualoverfan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.ChbManualoverfan.Checked)
                {
                    this.SetMaskValue(1L, 1L, 9);
                    // Checking the box also puts Stage 1 into the combo box text. Unchecking only
                    // clears the flag and leaves the combo text as it is.
                    this.CbManualoverfan.Text = "Stage 1";
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Uses bit 1 of register 9 as the manual heat override flag.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.ChbManualOverheat.Checked)
                {
                    this.SetMaskValue(2L, 2L, 9);
                    // Checking the box forces the heat percentage to 100 and writes it at once to
                    // the low byte of register 10. lastvalue is set to the same text, so a later
                    // revert lands on 100.
                    this.TbManualoverheat.Text = "100";
                    Monitor.Enter(this);
                    ushort heat = (ushort) Convert.ToInt64(Convert.ToDouble(this.TbManualoverheat.Text));
                    this.SetMaskValue(0xffL, heat, 10);
                    this.lastvalue = this.TbManualoverheat.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only the flag and leaves the percentage in register 10
                    // unchanged.
                    this.SetMaskValue(2L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Uses bit 2 of register 9 as the manual cooling override flag.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.ChbManualOverCool.Checked)
                {
                    this.SetMaskValue(4L, 4L, 9);
                    this.TbManualovercool.Text = "100";
                    Monitor.Enter(this);
                    // The percentage is shifted into the high byte: 100 << 8 = 0x6400. The 0xff00
                    // mask keeps the heat byte in the low half.
                    ushort cool = (ushort) (Convert.ToInt64(Convert.ToDouble(this.TbManualovercool.Text)) << 8);
                    this.SetMaskValue(0xff00L, cool, 10);
                    this.lastvalue = this.TbManualovercool.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only the flag, and the cooling byte stays as last written.
                    this.SetMaskValue(4L, 0L, 9);
                }
            }
        }

        private void TbManualovercool_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbManualovercool.Text;
        }

        /// <summary>
        /// Mirrors the heat handler but writes to the high byte of register 10.
        /// </summary>
        private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts the same range as the heat box: above -0.1 up to 100.
                    if ((Convert.ToDouble(this.TbManualovercool.Text) <= 100.0) ^ (Convert.ToDouble(this.TbManualovercool.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // The value is rounded first and then shifted, so 37 becomes 0x2500.
                        // Shifting 100 gives 0x6400, which still fits the ushort.
                        ushort cool = (ushort) (Convert.ToInt64(Convert.ToDouble(this.TbManualovercool.Text)) << 8);
                        this.SetMaskValue(0xff00L, cool, 10);
                        this.lastvalue = this.TbManualovercool.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        this.TbManualovercool.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                this.TbManualovercool.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss using the same shift and mask as the Return path.
        /// </summary>
        private void TbManualovercool_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.TbManualovercool.Text) <= 100.0) ^ (Convert.ToDouble(this.TbManualovercool.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort cool = (ushort) (Convert.ToInt64(Convert.ToDouble(this.TbManualovercool.Text)) << 8);
                    this.SetMaskValue(0xff00L, cool, 10);
                    this.lastvalue = this.TbManualovercool.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    this.TbManualovercool.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                this.TbManualovercool.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Bits 8 to 11 of register 0x19 belong to DI1 to DI4. Index 0 sets the bit and index 1
        /// clears it. Any other index, such as -1 when nothing is selected, writes nothing.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbInputsDI1regulationDI1.SelectedIndex == 0)
                {
                    this.SetMaskValue(0x100L, 0x100L, 0x19);
                }
                if (this.CbInputsDI1regulationDI1.SelectedIndex == 1)
                {
                    this.SetMaskValue(0x100L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Uses bit 9 (0x200) of register 0x19, with the same index mapping as DI1.
        /// </summary>
        private void CbInputsDI2regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbInputsDI2regulationDI2.SelectedIndex == 0)
                {
                    this.SetMaskValue(0x200L, 0x200L, 0x19);
                }
                if (this.CbInputsDI2regulationDI2.SelectedIndex == 1)
                {
                    this.SetMaskValue(0x200L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Uses bit 10 (0x400) of register 0x19. Index 0 sets the bit and index 1 clears it.
        /// </summary>
        private void CbInputsDI3regulationDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbInputsDI3regulationDI3.SelectedIndex == 0)
                {
                    this.SetMaskValue(0x400L, 0x400L, 0x19);
                }
                if (this.CbInputsDI3regulationDI3.SelectedIndex == 1)
                {
                    this.SetMaskValue(0x400L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Uses bit 11 (0x800) of register 0x19. Index 0 sets the bit and index 1 clears it.
        /// </summary>
        private void CbInputsDI4regulationDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbInputsDI4regulationDI4.SelectedIndex == 0)
                {
                    this.SetMaskValue(0x800L, 0x800L, 0x19);
                }
                if (this.CbInputsDI4regulationDI4.SelectedIndex == 1)
                {
                    this.SetMaskValue(0x800L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Bits 12 to 15 of the same register 0x19 hold the normal state of DI1 to DI4. The sense
        /// is the reverse of the regulation bits: index 0 clears the bit and index 1 sets it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbInputsNormalStateDI1.SelectedIndex == 0)
                {
                    this.SetMaskValue(0x1000L, 0L, 0x19);
                }
                if (this.CbInputsNormalStateDI1.SelectedIndex == 1)
                {
                    this.SetMaskValue(0x1000L, 0x1000L, 0x19);
                }
            }
        }

        /// <summary>
        /// Uses bit 13 (0x2000) of register 0x19. Index 1 sets the bit and index 0 clears it.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbInputsNormalStateDI2.SelectedIndex == 0)
                {
                    this.SetMaskValue(0x2000L, 0L, 0x19);
                }
                if (this.CbInputsNormalStateDI2.SelectedIndex == 1)
                {
                    this.SetMaskValue(0x2000L, 0x2000L, 0x19);
                }
            }
        }

        /// <summary>
        /// Uses bit 14 (0x4000) of register 0x19, with the same reversed mapping.
        /// </summary>
        private void CbInputsNormalStateDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbInputsNormalStateDI3.SelectedIndex == 0)
                {
                    this.SetMaskValue(0x4000L, 0L, 0x19);
                }
                if (this.CbInputsNormalStateDI3.SelectedIndex == 1)
                {
                    this.SetMaskValue(0x4000L, 0x4000L, 0x19);
                }
            }
        }

        /// <summary>
        /// Uses bit 15 (0x8000) of register 0x19. Index 1 sets the bit and index 0 clears it.
        /// </summary>
        private void CbInputsNormalStateDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbInputsNormalStateDI4.SelectedIndex == 0)
                {
                    this.SetMaskValue(0x8000L, 0L, 0x19);
                }
                if (this.CbInputsNormalStateDI4.SelectedIndex == 1)
                {
                    this.SetMaskValue(0x8000L, 0x8000L, 0x19);
                }
            }
        }

        /// <summary>
        /// Register 0x2e holds one allowed-mode bit each for Auto (1), Off (2), Man1 (4), Man2 (8)
        /// and Man3 (0x10). Each check box also enables or disables the matching radio button, so
        /// only allowed modes can be chosen. Both steps are skipped while allowwrite is false.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Auto.Checked)
                {
                    this.SetMaskValue(1L, 1L, 0x2e);
                    this.Rb_FanMode_Set_Auto.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 0x2e);
                    this.Rb_FanMode_Set_Auto.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Uses bit 1 of register 0x2e and controls whether the Off radio button is enabled.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Off.Checked)
                {
                    this.SetMaskValue(2L, 2L, 0x2e);
                    this.Rb_FanMode_Set_Off.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(2L, 0L, 0x2e);
                    this.Rb_FanMode_Set_Off.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Uses bit 2 of register 0x2e and controls whether the Man1 radio button is enabled.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man1.Checked)
                {
                    this.SetMaskValue(4L, 4L, 0x2e);
                    this.Rb_FanMode_Set_Man1.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 0x2e);
                    this.Rb_FanMode_Set_Man1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Uses bit 3 of register 0x2e and controls whether the Man2 radio button is enabled.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man2.Checked)
                {
                    this.SetMaskValue(8L, 8L, 0x2e);
                    this.Rb_FanMode_Set_Man2.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(8L, 0L, 0x2e);
                    this.Rb_FanMode_Set_Man2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Uses bit 4 of register 0x2e and controls whether the Man3 radio button is enabled.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man3.Checked)
                {
                    this.SetMaskValue(0x10L, 0x10L, 0x2e);
                    this.Rb_FanMode_Set_Man3.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(0x10L, 0L, 0x2e);
                    this.Rb_FanMode_Set_Man3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Replaces all of register 0x17 with 0x8000 plus the mode's bit from register 0x2e, so
        /// Auto writes 0x8001. CheckedChanged fires both for the radio being cleared and for the
        /// one being set, so the Checked test lets only the newly selected mode write.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Auto.Checked)
            {
                this.SetMaskValue(0xffffL, 0x8001L, 0x17);
            }
        }

        /// <summary>
        /// Off writes 0x8002, which is 0x8000 plus the Off bit 2.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Off.Checked)
            {
                this.SetMaskValue(0xffffL, 0x8002L, 0x17);
            }
        }

        /// <summary>
        /// Man1 writes 0x8004, which is 0x8000 plus the Man1 bit 4.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man1.Checked)
            {
                this.SetMaskValue(0xffffL, 0x8004L, 0x17);
            }
        }

        /// <summary>
        /// Man2 writes 0x8008, which is 0x8000 plus the Man2 bit 8.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man2.Checked)
            {
                this.SetMaskValue(0xffffL, 0x8008L, 0x17);
            }
        }

        /// <summary>
        /// Man3 writes 0x8010, which is 0x8000 plus the Man3 bit 0x10.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man3.Checked)
            {
                this.SetMaskValue(0xffffL, 0x8010L, 0x17);
            }
        }

        /// <summary>
        /// Hands off to writealltoeeprom and does no work of its own.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        /// <summary>
        /// Hands off to TimeSynchronize and does no work of its own.
        /// </summary>
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            this.TimeSynchronize();
        }
    }
}
