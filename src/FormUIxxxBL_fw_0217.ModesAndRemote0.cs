/*
 * Turns changes on the form's mode and remote-input controls into writes through SetMaskValue and
 * SetValue. Mode checkboxes set or clear one bit in an edit mask and enable the radio button for
 * that mode, so a mode can be selected only while its bit is allowed. Radio buttons write a
 * one-hot code into the high byte (heat/cool) or the low byte (fan, user pattern) of a selection
 * target. Remote text boxes follow an Enter, then Return or Leave, cycle: Enter saves the text in
 * the shared lastvalue field, and acceptance validates, scales and writes under a lock on the
 * form. A rejected entry shows a message and restores lastvalue.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.Graphs.Implementation;
    using ESG.Graphs.Implementation.Base;
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

    public partial class FormUIxxxBL_fw_0217 : Form
    {
        /// <summary>
        /// Bit 0x400 of the fanmodeeditmask target. When checked, the value equals the mask, so the
        /// bit is set; when unchecked, the value is 0, so only that bit is cleared. The matching
        /// radio button is enabled or disabled in the same step, which keeps a disallowed mode from
        /// being selected.
        /// </summary>
        private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbModesHeatCoolCoolonly.Checked)
            {
                this.SetMaskValue(0x400L, 0x400L, this.fanmodeeditmask);
                this.RbModesHeatCoolSetCoolonly.Enabled = true;
            }
            else
            {
                this.SetMaskValue(0x400L, 0L, this.fanmodeeditmask);
                this.RbModesHeatCoolSetCoolonly.Enabled = false;
            }
        }

        /// <summary>
        /// Same set-or-clear pattern for bit 0x800 of fanmodeeditmask, paired with the fan-only
        /// radio button.
        /// </summary>
        private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbModesHeatCoolFanonly.Checked)
            {
                this.SetMaskValue(0x800L, 0x800L, this.fanmodeeditmask);
                this.RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                this.SetMaskValue(0x800L, 0L, this.fanmodeeditmask);
                this.RbModesHeatCoolSetFanonly.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern for bit 0x1000, the highest heat/cool bit used here. It is still inside the
        /// 0xff00 byte that the heat/cool radio buttons write.
        /// </summary>
        private void ChbModesHeatCoolAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbModesHeatCoolAuto.Checked)
            {
                this.SetMaskValue(0x1000L, 0x1000L, this.fanmodeeditmask);
                this.RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                this.SetMaskValue(0x1000L, 0L, this.fanmodeeditmask);
                this.RbModesHeatCoolSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Mask 0xff00 limits the write to the high byte of setfanmode, so the fan selection in the
        /// low byte is kept. For example, an old value of 0x0404 becomes 0x0104. The handler does
        /// not test Checked, so it runs on either transition of the button.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xff00L, 0x100L, this.setfanmode);
        }

        /// <summary>
        /// Writes the one-hot code 0x200 into the high byte of setfanmode.
        /// </summary>
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xff00L, 0x200L, this.setfanmode);
        }

        /// <summary>
        /// Writes 0x400. This code matches the bit that ChbModesHeatCoolCoolonly controls in the
        /// edit mask.
        /// </summary>
        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xff00L, 0x400L, this.setfanmode);
        }

        /// <summary>
        /// Writes 0x800, the code that matches the fan-only bit of the edit mask.
        /// </summary>
        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xff00L, 0x800L, this.setfanmode);
        }

        /// <summary>
        /// Writes 0x1000, the code that matches the auto bit of the edit mask.
        /// </summary>
        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xff00L, 0x1000L, this.setfanmode);
        }

        /// <summary>
        /// Only the exact texts "Disabled" and "Enabled" act. Any other text leaves bit 0x40 of
        /// allowedoperationmodes as it was. The two tests are independent, and at most one of them
        /// can match.
        /// </summary>
        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbModesFan.Text == "Disabled")
            {
                this.SetMaskValue(0x40L, 0L, this.allowedoperationmodes);
            }
            if (this.CbModesFan.Text == "Enabled")
            {
                this.SetMaskValue(0x40L, 0x40L, this.allowedoperationmodes);
            }
        }

        /// <summary>
        /// Unchecking a checked radio button raises its CheckedChanged event, and that handler
        /// writes its own code into the low byte of setfanmode.
        /// </summary>
        private void BtModesFanReset_Click(object sender, EventArgs e)
        {
            this.RbModesFanSetAuto.Checked = false;
            this.RbModesFanSetOff.Checked = false;
            this.RbModesFanSetMan1.Checked = false;
            this.RbModesFanSetMan2.Checked = false;
            this.RbModesFanSetMan3.Checked = false;
            // Runs after all five unchecks, so it is the last write and the low byte ends at 0.
            // The 0xff mask keeps the heat/cool byte.
            this.SetMaskValue(0xffL, 0L, this.setfanmode);
        }

        /// <summary>
        /// The heat/cool and fan checkboxes all write into this one fanmodeeditmask target, so this
        /// single call stores both groups of allowed-mode bits.
        /// </summary>
        private void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
        {
            this.SetValuetoeeprom(this.fanmodeeditmask);
        }

        /// <summary>
        /// Fan checkboxes use the low bits 0x01 to 0x10 of the same target whose heat/cool bits
        /// start at 0x400. Because the two groups never overlap, each checkbox changes only its own
        /// bit.
        /// </summary>
        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbModesFanAuto.Checked)
            {
                // Here the mask and the value are both 1, which sets bit 0 and leaves every other
                // bit of the edit mask unchanged.
                this.SetMaskValue(1L, 1L, this.fanmodeeditmask);
                this.RbModesFanSetAuto.Enabled = true;
            }
            else
            {
                this.SetMaskValue(1L, 0L, this.fanmodeeditmask);
                this.RbModesFanSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Bit 0x02 of fanmodeeditmask. It is paired with the fan-off radio button.
        /// </summary>
        private void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbModesFanOff.Checked)
            {
                this.SetMaskValue(2L, 2L, this.fanmodeeditmask);
                this.RbModesFanSetOff.Enabled = true;
            }
            else
            {
                this.SetMaskValue(2L, 0L, this.fanmodeeditmask);
                this.RbModesFanSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Bit 0x04 of fanmodeeditmask. It is paired with the first manual fan radio button.
        /// </summary>
        private void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbModesFanMan1.Checked)
            {
                this.SetMaskValue(4L, 4L, this.fanmodeeditmask);
                this.RbModesFanSetMan1.Enabled = true;
            }
            else
            {
                this.SetMaskValue(4L, 0L, this.fanmodeeditmask);
                this.RbModesFanSetMan1.Enabled = false;
            }
        }

        /// <summary>
        /// Bit 0x08 of fanmodeeditmask. It is paired with the second manual fan radio button.
        /// </summary>
        private void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbModesFanMan2.Checked)
            {
                this.SetMaskValue(8L, 8L, this.fanmodeeditmask);
                this.RbModesFanSetMan2.Enabled = true;
            }
            else
            {
                this.SetMaskValue(8L, 0L, this.fanmodeeditmask);
                this.RbModesFanSetMan2.Enabled = false;
            }
        }

        /// <summary>
        /// Bit 0x10 of fanmodeeditmask. It is paired with the third manual fan radio button.
        /// </summary>
        private void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbModesFanMan3.Checked)
            {
                this.SetMaskValue(0x10L, 0x10L, this.fanmodeeditmask);
                this.RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                this.SetMaskValue(0x10L, 0L, this.fanmodeeditmask);
                this.RbModesFanSetMan3.Enabled = false;
            }
        }

        /// <summary>
        /// Mask 0xff writes only the low byte of setfanmode, and the heat/cool byte is kept. For
        /// example, 0x0402 becomes 0x0401. Like the heat/cool radio handlers, this one does not
        /// test Checked.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffL, 1L, this.setfanmode);
        }

        /// <summary>
        /// Writes code 2 into the low byte. The code matches the fan-off bit of the edit mask.
        /// </summary>
        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffL, 2L, this.setfanmode);
        }

        /// <summary>
        /// Writes code 4, the code that matches the first manual fan bit of the edit mask.
        /// </summary>
        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffL, 4L, this.setfanmode);
        }

        /// <summary>
        /// Writes code 8, the code that matches the second manual fan bit.
        /// </summary>
        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffL, 8L, this.setfanmode);
        }

        /// <summary>
        /// Writes code 0x10, the code that matches the third manual fan bit.
        /// </summary>
        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffL, 0x10L, this.setfanmode);
        }

        /// <summary>
        /// Sets or clears bit 0x400 at the literal target 0x40. Unlike the pattern checkbox and
        /// radio handlers, it is not gated by allowwrite. Text other than the two exact strings
        /// causes no write.
        /// </summary>
        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbModesUserPaternEnable.Text == "Disabled")
            {
                this.SetMaskValue(0x400L, 0L, 0x40);
            }
            if (this.CbModesUserPaternEnable.Text == "Enabled")
            {
                this.SetMaskValue(0x400L, 0x400L, 0x40);
            }
        }

        /// <summary>
        /// Works like the fan reset, but its target is the literal 0x15. The radio handlers fired
        /// by the unchecks write only while allowwrite is true. The reset itself is not gated.
        /// </summary>
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            this.RbModesUserPaternSet1.Checked = false;
            this.RbModesUserPaternSet2.Checked = false;
            this.RbModesUserPaternSet3.Checked = false;
            this.RbModesUserPaternSet4.Checked = false;
            this.RbModesUserPaternSet5.Checked = false;
            // Placed last so it overrides any code the unchecked radio handlers wrote. It leaves
            // the low byte of 0x15 at 0.
            this.SetMaskValue(0xffL, 0L, 0x15);
        }

        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Register 0x44 holds the pattern enable bits and is stored to permanent memory here.
            this.SetValuetoeeprom(0x44);
        }

        /// <summary>
        /// When allowwrite is false, neither the bit at 0x44 nor the radio button's Enabled state
        /// changes. The radio button can then stay out of step with the checkbox until the next
        /// checkbox change made while writes are allowed.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbModesUserPatern1.Checked)
                {
                    // Bit 0x01 at target 0x44. Mask and value are equal, so only this bit is set.
                    this.SetMaskValue(1L, 1L, 0x44);
                    this.RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 0x44);
                    this.RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 0x02 at 0x44, with the same allowwrite gate and radio enabling as pattern 1.
        /// </summary>
        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbModesUserPatern2.Checked)
                {
                    this.SetMaskValue(2L, 2L, 0x44);
                    this.RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(2L, 0L, 0x44);
                    this.RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 0x04 at 0x44, with the same allowwrite gate and radio enabling.
        /// </summary>
        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbModesUserPatern3.Checked)
                {
                    this.SetMaskValue(4L, 4L, 0x44);
                    this.RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 0x44);
                    this.RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 0x08 at 0x44, with the same allowwrite gate and radio enabling.
        /// </summary>
        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbModesUserPatern4.Checked)
                {
                    this.SetMaskValue(8L, 8L, 0x44);
                    this.RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(8L, 0L, 0x44);
                    this.RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 0x10 at 0x44, the highest pattern bit. It is still inside the low byte written by
        /// the pattern radio buttons.
        /// </summary>
        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbModesUserPatern5.Checked)
                {
                    this.SetMaskValue(0x10L, 0x10L, 0x44);
                    this.RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    this.SetMaskValue(0x10L, 0L, 0x44);
                    this.RbModesUserPaternSet5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writes the one-hot code 1 into the low byte of target 0x15, only while allowwrite is
        /// true. The code uses the same bit position as pattern 1's enable bit at 0x44.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 1L, 0x15);
            }
        }

        /// <summary>
        /// Writes code 2 into the low byte of 0x15, gated by allowwrite.
        /// </summary>
        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 2L, 0x15);
            }
        }

        /// <summary>
        /// Writes code 4 into the low byte of 0x15, gated by allowwrite.
        /// </summary>
        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 4L, 0x15);
            }
        }

        /// <summary>
        /// Writes code 8 into the low byte of 0x15, gated by allowwrite.
        /// </summary>
        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 8L, 0x15);
            }
        }

        /// <summary>
        /// Writes code 0x10 into the low byte of 0x15, gated by allowwrite.
        /// </summary>
        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 0x10L, 0x15);
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every text box in this file. Each Enter overwrites it,
        /// so a later restore puts back the text of the box that most recently gained focus.
        /// </summary>
        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem0_Value.Text;
        }

        /// <summary>
        /// Only the Return key acts. Every other key passes through with no parsing and no write.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and not at most -200,
                    // so the accepted range is -200 < v <= 199.99. For example, 150 gives
                    // true^false (accepted), -250 gives true^true (rejected) and 250 gives
                    // false^false (rejected). Parsing uses the current culture.
                    if ((Convert.ToDouble(this.Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Value.Text) <= -200.0))
                    {
                        // The lock on the form object serializes this write with any other code
                        // that locks the same object. Monitor is reentrant, so the same thread can
                        // enter again.
                        Monitor.Enter(this);
                        // The value is scaled by 100 to a whole number. For example, 12.34 * 100
                        // is 1233.9999999999998 in double, and Convert.ToInt64 rounds it to 1234,
                        // where a plain cast would give 1233. Accepted input maps to roughly
                        // -20000 through 19999.
                        this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Value.Text) * 100.0), this.remote0);
                        // Updated only after the write, so a later rejection restores the newest
                        // accepted text rather than the text from when the box was entered.
                        this.lastvalue = this.Tb_Rem0_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text;
                        string caption;
                        MessageBoxButtons buttons;
                        MessageBox.Show(text = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)", buttons = MessageBoxButtons.OK);
                        // Puts back the text saved on Enter or from the last accepted write, so an
                        // out-of-range entry is never left showing.
                        this.Tb_Rem0_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (-199,99 -> +199,99)", text3 = "Only number (-199,99 -> +199,99)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key logic with no key test. Focus leaving the box therefore writes
        /// the current text even if it is unchanged, and writes it again after a Return has already
        /// written it.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Value.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Value.Text) * 100.0), this.remote0);
                    this.lastvalue = this.Tb_Rem0_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text;
                    string caption;
                    MessageBoxButtons buttons;
                    MessageBox.Show(text = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)", buttons = MessageBoxButtons.OK);
                    this.Tb_Rem0_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (-199,99 -> +199,99)", text3 = "Only number (-199,99 -> +199,99)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text for the restore paths of the two handlers below.
        /// </summary>
        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem0_Step.Text;
        }

        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR gives the accepted range 0 < v <= 2.55. An entry of exactly 0 gives
                    // true^true and is rejected, as are negative values.
                    if ((Convert.ToDouble(this.Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem0_Step.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Scaling by 100 gives at most 255, which fits the 0xff mask on step2. For
                        // example, 0.25 gives 25 and 2.55 gives 255 after rounding. A very small
                        // value such as 0.004 becomes 0.4, which rounds to 0.
                        this.SetMaskValue(0xffL, (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Step.Text) * 100.0), this.step2);
                        this.lastvalue = this.Tb_Rem0_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text;
                        string caption;
                        MessageBoxButtons buttons;
                        MessageBox.Show(text = "Only number (0 -> 2,55)", caption = "Only number (0 -> 2,55)", buttons = MessageBoxButtons.OK);
                        this.Tb_Rem0_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (0 -> 2,55)", text3 = "Only number (0 -> 2,55)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same validation and masked write as the Return-key handler, but triggered when focus
        /// leaves the box.
        /// </summary>
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem0_Step.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    this.SetMaskValue(0xffL, (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Step.Text) * 100.0), this.step2);
                    this.lastvalue = this.Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text;
                    string caption;
                    MessageBoxButtons buttons;
                    MessageBox.Show(text = "Only number (0 -> 2,55)", caption = "Only number (0 -> 2,55)", buttons = MessageBoxButtons.OK);
                    this.Tb_Rem0_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (0 -> 2,55)", text3 = "Only number (0 -> 2,55)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum text before editing.
        /// </summary>
        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem0_Min.Text;
        }

        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Uses the same -200 < v <= 199.99 range as the remote value.
                    if ((Convert.ToDouble(this.Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Min.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Same scaling by 100, written whole through SetValue to minremote0. For
                        // example, -5.5 is written as -550.
                        this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Min.Text) * 100.0), this.minremote0);
                        this.lastvalue = this.Tb_Rem0_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text;
                        string caption;
                        MessageBoxButtons buttons;
                        MessageBox.Show(text = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)", buttons = MessageBoxButtons.OK);
                        this.Tb_Rem0_Min.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (-199,99 -> +199,99)", text3 = "Only number (-199,99 -> +199,99)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave-time copy of the minimum handling. It writes to minremote0 whenever focus leaves
        /// with valid text.
        /// </summary>
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Min.Text) * 100.0), this.minremote0);
                    this.lastvalue = this.Tb_Rem0_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text;
                    string caption;
                    MessageBoxButtons buttons;
                    MessageBox.Show(text = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)", buttons = MessageBoxButtons.OK);
                    this.Tb_Rem0_Min.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (-199,99 -> +199,99)", text3 = "Only number (-199,99 -> +199,99)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum text before editing.
        /// </summary>
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem0_Max.Text;
        }

        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range rule as the minimum. Nothing here compares the maximum against
                    // the minimum.
                    if ((Convert.ToDouble(this.Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Max.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // The value is scaled by 100 and written whole through SetValue to
                        // maxremote0.
                        this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Max.Text) * 100.0), this.maxremote0);
                        this.lastvalue = this.Tb_Rem0_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text;
                        string caption;
                        MessageBoxButtons buttons;
                        MessageBox.Show(text = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)", buttons = MessageBoxButtons.OK);
                        this.Tb_Rem0_Max.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (-199,99 -> +199,99)", text3 = "Only number (-199,99 -> +199,99)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave-time copy of the maximum handling.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem0_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_Max.Text) * 100.0), this.maxremote0);
                    this.lastvalue = this.Tb_Rem0_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text;
                    string caption;
                    MessageBoxButtons buttons;
                    MessageBox.Show(text = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)", buttons = MessageBoxButtons.OK);
                    this.Tb_Rem0_Max.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (-199,99 -> +199,99)", text3 = "Only number (-199,99 -> +199,99)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the show-place text before editing.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem0_ShowPlace.Text;
        }

        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts any number from 0 to 2. The value is rounded to an integer before it
                    // is packed.
                    if (Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) >= 0)
                    {
                        // The try/finally releases the lock even when parsing the other box or
                        // SetValue throws. The exception then reaches the outer catch.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds half to even, so 1.5 becomes 2, 0.5 becomes 0 and
                        // 2.0 stays 2.
                        short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
                        // The set-place box is parsed here but not range-checked. If its text is
                        // not numeric, the exception restores this box, not the set-place box.
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
                        // Set place goes into the high byte and show place into the low byte. For
                        // example, set 2 and show 1 give (2 << 8) + 1 = 0x201 = 513, written whole
                        // to decplaces3.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16((short)showPlace);
                        this.SetValue(value, this.decplaces3);
                        this.lastvalue = this.Tb_Rem0_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text;
                        string caption;
                        MessageBoxButtons buttons;
                        MessageBox.Show(text = "Only number (0 -> 2)", caption = "Only number (0 -> 2)", buttons = MessageBoxButtons.OK);
                        this.Tb_Rem0_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (0 -> 2)", text3 = "Only number (0 -> 2)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave-time copy of the show-place handler. It builds the same packed word from both
        /// boxes.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Same half-to-even rounding as the Return-key path.
                    short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
                    // Both bytes are rebuilt from the two boxes on every write, so editing one box
                    // also sends the current content of the other.
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16((short)showPlace);
                    this.SetValue(value, this.decplaces3);
                    this.lastvalue = this.Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string text;
                    string caption;
                    MessageBoxButtons buttons;
                    MessageBox.Show(text = "Only number (0 -> 2)", caption = "Only number (0 -> 2)", buttons = MessageBoxButtons.OK);
                    this.Tb_Rem0_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (0 -> 2)", text3 = "Only number (0 -> 2)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-place text before editing.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem0_SetPlace.Text;
        }

        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts any number from 0 to 2, and it becomes the high byte of the packed
                    // word.
                    if (Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) >= 0)
                    {
                        // The lock is released in finally, as in the show-place handlers.
                        Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
                        // The value is rounded half to even before the shift. For example, 1.5
                        // becomes 2 and is then shifted to 0x200.
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
                        // This is the same packing as the show-place handlers. Here the show-place
                        // box is the one that is parsed without a range check.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16((short)showPlace);
                        this.SetValue(value, this.decplaces3);
                        this.lastvalue = this.Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text;
                        string caption;
                        MessageBoxButtons buttons;
                        MessageBox.Show(text = "Only number (0 -> 2)", caption = "Only number (0 -> 2)", buttons = MessageBoxButtons.OK);
                        this.Tb_Rem0_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (0 -> 2)", text3 = "Only number (0 -> 2)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave-time copy of the set-place handler.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem0_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem0_SetPlace.Text));
                    // For example, set 1 and show 2 give 0x102 = 258.
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16((short)showPlace);
                    this.SetValue(value, this.decplaces3);
                    this.lastvalue = this.Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string text;
                    string caption;
                    MessageBoxButtons buttons;
                    MessageBox.Show(text = "Only number (0 -> 2)", caption = "Only number (0 -> 2)", buttons = MessageBoxButtons.OK);
                    this.Tb_Rem0_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (0 -> 2)", text3 = "Only number (0 -> 2)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem0_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the second remote value's text before editing.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem1_Value.Text;
        }

        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same -200 < v <= 199.99 acceptance as the first remote value.
                    if ((Convert.ToDouble(this.Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem1_Value.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Scaled by 100 like the other remote values, but the target here is the
                        // literal 0x49 rather than a field. For example, -3.21 is written as -321.
                        this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_Value.Text) * 100.0), 0x49);
                        this.lastvalue = this.Tb_Rem1_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text;
                        string caption;
                        MessageBoxButtons buttons;
                        MessageBox.Show(text = "Only number (-199,99 -> +199,99)", caption = "Only number (-199,99 -> +199,99)", buttons = MessageBoxButtons.OK);
                        this.Tb_Rem1_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text2;
                string text3;
                MessageBoxButtons buttons2;
                MessageBox.Show(text2 = "Only number (-199,99 -> +199,99)", text3 = "Only number (-199,99 -> +199,99)", buttons2 = MessageBoxButtons.OK);
                this.Tb_Rem1_Value.Text = this.lastvalue;
            }
        }
    }
}
