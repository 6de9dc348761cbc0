/*
 * Event handlers that turn operator clicks and typed numbers on a controller settings form into
 * register writes. Mode checkboxes set or clear one bit each in an edit-mask register and enable
 * the matching radio button. Radio buttons write a single-bit code into one byte of a selection
 * register, and combo boxes toggle one bit of an allowed-modes register. Save buttons pass an edit
 * mask to SetValuetoeeprom. The remote-0 text boxes all use the lastvalue field: Enter stores the
 * current text, then Return or Leave parses it, checks its range, scales it and sends it with
 * SetValue or SetMaskValue while holding the form's monitor; any rejected or unparsable entry
 * shows a message and puts the stored text back.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
namespace Caldelio
{
    public partial class FormUIxxx_fw_0206 : Form
    {
        /// <summary>
        /// Checking a mode sets its bit in the edit mask and enables the matching radio button, so
        /// only enabled modes can be picked as active. Unchecking clears the bit and disables the
        /// button again.
        /// </summary>
        private void ChB_Modes_DayNight_NightManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChB_Modes_DayNight_NightManual.Checked))
            {
                // Passing the bit as both mask and value sets it, and the else branch passes 0
                // under the same mask to clear it. Across this file, the other bits of the
                // register are treated as untouched by such a write.
                SetMaskValue(0x800, 0x800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x800, 0, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }

        }

        private void ChB_Modes_DayNight_Off_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChB_Modes_DayNight_Off.Checked))
            {
                // The same set-or-clear pattern with bit 0x1000, also in presencemodeeditmask. The
                // bit equals the code Rb_Modes_DayNight_Off writes into setdaynightmode.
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
        /// Bits 0x2000 and 0x4000 go to daynightmodeeditmask, not presencemodeeditmask. Each bit
        /// equals the code its radio button writes, for example 0x2000 for Automode.
        /// </summary>
        private void ChB_Modes_DayNight_Automode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChB_Modes_DayNight_Automode.Checked))
            {
                // Example: with daynightmodeeditmask at 0x4000, checking this box gives 0x6000,
                // and unchecking it returns to 0x4000.
                SetMaskValue(0x2000, 0x2000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = true;
            }
            else
            {
                SetMaskValue(0x2000, 0, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Holiday_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChB_Modes_DayNight_Holiday.Checked))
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
        /// The handler does not read Checked, so it also writes 0x100 when this button is unchecked
        /// as well as when it is checked.
        /// </summary>
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The active day/night mode is the high byte of setdaynightmode, and it holds a single
            // bit. Each radio button writes the whole 0xFF00 byte, so choosing one mode replaces
            // any previous choice.
            SetMaskValue(0xFF00, 0x100, setdaynightmode);
        }

        /// <summary>
        /// Each day/night radio writes a different single bit into the 0xFF00 byte. Choosing this
        /// one after DayAuto changes the high byte from 0x01 to 0x02, and the low byte stays as it
        /// was.
        /// </summary>
        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF00, 0x200, setdaynightmode);
        }

        private void Rb_Modes_DayNight_DayManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF00, 0x400, setdaynightmode);
        }

        private void Rb_Modes_DayNight_NightManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // NightManual writes 0x800, the same bit that its checkbox sets in
            // presencemodeeditmask.
            SetMaskValue(0xFF00, 0x800, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Off_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF00, 0x1000, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Automode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF00, 0x2000, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Holiday_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF00, 0x4000, setdaynightmode);
        }

        private void CbModesHeatCool_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The two strings are compared exactly, so any other combo text leaves the 0x400 bit
            // in allowedoperationmodes unchanged.
            if (CbModesHeatCool.Text == "Disabled")
            {
                // Only bit 0x400 of allowedoperationmodes is touched here. The fan combo uses bit
                // 0x40 of the same register, so the two combos do not overwrite each other.
                SetMaskValue(0x400, 0, allowedoperationmodes);
            }
            if (CbModesHeatCool.Text == "Enabled")
            {
                SetMaskValue(0x400, 0x400, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Heat/cool shares setfanmode with the fan selection. This reset clears only the high byte
        /// (0xFF00), so the fan choice in the low byte is kept.
        /// </summary>
        private void BtModesHeatCoolReset_Click(System.Object sender, System.EventArgs e)
        {
            // Unchecking a radio button that was checked raises its CheckedChanged, and those
            // handlers write their code without looking at Checked. The clear on the last line
            // must therefore run after these five assignments, so the high byte ends at zero.
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            // Example: a setfanmode of 0x0202 (heat only plus fan Off) becomes 0x0002.
            SetMaskValue(0xFF00, 0, setfanmode);
        }

        private void BtModesHeatCoolWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            // Saves the whole fanmodeeditmask to controller memory, including both the heat/cool
            // bits (0x100-0x1000) and the fan bits (0x1-0x10).
            SetValuetoeeprom(fanmodeeditmask);
        }

        private void ChbModesHeatCoolOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Heat/cool modes use bits 0x100-0x1000 of fanmodeeditmask, above the fan bits in the
            // low byte. The two groups must not overlap, because both are saved together.
            if ((ChbModesHeatCoolOff.Checked))
            {
                // The heat/cool bits in fanmodeeditmask match the codes the radio buttons write
                // into the high byte of setfanmode, for example 0x100 for Off.
                SetMaskValue(0x100, 0x100, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x100, 0, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }

        private void ChbModesHeatCoolHeatonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChbModesHeatCoolHeatonly.Checked))
            {
                // The remaining heat/cool checkboxes repeat this pattern with bits 0x200, 0x400,
                // 0x800 and 0x1000. All five lie within 0x1F00.
                SetMaskValue(0x200, 0x200, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x200, 0, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }

        private void ChbModesHeatCoolCoolonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChbModesHeatCoolCoolonly.Checked))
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

        private void ChbModesHeatCoolFanonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChbModesHeatCoolFanonly.Checked))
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

        private void ChbModesHeatCoolAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChbModesHeatCoolAuto.Checked))
            {
                // 0x1000 is the highest heat/cool bit. Like the others, it stays above the 0x1F
                // range that the fan checkboxes use.
                SetMaskValue(0x1000, 0x1000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }

        private void RbModesHeatCoolSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The heat/cool selection lives in the high byte of setfanmode. Writing the 0xFF00
            // byte leaves the fan selection in the low byte alone.
            SetMaskValue(0xFF00, 0x100, setfanmode);
        }

        /// <summary>
        /// Heat only writes 0x200. With fan Auto (0x1) in the low byte, setfanmode becomes 0x0201.
        /// </summary>
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF00, 0x200, setfanmode);
        }

        private void RbModesHeatCoolSetCoolonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Cool only writes 0x400. As with every heat/cool radio, this handler also writes when
            // its button is unchecked.
            SetMaskValue(0xFF00, 0x400, setfanmode);
        }

        private void RbModesHeatCoolSetFanonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF00, 0x800, setfanmode);
        }

        private void RbModesHeatCoolSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF00, 0x1000, setfanmode);
        }

        private void CbModesFan_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // This toggles bit 0x40 of allowedoperationmodes, with an exact text match. Any other
            // combo text writes nothing.
            if (CbModesFan.Text == "Disabled")
            {
                SetMaskValue(0x40, 0, allowedoperationmodes);
            }
            if (CbModesFan.Text == "Enabled")
            {
                SetMaskValue(0x40, 0x40, allowedoperationmodes);
            }
        }

        /// <summary>
        /// This clears only the low byte (0xFF) of setfanmode, so the heat/cool choice in the high
        /// byte stays.
        /// </summary>
        private void BtModesFanReset_Click(System.Object sender, System.EventArgs e)
        {
            // As in the heat/cool reset, unchecking a checked radio runs its handler, which writes
            // that button's fan code. The final 0xFF clear comes last, so the low byte ends at
            // zero.
            RbModesFanSetAuto.Checked = false;
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            // Example: 0x0408 (cool only with Man2) becomes 0x0400.
            SetMaskValue(0xFF, 0, setfanmode);
        }

        private void BtModesFanWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            // Writes the same register as the heat/cool save button. Either button stores both
            // groups.
            SetValuetoeeprom(fanmodeeditmask);
        }

        private void ChbModesFanAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Fan modes use the low bits 0x1-0x10 of fanmodeeditmask.
            if ((ChbModesFanAuto.Checked))
            {
                SetMaskValue(0x1, 0x1, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1, 0, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;
            }
        }

        private void ChbModesFanOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChbModesFanOff.Checked))
            {
                // Off, Man1, Man2 and Man3 use bits 0x2, 0x4, 0x8 and 0x10. The five fan bits fill
                // 0x1F and never reach 0x100, the lowest heat/cool bit.
                SetMaskValue(0x2, 0x2, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x2, 0, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;
            }
        }

        private void ChbModesFanMan1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChbModesFanMan1.Checked))
            {
                // Bit 0x4 also matches the code that RbModesFanSetMan1 writes into the low byte of
                // setfanmode.
                SetMaskValue(0x4, 0x4, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }
            else
            {
                SetMaskValue(0x4, 0, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;
            }
        }

        private void ChbModesFanMan2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChbModesFanMan2.Checked))
            {
                SetMaskValue(0x8, 0x8, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }
            else
            {
                SetMaskValue(0x8, 0, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;
            }
        }

        private void ChbModesFanMan3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((ChbModesFanMan3.Checked))
            {
                SetMaskValue(0x10, 0x10, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                SetMaskValue(0x10, 0, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            }
        }

        private void RbModesFanSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The fan selection is the low byte of setfanmode. Writing the 0xFF byte makes it a
            // single choice and leaves heat/cool untouched.
            SetMaskValue(0xFF, 0x1, setfanmode);
        }

        private void RbModesFanSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Fan Off writes 0x2. For example, a setfanmode of 0x0101 becomes 0x0102.
            SetMaskValue(0xFF, 0x2, setfanmode);
        }

        private void RbModesFanSetMan1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x4, setfanmode);
        }

        private void RbModesFanSetMan2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x8, setfanmode);
        }

        private void RbModesFanSetMan3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x10, setfanmode);
        }

        private void CbModesUserPaternEnable_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // This toggles bit 0x400 of register 64 by exact text match, so any other text leaves
            // the bit unchanged.
            if (CbModesUserPaternEnable.Text == "Disabled")
            {
                // The user pattern group addresses its registers by the literal numbers 64, 68 and
                // 21 rather than named fields.
                SetMaskValue(0x400, 0, 64);
            }
            if (CbModesUserPaternEnable.Text == "Enabled")
            {
                SetMaskValue(0x400, 0x400, 64);
            }
        }

        private void BtModesUserPatternReset_Click(System.Object sender, System.EventArgs e)
        {
            // Clears the low byte of register 21, the active user pattern.
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            // When allowwrite is set, the radio handlers raised by the unchecking above write to
            // register 21. This clear therefore comes last, so the low byte ends at zero.
            SetMaskValue(0xFF, 0, 21);
        }

        private void BtModesUserpatternWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            // Stores register 68, the one the pattern checkboxes edit, rather than register 21,
            // which holds the chosen pattern.
            SetValuetoeeprom(68);
        }

        private void CbModesUserPatern1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Writes and button enabling happen only while allowwrite is set. When it is false,
            // the checkbox changes state without touching register 68 or the radio button.
            if (allowwrite)
            {
                if ((CbModesUserPatern1.Checked))
                {
                    // Bit 0x1 in register 68 matches the code RbModesUserPaternSet1 writes into
                    // register 21.
                    SetMaskValue(0x1, 0x1, 68);
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x1, 0, 68);
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if ((CbModesUserPatern2.Checked))
                {
                    // Patterns 2 to 5 use bits 0x2, 0x4, 0x8 and 0x10 of register 68, each equal
                    // to its radio button's code.
                    SetMaskValue(0x2, 0x2, 68);
                    RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x2, 0, 68);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if ((CbModesUserPatern3.Checked))
                {
                    SetMaskValue(0x4, 0x4, 68);
                    RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x4, 0, 68);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern4_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if ((CbModesUserPatern4.Checked))
                {
                    SetMaskValue(0x8, 0x8, 68);
                    RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x8, 0, 68);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern5_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if ((CbModesUserPatern5.Checked))
                {
                    SetMaskValue(0x10, 0x10, 68);
                    RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x10, 0, 68);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Guarded like the checkboxes. With allowwrite false, the selection is not sent.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x1, 21);
            }
        }

        private void RbModesUserPaternSet2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Writing the whole 0xFF byte replaces any earlier pattern bit. For example, 0x01
                // becomes 0x02, and the high byte of register 21 is kept.
                SetMaskValue(0xFF, 0x2, 21);
            }
        }


        private void RbModesUserPaternSet3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x4, 21);
            }
        }

        private void RbModesUserPaternSet4_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x8, 21);
            }
        }

        private void RbModesUserPaternSet5_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x10, 21);
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every text box on the page. It is captured on Enter, so
        /// a rejected entry reverts to the text the box had when it got focus.
        /// </summary>
        private void Tb_Rem0_Value_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_Value.Text;
        }

        /// <summary>
        /// Return commits the value at once. Leave commits it again when focus moves on, so one
        /// edit can be sent twice.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return commits here. Other keys pass through without parsing, so partly
                // typed text raises no message.
                if ((e.KeyCode == Keys.Return))
                {
                    if (Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Value.Text) <= -200)
                    {
                        // Monitor.Enter(this) holds the form's monitor during the send and the
                        // lastvalue update. Other code locking the same form object waits until
                        // Exit.
                        System.Threading.Monitor.Enter(this);
                        // The value is sent as an integer in hundredths, e.g. 21.5 becomes 2150
                        // and -12.34 becomes -1234. Convert.ToInt64 rounds halves to even, so
                        // 0.125 gives 12.
                        long tempValue = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                        // The scaled long goes to the remote0 register through SetValue as a whole
                        // value, not under a mask.
                        SetValue(tempValue, remote0);
                        // Updating lastvalue after a send means a later rejected entry reverts to
                        // this committed text, not to the text from Enter.
                        lastvalue = Tb_Rem0_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // This branch is reached for parseable numbers outside the range. The same
                        // text is used as message and caption.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restoring lastvalue throws away the rejected text, so the box shows the
                        // last accepted or entered text again.
                        Tb_Rem0_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                // Text that is not a number, including an empty box, lands here. It gets the same
                // message and revert as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box applies the same check and write as pressing Return.
        /// </summary>
        private void Tb_Rem0_Value_Leave(System.Object sender, System.EventArgs e)
        {

            try
            {
                // Leave has no key filter. It runs whenever focus moves away, even when the text
                // was not edited, and sends the value again.
                if (Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Value.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    long tempValue = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                    SetValue(tempValue, remote0);
                    lastvalue = Tb_Rem0_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// The step box stores its own starting text in the shared lastvalue, replacing whatever
        /// another box put there.
        /// </summary>
        private void Tb_Rem0_Step_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_Step.Text;
        }

        private void Tb_Rem0_Step_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // This XOR accepts 0 < x <= 2.55. For example, 1 gives true ^ false and
                    // passes, 0 gives true ^ true and fails, and 3 gives false ^ false and fails.
                    if (Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem0_Step.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The step is sent in hundredths and masked to the low byte (255). So 2.55
                        // gives 255, the largest value that fits. A negative result makes
                        // Convert.ToUInt16 throw, which the catch below turns into the range
                        // message.
                        ushort tempStep = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                        // Only the low byte of step2 is written, and the other bits of that
                        // register are kept.
                        SetMaskValue(255, tempStep, step2);
                        lastvalue = Tb_Rem0_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        private void Tb_Rem0_Step_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // This uses the same step check and low-byte write as on Return.
                if (Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem0_Step.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    ushort tempStep = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                    // Example: 1.2 becomes 120 = 0x78. It is written under mask 255, so a step2 of
                    // 0x3400 becomes 0x3478.
                    SetMaskValue(255, tempStep, step2);
                    lastvalue = Tb_Rem0_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// The minimum box follows the same Enter/Return/Leave pattern as the value box and writes
        /// to minremote0.
        /// </summary>
        private void Tb_Rem0_Min_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_Min.Text;
        }

        private void Tb_Rem0_Min_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Example: -12.5 gives true ^ false, passes, and is sent as -1250.
                    if (Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Min.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The minimum uses the same hundredths scaling as the value, e.g. 5
                        // becomes 500.
                        long tempMin = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                        SetValue(tempMin, minremote0);
                        lastvalue = Tb_Rem0_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        private void Tb_Rem0_Min_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // -200 itself fails because both comparisons are true. -199.99 passes and is sent
                // as -19999.
                if (Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    long tempMin = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                    SetValue(tempMin, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// The maximum box follows the same pattern and writes to maxremote0.
        /// </summary>
        private void Tb_Rem0_Max_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_Max.Text;
        }

        private void Tb_Rem0_Max_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The maximum is checked only against the fixed range. No comparison with the
                    // minimum box's text is made.
                    if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The maximum uses the same hundredths scaling, e.g. 30.5 becomes 3050.
                        long tempMax = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                        SetValue(tempMax, maxremote0);
                        lastvalue = Tb_Rem0_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        private void Tb_Rem0_Max_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 199.99 gives -19999's positive counterpart, 19999, which is the
                    // largest value this box sends.
                    long tempMax = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                    SetValue(tempMax, maxremote0);
                    lastvalue = Tb_Rem0_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        private void Tb_Rem0_ShowPlace_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_ShowPlace.Text;
        }

        /// <summary>
        /// Show places and set places share one register, decplaces3. Editing either box re-sends
        /// both, taking the other box's current text.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Unlike the XOR checks, this range is inclusive at both ends. 0, 1 and 2
                    // pass, and so does a fraction such as 1.5.
                    if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2)
                    {
                        // Here the monitor is released in a finally block. An exception from
                        // either parse or from packing still frees it before the outer catch runs.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // A fractional entry is rounded half to even by Convert.ToInt64, e.g. 1.5
                        // gives 2 and 0.5 gives 0.
                        short Showplaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        // If the set-places box does not hold a number, the parse throws and
                        // nothing is sent, even when the show-places entry itself is valid.
                        short Setplaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        // Set places go in the high byte and show places in the low byte, e.g. set
                        // 1 and show 2 give 0x0102 = 258.
                        long tempvalue = Convert.ToInt16(Setplaces << 8) + Convert.ToInt16(Showplaces);
                        // Convert.ToInt16 throws for a set-places value of 128 or more, since 128
                        // << 8 = 32768 is beyond the short range. decplaces3 then receives
                        // nothing, and the whole packed value replaces both bytes only when
                        // packing succeeds.
                        SetValue(tempvalue, decplaces3);
                        // Only the show-places text becomes lastvalue. The set-places box keeps
                        // whatever it currently shows.
                        lastvalue = Tb_Rem0_ShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                // This catch also takes failures from the set-places parse and packing. The
                // show-places box is reverted even when its own text was valid.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        private void Tb_Rem0_ShowPlace_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // This is the same packing as on Return: set places in the high byte, show places
                // in the low byte of decplaces3.
                if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2)
                {
                    // The finally releases the monitor even when the set-places text cannot be
                    // parsed.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short Showplaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    short Setplaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    long tempvalue = Convert.ToInt16(Setplaces << 8) + Convert.ToInt16(Showplaces);
                    // Example: set places 0 and show places 1 give 0x0001 = 1.
                    SetValue(tempvalue, decplaces3);
                    lastvalue = Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// This only records the text for restoring. The set-places value is sent together with
        /// show places when that box is committed.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_SetPlace.Text;
        }
    }
}
