/*
 * Turns edits on the settings and modes page into calls to SetMaskValue. Each call passes a mask,
 * a value that lies inside that mask, and a target such as instantedit, settings, mbtimeout,
 * allowedoperationmodes, or a mode or edit-mask field. Numeric boxes are parsed, range-checked and
 * scaled: the delay is shifted into the high byte, and the Modbus times are cut to steps of 5. On
 * bad input they show a message box and put lastvalue back into the box. The instant-edit radios,
 * the per-parts checkbox and the first group of combo boxes write only while allowwrite is true;
 * the presence, day/night and heat/cool handlers write without that check. In each mode group a
 * checkbox sets one bit in an edit mask and enables its radio button, the radio writes a one-hot
 * code into the selected-mode field, and the write button passes an edit mask to SetValuetoeeprom.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0216 : Form
    {
        #region косметически наркомански операции
        /// <summary>
        /// Commits the delay on Return only; any other key does nothing here. The text is parsed as
        /// a double, accepted when it is from 0 to 255 inclusive, rounded to a whole number and
        /// shifted into the high byte. For example "12" becomes 12 &lt;&lt; 8 = 0x0C00, written
        /// under mask 0xff00 to target 21. Text that will not parse lands in the catch, which shows
        /// the same message and restores lastvalue.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255 && Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)
                    {
                        // The lock on the form covers the shared shortvalue field from its
                        // assignment through the write and the update of lastvalue.
                        Monitor.Enter(this);
                        // Convert.ToInt64 on a double rounds halves to even, so "7.5" gives 8 and
                        // "6.5" gives 6. The largest accepted value, 255, shifts to 0xFF00, which
                        // fits the ushort cast.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                        SetMaskValue(0xff00, shortvalue, 21);
                        // Only a successful commit updates lastvalue, which becomes the text that
                        // later rejected entries revert to.
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the last committed text so the box does not keep an
                        // out-of-range entry.
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when parsing throws, for example on an empty box or on letters; both
                // FormatException and OverflowException end here.
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Return handler, but it runs whenever focus leaves the
        /// box. Tabbing or clicking away therefore commits the typed delay without Return being
        /// pressed.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255 && Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                    SetMaskValue(0xff00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each instant-edit radio writes its own index into the low byte of instantedit, from 0
        /// for temperature up to 11 for the last remote. CheckedChanged fires when a radio is
        /// unchecked as well as when it is checked, and none of these handlers read Checked.
        /// Switching options therefore runs two handlers, and the index that stays is the one
        /// written last. Nothing is written while allowwrite is false, though the radio still
        /// changes on screen.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0, instantedit);
        }

        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 1, instantedit);
        }

        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 2, instantedit);
        }

        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 3, instantedit);
        }

        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 4, instantedit);
        }

        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 5, instantedit);
        }

        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 6, instantedit);
        }

        /// <summary>
        /// Remote0 to Remote4 use indexes 7 to 11, all well inside the 0xff mask.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 7, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 8, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 9, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 10, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 11, instantedit);
        }


        /// <summary>
        /// Bit value 2 of settings follows the checkbox: mask 2 with value 2 when checked, value 0
        /// when unchecked.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_MBReceive_PerPartes.Checked)
                    SetMaskValue(2, 2, settings);
                else SetMaskValue(2, 0, settings);
            }
        }
        #endregion

        #region налаштування модбас
        /// <summary>
        /// Records the text on entry so that a rejected edit can be put back. No commit below
        /// updates lastvalue for this box, so this entry value is what a revert restores.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
           
        }
        /// <summary>
        /// Return commits the typed timeout. Unlike the SelectedIndexChanged handler, this path
        /// does not check allowwrite.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The bounds are checked on a double, but the conversion below parses the text
                    // as Int64. So "12.5" passes here, then throws in Convert.ToInt64 and lands in
                    // the catch with the range message.
                    if (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180 & Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) >= 0)
                    {
                        // Integer division stores the value in steps of 5 and truncates. For
                        // example "37" gives x = 7, so 7 goes to the low byte of mbtimeout and the
                        // box is rewritten as "35"; 180 gives 36.
                        Int64 x = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (ushort)(x);
                        SetMaskValue(0xff, shortvalue, mbtimeout);
                        // Writing back x * 5 shows the value that was actually stored rather than
                        // the one that was typed.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(x*5);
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

        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Runs when an item is picked from the list. It does the same parse, scale and write as
        /// the Return path, but only while allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180 & Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) >= 0)
                    {
                        Int64 x = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (ushort)(x);
                        SetMaskValue(0xff, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(x * 5);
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
        /// Same pattern as the timeout box, but it targets the high byte of mbtimeout. Both values
        /// share that field: the timeout in bits 0 to 7 and the answer delay in bits 8 to 15.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 & Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) >= 0)
                    {
                        // Worked example: "37" gives 37 / 5 = 7, shifted to 7 << 8 = 1792 (0x0700)
                        // and written under mask 0xFF00. The top accepted value, 180, gives 36 <<
                        // 8 = 9216.
                        Int64 x = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8 ;
                        shortvalue = (ushort)(x);
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        // Multiplication binds tighter than the shift, so this is (x * 5) >> 8.
                        // For 1792 that is 8960 >> 8 = 35, the multiple of 5 actually stored.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(x * 5 >> 8);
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
                string message = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave commits the same way as Return, so moving focus away after typing also stores the
        /// delay. No allowwrite check is made here.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 & Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) >= 0)
                {
                    Int64 x = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                    shortvalue = (ushort)(x);
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(x * 5 >> 8);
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
        /// List-selection path for the answer delay, gated by allowwrite like the timeout's
        /// selection handler. It uses the same divide, shift and echo steps.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 & Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) >= 0)
                    {
                        Int64 x = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = (ushort)(x);
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(x * 5 >> 8);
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

        #endregion

        #region 03 Unit allowed modes
        /// <summary>
        /// Each allowed-mode combo owns one bit of allowedoperationmodes. Enabled writes a value
        /// equal to the mask and Disabled writes 0. Only the exact texts "Disabled" and "Enabled"
        /// cause a write; any other text leaves the bit alone.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Temp.Text == "Disabled")
                    SetMaskValue(1, 0, allowedoperationmodes);
                if (Cb_Modes_Temp.Text == "Enabled")
                    SetMaskValue(1, 1, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                    SetMaskValue(2, 0, allowedoperationmodes);
                if (Cb_Modes_Humidity.Text == "Enabled")
                    SetMaskValue(2, 2, allowedoperationmodes);
            }
        }

        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                    SetMaskValue(4, 0, allowedoperationmodes);
                if (Cb_Modes_DayTemp.Text == "Enabled")
                    SetMaskValue(4, 4, allowedoperationmodes);
            }
        }

        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                    SetMaskValue(8, 0, allowedoperationmodes);
                if (Cb_Modes_NightTemp.Text == "Enabled")
                    SetMaskValue(8, 8, allowedoperationmodes);
            }
        }

        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                    SetMaskValue(16, 0, allowedoperationmodes);
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                    SetMaskValue(16, 16, allowedoperationmodes);
            }
        }

        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                    SetMaskValue(32, 0, allowedoperationmodes);
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                    SetMaskValue(32, 32, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Heating curve uses bit 128. Bits 256, 512 and 1024 of the same field are driven by the
        /// presence, day/night and heat/cool combos further down.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                    SetMaskValue(128, 0, allowedoperationmodes);
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                    SetMaskValue(128, 128, allowedoperationmodes);
            }
        }

        /// <summary>
        /// The remote combos use the upper bits 0x800 through 0x8000, one bit per remote.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                    SetMaskValue(0x800, 0, allowedoperationmodes);
                if (Cb_Modes_Remote0.Text == "Enabled")
                    SetMaskValue(0x800, 0x800, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                    SetMaskValue(0x1000, 0, allowedoperationmodes);
                if (Cb_Modes_Remote1.Text == "Enabled")
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                    SetMaskValue(0x2000, 0, allowedoperationmodes);
                if (Cb_Modes_Remote2.Text == "Enabled")
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                    SetMaskValue(0x4000, 0, allowedoperationmodes);
                if (Cb_Modes_Remote3.Text == "Enabled")
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                    SetMaskValue(0x8000, 0, allowedoperationmodes);
                if (Cb_Modes_Remote4.Text == "Enabled")
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
            }
        }

        /// <summary>
        /// TPG and Time use bits 256 and 512 and pass the literal 64 as the target instead of a
        /// named field.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                    SetMaskValue(256, 0, 64);
                if (Cb_Modes_TPG.Text == "Enabled")
                    SetMaskValue(256, 256, 64);
            }
        }

        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                    SetMaskValue(512, 0, 64);
                if (Cb_Modes_Time.Text == "Enabled")
                    SetMaskValue(512, 512, 64);
            }
        }

        /// <summary>
        /// Presence mode is bit 256 of allowedoperationmodes. This handler has no allowwrite check,
        /// so it writes whenever the text changes to one of the two keywords.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesPresencemode.Text == "Disabled")
                SetMaskValue(256, 0, allowedoperationmodes);
            if (CbModesPresencemode.Text == "Enabled")
                SetMaskValue(256, 256, allowedoperationmodes);
        }
        #region Rb_Modes_Presence
        /// <summary>
        /// Unchecking every presence radio raises CheckedChanged on the one that was checked, and
        /// that handler writes its own code as the radio clears. The final write of 0 under mask
        /// 255 is what leaves setpresencemode cleared.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            RbModesPresenceSetComfort.Checked =
            RbModesPresenceSetStandby.Checked =
            RbModesPresenceSetOff.Checked =
            RbModesPresenceSetParty.Checked =
            RbModesPresenceSetAuto.Checked =
            RbModesPresenceSetVacation.Checked = false;
            SetMaskValue(255, 0, setpresencemode);
        }

        /// <summary>
        /// Passes presencemodeeditmask, whose bits the presence checkboxes below set and clear, to
        /// SetValuetoeeprom.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// Each presence checkbox sets or clears one bit of presencemodeeditmask: 1, 2, 4, 8, 16
        /// and 32 for comfort through vacation. It also enables or disables the matching radio, so
        /// that radio is clickable only while its mode is marked for editing.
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
        /// Vacation uses bit 32, the highest presence bit; its radio writes the same value 32 as
        /// its code.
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
        /// Each presence radio writes its one-hot code into the low byte of setpresencemode under
        /// mask 255: comfort 1, standby 2, off 4, party 8, auto 16, vacation 32. Each code matches
        /// that mode's edit-mask bit. The handler also fires when the radio is unchecked and does
        /// not read Checked.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 1, setpresencemode);
        }

        private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 2, setpresencemode);
        }

        private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 4, setpresencemode);
        }

        private void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 8, setpresencemode);
        }

        private void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 16, setpresencemode);
        }

        private void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 32, setpresencemode);
        }
        #endregion

        /// <summary>
        /// Day/night mode is bit 512 of allowedoperationmodes, written with no allowwrite check.
        /// </summary>
        private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesDaynightmode.Text == "Disabled")
                SetMaskValue(512, 0, allowedoperationmodes);
            if (CbModesDaynightmode.Text == "Enabled")
                SetMaskValue(512, 512, allowedoperationmodes);
        }
        #region Rb_Modes_DayNight
        /// <summary>
        /// Mask 65280 is 0xFF00, the high byte of setdaynightmode. As with presence, unchecking the
        /// radios fires their handlers, so the final write of 0 is what clears the selection.
        /// </summary>
        private void BtModesDayNightReset_Click(object sender, EventArgs e)
        {
            Rb_Modes_DayNight_DayAuto.Checked =
            Rb_Modes_DayNight_Nightauto.Checked =
            Rb_Modes_DayNight_DayManual.Checked =
            Rb_Modes_DayNight_NightManual.Checked =
            Rb_Modes_DayNight_Off.Checked =
            Rb_Modes_DayNight_Automode.Checked =
            Rb_Modes_DayNight_Holiday.Checked = false;
            SetMaskValue(65280, 0, setdaynightmode);
        }

        /// <summary>
        /// Passes presencemodeeditmask to SetValuetoeeprom. The day auto through off checkboxes
        /// keep their bits 0x100 to 0x1000 in that same field, above the presence bits 1 to 32.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// Day/night checkboxes follow the presence pattern, with one bit per mode from 0x100
        /// upward. Setting the bit enables the matching radio, and clearing it disables the radio.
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
        /// Automode and Holiday keep their bits, 0x2000 and 0x4000, in daynightmodeeditmask, while
        /// the other day/night checkboxes write presencemodeeditmask.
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
        /// Each day/night radio writes its code into the high byte of setdaynightmode under mask
        /// 65280: day auto 0x100, night auto 0x200, day manual 0x400, night manual 0x800, off
        /// 0x1000, auto mode 0x2000, holiday 0x4000. Each code equals that mode's edit-mask bit.
        /// Like the presence radios, the handler also runs on uncheck.
        /// </summary>
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(65280, 0x100, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(65280, 0x200, setdaynightmode);
        }

        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(65280, 0x400, setdaynightmode);
        }

        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(65280, 0x800, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(65280, 0x1000, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(65280, 0x2000, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(65280, 0x4000, setdaynightmode);
        }
        #endregion

        /// <summary>
        /// Heat/cool is bit 1024 of allowedoperationmodes, written with no allowwrite check.
        /// </summary>
        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesHeatCool.Text == "Disabled")
                SetMaskValue(1024, 0, allowedoperationmodes);
            if (CbModesHeatCool.Text == "Enabled")
                SetMaskValue(1024, 1024, allowedoperationmodes);
        }

        #region Fanmode
        /// <summary>
        /// The high byte (0xFF00) of setfanmode holds the selected heat/cool code. This unchecks
        /// every option, then writes 0 to clear it.
        /// </summary>
        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            // Setting Checked to false raises CheckedChanged on any radio that was checked, and
            // the write below runs after those handlers return.
            RbModesHeatCoolSetOff.Checked =
            RbModesHeatCoolSetHeatonly.Checked =
            RbModesHeatCoolSetCoolonly.Checked =
            RbModesHeatCoolSetFanonly.Checked =
            RbModesHeatCoolSetAuto.Checked = false;
            SetMaskValue(65280, 0, setfanmode);
        }

        /// <summary>
        /// Passes fanmodeeditmask, which the heat/cool checkboxes fill, to SetValuetoeeprom.
        /// </summary>
        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Heat/cool checkboxes use the high-byte bits of fanmodeeditmask, 256 for off and 512 for
        /// heat only. Each enables its matching radio while its bit is set.
        /// </summary>
        private void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolOff.Checked)
            {
                SetMaskValue(256, 256, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(256, 0, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Heat only is bit 512: checking sets it and enables RbModesHeatCoolSetHeatonly, and
        /// unchecking clears it and disables that radio.
        /// </summary>
        private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolHeatonly.Checked)
            {
                SetMaskValue(512, 512, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }
            else
            {
                SetMaskValue(512, 0, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }
        #endregion
        #endregion
    }
}
