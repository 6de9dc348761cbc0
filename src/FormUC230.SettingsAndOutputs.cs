using System;
using System.Threading;
using System.Windows.Forms;
using ESG.Graphs.Implementation;


namespace Caldelio
{
    public partial class FormUC230 : Form
    {

        /// <summary>
        /// Runs when focus leaves the time schedule step box; TbTimeSchedStep_Enter must have run
        /// first so that lastvalue holds the text to restore.
        /// </summary>
        private void TbTimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    // The finally releases the form's monitor even if SetMaskValue throws, after
                    // which the outer catch shows the message and restores the text.
                    try
                    {
                    // Convert.ToInt64 rounds the double to the nearest whole number (ties to
                    // even), and the shift moves it into the high byte: "12.7" becomes 13, then 13
                    // << 8 = 3328 (0x0D00). The largest accepted value, 255, gives 65280, which
                    // still fits a ushort.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // Mask 65280 (0xFF00) selects the high byte of index 38, matching the shift
                    // above; the temperature step handlers use mask 255 on the same index for the
                    // low byte.
                    SetMaskValue(65280L, value, 38);
                    // Storing the accepted text means a later rejected entry restores this value
                    // rather than the one saved when focus entered.
                    this.lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // Out-of-range input is not written; the box reverts to the text saved on
                    // Enter or after the last accepted write.
                    int result = (int)MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every text box here, so it holds the text of whichever
        /// box most recently gained focus or accepted a value.
        /// </summary>
        private void TbTimeSchedStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Writes the edit return time when Return is pressed; any other key falls through with no
        /// action, so normal typing is left alone.
        /// </summary>
        private void TbEditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
                    {
                        Monitor.Enter(this);
                        // The whole-number value is shifted into the high byte, as for the time
                        // schedule step: "30" becomes 30 << 8 = 7680 (0x1E00).
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Index 41 with mask 0xFF00, so only the high byte is selected here.
                        SetMaskValue(65280L, value, 41);
                        this.lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        int result = (int)MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown write on focus loss, so a value typed without pressing Return is
        /// still sent; after a Return, leaving the box sends the same value again.
        /// </summary>
        private void TbEditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(65280L, value, 41);
                    this.lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    int result = (int)MessageBox.Show("Only number (0 -> 255)", "Edit return time",MessageBoxButtons.OK);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        private void TbEditReturnTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// The temperature step is entered with two decimals and stored as hundredths in the low
        /// byte of index 38.
        /// </summary>
        private void TbTempStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2.55 keeps the scaled value within one byte. The message
                    // shows a comma as the decimal separator, and the parse follows the current
                    // culture.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // Multiplying by 100 before rounding turns "1.5" into 150. 2.55 * 100 may
                        // land just below 255 in floating point, but rounding to nearest still
                        // yields 255. No shift is applied, because mask 255 targets the low byte.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0));
                        SetMaskValue(255L, value, 38);
                        this.lastvalue = Tb_ControllerSettings_TempStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        int result = (int)MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss counterpart of TbTempStep_KeyDown, with the same range, scaling and
        /// target.
        /// </summary>
        private void TbTempStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0));
                    SetMaskValue(255L, value, 38);
                    this.lastvalue = Tb_ControllerSettings_TempStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    int result = (int)MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        private void TbTempStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_TempStep.Text;
        }

