/*
 * Turns the mode-page and remote-input controls of the form into register writes. Each combo box,
 * check box and radio button handler makes one SetMaskValue call with a mask, a value and a target
 * register. Enable combo boxes set or clear one bit of allowedoperationmodes or of register 64.
 * Check boxes gather the permitted modes in an edit-mask register and enable the matching radio
 * button; radio buttons write one mode code under a byte mask; Reset and WriteToEeprom buttons
 * clear the current mode or pass an edit-mask register to SetValuetoeeprom. The remote text boxes
 * share lastvalue: Enter stores the text, and any rejected entry restores it.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels;
using System.Threading;
using System.IO.Ports;


namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : Form
    {
        #region modes
        /// <summary>
        /// Remote 0 owns bit 0x0800 of allowedoperationmodes. The value passed is either 0 or the
        /// mask itself, so the call clears or sets only that bit.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a change of selection sends nothing, so the box can
            // change without touching the device.
            if (allowwrite)
            {
                // Only the exact texts "Disabled" and "Enabled" lead to a write; any other text
                // leaves the register alone.
                if (Cb_Modes_Remote0.Text == "Disabled")
                    SetMaskValue(0x0800, 0x0000, allowedoperationmodes);
                if (Cb_Modes_Remote0.Text == "Enabled")
                    SetMaskValue(0x0800, 0x0800, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Same pattern as remote 0 one bit higher, at 0x1000. Remotes 0 to 4 take the consecutive
        /// bits 0x0800, 0x1000, 0x2000, 0x4000 and 0x8000, the top five bits of the word.
        /// </summary>
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                    SetMaskValue(0x1000, 0x0000, allowedoperationmodes);
                if (Cb_Modes_Remote1.Text == "Enabled")
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Remote 2 uses bit 0x2000 of allowedoperationmodes; the other bits are left to the other
        /// remote boxes.
        /// </summary>
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                    SetMaskValue(0x2000, 0x0000, allowedoperationmodes);
                if (Cb_Modes_Remote2.Text == "Enabled")
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Remote 3 uses bit 0x4000 of allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                    SetMaskValue(0x4000, 0x0000, allowedoperationmodes);
                if (Cb_Modes_Remote3.Text == "Enabled")
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Remote 4 uses bit 0x8000, the highest bit of a 16-bit word.
        /// </summary>
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                    SetMaskValue(0x8000, 0x0000, allowedoperationmodes);
                if (Cb_Modes_Remote4.Text == "Enabled")
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
            }
        }

        /// <summary>
        /// The target here is the literal register number 64, not allowedoperationmodes. This box
        /// uses bit 0x0100 of it; the time box uses 0x0200 and the user-pattern box uses 0x0400.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                    SetMaskValue(0x0100, 0x0000, 64);
                if (Cb_Modes_TPG.Text == "Enabled")
                    SetMaskValue(0x0100, 0x0100, 64);
            }
        }

        /// <summary>
        /// Bit 0x0200 of register 64, next to the bit 0x0100 used by the TPG box in the same
        /// register.
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                    SetMaskValue(0x0200, 0x0000, 64);
                if (Cb_Modes_Time.Text == "Enabled")
                    SetMaskValue(0x0200, 0x0200, 64);
            }
        }
        //----------------------------------
        //  page presencemode
        //----------------------------------
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the remote boxes, this handler has no allowwrite check, so every selection
            // change, programmatic ones included, writes bit 0x0100 of allowedoperationmodes.
            if (CbModesPresencemode.Text == "Disabled")
                SetMaskValue(0x0100, 0x0000, allowedoperationmodes);
            if (CbModesPresencemode.Text == "Enabled")
                SetMaskValue(0x0100, 0x0100, allowedoperationmodes);
        }

        /// <summary>
        /// Clears the current presence mode: it unchecks all six presence radio buttons, then
        /// writes zero into the low byte of setpresencemode.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            // The radio handlers do not test Checked, so clearing a button that was selected runs
            // its handler and writes that button's code. The zero write comes after all six so
            // that it is the last value sent.
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            // Mask 0xff limits the zero to the low byte of setpresencemode, the byte that the
            // presence radio buttons write.
            SetMaskValue(0xff, 0x0000, setpresencemode);
        }

        /// <summary>
        /// Saves presencemodeeditmask, which holds the allowed-mode bits set by the presence check
        /// boxes and by most of the day/night check boxes.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// Each presence check box owns one low-byte bit of presencemodeeditmask and enables or
        /// disables its radio button, so only an allowed mode can be picked as the current one.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            // Checked sets bit 0x01, unchecked clears it by passing 0 under the same mask; no
            // other bit of presencemodeeditmask is affected.
            if (ChbModesPresenceComfort.Checked)
            {
                SetMaskValue(0x01, 0x01, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }

            else
            {
                SetMaskValue(0x01, 0x0, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;
            }
        }

        /// <summary>
        /// Each check box's bit equals the code its radio button writes into setpresencemode.
        /// Standby uses 0x02 in both registers.
        /// </summary>
        private void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked)
            {
                SetMaskValue(0x02, 0x02, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }

            else
            {
                SetMaskValue(0x02, 0x0, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }

        /// <summary>
        /// Off uses bit 0x04 in presencemodeeditmask and code 0x04 in setpresencemode.
        /// </summary>
        private void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceOff.Checked)
            {
                SetMaskValue(0x04, 0x04, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }

            else
            {
                SetMaskValue(0x04, 0x0, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Party uses bit 0x08 here and code 0x08 on its radio button.
        /// </summary>
        private void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceParty.Checked)
            {
                SetMaskValue(0x08, 0x08, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }

            else
            {
                SetMaskValue(0x08, 0x0, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }

        /// <summary>
        /// Auto uses bit 0x10 here and code 0x10 on its radio button.
        /// </summary>
        private void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked)
            {
                SetMaskValue(0x10, 0x10, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }

            else
            {
                SetMaskValue(0x10, 0x0, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Vacation uses bit 0x20, the highest presence bit. That leaves the high byte of
        /// presencemodeeditmask free for the day/night bits.
        /// </summary>
        private void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked)
            {
                SetMaskValue(0x20, 0x20, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }

            else
            {
                SetMaskValue(0x20, 0x0, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }

        /// <summary>
        /// The mask 0xff covers the whole low byte, so the code 0x01 replaces any earlier mode code
        /// rather than adding to it. The handler does not test Checked, so it also writes when the
        /// button is cleared.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x01, setpresencemode);
        }

        /// <summary>
        /// Writes code 0x02 into the low byte of setpresencemode on any check-state change.
        /// </summary>
        private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x02, setpresencemode);
        }

        /// <summary>
        /// Writes code 0x04 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x04, setpresencemode);
        }

        /// <summary>
        /// Writes code 0x08 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x08, setpresencemode);
        }

        /// <summary>
        /// Writes code 0x10 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x10, setpresencemode);
        }

        /// <summary>
        /// Writes code 0x20 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x20, setpresencemode);
        }


        //----------------------------------
        //  page day/night
        //----------------------------------
        private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0x0200 of allowedoperationmodes, written without an allowwrite check on every
            // selection change.
            if (CbModesDaynightmode.Text == "Disabled")
                SetMaskValue(0x0200, 0x0000, allowedoperationmodes);
            if (CbModesDaynightmode.Text == "Enabled")
                SetMaskValue(0x0200, 0x0200, allowedoperationmodes);
        }

        /// <summary>
        /// Unchecks the seven day/night radio buttons, then writes zero under mask 0xff00. The zero
        /// write comes last so it follows any codes the cleared buttons' handlers send.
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
            // Mask 0xff00 clears only the high byte of setdaynightmode, where the day/night codes
            // 0x0100 to 0x4000 live.
            SetMaskValue(0xff00, 0x0000, setdaynightmode);
        }

        private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            // The register saved here is presencemodeeditmask, the same one the presence page's
            // save button passes.
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// The day/night bits start at 0x0100 in the high byte of presencemodeeditmask, so they do
        /// not overlap the presence bits 0x01 to 0x20 in the low byte.
        /// </summary>
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayAuto.Checked)
            {
                SetMaskValue(0x0100, 0x0100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }

            else
            {
                SetMaskValue(0x0100, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }
        /// <summary>
        /// Here the radio button is enabled before the write; the two steps do not depend on each
        /// other, so the order has no effect.
        /// </summary>
        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x0200, 0x0200, presencemodeeditmask);
            }

            else
            {
                SetMaskValue(0x0200, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }

        /// <summary>
        /// DayManual uses bit 0x0400 of presencemodeeditmask.
        /// </summary>
        private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked)
            {
                SetMaskValue(0x0400, 0x0400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }

            else
            {
                SetMaskValue(0x0400, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }

        /// <summary>
        /// NightManual uses bit 0x0800 of presencemodeeditmask.
        /// </summary>
        private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_NightManual.Checked)
            {
                SetMaskValue(0x0800, 0x0800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }

            else
            {
                SetMaskValue(0x0800, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }

        /// <summary>
        /// Off uses bit 0x1000 of presencemodeeditmask.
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
        /// Unlike the five day/night boxes above, this one writes bit 0x2000 of
        /// daynightmodeeditmask rather than presencemodeeditmask.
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
                SetMaskValue(0x2000, 0x0000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }

        /// <summary>
        /// Holiday writes bit 0x4000 of daynightmodeeditmask, next to the Automode bit in the same
        /// register.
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
                SetMaskValue(0x4000, 0x0000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }

        /// <summary>
        /// The code 0x0100 goes under mask 0xff00, so only the high byte of setdaynightmode
        /// changes. The handler also runs when the button is cleared.
        /// </summary>
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0100, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x0200 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0200, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x0400 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0400, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x0800 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0800, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x1000 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x1000, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x2000 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x2000, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x4000, the highest day/night code, into setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x4000, setdaynightmode);
        }

        //----------------------------------
        //  page heatcool
        //----------------------------------
        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0x0400 of allowedoperationmodes, written on every selection change without an
            // allowwrite check.
            if (CbModesHeatCool.Text == "Disabled")
                SetMaskValue(0x0400, 0x0000, allowedoperationmodes);
            if (CbModesHeatCool.Text == "Enabled")
                SetMaskValue(0x0400, 0x0400, allowedoperationmodes);
        }

        /// <summary>
        /// The heat/cool page shares setfanmode with the fan page. This reset clears only the high
        /// byte (mask 0xff00), while the fan reset clears only the low byte (mask 0xff), so neither
        /// disturbs the other's mode.
        /// </summary>
        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            SetMaskValue(0xff00, 0x0000, setfanmode);
        }

        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Saves fanmodeeditmask, the same register the fan page's save button passes, so
            // either button stores both pages' allowed bits.
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// The heat/cool allowed bits sit in the high byte of fanmodeeditmask, from 0x0100 to
        /// 0x1000, above the fan bits 0x01 to 0x10.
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

        /// <summary>
        /// Heatonly uses bit 0x0200 of fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolHeatonly.Checked)
            {
                SetMaskValue(0x0200, 0x0200, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }

            else
            {
                SetMaskValue(0x0200, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }

        /// <summary>
        /// Coolonly uses bit 0x0400 of fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolCoolonly.Checked)
            {
                SetMaskValue(0x0400, 0x0400, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }

            else
            {
                SetMaskValue(0x0400, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }        
        }

        /// <summary>
        /// Fanonly uses bit 0x0800 of fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolFanonly.Checked)
            {
                SetMaskValue(0x0800, 0x0800, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }

            else
            {
                SetMaskValue(0x0800, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }        
        }

        /// <summary>
        /// Auto uses bit 0x1000 of fanmodeeditmask.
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
                SetMaskValue(0x1000, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }        
        }

        /// <summary>
        /// Writes code 0x0100 under mask 0xff00, replacing the high byte of setfanmode and leaving
        /// the fan code in the low byte untouched.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0100, setfanmode);
        }

        /// <summary>
        /// Writes code 0x0200 into the high byte of setfanmode.
        /// </summary>
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0200, setfanmode);
        }

        /// <summary>
        /// Writes code 0x0400 into the high byte of setfanmode.
        /// </summary>
        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0400, setfanmode);
        }

        /// <summary>
        /// Writes code 0x0800 into the high byte of setfanmode.
        /// </summary>
        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0800, setfanmode);
        }

        /// <summary>
        /// Writes code 0x1000 into the high byte of setfanmode.
        /// </summary>
        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x1000, setfanmode);
        }
        //----------------------------------
        //  page fan
        //----------------------------------
        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fan page uses bit 0x40 of allowedoperationmodes, below the 0x0100 and higher
            // bits used by the other pages.
            if (CbModesFan.Text == "Disabled")
                SetMaskValue(0x40, 0x0000, allowedoperationmodes);
            if (CbModesFan.Text == "Enabled")
                SetMaskValue(0x40, 0x40, allowedoperationmodes);
        }

        /// <summary>
        /// Unchecks the five fan radio buttons, then zeroes the low byte of setfanmode. The
        /// high-byte heat/cool code is left as it is.
        /// </summary>
        private void BtModesFanReset_Click(object sender, EventArgs e)
        {
            RbModesFanSetAuto.Checked = false;
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            SetMaskValue(0xff, 0x0000, setfanmode);
        }

        private void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// The fan allowed bits occupy the low byte of fanmodeeditmask: Auto 0x01, Off 0x02, Man1
        /// 0x04, Man2 0x08, Man3 0x10.
        /// </summary>
        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanAuto.Checked)
            {
                SetMaskValue(0x01, 0x01, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }

            else
            {
                SetMaskValue(0x01, 0x00, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;
            }    
        }

        /// <summary>
        /// Off uses bit 0x02 of fanmodeeditmask.
        /// </summary>
        private void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanOff.Checked)
            {
                SetMaskValue(0x02, 0x02, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }

            else
            {
                SetMaskValue(0x02, 0x00, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;
            } 
        }

        /// <summary>
        /// Man1 uses bit 0x04 of fanmodeeditmask.
        /// </summary>
        private void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan1.Checked)
            {
                SetMaskValue(0x04, 0x04, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }

            else
            {
                SetMaskValue(0x04, 0x00, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;
            } 
        }

        /// <summary>
        /// Man2 uses bit 0x08 of fanmodeeditmask.
        /// </summary>
        private void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan2.Checked)
            {
                SetMaskValue(0x08, 0x08, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }

            else
            {
                SetMaskValue(0x08, 0x00, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;
            } 
        }

        /// <summary>
        /// Man3 uses bit 0x10 of fanmodeeditmask.
        /// </summary>
        private void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan3.Checked)
            {
                SetMaskValue(0x10, 0x10, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }

            else
            {
                SetMaskValue(0x10, 0x00, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            } 
        }

        /// <summary>
        /// Writes code 0x01 under mask 0xff into the low byte of setfanmode. It also runs when the
        /// button is cleared.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x01, setfanmode);
        }

        /// <summary>
        /// Writes code 0x02 into the low byte of setfanmode.
        /// </summary>
        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x02, setfanmode);
        }

        /// <summary>
        /// Writes code 0x04 into the low byte of setfanmode.
        /// </summary>
        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x04, setfanmode);
        }

        /// <summary>
        /// Writes code 0x08 into the low byte of setfanmode.
        /// </summary>
        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x08, setfanmode);
        }

        /// <summary>
        /// Writes code 0x10 into the low byte of setfanmode.
        /// </summary>
        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x10, setfanmode);
        }
        //----------------------------------
        //  page userpatern
        //----------------------------------
        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0x0400 of register 64, the same register as the TPG (0x0100) and time (0x0200)
            // boxes, written without an allowwrite check.
            if (CbModesUserPaternEnable.Text == "Disabled")
                SetMaskValue(0x0400, 0x0000, 64);
            if (CbModesUserPaternEnable.Text == "Enabled")
                SetMaskValue(0x0400, 0x0400, 64);
        }

        /// <summary>
        /// The pattern radio handlers write only while allowwrite is true, so a reset done while it
        /// is false sends just the final zero into the low byte of register 21.
        /// </summary>
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            SetMaskValue(0xff, 0x0000, 21);
        }

        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Saves register 68, the allowed pattern bits.
            SetValuetoeeprom(68);
        }

        /// <summary>
        /// The whole body, including the change to the radio button's Enabled state, is skipped
        /// while allowwrite is false. The button then keeps its previous Enabled state.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern1.Checked)
                {
                    // Pattern 1 takes bit 0x01 of register 68; patterns 2 to 5 take 0x02, 0x04,
                    // 0x08 and 0x10.
                    SetMaskValue(0x01, 0x01, 68);
                    RbModesUserPaternSet1.Enabled = true;
                }

                else
                {
                    SetMaskValue(0x01, 0x00, 68);
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 2 uses bit 0x02 of register 68.
        /// </summary>
        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern2.Checked)
                {
                    SetMaskValue(0x02, 0x02, 68);
                    RbModesUserPaternSet2.Enabled = true;
                }

                else
                {
                    SetMaskValue(0x02, 0x00, 68);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 3 uses bit 0x04 of register 68.
        /// </summary>
        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern3.Checked)
                {
                    SetMaskValue(0x04, 0x04, 68);
                    RbModesUserPaternSet3.Enabled = true;
                }

                else
                {
                    SetMaskValue(0x04, 0x00, 68);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 4 uses bit 0x08 of register 68.
        /// </summary>
        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern4.Checked)
                {
                    SetMaskValue(0x08, 0x08, 68);
                    RbModesUserPaternSet4.Enabled = true;
                }

                else
                {
                    SetMaskValue(0x08, 0x00, 68);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 5 uses bit 0x10 of register 68.
        /// </summary>
        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern5.Checked)
                {
                    SetMaskValue(0x10, 0x10, 68);
                    RbModesUserPaternSet5.Enabled = true;
                }

                else
                {
                    SetMaskValue(0x10, 0x00, 68);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writes pattern code 0x01 under mask 0xff into the low byte of register 21, only while
        /// allowwrite is true.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x01, 21);
            }
        }

        /// <summary>
        /// Writes pattern code 0x02 into register 21 when allowwrite is true.
        /// </summary>
        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x02, 21);
            }
        }

        /// <summary>
        /// Writes pattern code 0x04 into register 21 when allowwrite is true.
        /// </summary>
        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x04, 21);
            }
        }

        /// <summary>
        /// Writes pattern code 0x08 into register 21 when allowwrite is true.
        /// </summary>
        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x08, 21);
            }
        }

        /// <summary>
        /// Writes pattern code 0x10 into register 21 when allowwrite is true.
        /// </summary>
        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x10, 21);
            }
        }
        //----------------------------------
        //  page remote 0
        //----------------------------------

        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every remote text box, and each Enter overwrites
            // it. A rejection therefore restores the text this box had on entry, or the last value
            // it accepted.
            lastvalue = Tb_Rem0_Value.Text;
        }

        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // With no braces, the inner if/else is all inside the Return test, so other keys
                // do nothing and parsing happens only on Return. The XOR is true only when the
                // value is above -200 and at most 199.99: 150 gives true^false, accepted; -250
                // gives true^true and 250 gives false^false, both rejected.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200))
                    {
                        // SetValue and the update of lastvalue run while this thread holds the
                        // form's monitor.
                        Monitor.Enter(this);
                        // The value is sent in hundredths: 12.34 becomes 1234 and -199.5 becomes
                        // -19950. Convert.ToInt64 rounds to the nearest integer, so a product such
                        // as 1233.9999 still gives 1234.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Value.Text) * 100));
                        SetValue(value, remote0);
                        // The accepted text becomes the new lastvalue, so a later rejection
                        // reverts to it rather than to the text from entry.
                        lastvalue = Tb_Rem0_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input shows a message box and puts the previous text back.
                        // Nothing is sent.
                        string messageboxtext = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageboxtext, caption, buttons);
                        Tb_Rem0_Value.Text = lastvalue;
                    }
            }
            catch (Exception)
            {
                string messageboxtext = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageboxtext, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return logic without any key test, so leaving the box sends the value
        /// again even if it has not changed. After a Return write, that means the same value goes
        /// out twice.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range test as on Return: the value must be above -200 and at most
                // 199.99.
                if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // The value is scaled by 100 and rounded, as on Return, before SetValue writes
                    // it to remote0.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Value.Text) * 100));
                    SetValue(value, remote0);
                    lastvalue = Tb_Rem0_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageboxtext = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageboxtext, caption, buttons);
                    // Restores the text saved on Enter or at the last accepted write.
                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Unparsable text lands here and is replaced with lastvalue in the same way.
                string messageboxtext = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageboxtext, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }
        //---раздел второй ступени Tb_Rem0_Step
        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            // Stores the step text in the same shared lastvalue field that the other remote boxes
            // use.
            lastvalue = Tb_Rem0_Step.Text;
        }

        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The XOR is true only when the value is above 0 and at most 2.55. Zero gives
                // true^true and is rejected, 1 gives true^false and is accepted, and 3 gives
                // false^false and is rejected.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Scaled by 100 and rounded by Convert.ToUInt16: 1.5 becomes 150, and the
                        // largest accepted value, 2.55, becomes 255, which still fits in one byte.
                        UInt16 value = Convert.ToUInt16((Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                        // Mask 0xff writes the step into the low byte of step2 only.
                        SetMaskValue(0xff, value, step2);
                        lastvalue = Tb_Rem0_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageboxtext = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageboxtext, caption, buttons);
                        // Puts back the previous step text after an out-of-range entry; nothing is
                        // written.
                        Tb_Rem0_Step.Text = lastvalue;
                    }
            }
            catch (Exception)
            {
                // Text that does not parse as a number, under the current culture, shows the same
                // message and restores lastvalue.
                string messageboxtext = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageboxtext, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the step box repeats the Return logic without a key test, so the step is
        /// validated and written on every exit from the box.
        /// </summary>
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as on Return: above 0 and at most 2.55.
                if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // 0.25 becomes 25; the result always fits the 0xff byte because values above
                    // 2.55 are rejected first.
                    UInt16 value = Convert.ToUInt16((Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                    SetMaskValue(0xff, value, step2);
                    lastvalue = Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageboxtext = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageboxtext, caption, buttons);
                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // A parse failure on leaving restores the step text from lastvalue.
                string messageboxtext = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageboxtext, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum box's text into the shared lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Min.Text;
        }
        #endregion
    }
}
