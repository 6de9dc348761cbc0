/*
 * Turns edits on the controller settings screen into register writes through SetMaskValue, which
 * every call here gives as mask, value and register number. Check boxes, radio buttons and combo
 * boxes write from their change events, always behind the shared allowwrite flag, and map each
 * choice onto one bit or field of a single register. Text boxes follow a fixed cycle: Enter saves
 * the text in the shared lastvalue, then Return in KeyDown or a focus loss in Leave parses it,
 * checks the range, scales it and writes it while holding a lock on the form. A rejected or
 * unreadable entry shows a message box and puts lastvalue back instead of writing. The text box
 * handlers do not test allowwrite, and none of them reacts to a Text change alone, so text set
 * from code is never written by them.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Data.Odbc;
using System.Globalization;

namespace Caldelio
{
	public partial class Form_id_050A_fw_0104 : Form
	{
        #region CheckBox_EditModes
        /// <summary>
        /// Handlers below write only while allowwrite is true, so setting controls from code with
        /// it false changes the screen without writing to the device.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking writes the bit as 1 and clearing writes it as 0, so the device bit follows
            // the box in both directions and not only when it is switched on.
            if (allowwrite)
            {
                // Each edit-mode box owns one bit of register 44: day 16, night 32, depress 64,
                // time 128, presence 256, fan mode 512, time program 1024. Only that bit is
                // masked, so the other boxes keep their state.
                if (Chb_EditModes_CoolingDayTemp.Checked == true) { SetMaskValue(16, 16, 44); }
                else { SetMaskValue(16, 0, 44); }
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Night is bit 5. With only day and night ticked among the edit modes, these bits
                // add up to 16 + 32 = 48.
                if (Chb_EditModes_CoolingNightTemp.Checked == true) { SetMaskValue(32, 32, 44); }
                else { SetMaskValue(32, 0, 44); }
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Depress is bit 6. The value is either equal to the mask or zero, so this write
                // can change no bit other than 64.
                if (Chb_EditModes_CoolingDepressTemp.Checked == true) { SetMaskValue(64, 64, 44); }
                else { SetMaskValue(64, 0, 44); }
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // With all seven edit modes ticked the bits sum to 16 + 32 + 64 + 128 + 256 + 512
                // + 1024 = 2032. Bits 0 to 3 and 11 to 15 of register 44 are never written by
                // these boxes.
                if (Chb_EditModes_Time.Checked == true) { SetMaskValue(128, 128, 44); }
                else { SetMaskValue(128, 0, 44); }
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Time program is bit 10, the highest of the edit-mode bits.
                if (Chb_EditModes_TimeProgram.Checked == true) { SetMaskValue(1024, 1024, 44); }
                else { SetMaskValue(1024, 0, 44); }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Presence is bit 8, and fan mode in the next handler is bit 9, so the edit-mode
                // bits run without a gap from bit 4 to bit 10.
                if (Chb_EditModes_PresenceMode.Checked == true) { SetMaskValue(256, 256, 44); }
                else { SetMaskValue(256, 0, 44); }
            }
        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked == true) { SetMaskValue(512, 512, 44); }
                else { SetMaskValue(512, 0, 44); }
            }
        }
        #endregion

        #region CheckBox_FanMode_Allowed
        /// <summary>
        /// The allowed fan modes are one bit each in the low bits of register 46: auto 1, off 2,
        /// man1 4, man2 8, man3 16.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            // Like the edit modes, each of these boxes writes on both check and uncheck. Clearing
            // all five writes 0 into each of the five bits in turn.
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked == true) { SetMaskValue(1, 1, 46); }
                else { SetMaskValue(1, 0, 46); }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Off is bit 1. With only auto and off allowed, the low bits read 1 + 2 = 3.
                if (Chb_FanMode_Allowed_Off.Checked == true) { SetMaskValue(2, 2, 46); }
                else { SetMaskValue(2, 0, 46); }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Man1 is bit 2, and man2 in the next handler is bit 3.
                if (Chb_FanMode_Allowed_Man1.Checked == true) { SetMaskValue(4, 4, 46); }
                else { SetMaskValue(4, 0, 46); }
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked == true) { SetMaskValue(8, 8, 46); }
                else { SetMaskValue(8, 0, 46); }
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Man3 is bit 4. With all five modes allowed the bits give 1 + 2 + 4 + 8 + 16 =
                // 31, and bits 5 to 15 of register 46 are not touched by these boxes.
                if (Chb_FanMode_Allowed_Man3.Checked == true) { SetMaskValue(16, 16, 46); }
                else { SetMaskValue(16, 0, 46); }
            }
        }
        #endregion

        #region RadioButton_FanMode_Set
        /// <summary>
        /// CheckedChanged fires both on the button being cleared and on the one being selected, so
        /// only the newly checked button writes.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The whole register 23 is replaced with 32768 plus the same one-hot bit used for
                // the mode in register 46. For example, 32769 is 0x8000 | 1 for auto, and 32784 is
                // 0x8000 | 16 for man3.
                if (Rb_FanMode_Set_Auto.Checked == true) { SetMaskValue(65535, 32769, 23); }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Off writes 32770, which is 0x8000 | 2. Mask 65535 means every bit of register 23
                // takes the new value, unlike the allowed-mode bits in register 46, which are
                // written one at a time.
                if (Rb_FanMode_Set_Off.Checked == true) { SetMaskValue(65535, 32770, 23); }
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Man1 writes 32772, which is 0x8000 | 4.
                if (Rb_FanMode_Set_Man1.Checked == true) { SetMaskValue(65535, 32772, 23); }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Man2 writes 32776, which is 0x8000 | 8.
                if (Rb_FanMode_Set_Man2.Checked == true) { SetMaskValue(65535, 32776, 23); }
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked == true) { SetMaskValue(65535, 32784, 23); }
            }
        }
        #endregion

        #region serial_port_settings
        /// <summary>
        /// Parity is a two-bit field under mask 3 in register 4: None 0, Even 1, Odd 2. Any other
        /// text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The three ifs compare the exact, case-sensitive text, so at most one of them can
                // match. An empty or hand-edited text matches none and sends no write.
                if (Cb_SerialPortSettings_Parity.Text == "None") { SetMaskValue(3, 0, 4); }
                if (Cb_SerialPortSettings_Parity.Text == "Even") { SetMaskValue(3, 1, 4); }
                // Odd writes 2 into the field. The value 3, which the two-bit field could also
                // hold, is never written from this handler.
                if (Cb_SerialPortSettings_Parity.Text == "Odd") { SetMaskValue(3, 2, 4); }
            } 

        }

        /// <summary>
        /// Stop bits use bit 2 (value 4) of register 4. Its mask leaves the parity field in bits 0
        /// and 1 untouched.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // One clears bit 2 and Two sets it. For example, Even parity with two stop bits
                // leaves bits 0 to 2 of register 4 at 1 + 4 = 5.
                if (Cb_SerialPortSettings_StopBits.Text == "One") { SetMaskValue(4, 0, 4); }
                if (Cb_SerialPortSettings_StopBits.Text == "Two") { SetMaskValue(4, 4, 4); }
            }
        }
        #endregion

        #region controller_settings
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            // This radio button's event also fires when it is cleared, so the else branch runs
            // when the user picks the other presence mode. The group boxes change only while
            // allowwrite is true, so a state loaded from code with the flag off leaves their
            // Enabled state unchanged.
            if (allowwrite)
            {
                // This bit is inverted: Hotel clears bit 0 of register 25 and the other choice
                // sets it. The two group boxes are swapped so only the matching settings can be
                // edited.
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true) { SetMaskValue(1, 0, 25); groupBox9.Enabled = true; groupBox10.Enabled = false; }
                else { SetMaskValue(1, 1, 25); groupBox10.Enabled = true; groupBox9.Enabled = false; }
            }
        }

        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Absolute sets bit 1 of register 25 and the other correction choice clears it.
                // This is the normal sense, unlike the inverted presence bit beside it.
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true) { SetMaskValue(2, 2, 25); }
                else { SetMaskValue(2, 0, 25); }
            }
        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Valve exercise is bit 6. Bits 2 to 5 of register 25 are never written from this
                // screen.
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true) { SetMaskValue(64, 64, 25); }
                else { SetMaskValue(64, 0, 25); }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Polarity NO is bit 7. With the non-hotel mode, absolute correction, exercise on
                // and NO polarity, bits 0 to 7 of register 25 read 1 + 2 + 64 + 128 = 195.
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true) { SetMaskValue(128, 128, 25); }
                else { SetMaskValue(128, 0, 25); }
            }
        }

        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Enable sets bit 0 of register 28 and any other choice clears it. The mask keeps
                // the slave bit and the high byte out of this write.
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true) { SetMaskValue(1, 1, 28); }
                else { SetMaskValue(1, 0, 28); }
            }
        }

        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The branches are not symmetric. Disabling writes only bit 1 under mask 2, so the
                // high byte keeps the zero written on enable, and the count box is unlocked still
                // holding its current text.
                if (Rb_ControllerSettings_Slave_Enable.Checked == true) 
                { 
                    // Mask 65282 is 0xFF02. It sets bit 1 and also clears the whole high byte of
                    // register 28. The slave-count box is reset to "0" and locked so the screen
                    // matches the cleared byte.
                    SetMaskValue(65282, 2, 28);
                    // Setting Text from code raises neither KeyDown nor Leave, so this assignment
                    // only updates the screen.
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    // While slave is enabled the box stays disabled, so no count can be typed to
                    // go with it.
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else { SetMaskValue(2, 0, 28);  Tb_ControllerSettings_NumberOfSlave.Enabled = true; }
            }
        }

        /// <summary>
        /// The display items are bits 0 to 3 of register 40: temp 1, outside temp 2, time 4, temp
        /// correction 8.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Ticking all four display items gives 1 + 2 + 4 + 8 = 15 in the low four bits.
                // Bits 4 to 15 of register 40 are never written here.
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true) { SetMaskValue(1, 1, 40); }
                else { SetMaskValue(1, 0, 40); }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true) { SetMaskValue(2, 2, 40); }
                else { SetMaskValue(2, 0, 40); }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true) { SetMaskValue(4, 4, 40); }
                else { SetMaskValue(4, 0, 40); }
            }
        }

        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Temp correction is bit 3, the highest of the display bits. Each box's value
                // equals its mask or is zero, so the four handlers never overwrite each other.
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked == true) { SetMaskValue(8, 8, 40); }
                else { SetMaskValue(8, 0, 40); }
            }
        }

        /// <summary>
        /// Register 28 also holds auto reset fan in bit 0 and slave in bit 1. Every flag here masks
        /// only its own bit.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI2 alarm is bit 2. With auto reset fan and DI2 alarm on and slave off, bits 0
                // to 2 read 1 + 4 = 5.
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true) { SetMaskValue(4, 4, 28); }
                else { SetMaskValue(4, 0, 28); }
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Reset temp correction is bit 3.
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true) { SetMaskValue(8, 8, 28); }
                else { SetMaskValue(8, 0, 28); }
            }
        }

        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // On/off regulation is bit 4. Bits 0 to 4 of register 28 are each set by their own
                // control, and the slave enable is the only write here that also clears the high
                // byte.
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked == true) { SetMaskValue(16, 16, 28); }
                else { SetMaskValue(16, 0, 28); }
            }
        }

        /// <summary>
        /// Quick edit mode fills the low byte of register 42: None 0, Presence 1, Fan mode 2. Text
        /// outside these three writes nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Mask 255 covers the whole low byte, so each choice writes 0, 1 or 2 there and
                // clears every other low-byte bit. The high byte of register 42 lies outside the
                // mask.
                if (Cb_ControllerSettings_QuickEditMode.Text == "None") { SetMaskValue(255, 0, 42); }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence") { SetMaskValue(255, 1, 42); }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode") { SetMaskValue(255, 2, 42); }
            }
        }
        #endregion

        #region show_time_long-push-time_super-long-push-time
        /// <summary>
        /// lastvalue is shared by every text box in this file. It is captured on Enter so a
        /// rejected entry can be put back.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
          // Entering the box records its starting text, which is what a first rejected entry falls
          // back to.
          lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Only Return writes here. Leave repeats the same check and write, so pressing Return and
        /// then leaving the box sends the value twice.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every other key is ignored, so typing alone never writes, and only Return starts
                // the check.
                if (e.KeyCode == Keys.Return)
                {
                    // This box parses with the current culture and has none of the comma
                    // replacement the other time boxes use. The & operator runs both parses, and
                    // an empty or unreadable text makes the first one throw into the catch below.
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        // The lock on the form covers only the conversion and the write. The
                        // message boxes are shown outside it.
                        Monitor.Enter(this);
                        try
                        {
                        // Tenths of a second are stored as an integer, so 0 to 25.5 maps to 0 to
                        // 255 and fits the low byte. For example, 12.3 becomes 123.
                        // Convert.ToInt64 rounds to the nearest integer, with ties going to the
                        // even value.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        // Mask 0xff limits the write to the low byte of register 41.
                        SetMaskValue(0xff, value, 41);
                        // Only an accepted entry becomes the new fallback, so a later rejection
                        // goes back to this text.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        }
                        finally
                        {
                            // The finally releases the lock even if the conversion or the write
                            // throws. The exception then reaches the outer catch, which shows the
                            // range message and restores lastvalue.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Reached for a number outside the range, such as 30 or -1. No write is
                        // made.
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // The dialog has only an OK button, so its result is not used.
                        result = MessageBox.Show(message, caption, buttons);
                        // On rejection the box goes back to the last accepted text and nothing is
                        // written.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed or when the write throws. The user sees
                // the same message and restore as for a range failure.
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            } 
        }

        /// <summary>
        /// Same validation and write as the Return path, run when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave runs on every focus loss, so it checks and writes the text even when
                // nothing changed since Enter.
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // The same tenths scaling as the Return path, so for example 0.5 becomes 5 in
                    // the low byte of register 41.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(0xff, value, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // After a rejection here, the restored text is not checked again until the
                    // next Return or Leave.
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            } 
        }

        /// <summary>
        /// Long push time and super long push time share register 43. Long push is the low byte and
        /// super long push is the high byte.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            // lastvalue is shared, so this replaces whatever the previously focused box had saved.
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Commas are read as dots. The upper bound of 25.5 times 10 is exactly 255,
                    // the largest value that fits in the low byte.
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                    {
                        Monitor.Enter(this);
                        // For example, "2,5" is parsed as 2.5 and written as 25.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10));
                        // Mask 0xff keeps the super long push time in the high byte unchanged.
                        SetMaskValue(0xff, value, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Only the text box content is restored. The register keeps whatever was
                        // last written to it.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            } 
        }

        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try 
            {
                // Leave repeats the KeyDown check and write, so leaving after Return sends the
                // same long push time a second time.
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                {
                    Monitor.Enter(this);
                    // For example, "0,8" gives 8 in the low byte of register 43.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10));
                    SetMaskValue(0xff, value, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            } 
        }

        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // lastvalue is shared with the long push box, so moving focus between the two boxes
            // replaces the saved fallback each time.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The 25.5 limit keeps the scaled value at or below 255, so the shift by 8
                    // cannot carry bits past bit 15 of the ushort.
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                    {
                        Monitor.Enter(this);
                        // The scaled value is shifted into the high byte. For example, 1.5 gives
                        // 15 << 8 = 3840 (0x0F00), and 25.5 gives 255 << 8 = 65280.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10) << 8);
                        // Mask 0xff00 leaves the long push time in the low byte unchanged.
                        SetMaskValue(0xff00, value, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same invariant parse, range and high-byte write as the Return path.
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                {
                    Monitor.Enter(this);
                    // Same shift into the high byte as the Return path.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10) << 8);
                    // The shifted value has bits only inside 0xff00. For example, 3840 lies wholly
                    // within the mask, so the low byte is not part of the write.
                    SetMaskValue(0xff00, value, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        #endregion

        #region PBand-Iconst
        /// <summary>
        /// The P band uses the full 16 bits of register 26, in tenths.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            // Saves the P band text as the fallback for a rejected entry.
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Commas are turned into dots and parsed with the invariant culture, so "12,5"
                    // and "12.5" are both read as 12.5 whatever the system locale.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                    {
                        Monitor.Enter(this);
                        // Scaling by 10 maps 0 to 6553.5 onto 0 to 65535. For example, 12.5
                        // becomes 125.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10);
                        // Mask 0xffff covers the whole register, so the scaled value replaces all
                        // of register 26. The upper bound of 6553.5 times 10 is exactly 65535, so
                        // the value always fits 16 bits.
                        SetMaskValue(0xffff, value, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when parsing fails, for example on letters or an empty box.
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return path. Tabbing out after Return writes the P band
                // again.
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0))
                {
                    Monitor.Enter(this);
                    // Same comma handling and tenths scaling as the Return path.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 10);
                    // For example, "100,25" becomes 1002.5, which rounds to 1002, the even
                    // neighbour.
                    SetMaskValue(0xffff, value, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the P band, this field has no comma replacement, so the decimal
                    // separator follows the current culture.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)) 
                    {
                        // The value is in whole units rather than tenths, so the accepted range 0
                        // to 65535 maps straight onto the register.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds a fractional entry, so for example 10.6 is
                        // written as 11.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Mask 65535 replaces every bit of register 27.
                        SetMaskValue(65535, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same current-culture parse as the Return path, so the accepted decimal separator
                // depends on the machine's regional settings.
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(65535, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        #endregion

        #region time_sched
        /// <summary>
        /// The time schedule step is a whole number from 0 to 255 kept in the high byte of register
        /// 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            // Saves the step text as the fallback for a rejected entry.
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Fractions pass the check and are rounded in the conversion, so 2.4 is
                    // written as 2 and 254.6 as 255, which still fits in the high byte.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The shift moves the step into the high byte. For example, 3 << 8 = 768,
                        // and 255 << 8 = 65280, which equals the mask.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Mask 65280 (0xFF00) leaves the low byte of register 38 unchanged.
                        SetMaskValue(65280, value, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Values such as 256 or -1 end up here, and nothing is written.
                        string message = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text is not a number in the current culture, for example an
                // empty box.
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        #endregion
    }
}
