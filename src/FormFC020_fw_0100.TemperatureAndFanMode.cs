/*
 * Turns edits on the form's temperature, manual override, digital-input and fan-mode controls into
 * masked writes through SetMaskValue. Each call passes a bit mask, a value already shifted into
 * that mask's position, and a number that differs per setting. Text boxes follow one pattern:
 * Enter saves the current text in the shared lastvalue field, then Return or leaving the box
 * parses it, range-checks it, scales it and writes it. Bad input shows a message and restores
 * lastvalue. Combo boxes, check boxes and radio buttons write only while allowwrite is true, so
 * changing them otherwise only changes the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC020_fw_0100 : Form
    {

        /// <summary>
        /// Saves the text as it was on arrival so a rejected entry can be put back. One lastvalue
        /// field serves every text box in this form, so the restored value is correct only because
        /// Enter runs for a box before its KeyDown or Leave.
        /// </summary>
        private void SetDayCoolingTemp_Enter(object sender, EventArgs e) { lastvalue = SetDayCoolingTemp.Text; }
        /// <summary>
        /// Acts only on Return; other keys pass through untouched. The text is parsed again in each
        /// step, so all three parses see the same string.
        /// </summary>
        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR of the two tests accepts only values above -200 and up to 199.99.
                    // For example, 21.5 gives true ^ false and is accepted, -250 gives true ^ true
                    // and is rejected, and 250 gives false ^ false and is rejected. Parsing
                    // follows the current culture, so the decimal separator expected depends on
                    // it.
                    if ((Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99) ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200D)
                    {
                        // Holds the form's own lock while the write and the lastvalue update
                        // happen. Other code that locks this same form object cannot run in
                        // between.
                        Monitor.Enter(this);
                        // Stores hundredths in the form's value field. For example, 21.5 becomes
                        // 2150 and -5.25 becomes -525. Convert.ToInt64 rounds to the nearest
                        // integer, with halves going to the even neighbour.
                        value = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
                        // The 0xFFFF mask covers the whole 16-bit word. The day cooling setting
                        // uses number 17.
                        SetMaskValue(0xFFFF, value, 17);
                        // The accepted text becomes the new fallback, so a later bad entry reverts
                        // to this value rather than to the value the box had on arrival.
                        lastvalue = SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        // An out-of-range number is not written. The box goes back to the last
                        // accepted or arrival text.
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write when focus leaves the box. After Return has already
        /// written a value, leaving sends that same value a second time.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99) ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200D)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 17);
                    lastvalue = SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same flow as the day cooling box, for the night cooling value.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e) { lastvalue = TbSetNightCoolingTemp.Text; }
        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99) ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200D)
                    {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
                        // Night cooling uses number 18. The scaling is unchanged: 18.25 becomes
                        // 1825.
                        SetMaskValue(0xFFFF, value, 18);
                        lastvalue = TbSetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        TbSetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetNightCoolingTemp.Text = lastvalue;
            }
        }
        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99) ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200D)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 18);
                    lastvalue = TbSetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    TbSetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same flow again, for the depression cooling value.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e) { lastvalue = TbSetDepressionCoolingTemp.Text; }
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99) ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200D)
                    {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
                        // Depression cooling uses number 19. The value is still in hundredths.
                        SetMaskValue(0xFFFF, value, 19);
                        lastvalue = TbSetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        TbSetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99) ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200D)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 19);
                    lastvalue = TbSetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    TbSetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the arrival text for the minimum relative correction box, which accepts only zero
        /// or negative numbers.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e) { lastvalue = TbMinRelativeTempCorrection.Text; }
        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -655.35 and up to 0. For example, -3 gives true ^ false
                    // and is accepted, while 1 gives false ^ false and -700 gives true ^ true, and
                    // both are rejected.
                    if ((Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= (0.0D)) ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= (-655.35D))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 turns the non-positive entry into a non-negative
                        // count of hundredths. For example, -1.5 becomes 150 and -655.34 becomes
                        // 65534, which still fits in 16 bits.
                        value = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * -100);
                        // The minimum correction uses number 32, with the whole word masked.
                        SetMaskValue(0xFFFF, value, 32);
                        lastvalue = TbMinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        MessageBox.Show("Only number (-655,34 -> 0)", "Only number (-655,34 -> 0)", MessageBoxButtons.OK);
                        TbMinRelativeTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-655,34 -> 0)", "Only number (-655,34 -> 0)", MessageBoxButtons.OK);
                TbMinRelativeTempCorrection.Text = lastvalue;
            }
        }
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= (0.0D)) ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= (-655.35D))
                {
                    Monitor.Enter(this);
                    // Same negation as on Return. For example, 0 becomes 0 and -0.25 becomes 25.
                    value = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(0xFFFF, value, 32);
                    lastvalue = TbMinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    MessageBox.Show("Only number (-655,35 -> 0)", "Only number (-655,35 -> 0)", MessageBoxButtons.OK);
                    TbMinRelativeTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-655,35 -> 0)", "Only number (-655,35 -> 0)", MessageBoxButtons.OK);
                TbMinRelativeTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the arrival text for the maximum relative correction box.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e) { lastvalue = TbMaxRelativeTempCorrection.Text; }
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This accepts 0 <= x <= 655.35. Below 0 both sides are true and the entry
                    // is rejected.
                    if ((Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= (655.35D)) ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) < (0.0D))
                    {
                        Monitor.Enter(this);
                        // Stores hundredths. For example, 2.5 becomes 250, and the upper limit
                        // 655.35 becomes 65535, the largest 16-bit value.
                        value = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
                        // The maximum correction uses number 33.
                        SetMaskValue(0xFFFF, value, 33);
                        lastvalue = TbMaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        MessageBox.Show("Only number (0 -> 635,35)", "Only number (0 -> 635,35)", MessageBoxButtons.OK);
                        TbMaxRelativeTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 635,35)", "Only number (0 -> 635,35)", MessageBoxButtons.OK);
                TbMaxRelativeTempCorrection.Text = lastvalue;
            }
        }
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The operands are in the opposite order from the KeyDown check, but XOR gives the
                // same result: 0 <= x <= 655.35.
                if ((Convert.ToDouble(TbMaxRelativeTempCorrection.Text) < (0.0D)) ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= (655.35D))
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, value, 33);
                    lastvalue = TbMaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    MessageBox.Show("Only number (0 -> 635,35)", "Only number (0 -> 635,35)", MessageBoxButtons.OK);
                    TbMaxRelativeTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 635,35)", "Only number (0 -> 635,35)", MessageBoxButtons.OK);
                TbMaxRelativeTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the selected fan stage into the high byte of setting 9. Only the high byte
        /// changes, because of the 0xFF00 mask, so the flag bits in the low byte keep their state.
        /// </summary>
        private void CbManualoverfan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The match is on the exact item text. Any text other than these four writes
                // nothing. For example, "Stage 2" puts 0x02 in the high byte as 0x0200.
                if (CbManualoverfan.Text == "Off") { SetMaskValue(0xFF00, 0x0000, 9); }
                if (CbManualoverfan.Text == "Stage 1") { SetMaskValue(0xFF00, 0x0100, 9); }
                if (CbManualoverfan.Text == "Stage 2") { SetMaskValue(0xFF00, 0x0200, 9); }
                if (CbManualoverfan.Text == "Stage 3") { SetMaskValue(0xFF00, 0x0300, 9); }
            }
        }
        private void TbManualoverheat_Enter(object sender, EventArgs e) { lastvalue = TbManualoverheat.Text; }
        /// <summary>
        /// Manual overheat percentage. The check, write and revert follow the temperature boxes,
        /// but there is no scaling by 100.
        /// </summary>
        private void TbManualoverheat_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -0.1 and up to 100. A value such as -0.05 passes and
                    // then rounds to 0.
                    if ((Convert.ToDouble(TbManualoverheat.Text) <= 100.0D) ^ Convert.ToDouble(TbManualoverheat.Text) <= -0.1D)
                    {
                        Monitor.Enter(this);
                        // This local value hides the form's value field within the block. The
                        // whole percentage is rounded, halves to even, so 50.5 becomes 50 and 51.5
                        // becomes 52, then cast to 16 bits.
                        UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualoverheat.Text));
                        // The percentage goes into the low byte of setting 10, through the 0x00FF
                        // mask. The high byte of that word holds the overcool percentage and is
                        // left alone.
                        SetMaskValue(0x00FF, value, 10);
                        lastvalue = TbManualoverheat.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        TbManualoverheat.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                TbManualoverheat.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box repeats the Return path, so the low byte of setting 10 is written again.
        /// </summary>
        private void TbManualoverheat_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbManualoverheat.Text) <= 100.0D) ^ Convert.ToDouble(TbManualoverheat.Text) <= -0.1D)
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualoverheat.Text));
                    SetMaskValue(0x00FF, value, 10);
                    lastvalue = TbManualoverheat.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    TbManualoverheat.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                TbManualoverheat.Text = lastvalue;
            }
        }
        /// <summary>
        /// Bit 0 of setting 9 holds the manual fan flag. Checking it also sets the stage combo box
        /// to "Stage 1". If that item exists, the combo box's own handler may then write stage 1
        /// into the high byte. Unchecking clears only the flag and leaves the stage byte as it was.
        /// </summary>
        private void ChbManualoverfan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualoverfan.Checked) { SetMaskValue(0x0001, 0x0001, 9); CbManualoverfan.Text = "Stage 1"; }
                else
                { SetMaskValue(0x0001, 0x0000, 9);  }
            }
        }
        /// <summary>
        /// Bit 1 of setting 9 holds the manual overheat flag. Checking it also forces the overheat
        /// percentage to 100. Unchecking clears only the flag, and the percentage byte keeps its
        /// last value.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverheat.Checked) 
                { 
                    SetMaskValue(0x0002, 0x0002, 9); 
                    TbManualoverheat.Text = "100";
                    Monitor.Enter(this);
                    // "100" parses to 100, and 0x64 is written into the low byte of setting 10.
                    // Updating lastvalue keeps a later revert in that box from undoing the forced
                    // 100.
                    UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualoverheat.Text));
                    SetMaskValue(0x00FF, value, 10);
                    lastvalue = TbManualoverheat.Text;
                    Monitor.Exit(this);
                }
                else
                { SetMaskValue(0x0002, 0x0000, 9); }
            }
        }
        /// <summary>
        /// Bit 2 of setting 9 holds the manual overcool flag. Checking it forces the overcool
        /// percentage to 100 in the high byte of setting 10. Unchecking clears only the flag.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverCool.Checked) 
                { 
                    SetMaskValue(0x0004, 0x0004, 9);
                    TbManualovercool.Text = "100";
                    Monitor.Enter(this);
                    // Shifting left by 8 moves the percentage into the high byte. For example, 100
                    // becomes 0x6400, which matches the 0xFF00 mask on the next line.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = TbManualovercool.Text;
                    Monitor.Exit(this);
                }
                else
                { SetMaskValue(0x0004, 0x0000, 9); }
            }
        }
        private void TbManualovercool_Enter(object sender, EventArgs e) { lastvalue = TbManualovercool.Text; }
        /// <summary>
        /// Manual overcool percentage. It has the same range check as overheat, but the value is
        /// written into the high byte of setting 10.
        /// </summary>
        private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbManualovercool.Text) <= 100.0D) ^ Convert.ToDouble(TbManualovercool.Text) <= -0.1D)
                    {
                        Monitor.Enter(this);
                        // For example, 40 becomes 0x2800. The largest accepted value, 100, shifted
                        // gives 0x6400, which still fits in a UInt16.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text))<<8);
                        SetMaskValue(0xFF00, value, 10);
                        lastvalue = TbManualovercool.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        TbManualovercool.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                TbManualovercool.Text = lastvalue;
            }
        }
        private void TbManualovercool_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbManualovercool.Text) <= 100.0D) ^ Convert.ToDouble(TbManualovercool.Text) <= -0.1D)
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text))<<8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = TbManualovercool.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    TbManualovercool.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                TbManualovercool.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// Setting 25 bits 8 to 11 belong to DI1 to DI4 in turn. In these four handlers, index 0
        /// sets the input's bit and index 1 clears it. Any other index writes nothing.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI1.SelectedIndex == 0) { this.SetMaskValue(0x0100, 0x0100, 25); }
                if (CbInputsDI1regulationDI1.SelectedIndex == 1) { this.SetMaskValue(0x0100, 0x0000, 25); }
            }
        }
        private void CbInputsDI2regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI2regulationDI2.SelectedIndex == 0) { this.SetMaskValue(0x0200, 0x0200, 25); }
                if (CbInputsDI2regulationDI2.SelectedIndex == 1) { this.SetMaskValue(0x0200, 0x0000, 25); }
            }
        }
        private void CbInputsDI3regulationDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI3regulationDI3.SelectedIndex == 0) { this.SetMaskValue(0x0400, 0x0400, 25); }
                if (CbInputsDI3regulationDI3.SelectedIndex == 1) { this.SetMaskValue(0x0400, 0x0000, 25); }
            }
        }
        private void CbInputsDI4regulationDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI4regulationDI4.SelectedIndex == 0) { this.SetMaskValue(0x0800, 0x0800, 25); }
                if (CbInputsDI4regulationDI4.SelectedIndex == 1) { this.SetMaskValue(0x0800, 0x0000, 25); }
            }
        }
        /// <summary>
        /// Bits 12 to 15 of setting 25 hold the normal state of DI1 to DI4. The polarity is the
        /// reverse of the regulation bits: here index 0 clears the bit and index 1 sets it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI1.SelectedIndex == 0) { this.SetMaskValue(0x1000, 0x0000, 25); }
                if (CbInputsNormalStateDI1.SelectedIndex == 1) { this.SetMaskValue(0x1000, 0x1000, 25); }
            }
        }
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI2.SelectedIndex == 0) { this.SetMaskValue(0x2000, 0x0000, 25); }
                if (CbInputsNormalStateDI2.SelectedIndex == 1) { this.SetMaskValue(0x2000, 0x2000, 25); }
            }
        }
        private void CbInputsNormalStateDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI3.SelectedIndex == 0) { this.SetMaskValue(0x4000, 0x0000, 25); }
                if (CbInputsNormalStateDI3.SelectedIndex == 1) { this.SetMaskValue(0x4000, 0x4000, 25); }
            }
        }
        private void CbInputsNormalStateDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI4.SelectedIndex == 0) { this.SetMaskValue(0x8000, 0x0000, 25); }
                if (CbInputsNormalStateDI4.SelectedIndex == 1) { this.SetMaskValue(0x8000, 0x8000, 25); }
            }
        }
        
        /// <summary>
        /// Bits 0 to 4 of setting 46 hold the allowed fan modes: Auto 0x01, Off 0x02, Man1 0x04,
        /// Man2 0x08 and Man3 0x10. Each handler also enables or disables the matching radio
        /// button. That happens only inside the allowwrite guard, so the buttons' enabled state is
        /// not changed while allowwrite is false.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Chb_FanMode_Allowed_Auto.Checked) 
                { 
                    SetMaskValue(0x0001, 0x0001, 46); 
                    Rb_FanMode_Set_Auto.Enabled = true;
                }
                else { 
                    SetMaskValue(0x0001, 0x0000, 46);
                    Rb_FanMode_Set_Auto.Enabled = false;
                }
            }
		}
		private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Chb_FanMode_Allowed_Off.Checked) 
                { 
                    SetMaskValue(0x0002, 0x0002, 46); 
                    Rb_FanMode_Set_Off.Enabled = true;
                }
                else { 
                    SetMaskValue(0x0002, 0x0000, 46);
                    Rb_FanMode_Set_Off.Enabled = false;
                }
            }
		}
		private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Chb_FanMode_Allowed_Man1.Checked) 
                { 
                    SetMaskValue(0x0004, 0x0004, 46); 
                    Rb_FanMode_Set_Man1.Enabled = true;
                }
                else { 
                    SetMaskValue(0x0004, 0x0000, 46);
                    Rb_FanMode_Set_Man1.Enabled = false;
                }
            }
		}
		private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Chb_FanMode_Allowed_Man2.Checked) 
                { 
                    SetMaskValue(0x0008, 0x0008, 46); 
                    Rb_FanMode_Set_Man2.Enabled = true;
                }
                else { 
                    SetMaskValue(0x0008, 0x0000, 46);
                    Rb_FanMode_Set_Man2.Enabled = false;
                }
            }
		}
		private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Chb_FanMode_Allowed_Man3.Checked) 
                { 
                    SetMaskValue(0x0010, 0x0010, 46); 
                    Rb_FanMode_Set_Man3.Enabled = true;
                }
                else { 
                    SetMaskValue(0x0010, 0x0000, 46);
                    Rb_FanMode_Set_Man3.Enabled = false;
                }
            }
		}

		/// <summary>
		/// Writes the chosen fan mode as the whole word of setting 23. Acting only on the button
		/// that became checked matters: when a radio button in the same container is selected, the
		/// previous one fires CheckedChanged as it unchecks, and that event must not write.
		/// </summary>
		private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Rb_FanMode_Set_Auto.Checked) 
                { 
                    // The value is 0x8000 combined with the same bit this mode uses in setting 46.
                    // For Auto that gives 0x8000 | 0x0001 = 0x8001, and for Man3 it gives 0x8010.
                    SetMaskValue(0xFFFF, 0x8001, 23); 
                }
            }
		}
		private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Rb_FanMode_Set_Off.Checked) 
                { 
                    SetMaskValue(0xFFFF, 0x8002, 23); 
                }
            }
		}
		private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Rb_FanMode_Set_Man1.Checked) 
                { 
                    SetMaskValue(0xFFFF, 0x8004, 23); 
                }
            }
		}
		private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Rb_FanMode_Set_Man2.Checked) 
                { 
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
            }
		}
		private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
                if (Rb_FanMode_Set_Man3.Checked) 
                { 
                    SetMaskValue(0xFFFF, 0x8010, 23); 
                }
            }
		}
        
        /// <summary>
        /// Both buttons hand all their work to methods of the form, and their event arguments are
        /// not used.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }
    }

}
