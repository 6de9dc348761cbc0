/*
 * Event handlers for the Modes page of the form turn checkbox, radio button and combo box changes
 * into bit updates through SetMaskValue, and persist edit masks through SetValuetoeeprom. The
 * presence, day/night, heat/cool, fan and user-pattern groups share one pattern. A checkbox sets
 * or clears one enable bit in an edit mask and enables or disables the matching radio button. A
 * radio button writes its single-bit code into a selection field, and a reset button unchecks
 * every radio button before zeroing that field. The remote-value text boxes parse decimal text,
 * range-check it, scale it by 100 and write it on Return or on leaving, and they share the field
 * lastvalue to roll back rejected input.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class FormUI09x : Form
    {
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            // Setting Checked to false raises CheckedChanged only for a button that was checked.
            // So the only code written before the final clear is the one for the button that was
            // selected, if any.
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            // The selected presence mode lives in the low byte (mask 255) of setpresencemode.
            // Writing 0 clears the selection after the radio buttons above are unchecked, so the
            // codes their handlers write come before it.
            SetMaskValue(255, 0, setpresencemode);
        }

        /// <summary>
        /// The Write button persists presencemodeeditmask as it stands at that moment. It does not
        /// read the checkboxes again, so the mask reflects whatever the checkbox handlers last
        /// wrote into it.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Only the edit mask, that is which modes are allowed, is written permanently here.
            // The selected mode in setpresencemode is not written.
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// The mask and the value name the same bit, so value 1 turns the Comfort bit on and value
        /// 0 turns it off. The other enable bits in presencemodeeditmask are outside the mask
        /// passed here.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked == true)
            {
                // Each presence checkbox owns one bit of presencemodeeditmask: Comfort 1, Standby
                // 2, Off 4, Party 8, Auto 16, Vacation 32. A radio button can only be chosen while
                // its bit is allowed.
                SetMaskValue(1, 1, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(1, 0, presencemodeeditmask);
                // Disabling a radio button does not change its Checked state. A Comfort selection
                // already made therefore stays in setpresencemode after its enable bit is cleared.
                RbModesPresenceSetComfort.Enabled = false;
            }
        }

        /// <summary>
        /// Standby follows the Comfort pattern with bit 2. Mask and value are both 2 when ticked,
        /// and the value is 0 when unticked.
        /// </summary>
        private void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked == true)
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
        /// Off follows the same pattern with bit 4 of presencemodeeditmask.
        /// </summary>
        private void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceOff.Checked == true)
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
        /// Party follows the same pattern with bit 8 of presencemodeeditmask.
        /// </summary>
        private void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceParty.Checked == true)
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
        /// Auto follows the same pattern with bit 16 of presencemodeeditmask.
        /// </summary>
        private void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked == true)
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
        /// Vacation follows the same pattern with bit 32, the highest presence bit. It still lies
        /// within the low byte.
        /// </summary>
        private void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked == true)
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

        private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when a button becomes checked and when it becomes
            // unchecked. This handler writes its value in both cases, replacing the whole low byte
            // with the single bit for Comfort.
            SetMaskValue(255, 1, setpresencemode);
        }

        /// <summary>
        /// Each selection code equals the enable bit of the same mode. Standby writes 2 here and
        /// ChbModesPresenceStandby controls bit 2 of presencemodeeditmask, so a mode's selection
        /// code and its permission bit line up.
        /// </summary>
        private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 2, setpresencemode);
        }

        private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            // Off writes 4, Party 8, Auto 16 and Vacation 32. Each one replaces the low byte
            // rather than adding to it.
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

        /// <summary>
        /// The handler compares the displayed text, not the selected index. The combo box items
        /// must read exactly "Disabled" and "Enabled", because any other wording makes this handler
        /// change nothing.
        /// </summary>
        private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesDaynightmode.Text == "Disabled")
            {
                // Bit 512 of allowedoperationmodes switches day/night operation on or off. Any
                // text other than the two listed leaves the bit unchanged.
                SetMaskValue(512, 0, allowedoperationmodes);
            }
            if (CbModesDaynightmode.Text == "Enabled")
            {
                SetMaskValue(512, 512, allowedoperationmodes);
            }
        }

        private void BtModesDayNightReset_Click(object sender, EventArgs e)
        {
            // Day/night selection uses the high byte (mask 0xff00) of setdaynightmode. Its values
            // run from 256 (DayAuto) to 16384 (Holiday), one bit each.
            Rb_Modes_DayNight_DayAuto.Checked = false;
            // As with the presence reset, only a button that was checked raises CheckedChanged
            // here. That button writes its code before the final call clears the high byte.
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;
            Rb_Modes_DayNight_Holiday.Checked = false;
            SetMaskValue(0xff00, 0, setdaynightmode);
        }

        /// <summary>
        /// The DayAuto to Off enable bits are kept in presencemodeeditmask, and this is the mask
        /// this button persists.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// 256 and 0x100 are the same value, so the mask and the value name one bit. The call sets
        /// that bit when the box is ticked and clears it when it is unticked.
        /// </summary>
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayAuto.Checked == true)
            {
                // Day/night enable bits 0x100 to 0x1000 sit in the high byte of
                // presencemodeeditmask, above the presence bits 1 to 32, so the two sets never
                // overlap.
                SetMaskValue(256, 0x100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(256, 0, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Here the radio button is enabled before the mask is written, the reverse of the
        /// neighbouring handlers. Changing Enabled raises no CheckedChanged, so this order does not
        /// affect the mask.
        /// </summary>
        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked == true)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(512, 0x200, presencemodeeditmask);
            }
            else
            {
                SetMaskValue(512, 0, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }

        /// <summary>
        /// DayManual uses bit 1024 (0x400) of presencemodeeditmask, which is also the code its
        /// radio button writes into setdaynightmode.
        /// </summary>
        private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked == true)
            {
                SetMaskValue(1024, 0x400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                SetMaskValue(1024, 0, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }

        /// <summary>
        /// NightManual uses bit 2048 (0x800), again matching its selection code.
        /// </summary>
        private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_NightManual.Checked == true)
            {
                SetMaskValue(2048, 0x800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            else
            {
                SetMaskValue(2048, 0, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }

        /// <summary>
        /// Off uses bit 4096 (0x1000), the last day/night bit kept in presencemodeeditmask.
        /// </summary>
        private void ChB_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Off.Checked == true)
            {
                SetMaskValue(4096, 0x1000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = true;
            }
            else
            {
                SetMaskValue(4096, 0, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Automode.Checked == true)
            {
                // Automode (0x2000) and Holiday (0x4000) are kept in daynightmodeeditmask rather
                // than in presencemodeeditmask.
                SetMaskValue(8192, 0x2000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = true;
            }
            else
            {
                SetMaskValue(8192, 0, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }

        /// <summary>
        /// Holiday uses bit 16384 (0x4000) of daynightmodeeditmask, in the same way Automode uses
        /// 0x2000.
        /// </summary>
        private void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Holiday.Checked == true)
            {
                SetMaskValue(16384, 0x4000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = true;
            }
            else
            {
                SetMaskValue(16384, 0, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }

        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The mask 0xff00 replaces the whole high byte, so exactly one day/night bit stays set
            // after each change.
            SetMaskValue(0xff00, 256, setdaynightmode);
        }

        /// <summary>
        /// Nightauto writes 512 (0x200), the same bit its checkbox allows in presencemodeeditmask.
        /// </summary>
        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 512, setdaynightmode);
        }

        /// <summary>
        /// DayManual writes 1024, NightManual 2048, Off 4096, Automode 8192 and Holiday 16384. Each
        /// uses mask 0xff00, so the low byte of setdaynightmode is outside the mask.
        /// </summary>
        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 1024, setdaynightmode);
        }

        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 2048, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 4096, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 8192, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 16384, setdaynightmode);
        }

        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with day/night, the items must read exactly "Disabled" or "Enabled". The index is
            // not used.
            if (CbModesHeatCool.Text == "Disabled")
            {
                // Bit 1024 of allowedoperationmodes enables heat/cool operation, and bit 512
                // belongs to day/night.
                SetMaskValue(1024, 0, allowedoperationmodes);
            }
            if (CbModesHeatCool.Text == "Enabled")
            {
                SetMaskValue(1024, 1024, allowedoperationmodes);
            }
        }

        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            // Heat/cool shares the setfanmode register with fan mode. Heat/cool uses the high byte
            // (0xff00) and fan mode the low byte (255), so resetting one leaves the other intact.
            RbModesHeatCoolSetOff.Checked = false;
            // Only a radio button that was checked raises CheckedChanged. Its handler writes its
            // heat/cool code before the high byte is cleared.
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            SetMaskValue(0xff00, 0, setfanmode);
        }

        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        private void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolOff.Checked == true)
            {
                // Heat/cool enable bits 256 to 4096 share fanmodeeditmask with the fan bits 1 to
                // 16, which is why both Write buttons persist the same mask.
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
        /// Heat only is bit 512 of fanmodeeditmask. It matches the 512 that
        /// RbModesHeatCoolSetHeatonly writes into setfanmode.
        /// </summary>
        private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolHeatonly.Checked == true)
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

        /// <summary>
        /// Cool only is bit 1024, matching the code its radio button writes.
        /// </summary>
        private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolCoolonly.Checked == true)
            {
                SetMaskValue(1024, 1024, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }
            else
            {
                SetMaskValue(1024, 0, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }
        }

        /// <summary>
        /// Fan only is bit 2048, matching the code its radio button writes.
        /// </summary>
        private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolFanonly.Checked == true)
            {
                SetMaskValue(2048, 2048, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                SetMaskValue(2048, 0, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }
        }

        /// <summary>
        /// Auto is bit 4096, the highest heat/cool enable bit in fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolAuto.Checked == true)
            {
                SetMaskValue(4096, 4096, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(4096, 0, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Heat/cool codes 256 to 4096 go into the high byte of setfanmode under mask 0xff00, and
        /// the fan code in the low byte is outside that mask. For example, fan Man1 (4) combined
        /// with heat/cool Off (256) gives 260.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 256, setfanmode);
        }
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 512, setfanmode);
        }

        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 1024, setfanmode);
        }

        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 2048, setfanmode);
        }

        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 4096, setfanmode);
        }

        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the other combo boxes, only the exact texts "Disabled" and "Enabled" have an
            // effect.
            if (CbModesFan.Text == "Disabled")
            {
                // Bit 64 of allowedoperationmodes enables fan operation.
                SetMaskValue(64, 0, allowedoperationmodes);
            }
            if (CbModesFan.Text == "Enabled")
            {
                SetMaskValue(64, 64, allowedoperationmodes);
            }
        }

        private void BtModesFanReset_Click(object sender, EventArgs e)
        {
            // Only the low byte of setfanmode is cleared here, so the heat/cool choice in the high
            // byte survives.
            RbModesFanSetAuto.Checked = false;
            // Only a radio button that was checked raises CheckedChanged and writes its fan code
            // before the low byte is zeroed.
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            SetMaskValue(255, 0, setfanmode);
        }

        private void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanAuto.Checked == true)
            {
                // Fan enable bits are Auto 1, Off 2, Man1 4, Man2 8, Man3 16, all in the low byte
                // of fanmodeeditmask.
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
        /// Off is bit 2 of fanmodeeditmask and matches the code 2 that RbModesFanSetOff writes.
        /// </summary>
        private void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanOff.Checked == true)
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
        /// Man1 is bit 4, matching the code its radio button writes.
        /// </summary>
        private void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan1.Checked == true)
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
        /// Man2 is bit 8, matching the code its radio button writes.
        /// </summary>
        private void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan2.Checked == true)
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
        /// Man3 is bit 16, the highest fan bit. It stays below the heat/cool bits, which start at
        /// 256.
        /// </summary>
        private void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan3.Checked == true)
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
        /// Fan codes 1 to 16 go into the low byte of setfanmode under mask 255, so the heat/cool
        /// code in the high byte is outside the mask.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 1, setfanmode);

        }

        /// <summary>
        /// Off writes 2, Man1 4, Man2 8 and Man3 16. Each replaces the whole low byte, so only one
        /// fan code is present at a time.
        /// </summary>
        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 2, setfanmode);

        }

        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 4, setfanmode);
        }

        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 8, setfanmode);
        }

        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 16, setfanmode);
        }

        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesUserPaternEnable.Text == "Disabled")
            {
                // The user-pattern settings address their registers by the literal numbers 0x40,
                // 0x44 and 0x15 rather than by named fields. Bit 1024 at 0x40 turns the feature on
                // or off.
                SetMaskValue(1024, 0, 0x40);
            }
            if (CbModesUserPaternEnable.Text == "Enabled")
            {
                SetMaskValue(1024, 1024, 0x40);
            }
        }

        /// <summary>
        /// The radio button handlers write only while allowwrite is true. The final clear of
        /// register 0x15 below has no such check and runs whatever allowwrite holds.
        /// </summary>
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            SetMaskValue(255, 0, 0x15);
        }

        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            // This persists the enable bits at 0x44, as the other modes persist their edit masks.
            SetValuetoeeprom(0x44);
        }

        /// <summary>
        /// Pattern 1 is bit 1 of register 0x44.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other mode groups, the user-pattern handlers do nothing unless allowwrite
            // is true. Check changes made while it is false update the display only.
            if (allowwrite == true)
            {
                if (CbModesUserPatern1.Checked == true)
                {
                    // Patterns 1 to 5 map to bits 1, 2, 4, 8 and 16 of register 0x44. Enabling a
                    // bit also enables the matching radio button.
                    SetMaskValue(1, 1, 0x44);
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    SetMaskValue(1, 0, 0x44);
                    // While allowwrite is false, the Enabled state of the radio button is not
                    // updated either. The radio button can then disagree with the checkbox until
                    // the checkbox changes again with allowwrite true.
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 2 is bit 2 of register 0x44, and the same allowwrite condition applies.
        /// </summary>
        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern2.Checked == true)
                {
                    SetMaskValue(2, 2, 0x44);
                    RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    SetMaskValue(2, 0, 0x44);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 3 is bit 4 of register 0x44, and the same allowwrite condition applies.
        /// </summary>
        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern3.Checked == true)
                {
                    SetMaskValue(4, 4, 0x44);
                    RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    SetMaskValue(4, 0, 0x44);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 4 is bit 8 of register 0x44, and the same allowwrite condition applies.
        /// </summary>
        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern4.Checked == true)
                {
                    SetMaskValue(8, 8, 0x44);
                    RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    SetMaskValue(8, 0, 0x44);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 5 is bit 16 of register 0x44, the highest user-pattern bit.
        /// </summary>
        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern5.Checked == true)
                {
                    SetMaskValue(16, 16, 0x44);
                    RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    SetMaskValue(16, 0, 0x44);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }

        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The selected pattern replaces the low byte of register 0x15 with a single bit.
                // The reset button clears it to 0.
                SetMaskValue(255, 1, 0x15);
            }
        }

        /// <summary>
        /// Pattern 2 writes code 2 into the low byte of 0x15, as long as allowwrite is true.
        /// </summary>
        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(255, 2, 0x15);
            }
        }

        /// <summary>
        /// Pattern 3 writes code 4, and as with the others, nothing is written while allowwrite is
        /// false.
        /// </summary>
        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(255, 4, 0x15);
            }
        }

        /// <summary>
        /// Pattern 4 writes code 8 into the low byte of register 0x15.
        /// </summary>
        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(255, 8, 0x15);
            }
        }

        /// <summary>
        /// Pattern 5 writes code 16, matching bit 16 of the enable register 0x44.
        /// </summary>
        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(255, 16, 0x15);
            }
        }

        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            // The text is remembered on entry so that a rejected edit can be rolled back to it.
            // All boxes share this one field, which holds the value of whichever box was entered
            // last.
            lastvalue = Tb_Rem0_Value.Text;
        }

        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits the entry. Other keys pass through, so typing is never
                // validated key by key.
                if (e.KeyCode == Keys.Return)
                {
                    // The two comparisons joined by XOR accept exactly -200.0 < x <= 199.99. Below
                    // -200 both sides are true and cancel, and above 199.99 both are false. For
                    // example, 150 gives true ^ false and is accepted, while -250 gives true ^
                    // true and is rejected.
                    if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= (-200.0)))
                    {
                        // The lock on this form covers the write and the update of lastvalue
                        // together. The Enter and Leave handlers share the single lastvalue field.
                        System.Threading.Monitor.Enter(this);
                        // The value is sent as a whole number of hundredths, so 12.34 becomes 1234
                        // and -5.5 becomes -550. Convert.ToInt64 rounds a double to the nearest
                        // integer, with halves going to even, which absorbs binary error such as
                        // 12.34 * 100 = 1233.9999….
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                        // SetValue receives a signed whole number of hundredths. For example,
                        // 199.99 becomes 19999 and -199.99 becomes -19999.
                        SetValue(val, remote0);
                        // lastvalue changes only after the write has run. A later rejected edit
                        // therefore rolls back to this accepted text.
                        lastvalue = Tb_Rem0_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message appears for values outside the range. The box then gets back
                        // the text saved on entry or at the last accepted write.
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem0_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception raised inside the try, whether from parsing or from the write
                // calls, leads to the same message and rollback.
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box commits the value with the same range check as pressing Return.
                // A value confirmed with Return is therefore written again on leave.
                if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= (-200.0)))
                {
                    System.Threading.Monitor.Enter(this);
                    // The scaling is the same as on Return. For example, 20.5 is sent as 2050.
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                    SetValue(val, remote0);
                    lastvalue = Tb_Rem0_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // A rejected value on leaving gives the same message and restores lastvalue,
                    // as in the KeyDown handler.
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// This takes the same rollback snapshot as the value box, now for the step box. It
        /// overwrites whatever the value box stored.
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
                    // The XOR accepts 0 < x <= 2.55, so zero itself is rejected. Scaled by 100,
                    // the accepted range is 1 to 255, which fits the 255 mask used below. For
                    // example, 0.5 is stored as 50.
                    if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The step occupies only the low byte of step2 (mask 255). The cast to
                        // UInt16 is safe because the range check above caps the value at 255.
                        UInt16 val = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                        // Mask 255 keeps the write to the low byte of step2. For example, 2.55
                        // gives 255 and 1.2 gives 120. Inputs below 0.005, such as 0.004, pass the
                        // check but scale to 0.4, which Convert.ToInt64 rounds to 0.
                        SetMaskValue(255, val, step2);
                        lastvalue = Tb_Rem0_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Zero, negative numbers and values above 2.55 land here. For example, 3
                        // gives false ^ false and -1 gives true ^ true, and both are rejected.
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem0_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures, such as an empty box, show the step range message and restore
                // the saved text.
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // The check is the same 0 < x <= 2.55 test as on Return, so a step confirmed with
                // Return is written to step2 again on leaving.
                if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0.0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The scaling and cast are the same as in the KeyDown handler. For example,
                    // 0.25 becomes 25.
                    UInt16 val = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                    SetMaskValue(255, val, step2);
                    lastvalue = Tb_Rem0_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range step on leaving restores the text that was stored when the
                    // box was entered or last accepted.
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the text of the minimum box in the shared lastvalue field, for rollback if an
        /// edit is rejected.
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
                    // The XOR check is the same as for the value box: a value is accepted when it
                    // is above -200.0 and at most 199.99.
                    if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= (-200.0)))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                        // The minimum uses the same signed range and hundredths scaling as the
                        // remote value. For example, -10.25 is stored as -1025.
                        SetValue(val, minremote0);
                        lastvalue = Tb_Rem0_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        // The text is rolled back to the snapshot taken on entry or after the last
                        // accepted minimum.
                        Tb_Rem0_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the minimum box repeats the range check and the write to minremote0. A
                // minimum confirmed with Return is therefore written again here.
                if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= (-200.0)))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, -10.25 becomes -1025 and 0 stays 0.
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                    SetValue(val, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // A rejected minimum on leaving shows the same message and restores lastvalue.
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the text of the maximum box in the shared lastvalue field, in the same way as the
        /// other Enter handlers.
        /// </summary>
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Max.Text;
        }
    }
}
