/*
 * Event handlers that turn edits to the output, controller-setting and backlight controls into
 * calls to SetMaskValue or SetValueFromControl, each naming a bit mask or byte half and an
 * address. The check-box and combo-box handlers that contain code toggle single flag bits, and
 * they pass them on only while allowwrite is true. The numeric boxes that parse their own text
 * follow an Enter-then-commit pattern. Enter saves the text in the shared lastvalue field. Return,
 * and for some boxes also leaving, parses, range-checks and rounds the text, shifts it into the
 * byte the mask selects, and passes it on. Rejected text brings up a message box and the box
 * reverts to lastvalue. Several settings share one address, packing two bytes or several flag bits
 * into it.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Control = System.Windows.Forms.Control;
using Timer = System.Windows.Forms.Timer;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0113 : Form
    {
        /// <summary>
        /// Saves the text as it stood when focus arrived in lastvalue, which the KeyDown and Leave
        /// handlers below put back when a new entry is rejected. lastvalue is one field shared by
        /// many boxes, so it holds the text of whichever box was entered or committed most
        /// recently.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
        }

        /// <summary>
        /// Commits the manual digital cool value only on the Return key; other keys reach neither
        /// the parse nor the write.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^
                        Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
                    {
                        // Holds the form's monitor across the write and the update of lastvalue;
                        // Monitor is reentrant, so a nested lock on the same thread does not
                        // block.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer with ties to even, and the
                        // result moves into the high byte. For example, 42 becomes 42 << 8 = 10752
                        // (0x2A00), 99.5 rounds to 100 and becomes 25600, and -0.05 rounds to 0.
                        // The largest accepted value, 100, still fits the ushort cast.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))
                                                 << 8);
                        // Mask 65280 (0xFF00) selects the high byte at address 29, matching the
                        // shift by 8, so the low byte of that address lies outside the mask.
                        SetMaskValue(65280, intvalue, 29);
                        // Records the committed text, so a later rejected entry reverts to this
                        // value rather than to the text from when focus arrived.
                        lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var caption = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        // Reverts the box to the text saved on Enter or at the last successful
                        // commit.
                        Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc)
            {
                // Reached when the text cannot be converted, such as empty or non-numeric input.
                // The user sees the same message as for an out-of-range number, and the text
                // reverts to lastvalue.
                var message = "Only number (0 -> 100)";
                var caption = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 8 of address 40 follows this check box: checked passes 8 and unchecked passes 0
        /// under the same mask. While allowwrite is false, ticking the box changes only what is on
        /// screen.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked) SetMaskValue(8, 8, 40);
                else SetMaskValue(8, 0, 40);
            }
        }

        /// <summary>
        /// Same pattern on bit 16 of address 40, so this box and the one above each change only
        /// their own bit of the shared address.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_RH.Checked) SetMaskValue(16, 16, 40);
                else SetMaskValue(16, 0, 40);
            }
        }

        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void TbTempSensCorr_Enter(object sender, EventArgs e)
        {
        }

        private void TbTempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbTempSensCorr_Leave(object sender, EventArgs e)
        {
        }

        private void TbTempStep_Enter(object sender, EventArgs e)
        {
        }

        private void TbTempStep_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbTempStep_Leave(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CbQuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void TbSuperLongPushTime_Enter(object sender, EventArgs e)
        {
        }

        private void TbSuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
        {
        }

        private void TbIconst_Enter(object sender, EventArgs e)
        {
        }

        private void TbIconst_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbIconst_Leave(object sender, EventArgs e)
        {
        }

        private void TbLongPushTime_Enter(object sender, EventArgs e)
        {
        }

        private void TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbLongPushTime_Leave(object sender, EventArgs e)
        {
        }

        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
        }

        private void TbPband_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbPband_Leave(object sender, EventArgs e)
        {
        }

        private void TbTimeSchedStep_Enter(object sender, EventArgs e)
        {
        }

        private void TbTimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbTimeSchedStep_Leave(object sender, EventArgs e)
        {
        }

        private void TbEditReturnTime_Enter(object sender, EventArgs e)
        {
        }

        private void TbEditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbEditReturnTime_Leave(object sender, EventArgs e)
        {
        }

        private void TbShowTime_Enter(object sender, EventArgs e)
        {
        }

        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbShowTime_Leave(object sender, EventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
        }

        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void TbManualovercool_Enter(object sender, EventArgs e)
        {
        }

        private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbManualovercool_Leave(object sender, EventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
        }

        private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Four combo-box handlers here share address 142: afterglow uses bit 8, mode bit 1, LCD
        /// bit 2 and knob bit 4. Index 0 clears bit 8, and any other index, including -1 when
        /// nothing is selected, sets it.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0) SetMaskValue(8, 0, 142);
                else SetMaskValue(8, 8, 142);
            }
        }

        /// <summary>
        /// Unlike its neighbours, this handler writes only for index 0 or 1. Any other index, such
        /// as -1, makes no SetMaskValue call and bit 1 is left as it was.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0) SetMaskValue(1, 0, 142);
                if (Cb_Backlight_Mode.SelectedIndex == 1) SetMaskValue(1, 1, 142);
            }
        }

        /// <summary>
        /// Index 0 clears bit 2 of address 142, and any other index sets it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0) SetMaskValue(2, 0, 142);
                else SetMaskValue(2, 2, 142);
            }
        }

        /// <summary>
        /// Index 0 clears bit 4 of address 142, and any other index sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0) SetMaskValue(4, 0, 142);
                else SetMaskValue(4, 4, 142);
            }
        }

        /// <summary>
        /// Saves the pre-edit text in the shared lastvalue field, as the other numeric boxes in
        /// this class do on entry.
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
        /// Backlight values go through SetValueFromControl with the control itself, an address, a
        /// byte selector ("LSB" or "MSB") and a lower and upper bound. LCD high and low intensity
        /// share address 144, with high in the LSB and low in the MSB, and both are bounded 0 to
        /// 100.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
        }

        /// <summary>
        /// Leave repeats the Return commit, so pressing Return and then tabbing away passes the
        /// same text to SetValueFromControl twice.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            // Low intensity goes to the MSB of the same address 144 whose LSB the high-intensity
            // box fills.
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
        }

        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            // Afterglow is bounded 0 to 255 rather than 0 to 100. LCD afterglow takes the LSB of
            // address 146, and knob afterglow takes its MSB.
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            // Knob intensities mirror the LCD pair one address up, with high in the LSB of 145 and
            // low in its MSB.
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            // Knob afterglow fills the MSB of address 146, beside LCD afterglow in its LSB, with
            // the same 0 to 255 bounds.
            if (e.KeyCode == Keys.Return) SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
        }

        /// <summary>
        /// Runs the same validation and high-byte write as the Return handler above but checks no
        /// key. Leaving the box therefore commits whatever it holds, including text Return has
        /// already committed.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR test as on Return: text is accepted when it is above -0.1 and at most
                // 100.
                if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^
                    Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    // For example, 7 becomes 7 << 8 = 1792 (0x0700), which mask 65280 places in
                    // the high byte of address 29.
                    var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))
                                             << 8);
                    SetMaskValue(65280, intvalue, 29);
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var caption = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
                }
            }
            catch (Exception exc)
            {
                // Unparsable text on leaving shows the message and restores lastvalue while focus
                // is already moving to another control.
                var message = "Only number (0 -> 100)";
                var caption = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the change-over period text so a rejected entry can be put back.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        /// <summary>
        /// Commits the change-over period on Return, within a range of 1 to 255 rather than the 0
        /// to 100 used by the output boxes.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The non-short-circuit & evaluates both comparisons, and each parses the text
                    // again, so both bounds must hold. For example, 0 and 256 are rejected, while
                    // 1 and 255 are accepted.
                    if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 &
                        Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                    {
                        Monitor.Enter(this);
                        // Rounding is to the nearest integer with ties to even, so 2.5 becomes 2
                        // and then 2 << 8 = 512. The top value, 255, becomes 65280, which fills
                        // the whole high byte and still fits the ushort.
                        var intvalue =
                            (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) <<
                                      8);
                        // Writes the high byte of address 42 under mask 0xFF00, leaving the low
                        // byte outside the mask.
                        SetMaskValue(65280, intvalue, 42);
                        lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The caption names the setting, unlike the manual cool boxes, whose
                        // caption repeats the message.
                        var message = "Only number (1 -> 255)";
                        var caption = "Change over period";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc)
            {
                var message = "Only number (1 -> 255)";
                var caption = "Change over period";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box performs the same range check and high-byte write to address 42 as
        /// Return does, with no key test.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 &
                    Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                {
                    // Same monitor pattern as the Return handler, covering the write and the
                    // update of lastvalue.
                    Monitor.Enter(this);
                    var intvalue =
                        (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    SetMaskValue(65280, intvalue, 42);
                    lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (1 -> 255)";
                    var caption = "Change over period";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception exc)
            {
                // Text that cannot be parsed, such as an empty box, shows the range message and
                // reverts to lastvalue.
                var message = "Only number (1 -> 255)";
                var caption = "Change over period";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        /// <summary>
        /// Split-output flags live at address 147, with AO1 on bit 1 and AO2 on bit 2. Each is
        /// passed on only while allowwrite is true.
        /// </summary>
        private void ChbOutputsSplitAO1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsSplitAO1.Checked) SetMaskValue(1, 1, 147);
                else SetMaskValue(1, 0, 147);
            }
        }

        /// <summary>
        /// Checked passes 2 and unchecked passes 0 under mask 2, leaving the AO1 bit of address 147
        /// untouched.
        /// </summary>
        private void ChbOutputsSplitAO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsSplitAO2.Checked) SetMaskValue(2, 2, 147);
                else SetMaskValue(2, 0, 147);
            }
        }

        /// <summary>
        /// Each of the eight split-output boxes saves its text in lastvalue on entry, so its
        /// KeyDown handler can revert a rejected entry.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_SplitAO1_Heat_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Heat_0_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_SplitAO1_Heat_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Cool_100_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_SplitAO1_Cool_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Cool_0_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_SplitAO1_Cool_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Heat_100_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_SplitAO2_Heat_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Heat_0_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_SplitAO2_Heat_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Cool_100_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_SplitAO2_Cool_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Cool_0_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_SplitAO2_Cool_0_Value.Text;
        }

        /// <summary>
        /// Each split-output handler sets the control, mask, address and shift in locals, then runs
        /// the same parse, check and write. AO1 heat 100% goes to the low byte of address 148 (mask
        /// 255, no shift). These handlers commit only on Return and take no monitor.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var men = Cb_Outputs_SplitAO1_Heat_100_Value;
                long mask = 255;
                var address = 148;
                var rshift = 0;
                try
                {
                    // The XOR accepts values above -0.1 and at most 100; 101 and -1 both make it
                    // false.
                    if (Convert.ToDouble(men.Text) <= 100 ^ Convert.ToDouble(men.Text) <= -0.1)
                    {
                        // The value is shifted left by rshift. With rshift 0 it stays as it is, so
                        // 80 passes 80, which lies inside mask 255.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(men.Text)) << rshift);
                        SetMaskValue(mask, intvalue, address);
                        // Records the committed text so a later rejected entry in this box reverts
                        // to it.
                        lastvalue = men.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var caption = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        // Reverts the box to the saved text after the range message.
                        men.Text = lastvalue;
                    }
                }
                catch (Exception exc)
                {
                    // Text that cannot be parsed shows the same range message and restores
                    // lastvalue.
                    var message = "Only number (0 -> 100)";
                    var caption = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    men.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// AO1 heat 0% shares address 148 with the 100% box but fills its high byte: mask 65280
        /// with shift 8.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var men = Cb_Outputs_SplitAO1_Heat_0_Value;
                long mask = 65280;
                var address = 148;
                var rshift = 8;
                try
                {
                    if (Convert.ToDouble(men.Text) <= 100 ^ Convert.ToDouble(men.Text) <= -0.1)
                    {
                        // For example, 20 becomes 20 << 8 = 5120 (0x1400), and 100 becomes 25600,
                        // both inside the ushort range.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(men.Text)) << rshift);
                        SetMaskValue(mask, intvalue, address);
                        lastvalue = men.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var caption = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        // Reverts an out-of-range entry to the text saved on Enter or at the last
                        // commit.
                        men.Text = lastvalue;
                    }
                }
                catch (Exception exc)
                {
                    var message = "Only number (0 -> 100)";
                    var caption = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    men.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// AO1 cool 100% uses the low byte of address 149, laid out like heat 100% one address up.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_100_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var men = Cb_Outputs_SplitAO1_Cool_100_Value;
                long mask = 255;
                var address = 149;
                var rshift = 0;
                try
                {
                    if (Convert.ToDouble(men.Text) <= 100 ^ Convert.ToDouble(men.Text) <= -0.1)
                    {
                        // With rshift 0 the rounded value passes unchanged; 99.6 rounds to 100.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(men.Text)) << rshift);
                        SetMaskValue(mask, intvalue, address);
                        lastvalue = men.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var caption = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        men.Text = lastvalue;
                    }
                }
                catch (Exception exc)
                {
                    var message = "Only number (0 -> 100)";
                    var caption = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    men.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// AO1 cool 0% fills the high byte of address 149, pairing with cool 100% in its low byte.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var men = Cb_Outputs_SplitAO1_Cool_0_Value;
                long mask = 65280;
                var address = 149;
                var rshift = 8;
                try
                {
                    if (Convert.ToDouble(men.Text) <= 100 ^ Convert.ToDouble(men.Text) <= -0.1)
                    {
                        // For example, 100 becomes 25600 (0x6400), which mask 65280 places in the
                        // high byte.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(men.Text)) << rshift);
                        SetMaskValue(mask, intvalue, address);
                        lastvalue = men.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var caption = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        men.Text = lastvalue;
                    }
                }
                catch (Exception exc)
                {
                    // Unparsable input shows the range message and puts lastvalue back into the
                    // box.
                    var message = "Only number (0 -> 100)";
                    var caption = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    men.Text = lastvalue;
                }
            }
        }
    }
}
