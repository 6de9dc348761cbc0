/*
 * Event handlers for a mode-setup form turn changes to combo boxes, checkboxes, radio buttons and
 * text boxes into register writes. Most go through SetMaskValue, whose first argument selects the
 * bits and whose second gives their new value. Combo boxes set or clear one enable bit each.
 * Checkboxes set edit-mask bits and enable the matching radio. Radios write a one-hot selection
 * into the low or high byte of a target, reset buttons uncheck a radio group and then zero that
 * byte, and write buttons pass a target to SetValuetoeeprom. The remote-0 text boxes share the
 * lastvalue field: Enter saves the text, Return or Leave validates it, scales it by 100 and writes
 * it, and a rejected entry is put back from lastvalue.
 */
using System;
using System.Windows.Forms;
using System.Threading;


using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0206 : Form
    {
        /// <summary>
        /// Sets or clears bit 11 (2048 = 0x0800) of allowedoperationmodes to match the combo text.
        /// Remote1 to Remote4 below use bits 12 to 15 in the same way.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false the selection changes only on the control and nothing is
            // written.
            if (allowwrite)
            {
                // The comparisons are exact and case-sensitive, so text other than "Disabled" or
                // "Enabled" writes nothing.
                if (this.Cb_Modes_Remote0.Text == "Disabled")
                {
                    SetMaskValue(2048, 0, allowedoperationmodes);
                }
                if (this.Cb_Modes_Remote0.Text == "Enabled")
                {
                    SetMaskValue(2048, 2048, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote1 uses bit 12 (4096 = 0x1000) of allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Cb_Modes_Remote1.Text == "Disabled")
                {
                    SetMaskValue(4096, 0, allowedoperationmodes);
                }
                if (this.Cb_Modes_Remote1.Text == "Enabled")
                {
                    SetMaskValue(4096, 4096, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote2 uses bit 13 (8192 = 0x2000).
        /// </summary>
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Cb_Modes_Remote2.Text == "Disabled")
                {
                    SetMaskValue(8192, 0, allowedoperationmodes);
                }
                if (this.Cb_Modes_Remote2.Text == "Enabled")
                {
                    SetMaskValue(8192, 8192, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote3 uses bit 14 (16384 = 0x4000).
        /// </summary>
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Cb_Modes_Remote3.Text == "Disabled")
                {
                    SetMaskValue(16384, 0, allowedoperationmodes);
                }
                if (this.Cb_Modes_Remote3.Text == "Enabled")
                {
                    SetMaskValue(16384, 16384, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote4 uses bit 15 (32768 = 0x8000), the top bit of a 16-bit word.
        /// </summary>
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Cb_Modes_Remote4.Text == "Disabled")
                {
                    SetMaskValue(32768, 0, allowedoperationmodes);
                }
                if (this.Cb_Modes_Remote4.Text == "Enabled")
                {
                    SetMaskValue(32768, 32768, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Writes bit 8 (256) of target 64, given as a literal rather than a field. The Time combo
        /// and the user-pattern combo use bits 9 and 10 of the same target.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Cb_Modes_TPG.Text == "Disabled")
                {
                    SetMaskValue(256, 0, 64);
                }
                if (this.Cb_Modes_TPG.Text == "Enabled")
                {
                    SetMaskValue(256, 256, 64);
                }
            }
        }

        /// <summary>
        /// Bit 9 (512) of target 64, guarded by allowwrite like TPG.
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Cb_Modes_Time.Text == "Disabled")
                {
                    SetMaskValue(512, 0, 64);
                }
                if (this.Cb_Modes_Time.Text == "Enabled")
                {
                    SetMaskValue(512, 512, 64);
                }
            }
        }

        /// <summary>
        /// Presence enable is bit 8 (256) of allowedoperationmodes. Unlike the remote combos, this
        /// handler has no allowwrite check, so every selection change is written.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbModesPresencemode.Text == "Disabled")
            {
                SetMaskValue(256, 0, allowedoperationmodes);
            }
            if (this.CbModesPresencemode.Text == "Enabled")
            {
                SetMaskValue(256, 256, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Unchecking each radio raises its CheckedChanged handler, which writes that radio's own
        /// value. The clearing write therefore comes last, so the presence byte ends at zero.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            // Mask 0xff covers bits 0–7, the byte the presence radios write into setpresencemode.
            SetMaskValue(255, 0, setpresencemode);
        }

        /// <summary>
        /// Passes presencemodeeditmask, the target the presence checkboxes write, and not
        /// setpresencemode. The day/night write button passes this same target.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// Each presence checkbox owns one bit of presencemodeeditmask: Comfort 0x01, Standby 0x02,
        /// Off 0x04, Party 0x08, Auto 0x10 and Vacation 0x20. That bit equals the one-hot value its
        /// radio writes into setpresencemode, and the checkbox enables or disables that radio to
        /// match.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked == true)
            {
                SetMaskValue(0x0001, 0x0001, presencemodeeditmask);     //comfort editable
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0001, 0x0000, presencemodeeditmask);
                // Disabling the radio leaves its Checked state as it is. This handler does not
                // touch setpresencemode, so a selection already written stays in place.
                RbModesPresenceSetComfort.Enabled = false;
            }
        }

        private void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked == true)
            {
                SetMaskValue(0x0002, 0x0002, presencemodeeditmask);     //standby editable
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0002, 0x0000, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }

        private void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceOff.Checked == true)
            {
                SetMaskValue(0x0004, 0x0004, presencemodeeditmask);     //off editable
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0004, 0x0000, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }

        private void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceParty.Checked == true)
            {
                SetMaskValue(0x0008, 0x0008, presencemodeeditmask);     //party editable
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0008, 0x0000, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }

        private void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked == true)
            {
                SetMaskValue(0x0010, 0x0010, presencemodeeditmask);     //auto editable
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }

        private void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked == true)
            {
                SetMaskValue(0x0020, 0x0020, presencemodeeditmask);     //Vacation editable
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0020, 0x0000, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }

        /// <summary>
        /// CheckedChanged fires both when the radio is checked and when it is unchecked. The
        /// handler does not test Checked, so it writes 0x01 into the low byte of setpresencemode in
        /// both cases, with no allowwrite check.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x0001, setpresencemode);    //comfort
        }

        private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            // Standby's one-hot value 0x02 under the same low-byte mask.
            SetMaskValue(0xff, 0x0002, setpresencemode);    //standby
        }

        private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x0004, setpresencemode);    //off
        }

        private void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x0008, setpresencemode);    //party
        }

        private void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x0010, setpresencemode);    //auto
        }

        private void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
        {
            // Vacation is 0x20, bit 5, the highest of the six presence choices in the low byte.
            SetMaskValue(0xff, 0x0020, setpresencemode);    //vacation
        }

        /// <summary>
        /// Day/night enable is bit 9 (512) of allowedoperationmodes and is written without an
        /// allowwrite check.
        /// </summary>
        private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbModesDaynightmode.Text == "Disabled")
            {
                SetMaskValue(512, 0, allowedoperationmodes);
            }
            if (this.CbModesDaynightmode.Text == "Enabled")
            {
                SetMaskValue(512, 512, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Clears only the high byte, which holds the day/night selection, after the radios are
        /// unchecked.
        /// </summary>
        private void BtModesDayNightReset_Click(object sender, EventArgs e)
        {
            // Each radio unchecked here raises its own handler and write before the final clear
            // below.
            Rb_Modes_DayNight_DayAuto.Checked = false;
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;
            Rb_Modes_DayNight_Holiday.Checked = false;
            SetMaskValue(0xff00, 0x0000, setdaynightmode);
        }

        /// <summary>
        /// Passes presencemodeeditmask, which holds the DayAuto to Off edit bits in its high byte.
        /// The Automode and Holiday edit bits are written to daynightmodeeditmask and are not part
        /// of this call.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// The day/night checkboxes use high-byte bits from DayAuto 0x0100 to Holiday 0x4000, the
        /// same values their radios write into setdaynightmode. DayAuto, Nightauto, DayManual,
        /// NightManual and Off write to presencemodeeditmask, above the presence bits in its low
        /// byte.
        /// </summary>
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayAuto.Checked == true)
            {
                SetMaskValue(0x0100, 0x0100, presencemodeeditmask);     //DayAuto editable
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0100, 0x0000, presencemodeeditmask);
                // As with presence, disabling the radio does not uncheck it or change
                // setdaynightmode.
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked == true)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x0200, 0x0200, presencemodeeditmask);     //Nightauto editable
            }
            else
            {
                SetMaskValue(0x0200, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked == true)
            {
                SetMaskValue(0x0400, 0x0400, presencemodeeditmask);     //DayManual editable
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0400, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_NightManual.Checked == true)
            {
                SetMaskValue(0x0800, 0x0800, presencemodeeditmask);     //NightManual editable
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0800, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Off.Checked == true)
            {
                SetMaskValue(0x1000, 0x1000, presencemodeeditmask);     //off editable
                Rb_Modes_DayNight_Off.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Automode.Checked == true)
            {
                // Automode (0x2000) and Holiday (0x4000) write to daynightmodeeditmask rather than
                // presencemodeeditmask.
                SetMaskValue(0x2000, 0x2000, daynightmodeeditmask);     //Automode editable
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
            if (ChB_Modes_DayNight_Holiday.Checked == true)
            {
                SetMaskValue(0x4000, 0x4000, daynightmodeeditmask);     //Holiday editable
                Rb_Modes_DayNight_Holiday.Enabled = true;
            }
            else
            {
                SetMaskValue(0x4000, 0x0000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }

        /// <summary>
        /// Mask 0xff00 limits the write to the high byte, so 0x0100 selects DayAuto there and
        /// leaves bits 0–7 of setdaynightmode alone. Like the presence radios, this runs on both
        /// check and uncheck.
        /// </summary>
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0100, setdaynightmode);    //DayAuto
        }

        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0200, setdaynightmode);    //Nightauto
        }

        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0400, setdaynightmode);    //DayManual
        }

        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0800, setdaynightmode);    //NightManual
        }

        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x1000, setdaynightmode);    //off
        }

        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x2000, setdaynightmode);    //auto
        }

        /// <summary>
        /// Holiday is 0x4000, bit 14. The seven day/night choices fill bits 8–14 of the high byte.
        /// </summary>
        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x4000, setdaynightmode);    //Holiday
        }

        /// <summary>
        /// Heat/cool enable is bit 10 (1024) of allowedoperationmodes, with no allowwrite check.
        /// </summary>
        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbModesHeatCool.Text == "Disabled")
            {
                SetMaskValue(1024, 0, allowedoperationmodes);
            }
            if (this.CbModesHeatCool.Text == "Enabled")
            {
                SetMaskValue(1024, 1024, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Heat/cool selections live in the high byte of setfanmode, and the fan radios use its low
        /// byte. This reset therefore leaves the fan selection in place, and the fan reset leaves
        /// this one.
        /// </summary>
        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            // Runs after the radios are unchecked so that their handlers' writes are overwritten
            // with zero.
            SetMaskValue(0xff00, 0x0000, setfanmode);
        }

        /// <summary>
        /// fanmodeeditmask holds the heat/cool edit bits in its high byte and the fan edit bits in
        /// its low byte, so this button and the fan write button pass the same target.
        /// </summary>
        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Heat/cool edit bits run from Off 0x0100 to Auto 0x1000 in fanmodeeditmask, matching the
        /// values the heat/cool radios write into setfanmode.
        /// </summary>
        private void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolOff.Checked == true)
            {
                SetMaskValue(0x0100, 0x0100, fanmodeeditmask);     //Off editable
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
            if (ChbModesHeatCoolHeatonly.Checked == true)
            {
                SetMaskValue(0x0200, 0x0200, fanmodeeditmask);     //Heatonly editable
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
            if (ChbModesHeatCoolCoolonly.Checked == true)
            {
                SetMaskValue(0x0400, 0x0400, fanmodeeditmask);     //Coolonly editable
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
            if (ChbModesHeatCoolFanonly.Checked == true)
            {
                SetMaskValue(0x0800, 0x0800, fanmodeeditmask);     //Fanonly editable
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
            if (ChbModesHeatCoolAuto.Checked == true)
            {
                SetMaskValue(0x1000, 0x1000, fanmodeeditmask);     //Auto editable
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Writes 0x0100 into the high byte of setfanmode under mask 0xff00. It runs on both check
        /// and uncheck because Checked is not tested.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0100, setfanmode);    //Off
        }

        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0200, setfanmode);    //Heatonly
        }

        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0400, setfanmode);    //Coolonly
        }

        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0800, setfanmode);    //Fanonly
        }

        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Auto is 0x1000, bit 12, the highest of the five heat/cool choices.
            SetMaskValue(0xff00, 0x1000, setfanmode);    //Auto
        }

        /// <summary>
        /// Here 64 is a bit value (bit 6) in allowedoperationmodes, not the literal target 64 used
        /// by the TPG, Time and user-pattern combos.
        /// </summary>
        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbModesFan.Text == "Disabled")
            {
                SetMaskValue(64, 0, allowedoperationmodes);
            }
            if (this.CbModesFan.Text == "Enabled")
            {
                SetMaskValue(64, 64, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Unchecking the fan radios fires their handlers first. The mask 0xff write then zeroes
        /// only the low byte of setfanmode, keeping the heat/cool byte.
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
        /// Fan edit bits occupy the low byte of fanmodeeditmask: Auto 0x01, Off 0x02, Man1 0x04,
        /// Man2 0x08 and Man3 0x10.
        /// </summary>
        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanAuto.Checked == true)
            {
                SetMaskValue(0x0001, 0x0001, fanmodeeditmask);     //Auto editable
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
            if (ChbModesFanOff.Checked == true)
            {
                SetMaskValue(0x0002, 0x0002, fanmodeeditmask);     //Off editable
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
            if (ChbModesFanMan1.Checked == true)
            {
                SetMaskValue(0x0004, 0x0004, fanmodeeditmask);     //Man1 editable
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
            if (ChbModesFanMan2.Checked == true)
            {
                SetMaskValue(0x0008, 0x0008, fanmodeeditmask);     //Man2 editable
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
            if (ChbModesFanMan3.Checked == true)
            {
                SetMaskValue(0x0010, 0x0010, fanmodeeditmask);     //Man 3 editable
                RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            }
        }

        /// <summary>
        /// Writes 0x01 into the low byte of setfanmode, and runs on both check and uncheck.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x0001, setfanmode);    //Auto
        }

        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x0002, setfanmode);    //Off
        }

        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x0004, setfanmode);    //Man1
        }

        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x0008, setfanmode);    //man2
        }

        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
            // Man3 is 0x10, bit 4, the highest of the five fan choices.
            SetMaskValue(0xff, 0x0010, setfanmode);    //man3
        }

        /// <summary>
        /// Bit 10 (1024) of target 64, next to the TPG and Time bits, written without an allowwrite
        /// check.
        /// </summary>
        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbModesUserPaternEnable.Text == "Disabled")
            {
                SetMaskValue(1024, 0, 64);
            }
            if (this.CbModesUserPaternEnable.Text == "Enabled")
            {
                SetMaskValue(1024, 1024, 64);
            }
        }

        /// <summary>
        /// Register 21 holds the selected user pattern in its low byte. The reset zeroes that byte
        /// after unchecking the radios.
        /// </summary>
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            // Target 21 is given as a literal, as the user-pattern radios below also do.
            SetMaskValue(0xff, 0x0000, 21);
        }

        /// <summary>
        /// Persists register 68 (the editable-pattern bits) to permanent memory.
        /// </summary>
        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(68);
        }

        /// <summary>
        /// While allowwrite is false, neither the edit bit in target 68 nor the radio's Enabled
        /// state changes. The checkbox can then disagree with both until it is toggled again with
        /// writes allowed.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern1.Checked == true)
                {
                    // USER0 to USER4 map to bits 0x01 to 0x10 of target 68, the same values their
                    // radios write into target 21.
                    SetMaskValue(0x01, 0x0001, 68);   //USER0
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x01, 0x0000, 68);
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern2.Checked == true)
                {
                    SetMaskValue(0x02, 0x0002, 68);   //USER1
                    RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x02, 0x0000, 68);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern3.Checked == true)
                {
                    SetMaskValue(0x04, 0x0004, 68);   //USER2
                    RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x04, 0x0000, 68);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern4.Checked == true)
                {
                    SetMaskValue(0x08, 0x0008, 68);   //USER3
                    RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x08, 0x0000, 68);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if(CbModesUserPatern5.Checked == true)
                {
                    SetMaskValue(0x10, 0x0010, 68);   //USER4
                    RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x10, 0x0000, 68);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Guarded by allowwrite, so a radio checked or unchecked while writes are off leaves
        /// target 21 as it was. Otherwise it writes 0x01 into the low byte on both check and
        /// uncheck.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x0001, 21);    //USER0
            }
        }

        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x0002, 21);    //USER1
            }
        }

        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x0004, 21);    //USER2
            }
        }

        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x0008, 21);    //USER3
            }
        }

        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // USER4 is 0x10, bit 4, the top of the five pattern choices.
                SetMaskValue(0xff, 0x0010, 21);    //USER4
            }
        }

        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            // Saves the text on focus so that KeyDown and Leave can restore it after a rejected
            // entry. lastvalue is one field shared by the remote text boxes, so each Enter
            // replaces what the box before it saved.
            lastvalue = Tb_Rem0_Value.Text;
        }

        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                
                // Only the Return key triggers validation and a write; other keys pass through
                // with no effect here.
                if(e.KeyCode == Keys.Return)
                {
                    
                    if((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200))
                    {
                        //convert double to int with 2 coma;
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths as an integer: 12.34 becomes 1234 and -5.5 becomes
                        // -550. Convert.ToInt64 rounds to the nearest integer, so a product a
                        // little off in binary, such as 199.99 * 100, still yields 19999.
                        long d = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                        // The write and the update of lastvalue happen inside a Monitor lock on
                        // the form. lastvalue is updated only after SetValue returns, so a
                        // throwing write leaves the old text to restore.
                        SetValue(d, remote0);
                        lastvalue = Tb_Rem0_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Puts back the text saved on Enter or after the last accepted write.
                        Tb_Rem0_Value.Text = lastvalue;
                    }
                    
                }
            }
            catch (Exception exp)
            {

                // Any exception from the try lands here with the same message and restore, whether
                // a FormatException from unparsable text or one raised by the write.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem0_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Runs the same check and write without the key test. A value accepted with Return is
        /// therefore written again when focus leaves, and text restored after a rejection is
        /// checked again.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200))
                {
                    //convert double to int with 2 coma;
                    System.Threading.Monitor.Enter(this);
                    // Same hundredths scaling as the KeyDown path; 1.005 parses to slightly under
                    // 1.005 and becomes 100 after rounding.
                    long d = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                    SetValue(d, remote0);
                    lastvalue = Tb_Rem0_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {

                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem0_Value.Text = lastvalue;

            }
        }

        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            // Overwrites the shared lastvalue with the step text, replacing any value saved by the
            // value box.
            lastvalue = Tb_Rem0_Step.Text;
        }

        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // Accepts 0 < x <= 2.55. Zero is rejected because both tests hold (true^true),
                    // and 3 fails both (false^false).
                    if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // 2.55 * 100 evaluates just below 255 in double and rounds to 255, the
                        // largest value that fits the 0xff mask; 1.5 gives 150. The UInt16 cast
                        // keeps the low 16 bits of the rounded result.
                        UInt16 d = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100);
                        // Mask 0xff writes the step into the low byte of step2 only.
                        SetMaskValue(0xff, d, step2);
                        lastvalue = Tb_Rem0_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the step text saved on Enter or after the last accepted step.
                        Tb_Rem0_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {

                // Parse failures and exceptions from the write both end here with the step-range
                // message.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem0_Step.Text = lastvalue;

            }
        }

        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {

                // Same 0 < x <= 2.55 test as KeyDown, applied whenever focus leaves, with or
                // without Return.
                if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 d = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100);
                    // A step already accepted with Return is written to step2 again at this point.
                    SetMaskValue(0xff, d, step2);
                    lastvalue = Tb_Rem0_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {

                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem0_Step.Text = lastvalue;

            }
        }

        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            // Saves the minimum box's text in the shared lastvalue, replacing whatever the
            // previous remote box stored.
            lastvalue = Tb_Rem0_Min.Text;
        }
        

    }
}
