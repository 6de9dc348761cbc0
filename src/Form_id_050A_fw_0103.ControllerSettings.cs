/*
 * Event handlers for the form's controller-settings page turn each checkbox, radio button, combo
 * box and text box change into a SetMaskValue call with a mask, a value and a numeric index. Each
 * control owns a fixed bit or byte field within the word at its index, and several controls share
 * one index with disjoint masks, such as the two push times at 43. Checkbox, radio and combo
 * handlers act only while the shared allowwrite flag is true; the text-box handlers never read it.
 * Each numeric text box runs the same cycle: Enter saves its text in the shared lastvalue field,
 * then Return in KeyDown or leaving the box parses, range-checks, scales and writes the value. On
 * bad or out-of-range input the box shows a message and restores lastvalue.
 */
using ESG.Graphs.Implementation;
using System;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using ESG.Graphs.Implementation.Base;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0103 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Edit-mode flags are single bits of index 44: this box owns 16 (0x10), and the handlers
        /// below own 32, 64, 128, 1024, 256 and 512 in turn.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is false the change only alters the screen and nothing is passed to
            // SetMaskValue; every checkbox, radio and combo handler in this file uses the same
            // guard.
            if (allowwrite == true)
            {
                if (this.Chb_EditModes_CoolingDayTemp.Checked)
                {
                    // The mask names only bit 16, so the other edit-mode bits at index 44 lie
                    // outside it; checked passes the bit itself as value and unchecked passes 0.
                    this.SetMaskValue(16, 16, 44);
                }
                else
                {
                    this.SetMaskValue(16, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 32 (0x20) of index 44, set when checked and cleared when unchecked.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_EditModes_CoolingNightTemp.Checked)
                {
                    this.SetMaskValue(32, 32, 44);
                }
                else
                {
                    this.SetMaskValue(32, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 64 (0x40) of index 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    this.SetMaskValue(64, 64, 44);
                }
                else
                {
                    this.SetMaskValue(64, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 128 (0x80) of index 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_EditModes_Time.Checked)
                {
                    this.SetMaskValue(128, 128, 44);
                }
                else
                {
                    this.SetMaskValue(128, 0, 44);
                }
            }
        }

        /// <summary>
        /// Takes bit 1024 (0x400) of index 44, higher than the presence (256) and fan (512) bits
        /// handled below.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_EditModes_TimeProgram.Checked)
                {
                    this.SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    this.SetMaskValue(1024, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 256 (0x100) of index 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_EditModes_PresenceMode.Checked)
                {
                    this.SetMaskValue(256, 256, 44);
                }
                else
                {
                    this.SetMaskValue(256, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 512 (0x200) of index 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_EditModes_FanMode.Checked)
                {
                    this.SetMaskValue(512, 512, 44);
                }
                else
                {
                    this.SetMaskValue(512, 0, 44);
                }
            }
        }

        /// <summary>
        /// Allowed fan modes are one-hot bits of index 46: Auto 1, Off 2, Man1 4, Man2 8, Man3 16.
        /// The selected fan mode written to index 23 uses the same bit positions.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_FanMode_Allowed_Auto.Checked)
                {
                    this.SetMaskValue(1, 1, 46);
                }
                else
                {
                    this.SetMaskValue(1, 0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 2 of index 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_FanMode_Allowed_Off.Checked)
                {
                    this.SetMaskValue(2, 2, 46);
                }
                else
                {
                    this.SetMaskValue(2, 0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 4 of index 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_FanMode_Allowed_Man1.Checked)
                {
                    this.SetMaskValue(4, 4, 46);
                }
                else
                {
                    this.SetMaskValue(4, 0, 46);
                }

            }
        }

        /// <summary>
        /// Bit 8 of index 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_FanMode_Allowed_Man2.Checked)
                {
                    this.SetMaskValue(8, 8, 46);
                }
                else
                {
                    this.SetMaskValue(8, 0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 16 of index 46, the highest allowed-mode bit.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_FanMode_Allowed_Man3.Checked)
                {
                    this.SetMaskValue(16, 16, 46);
                }
                else
                {
                    this.SetMaskValue(16, 0, 46);
                }
            }
        }

        /// <summary>
        /// Choosing a fan mode replaces the whole 16-bit word at index 23 (mask 65535) with 0x8000
        /// plus that mode's one-hot bit; for Auto this is 32769 = 0x8001.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // The unchecked transition is ignored, so a switch between two of these radios
                // writes only for the newly chosen one and never clears the word.
                if (this.Rb_FanMode_Set_Auto.Checked)
                {
                    this.SetMaskValue(65535, 32769, 23);
                }
            }
        }

        /// <summary>
        /// Off: 32770 = 0x8002, whose low bit 2 matches the Off bit in the allowed-mode word.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Rb_FanMode_Set_Off.Checked)
                {
                    this.SetMaskValue(65535, 32770, 23);
                }
            }
        }

        /// <summary>
        /// Man1: 32772 = 0x8004.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Rb_FanMode_Set_Man1.Checked)
                {
                    this.SetMaskValue(65535, 32772, 23);
                }
            }
        }

        /// <summary>
        /// Man2: 32776 = 0x8008.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Rb_FanMode_Set_Man2.Checked)
                {
                    this.SetMaskValue(65535, 32776, 23);
                }
            }
        }

        /// <summary>
        /// Man3: 32784 = 0x8010, matching the Man3 allowed bit 16.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Rb_FanMode_Set_Man3.Checked)
                {
                    this.SetMaskValue(65535, 32784, 23);
                }
            }
        }

        /// <summary>
        /// Parity is a two-bit field (mask 3) of index 4: None 0, Even 1, Odd 2. Stop bits use the
        /// separate 0x04 bit of the same index, so the two combos never overwrite each other.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Matching is on the displayed text, so text that equals none of the three strings
                // writes nothing.
                if (this.Cb_SerialPortSettings_Parity.Text == "None")
                {
                    this.SetMaskValue(3, 0, 4);
                }
                if (this.Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    this.SetMaskValue(3, 1, 4);
                }
                if (this.Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    this.SetMaskValue(3, 2, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits sit in the 0x04 bit of index 4: One clears it and Two sets it, leaving the
        /// parity bits outside the mask.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    this.SetMaskValue(4, 0, 4);
                }
                if (this.Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    this.SetMaskValue(4, 4, 4);
                }
            }
        }

        /// <summary>
        /// Bit 1 of index 25 is written inverted relative to this radio: Hotel checked gives 0,
        /// Hotel unchecked gives 1.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // This handler writes on both transitions, unlike the fan-mode radios, because the
                // else branch sets the bit when Hotel is unchecked.
                if (this.Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    this.SetMaskValue(1, 0, 25);
                    // groupBox9 is enabled only in hotel mode and groupBox10 only outside it; each
                    // branch sets both boxes so exactly one is enabled afterwards.
                    this.groupBox9.Enabled = true;
                    this.groupBox10.Enabled = false;
                }
                else
                {
                    // Reached when another presence option takes the check away from Hotel.
                    this.SetMaskValue(1, 1, 25);
                    this.groupBox10.Enabled = true;
                    this.groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 2 of index 25 is 1 when absolute temperature correction is chosen and 0 otherwise.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    this.SetMaskValue(2, 2, 25);
                }
                else
                {
                    this.SetMaskValue(2, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 64 (0x40) of index 25, set when valve exercise is on.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {

                if (this.Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    this.SetMaskValue(64, 64, 25);
                }
                else
                {
                    this.SetMaskValue(64, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 128 (0x80) of index 25. The if has no braces, but the whole if/else is still the
        /// single statement governed by the allowwrite check.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
                if (this.Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    this.SetMaskValue(128, 128, 25);
                }
                else
                {
                    this.SetMaskValue(128, 0, 25);
                }
        }

        /// <summary>
        /// Index 28 holds single-bit options: auto reset fan 1, slave 2, DI2 alarm 4, reset
        /// temperature correction 8, on/off regulation 16.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {

                if (this.Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    this.SetMaskValue(1, 1, 28);
                }
                else
                {
                    this.SetMaskValue(1, 0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // Mask 65282 is 0xFF02, so this one call sets the 0x02 bit and writes zero to
                    // the whole upper byte of index 28.
                    this.SetMaskValue(65282, 2, 28);
                    // The slave-count box is forced to 0 and locked while this option is enabled.
                    this.Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Disabling clears only the 0x02 bit and leaves the upper byte as it is; the
                    // count box is unlocked and keeps the text it has.
                    this.SetMaskValue(2, 0, 28);
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Show-mode flags are bits 1, 2, 4 and 8 of index 40; this box owns bit 1.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    this.SetMaskValue(1, 1, 40);
                }
                else
                {
                    this.SetMaskValue(1, 0, 40);
                }
            }
        }

        /// <summary>
        /// Bit 2 of index 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    this.SetMaskValue(2, 2, 40);
                }
                else
                {
                    this.SetMaskValue(2, 0, 40);
                }
            }
        }

        /// <summary>
        /// Bit 4 of index 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    this.SetMaskValue(4, 4, 40);
                }
                else
                {
                    this.SetMaskValue(4, 0, 40);
                }
            }
        }

        /// <summary>
        /// Bit 8 of index 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    this.SetMaskValue(8, 8, 40);
                }
                else
                {
                    this.SetMaskValue(8, 0, 40);
                }
            }
        }

        /// <summary>
        /// Same braceless form as the valve polarity handler; drives bit 4 of index 28.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
                if (this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    this.SetMaskValue(4, 4, 28);
                }
                else
                {
                    this.SetMaskValue(4, 0, 28);
                }
        }

        /// <summary>
        /// Bit 8 of index 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    this.SetMaskValue(8, 8, 28);
                }
                else
                {
                    this.SetMaskValue(8, 0, 28);
                }
            }
        }

        /// <summary>
        /// Bit 16 of index 28 is 1 for on/off regulation and 0 otherwise.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    this.SetMaskValue(16, 16, 28);
                }
                else
                {
                    this.SetMaskValue(16, 0, 28);
                }
            }
        }

        /// <summary>
        /// Quick edit mode fills the low byte of index 42 (mask 255) with 0 for None, 1 for
        /// Presence or 2 for Fan mode. The upper byte is outside the mask, and unmatched text
        /// writes nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    this.SetMaskValue(255, 0, 42);
                }
                if (this.Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    this.SetMaskValue(255, 1, 42);
                }
                if (this.Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    this.SetMaskValue(255, 2, 42);
                }
            }
        }

        /// <summary>
        /// Saves the text on entry so a rejected edit can be rolled back. lastvalue is one field
        /// shared by every numeric text box here; it is set on entry and again on each accepted
        /// value.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Only Return commits; every other key falls through without any action.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Parsed with the current culture, unlike the push-time and P-band boxes,
                    // which swap commas for dots and parse invariantly. The non-short-circuit &
                    // always evaluates both sides, so the text is parsed twice.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5
                        & Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // The write and the lastvalue update run while holding the form's monitor,
                        // the same lock taken by every text-box commit in this file.
                        System.Threading.Monitor.Enter(this);
                        // Stored as an integer count of tenths: 2.5 becomes 25, and the 25.5 limit
                        // gives 255, the largest value the 255 mask at index 41 holds.
                        // Convert.ToUInt16 rounds, so 1.26 becomes 13.
                        ushort value = (ushort)Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10);
                        this.SetMaskValue(255, value, 41);
                        // Only an accepted value replaces lastvalue, so the next rejected entry
                        // rolls back to it.
                        this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input is not written, and the box reverts to the saved
                        // text.
                        System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25.5)", "Show time", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures such as letters or an empty box throw inside the try and end here
                // with the same message and rollback as the range check.
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25.5)", "Show time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the KeyDown commit without needing Return, so tabbing or clicking away
        /// also writes. A value already confirmed with Return is passed to SetMaskValue again when
        /// focus leaves.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
            if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5
                & Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0)
            {
                System.Threading.Monitor.Enter(this);
                ushort value = (ushort)Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10);
                this.SetMaskValue(255, value, 41);
                this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;

                System.Threading.Monitor.Exit(this);
            }
            else
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25.5)", "Show time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
            }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25.5)", "Show time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Long push time runs the same cycle as show time and is stored in the low byte of index
        /// 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
        }

        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
            if (e.KeyCode == Keys.Return)
            {
                // Turning commas into dots and parsing with the invariant culture makes the result
                // independent of the machine's regional settings.
                if (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5
                    & Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same tenths scaling: "1,5" or "1.5" becomes 15 in the low byte of index 43.
                    // Mask 255 leaves the super long push time in the high byte untouched.
                    ushort value = (ushort)Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                    this.SetMaskValue(255, value, 43);
                    this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // The range text uses a comma; the comma is turned into a dot before the
                    // invariant parse, so "25,5" and "25.5" both read as 25.5.
                    System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
                }
            }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same parse, range check and write as the Return path.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
            if (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5
                & Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
            {
                System.Threading.Monitor.Enter(this);
                ushort value = (ushort)Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                this.SetMaskValue(255, value, 43);
                this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;

                System.Threading.Monitor.Exit(this);
            }
            else
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
            }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Super long push time shares index 43 with the long push time and takes its high byte.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
            if (e.KeyCode == Keys.Return)
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5
                    & Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Tenths are shifted up eight bits into the high byte: 1.2 gives 12, then 12
                    // << 8 = 3072 (0x0C00). The 25.5 limit gives 255 << 8 = 0xFF00, still inside
                    // the 0xFF00 mask, so the low-byte long push time is never disturbed.
                    ushort value = (ushort)(Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10) << 8);
                    this.SetMaskValue(0xFF00, value, 43);
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                }
            }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit, identical in parsing, shifting and masking to the Return path above.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
            if (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5
                & Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
            {
                System.Threading.Monitor.Enter(this);
                ushort value = (ushort)(Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10) << 8);
                this.SetMaskValue(0xFF00, value, 43);
                this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;

                System.Threading.Monitor.Exit(this);
            }
            else
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// P band fills the full 16-bit word at index 26 in tenths, so 6553.5 is the largest
        /// accepted entry: 6553.5 × 10 = 65535.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
        }

        private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5
                        & Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Converted to long with rounding: 12.34 gives 123.4, which is stored as
                        // 123.
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                        this.SetMaskValue(65535, value, 26);
                        this.lastvalue = this.Tb_ControllerSettings_PBand.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit with the same invariant parse and tenths scaling as the Return path.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, System.EventArgs e)
        {
            try
            {
            if (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5
                & Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
            {
                System.Threading.Monitor.Enter(this);
                long value = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                this.SetMaskValue(65535, value, 26);
                this.lastvalue = this.Tb_ControllerSettings_PBand.Text;

                System.Threading.Monitor.Exit(this);
            }
            else
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535
                        & Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // There is no tenths scaling. Fractions are rounded to the nearest integer
                        // with ties to even, so 10.5 gives 10 and 11.5 gives 12.
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                        this.SetMaskValue(65535, value, 27);
                        this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit, identical to the Return path.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, System.EventArgs e)
        {
            try
            {
            if (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535
                & Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0)
            {
                System.Threading.Monitor.Enter(this);
                long value = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                this.SetMaskValue(65535, value, 27);
                this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;

                System.Threading.Monitor.Exit(this);
            }
            else
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The time schedule step occupies the high byte of index 38 (mask 65280 = 0xFF00); the low
        /// byte lies outside the mask.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }

        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
            if (e.KeyCode == Keys.Return)
            {
                // The range is checked before rounding, so 254.6 passes and is then rounded to
                // 255.
                if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255
                    & Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // The whole number is shifted, unscaled, into the high byte: 15 becomes 15 <<
                    // 8 = 3840 (0x0F00), and the 255 limit gives 0xFF00.
                    ushort value = (ushort)(Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue(65280, value, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            }
            catch (Exception ex)
            {
                // Parse failures get the same message and rollback as out-of-range input.
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }
    }
}
