/*
 * Event handlers for a settings form's Modes tab and its first remote reference group turn user
 * input into parameter writes through SetMaskValue, SetValue and SetValuetoeeprom. Check boxes set
 * or clear single bits in edit-mask parameters and enable or disable the matching radio button.
 * Radio buttons write a one-hot code into the high or low byte of a selection parameter. Combo
 * boxes toggle one bit of allowedoperationmodes. The remote value, step, limit and decimal-place
 * text boxes share one pattern: Enter saves the text in the shared lastvalue field; Return or
 * Leave parses it, range-checks it, scales it and writes it under a lock on the form; a rejected
 * or unparsable entry shows a message box and puts lastvalue back.
 */
#region

using System;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Caldelio
{
    public partial class FormUIxxx_fw_0207 : Form
    {
        #region Functions

        /// <summary>
        /// Night-manual check box: bit 0x0800 goes to presencemodeeditmask, whereas the Automode
        /// and Holiday boxes below write daynightmodeeditmask. Its checked state also enables
        /// Rb_Modes_DayNight_NightManual, so the user can pick that radio button only while the bit
        /// is set.
        /// </summary>
        private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            // Checking passes the same bit as mask and value. Unchecking passes the mask with
            // value zero. Every check box handler in this region follows this pattern.
            if (ChB_Modes_DayNight_NightManual.Checked)
            {
                // Sets bit 0x0800, then makes the matching radio button clickable.
                SetMaskValue(0x0800, 0x0800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            else
            {
                // Clears bit 0x0800 and greys out the radio button. A radio button that is already
                // checked stays checked.
                SetMaskValue(0x0800, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }

        /// <summary>
        /// Off check box: bit 0x1000 of presencemodeeditmask, gating Rb_Modes_DayNight_Off in the
        /// same way.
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
                SetMaskValue(0x1000, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }

        /// <summary>
        /// Automode and Holiday check boxes write bits 0x2000 and 0x4000 into daynightmodeeditmask.
        /// </summary>
        private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Automode.Checked)
            {
                // Bit 0x2000 is both mask and value, so only that bit is named in the call.
                SetMaskValue(0x2000, 0x2000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = true;
            }
            else
            {
                SetMaskValue(0x2000, 0x0000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Holiday.Checked)
            {
                // Holiday uses bit 0x4000, the highest day/night bit in this group.
                SetMaskValue(0x4000, 0x4000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = true;
            }
            else
            {
                SetMaskValue(0x4000, 0x0000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }

        /// <summary>
        /// Each day/night radio button writes a one-hot code under mask 0xFF00 of setdaynightmode:
        /// DayAuto 0x0100, NightAuto 0x0200, DayManual 0x0400, NightManual 0x0800, Off 0x1000,
        /// Automode 0x2000, Holiday 0x4000. The last four equal the bits their check boxes use. The
        /// handler does not read Checked, so it runs on unchecking as well and writes its own code
        /// then too. The value left behind belongs to whichever handler runs last.
        /// </summary>
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x0100, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            // NightAuto code 0x0200 in the high byte.
            SetMaskValue(0xFF00, 0x0200, setdaynightmode);
        }

        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            // DayManual code 0x0400 in the high byte.
            SetMaskValue(0xFF00, 0x0400, setdaynightmode);
        }

        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            // Same 0x0800 value that the night-manual check box puts into presencemodeeditmask,
            // here as the selected mode.
            SetMaskValue(0xFF00, 0x0800, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x1000, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x2000, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x4000, setdaynightmode);
        }

        /// <summary>
        /// Only the exact, case-sensitive texts Disabled and Enabled have an effect: they clear or
        /// set bit 0x0400 of allowedoperationmodes. Any other text leaves the parameter untouched.
        /// </summary>
        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesHeatCool.Text == @"Disabled")
                SetMaskValue(0x0400, 0x0000, allowedoperationmodes);

            if (CbModesHeatCool.Text == @"Enabled")
                SetMaskValue(0x0400, 0x0400, allowedoperationmodes);
        }

        /// <summary>
        /// Unchecks every heat/cool radio button, then zeroes the high byte of setfanmode. The zero
        /// write has to come last. Unchecking a button that was checked raises its CheckedChanged
        /// handler, which writes that button's code into the same byte.
        /// </summary>
        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            // Mask 0xFF00 limits the reset to the heat/cool byte; the fan selection uses the low
            // byte.
            SetMaskValue(0xFF00, 0x0000, setfanmode);
        }

        /// <summary>
        /// The heat/cool and fan Write buttons both pass fanmodeeditmask to SetValuetoeeprom. That
        /// parameter holds the heat/cool bits 0x0100 to 0x1000 in its high byte and the fan bits
        /// 0x0001 to 0x0010 in its low byte, so either button covers both sets.
        /// </summary>
        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Heat/cool check boxes use the high byte of fanmodeeditmask: Off 0x0100, Heat only
        /// 0x0200, Cool only 0x0400, Fan only 0x0800, Auto 0x1000. Each one also enables or
        /// disables its radio button.
        /// </summary>
        private void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolOff.Checked)
            {
                SetMaskValue(0x0100, 0x0100, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0100, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }

        private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolHeatonly.Checked)
            {
                // Heat-only bit 0x0200 is set, and its radio button becomes selectable.
                SetMaskValue(0x0200, 0x0200, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0200, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }

        private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolCoolonly.Checked)
            {
                // Cool-only bit 0x0400 of fanmodeeditmask. This is separate from the 0x0400 bit in
                // allowedoperationmodes.
                SetMaskValue(0x0400, 0x0400, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0400, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }
        }

        private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolFanonly.Checked)
            {
                // Fan-only bit 0x0800.
                SetMaskValue(0x0800, 0x0800, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0800, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }
        }

        private void ChbModesHeatCoolAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolAuto.Checked)
            {
                // Auto bit 0x1000, the top heat/cool bit.
                SetMaskValue(0x1000, 0x1000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }


        /// <summary>
        /// Heat/cool radio buttons write their code into the high byte (mask 0xFF00) of setfanmode,
        /// using the same values as the check box bits. The fan buttons below share this parameter
        /// through the low byte. These handlers also run on unchecking.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x0100, setfanmode);
        }

        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x0200, setfanmode);
        }

        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            // Cool-only code 0x0400.
            SetMaskValue(0xFF00, 0x0400, setfanmode);
        }

        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x0800, setfanmode);
        }

        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Auto code 0x1000.
            SetMaskValue(0xFF00, 0x1000, setfanmode);
        }

        /// <summary>
        /// Fan combo box toggles bit 0x0040 of allowedoperationmodes and leaves bit 0x0400 to the
        /// heat/cool combo box. Texts other than Disabled and Enabled are ignored.
        /// </summary>
        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesFan.Text == @"Disabled")
                SetMaskValue(0x0040, 0x0000, allowedoperationmodes);

            if (CbModesFan.Text == @"Enabled")
                SetMaskValue(0x0040, 0x0040, allowedoperationmodes);
        }

        /// <summary>
        /// Clears only the low byte of setfanmode, so a heat/cool selection in the high byte is
        /// outside the mask. As in the heat/cool reset, the radio buttons are unchecked first so
        /// that their handlers cannot rewrite the byte after it is zeroed.
        /// </summary>
        private void BtModesFanReset_Click(object sender, EventArgs e)
        {
            RbModesFanSetAuto.Checked = false;
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            SetMaskValue(0x00FF, 0x0000, setfanmode);
        }

        /// <summary>
        /// Passes the same fanmodeeditmask as the heat/cool Write button.
        /// </summary>
        private void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Fan check boxes use the low byte of fanmodeeditmask: Auto 0x0001, Off 0x0002, Man1
        /// 0x0004, Man2 0x0008, Man3 0x0010.
        /// </summary>
        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanAuto.Checked)
            {
                SetMaskValue(0x0001, 0x0001, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0001, 0x0000, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;
            }
        }

        private void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanOff.Checked)
            {
                SetMaskValue(0x0002, 0x0002, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0002, 0x0000, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;
            }
        }

        private void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan1.Checked)
            {
                // Man1 is bit 0x0004.
                SetMaskValue(0x0004, 0x0004, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0004, 0x0000, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;
            }
        }

        private void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan2.Checked)
            {
                SetMaskValue(0x0008, 0x0008, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0008, 0x0000, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;
            }
        }

        private void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan3.Checked)
            {
                // Man3 is bit 0x0010, the highest fan bit used.
                SetMaskValue(0x0010, 0x0010, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            }
        }

        /// <summary>
        /// Fan radio buttons write a one-hot code under mask 0x00FF of setfanmode, equal to the
        /// check box bits. For example, Man2 writes 0x0008. Like the other radio handlers, they
        /// also fire when unchecked.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0001, setfanmode);
        }

        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0002, setfanmode);
        }

        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0004, setfanmode);
        }

        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0008, setfanmode);
        }

        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
            // Man3 code 0x0010 in the low byte.
            SetMaskValue(0x00FF, 0x0010, setfanmode);
        }

        /// <summary>
        /// The user-pattern group addresses parameters by number rather than by named field: 64
        /// holds the enable bit 0x0400, 21 holds the selected pattern in its low byte, and 68 holds
        /// one bit per pattern. This combo box writes regardless of allowwrite.
        /// </summary>
        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesUserPaternEnable.Text == @"Disabled")
                SetMaskValue(0x0400, 0x0000, 64);

            if (CbModesUserPaternEnable.Text == @"Enabled")
                SetMaskValue(0x0400, 0x0400, 64);
        }

        /// <summary>
        /// Unchecks the five pattern buttons, then zeroes the low byte of parameter 21. The button
        /// handlers write only while allowwrite is true, but this final zero write has no such
        /// check.
        /// </summary>
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            // Comes after the unchecking, so no radio handler can overwrite the zero.
            SetMaskValue(0x00FF, 0x0000, 21);
        }

        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Saves parameter 68, the user-pattern allow bits.
            SetValuetoeeprom(68);
        }

        /// <summary>
        /// User-pattern check boxes set bits 0x0001 through 0x0010 of parameter 68, one per
        /// pattern. When allowwrite is false the handler does nothing at all, so the radio button's
        /// Enabled state is also left as it was.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern1.Checked)
                {
                    // Pattern 1 is bit 0x0001.
                    SetMaskValue(0x0001, 0x0001, 68);
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 68);
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern2.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 68);
                    RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 68);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern3.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 68);
                    RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 68);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern4.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 68);
                    RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 68);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern5.Checked)
                {
                    // Pattern 5 is bit 0x0010.
                    SetMaskValue(0x0010, 0x0010, 68);
                    RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 68);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern radio buttons write their one-hot code under mask 0x00FF of parameter 21, and
        /// only while allowwrite is true. They run on unchecking too.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0x00FF, 0x0001, 21);
        }

        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0x00FF, 0x0002, 21);
        }

        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0x00FF, 0x0004, 21);
        }

        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0x00FF, 0x0008, 21);
        }

        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            // Pattern 5 writes 0x0010.
            if (allowwrite)
                SetMaskValue(0x00FF, 0x0010, 21);
        }

        #endregion

        #region Setting remote reference

        /// <summary>
        /// Saves the box's text in lastvalue. That single field is used by every box in this region
        /// to undo a rejected entry, so it holds whatever the most recently entered box or the last
        /// accepted write put there.
        /// </summary>
        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Value.Text;
        }

        /// <summary>
        /// Commits the remote value only on the Return key; other keys pass through untouched. The
        /// Leave handler repeats the same check and write, so a value confirmed with Return is
        /// written again when focus moves away.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200.00))
                    {
                        // Holds the form's monitor while the value is scaled, written and
                        // recorded.
                        Monitor.Enter(this);
                        // Scaling by 100 stores hundredths: 12.34 becomes 1234 and -5.5 becomes
                        // -550. Convert.ToInt64 rounds to the nearest integer, with ties to even.
                        // So 0.125 gives 12, and a product such as 1.15*100 = 114.99999999999999
                        // still gives 115.
                        long paramvalue = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text)*100.0);
                        SetValue(paramvalue, remote0);
                        // Only an accepted value replaces lastvalue, so a later rejection restores
                        // the last good text.
                        lastvalue = Tb_Rem0_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers end up here; parse failures go to the catch
                        // instead.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text captured on Enter or at the last accepted write.
                        Tb_Rem0_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text does not parse or a conversion overflows. It shows the
                // same message and restores lastvalue.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check, scaling and write as the Return path whenever focus leaves the box,
        /// with or without Return.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long paramvalue = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text)*100.0);
                    // Same hundredths value as the Return path, for example 199.99 becomes 19999.
                    SetValue(paramvalue, remote0);
                    lastvalue = Tb_Rem0_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the step text for restoring.
        /// </summary>
        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Step.Text;
        }

        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For the step, the XOR accepts 0 < x <= 2.55. Zero itself fails because both
                    // tests are true, and negative values fail the same way.
                    if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0.00))
                    {
                        Monitor.Enter(this);
                        // Hundredths cast to ushort. The largest accepted step, 2.55, becomes 255,
                        // the top of one byte: 2.55*100 is 254.99999999999997 as a double and
                        // rounds to 255. A step of 1.5 gives 150.
                        var paramvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text)*100.0));
                        // Mask 0x00FF confines the step to the low byte of step2.
                        SetMaskValue(0x00FF, paramvalue, step2);
                        lastvalue = Tb_Rem0_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Catches parse failures, such as an empty box or letters.
                const string message = "Only number (0 -> 2,55)";
                const string caption = "Only number (0 -> 2,55)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the step: same range, conversion and low-byte write.
        /// </summary>
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0.00))
                {
                    Monitor.Enter(this);
                    // Rounds to hundredths as on Return; 0.01 becomes 1, the smallest accepted
                    // step.
                    var paramvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text)*100.0));
                    SetMaskValue(0x00FF, paramvalue, step2);
                    lastvalue = Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0 -> 2,55)";
                const string caption = "Only number (0 -> 2,55)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Minimum-limit handlers mirror the remote value handlers, with the same -200 &lt; x &lt;=
        /// 199.99 range and hundredths scaling, but they write minremote0.
        /// </summary>
        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Min.Text;
        }

        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200.00))
                    {
                        Monitor.Enter(this);
                        // For example, 20.5 is written to minremote0 as 2050.
                        long paramvalue = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text)*100.0);
                        SetValue(paramvalue, minremote0);
                        lastvalue = Tb_Rem0_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the minimum's previous text after a range rejection.
                        Tb_Rem0_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the minimum, identical in range and scaling to its Return path.
        /// </summary>
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long paramvalue = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text)*100.0);
                    SetValue(paramvalue, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the text saved when the box was entered or last accepted.
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maximum-limit handlers write maxremote0 with the same range and hundredths scaling.
        /// </summary>
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Max.Text;
        }

        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200.00))
                    {
                        Monitor.Enter(this);
                        long paramvalue = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text)*100.0);
                        // A maximum of -0.5 is written as -50.
                        SetValue(paramvalue, maxremote0);
                        lastvalue = Tb_Rem0_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the maximum; the same value is written whether or not Return was pressed
        /// first.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long paramvalue = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text)*100.0);
                    SetValue(paramvalue, maxremote0);
                    lastvalue = Tb_Rem0_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the decimal-places text for restoring.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_ShowPlace.Text;
        }

        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range of 0 to 2 decimal places is tested here.
                    if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2)
                    {
                        // The monitor is released in a finally block here. An exception from
                        // parsing Tb_Rem0_SetPlace still frees it before the outer catch shows the
                        // message and restores this box's text.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds with ties to even, so an accepted 1.5 becomes 2
                        // and 0.5 becomes 0.
                        var showplace = (short) (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)));
                        // SetPlace is read from its own box with no range check at this point;
                        // empty or non-numeric text throws.
                        var setplace = (short) (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)));
                        // Packs SetPlace into the high byte and ShowPlace into the low byte:
                        // SetPlace 1 with ShowPlace 2 gives 0x0100 + 2 = 258. A SetPlace of 128 or
                        // more pushes setplace << 8 above 32767, so Convert.ToInt16 throws
                        // OverflowException and the entry is rejected.
                        long paramvalue = (Convert.ToInt16(setplace << 8)) + (Convert.ToInt16(showplace));
                        SetValue(paramvalue, decplaces3);
                        // The ShowPlace text becomes the restore point only after the packed
                        // write.
                        lastvalue = Tb_Rem0_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        var buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Values below 0 or above 2 are rejected without touching decplaces3.
                        Tb_Rem0_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0 -> 2)";
                const string caption = "Only number (0 -> 2)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path: same 0 to 2 check, packing with SetPlace, write to decplaces3 and release in
        /// finally.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var showplace = (short) (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)));
                    var setplace = (short) (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)));
                    // The same packing as on Return, so both paths write an identical word for
                    // identical inputs.
                    long paramvalue = (Convert.ToInt16(setplace << 8)) + (Convert.ToInt16(showplace));
                    SetValue(paramvalue, decplaces3);
                    lastvalue = Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    var buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0 -> 2)";
                const string caption = "Only number (0 -> 2)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only captures SetPlace's text into lastvalue. The SetPlace value is written here only
        /// through the ShowPlace handlers, which pack it into the high byte of decplaces3.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_SetPlace.Text;
        }

        #endregion
    }
}
