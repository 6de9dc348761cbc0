/*
 * Turns edits on this settings form into masked register writes through SetMaskValue. Temperature
 * text boxes parse their text as a double, check a range, scale it by 100 (by -100 for the minimum
 * relative correction) and write it with a full 16-bit mask. Combo boxes and check boxes set or
 * clear single bits in registers 25, 44 and 142. Backlight text boxes go through
 * SetValueFromControl, which packs a byte into the high byte, the low byte or the whole word. Each
 * text box saves its text on Enter and puts it back when a later Return or Leave is rejected, so
 * Enter must fire before those events; most boxes share lastvalue, while the two relative
 * corrections keep their own fields.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime ;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        #region variantni_settings 
        /// <summary>
        /// Commits the depression cooling temperature only when Return is pressed; other keys
        /// return without parsing. Accepted text goes to register 19 in hundredths, and rejected or
        /// unparsable text is replaced by lastvalue.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one test holds, so the accepted range is
                    // -200 < value <= 199.99. For example, 250 fails both tests and is rejected,
                    // -200 passes both and is rejected, and 21.5 passes only the first and is
                    // accepted.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                      Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {
                        // Holds the form's monitor so that the register write and the update of
                        // the remembered text happen as one step.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer instead of truncating. So
                        // 21.5 becomes 2150, and 0.29, whose product is 28.999..., becomes 29, not
                        // 28.
                        long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Mask 65535 covers the whole 16-bit word, so the scaled value replaces
                        // every bit of register 19.
                        SetMaskValue(65535, SetValue, 19);
                        // Saving the accepted text means a later rejection restores this value,
                        // not the text the box had on entry.
                        lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The value parsed but is out of range. After the user closes the dialog,
                        // the box shows the last accepted or entered text again.
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                 MessageBoxButtons.OK);
                        this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception err)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                       MessageBoxButtons.OK);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write as the KeyDown handler whenever focus leaves the box.
        /// Pressing Return and then moving away therefore writes the same value twice.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                      Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(65535, SetValue, 19);
                    lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                MessageBoxButtons.OK);
                    this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }

            catch (Exception err)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                       MessageBoxButtons.OK);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text on entry so that a rejected edit can be undone. This must run before
        /// KeyDown or Leave of the same box.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        #endregion

        #region reltemp
        /// <summary>
        /// Commits the minimum relative correction on Return. It uses its own saved field,
        /// valueminreltempcorr, and a negated scale, and writes to register 32.
        /// </summary>
        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the accepted range is -200 < value <= 0. For example, 5 fails both
                    // tests and -200 passes both, so both are rejected.
                    if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                       Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 stores the magnitude as a non-negative number. For
                        // example, -12.5 becomes 1250 and 0 stays 0.
                        long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        SetMaskValue(65535, SetValue, 32);
                        // Uses a dedicated field, so the Enter handlers of other boxes, which
                        // overwrite lastvalue, cannot change what this box restores.
                        valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)",
                                                                 MessageBoxButtons.OK);
                        this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }

            catch (Exception err)
            {
                // Parse or overflow failures restore the text saved in valueminreltempcorr.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)",
                                                                       MessageBoxButtons.OK);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Same check, negated scaling and register-32 write as the KeyDown handler, run when focus
        /// leaves.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                 Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(65535, SetValue, 32);
                    valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)",
                                                                  MessageBoxButtons.OK);
                    this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }

            catch (Exception err)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)",
                                                                       MessageBoxButtons.OK);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Saves the text into valueminreltempcorr for restoring after a rejected edit.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the maximum relative correction on Return. It writes hundredths to register 33
        /// and keeps its saved text in valuemaxreltempcorr.
        /// </summary>
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted only when 0 <= value <= 199.99.
                    if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                             Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // Positive scaling, so 12.34 becomes 1234. The range check has already
                        // excluded negative values.
                        long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(65535, SetValue, 33);
                        valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input, such as -1 or 200, shows the 0 to 199.99 message and
                        // restores the saved text.
                        DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)",
                                                                   MessageBoxButtons.OK);
                        this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }

            catch (Exception err)
            {
                // Catches empty or non-numeric text and restores valuemaxreltempcorr.
                DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)",
                                                                         MessageBoxButtons.OK);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Same check and register-33 write as the KeyDown handler, run when focus leaves.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {

            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                              Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {

                    Monitor.Enter(this);
                    long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, SetValue, 33);
                    valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);

                }

                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)",
                                                                     MessageBoxButtons.OK);
                    this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception err)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)",
                                                                      MessageBoxButtons.OK);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Saves the text into valuemaxreltempcorr for restoring after a rejected edit.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        #endregion
        
        #region min_max_settings
        /// <summary>
        /// Commits the minimum user temperature to register 34 in hundredths. It uses the same -200
        /// &lt; value &lt;= 199.99 range as the depression cooling box and also shares lastvalue.
        /// </summary>
        private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                             Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Example: -5.25 becomes -525, which is passed with the full-word mask.
                        long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, SetValue, 34);
                        lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                    MessageBoxButtons.OK);
                        this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception err)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                        MessageBoxButtons.OK);
                this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and register-34 write as the KeyDown handler, run when focus leaves.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                            Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, SetValue, 34);
                    lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                     MessageBoxButtons.OK);
                    this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (Exception err)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                       MessageBoxButtons.OK);
                this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text into the shared lastvalue. Entering any other box that uses lastvalue
        /// replaces it.
        /// </summary>
        private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Commits the maximum user temperature to register 35 in hundredths, with the same range
        /// and the same shared lastvalue as the minimum box.
        /// </summary>
        private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^
                             Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, SetValue, 35);
                        lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                 MessageBoxButtons.OK);
                        this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception err)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                       MessageBoxButtons.OK);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and register-35 write as the KeyDown handler, run when focus leaves.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^
                              Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long SetValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, SetValue, 35);
                    lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                    MessageBoxButtons.OK);
                    this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (Exception err)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                                                                        MessageBoxButtons.OK);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text into lastvalue for restoring after a rejected edit.
        /// </summary>
        private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
        }
        #endregion

        #region inputs
        /// <summary>
        /// Sets bit 256 of register 25 for "Regulation enable" and clears it for "Regulation
        /// disable". The text must match exactly; any other text writes nothing. While allowwrite
        /// is false, changing the selection writes nothing.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue(256, 256, 25);

                }
                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }
        /// <summary>
        /// Same pattern as the DI1 handler, but on bit 512 of register 25.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI2.Text == "Regulation enable")
                {
                    SetMaskValue(512, 512, 25);

                }
                if (CbInputsDI1regulationDI2.Text == "Regulation disable")
                {
                    SetMaskValue(512, 0, 25);
                }
            }
        }
        /// <summary>
        /// The polarity is reversed compared with the regulation handlers: "Normally open" sets bit
        /// 1024 and "Normally close" clears it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue(1024, 0, 25);

                }
                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        /// <summary>
        /// Same pattern as the DI1 normal-state handler, but on bit 2048 of register 25.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI2.Text == "Normally close")
                {
                    SetMaskValue(2048, 0, 25);

                }
                if (CbInputsNormalStateDI2.Text == "Normally open")
                {
                    SetMaskValue(2048, 2048, 25);
                }
            }
        }
        #endregion

        #region Edit_modes_settings
        /// <summary>
        /// Each edit-mode check box maps to one bit of register 44, set when checked and cleared
        /// when unchecked. This box uses bit 1. Nothing is written while allowwrite is false.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
                {
                    SetMaskValue(1, 1, 44);
                }
                else
                {
                    SetMaskValue(1, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 2 of register 44.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked == true)
                {
                    SetMaskValue(2, 2, 44);
                }
                else
                {
                    SetMaskValue(2, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 4 of register 44.
        /// </summary>
        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked == true)
                {
                    SetMaskValue(4, 4, 44);
                }
                else
                {
                    SetMaskValue(4, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 8 of register 44.
        /// </summary>
        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked == true)
                {
                    SetMaskValue(8, 8, 44);
                }
                else
                {
                    SetMaskValue(8, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 16 of register 44.
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
                {
                    SetMaskValue(16, 16, 44);
                }
                else
                {
                    SetMaskValue(16, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 32 of register 44.
        /// </summary>
        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked == true)
                {
                    SetMaskValue(32, 32, 44);
                }
                else
                {
                    SetMaskValue(32, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 64 of register 44.
        /// </summary>
        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true)
                {
                    SetMaskValue(64, 64, 44);
                }
                else
                {
                    SetMaskValue(64, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 128 of register 44.
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked == true)
                {
                    SetMaskValue(128, 128, 44);
                }
                else
                {
                    SetMaskValue(128, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 256 of register 44.
        /// </summary>
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked == true)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }

        }
        /// <summary>
        /// Bit 1024 of register 44.
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked == true)
                {
                    SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    SetMaskValue(1024, 0, 44);
                }
            }

        }
        #endregion

        #region backlight_settings
        /// <summary>
        /// Bit 8 of register 142. Index 0 clears it, and any other index sets it, including -1 when
        /// nothing is selected.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(8, 0, 142);
                }
                else
                {
                    SetMaskValue(8, 8, 142);
                }
            }
        }
        /// <summary>
        /// Bit 1 of register 142. Only indexes 0 and 1 are handled, so any other index, such as -1,
        /// writes nothing.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(1, 0, 142);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(1, 1, 142);
                }
            }
        }
        /// <summary>
        /// Bit 2 of register 142. Index 0 clears it and any other index sets it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(2, 0, 142);
                }
                else
                {
                    SetMaskValue(2, 2, 142);
                }
            }
        }
        /// <summary>
        /// Bit 4 of register 142. Index 0 clears it and any other index sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(4, 0, 142);
                }
                else
                {
                    SetMaskValue(4, 4, 142);
                }
            }
        }

        /// <summary>
        /// The backlight Enter handlers all save the box's text into the shared lastvalue, which
        /// SetValueFromControl restores when an entry is rejected.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }
        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }
        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }
        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }
        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }
        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// The LCD high intensity goes into the low byte of register argument 144 and is limited to
        /// 0 to 100.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
        }
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
        }
        /// <summary>
        /// The LCD low intensity shares register argument 144 with the high intensity but goes into
        /// the high byte, so each write leaves the other value in place.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
        }
        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
        }
        /// <summary>
        /// Saves the same text into lastvalue as Tb_Backlight_LCDAfterglow_Enter does.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Enter_1(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;

        }
        /// <summary>
        /// The LCD afterglow accepts the full byte range, 0 to 255, and goes into the low byte of
        /// register argument 146.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
        }
        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
        }
        private void Tb_Backlight_KNOBIntensityHight_Enter_1(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }
        /// <summary>
        /// The knob high intensity goes into the low byte of register argument 145 and is limited
        /// to 0 to 100.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
        }
        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
        }
        private void Tb_Backlight_KNOBIntensityLow_Enter_1(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }
        /// <summary>
        /// The knob low intensity goes into the high byte of register argument 145, next to the
        /// knob high intensity.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
        }
        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
        }
        private void Tb_Backlight_KNOBAfterglow_Enter_1(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;

        }
        /// <summary>
        /// The knob afterglow goes into the high byte of register argument 146, which it shares
        /// with the LCD afterglow in the low byte.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
        }
        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
        }

        /// <summary>
        /// Parses the box, checks it against the inclusive range from min to max, rounds it, and
        /// writes it into one byte or the whole word of a register. The target is chosen by pos:
        /// "MSB", "LSB" or any other string. Rejected or unparsable text is replaced by lastvalue,
        /// so the box's Enter handler must have saved it first.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                // Parses with the current culture; empty or non-numeric text goes to the catch
                // block.
                double TempValue = Convert.ToDouble(control.Text);
                // The range check uses the unrounded value. With max 100, 100.4 is rejected, while
                // 99.6 passes and is rounded to 100 below.
                if (TempValue >= min && TempValue <= max)
                {
                    if (pos == "MSB")
                    {
                        // Shifts the value into the high byte. For example, 40 becomes 10240
                        // (0x2800), and the largest accepted value, 255, becomes 65280, which
                        // still fits in a ushort.
                        ushortvalue = (ushort)(Convert.ToInt64(TempValue) << 8);
                        // The register argument is reduced by one before the write, so a caller
                        // passing 144 writes with 143. Mask 0xFF00 limits the write to the high
                        // byte.
                        SetMaskValue((long)(0xff00), ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // The value stays in the low byte. For example, 75 becomes 0x004B, written
                        // under mask 0xFF.
                        ushortvalue = (ushort)Convert.ToInt64(TempValue);
                        SetMaskValue((long)(0xff), ushortvalue, reg - 1);
                    }
                    else
                    {
                        // Any pos other than "MSB" or "LSB" writes the value as the whole 16-bit
                        // word.
                        ushortvalue = (ushort)Convert.ToInt64(TempValue);
                        SetMaskValue((long)(0xffff), ushortvalue, reg - 1);
                    }
                    // Saving the accepted text means a later rejection in the same box restores
                    // this value.
                    lastvalue = control.Text;
                }

                else
                {
                    // The dialog text is built from min and max, so each caller's range appears in
                    // its own message, for example "0 -> 100".
                    DialogResult result = MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")",
                                                                 MessageBoxButtons.OK);
                    control.Text = lastvalue;
                }
            }

            catch (Exception err)
            {
                // Catches failures from parsing or rounding, shows the same range message, and
                // puts back lastvalue.
                DialogResult result = MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")",
                                                                       MessageBoxButtons.OK);
                control.Text = lastvalue;
            }
        }
        #endregion
    }
}
