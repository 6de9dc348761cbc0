/*
 * Turns the user's edits to temperature boxes, digital-input combo boxes, edit-mode check boxes
 * and the clock fields into SetMaskValue calls, each with a bit mask, a value and an index. Every
 * numeric text box follows the same pattern. Its Enter handler remembers the current text. Its
 * KeyDown (Return) and Leave handlers parse the text, check its range, scale it by 100 and write
 * it, or else show a message and put the remembered text back. Combo box and check box handlers
 * set or clear single bits of indices 25 and 44, and only while allowwrite is true.
 * TimeSynchronize packs the clock into BCD words for indices 48 to 51 and stops the reading timer
 * while it writes.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0301_fw_0201 : Form
    {
        /// <summary>
        /// Acts only when Return is pressed, so other keys pass through untouched. Any parse
        /// failure, including empty text, lands in the catch, which restores lastvalue.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {
                        // Holds the form's monitor during the write and the update of the
                        // remembered text, so this sequence does not interleave with other code
                        // that locks on the same form instance.
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths and rounds to a whole number: 21.5 becomes 2150 and
                        // -12.34 becomes -1234, and the signed result goes to index 19.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 19);
                        // Storing the accepted text means a later rejected entry falls back to
                        // this value rather than to the text captured on focus.
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
                        // lastvalue is shared with the user-settings boxes and
                        // SetValueFromControl, so it holds whatever the last Enter handler or
                        // accepted write stored.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves the box. A value
        /// confirmed with Return and then left is therefore written twice with the same number.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)                                          
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;                                               
            }
        }       
        
        /// <summary>
        /// Captures the text on focus so that the KeyDown and Leave handlers have something to
        /// restore when the new entry is rejected.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }


        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 0: -5 gives true ^ false = true, 0.5 gives
                    // false ^ false = false, and -200 gives true ^ true = false.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Negating sends the magnitude, so -3.5 becomes 350 and index 32 receives
                        // a non-negative count of hundredths for every accepted value.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * 100 * (-1));
                        SetMaskValue(0xFFFF, value, 32);
                        // This box keeps its own fallback text in valueminreltempcorr rather than
                        // in the shared lastvalue.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Same check, negation and write as the Return path, triggered by loss of focus. The
        /// fallback is the text captured on Enter or by the last accepted write.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * 100 * (-1));
                    SetMaskValue(0xFFFF, value, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // Seeds this box's own fallback text, which the KeyDown and Leave handlers restore
            // after a rejected entry.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }


        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower test is strict here, so 0 is accepted and the range is 0 to
                    // 199.99: 0 gives true ^ false = true, while -0.01 gives true ^ true = false.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // No sign change here, unlike the minimum correction: 12.75 becomes 1275
                        // for index 33.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, value, 33);
                        // Fallback for this box lives in valuemaxreltempcorr, separate from
                        // lastvalue and valueminreltempcorr.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Same range check and index 33 write as the Return path, run when focus leaves.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, value, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // Seeds valuemaxreltempcorr so that a rejected entry restores the text the box had on
            // focus.
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }


        private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range as the depression cooling temperature (above -200 up to 199.99),
                    // scaled by 100 and written to index 34.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 34);
                        // Shares lastvalue with the depression cooling and maximum user-settings
                        // boxes, so only the most recent Enter or accepted write decides what a
                        // rejection restores.
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the Return path, writing index 34 again even if Return already
        /// wrote it.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
     
        private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            // Overwrites the shared lastvalue with this box's text, so a rejection here restores
            // this box's own previous value.
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }


        private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range and scaling as the minimum user setting, but written to index 35.
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the index 35 write, with the same range check and fallback.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            // Overwrites the shared lastvalue with this box's current text on focus.
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Only the two exact item texts trigger a write, and any other text leaves the bit alone.
        /// "Regulation enable" sets bit 0x100 of index 25 and "Regulation disable" clears it.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, selection changes do not call SetMaskValue at all.
            if (allowwrite == true)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue((Int64)0x100, 0x100, 25);
                }
                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue((Int64)0x100, 0, 25);
                }
            }
        }

        /// <summary>
        /// Same scheme as the DI1 handler but for bit 0x200 of index 25.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsDI1regulationDI2.Text == "Regulation enable")
                {
                    SetMaskValue((Int64)0x200, 0x200, 25);
                }
                if (CbInputsDI1regulationDI2.Text == "Regulation disable")
                {
                    SetMaskValue((Int64)0x200, 0, 25);
                }
            }
        }

        /// <summary>
        /// Polarity runs against the wording order: "Normally open" sets bit 0x400 of index 25 and
        /// "Normally close" clears it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue((Int64)0x400, 0, 25);
                }
                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue((Int64)0x400, 0x400, 25);
                }
            }
        }

        /// <summary>
        /// Same polarity as DI1 but on bit 0x800: open sets it and close clears it.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsNormalStateDI2.Text == "Normally close")
                {
                    SetMaskValue((Int64)0x800, 0, 25);
                }
                if (CbInputsNormalStateDI2.Text == "Normally open")
                {
                    SetMaskValue((Int64)0x800, 0x800, 25);
                }
            }
        }

        /// <summary>
        /// Each edit-mode check box owns one bit of index 44: checking it sets the bit, unchecking
        /// it clears the bit, and nothing is sent while allowwrite is false.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(0x1, 0x1, 44);
                }
                else
                {
                    SetMaskValue(0x1, 0, 44);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x2 of index 44.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(0x2, 0x2, 44);
                }
                else
                {
                    SetMaskValue(0x2, 0, 44);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x4 of index 44.
        /// </summary>
        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(0x4, 0x4, 44);
                }
                else
                {
                    SetMaskValue(0x4, 0, 44);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x8 of index 44.
        /// </summary>
        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(0x8, 0x8, 44);
                }
                else
                {
                    SetMaskValue(0x8, 0, 44);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x10 of index 44.
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(0x10, 0x10, 44);
                }
                else
                {
                    SetMaskValue(0x10, 0, 44);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x20 of index 44.
        /// </summary>
        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(0x20, 0x20, 44);
                }
                else
                {
                    SetMaskValue(0x20, 0, 44);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x40 of index 44.
        /// </summary>
        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(0x40, 0x40, 44);
                }
                else
                {
                    SetMaskValue(0x40, 0, 44);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x80 of index 44.
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(0x80, 0x80, 44);
                }
                else
                {
                    SetMaskValue(0x80, 0, 44);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x100 of index 44.
        /// </summary>
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(0x100, 0x100, 44);
                }
                else
                {
                    SetMaskValue(0x100, 0, 44);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x400 of index 44, and no handler here touches bit 0x200.
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(0x400, 0x400, 44);
                }
                else
                {
                    SetMaskValue(0x400, 0, 44);
                }
            }
        }

        #region methods

        /// <summary>
        /// Parses a text box and checks the value against the inclusive range min to max. It writes
        /// the rounded value into the high byte, low byte or whole word of index reg - 1 depending
        /// on pos, and on success stores the text in lastvalue. On rejection or parse failure it
        /// shows the range and puts back lastvalue, so callers rely on lastvalue having been set
        /// for this control beforehand, for example by an Enter handler.
        /// </summary>
        void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double ideminmax = Convert.ToDouble(control.Text);
                // Both bounds are inclusive, unlike the XOR checks above: with min 0 and max 255,
                // both 0 and 255 pass.
                if ((ideminmax <= max) && (ideminmax >= min))
                {
                    if (pos == "MSB")
                    {
                        // Moves the value into the high byte: 12 becomes 0x0C00, and the 0xFF00
                        // mask limits the write to that byte. Convert.ToInt64 rounds halves to
                        // even, so 2.5 becomes 2 before shifting.
                        ushortvalue = (ushort)(Convert.ToInt64(ideminmax) << 8);
                        SetMaskValue(0xFF00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // Low-byte case sends the value unshifted under mask 0xFF, so 12 stays
                        // 0x000C.
                        ushortvalue = (ushort)Convert.ToInt64(ideminmax);
                        SetMaskValue(0xFF, ushortvalue, reg - 1);
                    }
                    else
                    {
                        // Any other pos text, including null, since == on strings returns false
                        // for null, uses the full 16-bit mask.
                        ushortvalue = (ushort)Convert.ToInt64(ideminmax);
                        SetMaskValue(0xFFFF, ushortvalue, reg - 1);
                    }
                    // Only an accepted value replaces the fallback text.
                    lastvalue = control.Text;
                }
                else
                {
                    MessageBox.Show("Only number (" + min + " -> " + max + ")", "Only number (" + min + " -> " + max + ")", MessageBoxButtons.OK);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (" + min + " -> " + max + ")", "Only number (" + min + " -> " + max + ")", MessageBoxButtons.OK);
                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the clock from either the PC time or the synchronize text boxes, sending four
        /// BCD-coded words in turn with a pause after each. Format and overflow errors show a
        /// message, and the finally block re-enables the button and the reading timer. Words
        /// already written before an error stay written.
        /// </summary>
        private void TimeSynchronize()
        {           
            // Disabling the button and stopping the reading timer keep a second synchronization or
            // a timer-driven read from starting during the blocking pauses. Refresh repaints
            // immediately, because the UI thread cannot repaint until this method returns.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // Maps Monday to 1 through Sunday to 7. DayOfWeek.ToString returns the enum's
                // English name whatever the culture, so exactly one branch always matches.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                { den = 1; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                { den = 2; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                { den = 3; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                { den = 4; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                { den = 5; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                { den = 6; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                { den = 7; }

                // Seconds are taken one second ahead of now: at minute 37, second 45, the word
                // becomes (3 << 12) + (7 << 8) + (4 << 4) + 6 = 0x3746.
                DateTime next = DateTime.Now.AddSeconds(1);
                Int64 temmessage = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                
                // Bit 0x1 of index 2 is set before every data word, and both branches repeat this
                // pair of calls for each word.
                SetMaskValue(0x1, 0x1, (2));
                SetMaskValue(0xFFFF, temmessage, (48));
                // Each Sleep blocks the UI thread for 300 ms before the next word.
                System.Threading.Thread.Sleep(300);
              
                // Weekday goes into the high byte and the hour as two BCD digits into the low
                // byte, so Wednesday at hour 14 gives (3 << 8) + 0x14 = 0x0314.
                temmessage = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));
                SetMaskValue(0x1, 0x1, (2));
                SetMaskValue(0xFFFF, temmessage, (49));
                System.Threading.Thread.Sleep(300);
            
                // Two-digit BCD of the year minus 2000: a year of 2000 + 27 gives (2 << 4) + 7 =
                // 0x27.
                temmessage = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x1, 0x1, (2));
                // In this branch the year word (index 51) is sent before the month and day word
                // (index 50), whereas the manual branch sends index 50 first.
                SetMaskValue(0xFFFF, temmessage, (51));
                System.Threading.Thread.Sleep(300);

                // Month goes into the high byte and day into the low byte, each as BCD: month 11,
                // day 5 gives 0x1105.
                temmessage = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(0x1, 0x1, (2));
                SetMaskValue(0xFFFF, temmessage, (50));
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // The TimeSpan constructor normalizes the added second: 12 minutes 59 seconds
                // becomes 13:00 and sends 0x1300, while 59:59 rolls into a whole hour whose
                // Minutes and Seconds are both 0, so 0x0000 is sent. Convert.ToInt16 throws
                // FormatException for non-numbers and OverflowException outside the short range,
                // and both are caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 temmessage = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);

                SetMaskValue(0x1, 0x1, (2));
                SetMaskValue(0xFFFF, temmessage, (48));
                System.Threading.Thread.Sleep(300);

                // If the combo box text matches no day name, den keeps whatever value it held
                // before this call.
                if (CbSynchronizeDay.Text == "Monday")
                { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday")
                { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday")
                { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday")
                { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday")
                { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday")
                { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday")
                { den = 7; }

                // The hour text is parsed twice and split into tens and units digits, so hour 9
                // gives (den << 8) + 0x09.
                temmessage = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(0x1, 0x1, (2));
                SetMaskValue(0xFFFF, temmessage, (49));
                // The manual branch waits 500 ms after each of the last three words instead of 300
                // ms.
                System.Threading.Thread.Sleep(500);

                // Same month and day packing as the PC-time branch, built from the month and
                // day-number text boxes.
                temmessage = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0x1, 0x1, (2));
                SetMaskValue(0xFFFF, temmessage, (50));
                System.Threading.Thread.Sleep(500);

                // Year text is reduced by 2000 and packed as two BCD digits, as in the PC-time
                // branch.
                temmessage = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x1, 0x1, (2));
                SetMaskValue(0xFFFF, temmessage, (51));
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Only format and overflow errors are caught here; any other exception propagates
                // after the finally block has run.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on every exit path, so the button and the reading timer come back on even
                // when parsing fails midway.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        #endregion methods
    }
}
