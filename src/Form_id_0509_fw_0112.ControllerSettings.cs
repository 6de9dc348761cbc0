/*
 * Event handlers for the controller-settings controls turn each checkbox, radio button, combo box
 * and text box change into a SetMaskValue call. Each call gives a bit mask, the new bits within
 * that mask, and a numeric item such as 0x2c, 0x19 or 0x2b. Every handler first checks the shared
 * allowwrite flag, so no call is made while that flag is false. Several controls share one item
 * and differ only in their masks, so each handler touches only its own bits. Numeric text boxes
 * follow one cycle: Enter saves the text in the shared lastvalue field, then KeyDown on Return or
 * Leave parses, range-checks, scales and writes the value under a lock on the form, or shows a
 * message and puts lastvalue back.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0509_fw_0112 : Form
    {
        /// <summary>
        /// Edit-mode checkboxes all target item 0x2c with one bit each: day 0x2, night 0x4, depress
        /// 0x8, cooling day 0x10, cooling night 0x20, cooling depress 0x40, time 0x80, presence
        /// 0x100, fan 0x200 and time program 0x400.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            // When allowwrite is false the checkbox can change without any call, so setting
            // Checked in code at such a time does not echo back a write.
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_DayTemp.Checked)
                {
                    // The mask and the value are both 0x2, so only bit 1 of item 0x2c is set and
                    // the other edit-mode bits are left alone.
                    this.SetMaskValue(2L, 2L, 0x2c);
                }
                else
                {
                    // The same mask with value 0 clears just this bit.
                    this.SetMaskValue(2L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x4 of item 0x2c in the same way as the day-temperature checkbox.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_NightTemp.Checked)
                {
                    // Mask and value 0x4 set bit 2.
                    this.SetMaskValue(4L, 4L, 0x2c);
                }
                else
                {
                    // Value 0 under mask 0x4 clears bit 2 only.
                    this.SetMaskValue(4L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x8 of item 0x2c.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_DepressTemp.Checked)
                {
                    // Sets bit 3 and leaves the neighbouring edit-mode bits unchanged.
                    this.SetMaskValue(8L, 8L, 0x2c);
                }
                else
                {
                    this.SetMaskValue(8L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x10 of item 0x2c.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingDayTemp.Checked)
                {
                    // Sets bit 4 of item 0x2c.
                    this.SetMaskValue(0x10L, 0x10L, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x10L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x20 of item 0x2c.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingNightTemp.Checked)
                {
                    // Sets bit 5 of item 0x2c.
                    this.SetMaskValue(0x20L, 0x20L, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x20L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x40 of item 0x2c.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    // Sets bit 6 of item 0x2c.
                    this.SetMaskValue(0x40L, 0x40L, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x40L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x80 of item 0x2c.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_Time.Checked)
                {
                    // Sets bit 7 of item 0x2c.
                    this.SetMaskValue(0x80L, 0x80L, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x80L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x400 of item 0x2c. This bit sits above the presence (0x100) and fan (0x200)
        /// bits, even though those handlers appear after it.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_TimeProgram.Checked)
                {
                    // Sets bit 10 of item 0x2c.
                    this.SetMaskValue(0x400L, 0x400L, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x400L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x100 of item 0x2c.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_PresenceMode.Checked)
                {
                    // Sets bit 8 of item 0x2c.
                    this.SetMaskValue(0x100L, 0x100L, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x100L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x200 of item 0x2c.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_FanMode.Checked)
                {
                    // Sets bit 9 of item 0x2c.
                    this.SetMaskValue(0x200L, 0x200L, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x200L, 0L, 0x2c);
                }
            }
        }

        /// <summary>
        /// Allowed-fan-mode checkboxes share item 0x2e with one bit each: Auto 0x1, Off 0x2, Man1
        /// 0x4, Man2 0x8 and Man3 0x10. Any combination of these bits can be set at once.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Auto.Checked)
                {
                    // Sets bit 0 of item 0x2e without touching the other allowed modes.
                    this.SetMaskValue(1L, 1L, 0x2e);
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 0x2e);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x2 of item 0x2e.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Off.Checked)
                {
                    // Sets bit 1 of item 0x2e.
                    this.SetMaskValue(2L, 2L, 0x2e);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, 0x2e);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x4 of item 0x2e.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man1.Checked)
                {
                    // Sets bit 2 of item 0x2e.
                    this.SetMaskValue(4L, 4L, 0x2e);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 0x2e);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x8 of item 0x2e.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man2.Checked)
                {
                    // Sets bit 3 of item 0x2e.
                    this.SetMaskValue(8L, 8L, 0x2e);
                }
                else
                {
                    this.SetMaskValue(8L, 0L, 0x2e);
                }
            }
        }

        /// <summary>
        /// Handles bit 0x10 of item 0x2e.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man3.Checked)
                {
                    // Sets bit 4 of item 0x2e.
                    this.SetMaskValue(0x10L, 0x10L, 0x2e);
                }
                else
                {
                    this.SetMaskValue(0x10L, 0L, 0x2e);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the radio button that loses the check and the one that
        /// gains it, so each handler acts only when its own button is checked. A switch therefore
        /// produces a single call.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the checkboxes, an unchecked fan-mode radio button makes no call, because the
            // newly checked button writes the whole word.
            if (this.allowwrite && this.Rb_FanMode_Set_Auto.Checked)
            {
                // The mask 0xffff covers all 16 bits, so the previous selection is replaced
                // outright. The value is 0x8000 plus the mode bit used in item 0x2e, which is 0x1
                // for Auto.
                this.SetMaskValue(0xffffL, 0x8001L, 0x17);
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Off.Checked)
            {
                // Example: Off gives 0x8000 | 0x2 = 0x8002, and the full mask clears any earlier
                // mode bit.
                this.SetMaskValue(0xffffL, 0x8002L, 0x17);
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man1.Checked)
            {
                // Man1 gives 0x8000 | 0x4 = 0x8004.
                this.SetMaskValue(0xffffL, 0x8004L, 0x17);
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man2.Checked)
            {
                // Man2 gives 0x8000 | 0x8 = 0x8008.
                this.SetMaskValue(0xffffL, 0x8008L, 0x17);
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man3.Checked)
            {
                // Man3 gives 0x8000 | 0x10 = 0x8010. Bit 15 is set for every choice.
                this.SetMaskValue(0xffffL, 0x8010L, 0x17);
            }
        }

        /// <summary>
        /// Parity uses the two low bits (mask 3) of item 4, and stop bits use bit 0x4 of the same
        /// item. Because the masks differ, changing one setting never alters the other.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // The comparison is an exact, case-sensitive match on the combo text. Any other
                // text matches none of the branches and makes no call.
                if (this.Cb_SerialPortSettings_Parity.Text == "None")
                {
                    // "None" writes 0, "Even" writes 1 and "Odd" writes 2 into the 2-bit parity
                    // field. The value 3 is never written.
                    this.SetMaskValue(3L, 0L, 4);
                }
                if (this.Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    this.SetMaskValue(3L, 1L, 4);
                }
                if (this.Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    this.SetMaskValue(3L, 2L, 4);
                }
            }
        }

        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Only "One" or "Two" cause a call. "One" clears bit 0x4 and "Two" sets it.
                if (this.Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    this.SetMaskValue(4L, 0L, 4);
                }
                if (this.Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    this.SetMaskValue(4L, 4L, 4);
                }
            }
        }

        /// <summary>
        /// Two group boxes are switched together so that exactly one is enabled, matching the
        /// presence mode just written.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 0x1 of item 0x19 is cleared when Hotel is checked and set otherwise, which
                // is the reverse of most handlers here.
                if (this.Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    // Hotel clears the bit, enables groupBox9 and disables groupBox10.
                    this.SetMaskValue(1L, 0L, 0x19);
                    this.groupBox9.Enabled = true;
                    this.groupBox10.Enabled = false;
                }
                else
                {
                    // This branch runs when Hotel loses its check. It sets the bit and swaps which
                    // group box is enabled.
                    this.SetMaskValue(1L, 1L, 0x19);
                    this.groupBox10.Enabled = true;
                    this.groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Item 0x19 holds several radio-driven flags: 0x1 presence, 0x2 temperature correction,
        /// 0x4 stop fan when heating, 0x8 stop fan when cooling, 0x40 valve exercise and 0x80 valve
        /// polarity. Bits 0x10 and 0x20 are not touched here.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    // Absolute correction sets bit 0x2, and any other choice clears it.
                    this.SetMaskValue(2L, 2L, 0x19);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// The Enable button decides bit 0x4 of item 0x19. Because it also reacts when it loses its
        /// check, the paired button needs no handler of its own for this write.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    // Sets bit 2 of item 0x19.
                    this.SetMaskValue(4L, 4L, 0x19);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Same pattern for bit 0x8 of item 0x19.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    // Sets bit 3 of item 0x19.
                    this.SetMaskValue(8L, 8L, 0x19);
                }
                else
                {
                    this.SetMaskValue(8L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Bit 0x40 of item 0x19 follows the On button.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    // Sets bit 6 of item 0x19.
                    this.SetMaskValue(0x40L, 0x40L, 0x19);
                }
                else
                {
                    this.SetMaskValue(0x40L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Bit 0x80 of item 0x19 follows the NO button: set when it is checked, cleared when it is
        /// not.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    // Sets bit 7 of item 0x19.
                    this.SetMaskValue(0x80L, 0x80L, 0x19);
                }
                else
                {
                    this.SetMaskValue(0x80L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Item 0x1c carries flags in bits 0x1, 0x2, 0x4 and 0x8, plus a high byte that the slave
        /// handler clears.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    // Sets bit 0 of item 0x1c.
                    this.SetMaskValue(1L, 1L, 0x1c);
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 0x1c);
                }
            }
        }

        /// <summary>
        /// Enabling the slave option also wipes the high byte of item 0x1c and locks the
        /// slave-count box at "0".
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // The mask 0xff02 covers bit 1 and the whole high byte, while the value 2 sets
                    // only bit 1. The high byte is therefore forced to zero in the same call, e.g.
                    // 0x0305 becomes 0x0007.
                    this.SetMaskValue(0xff02L, 2L, 0x1c);
                    // The text box is set to "0" to match the zeroed high byte, then disabled so
                    // it cannot be edited while the slave option is on.
                    this.Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Disabling clears only bit 1. Whatever the high byte holds is left as is, and
                    // the count box becomes editable again.
                    this.SetMaskValue(2L, 0L, 0x1c);
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Show-mode checkboxes use item 40 (0x28), next to the show-time item 0x29: Temp 0x1,
        /// OutTemp 0x2 and Time 0x4.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    // Sets bit 0 of item 40.
                    this.SetMaskValue(1L, 1L, 40);
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 40);
                }
            }
        }

        /// <summary>
        /// Bit 0x2 of item 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    // Sets bit 1 of item 40.
                    this.SetMaskValue(2L, 2L, 40);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, 40);
                }
            }
        }

        /// <summary>
        /// Bit 0x4 of item 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    // Sets bit 2 of item 40.
                    this.SetMaskValue(4L, 4L, 40);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 40);
                }
            }
        }

        /// <summary>
        /// Drives bit 0x4 of item 0x1c, which sits between the auto-reset bit (0x1) and the
        /// reset-correction bit (0x8).
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    // Sets bit 2 of item 0x1c.
                    this.SetMaskValue(4L, 4L, 0x1c);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 0x1c);
                }
            }
        }

        /// <summary>
        /// Drives bit 0x8 of item 0x1c.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    // Sets bit 3 of item 0x1c.
                    this.SetMaskValue(8L, 8L, 0x1c);
                }
                else
                {
                    this.SetMaskValue(8L, 0L, 0x1c);
                }
            }
        }

        /// <summary>
        /// Quick-edit mode is a single code in the low byte of item 0x2a, not a set of flags: None
        /// 0, Presence 1, Fan 2.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_None.Checked)
            {
                // The mask 0xff replaces the whole low byte, so choosing None writes 0 over any
                // earlier code.
                this.SetMaskValue(0xffL, 0L, 0x2a);
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_Presence.Checked)
            {
                // Presence writes code 1 into the low byte.
                this.SetMaskValue(0xffL, 1L, 0x2a);
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_Fan.Checked)
            {
                // Fan writes code 2 into the low byte.
                this.SetMaskValue(0xffL, 2L, 0x2a);
            }
        }

        /// <summary>
        /// lastvalue is one field shared by all the numeric boxes. Saving it on Enter means a
        /// rejected entry reverts to this box's own text and not to another box's.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Validates and writes only when Return is pressed. Leave repeats the same work, so Return
        /// followed by a focus change writes the value twice.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every other key returns at once and lets the user keep typing.
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0.0))
                {
                    // Holding the form's monitor makes the write and the lastvalue update a single
                    // step with respect to other code that locks this form.
                    Monitor.Enter(this);
                    // Scales by 10 and rounds to the nearest whole number. Example: "12.3" becomes
                    // 123 (0x7B). The range check caps the result at 255, so it fits both the
                    // ushort cast and the 0xff mask.
                    ushort num = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10.0);
                    // Only the low byte of item 0x29 is replaced, and the high byte is kept.
                    this.SetMaskValue(0xffL, (long) num, 0x29);
                    // The accepted text becomes the new value to fall back to.
                    this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // A number that parses but is out of range gets the same message as text that
                    // does not parse, and the box goes back to the last accepted text.
                    str = "Only number (0 -> 25.5)";
                    caption = "Show time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs whenever focus leaves the box, whatever key was pressed last, with the same checks
        /// as the Return handler.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // The same 0 to 25.5 range and current-culture parsing as the KeyDown handler.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Example: "2.5" gives 25 (0x19) in the low byte of item 0x29.
                    ushort num = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10.0);
                    this.SetMaskValue(0xffL, (long) num, 0x29);
                    this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 25.5)";
                    caption = "Show time";
                    buttons = MessageBoxButtons.OK;
                    // An out-of-range value is reverted here as well, and the message box takes
                    // focus while the user reads it.
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text to restore if the long-push entry is rejected.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Long push time is stored in the low byte of item 0x2b, and super long push time in the
        /// high byte of the same item.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Same 0 to 25.5 check, so ten times the value never exceeds 255.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Example: "1.5" gives 15 (0x0F).
                    ushort num = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
                    // Mask 0xff leaves the super-long-push byte in the upper half of item 0x2b
                    // unchanged.
                    this.SetMaskValue(0xffL, (long) num, 0x2b);
                    this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 25,5)";
                    caption = "Long push time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Return handler, triggered by losing focus.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort num = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
                    // Writes only the low byte of item 0x2b.
                    this.SetMaskValue(0xffL, (long) num, 0x2b);
                    this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 25,5)";
                    caption = "Long push time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text to restore if the super-long-push entry is rejected.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Same scaling as long push, but the result is shifted into the high byte of item 0x2b.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // The 25.5 limit keeps the scaled value at 255 or below, so after the shift it
                // still fits in 16 bits.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Scale, round, then shift left by 8. Example: "1.2" gives 12, then 12 << 8 =
                    // 0x0C00. The upper limit 25.5 gives 0xFF00.
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                    // Mask 0xff00 replaces only the high byte, so the long-push byte set by the
                    // other box survives.
                    this.SetMaskValue(0xff00L, (long) num, 0x2b);
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 25,5)";
                    caption = "Super long push time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same as the Return handler, run on losing focus.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Example: "25.5" gives 255 << 8 = 0xFF00.
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                    // Only the high byte of item 0x2b is written.
                    this.SetMaskValue(0xff00L, (long) num, 0x2b);
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 25,5)";
                    caption = "Super long push time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the P band text to restore if the entry is rejected.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// P band uses all 16 bits of item 0x1a in tenths. The limit 6553.5 times 10 is exactly
        /// 65535.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Negative input and anything above 6553.5 fall to the message branch.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Rounds to the nearest tenth-unit. Example: "12.34" gives 123.4, which rounds
                    // to 123 (0x7B).
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) * 10.0);
                    // Mask 0xffff replaces the whole item. The value stays a long with no cast,
                    // since the range check already bounds it.
                    this.SetMaskValue(0xffffL, num, 0x1a);
                    this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 6553,5)";
                    caption = "P band";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 6553,5)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same P band validation when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Example: "6553.5" gives 65535 (0xFFFF), the largest accepted value.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) * 10.0);
                    this.SetMaskValue(0xffffL, num, 0x1a);
                    this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 6553,5)";
                    caption = "P band";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 6553,5)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Accepts 0 to 65535, the full 16-bit range with no decimal scaling.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0) & (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // No multiplication by 10. A fractional entry is rounded to the nearest whole
                    // number, ties to even, so "12.5" becomes 12 and "13.5" becomes 14.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                    // Replaces the whole of item 0x1b.
                    this.SetMaskValue(0xffffL, num, 0x1b);
                    this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 65535)";
                    caption = "I const";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0) & (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Example: "1500" is written as 1500 (0x05DC).
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                    this.SetMaskValue(0xffffL, num, 0x1b);
                    this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 65535)";
                    caption = "I const";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text to restore if the time-schedule-step entry is rejected.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// The step is stored unscaled in the high byte of item 0x26. The low byte of that item is
        /// not touched by this handler.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                string str;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Accepts 0 to 255, one byte before the shift.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) & (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Rounds to a whole number and shifts it into the high byte. Example: "10"
                    // gives 10 << 8 = 0x0A00, and 255 gives 0xFF00.
                    ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // Mask 0xff00 preserves whatever the low byte of item 0x26 holds.
                    this.SetMaskValue(0xff00L, (long) num, 0x26);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    str = "Only number (0 -> 255)";
                    caption = "Time sched. step";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(str, caption, buttons);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }
    }
}
