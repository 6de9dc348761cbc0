/*
 * Turns edits on the form's setpoint, manual-override, digital-input and fan-mode controls into
 * masked writes of single device registers through SetMaskValue. The mask picks which bits of the
 * register change. Each text box follows the same cycle. Enter saves the current text in the
 * shared lastvalue field. Return or Leave then parses the text, checks it against a range with an
 * XOR of two comparisons, scales it and writes it, and on rejection or a parse error restores
 * lastvalue. Combo boxes, check boxes and radio buttons write only while allowwrite is set, so
 * code can fill them without sending anything, while the text-box paths write regardless of that
 * flag.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
namespace Caldelio
{
    public partial class FormFC020 : Form
    {
        #region Manual mode

        /// <summary>
        /// Remember the text on focus so that a rejected entry can be put back.
        /// </summary>
        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the day cooling setpoint when Return is pressed, and lets every other key pass
        /// through unhandled. Unlike the combo, check box and radio handlers, this path does not
        /// test allowwrite, so a committed entry always reaches SetMaskValue.
        /// </summary>
        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits here. Tab and clicking elsewhere are handled by the Leave
                // handler, which runs the same check.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts only -200.00 < x <= 199.99: the XOR is true only when the first test
                    // holds and the second does not.
                    if (((Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(SetDayCoolingTemp.Text) <= -200.00))))
                    {
                        // The form's monitor is held over the scaling, the write and the
                        // restore-point update, so code elsewhere that locks this form never sees
                        // them half done. value is a field of the form, not a local, which is a
                        // further reason the lock covers its assignment.
                        Monitor.Enter(this);
                        // The register holds hundredths of a degree, so 21.5 is sent as 2150 and
                        // -5.25 as -525. Convert.ToInt64 rounds half to even rather than
                        // truncating.
                        value = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100.0);
                        // A full 0xFFFF mask replaces the whole of register 17 with the scaled
                        // value.
                        SetMaskValue(0xFFFF, value, 17);
                        // Update the restore point only after the write, so a rejected entry falls
                        // back to the last value that was sent.
                        lastvalue = SetDayCoolingTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        // Worked rejections: 250 makes both tests false and -200 makes both true,
                        // so the XOR is false in each case. Nothing is written and the box goes
                        // back to lastvalue.
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // lastvalue is shared by every text box on the form, so this restores the
                        // text captured when this box last took focus, or the last value committed
                        // from it.
                        SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Text that will not parse lands here, as does an overflow in the conversion. The
                // box then returns to lastvalue.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Fires when focus leaves the box. If Return has already committed the value, leaving
        /// sends the same scaled value to register 17 a second time.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // This handler repeats the Return-key path, so tabbing or clicking away also
                // commits the value. Keep both handlers in step when changing the range or the
                // scale.
                if (((Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(SetDayCoolingTemp.Text) <= -200.00))))
                {
                    Monitor.Enter(this);
                    // Rounding rather than truncating keeps hundredths that a binary double lands
                    // just short of. For example, 0.29 * 100 is 28.999999999999996, which becomes
                    // 29 here.
                    value = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100.0);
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
                // The catch also covers values that pass the range but cannot convert, so the box
                // always ends showing either the committed text or the restore point.
                SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// The night setpoint box runs the same save, check, scale and restore cycle as the day
        /// box, aimed at register 18.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            // Focus enters the box before any key reaches it, so this capture always runs before
            // the KeyDown and Leave handlers that may restore it.
            lastvalue = TbSetNightCoolingTemp.Text;
        }

        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any key other than Return leaves the text and the register untouched.
                if (e.KeyCode == Keys.Return)
                {
                    // Same window as the day setpoint: -200.00 < x <= 199.99.
                    if (((Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200.00))))
                    {
                        Monitor.Enter(this);
                        // Worked acceptance: -199.99 passes the first test and fails the second,
                        // so the XOR is true and it is sent as -19999.
                        value = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100.0);
                        // The night setpoint goes to register 18, in hundredths. For example, 18.0
                        // becomes 1800.
                        SetMaskValue(0xFFFF, value, 18);
                        lastvalue = TbSetNightCoolingTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // The text goes back to the restore point and nothing reaches register 18.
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

        /// <summary>
        /// This Leave twin of the night KeyDown handler must keep the same range, scale and
        /// register, 18, as that handler.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // 200.5 fails the first test and -250 passes both, so either one skips the write
                // and shows the message.
                if (((Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200.00))))
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100.0);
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
        /// The depression setpoint box, the third of the setpoint trio, is written to register 19
        /// with the same window and scale as the day and night boxes.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = TbSetDepressionCoolingTemp.Text;
        }

        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is -200.00 < x <= 199.99: 199.99 passes, while 200 fails the
                    // first test and is rejected.
                    if (((Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200.00))))
                    {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100.0);
                        // The depression setpoint goes to register 19, in hundredths.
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

        /// <summary>
        /// Leave twin of the depression KeyDown handler, writing register 19. Keep both in step.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200.00))))
                {
                    Monitor.Enter(this);
                    // 12.5 becomes 1250 in hundredths before it goes to register 19.
                    value = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100.0);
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
        /// The minimum relative correction box writes its value to register 32 as a positive
        /// magnitude.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = TbMinRelativeTempCorrection.Text;
        }

        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts only -655.35 < x <= 0, so the minimum correction is entered as zero
                    // or a negative number.
                    if (((Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0.00) ^ ((Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -655.35))))
                    {
                        Monitor.Enter(this);
                        // Scaling by -100 stores the magnitude as a positive count of hundredths.
                        // For example, -2.5 becomes 250, and the largest magnitude, 655.34,
                        // becomes 65534, which fits in 16 bits.
                        value = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * -100.0);
                        // The whole scaled magnitude replaces register 32. An entry of 0 writes 0.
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

        /// <summary>
        /// Leave twin of the minimum-correction KeyDown handler, writing register 32 with the same
        /// sign flip.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same window as the Return-key path: -655.35 < x <= 0.
                if (((Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0.00) ^ ((Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -655.35))))
                {
                    Monitor.Enter(this);
                    // Worked edge: -655.349 passes the window and scales to 65534.9, which rounds
                    // to 65535 and still fits in 16 bits.
                    value = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * -100.0);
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
        /// The maximum relative correction box writes its value to register 33 in hundredths, with
        /// no sign change.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = TbMaxRelativeTempCorrection.Text;
        }

        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts only 0 <= x <= 655.35. A negative entry makes both tests true,
                    // so the XOR rejects it.
                    if (((Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 655.35) ^ ((Convert.ToDouble(TbMaxRelativeTempCorrection.Text) < 0.00))))
                    {
                        Monitor.Enter(this);
                        // Hundredths of a degree. For example, 1.5 becomes 150 and 655.35 becomes
                        // 65535, the 16-bit maximum.
                        value = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100.0);
                        // Zero is accepted because 0 < 0 is false and 0 <= 655.35 is true, and it
                        // is written as 0.
                        SetMaskValue(0xFFFF, value, 33);
                        lastvalue = TbMaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        // A value above 655.35, for example 700, makes both tests false and lands
                        // here without a write.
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

        /// <summary>
        /// Leave twin of the maximum-correction KeyDown handler, writing register 33.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The two tests are in swapped order compared with KeyDown, but XOR is symmetric,
                // so the window is the same: 0 <= x <= 655.35.
                if (((Convert.ToDouble(TbMaxRelativeTempCorrection.Text) < 0.00) ^ ((Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 655.35))))
                {
                    Monitor.Enter(this);
                    // Same scaling as the KeyDown path: 12.34 becomes 1234 for register 33.
                    value = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100.0);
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
        /// The chosen fan stage goes in the high byte of register 9. "Stage 2" becomes 0x0200. The
        /// low byte holds the override flag bits, which this mask leaves alone.
        /// </summary>
        private void CbManualoverfan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes go out only while allowwrite is set. Changing controls from code while it is
            // clear sends nothing to the device.
            if (allowwrite)
            {
                // The texts are compared exactly and with case. Any other text, an empty one
                // included, writes nothing.
                if (CbManualoverfan.Text == "Off")
                {
                    // Off clears the whole high byte to 0x00 and keeps the flag bits below it.
                    SetMaskValue(0xFF00, 0x0, 9);
                }

                if (CbManualoverfan.Text == "Stage 1")
                {
                    SetMaskValue(0xFF00, 0x0100, 9);
                }
                if (CbManualoverfan.Text == "Stage 2")
                {
                    SetMaskValue(0xFF00, 0x0200, 9);
                }
                if (CbManualoverfan.Text == "Stage 3")
                {
                    SetMaskValue(0xFF00, 0x0300, 9);
                }
            }

        }

        /// <summary>
        /// The manual heating percentage box writes its value to the low byte of register 10.
        /// </summary>
        private void TbManualoverheat_Enter(object sender, EventArgs e)
        {
            lastvalue = TbManualoverheat.Text;
        }

        private void TbManualoverheat_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.1 < x <= 100, the percentage for manual heating.
                    if (((Convert.ToDouble(TbManualoverheat.Text) <= 100.00) ^ ((Convert.ToDouble(TbManualoverheat.Text) <= -0.1))))
                    {
                        Monitor.Enter(this);
                        // Rounding to a whole number comes first, so 42.6 is sent as 43. A value
                        // that rounds below zero makes Convert.ToUInt16 throw, and the catch
                        // restores the previous text.
                        UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbManualoverheat.Text)));
                        // Heating goes in the low byte of register 10. The 0x00FF mask keeps the
                        // cooling byte in the high half.
                        SetMaskValue(0x00FF, value, 10);
                        lastvalue = TbManualoverheat.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        // Worked rejections: 101 fails the first test and -1 passes both, so each
                        // is refused and the box is restored.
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
        /// Leave twin of the heating KeyDown handler, writing the low byte of register 10.
        /// </summary>
        private void TbManualoverheat_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(TbManualoverheat.Text) <= 100.00) ^ ((Convert.ToDouble(TbManualoverheat.Text) <= -0.1))))
                {
                    Monitor.Enter(this);
                    // Rounding is half to even, so 42.5 becomes 42 and 43.5 becomes 44. The window
                    // caps the result at 100, so it always fits in the low byte.
                    UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbManualoverheat.Text)));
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
        /// Bit 0 of register 9 enables the manual fan override. The stage in the high byte is
        /// written separately.
        /// </summary>
        private void ChbManualoverfan_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is clear, ticking or unticking changes only the check box and sends
            // nothing.
            if (allowwrite)
            {
                if (ChbManualoverfan.Checked)
                {
                    // Mask 0x1 touches only bit 0, so the stage byte and the heating and cooling
                    // flags in register 9 stay as they are.
                    SetMaskValue(0x1, 0x0001, 9);
                    // Setting the combo text shows Stage 1 as the starting stage once the override
                    // is on.
                    CbManualoverfan.Text = "Stage 1";
                }
                else
                {
                    // Clearing bit 0 leaves the stage in the high byte as last written.
                    SetMaskValue(0x1, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Bit 1 of register 9 enables manual heating. Turning it on also pushes 100 percent into
        /// the low byte of register 10.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 1 of register 9 is written before the percentage, so the flag goes out first.
            if (allowwrite)
            {
                if (ChbManualOverheat.Checked)
                {
                    SetMaskValue(0x2, 0x0002, 9);
                    // Setting Text from code raises neither KeyDown nor Leave, so the explicit
                    // write that follows is what sends the 100.
                    TbManualoverheat.Text = "100";
                    Monitor.Enter(this);
                    UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbManualoverheat.Text)));
                    SetMaskValue(0x00FF, value, 10);
                    // lastvalue is shared across boxes, so this puts "100" in place of whatever
                    // restore text the focused box had saved.
                    lastvalue = TbManualoverheat.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    // Unticking clears bit 1 only. The heating percentage in register 10 stays as
                    // last written.
                    SetMaskValue(0x2, 0x0000, 9);
                }

            }
        }

        /// <summary>
        /// Bit 2 of register 9 enables manual cooling. Turning it on pushes 100 percent into the
        /// high byte of register 10.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverCool.Checked)
                {
                    // Bit 2 of register 9 is set before the cooling percentage goes out.
                    SetMaskValue(0x4, 0x0004, 9);
                    // As with heating, assigning the text sends nothing by itself, and the write
                    // below does that.
                    TbManualovercool.Text = "100";
                    Monitor.Enter(this);
                    // The shift by 8 moves the percentage into the high byte. For example, 100
                    // becomes 0x6400.
                    UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    // Like the heating path, this puts the cooling text into the shared restore
                    // point.
                    lastvalue = TbManualovercool.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    // Clearing bit 2 leaves the cooling byte of register 10 unchanged.
                    SetMaskValue(0x4, 0x0000, 9);
                }

            }
        }

        /// <summary>
        /// The manual cooling percentage box writes its value to the high byte of register 10.
        /// </summary>
        private void TbManualovercool_Enter(object sender, EventArgs e)
        {
            lastvalue = TbManualovercool.Text;
        }

        private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is the same as for heating, -0.1 < x <= 100. At most 100 shifted
                    // left by 8 gives 25600, under the UInt16 limit of 65535.
                    if (((Convert.ToDouble(TbManualovercool.Text) <= 100.00) ^ ((Convert.ToDouble(TbManualovercool.Text) <= -0.1))))
                    {
                        Monitor.Enter(this);
                        // The cooling percentage lives in the high byte of register 10. For
                        // example, 75 becomes 0x4B00. The 0xFF00 mask keeps the heating byte.
                        UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text)) << 8);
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

        /// <summary>
        /// Leave twin of the cooling KeyDown handler. The shift and the 0xFF00 mask must match that
        /// handler.
        /// </summary>
        private void TbManualovercool_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(TbManualovercool.Text) <= 100.00) ^ ((Convert.ToDouble(TbManualovercool.Text) <= -0.1))))
                {
                    Monitor.Enter(this);
                    UInt16 value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text)) << 8);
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
        /// Bits 8 to 11 of register 25 belong to DI1 to DI4 regulation. Index 0 sets the bit and
        /// index 1 clears it.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Only indexes 0 and 1 write. Index -1, which a combo has while nothing is
                // selected, and any further index send nothing.
                if (CbInputsDI1regulationDI1.SelectedIndex == 0)
                {
                    // Mask and value are both 0x100, so only bit 8 is set and the rest of register
                    // 25 is kept.
                    SetMaskValue(0x100, 0x100, 25);
                }
                if (CbInputsDI1regulationDI1.SelectedIndex == 1)
                {
                    SetMaskValue(0x100, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// DI2 uses bit 9 (0x200) of register 25 with the same index rule as DI1.
        /// </summary>
        private void CbInputsDI2regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI2regulationDI2.SelectedIndex == 0)
                {
                    SetMaskValue(0x200, 0x200, 25);
                }
                if (CbInputsDI2regulationDI2.SelectedIndex == 1)
                {
                    SetMaskValue(0x200, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// DI3 uses bit 10 (0x400) with the same index rule.
        /// </summary>
        private void CbInputsDI3regulationDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI3regulationDI3.SelectedIndex == 0)
                {
                    SetMaskValue(0x400, 0x400, 25);
                }
                if (CbInputsDI3regulationDI3.SelectedIndex == 1)
                {
                    SetMaskValue(0x400, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// DI4 uses bit 11 (0x800), the last of the regulation bits.
        /// </summary>
        private void CbInputsDI4regulationDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI4regulationDI4.SelectedIndex == 0)
                {
                    SetMaskValue(0x800, 0x800, 25);
                }
                if (CbInputsDI4regulationDI4.SelectedIndex == 1)
                {
                    SetMaskValue(0x800, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// Bits 12 to 15 of register 25 hold each input's normal state. Here index 0 clears the bit
        /// and index 1 sets it, the opposite of the regulation combos.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Index 0 writes 0 under mask 0x1000, which clears bit 12 for DI1.
                if (CbInputsNormalStateDI1.SelectedIndex == 0)
                {
                    SetMaskValue(0x1000, 0x0000, 25);
                }
                if (CbInputsNormalStateDI1.SelectedIndex == 1)
                {
                    SetMaskValue(0x1000, 0x1000, 25);
                }
            }
        }

        /// <summary>
        /// The DI2 normal state is bit 13 (0x2000).
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI2.SelectedIndex == 0)
                {
                    SetMaskValue(0x2000, 0x0000, 25);
                }
                if (CbInputsNormalStateDI2.SelectedIndex == 1)
                {
                    SetMaskValue(0x2000, 0x2000, 25);
                }
            }
        }

        /// <summary>
        /// The DI3 normal state is bit 14 (0x4000).
        /// </summary>
        private void CbInputsNormalStateDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI3.SelectedIndex == 0)
                {
                    SetMaskValue(0x4000, 0x0000, 25);
                }
                if (CbInputsNormalStateDI3.SelectedIndex == 1)
                {
                    SetMaskValue(0x4000, 0x4000, 25);
                }
            }
        }

        /// <summary>
        /// The DI4 normal state is bit 15 (0x8000), the top bit of register 25.
        /// </summary>
        private void CbInputsNormalStateDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI4.SelectedIndex == 0)
                {
                    SetMaskValue(0x8000, 0x0000, 25);
                }
                if (CbInputsNormalStateDI4.SelectedIndex == 1)
                {
                    SetMaskValue(0x8000, 0x8000, 25);
                }
            }
        }
        #endregion
        #region Service mode
        /// <summary>
        /// Register 46 is a bitmask of allowed fan modes: Auto 0x1, Off 0x2, Man1 0x4, Man2 0x8,
        /// Man3 0x10. The matching radio button is enabled only while its mode is allowed.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Ticking sets bit 0 of register 46 and enables the Auto radio button again.
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x1, 0x0001, 46);
                    Rb_FanMode_Set_Auto.Enabled = true;

                }
                else
                {
                    // Disabling the radio button neither unchecks it nor writes register 23, so a
                    // mode already chosen there is left as it was.
                    SetMaskValue(0x1, 0x0000, 46);
                    Rb_FanMode_Set_Auto.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Off uses bit 1 (0x2) of register 46 and the Off radio button.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(0x2, 0x0002, 46);
                    Rb_FanMode_Set_Off.Enabled = true;

                }
                else
                {
                    SetMaskValue(0x2, 0x0000, 46);
                    Rb_FanMode_Set_Off.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Man1 uses bit 2 (0x4) of register 46 and the Man1 radio button.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(0x4, 0x0004, 46);
                    Rb_FanMode_Set_Man1.Enabled = true;

                }
                else
                {
                    SetMaskValue(0x4, 0x0000, 46);
                    Rb_FanMode_Set_Man1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Man2 uses bit 3 (0x8) of register 46 and the Man2 radio button.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(0x8, 0x0008, 46);
                    Rb_FanMode_Set_Man2.Enabled = true;

                }
                else
                {
                    SetMaskValue(0x8, 0x0000, 46);
                    Rb_FanMode_Set_Man2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Man3 uses bit 4 (0x10) of register 46 and the Man3 radio button.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue(0x10, 0x0010, 46);
                    Rb_FanMode_Set_Man3.Enabled = true;

                }
                else
                {
                    SetMaskValue(0x10, 0x0000, 46);
                    Rb_FanMode_Set_Man3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Register 23 takes 0x8000 plus the one-hot bit of the chosen mode, using the same bit as
        /// register 46. Auto is 0x8001.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    // Only the radio button that became checked writes. The one that was unchecked
                    // raises the same event and is ignored by the Checked test.
                    SetMaskValue(0xFFFF, 0x8001, 23);

                }
            }
        }

        /// <summary>
        /// Off writes 0x8002, the 0x8000 marker plus bit 1.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    // The 0xFFFF mask replaces all of register 23, so the bit of the previous mode
                    // is dropped rather than combined with the new one.
                    SetMaskValue(0xFFFF, 0x8002, 23);

                }
            }
        }

        /// <summary>
        /// Man1 writes 0x8004.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23);

                }
            }
        }

        /// <summary>
        /// Man2 writes 0x8008.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);

                }
            }
        }

        /// <summary>
        /// Man3 writes 0x8010, the highest mode bit used in register 23.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);

                }
            }
        }
        #endregion
        /// <summary>
        /// Passes the click straight to writealltoeeprom. Nothing is checked or written here first.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Passes the click to TimeSynchronize and does no other work.
        /// </summary>
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();

        }
    }
}