        /// <summary>
        /// The temperature sensor correction is stored as signed hundredths in the full 16 bits of
        /// index 36.
        /// </summary>
        private void TbTempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Kept as a long so that negative corrections keep their sign when scaled:
                        // "-1.25" becomes -125 and "12.34" becomes 1234. It is handed to
                        // SetMaskValue without a ushort cast.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
                        // Mask 65535 selects all 16 bits of index 36; no other handler in this
                        // file writes that index.
                        SetMaskValue(65535L, value, 36);
                        this.lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart of the KeyDown handler above, writing the same scaled correction
        /// to index 36.
        /// </summary>
        private void TbTempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
                    SetMaskValue(65535L, value, 36);
                    this.lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.",MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        private void TbTempSensCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
        }

        /// <summary>
        /// Saves the external sensor correction text so that a rejected entry can be put back.
        /// </summary>
        private void Tb_ControllerSettings_ExtSensCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_ExtSensCorr.Text;
        }

        /// <summary>
        /// Uses the same conversion as the internal sensor correction, but writes to index 37.
        /// </summary>
        private void Tb_ControllerSettings_ExtSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Hundredths as a signed long: "0.5" gives 50, and "-3" gives -300.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) * 100.0);
                        SetMaskValue(65535L, value, 37);
                        this.lastvalue = Tb_ControllerSettings_ExtSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "External Temp sensor corr.", MessageBoxButtons.OK);
                        Tb_ControllerSettings_ExtSensCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "External Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_ExtSensCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_ExtSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ExtSensCorr.Text) * 100.0);
                    SetMaskValue(65535L, value, 37);
                    this.lastvalue = Tb_ControllerSettings_ExtSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "External Temp sensor corr.", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ExtSensCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "External Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_ExtSensCorr.Text = lastvalue;
            }
        }

        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// The manual overheat level is written as a whole number into the low byte of index 10;
        /// the overcool handlers use the high byte of the same index.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // No scaling or shift is applied: "75" gives 75, and "42.5" rounds to the
                        // even neighbour, 42.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(255L, value, 10);
                        this.lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        int result = (int)MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart, sending the same low-byte value to index 10.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255L, value, 10);
                    this.lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    int result = (int)MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// The manual overcool level goes into the high byte of index 10. Together, the shift and
        /// mask 0xFF00 keep the overheat byte, which mask 255 selects, out of this write.
        /// </summary>
        private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // "100" gives 100 << 8 = 25600 (0x6400).
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(65280L, value, 10);
                        this.lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        int result = (int)MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        private void TbManualovercool_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280L, value, 10);
                    this.lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    int result = (int)MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                int result = (int)MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        private void TbManualovercool_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Switches manual overheat on or off. When allowwrite is false, the box changes on screen
        /// but nothing is written.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverheat.Checked)
                {
                    // Value 2 under mask 2 sets that single bit of index 9; the else branch writes
                    // 0 under the same mask to clear it.
                    SetMaskValue(2L, 2L, 9);
                    // Checking always resets the level to 100 and writes it, replacing any earlier
                    // manual level. Unchecking clears only the bit and leaves the level and the
                    // box text as they are.
                    Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // The same low-byte write as the overheat text box handlers. The text was just
                    // set to "100", so this parse does not reach a catch.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255L, value, 10);
                    this.lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                    SetMaskValue(2L, 0L, 9);
            }
        }

        /// <summary>
        /// The overcool counterpart, using bit value 4 of index 9 and the high byte of index 10.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverCool.Checked)
                {
                    SetMaskValue(4L, 4L, 9);
                    Tb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // 100 << 8 = 25600, placed into the high byte by mask 0xFF00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280L, value, 10);
                    this.lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                    SetMaskValue(4L, 0L, 9);
            }
        }

        /// <summary>
        /// Reacts only to the two exact item texts; any other text writes nothing. Bit value 256 of
        /// index 25 is set for enable and cleared for disable.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue(256L, 256L, 25);
                };
                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(256L, 0L, 25);
                };
            }
        }

        /// <summary>
        /// Bit value 1024 of index 25 is set for normally open and cleared for normally close. This
        /// bit and the regulation bit 256 are written under separate masks on the same index.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue(1024L, 0L, 25);
                };
                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(1024L, 1024L, 25);
                };
            }
        }

        /// <summary>
        /// Bit value 8 of index 28 is set for Window and cleared for Presence; other texts leave it
        /// unchanged.
        /// </summary>
        private void CbInputsDI1meaningDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1meaningDI1.Text == "Window")
                {
                    SetMaskValue(8L, 8L, 28);
                };
                if (CbInputsDI1meaningDI1.Text == "Presence")
                {
                    SetMaskValue(8L, 0L, 28);
                };
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true; on the false path, only the
            // base class cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base Form always releases its own
            // resources.
            base.Dispose(disposing);
        }
    }
}
