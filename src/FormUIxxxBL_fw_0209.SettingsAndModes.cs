/*
 * Turns user edits on a settings form into masked writes through SetMaskValue. Two combo boxes
 * fill the low and high byte of mbtimeout. Enabled/Disabled combo boxes set or clear single bits
 * of allowedoperationmodes. Check boxes and radio buttons build edit masks and selected-mode
 * values for the presence, day/night, heat/cool and fan modes. Numeric entries are parsed,
 * range-checked, rounded down to a step of 5 and written back as text, and bad input shows a
 * message box and restores the shared lastvalue field. Pairs of modes share one target, one in the
 * low byte and one in the high byte, so the mask passed decides which half a handler touches.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0209 : Form
    {
        /// <summary>
        /// Commits the receive timeout only when Return is pressed; any other key leaves the box
        /// and mbtimeout as they are.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            // Any conversion failure below lands in the catch, which shows the same message and
            // restores lastvalue, just like the out-of-range branch.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        Int64 temp1;
                        temp1 = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        // After the range check the step count is at most 36, so the cast to
                        // ushort keeps it whole; it is stored in the shared shortvalue field
                        // before the write.
                        shortvalue = (ushort)temp1;
                        // Mask 255 keeps this write to the low byte of mbtimeout; the answer-delay
                        // handlers put their value in the high byte of the same target.
                        SetMaskValue(255, shortvalue, mbtimeout);
                        // Shows the value that was actually written, converted back to units of 1,
                        // so an entry of 37 is redisplayed as 35.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(temp1 * 5);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text held in lastvalue, so a rejected entry does not stay
                        // in the box.
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Same recovery as the range branch, reached when either conversion throws.
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }

        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same parse, range check and low-byte write as the KeyDown handler, run when a list item
        /// is picked. It only acts while allowwrite is true, so selection changes made while it is
        /// false call no SetMaskValue.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same 0 to 180 test as on Return: 180 passes, 181 and -1 fail.
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        Int64 temp1;
                        // A list value such as "25" gives 5 steps and is redisplayed unchanged,
                        // because it is already a multiple of 5.
                        temp1 = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (ushort)temp1;
                        SetMaskValue(255, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(temp1 * 5);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Captures the text on entry, so the error paths of the answer-delay handlers can restore
        /// what was there before editing began.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }

        /// <summary>
        /// Commits the answer delay on Return. It uses the same 0 to 180 check and step of 5 as the
        /// timeout, but places the step count in the high byte.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        Int64 temp1;
                        // Shifts the step count into the high byte: "37" gives 7 << 8 = 1792
                        // (0x0700), and "180" gives 36 << 8 = 9216, which still fits a ushort.
                        temp1 = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = (ushort)temp1;
                        // Mask 65280 (0xFF00) keeps the write to the high byte of mbtimeout, so
                        // the timeout step count in the low byte is left alone.
                        SetMaskValue(65280, shortvalue, mbtimeout);
                        // Reverses the shift to show the rounded delay: (1792 * 5) >> 8 = 8960 >>
                        // 8 = 35.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((temp1 * 5) >> 8);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached for empty or non-integer text; the box returns to the text captured by
                // the Enter handler.
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and high-byte write whenever focus leaves the box, without testing
        /// allowwrite, so a value typed without pressing Return is still written. Invalid text
        /// shows the message and falls back to lastvalue.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                {
                    Int64 temp1;
                    // Same derivation as on Return; "100" gives 20 << 8 = 5120 and is redisplayed
                    // as (5120 * 5) >> 8 = 100.
                    temp1 = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                    shortvalue = (ushort)temp1;
                    SetMaskValue(65280, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((temp1 * 5) >> 8);
                }
                else
                {
                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// List-pick version of the answer-delay write, gated by allowwrite like the timeout list
        /// handler.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        Int64 temp1;
                        temp1 = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = (ushort)temp1;
                        // Uses the same 0xFF00 mask as the other answer-delay paths, so all three
                        // write only the high byte.
                        SetMaskValue(65280, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((temp1 * 5) >> 8);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Bit 1 of allowedoperationmodes follows the Temp combo box. The two texts are tested
        /// separately, and any text other than "Disabled" or "Enabled" writes nothing.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Temp.Text == "Disabled")
                {
                    // Value 0 under mask 1 is the cleared state; the Enabled branch passes the
                    // mask bit itself as the value, so each mode handler uses a matching pair of 0
                    // and bit.
                    SetMaskValue(1, 0, allowedoperationmodes);
                }
                if (Cb_Modes_Temp.Text == "Enabled")
                {
                    SetMaskValue(1, 1, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Humidity owns bit 2 of allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                {
                    SetMaskValue(2, 0, allowedoperationmodes);
                }
                if (Cb_Modes_Humidity.Text == "Enabled")
                {
                    SetMaskValue(2, 2, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// DayTemp owns bit 4.
        /// </summary>
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                {
                    SetMaskValue(4, 0, allowedoperationmodes);
                }
                if (Cb_Modes_DayTemp.Text == "Enabled")
                {
                    SetMaskValue(4, 4, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// NightTemp owns bit 8.
        /// </summary>
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                {
                    SetMaskValue(8, 0, allowedoperationmodes);
                }
                if (Cb_Modes_NightTemp.Text == "Enabled")
                {
                    SetMaskValue(8, 8, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// OutsideTemp owns bit 16.
        /// </summary>
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    SetMaskValue(16, 0, allowedoperationmodes);
                }
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    SetMaskValue(16, 16, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// DHWTemp owns bit 32.
        /// </summary>
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    SetMaskValue(32, 0, allowedoperationmodes);
                }
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    SetMaskValue(32, 32, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// HeatingCurve owns bit 128. Bits 64, 256, 512 and 0x400 of the same target are driven by
        /// the fan, presence, day/night and heat/cool combo boxes further down.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    SetMaskValue(128, 0, allowedoperationmodes);
                }
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    SetMaskValue(128, 128, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote0 to Remote4 use bits 2048, 4096, 8192, 16384 and 32768, one each, so together
        /// they cover the top five bits of a 16-bit value.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                {
                    SetMaskValue(2048, 0, allowedoperationmodes);
                }
                if (Cb_Modes_Remote0.Text == "Enabled")
                {
                    SetMaskValue(2048, 2048, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote1 owns bit 4096.
        /// </summary>
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                {
                    SetMaskValue(4096, 0, allowedoperationmodes);
                }
                if (Cb_Modes_Remote1.Text == "Enabled")
                {
                    SetMaskValue(4096, 4096, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote2 owns bit 8192.
        /// </summary>
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                {
                    SetMaskValue(8192, 0, allowedoperationmodes);
                }
                if (Cb_Modes_Remote2.Text == "Enabled")
                {
                    SetMaskValue(8192, 8192, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote3 owns bit 16384.
        /// </summary>
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                {
                    SetMaskValue(16384, 0, allowedoperationmodes);
                }
                if (Cb_Modes_Remote3.Text == "Enabled")
                {
                    SetMaskValue(16384, 16384, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote4 owns bit 32768, the highest bit of a 16-bit value.
        /// </summary>
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                {
                    SetMaskValue(32768, 0, allowedoperationmodes);
                }
                if (Cb_Modes_Remote4.Text == "Enabled")
                {
                    SetMaskValue(32768, 32768, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Unlike the other mode combo boxes, TPG passes the literal 64 as the target, with bit 256
        /// under it.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                {
                    SetMaskValue(256, 0, 64);
                }
                if (Cb_Modes_TPG.Text == "Enabled")
                {
                    SetMaskValue(256, 256, 64);
                }
            }
        }

        /// <summary>
        /// Time uses bit 512 of the same literal target 64.
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                {
                    SetMaskValue(512, 0, 64);
                }
                if (Cb_Modes_Time.Text == "Enabled")
                {
                    SetMaskValue(512, 512, 64);
                }
            }
        }

        //**************************** Presence Mode *******************************************************
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Bit 256 of allowedoperationmodes tracks presence mode. This handler does not test
            // allowwrite, so it writes on every selection change.
            if (CbModesPresencemode.Text == "Disabled")
            {
                SetMaskValue(256, 0, allowedoperationmodes);
            }
            if (CbModesPresencemode.Text == "Enabled")
            {
                SetMaskValue(256, 256, allowedoperationmodes);
            }

        }
        /// <summary>
        /// Clears every presence radio button before the final write. A button that was checked
        /// fires its CheckedChanged handler when unchecked, and that handler writes its own code.
        /// The write of 0 under mask 255 must therefore come last for the low byte of
        /// setpresencemode to end at 0.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            SetMaskValue(255, 0, setpresencemode);
        }

        /// <summary>
        /// Passes presencemodeeditmask, the target the presence check boxes build, to
        /// SetValuetoeeprom.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// Each presence check box owns one bit of the low byte of presencemodeeditmask: Comfort 1,
        /// Standby 2, Off 4, Party 8, Auto 16, Vacation 32. It enables its radio button only while
        /// the bit is set, so the user can pick a mode only after allowing it.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked)
            {
                SetMaskValue(1, 1, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(1, 0, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;
            }
        }

        /// <summary>
        /// Standby owns bit 2 of presencemodeeditmask.
        /// </summary>
        private void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked)
            {
                SetMaskValue(2, 2, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(2, 0, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }

        /// <summary>
        /// Off owns bit 4.
        /// </summary>
        private void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceOff.Checked)
            {
                SetMaskValue(4, 4, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(4, 0, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Party owns bit 8.
        /// </summary>
        private void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceParty.Checked)
            {
                SetMaskValue(8, 8, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(8, 0, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }

        /// <summary>
        /// Auto owns bit 16.
        /// </summary>
        private void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked)
            {
                SetMaskValue(16, 16, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(16, 0, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Vacation owns bit 32.
        /// </summary>
        private void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked)
            {
                SetMaskValue(32, 32, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(32, 0, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }

        /// <summary>
        /// Checked is not tested, so this runs on both check and uncheck and writes code 1 into the
        /// low byte of setpresencemode. The code equals the Comfort bit of the edit mask.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 1, setpresencemode);
        }

        /// <summary>
        /// Standby writes code 2.
        /// </summary>
        private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 2, setpresencemode);
        }

        /// <summary>
        /// Off writes code 4.
        /// </summary>
        private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 4, setpresencemode);
        }

        /// <summary>
        /// Party writes code 8.
        /// </summary>
        private void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 8, setpresencemode);
        }

        /// <summary>
        /// Auto writes code 16.
        /// </summary>
        private void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 16, setpresencemode);
        }

        /// <summary>
        /// Vacation writes code 32.
        /// </summary>
        private void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 32, setpresencemode);
        }
        //**************************** Day/Night mode *******************************************************

        private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Bit 512 of allowedoperationmodes tracks day/night mode, again written without the
            // allowwrite check.
            if (CbModesDaynightmode.Text == "Disabled")
            {
                SetMaskValue(512, 0, allowedoperationmodes);
            }
            if (CbModesDaynightmode.Text == "Enabled")
            {
                SetMaskValue(512, 512, allowedoperationmodes);
            }

        }

        /// <summary>
        /// Unchecks the seven day/night radio buttons; a button that was checked writes its own
        /// code into setdaynightmode as it is unchecked.
        /// </summary>
        private void BtModesDayNightReset_Click(object sender, EventArgs e)
        {
            Rb_Modes_DayNight_DayAuto.Checked = false;
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;
            Rb_Modes_DayNight_Holiday.Checked = false;
            // Mask 0xFF00 clears only the high byte of setdaynightmode, so it is done after the
            // radio buttons are unchecked.
            SetMaskValue(0xff00, 0, setdaynightmode);
        }

        /// <summary>
        /// Passes presencemodeeditmask, the same target as the presence write button. The day/night
        /// check boxes DayAuto to Off keep their bits 0x100 to 0x1000 in its high byte.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// DayAuto owns bit 0x100 of presencemodeeditmask and enables its radio button while the
        /// bit is set. NightAuto, DayManual, NightManual and Off follow with 0x200, 0x400, 0x800
        /// and 0x1000.
        /// </summary>
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayAuto.Checked)
            {
                SetMaskValue(0x100, 0x100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x100, 0, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern with bit 0x200; here the radio button is enabled before the bit is written
        /// rather than after.
        /// </summary>
        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x200, 0x200, presencemodeeditmask);
            }
            else
            {
                SetMaskValue(0x200, 0, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }

        /// <summary>
        /// DayManual owns bit 0x400.
        /// </summary>
        private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked)
            {
                SetMaskValue(0x400, 0x400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x400, 0, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }

        /// <summary>
        /// NightManual owns bit 0x800.
        /// </summary>
        private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_NightManual.Checked)
            {
                SetMaskValue(0x800, 0x800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x800, 0, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }

        /// <summary>
        /// Off owns bit 0x1000, the last day/night bit kept in presencemodeeditmask.
        /// </summary>
        private void ChB_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Off.Checked)
            {
                SetMaskValue(0x1000, 0x1000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }

        /// <summary>
        /// Automode writes bit 0x2000 into daynightmodeeditmask, a different target from the five
        /// day/night check boxes above.
        /// </summary>
        private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Automode.Checked)
            {
                SetMaskValue(0x2000, 0x2000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = true;
            }
            else
            {
                SetMaskValue(0x2000, 0, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }

        /// <summary>
        /// Holiday writes bit 0x4000 into daynightmodeeditmask, next to Automode.
        /// </summary>
        private void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Holiday.Checked)
            {
                SetMaskValue(0x4000, 0x4000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = true;
            }
            else
            {
                SetMaskValue(0x4000, 0, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }

        /// <summary>
        /// Writes code 0x100 under mask 0xFF00, so only the high byte of setdaynightmode changes.
        /// Like the presence radios, it runs on uncheck as well as check.
        /// </summary>
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x100, setdaynightmode);
        }

        /// <summary>
        /// NightAuto writes 0x200 into the high byte.
        /// </summary>
        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x200, setdaynightmode);
        }

        /// <summary>
        /// DayManual writes 0x400.
        /// </summary>
        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x400, setdaynightmode);
        }

        /// <summary>
        /// NightManual writes 0x800.
        /// </summary>
        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x800, setdaynightmode);
        }

        /// <summary>
        /// Off writes 0x1000.
        /// </summary>
        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x1000, setdaynightmode);
        }

        /// <summary>
        /// Automode writes 0x2000.
        /// </summary>
        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x2000, setdaynightmode);
        }

        /// <summary>
        /// Holiday writes 0x4000.
        /// </summary>
        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x4000, setdaynightmode);
        }
        //**************************** Heat cool *******************************************************

        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Bit 0x400 (1024) of allowedoperationmodes tracks heat/cool mode, without the
            // allowwrite check.
            if (CbModesHeatCool.Text == "Disabled")
            {
                SetMaskValue(0x400, 0, allowedoperationmodes);
            }
            if (CbModesHeatCool.Text == "Enabled")
            {
                SetMaskValue(0x400, 0x400, allowedoperationmodes);
            }

        }

        /// <summary>
        /// Unchecks the five heat/cool radio buttons, then clears only the high byte of setfanmode,
        /// where their codes live. The fan radios keep their code in the low byte of the same
        /// target, so a heat/cool reset leaves the fan selection intact.
        /// </summary>
        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            SetMaskValue(0xff00, 0, setfanmode);
        }

        /// <summary>
        /// Same call as the fan write button: fanmodeeditmask holds the fan bits in its low byte
        /// and the heat/cool bits in its high byte.
        /// </summary>
        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Heat/cool check boxes own high-byte bits of fanmodeeditmask: Off 0x100, Heatonly 0x200,
        /// Coolonly 0x400, Fanonly 0x800, Auto 0x1000. Each enables its radio button while set.
        /// </summary>
        private void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolOff.Checked)
            {
                SetMaskValue(0x100, 0x100, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x100, 0, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Heatonly owns bit 0x200.
        /// </summary>
        private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolHeatonly.Checked)
            {
                SetMaskValue(0x200, 0x200, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x200, 0, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }

        /// <summary>
        /// Coolonly owns bit 0x400.
        /// </summary>
        private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolCoolonly.Checked)
            {
                SetMaskValue(0x400, 0x400, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x400, 0, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }
        }

        /// <summary>
        /// Fanonly owns bit 0x800.
        /// </summary>
        private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolFanonly.Checked)
            {
                SetMaskValue(0x800, 0x800, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x800, 0, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }
        }

        /// <summary>
        /// Auto owns bit 0x1000.
        /// </summary>
        private void ChbModesHeatCoolAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolAuto.Checked)
            {
                SetMaskValue(0x1000, 0x1000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Writes heat/cool code 0x100 under mask 0xFF00, changing only the high byte of
        /// setfanmode.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x100, setfanmode);
        }

        /// <summary>
        /// Heatonly writes 0x200.
        /// </summary>
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x200, setfanmode);
        }

        /// <summary>
        /// Coolonly writes 0x400.
        /// </summary>
        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x400, setfanmode);
        }

        /// <summary>
        /// Fanonly writes 0x800.
        /// </summary>
        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x800, setfanmode);
        }

        /// <summary>
        /// Auto writes 0x1000.
        /// </summary>
        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x1000, setfanmode);
        }

        //////////////////////////////////// Fan mode ///////////////////////////////////////////////////

        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Bit 64 of allowedoperationmodes tracks fan mode, written without the allowwrite
            // check.
            if (CbModesFan.Text == "Disabled")
            {
                SetMaskValue(64, 0, allowedoperationmodes);
            }
            if (CbModesFan.Text == "Enabled")
            {
                SetMaskValue(64, 64, allowedoperationmodes);
            }

        }

        /// <summary>
        /// Unchecks the fan radio buttons first, because a checked one writes its code when
        /// unchecked. Then it clears the low byte of setfanmode, leaving any heat/cool code in the
        /// high byte.
        /// </summary>
        private void BtModesFanReset_Click(object sender, EventArgs e)
        {
            RbModesFanSetAuto.Checked = false;
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            SetMaskValue(255, 0, setfanmode);
        }

        /// <summary>
        /// Sends the same shared fanmodeeditmask as the heat/cool write button.
        /// </summary>
        private void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Fan check boxes own low-byte bits of fanmodeeditmask: Auto 1, Off 2, Man1 4, Man2 8,
        /// Man3 16. Each enables its radio button while set.
        /// </summary>
        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanAuto.Checked)
            {
                SetMaskValue(1, 1, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(1, 0, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Off owns bit 2.
        /// </summary>
        private void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanOff.Checked)
            {
                SetMaskValue(2, 2, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(2, 0, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Man1 owns bit 4.
        /// </summary>
        private void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan1.Checked)
            {
                SetMaskValue(4, 4, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }
            else
            {
                SetMaskValue(4, 0, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;
            }
        }

        /// <summary>
        /// Man2 owns bit 8.
        /// </summary>
        private void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan2.Checked)
            {
                SetMaskValue(8, 8, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }
            else
            {
                SetMaskValue(8, 0, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;
            }
        }

        /// <summary>
        /// Man3 owns bit 16.
        /// </summary>
        private void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan3.Checked)
            {
                SetMaskValue(16, 16, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                SetMaskValue(16, 0, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            }
        }

        /// <summary>
        /// Mask 0xFF (255) confines the fan code to the low byte of setfanmode; Auto writes 1.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 1, setfanmode);
        }

        /// <summary>
        /// Off writes 2.
        /// </summary>
        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 2, setfanmode);
        }

        /// <summary>
        /// Man1 writes 4.
        /// </summary>
        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 4, setfanmode);
        }

        /// <summary>
        /// Man2 writes 8.
        /// </summary>
        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 8, setfanmode);
        }

        /// <summary>
        /// Man3 writes 0x10 (16), matching its check-box bit.
        /// </summary>
        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x10, setfanmode);
        }
    }
}
