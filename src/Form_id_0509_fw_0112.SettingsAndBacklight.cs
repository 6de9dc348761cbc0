/*
 * Turns edits on check boxes, combo boxes and text boxes into calls that pass a mask, a value and
 * a numeric index to SetMaskValue, or a control, an index, an "LSB"/"MSB" selector and a range to
 * SetValueFromControl. The check-box and combo-box handlers that have bodies first test the
 * allowwrite field, then set or clear one flag bit under a mask of that same bit. Text fields
 * follow an Enter, then Return or Leave sequence. Enter copies the text into the shared lastvalue
 * field, and the later event parses and range-checks the text. On rejection a message box is shown
 * and the text reverts to lastvalue.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0112 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves the text as it was on entry, so a rejected edit in the KeyDown or Leave handler
        /// can put it back. lastvalue is one field shared by every Enter handler here, so it always
        /// holds the text of whichever field was entered most recently.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
        }

        /// <summary>
        /// Acts only on Return; other keys do nothing. The text is parsed, range-checked, moved
        /// into the high byte and passed with mask 0xff00 for index 29. It does not consult
        /// allowwrite, unlike the check-box handlers.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second fails, which
                    // means -0.1 < x <= 100. For example, 100 gives true^false and is accepted,
                    // 150 gives false^false and is rejected, and -5 gives true^true and is
                    // rejected. Text that is not a number throws on the first Convert call and
                    // goes to the catch block.
                    if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
                    {
                        // The monitor is taken on the form instance itself, so any other code
                        // locking the same form waits until Exit runs.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer with halves going to even,
                        // so 42.5 becomes 42 and 43.5 becomes 44. Shifting by 8 puts the number in
                        // the high byte, so 42 becomes 0x2A00 (10752). The largest accepted value,
                        // 100, becomes 25600, which fits in UInt16.
                        UInt16 tempint = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                        // The mask 0xff00 covers exactly the bits that the shifted value can
                        // occupy.
                        SetMaskValue(Convert.ToInt64(0xff00), tempint, 29);
                        // lastvalue is refreshed only after the write, so a later rejection
                        // reverts to this accepted text rather than to the text saved on Enter.
                        this.lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string MyMessage = "Only number (0 -> 100)";
                        string MyCaption = "Only number (0 -> 100)";
                        MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                        DialogResult MyResult;
                        // The message box is modal, so the text is reverted only after the user
                        // closes it.
                        MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                        Cb_Outputs_ManualDigitalCool_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures such as empty or non-numeric text land here, as does any
                // exception from SetMaskValue. All of them get the same message and revert as an
                // out-of-range number.
                string MyMessage = "Only number (0 -> 100)";
                string MyCaption = "Only number (0 -> 100)";
                MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                DialogResult MyResult;
                MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                Cb_Outputs_ManualDigitalCool_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Mirrors the check box into bit 0x0008 of index 40. Setting and clearing use the same
        /// mask and differ only in the value. When allowwrite is false the change reaches nothing
        /// here.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    SetMaskValue(Convert.ToInt64(0x0008), 0x0008, 40);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x0008), 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x0010 of the same index 40 as the check box above. The two masks share no
        /// bits, so neither handler's mask covers the other's flag.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_RH.Checked)
                {
                    SetMaskValue(Convert.ToInt64(0x0010), 0x0010, 40);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x0010), 0x0000, 40);
                }
            }
        }

        #region "CheckBoxes"
        private void ChbEditModesDayTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesTime_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesNightTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesCoolingDepressTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesDepressTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesCoolingNightTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesCoolingDayTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesTimeProgram_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesPresenceMode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbEditModesTempCorrection_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(System.Object sender, System.EventArgs e)
        {           
        }
        #endregion

        #region "TextBox"
        private void TbTempSensCorr_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbTempSensCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbTempSensCorr_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbTempStep_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbTempStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbTempStep_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void CbQuickEditMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void TbSuperLongPushTime_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSuperLongPushTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSuperLongPushTime_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbIconst_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbIconst_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbIconst_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbLongPushTime_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbLongPushTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbLongPushTime_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void Tb_ControllerSettings_Pband_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbPband_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbPband_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbTimeSchedStep_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbTimeSchedStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbTimeSchedStep_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbEditReturnTime_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbEditReturnTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbEditReturnTime_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbShowTime_Enter(object sender, System.EventArgs e)
        {
        }

        private void Tb_ControllerSettings_Showtime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbShowTime_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void SetDayCoolingTemp_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void SetDayCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void SetDayCoolingTemp_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_Leave(System.Object sender, System.EventArgs e)
        {
        }

        #endregion

        #region "Inputs/Outputs"

        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbInputsNormalStateDI1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {                    
        }

        private void CbInputsDI1regulationDI1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {           
        }

        private void TbManualovercool_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void TbManualovercool_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbManualovercool_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_Leave(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbManualOverheat_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ChbManualOverCool_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region "Settings/Backlight"

        /// <summary>
        /// Index 142 holds four one-bit flags, 0x1, 0x2, 0x4 and 0x8, one per combo box in this
        /// region. Here item 0 clears 0x0008 and any other index sets it. That includes -1, the
        /// value SelectedIndex has when no item is selected.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(Convert.ToInt64(0x0008), 0x0000, 142);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x0008), 0x0008, 142);
                }
            }
        }

        /// <summary>
        /// Two separate ifs rather than if/else, so only indices 0 and 1 act. Index 0 clears bit
        /// 0x0001 and index 1 sets it. Any other index, including -1, passes nothing.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {

                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(Convert.ToInt64(0x0001), 0x0000, 142);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(Convert.ToInt64(0x0001), 0x0001, 142);
                }
            }
        }

        /// <summary>
        /// Item 0 clears bit 0x0002 of index 142, and every other index, -1 included, sets it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(Convert.ToInt64(0x0002), 0x0000, 142);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x0002), 0x0002, 142);
                }
            }
        }

        /// <summary>
        /// Item 0 clears bit 0x0004 of index 142, and every other index, -1 included, sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(Convert.ToInt64(0x0004), 0x0000, 142);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x0004), 0x0004, 142);
                }
            }

        }

        /// <summary>
        /// Saves the entry text for the shared lastvalue field. The other backlight Enter handlers
        /// below do the same for their own boxes.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// Return and Leave both make the identical SetValueFromControl call. A value confirmed
        /// with Return is therefore passed again when focus moves away.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The High and Low LCD boxes pass the same index 144 with range 0 to 100. They
                // differ only in the "LSB"/"MSB" argument.
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This box is the "MSB" partner of the High box, which uses "LSB" at the same
                // index 144.
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
        }

        /// <summary>
        /// Afterglow accepts 0 to 255 rather than the 0 to 100 of the intensity boxes. The LCD and
        /// knob afterglow boxes share index 146, here as "LSB".
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The knob intensity pair mirrors the LCD pair but at index 145: High passes "LSB"
                // and Low passes "MSB".
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This box is the "MSB" half of index 145, paired with the knob High box.
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This box is the "MSB" half of index 146, whose "LSB" half comes from the LCD
                // afterglow box. Both use range 0 to 255.
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);

            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
        }

        #endregion

        #region "Settings/ControllerSettings"
        /// <summary>
        /// Same parse, range test and high-byte write to index 29 as the KeyDown handler, but with
        /// no key check. It runs every time focus leaves the box, even when the text was not
        /// changed.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Accepts -0.1 < x <= 100 through the same XOR truth table as the KeyDown handler:
                // true^false passes, while both-true (x <= -0.1) and both-false (x > 100) fail.
                if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    // The rounding is to the nearest integer, with halves going to even, before
                    // the shift into the high byte. For example, 100 becomes 0x6400.
                    UInt16 tempint = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                    SetMaskValue(Convert.ToInt64(0xff00), tempint, 29);
                    this.lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string MyMessage = "Only number (0 -> 100)";
                    string MyCaption = "Only number (0 -> 100)";
                    MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                    DialogResult MyResult;
                    MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                    Cb_Outputs_ManualDigitalCool_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string MyMessage = "Only number (0 -> 100)";
                string MyCaption = "Only number (0 -> 100)";
                MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                DialogResult MyResult;
                MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                Cb_Outputs_ManualDigitalCool_Value.Text = this.lastvalue;

            }
        }

        /// <summary>
        /// Saves the entry text so an invalid change-over period can be reverted.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(System.Object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        /// <summary>
        /// On Return, accepts 1 to 255 and places the number in the high byte of index 42 under
        /// mask 0xff00. This field has its own caption, which differs from the 0 to 100 fields.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The non-short-circuit & evaluates both comparisons. For example, 0.7 fails
                    // >= 1, 256 fails <= 255, and 255.4 passes and is later rounded to 255.
                    if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                    {
                        Monitor.Enter(this);
                        // The largest value, 255 << 8, is 65280 (0xFF00), which still fits in
                        // UInt16. 1 gives 0x0100.
                        UInt16 tempint = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                        SetMaskValue(Convert.ToInt64(0xff00), tempint, 42);
                        this.lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string MyMessage = "Only number (1 -> 255)";
                        string MyCaption = "Change over period";
                        MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                        DialogResult MyResult;
                        MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Empty or non-numeric text, and any exception from SetMaskValue, end here with
                // the same message and revert as an out-of-range number.
                string MyMessage = "Only number (1 -> 255)";
                string MyCaption = "Change over period";
                MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                DialogResult MyResult;
                MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;

            }
        }

        /// <summary>
        /// Runs the same 1 to 255 check and write as the KeyDown handler whenever focus leaves. A
        /// value confirmed with Return is therefore written a second time.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // For example, 12 passes both comparisons and goes on to be shifted to 0x0C00
                // (3072).
                if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                {
                    Monitor.Enter(this);
                    UInt16 tempint = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    SetMaskValue(Convert.ToInt64(0xff00), tempint, 42);
                    this.lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string MyMessage = "Only number (1 -> 255)";
                    string MyCaption = "Change over period";
                    MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                    DialogResult MyResult;
                    MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                    Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string MyMessage = "Only number (1 -> 255)";
                string MyCaption = "Change over period";
                MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                DialogResult MyResult;
                MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;

            }
        }

        #endregion

        #region "Manual/Splits"

        /// <summary>
        /// Maps this check box to bit 0x0001 of index 147. Convert.ToInt64(1) is the same mask as
        /// 0x0001.
        /// </summary>
        private void ChbOutputsSplitAO1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (ChbOutputsSplitAO1.Checked)
                {
                    SetMaskValue(Convert.ToInt64(1), 0x0001, 147);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(1), 0x0000, 147);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x0002 of index 147. Its mask does not overlap the AO1 check box's bit 0x0001.
        /// </summary>
        private void ChbOutputsSplitAO2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (ChbOutputsSplitAO2.Checked)
                {
                    SetMaskValue(Convert.ToInt64(0x0002), 0x0002, 147);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x0002), 0x0000, 147);
                }
            }
        }

        /// <summary>
        /// Saves the entry text for the shared lastvalue field. Each split Enter handler below does
        /// the same for its own box.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_SplitAO1_Heat_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Heat_0_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_SplitAO1_Heat_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Cool_100_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_SplitAO1_Cool_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Cool_0_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_SplitAO1_Cool_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Heat_100_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_SplitAO2_Heat_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Heat_0_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_SplitAO2_Heat_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Cool_100_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_SplitAO2_Cool_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Cool_0_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_SplitAO2_Cool_0_Value.Text;
        }

        /// <summary>
        /// Writes a 0 to 100 value into the low byte of index 148: mask 0xff, shift 0. Unlike the
        /// ManualDigitalCool handlers, this write is not wrapped in Monitor.Enter/Exit.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // These four locals are the only differences between the four split KeyDown
                // handlers. SplitValue is the shift count that lines the number up with SplitMask.
                TextBox SplitCb = Cb_Outputs_SplitAO1_Heat_100_Value;
                Int64 SplitMask = 0xff;
                int SplitOffset = 148;
                int SplitValue = 0;

                try
                {
                    // The XOR passes only -0.1 < x <= 100. For example, 100 gives true^false,
                    // while 101 and -1 both fail.
                    if (Convert.ToDouble(SplitCb.Text) <= 100 ^ Convert.ToDouble(SplitCb.Text) <= -0.1)
                    {
                        // With shift 0 the rounded number goes in unchanged: 80 becomes 0x0050,
                        // inside mask 0xff.
                        UInt16 tempint = (UInt16)(Convert.ToInt64(Convert.ToDouble(SplitCb.Text)) << SplitValue);
                        SetMaskValue(SplitMask, tempint, SplitOffset);
                        this.lastvalue = SplitCb.Text;
                    }
                    else
                    {
                        string MyMessage = "Only number (0 -> 100)";
                        string MyCaption = "Only number (0 -> 100)";
                        MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                        DialogResult MyResult;
                        MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                        SplitCb.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    string MyMessage = "Only number (0 -> 100)";
                    string MyCaption = "Only number (0 -> 100)";
                    MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                    DialogResult MyResult;
                    MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                    SplitCb.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Fills the high byte of the same index 148 that the Heat_100 box fills in its low byte.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextBox SplitCb = Cb_Outputs_SplitAO1_Heat_0_Value;
                // 65280L equals 0xff00, so together with shift 8 the number lands in the high
                // byte. For example, 20 becomes 0x1400 (5120).
                Int64 SplitMask = 65280L;
                int SplitOffset = 148;
                int SplitValue = 8;

                try
                {
                    if (Convert.ToDouble(SplitCb.Text) <= 100 ^ Convert.ToDouble(SplitCb.Text) <= -0.1)
                    {
                        // The largest accepted value, 100, shifts to 25600, which is below the
                        // UInt16 limit of 65535.
                        UInt16 tempint = (UInt16)(Convert.ToInt64(Convert.ToDouble(SplitCb.Text)) << SplitValue);
                        SetMaskValue(SplitMask, tempint, SplitOffset);
                        this.lastvalue = SplitCb.Text;
                    }
                    else
                    {
                        string MyMessage = "Only number (0 -> 100)";
                        string MyCaption = "Only number (0 -> 100)";
                        MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                        DialogResult MyResult;
                        MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                        SplitCb.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    string MyMessage = "Only number (0 -> 100)";
                    string MyCaption = "Only number (0 -> 100)";
                    MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                    DialogResult MyResult;
                    MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                    SplitCb.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Same as the Heat_100 handler, but for index 149: low byte, mask 0xff, shift 0.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_100_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextBox SplitCb = Cb_Outputs_SplitAO1_Cool_100_Value;
                Int64 SplitMask = 0xff;
                int SplitOffset = 149;
                int SplitValue = 0;

                try
                {
                    if (Convert.ToDouble(SplitCb.Text) <= 100 ^ Convert.ToDouble(SplitCb.Text) <= -0.1)
                    {
                        // For example, 55 passes through as 0x0037, since the shift is 0.
                        UInt16 tempint = (UInt16)(Convert.ToInt64(Convert.ToDouble(SplitCb.Text)) << SplitValue);
                        SetMaskValue(SplitMask, tempint, SplitOffset);
                        this.lastvalue = SplitCb.Text;
                    }
                    else
                    {
                        string MyMessage = "Only number (0 -> 100)";
                        string MyCaption = "Only number (0 -> 100)";
                        MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                        DialogResult MyResult;
                        MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                        SplitCb.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    string MyMessage = "Only number (0 -> 100)";
                    string MyCaption = "Only number (0 -> 100)";
                    MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                    DialogResult MyResult;
                    MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                    SplitCb.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Fills the high byte of index 149, the partner of the Cool_100 box's low byte.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextBox SplitCb = Cb_Outputs_SplitAO1_Cool_0_Value;
                Int64 SplitMask = 65280L;
                int SplitOffset = 149;
                int SplitValue = 8;

                try
                {
                    if (Convert.ToDouble(SplitCb.Text) <= 100 ^ Convert.ToDouble(SplitCb.Text) <= -0.1)
                    {
                        // For example, 100 becomes 0x6400 after the shift by 8, matching mask
                        // 0xff00.
                        UInt16 tempint = (UInt16)(Convert.ToInt64(Convert.ToDouble(SplitCb.Text)) << SplitValue);
                        SetMaskValue(SplitMask, tempint, SplitOffset);
                        this.lastvalue = SplitCb.Text;
                    }
                    else
                    {
                        string MyMessage = "Only number (0 -> 100)";
                        string MyCaption = "Only number (0 -> 100)";
                        MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                        DialogResult MyResult;
                        MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                        SplitCb.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    // Parse failures and exceptions from SetMaskValue end here. The text reverts
                    // to the value saved on Enter or to the last accepted one.
                    string MyMessage = "Only number (0 -> 100)";
                    string MyCaption = "Only number (0 -> 100)";
                    MessageBoxButtons MyButtons = MessageBoxButtons.OK;
                    DialogResult MyResult;
                    MyResult = MessageBox.Show(MyMessage, MyCaption, MyButtons);
                    SplitCb.Text = this.lastvalue;
                }
            }
        }

        #endregion
    }
}
