/*
 * Turns edits on the controller-settings page into SetMaskValue calls. Each call passes a bit
 * mask, the value to place under that mask, and a third argument that related controls share.
 * Check boxes and radio buttons map to single bits, combo boxes map their displayed text to small
 * codes, and text boxes parse a number, check its range, scale it and place it in the low byte,
 * the high byte or all 16 bits. Every check box, radio button and combo box handler does nothing
 * unless the shared allowwrite flag is true; the text box handlers never consult it. All text
 * boxes share one lastvalue field: Enter records the text, then Return or Leave either accept the
 * new text into it or restore it after a message box.
 */
namespace Caldelio
{
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0504_fw_0104 : Form
    {
        /// <summary>
        /// Sets or clears bit 0x01 under third argument 0x28. The other show-mode boxes own 0x02,
        /// 0x04 and 0x08 of the same argument, so each box changes only its own bit. Checking
        /// passes mask 1 with value 1; unchecking passes mask 1 with value 0.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a change to Checked (for example one made from code)
            // issues no SetMaskValue call at all.
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    this.SetMaskValue(1, 1, 0x28);
                }
                else
                {
                    this.SetMaskValue(1, 0, 0x28);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of 0x28, written with value 2 when checked and 0 when unchecked.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    this.SetMaskValue(2, 2, 0x28);
                }
                else
                {
                    this.SetMaskValue(2, 0, 0x28);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of 0x28.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    this.SetMaskValue(4, 4, 0x28);
                }
                else
                {
                    this.SetMaskValue(4, 0, 0x28);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of 0x28, the highest of the four show-mode bits written here.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    this.SetMaskValue(8, 8, 0x28);
                }
                else
                {
                    this.SetMaskValue(8, 0, 0x28);
                }
            }
        }

        /// <summary>
        /// The edit-mode boxes share third argument 0x2c and each owns one bit: CoolingDayTemp
        /// 0x10, CoolingNightTemp 0x20, CoolingDepressTemp 0x40, Time 0x80, PresenceMode 0x100,
        /// FanMode 0x200 and TimeProgram 0x400. None of these handlers writes any bit below 0x10 of
        /// 0x2c.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingDayTemp.Checked)
                {
                    this.SetMaskValue(16, 0x10, 0x2c);
                }
                else
                {
                    this.SetMaskValue(16, 0, 0x2c);
                }
            }
        }

        /// <summary>
        /// Bit 0x20 of 0x2c; value 0x20 sets it and 0 clears it, with neighbouring bits left out of
        /// the mask.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingNightTemp.Checked)
                {
                    this.SetMaskValue(0x20, 0x20, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x20, 0, 0x2c);
                }
            }
        }

        /// <summary>
        /// Bit 0x40 of 0x2c.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    this.SetMaskValue(0x40, 0x40, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x40, 0, 0x2c);
                }
            }
        }

        /// <summary>
        /// FanMode uses 0x200 while PresenceMode, which follows, uses 0x100. The handlers are not
        /// in bit order, so when adding a mode, pick a free bit by reading the masks rather than
        /// the handler order.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_FanMode.Checked)
                {
                    this.SetMaskValue(0x200, 0x200, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x200, 0, 0x2c);
                }
            }
        }

        /// <summary>
        /// Bit 0x100 of 0x2c.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_PresenceMode.Checked)
                {
                    this.SetMaskValue(0x100, 0x100, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x100, 0, 0x2c);
                }
            }
        }

        /// <summary>
        /// Bit 0x80 of 0x2c, which sits between CoolingDepressTemp (0x40) and PresenceMode (0x100).
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_Time.Checked)
                {
                    this.SetMaskValue(0x80, 0x80, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x80, 0, 0x2c);
                }
            }
        }

        /// <summary>
        /// Bit 0x400 of 0x2c, the highest edit-mode bit used here.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_TimeProgram.Checked)
                {
                    this.SetMaskValue(0x400, 0x400, 0x2c);
                }
                else
                {
                    this.SetMaskValue(0x400, 0, 0x2c);
                }
            }
        }

        /// <summary>
        /// Allowed fan modes use one bit each under 0x2e: Auto 0x01, Off 0x02, Man1 0x04, Man2
        /// 0x08, Man3 0x10. The same bit values form the low part of the values the fan-mode set
        /// radio buttons write under 0x17.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Auto.Checked)
                {
                    this.SetMaskValue(1, 1, 0x2e);
                }
                else
                {
                    this.SetMaskValue(1, 0, 0x2e);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of 0x2e.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man1.Checked)
                {
                    this.SetMaskValue(4, 4, 0x2e);
                }
                else
                {
                    this.SetMaskValue(4, 0, 0x2e);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of 0x2e.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man2.Checked)
                {
                    this.SetMaskValue(8, 8, 0x2e);
                }
                else
                {
                    this.SetMaskValue(8, 0, 0x2e);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of 0x2e.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man3.Checked)
                {
                    this.SetMaskValue(0x10, 0x10, 0x2e);
                }
                else
                {
                    this.SetMaskValue(0x10, 0, 0x2e);
                }
            }
        }

        /// <summary>
        /// Off is bit 0x02, between Auto and Man1, even though its handler comes last.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Off.Checked)
                {
                    this.SetMaskValue(2, 2, 0x2e);
                }
                else
                {
                    this.SetMaskValue(2, 0, 0x2e);
                }
            }
        }

        /// <summary>
        /// Compares the displayed text with fixed strings and maps it to a code in the low byte of
        /// 0x2a: "None" gives 0, "Presence" 1 and "Fan mode" 2. Mask 0xff replaces the whole low
        /// byte rather than a single bit. Text matching none of the strings writes nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    this.SetMaskValue(0xff, 0, 0x2a);
                }
                if (this.Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    this.SetMaskValue(0xff, 1, 0x2a);
                }
                if (this.Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    this.SetMaskValue(0xff, 2, 0x2a);
                }
            }
        }

        /// <summary>
        /// Parity is a two-bit field (mask 3) under third argument 4: "None" gives 0, "Even" 1 and
        /// "Odd" 2. Stop bits use bit 0x04 of the same argument, so the two combo boxes never
        /// overwrite each other's bits.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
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
        /// "One" clears bit 0x04 of argument 4 and "Two" sets it. Any other text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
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
        /// A radio button raises CheckedChanged both when it becomes checked and when it loses the
        /// check, such as when another button in its group is selected. This one handler therefore
        /// sets bit 0x01 of 0x1c in the first case and clears it in the second.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    this.SetMaskValue(1, 1, 0x1c);
                }
                else
                {
                    this.SetMaskValue(1, 0, 0x1c);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of 0x1c. Bits of 0x1c written in this file: 0x01 auto-reset fan, 0x02 slave,
        /// 0x04 DI2 alarm, 0x08 reset temp correction, 0x10 regulation type.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    this.SetMaskValue(4, 4, 0x1c);
                }
                else
                {
                    this.SetMaskValue(4, 0, 0x1c);
                }
            }
        }

        /// <summary>
        /// Unlike the other radio handlers, this one writes inverted values. Checking Hotel writes
        /// 0 to bit 0x01 of 0x19, and losing the check writes 1.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    this.SetMaskValue(1, 0, 0x19);
                    // groupBox9 and groupBox10 are kept opposite, one enabled while the other is
                    // disabled. Because this sits inside the allowwrite test, their enabled state
                    // stays as it was while allowwrite is false.
                    this.groupBox9.Enabled = true;
                    this.groupBox10.Enabled = false;
                }
                else
                {
                    this.SetMaskValue(1, 1, 0x19);
                    this.groupBox10.Enabled = true;
                    this.groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of 0x1c is set while OnOff is checked and cleared when it loses the check.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    this.SetMaskValue(0x10, 0x10, 0x1c);
                }
                else
                {
                    this.SetMaskValue(0x10, 0, 0x1c);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of 0x1c.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    this.SetMaskValue(8, 8, 0x1c);
                }
                else
                {
                    this.SetMaskValue(8, 0, 0x1c);
                }
            }
        }

        /// <summary>
        /// Checking passes mask 0xff02 with value 2: bit 0x02 is set and every bit of the high byte
        /// is cleared in the same call. Unchecking clears only bit 0x02 and leaves the high byte as
        /// it was.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    this.SetMaskValue(0xff02, 2, 0x1c);
                    // The slave-count box shows "0" and is locked while this button is checked, in
                    // step with the cleared high byte.
                    this.Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    this.SetMaskValue(2, 0, 0x1c);
                    // The count box becomes editable again; this branch writes nothing to the high
                    // byte.
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of 0x19 is set while Absolute is checked.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    this.SetMaskValue(2, 2, 0x19);
                }
                else
                {
                    this.SetMaskValue(2, 0, 0x19);
                }
            }
        }

        /// <summary>
        /// Bit 0x40 of 0x19.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    this.SetMaskValue(0x40, 0x40, 0x19);
                }
                else
                {
                    this.SetMaskValue(0x40, 0, 0x19);
                }
            }
        }

        /// <summary>
        /// Bit 0x80 of 0x19. Together with 0x01 and 0x02 above, these are the bits of 0x19 that
        /// this file writes.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    this.SetMaskValue(0x80, 0x80, 0x19);
                }
                else
                {
                    this.SetMaskValue(0x80, 0, 0x19);
                }
            }
        }

        /// <summary>
        /// The fan-mode set buttons act only when they become checked, so switching buttons causes
        /// one write, from the newly checked button. Each writes all 16 bits under 0x17: 0x8000
        /// plus that mode's allowed-mode bit, so Auto gives 0x8000 | 0x0001 = 0x8001.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Auto.Checked)
                {
                    this.SetMaskValue(0xffff, 0x8001, 0x17);
                }
            }
        }

        /// <summary>
        /// Man1: 0x8000 | 0x0004 = 0x8004.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Man1.Checked)
                {
                    this.SetMaskValue(0xffff, 0x8004, 0x17);
                }
            }
        }

        /// <summary>
        /// Man2: 0x8000 | 0x0008 = 0x8008.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Man2.Checked)
                {
                    this.SetMaskValue(0xffff, 0x8008, 0x17);
                }
            }
        }

        /// <summary>
        /// Man3: 0x8000 | 0x0010 = 0x8010.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Man3.Checked)
                {
                    this.SetMaskValue(0xffff, 0x8010, 0x17);
                }
            }
        }

        /// <summary>
        /// Off: 0x8000 | 0x0002 = 0x8002.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Off.Checked)
                {
                    this.SetMaskValue(0xffff, 0x8002, 0x17);
                }
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected entry can be put back. lastvalue is one field
        /// shared by every text box, so it holds the text of whichever box most recently got focus
        /// or accepted a value.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation; other keys are ignored here. Accepts 0 to 65535
        /// inclusive and writes all 16 bits (mask 0xffff) under 0x1b.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    DialogResult result;
                    if (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0.0)
                    {
                        // The lock on the form is held across the write and the lastvalue update,
                        // and the finally block releases it even if SetMaskValue throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds to the nearest integer, sending halves to the
                        // even neighbour: 12.4 gives 12, 12.5 gives 12 and 13.5 gives 14. The
                        // range check keeps the result within 0..65535.
                        long c = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                        this.SetMaskValue(0xffff, c, 0x1b);
                        this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Out-of-range numbers write nothing; the box reverts to the saved text.
                        string text = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures, and any exception thrown by SetMaskValue, end here. They show
                // the same range message and restore the saved text.
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write whenever focus leaves the box, whether or not the text
        /// changed. A value confirmed with Return is therefore written again when the user moves
        /// away.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                DialogResult result;
                if (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    // Same rounding as on Return: 300.7 becomes 301, under mask 0xffff of 0x1b.
                    long c = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                    this.SetMaskValue(0xffff, c, 0x1b);
                    this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(text, caption, buttons);
                    // Restoring lastvalue here keeps the box in step with the value last written.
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
        /// Records the text on focus for later restore, replacing whatever another box left in
        /// lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Accepts 0 to 25.5 and stores tenths in the low byte of 0x2b (mask 0xff): 1.5 gives 15,
        /// and 25.5 gives 255, the largest byte value. The super long push time uses the high byte
        /// of the same argument with mask 0xff00, so the two never overwrite each other.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    DialogResult result;
                    // Text that does not parse in the current culture throws here and goes to the
                    // catch below.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // Multiplying by ten before rounding keeps one decimal place. 1.25 gives
                        // 12.5, which rounds to the even 12, so finer input is rounded, not
                        // rejected.
                        long c = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
                        this.SetMaskValue(0xff, c, 0x2b);
                        this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
                    }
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
        /// Repeats the Return path when focus leaves, writing the low byte of 0x2b again.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                DialogResult result;
                if (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    // 0.3 times ten gives 3, which lands in the low byte; the high byte is outside
                    // the mask and stays as it was.
                    long c = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
                    this.SetMaskValue(0xff, c, 0x2b);
                    this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(text, caption, buttons);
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
        /// Saves the P band text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// Replaces commas with dots and parses with the invariant culture, so "12,3" and "12.3"
        /// both give 12.3 whatever the current culture is. Text with both separators, such as
        /// "1,234.5", becomes "1.234.5", fails to parse and goes to the catch.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    DialogResult result;
                    // The upper bound is 6553.5 because the value is stored in tenths across all
                    // 16 bits, and 6553.5 times 10 = 65535.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.5 & Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // 12.3 times 10 is about 123 and rounds to 123; 6553.5 gives 65535,
                        // written with mask 0xffff under 0x1a.
                        long c = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10.0);
                        this.SetMaskValue(0xffff, c, 0x1a);
                        this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same invariant-culture parse and write as on Return, run when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                DialogResult result;
                if (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.5 & Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0.0)
                {
                    Monitor.Enter(this);
                    // Values up to 6553.5 scale to at most 65535, so the result fits the 16-bit
                    // mask.
                    long c = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10.0);
                    this.SetMaskValue(0xffff, c, 0x1a);
                    this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(text, caption, buttons);
                    this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the show-time text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Accepts 0 to 25.5 and stores tenths in the low byte of 0x29: 2.5 gives 25.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    DialogResult result;
                    if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // The ushort cast cannot change the value, since the range check caps it
                        // at 255. It is widened back to long for the call.
                        ushort registerValue = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10.0);
                        this.SetMaskValue(0xff, (long) registerValue, 0x29);
                        this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
                    }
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
        /// Repeats the same conversion and low-byte write when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                DialogResult result;
                if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    // 0 gives 0 and 25.5 gives 255, the two ends of the accepted range.
                    ushort registerValue = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10.0);
                    this.SetMaskValue(0xff, (long) registerValue, 0x29);
                    this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(text, caption, buttons);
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
        /// Saves the text on focus, replacing the shared lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Stores tenths in the high byte of 0x2b by shifting left eight bits: 1.2 gives 12, and 12
        /// &lt;&lt; 8 = 3072 (0x0C00). 25.5 gives 255 &lt;&lt; 8 = 0xFF00. The long push time in
        /// the low byte is outside mask 0xff00.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    DialogResult result;
                    if (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // The shift comes after rounding, so the low eight bits of c are always
                        // zero and the value stays inside mask 0xff00.
                        long c = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8;
                        this.SetMaskValue(0xff00, c, 0x2b);
                        this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                    }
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
        /// Repeats the high-byte write when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                DialogResult result;
                if (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    // Same scaling and shift as on Return: 0.5 gives 5, then 5 << 8 = 1280.
                    long c = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8;
                    this.SetMaskValue(0xff00, c, 0x2b);
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(text, caption, buttons);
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
        /// Saves the time-schedule step text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Accepts whole steps 0 to 255 with no scaling and shifts them into the high byte of 0x26:
        /// 5 gives 5 &lt;&lt; 8 = 1280 (0x0500). The low byte is outside mask 0xff00 and keeps its
        /// value.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    DialogResult result;
                    // Fractional input passes the check and is rounded next: 2.5 becomes 2, giving
                    // 0x0200.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // 255 << 8 = 65280 (0xFF00), the largest accepted result, still fits in
                        // the ushort before being widened for the call.
                        ushort registerValue = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        this.SetMaskValue(0xff00, (long) registerValue, 0x26);
                        this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input writes nothing and puts the saved text back.
                        string text = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures and any exception from the write show the range message and
                // restore the saved text.
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }
    }
}
