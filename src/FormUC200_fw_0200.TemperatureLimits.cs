/*
 * Validates operator edits on this form and turns them into calls to SetMaskValue, each given a
 * bit mask, a value and a register index. Temperature text boxes are parsed as decimals and scaled
 * by 100 before writing. Each box's Enter handler saves its text, so its Return and Leave handlers
 * can put that text back after a rejected entry. Combo boxes and check boxes set or clear single
 * bits in registers 25 and 44, but only while allowwrite is true. TimeSynchronize packs the clock
 * into four BCD words and pauses between writes while the reading timer is off.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormUC200_fw_0200 : System.Windows.Forms.Form
    {
        #region WriteMask
        /// <summary>
        /// Runs on every key press but acts only on Return, so typing does not send partial values.
        /// The Leave handler below covers the case where the user tabs or clicks away without
        /// pressing Return.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and not at most -200,
                    // so the accepted range is -200 < v <= 199.99. For example, 150 gives true ^
                    // false, which is accepted, and -250 gives true ^ true, which is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= (-200)))
                    {
                        // Holds the form's monitor while the register is written and the
                        // remembered text is updated, so any other code that locks on this form
                        // waits until both are done.
                        Monitor.Enter(this);

                        // Convert.ToInt64 rounds the scaled double to the nearest integer, so 21.5
                        // becomes 2150 and -5.25 becomes -525. The whole 16-bit mask hands the
                        // complete word for register 19 to SetMaskValue.
                        Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                        SetMaskValue(0xffff, temperature, 19);
                        // lastvalue is shared with the user-settings boxes and
                        // SetValueFromControl, so it holds the text of whichever of those boxes
                        // was entered or accepted most recently.
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number is not written. The user sees the message, and
                        // the box gets back the text saved on Enter or on the last accepted value.
                        String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                        result = MessageBox.Show(Message, Caption, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return handler's check and write when focus leaves the box. Pressing Return
        /// and then moving away therefore writes the same value to register 19 twice.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                    SetMaskValue(0xffff, temperature, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                    result = MessageBox.Show(Message, Caption, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text as the user enters the box, so a rejected edit rolls back to what was
        /// shown before editing began.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Same Return-only pattern as above, for a correction value that must be zero or negative.
        /// It keeps its own rollback field instead of the shared lastvalue.
        /// </summary>
        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // True when the value is at most 0 and above -200, so -12.5 is accepted and
                    // 0.5 is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (-200)))
                    {
                        Monitor.Enter(this);

                        // Multiplying by -100 turns the non-positive entry into a non-negative
                        // register value. For example, -12.5 becomes 1250 and 0 stays 0.
                        Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100)));

                        SetMaskValue(0xffff, temperature, 32);
                        // valueminreltempcorr belongs to this box only, so entering other boxes
                        // does not change what this one restores on error.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (-199,99 -> 0)"; string Caption = "Only number (-199,99 -> 0)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                        result = MessageBox.Show(Message, Caption, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> 0)"; string Caption = "Only number (-199,99 -> 0)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler. It applies the same range and the same negated
        /// scaling to register 32.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100)));
                    SetMaskValue(0xffff, temperature, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> 0)"; string Caption = "Only number (-199,99 -> 0)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                    result = MessageBox.Show(Message, Caption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> 0)"; string Caption = "Only number (-199,99 -> 0)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Snapshot for rollback, kept in this box's own field.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Return-only writer for a non-negative correction value with its own rollback field,
        /// valuemaxreltempcorr.
        /// </summary>
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts only 0 <= value <= 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < (0)))
                    {
                        Monitor.Enter(this);
                        // Positive scaling into register 33. For example, 3.25 becomes 325 and
                        // 199.99 becomes 19999.
                        Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                        SetMaskValue(0xffff, temperature, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (0 -> 199,99)"; string Caption = "Only number (0 -> 199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                        result = MessageBox.Show(Message, Caption, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 199,99)"; string Caption = "Only number (0 -> 199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Writes the same range-checked value to register 33 when focus leaves the box, so Return
        /// followed by leaving writes it twice.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {

            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < (0)))
                {
                    Monitor.Enter(this);
                    Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                    SetMaskValue(0xffff, temperature, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 199,99)"; string Caption = "Only number (0 -> 199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                    result = MessageBox.Show(Message, Caption, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 199,99)"; string Caption = "Only number (0 -> 199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }

        }

        /// <summary>
        /// Saves the text on entry so rejected input in this box restores it.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Same range and scaling as the depression cooling box, but the target is register 34.
        /// Rollback uses the shared lastvalue.
        /// </summary>
        private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < v <= 199.99, by the same XOR reasoning as the other
                    // full-range boxes.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= (-200)))
                    {
                        Monitor.Enter(this);

                        Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        SetMaskValue(0xffff, temperature, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                        result = MessageBox.Show(Message, Caption, buttons);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for register 34, with the same check, rounding and rollback as the
        /// Return path.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xffff, temperature, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                    result = MessageBox.Show(Message, Caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue with this box's text, so rollback refers to this box
        /// while it has focus.
        /// </summary>
        private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same pattern, writing the ×100 value to register 35. For example, 30 becomes 3000.
        /// </summary>
        private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= (-200)))
                    {
                        Monitor.Enter(this);

                        Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                        SetMaskValue(0xffff, temperature, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                        result = MessageBox.Show(Message, Caption, buttons);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for register 35.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    Int64 temperature = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xffff, temperature, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                    result = MessageBox.Show(Message, Caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> +199,99)"; string Caption = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves this box's text into the shared lastvalue for rollback.
        /// </summary>
        private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// When allowwrite is false nothing is sent. Any text other than the two exact strings also
        /// writes nothing. Enable passes 0x100 as both mask and value for register 25, and disable
        /// passes the same mask with 0.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue(0x100, 0x100, 25);
                }
                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(0x100, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// Same scheme for the second input, using bit 0x200 of register 25.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI2.Text == "Regulation enable")
                {
                    SetMaskValue(0x200, 0x200, 25);
                }
                if (CbInputsDI1regulationDI2.Text == "Regulation disable")
                {
                    SetMaskValue(0x200, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// The polarity here runs the other way from the regulation combos. "Normally open" passes
        /// bit 0x400 as the value, and "Normally close" passes 0 under the same mask.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue(0x400, 0x0, 25);
                }
                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(0x400, 0x400, 25);
                }
            }
        }

        /// <summary>
        /// Same polarity as the first input's normal state, using bit 0x800 of register 25.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI2.Text == "Normally close")
                {
                    SetMaskValue(0x800, 0x0, 25);
                }
                if (CbInputsNormalStateDI2.Text == "Normally open")
                {
                    SetMaskValue(0x800, 0x800, 25);
                }
            }
        }
       
        /// <summary>
        /// Each edit-mode check box owns one bit of register 44. Checked passes the bit as the
        /// value and unchecked passes 0 under the same mask, so the other bits are not in the mask.
        /// Nothing is sent unless allowwrite is true.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
                {
                    SetMaskValue(0x0001, 0x0001, 44);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0002 of register 44.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 44);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0004 of register 44.
        /// </summary>
        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 44);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0008 of register 44.
        /// </summary>
        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked == true)
                {
                    SetMaskValue(0x0008, 0x0008, 44);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0010 of register 44.
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
                {
                    SetMaskValue(0x0010, 0x0010, 44);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0020 of register 44.
        /// </summary>
        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked == true)
                {
                    SetMaskValue(0x0020, 0x0020, 44);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0040 of register 44.
        /// </summary>
        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true)
                {
                    SetMaskValue(0x0040, 0x0040, 44);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0080 of register 44.
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked == true)
                {
                    SetMaskValue(0x0080, 0x0080, 44);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0100 of register 44.
        /// </summary>
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked == true)
                {
                    SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0400 of register 44, with the same checked and unchecked handling as the other
        /// edit-mode boxes.
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked == true)
                {
                    SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, 44);
                }
            }
        }
        #endregion
        #region Global

        /// <summary>
        /// Generic writer for a text box holding an integer register field. reg is one-based,
        /// because reg - 1 is what reaches SetMaskValue. pos selects the high byte ("MSB"), the low
        /// byte ("LSB") or, for any other string, the whole word. The result goes through the
        /// shared ushortvalue field, and rollback uses the shared lastvalue.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double value = Convert.ToDouble(control.Text);
                // The inclusive range test runs on the double before rounding. With max 10, the
                // entry 9.6 passes and is then rounded to 10.
                if (value >= min && value <= max)
                {
                    if (pos == "MSB")
                    {
                        // Shifts the rounded value into the high byte. For example, 5 becomes
                        // 0x0500 and is sent with mask 0xff00, which leaves the low byte out of
                        // the mask.
                        ushortvalue = (ushort)(Convert.ToInt64(value) << 8);
                        SetMaskValue(0xff00, (ushortvalue), reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // Low-byte case: 5 becomes 0x0005 with mask 0x00ff.
                        ushortvalue = (ushort)Convert.ToInt64(value);
                        SetMaskValue(0x00ff, (ushortvalue), reg - 1);
                    }
                    else
                    {
                        // Whole-word case. The ushort cast keeps the low 16 bits, so with a
                        // negative min, -1 would become 0xFFFF.
                        ushortvalue = (ushort)Convert.ToInt64(value);
                        SetMaskValue(0xffff, (ushortvalue), reg - 1);
                    }
                    // Only an accepted value updates the rollback text.
                    lastvalue = control.Text;
                }
                else
                {
                    // The message is built from the caller's bounds, so a call with min 0 and max
                    // 99 shows "Only number (0 -> 99)".
                    string Message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")"; string Caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                    result = MessageBox.Show(Message, Caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse failures show the same range message and restore the previous text.
                string Message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")"; string Caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
                control.Text = lastvalue;
            }
        }
        /// <summary>
        /// Sends the device clock as four BCD-coded words, taken from the PC clock or from the
        /// manual fields depending on the check box. It runs on the caller's thread and blocks it
        /// for about 1.2 s in the PC branch and 1.7 s in the manual one.
        /// </summary>
        private void TimeSynchronize()
        {
            // The button and the polling timer are off while the words go out, so the user cannot
            // start a second sync and the timer cannot fire between the writes.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Repaints at once so the disabled button shows before the Thread.Sleep pauses hold up
            // the thread.
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked == true)
            {
                // Maps the day of week to 1 for Monday through 7 for Sunday. This result goes into
                // the high byte of register 49.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }
                // BCD minutes in the high byte and BCD seconds in the low byte, one second ahead.
                // For example, 37:45 gives 0x3746.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long value = (((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10));
                // Before each of the four words, the code first passes bit 0x01 of register 2 to
                // SetMaskValue, so every word write follows that same call.
                SetMaskValue(0x01, 0x01, 2);
                SetMaskValue(0xffff, value, 48);
                // Fixed pause between word writes. This branch uses 300 ms, and the manual branch
                // uses 500 ms.
                Thread.Sleep(300);

                // The day number goes in the high byte and the BCD hour in the low byte. For
                // example, Wednesday at hour 14 gives (3 << 8) + (1 << 4) + 4 = 0x0314.
                value = ((den << 8) + ((DateTime.Now.Hour / 10) << 4) + ((DateTime.Now.Hour % 10)));
                SetMaskValue(0x01, 0x01, 2);
                SetMaskValue(0xffff, value, 49);
                Thread.Sleep(300);

                // The year comes from the PC clock when syncing from the PC. The last two
                // digits are written as BCD, so a year ending in 31 is written as 0x31.
                value = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x01, 0x01, 2);
                SetMaskValue(0xffff, value, 51);
                Thread.Sleep(300);
                // BCD month in the high byte and BCD day in the low byte, so month 11 and day 5
                // give 0x1105. In this branch register 51 is written before register 50.
                value = (((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + ((DateTime.Now.Day % 10))));
                SetMaskValue(0x01, 0x01, 2);
                SetMaskValue(0xffff, value, 50);
                Thread.Sleep(300);
            }
            else
            {
                // Manual branch. It uses the same encodings as the PC branch, but the fields come
                // from text boxes. Convert.ToInt16 throws on text that is not a number, and
                // that is caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalises the added second. An entry of 12:59 becomes 13:00 and is
                // sent as 0x1300, and 59:59 rolls into a whole hour, so Minutes and Seconds are
                // both 0 and the word is 0x0000.
                long value = (((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));
                SetMaskValue(0x01, 0x01, 2);
                SetMaskValue(0xffff, value, 48);
                Thread.Sleep(300);
                // If the combo text matches none of the seven names, den keeps whatever value it
                // held before this call.
                if (CbSynchronizeDay.Text == "Monday") { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday") { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday") { den = 7; }
                // Only the hour text is BCD-coded into the low byte, with no range check. For
                // example, "9" gives 0x09 and "23" gives 0x23.
                value = ((den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeHour.Text) % 10)));
                SetMaskValue(0x01, 0x01, 2);
                SetMaskValue(0xffff, value, 49);
                Thread.Sleep(500);

                // Same month and day layout as the PC branch, taken from the two text boxes. Here
                // register 50 is written before register 51.
                value = (((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10))));
                SetMaskValue(0x01, 0x01, 2);
                SetMaskValue(0xffff, value, 50);
                Thread.Sleep(500);

                // The year text minus 2000 is split into tens and units for the low byte, the same
                // encoding as in the PC branch.
                value = ((((Convert.ToInt16(TbSynchronizeYear.Text)) - 2000) / 10) << 4) + (((Convert.ToInt16(TbSynchronizeYear.Text)) - 2000) % 10);
                SetMaskValue(0x01, 0x01, 2);
                SetMaskValue(0xffff, value, 51);
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Catches non-numeric text in the manual fields and Int16 overflow, for example a
                // value above 32767. Other exception types are not caught here, but the finally
                // block still runs.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Turns polling and the button back on after the four words, also when a write throws.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        #endregion
    }
}
