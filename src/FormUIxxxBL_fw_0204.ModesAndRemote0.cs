/*
 * Event handlers for the form's mode tabs and Remote0 boxes turn control changes into masked
 * parameter writes. Combo boxes set or clear one bit of allowedoperationmodes. Each check box sets
 * or clears one bit in an edit-mask parameter and enables or disables the matching radio button.
 * Each radio button writes one code into a byte of a set-mode parameter, and the Write buttons
 * pass an edit-mask parameter to SetValuetoeeprom. The Remote0 text boxes save their text into the
 * shared lastvalue field on Enter; on Return or Leave they parse it, check its range, scale it by
 * 100 and send it, and restore lastvalue if the input is rejected.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Media;


using System.Data.SqlClient;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : Form
    {
        //---------------------------------------------
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact texts Disabled and Enabled act; any other text leaves bit 0x100 of
            // allowedoperationmodes as it was. Every combo handler in this file has this shape,
            // each with its own bit.
            if (CbModesPresencemode.Text == "Disabled") SetMaskValue( 0x100, 0x0, allowedoperationmodes);
            if (CbModesPresencemode.Text == "Enabled") SetMaskValue( 0x100, 0x100, allowedoperationmodes);
        }

        /// <summary>
        /// Clears all six presence radio buttons, then zeroes the low byte of setpresencemode.
        /// Unchecking a radio raises its CheckedChanged handler, which writes that radio's code
        /// again, so the SetMaskValue call must stay after the six assignments for the stored byte
        /// to end at zero.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            SetMaskValue( 0xFF, 0x0, setpresencemode);
        }

        /// <summary>
        /// Sends presencemodeeditmask, the parameter the presence check boxes edit, to
        /// SetValuetoeeprom. The bits are only in the edit mask until this button is pressed.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
        //---------------------------------------------
        private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            // Each SetMaskValue call here passes the bit it addresses as the first argument and
            // either that same bit or zero as the second. Bit 0x0001 follows the check box, and
            // the matching radio button can be clicked only while the box is checked.
            if (ChbModesPresenceComfort.Checked)
            {
                SetMaskValue(1, 0x0001, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(1,0x0000,presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;

            }
        }

        //---------------------------------------------
        private void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern with bit 0x0002. The six presence boxes use the separate bits 0x01,
            // 0x02, 0x04, 0x08, 0x10 and 0x20, so any combination can be set at once without one
            // box disturbing another.
            if (ChbModesPresenceStandby.Checked)
            {
                SetMaskValue(2,0x0002,presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(2,0x0000,presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
        {
            // 0x00000004 is the same single bit 0x04, written with eight hex digits. Unchecking
            // clears just that bit and disables the Off radio.
            if (ChbModesPresenceOff.Checked)
            {
                SetMaskValue(0x00000004, 0x00000004, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x00000004, 0x00000000, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x08 of presencemodeeditmask and the Party radio follow this box together.
            if (ChbModesPresenceParty.Checked)
            {
                SetMaskValue(0x00000008, 0x00000008, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(0x00000008, 0x00000000, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x10 of presencemodeeditmask and the Auto radio follow this box together.
            if (ChbModesPresenceAuto.Checked)
            {
                SetMaskValue(0x00000010, 0x00000010, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x00000010, 0x00000000, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x20 is the highest presence bit, which keeps all presence bits inside the low
            // byte.
            if (ChbModesPresenceVacation.Checked)
            {
                SetMaskValue(0x20, 0x20, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(0x20, 0x00, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }

        //---------------------------------------------
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, and no Checked test is made,
            // so this writes 0x01 whenever the radio's state changes. The mask is the whole low
            // byte 0xFF, unlike the single-bit masks of the check boxes. Each radio's code equals
            // its check box's bit.
            SetMaskValue(0xFF, 0x01, setpresencemode);
        }
        /// <summary>
        /// Writes code 0x02 into the low byte of setpresencemode on every state change of the
        /// radio.
        /// </summary>
        private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x02, setpresencemode);
        }
        /// <summary>
        /// Writes code 0x04 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x04, setpresencemode);
        }
        /// <summary>
        /// Writes code 0x08 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x08, setpresencemode);
        }
        /// <summary>
        /// Writes code 0x10 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x10, setpresencemode);
        }
        /// <summary>
        /// Writes code 0x20 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x20, setpresencemode);
        }

        //---------------------------------------------
        private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Day/night uses bit 0x200 of allowedoperationmodes, next to presence at 0x100. Text
            // other than Disabled or Enabled changes nothing.
            if (CbModesDaynightmode.Text == "Disabled") SetMaskValue( 0x200, 0x0, allowedoperationmodes);
            if (CbModesDaynightmode.Text == "Enabled") SetMaskValue( 0x200, 0x200, allowedoperationmodes);
        }

        /// <summary>
        /// Seven day/night radios are cleared before the high byte of setdaynightmode (mask 0xFF00)
        /// is zeroed last. That order is needed because each uncheck re-runs its radio handler.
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
            SetMaskValue( 0xFF00, 0x0, setdaynightmode);
        }

        /// <summary>
        /// Passes presencemodeeditmask to SetValuetoeeprom, the same parameter the Presence write
        /// button sends.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
        //---------------------------------------------
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The day/night boxes use bits 0x100 through 0x4000, all in the high byte, so they do
            // not overlap the presence bits 0x01 to 0x20. DayAuto through Off write to
            // presencemodeeditmask, while Automode and Holiday write to daynightmodeeditmask.
            if (ChB_Modes_DayNight_DayAuto.Checked)
            {
                SetMaskValue(0x100, 0x100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x100, 0x0, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }
 
        //---------------------------------------------
        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            // Here the radio is enabled before the bit is written, the reverse of the other boxes.
            // Enabling a radio does not raise CheckedChanged, so the order has no effect on the
            // stored value.
            if (ChB_Modes_DayNight_Nightauto.Checked)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x200, 0x200, presencemodeeditmask);
            }
            else
            {
                SetMaskValue(0x200, 0x0, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x400 of presencemodeeditmask follows the DayManual box.
            if (ChB_Modes_DayNight_DayManual.Checked)
            {
                SetMaskValue(0x400, 0x400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x400, 0x0, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x800 of presencemodeeditmask follows the NightManual box.
            if (ChB_Modes_DayNight_NightManual.Checked)
            {
                SetMaskValue(0x800, 0x800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x800, 0x0, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChB_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x1000 of presencemodeeditmask follows the day/night Off box.
            if (ChB_Modes_DayNight_Off.Checked)
            {
                SetMaskValue(0x1000, 0x1000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0x0, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            // From this box on, the day/night bits go to daynightmodeeditmask instead of
            // presencemodeeditmask; this one uses bit 0x2000.
            if (ChB_Modes_DayNight_Automode.Checked)
            {
                SetMaskValue(0x2000, 0x2000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = true;
            }
            else
            {
                SetMaskValue(0x2000, 0x0, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x4000 of daynightmodeeditmask follows the Holiday box.
            if (ChB_Modes_DayNight_Holiday.Checked)
            {
                SetMaskValue(0x4000, 0x4000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = true;
            }
            else
            {
                SetMaskValue(0x4000, 0x0, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }
 
        //---------------------------------------------
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Day/night codes live in the high byte (mask 0xFF00), so DayAuto stores 0x0100 and
            // the low byte of setdaynightmode is not touched. The handler runs on both check and
            // uncheck.
            SetMaskValue(0xFF00, 0x0100, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x0200 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x0200, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x0400 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x0400, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x0800 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x0800, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x1000 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x1000, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x2000 into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x2000, setdaynightmode);
        }

        /// <summary>
        /// Writes code 0x4000, the highest day/night code, into the high byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF00, 0x4000, setdaynightmode);
        }

        //---------------------------------------------
        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Heat/cool uses bit 0x400 of allowedoperationmodes.
            if (CbModesHeatCool.Text == "Disabled") SetMaskValue( 0x400, 0x0, allowedoperationmodes);
            if (CbModesHeatCool.Text == "Enabled") SetMaskValue( 0x400, 0x400, allowedoperationmodes);
        }

        /// <summary>
        /// Heat/cool and fan radios share setfanmode: heat/cool codes go in the high byte (mask
        /// 0xFF00) and fan codes in the low byte (mask 0xFF). This reset therefore leaves any fan
        /// code in place. As with the other resets, the zeroing call comes after the radios are
        /// cleared.
        /// </summary>
        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            SetMaskValue( 0xFF00, 0x0, setfanmode);
        }

        /// <summary>
        /// fanmodeeditmask is also edited by the fan boxes, so this button and the Fan write button
        /// both send the heat/cool and fan bits together.
        /// </summary>
        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }
        //---------------------------------------------
        private void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
        {
            // Heat/cool bits 0x100 to 0x1000 sit in the high byte of fanmodeeditmask, and the fan
            // boxes use 0x1 to 0x10 in the low byte of the same parameter.
            if (ChbModesHeatCoolOff.Checked)
            {
                SetMaskValue(0x0100, 0x0100, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0100, 0x0, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }

        //---------------------------------------------
        private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x200 of fanmodeeditmask and the Heatonly radio follow this box.
            if (ChbModesHeatCoolHeatonly.Checked)
            {
                SetMaskValue(0x200, 0x200, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x200, 0x0, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }
  
        //---------------------------------------------
        private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x400 of fanmodeeditmask and the Coolonly radio follow this box.
            if (ChbModesHeatCoolCoolonly.Checked)
            {
                SetMaskValue(0x400, 0x400, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x400, 0x0, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }
        }
 
        //---------------------------------------------
        private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x800 of fanmodeeditmask and the Fanonly radio follow this box.
            if (ChbModesHeatCoolFanonly.Checked)
            {
                SetMaskValue(0x800, 0x800, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x800, 0x0, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }
        }

 
        //---------------------------------------------
        private void ChbModesHeatCoolAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x1000 of fanmodeeditmask and the heat/cool Auto radio follow this box.
            if (ChbModesHeatCoolAuto.Checked)
            {
                SetMaskValue(0x1000, 0x1000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0x0, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }
 
       
        //---------------------------------------------
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {
            // Heat/cool codes go into the high byte of setfanmode (mask 0xFF00), so the fan code
            // in the low byte is kept.
            SetMaskValue(0xFF00, 0x0100, setfanmode);
        }
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            // Writes code 0x200 into the high byte of setfanmode.
            SetMaskValue(0xFF00, 0x200, setfanmode);
        }
        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            // Writes code 0x0400 into the high byte of setfanmode.
            SetMaskValue(0xFF00, 0x0400, setfanmode);
        }
        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            // Writes code 0x0800 into the high byte of setfanmode.
            SetMaskValue(0xFF00, 0x0800, setfanmode);
        }
        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Writes code 0x1000 into the high byte of setfanmode.
            SetMaskValue(0xFF00, 0x1000, setfanmode);
        }

        //-------------------------------------------------
        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fan uses bit 0x40 of allowedoperationmodes.
            if (CbModesFan.Text == "Disabled") SetMaskValue( 0x40, 0x0, allowedoperationmodes);
            if (CbModesFan.Text == "Enabled") SetMaskValue( 0x40, 0x40, allowedoperationmodes);

        }

        /// <summary>
        /// Zeroes only the low byte of setfanmode (mask 0xFF), after the five fan radios are
        /// cleared, so the heat/cool code in the high byte survives.
        /// </summary>
        private void BtModesFanReset_Click(object sender, EventArgs e)
        {

            RbModesFanSetAuto.Checked = false;
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            SetMaskValue( 0xFF, 0x0, setfanmode);

 
        }

        /// <summary>
        /// Sends fanmodeeditmask, the same parameter as the heat/cool write button.
        /// </summary>
        private void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }
        //-------------------------------------------------

        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Fan bits 0x1 to 0x10 share fanmodeeditmask with the heat/cool high byte and do not
            // overlap it.
            if (ChbModesFanAuto.Checked)
            {
                SetMaskValue(0x1, 0x1, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1, 0x0, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;
            }
        }

        //-------------------------------------------------
        private void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x2 of fanmodeeditmask and the fan Off radio follow this box.
            if (ChbModesFanOff.Checked)
            {
                SetMaskValue(0x2, 0x2, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x2, 0x0, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;
            }
        }

        //-------------------------------------------------
        private void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x4 of fanmodeeditmask and the Man1 radio follow this box.
            if (ChbModesFanMan1.Checked)
            {
                SetMaskValue(0x4, 0x4, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }
            else
            {
                SetMaskValue(0x4, 0x0, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;
            }
        }

        //-------------------------------------------------

        private void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x8 of fanmodeeditmask and the Man2 radio follow this box.
            if (ChbModesFanMan2.Checked)
            {
                SetMaskValue(0x8, 0x8, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }
            else
            {
                SetMaskValue(0x8, 0x0, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;
            }
        }

        //-------------------------------------------------
        private void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x10 of fanmodeeditmask and the Man3 radio follow this box.
            if (ChbModesFanMan3.Checked)
            {
                SetMaskValue(0x10, 0x10, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                SetMaskValue(0x10, 0x0, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            }
        }
        //-------------------------------------------------
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Writes fan code 0x1 into the low byte of setfanmode on any state change of the
            // radio.
            SetMaskValue(0xFF, 0x1, setfanmode);
        }
 
        //-------------------------------------------------
        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
            // Writes fan code 0x2 into the low byte of setfanmode.
            SetMaskValue(0xFF, 0x2, setfanmode);
        }
 
        //-------------------------------------------------
        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
            // Writes fan code 0x4 into the low byte of setfanmode.
            SetMaskValue(0xFF, 0x4, setfanmode);
        }
 
        //-------------------------------------------------
        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
            // Writes fan code 0x8 into the low byte of setfanmode.
            SetMaskValue(0xFF, 0x8, setfanmode);
        }
 
        //-------------------------------------------------
        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
            // Writes fan code 0x10 into the low byte of setfanmode.
            SetMaskValue(0xFF, 0x10, setfanmode);
        }

        //---------------------------------------------------------
        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other combos, this handler targets a parameter taken from the
            // sal.PARAMETER enum cast to int, setting or clearing bit 0x400. It does not check
            // allowwrite.
            if (CbModesUserPaternEnable.Text == "Disabled") SetMaskValue( 0x400, 0x0, (int)sal.PARAMETER.use_patern_as_fan_schedule);
            if (CbModesUserPaternEnable.Text == "Enabled") SetMaskValue( 0x400, 0x400, (int)sal.PARAMETER.use_patern_as_fan_schedule);
        }

        /// <summary>
        /// The radios cleared here write only while allowwrite is true, but the final call zeroes
        /// the low byte of iFanPaternMode whatever allowwrite is.
        /// </summary>
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            SetMaskValue( 0xFF, 0x0, (int)sal.PARAMETER.iFanPaternMode);
        }

        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            // The iPaternFTMask bits that the pattern check boxes write go to permanent memory.
            SetValuetoeeprom((int)sal.PARAMETER.iPaternFTMask);
        }
        //-------------------------------------------------
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a check change writes nothing and leaves the radio's
            // Enabled state as it was. The box can then differ from iPaternFTMask until a later
            // change is made with the flag true.
            if (allowwrite == true)
            {
                if (CbModesUserPatern1.Checked)
                {
                    SetMaskValue( 0x1, 0x1, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    SetMaskValue( 0x1, 0x0, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

         //-------------------------------------------------
        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x2 of iPaternFTMask and radio 2 follow this box, but only while allowwrite is
            // true.
            if(allowwrite == true)
            {
                if (CbModesUserPatern2.Checked)
                {
                    SetMaskValue( 0x2, 0x2, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    SetMaskValue( 0x2, 0x0, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        //-------------------------------------------------
        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x4 of iPaternFTMask and radio 3 follow this box, but only while allowwrite is
            // true.
            if (allowwrite == true)
            {
                if (CbModesUserPatern3.Checked)
                {
                    SetMaskValue( 0x4, 0x4, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    SetMaskValue( 0x4, 0x0, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        //-------------------------------------------------
        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x8 of iPaternFTMask and radio 4 follow this box, but only while allowwrite is
            // true.
            if(allowwrite == true)
            {
                if (CbModesUserPatern4.Checked)
                {
                    SetMaskValue( 0x8, 0x8, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    SetMaskValue( 0x8, 0x0, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        //-------------------------------------------------
        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x10 of iPaternFTMask and radio 5 follow this box, but only while allowwrite is
            // true.
            if(allowwrite == true)
            {
                if (CbModesUserPatern5.Checked)
                {
                    SetMaskValue( 0x10, 0x10, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    SetMaskValue( 0x10, 0x0, (int)sal.PARAMETER.iPaternFTMask);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }
 
        //-------------------------------------------------
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
            // Pattern codes 0x1 to 0x10 go into the low byte of iFanPaternMode, written only while
            // allowwrite is true. As with the other radios, this runs on both check and uncheck.
            if (allowwrite == true)
            {
                SetMaskValue( 0xFF, 0x1, (int)sal.PARAMETER.iFanPaternMode);
 
            }
        }
 
        //-------------------------------------------------
        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            // Writes pattern code 0x2 while allowwrite is true.
            if (allowwrite == true)
            {
                SetMaskValue( 0xFF, 0x2, (int)sal.PARAMETER.iFanPaternMode);
            }
        }
 
        //-------------------------------------------------
        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            // Writes pattern code 0x4 while allowwrite is true.
            if (allowwrite == true)
            {
                SetMaskValue( 0xFF, 0x4, (int)sal.PARAMETER.iFanPaternMode);
            }
        }
 
        //-------------------------------------------------
        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            // Writes pattern code 0x8 while allowwrite is true.
            if (allowwrite == true)
            {
                SetMaskValue( 0xFF, 0x8, (int)sal.PARAMETER.iFanPaternMode);
            }
        }
 
        //-------------------------------------------------
        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            // Writes pattern code 0x10 while allowwrite is true.
            if (allowwrite == true)
            {
                SetMaskValue( 0xFF, 0x10, (int)sal.PARAMETER.iFanPaternMode);
            }
        }

        // /Remote0-----------------------------------------------------
        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by all Remote0 boxes. Each Enter handler overwrites it
            // with the text shown on entry, so a rejected edit falls back to the focused box's own
            // earlier text.
            lastvalue = Tb_Rem0_Value.Text;

        }
        
        /// <summary>
        /// Only the Return key commits; other keys pass through untouched. Leave runs the same
        /// commit again when focus moves away.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                        if (((Convert.ToDouble(Tb_Rem0_Value.Text)<=  199.99) ^
                             (Convert.ToDouble(Tb_Rem0_Value.Text) <= -(double)(200))))
                             {
                                 // The form's monitor is held while the value is sent and
                                 // lastvalue is updated.
                                 Monitor.Enter(this);
                                 // The value is scaled to hundredths: 12.34 becomes 1234 and
                                 // -199.99 becomes -19999. Convert.ToInt64 rounds to the nearest
                                 // integer, with ties to even, instead of truncating, so a product
                                 // such as 1233.9999999 still gives 1234.
                                 Int64 tmp2 = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                                 SetValue( tmp2, remote0);
                                 // lastvalue is updated only after SetValue returns, so a later
                                 // rejection restores the last text that was sent.
                                 lastvalue = Tb_Rem0_Value.Text;
                                  Monitor.Exit(this);
                             }
                        else
                        {
                            // The range test failed. The box is reset to lastvalue after the
                            // message box closes.
                            const string message = "Only number (-199,99 -> +199,99)";
                            const string caption = "Only number (-199,99 -> +199,99)";
                            var result = MessageBox.Show(message, caption,MessageBoxButtons.OK);    
                            Tb_Rem0_Value.Text = lastvalue;
                        }
                }
            }
            catch (Exception)
            {
                            const string message = "Only number (-199,99 -> +199,99)";
                            const string caption = "Only number (-199,99 -> +199,99)";
                            var result = MessageBox.Show(message, caption,MessageBoxButtons.OK);    
                            Tb_Rem0_Value.Text = lastvalue;
            }

        }
        
        /// <summary>
        /// Same parse, range test and scaling as the Return handler. After a Return commit, leaving
        /// the box sends the same value a second time.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts -200 < x <= 199.99 by the same XOR: true^false passes, and both-true or
                // both-false fails.
                if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Rem0_Value.Text) <= -(double)(200)))
                {
                    Monitor.Enter(this);
                    // The value is scaled by 100 with rounding, as in the Return handler, and sent
                    // to remote0.
                    Int64 tmp2 = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                    SetValue( tmp2, remote0);
                    lastvalue = Tb_Rem0_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out of range: the message is shown and the text reverts to lastvalue.
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
                    Tb_Rem0_Value.Text = lastvalue;
                }
                
            }
            catch (Exception)
            {
                // A parse or send failure restores lastvalue in the same way.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }
        
        // Remote0 - step ------------------------------------------------
        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            // Saves the step text on entry, overwriting whatever another Remote0 box left in
            // lastvalue.
            lastvalue = Tb_Rem0_Step.Text;
        }
        
        /// <summary>
        /// The step commits on Return with its own range, 0 &lt; x &lt;= 2.55, and is stored
        /// through SetMaskValue instead of SetValue.
        /// </summary>
        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                        // XOR range: 2.55 gives true^false and is accepted, 0 gives true^true and
                        // is rejected, 3 gives false^false and is rejected. Zero itself is
                        // therefore refused even though the message text lists it.
                        if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^
                            (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                        {
                            Monitor.Enter(this);
                            // 2.55 * 100 is 254.99999999999997 in double, and Convert.ToInt64
                            // rounds it to 255. The top accepted value fills the byte, and 0.01
                            // becomes 1.
                            UInt16 tmp2 = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                            // The step goes into the low byte of step2 (mask 0xFF), which matches
                            // the 1 to 255 range the check allows.
                            SetMaskValue( 0xFF, tmp2, step2);
                            lastvalue = Tb_Rem0_Step.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            const string message = "Only number (0 -> 2,55)";
                            const string caption = "Only number (0 -> 2,55)";
                            var result = MessageBox.Show(message, caption,MessageBoxButtons.OK);    
                            Tb_Rem0_Step.Text = lastvalue;
                        }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0 -> 2,55)";
                const string caption = "Only number (0 -> 2,55)";
                var result = MessageBox.Show(message, caption,MessageBoxButtons.OK);    
                Tb_Rem0_Step.Text = lastvalue;
            }
        }
        
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
               // Leave uses the same 0 < x <= 2.55 test, so leaving after a Return commit writes
               // the step again.
               if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^
                   (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // Same rounding as the Return path: 2.55 is stored as 255.
                    UInt16 tmp2 = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                    SetMaskValue( 0xFF, tmp2, step2);
                    lastvalue = Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 2,55)";
                    const string caption = "Only number (0 -> 2,55)";
                    var result = MessageBox.Show(message, caption,MessageBoxButtons.OK);    
                    Tb_Rem0_Step.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                const string message = "Only number (0 -> 2,55)";
                const string caption = "Only number (0 -> 2,55)";
                var result = MessageBox.Show(message, caption,MessageBoxButtons.OK);    
                Tb_Rem0_Step.Text = lastvalue;
            }
        }
        
		//-------------------------------------------
		private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            // Saves the Min text on entry so a rejected edit can be undone.
            lastvalue = Tb_Rem0_Min.Text;

        }
        
        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
				 if (e.KeyCode == Keys.Return)
                {
                        // Min uses the Value range, -200 < x <= 199.99, by the same XOR.
                        if (((Convert.ToDouble(Tb_Rem0_Min.Text) <=  199.99) ^
                            (Convert.ToDouble(Tb_Rem0_Min.Text) <= -(double)(200))))
                        {
							Monitor.Enter(this);
							// 12.5 becomes 1250 in hundredths before it is sent to minremote0 with
							// SetValue.
							Int64 tmp2 = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
							SetValue( tmp2, minremote0);
							lastvalue = Tb_Rem0_Min.Text;
							Monitor.Exit(this);
						}
						else
                        {
                            const string message = "Only number (-199,99 -> +199,99)";
                            const string caption = "Only number (-199,99 -> +199,99)";
                            var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
                            // Rejected: the text reverts to the value saved on Enter or to the
                            // last accepted Min.
                            Tb_Rem0_Min.Text = lastvalue;
                        }
                }
            }
            catch (Exception)
            {
                            // Parse or send failures restore lastvalue here.
                            const string message = "Only number (-199,99 -> +199,99)";
                            const string caption = "Only number (-199,99 -> +199,99)";
                            var result = MessageBox.Show(message, caption,MessageBoxButtons.OK);    
                            Tb_Rem0_Min.Text = lastvalue;
            }

        }
        
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave applies the same Min range, so focus changes also commit.
                if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Rem0_Min.Text) <= -(double)(200)))
                {
                    Monitor.Enter(this);
                    Int64 tmp2 = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                    // Scaled by 100 with rounding and sent to minremote0, then recorded as
                    // lastvalue.
                    SetValue( tmp2, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // An exception from parsing or sending restores the saved text.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = MessageBox.Show(message, caption,MessageBoxButtons.OK);    
                Tb_Rem0_Min.Text = lastvalue;
            }
        }
        
		//-------------------------------------------
		private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            // Saves the Max text on entry in the shared lastvalue field.
            lastvalue = Tb_Rem0_Max.Text;
        }
    }
}
