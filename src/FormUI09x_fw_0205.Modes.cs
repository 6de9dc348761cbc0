/*
 * Turns user actions on a form's mode and remote-value controls into register writes. A mode
 * checkbox sets or clears one bit of an edit-mask register through SetMaskValue(mask, value,
 * target) and enables its radio button. That radio button writes its mode bit into one byte of a
 * setting register, and combo boxes toggle bits of allowedoperationmodes or address 0x40. Reset
 * buttons uncheck a group's radio buttons and then zero its byte, and EEPROM buttons pass an edit
 * mask to SetValuetoeeprom. Remote boxes save their text in lastvalue on Enter, then check, scale
 * by 100 and write it on Return or Leave, restoring lastvalue when the text is rejected.
 */
#define TRACE
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;
using Display_V2;

namespace Caldelio
{
    public partial class FormUI09x_fw_0205 : System.Windows.Forms.Form
    {

        #region MODE METHODS


        // NASTAVENIE DOSTUPNEHO RESIMU OPERACII
        private void ChbModesPresenceStandby_CheckedChanged(Object sender, EventArgs e)
        {
            // Each presence checkbox passes one bit as both mask and value to set it, or with
            // value 0 to clear it. It also enables the matching radio button, so only an allowed
            // mode can be chosen as the active one.
            if (ChbModesPresenceStandby.Checked == true)
            {
                // Bit 0x02 is standby. Comfort, 0x01, has no checkbox here.
                SetMaskValue(0x000002, 0x000002, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                // A value of 0 under the same single-bit mask clears only bit 0x02. The other
                // presence bits and the day/night bits kept higher in the same mask stay as they
                // were.
                SetMaskValue(0x000002, 0x00000, presencemodeeditmask);
                // Setting Enabled to false leaves Checked as it is. Among the handlers here, only
                // the reset buttons set the radio buttons' Checked to false.
                RbModesPresenceSetStandby.Enabled = false;
            }
        }


        /// <summary>
        /// Off is bit 0x04 of presencemodeeditmask and follows the same set, clear and enable
        /// pattern as standby.
        /// </summary>
        private void ChbModesPresenceOff_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesPresenceOff.Checked == true)
            {
                SetMaskValue(0x000004, 0x000004, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                // Clears 0x04 alone, so, for example, a mask of 0x0016 becomes 0x0012.
                SetMaskValue(0x000004, 0x00000, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Party is bit 0x08 of presencemodeeditmask.
        /// </summary>
        private void ChbModesPresenceParty_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesPresenceParty.Checked == true)
            {
                SetMaskValue(0x000008, 0x000008, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                // Clears only bit 0x08. The radio button is disabled in the same step.
                SetMaskValue(0x000008, 0x00000, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }

        /// <summary>
        /// Auto is bit 0x10 of presencemodeeditmask.
        /// </summary>
        private void ChbModesPresenceAuto_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked == true)
            {
                SetMaskValue(0x000010, 0x000010, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000010, 0x00000, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Vacation is bit 0x20, the highest presence bit used here. It still lies inside the low
        /// byte that the 0x0000ff mask on setpresencemode covers.
        /// </summary>
        private void ChbModesPresenceVacation_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked == true)
            {
                SetMaskValue(0x000020, 0x000020, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000020, 0x00000, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }


        // NASTAVENIE REZIMU OPERACII
        private void RbModesPresenceSetComfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Presence modes occupy the low byte of setpresencemode; the 0x0000ff mask replaces
            // the whole byte, so only one mode bit is set at a time.
            SetMaskValue(0x0000ff, 0x000001, setpresencemode);
        }

        /// <summary>
        /// None of the radio handlers tests Checked, so this value is written on every
        /// CheckedChanged, including when the button is unchecked. Standby puts 0x02 into the low
        /// byte, so a low byte of 0x01 from comfort becomes 0x02.
        /// </summary>
        private void RbModesPresenceSetStandby_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000002, setpresencemode);
        }

        /// <summary>
        /// Off writes 0x04. Bits above the low byte are outside the mask and are not touched.
        /// </summary>
        private void RbModesPresenceSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000004, setpresencemode);
        }
        /// <summary>
        /// Party writes 0x08 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetParty_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000008, setpresencemode);
        }
        /// <summary>
        /// Auto writes 0x10 into the low byte of setpresencemode.
        /// </summary>
        private void RbModesPresenceSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000010, setpresencemode);
        }
        /// <summary>
        /// Vacation writes 0x20, the highest presence value written here.
        /// </summary>
        private void RbModesPresenceSetVacation_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000020, setpresencemode);
        }

        /// <summary>
        /// Day/night on or off is bit 0x0200 of allowedoperationmodes. Texts other than "Disabled"
        /// and "Enabled" change nothing.
        /// </summary>
        private void CbModesDaynightmode_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // The shown text is compared, not SelectedIndex, so the combo items must read exactly
            // Disabled and Enabled, with that case. Any other text leaves allowedoperationmodes
            // unchanged.
            if (CbModesDaynightmode.Text == "Disabled")
            {
                // Value 0 under mask 0x0200 clears the day/night bit only. The heating/cooling bit
                // 0x0400 and the fan bit 0x0040 of the same register are kept.
                SetMaskValue(0x000200, 0x000000, allowedoperationmodes);
            }
            // These are two separate if tests rather than else-if. Because the two texts differ,
            // at most one of them runs per change.
            if (CbModesDaynightmode.Text == "Enabled")
            {
                // 0x0000200 is the same number as 0x000200, so it sets exactly bit 0x0200.
                SetMaskValue(0x000200, 0x0000200, allowedoperationmodes);

            }
        }

        private void BtModesDayNightReset_Click(System.Object sender, System.EventArgs e)
        {

            // Unchecks every radio button, then clears only the high byte, where the day/night
            // mode is kept.
            Rb_Modes_DayNight_DayAuto.Checked = false;
            // Each unchecking raises that button's CheckedChanged handler, which writes the
            // button's own mode value into setdaynightmode.
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;
            // Holiday is unchecked too, although its availability bit lives in
            // daynightmodeeditmask. The mode value its radio button writes still goes into
            // setdaynightmode.
            Rb_Modes_DayNight_Holiday.Checked = false;
            // The clear comes after the seven unchecks. Whatever value the last raised handler
            // wrote is overwritten, so the day/night byte ends at 0 while the low byte is kept.
            SetMaskValue(0x00ff00, 0x000000, setdaynightmode);
        }


        // UKLADANIE USERUPDATA DO EEPROMY

        private void BtModesDayNightWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            // Stores the presence edit mask, which also holds the day/night bits 0x0100 to 0x0800
            // and 0x1000.
            SetValuetoeeprom(presencemodeeditmask);
        }

        ////----  DAY_NIGHT MODE
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(Object sender, EventArgs e)
        {
            // Checked decides the value passed: the bit itself to set it, or 0 to clear it, always
            // under the same one-bit mask.
            if (ChB_Modes_DayNight_DayAuto.Checked == true)
            {
                // Day/night bits start at 0x0100, in the second byte of the same mask as the
                // presence bits, so the two groups do not overlap.
                SetMaskValue(0x000100, 0x000100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                // Clearing 0x0100 leaves the presence bits in the low byte of presencemodeeditmask
                // untouched.
                SetMaskValue(0x000100, 0x00000, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Night auto is bit 0x0200. Here the radio button is enabled before the bit is written
        /// rather than after.
        /// </summary>
        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked == true)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x000200, 0x000200, presencemodeeditmask);
            }
            else
            {
                // Clears 0x0200 alone, so, for example, 0x0312 becomes 0x0112.
                SetMaskValue(0x000200, 0x00000, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }

        /// <summary>
        /// Day manual is bit 0x0400 of presencemodeeditmask.
        /// </summary>
        private void ChB_Modes_DayNight_DayManual_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked == true)
            {
                SetMaskValue(0x000400, 0x000400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                // Clears only 0x0400 and then disables the day manual radio button.
                SetMaskValue(0x000400, 0x00000, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }


        /// <summary>
        /// Night manual is bit 0x0800 of presencemodeeditmask.
        /// </summary>
        private void ChB_Modes_DayNight_NightManual_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_NightManual.Checked == true)
            {
                SetMaskValue(0x000800, 0x000800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000800, 0x00000, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }

        /// <summary>
        /// Off is bit 0x1000, still within the second byte, so the day/night bits in
        /// presencemodeeditmask run from 0x0100 to 0x1000.
        /// </summary>
        private void ChB_Modes_DayNight_Off_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Off.Checked == true)
            {
                SetMaskValue(0x001000, 0x001000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = true;
            }
            else
            {
                // Clearing 0x1000 keeps the lower day/night bits and all presence bits.
                SetMaskValue(0x001000, 0x00000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }


        /// <summary>
        /// The bit numbering continues the day/night layout, so 0x2000 matches the value the
        /// automode radio button writes into setdaynightmode.
        /// </summary>
        private void ChB_Modes_DayNight_Automode_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Automode.Checked == true)
            {
                // Automode and holiday, 0x2000 and 0x4000, are written to daynightmodeeditmask
                // rather than presencemodeeditmask.
                SetMaskValue(0x002000, 0x002000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = true;
            }
            else
            {
                // Clears 0x2000 in daynightmodeeditmask only. presencemodeeditmask is not touched
                // by this handler.
                SetMaskValue(0x002000, 0x00000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }

        /// <summary>
        /// Holiday is bit 0x4000 of daynightmodeeditmask, matching the 0x4000 its radio button
        /// writes.
        /// </summary>
        private void ChB_Modes_DayNight_Holiday_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Holiday.Checked == true)
            {
                SetMaskValue(0x004000, 0x004000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = true;
            }
            else
            {
                SetMaskValue(0x004000, 0x00000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }


        // DAY NIGHT RADIOBUTTONS
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The 0x00ff00 mask replaces the whole day/night byte, so one day/night mode is active
            // at a time.
            SetMaskValue(0x00ff00, 0x000100, setdaynightmode);
        }

        /// <summary>
        /// Night auto writes 0x0200 into the day/night byte. For example, a register holding 0x0101
        /// becomes 0x0201, because the low byte is outside the 0x00ff00 mask.
        /// </summary>
        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x000200, setdaynightmode);
        }

        /// <summary>
        /// Day manual writes 0x0400 into the day/night byte.
        /// </summary>
        private void Rb_Modes_DayNight_DayManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x000400, setdaynightmode);
        }


        /// <summary>
        /// Night manual writes 0x0800 into the day/night byte.
        /// </summary>
        private void Rb_Modes_DayNight_NightManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x000800, setdaynightmode);
        }


        /// <summary>
        /// Off writes 0x1000. That is still within the 0x00ff00 mask, so the low byte is preserved.
        /// </summary>
        private void Rb_Modes_DayNight_Off_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x001000, setdaynightmode);
        }

        /// <summary>
        /// Automode writes 0x2000 into the same byte of setdaynightmode.
        /// </summary>
        private void Rb_Modes_DayNight_Automode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x002000, setdaynightmode);
        }

        /// <summary>
        /// Holiday writes 0x4000, the highest day/night value written here.
        /// </summary>
        private void Rb_Modes_DayNight_Holiday_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x004000, setdaynightmode);
        }



        /////////
        /////////    FANMODE
        private void CbModesHeatCool_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Heating/cooling on or off is bit 0x0400 of allowedoperationmodes, next to day/night
            // at 0x0200 and the fan at 0x0040.
            if (CbModesHeatCool.Text == "Disabled")
            {
                // Clears bit 0x0400 only. Day/night at 0x0200 and the fan at 0x0040 keep their
                // states.
                SetMaskValue(0x000400, 0x000000, allowedoperationmodes);
            }
            // As with the day/night combo, only the exact texts Disabled and Enabled cause a
            // write.
            if (CbModesHeatCool.Text == "Enabled")
            {
                SetMaskValue(0x000400, 0x000400, allowedoperationmodes);

            }
        }

        private void BtModesHeatCoolReset_Click(System.Object sender, System.EventArgs e)
        {

            // Heating/cooling uses the high byte of setfanmode, while the fan uses the low byte,
            // so this reset leaves the fan mode as it was.
            RbModesHeatCoolSetOff.Checked = false;
            // As in the day/night reset, each uncheck raises a handler that writes that button's
            // value into the high byte of setfanmode.
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            // Runs after the unchecks so that their writes are overwritten, leaving the
            // heating/cooling byte at 0. A setfanmode of 0x0204, for example, ends as 0x0004.
            SetMaskValue(0x00ff00, 0x000000, setfanmode);
        }


        // UKLADANIE USERUPDATA DO EEPROMY

        private void BtModesHeatCoolWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            // Heating/cooling and fan bits share fanmodeeditmask, so both write buttons store the
            // same register.
            SetValuetoeeprom(fanmodeeditmask);
        }


        /// <summary>
        /// Off is bit 0x0100 of fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolOff_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesHeatCoolOff.Checked == true)
            {
                // Heating/cooling bits run from 0x0100 to 0x1000, in the high byte of
                // fanmodeeditmask above the fan bits.
                SetMaskValue(0x000100, 0x000100, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = true;
            }
            else
            {
                // Value 0 under mask 0x0100 clears this bit alone. The fan bits in the low byte
                // stay as they were.
                SetMaskValue(0x000100, 0x00000, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Heat only is bit 0x0200 of fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolHeatonly_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesHeatCoolHeatonly.Checked == true)
            {
                SetMaskValue(0x000200, 0x000200, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }
            else
            {
                // Clears 0x0200 alone, so, for example, 0x0305 becomes 0x0105.
                SetMaskValue(0x000200, 0x00000, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }

        /// <summary>
        /// Cool only is bit 0x0400 of fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolCoolonly_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesHeatCoolCoolonly.Checked == true)
            {
                SetMaskValue(0x000400, 0x000400, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000400, 0x00000, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }
        }

        /// <summary>
        /// Fan only is bit 0x0800 of fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolFanonly_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesHeatCoolFanonly.Checked == true)
            {
                SetMaskValue(0x000800, 0x000800, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000800, 0x00000, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }
        }

        /// <summary>
        /// Auto is bit 0x1000, the highest heating/cooling bit in fanmodeeditmask.
        /// </summary>
        private void ChbModesHeatCoolAuto_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesHeatCoolAuto.Checked == true)
            {
                SetMaskValue(0x001000, 0x001000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x001000, 0x00000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }



        // NASTAVENIE REZIMU OPERACII
        private void RbModesHeatCoolSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The 0x00ff00 mask replaces only the heating/cooling byte of setfanmode.
            SetMaskValue(0x00ff00, 0x000100, setfanmode);
        }
        /// <summary>
        /// Heat only writes 0x0200 into the high byte. A setfanmode of 0x0104, off with fan manual
        /// 1, becomes 0x0204 and keeps the fan value.
        /// </summary>
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x000200, setfanmode);
        }

        /// <summary>
        /// Cool only writes 0x0400 into the heating/cooling byte.
        /// </summary>
        private void RbModesHeatCoolSetCoolonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x000400, setfanmode);
        }
        /// <summary>
        /// Fan only writes 0x0800 into the heating/cooling byte.
        /// </summary>
        private void RbModesHeatCoolSetFanonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x000800, setfanmode);
        }
        /// <summary>
        /// Auto writes 0x1000 into the heating/cooling byte.
        /// </summary>
        private void RbModesHeatCoolSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff00, 0x001000, setfanmode);
        }


        // FAN

        private void CbModesFan_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // The fan on or off is bit 0x0040 of allowedoperationmodes, compared by text like the
            // other combo boxes.
            if (CbModesFan.Text == "Disabled")
            {
                // Clears only 0x0040. Day/night at 0x0200 and heating/cooling at 0x0400 are kept.
                SetMaskValue(0x000040, 0x000000, allowedoperationmodes);
            }
            if (CbModesFan.Text == "Enabled")
            {
                SetMaskValue(0x000040, 0x000040, allowedoperationmodes);

            }
        }

        private void BtModesFanReset_Click(System.Object sender, System.EventArgs e)
        {

            // Clears only the low fan byte of setfanmode. The heating/cooling byte stays set.
            RbModesFanSetAuto.Checked = false;
            // Each uncheck here raises a fan radio handler, which writes its value into the low
            // byte of setfanmode.
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            // Clears after the unchecks so that their writes end at 0. A setfanmode of 0x0204, for
            // example, becomes 0x0200 and keeps heat only.
            SetMaskValue(0x0000ff, 0x000000, setfanmode);
        }


        // UKLADANIE USERUPDATA DO EEPROMY

        private void BtModesFanWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            // Same call as the heating/cooling save button, so either button stores the fan and
            // heating/cooling bits together.
            SetValuetoeeprom(fanmodeeditmask);
        }


        /// <summary>
        /// Auto is bit 0x01 of fanmodeeditmask.
        /// </summary>
        private void ChbModesFanAuto_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesFanAuto.Checked == true)
            {
                // Fan bits run from 0x01 to 0x10 in the low byte of fanmodeeditmask.
                SetMaskValue(0x000001, 0x000001, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }
            else
            {
                // Clearing bit 0x01 leaves the heating/cooling bits in the high byte of
                // fanmodeeditmask untouched.
                SetMaskValue(0x000001, 0x00000, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Off is bit 0x02 of fanmodeeditmask.
        /// </summary>
        private void ChbModesFanOff_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesFanOff.Checked == true)
            {
                SetMaskValue(0x000002, 0x000002, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000002, 0x00000, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;
            }
        }

        /// <summary>
        /// Manual 1 is bit 0x04 of fanmodeeditmask.
        /// </summary>
        private void ChbModesFanMan1_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesFanMan1.Checked == true)
            {
                SetMaskValue(0x000004, 0x000004, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000004, 0x00000, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;
            }
        }

        /// <summary>
        /// Manual 2 is bit 0x08 of fanmodeeditmask.
        /// </summary>
        private void ChbModesFanMan2_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesFanMan2.Checked == true)
            {
                SetMaskValue(0x000008, 0x000008, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000008, 0x00000, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;
            }
        }

        /// <summary>
        /// Manual 3 is bit 0x10, the highest fan bit in the low byte.
        /// </summary>
        private void ChbModesFanMan3_CheckedChanged(Object sender, EventArgs e)
        {
            if (ChbModesFanMan3.Checked == true)
            {
                SetMaskValue(0x000010, 0x000010, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                SetMaskValue(0x000010, 0x00000, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            }
        }


        // NASTAVENIE REZIMU OPERACII
        private void RbModesFanSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The 0x0000ff mask replaces only the fan byte of setfanmode.
            SetMaskValue(0x0000ff, 0x000001, setfanmode);
        }

        /// <summary>
        /// Fan off writes 0x02 into the low byte. A setfanmode of 0x0201 becomes 0x0202, and heat
        /// only in the high byte is kept.
        /// </summary>
        private void RbModesFanSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000002, setfanmode);
        }
        /// <summary>
        /// Manual 1 writes 0x04 into the fan byte.
        /// </summary>
        private void RbModesFanSetMan1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000004, setfanmode);
        }

        /// <summary>
        /// Manual 2 writes 0x08 into the fan byte.
        /// </summary>
        private void RbModesFanSetMan2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000008, setfanmode);
        }
        /// <summary>
        /// Manual 3 writes 0x10 into the fan byte.
        /// </summary>
        private void RbModesFanSetMan3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0000ff, 0x000010, setfanmode);
        }




        // //////   USER PATERN
        private void CbModesUserPaternEnable_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // The user pattern on or off is bit 0x0400 of address 0x40.
            if (CbModesUserPaternEnable.Text == "Disabled")
            {
                // Clears bit 0x0400 of address 0x40 under a one-bit mask, so the register's other
                // bits stay as they were.
                SetMaskValue(0x000400, 0x000000, 0x40);
            }
            // Only the exact text Enabled sets the bit. Any other text besides Disabled writes
            // nothing.
            if (CbModesUserPaternEnable.Text == "Enabled")
            {
                SetMaskValue(0x000400, 0x000400, 0x40);

            }
        }

        private void BtModesUserPatternReset_Click(System.Object sender, System.EventArgs e)
        {

            // Unchecks the radio buttons, then clears the low byte of address 0x15, which holds
            // the active user pattern.
            RbModesUserPaternSet1.Checked = false;
            // The pattern radio handlers write only while allowwrite is true. With allowwrite
            // false, these unchecks change the buttons but not address 0x15.
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            // Runs after the unchecks whatever allowwrite is, so the pattern byte of 0x15 always
            // ends at 0 here. Bits above the low byte are kept.
            SetMaskValue(0x0000ff, 0x000000, 0x15);
        }


        // UKLADANIE USERUPDATA DO EEPROMY

        private void BtModesUserpatternWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            // Stores address 0x44, the allowed patterns.
            SetValuetoeeprom(0x44);
        }


        private void CbModesUserPatern1_CheckedChanged(Object sender, EventArgs e)
        {
            // Writes and button enabling happen only while allowwrite is true. When it is false,
            // the checkbox changes but neither the device nor the radio button follows.
            if (allowwrite == true)
            {
                if (CbModesUserPatern1.Checked == true)
                {
                    // User patterns 1 to 5 are bits 0x01 to 0x10 of address 0x44.
                    SetMaskValue(0x000001, 0x000001, 0x44);
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    // Value 0 clears pattern 1 alone, so, for example, an address 0x44 value of
                    // 0x0B becomes 0x0A.
                    SetMaskValue(0x000001, 0x00000, 0x44);
                    RbModesUserPaternSet1.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Pattern 2 is bit 0x02 of address 0x44, under the same allowwrite guard as pattern 1.
        /// </summary>
        private void CbModesUserPatern2_CheckedChanged(Object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern2.Checked == true)
                {
                    SetMaskValue(0x000002, 0x000002, 0x44);
                    RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x000002, 0x00000, 0x44);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 3 is bit 0x04 of address 0x44.
        /// </summary>
        private void CbModesUserPatern3_CheckedChanged(Object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern3.Checked == true)
                {
                    SetMaskValue(0x000004, 0x000004, 0x44);
                    RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x000004, 0x00000, 0x44);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 4 is bit 0x08 of address 0x44.
        /// </summary>
        private void CbModesUserPatern4_CheckedChanged(Object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern4.Checked == true)
                {
                    SetMaskValue(0x000008, 0x000008, 0x44);
                    RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x000008, 0x00000, 0x44);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pattern 5 is bit 0x10 of address 0x44, the highest pattern bit.
        /// </summary>
        private void CbModesUserPatern5_CheckedChanged(Object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern5.Checked == true)
                {
                    SetMaskValue(0x000010, 0x000010, 0x44);
                    RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x000010, 0x00000, 0x44);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }


        // NASTAVENIE REZIMU OPERACII
        private void RbModesUserPaternSet1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Without allowwrite, choosing a pattern changes the radio button only.
            if (allowwrite == true)
            {
                // The 0x0000ff mask replaces the whole byte, so only one pattern bit is active at
                // a time.
                SetMaskValue(0x0000ff, 0x000001, 0x15);
            }
        }

        /// <summary>
        /// Pattern 2 writes 0x02 into the low byte of address 0x15 and replaces any other pattern
        /// value there.
        /// </summary>
        private void RbModesUserPaternSet2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0x0000ff, 0x000002, 0x15);
            }
        }
        /// <summary>
        /// Pattern 3 writes 0x04 into the low byte of address 0x15.
        /// </summary>
        private void RbModesUserPaternSet3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0x0000ff, 0x000004, 0x15);
            }
        }

        /// <summary>
        /// Pattern 4 writes 0x08 into the low byte of address 0x15.
        /// </summary>
        private void RbModesUserPaternSet4_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0x0000ff, 0x000008, 0x15);
            }
        }
        /// <summary>
        /// Pattern 5 writes 0x10 into the low byte of address 0x15.
        /// </summary>
        private void RbModesUserPaternSet5_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0x0000ff, 0x000010, 0x15);
            }
        }



        #endregion

        #region REM METHODS

        /// <summary>
        /// Value, step, minimum and maximum boxes each share the single lastvalue field, so only
        /// the box that has focus may rely on it.
        /// </summary>
        private void Tb_Rem0_Value_Enter(System.Object sender, System.EventArgs e)
        {
            // Stores the text on entry so a rejected value can be put back on Enter or on leaving
            // the box.
            lastvalue = Tb_Rem0_Value.Text;
        }
        /// <summary>
        /// Writes the value only when Return is pressed. Other keys pass through without parsing.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any exception inside this try is handled the same way by the catch below: a parse
            // failure on empty or non-numeric text, or one thrown by SetValue.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second does not, so
                    // -200.00 < x <= 199.99. For example, 199.99 gives true^false and is accepted,
                    // while 200 (false^false) and -200 (true^true) are rejected. -199.995 is
                    // accepted although the message names -199,99.
                    if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200.00))
                    {
                        {
                            // The parse, the write and the lastvalue update run under a lock on
                            // the form.
                            System.Threading.Monitor.Enter(this);
                            // Sent in hundredths, e.g. 21.5 becomes 2150 and -12.34 becomes -1234.
                            // Convert.ToInt64 rounds to the nearest integer, so 0.29 * 100 =
                            // 28.999... is still sent as 29.
                            Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                            // The scaled Int64 goes to SetValue with remote0 as the target. No
                            // mask is involved, unlike the step box.
                            SetValue(value, remote0);
                            // lastvalue becomes the new fallback only after the write.
                            lastvalue = Tb_Rem0_Value.Text;
                            // The lock covers only the parse, the write and the lastvalue update.
                            // Both message box paths run outside it.
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // This path is for text that parses but lies outside the range, for
                        // example 250 or -300.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // MessageBox.Show is modal and its result is not used, so the text is
                        // restored only after the user closes the box.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text the box held on entry, or after the last accepted
                        // write.
                        Tb_Rem0_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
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
        /// Leaving the box runs the same check and write as pressing Return, so one accepted value
        /// can be written twice.
        /// </summary>
        private void Tb_Rem0_Value_Leave(System.Object sender, System.EventArgs e)
        {
            // Leave runs whenever focus moves off the box. In-range text is therefore written even
            // if Return was never pressed.
            try
            {
                // Same range as on Return: above -200.00 and up to 199.99.
                if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100);
                    SetValue(value, remote0);
                    lastvalue = Tb_Rem0_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // The restored lastvalue is not written now. It is checked and written the
                    // next time Return is pressed or the box is left.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // The catch on leaving mirrors the one on Return: a message first, then lastvalue
                // is restored.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// The step box reuses the shared lastvalue, replacing whatever the previously focused box
        /// stored there.
        /// </summary>
        private void Tb_Rem0_Step_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_Step.Text;
        }
        private void Tb_Rem0_Step_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return starts the check. Other keys only edit the text.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 and up to 2.55, so an entry of exactly 0 takes the
                    // else branch.
                    if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // In hundredths, so 2.55 gives 255, the largest value that fits the low
                        // byte selected by the 0x00ff mask. 0.5 gives 50.
                        UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100);
                        // Only the low byte of step2 is written; the upper byte is passed through
                        // the mask unchanged.
                        SetMaskValue(0x00ff, value, step2);
                        // Updated after SetMaskValue returns, so a failed write keeps the previous
                        // fallback text.
                        lastvalue = Tb_Rem0_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // This path is for 0, for negative values and for values above 2.55, for
                        // example 3.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparsable step text, such as an empty box, ends here and restores lastvalue.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }

        
        /// <summary>
        /// Leaving the step box repeats the Return path, so an accepted step is written again when
        /// focus moves away.
        /// </summary>
        private void Tb_Rem0_Step_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same range as on Return: above 0 and up to 2.55.
                if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // 2.55 gives 255 and 0.1 gives 10, both within the low byte.
                    UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100);
                    // 0.004 passes the range test, but 0.4 rounds to 0, so 0 is written even
                    // though typing 0 is rejected.
                    SetMaskValue(0x00ff, value, step2);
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
                    // The text is put back without a write, so step2 keeps whatever value was last
                    // written.
                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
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
        /// The minimum box shares lastvalue with the value, step and maximum boxes.
        /// </summary>
        private void Tb_Rem0_Min_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_Min.Text;
        }
        private void Tb_Rem0_Min_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return triggers the check and write for the minimum box.
                if (e.KeyCode == Keys.Return)
                {
                    // Minimum uses the same range and scaling as the value box and writes to
                    // minremote0.
                    if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200.00))
                    {
                        {
                            System.Threading.Monitor.Enter(this);
                            // In hundredths, e.g. 15.0 is sent as 1500.
                            Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                            // Written with SetValue, as the value box does, rather than through a
                            // masked write like the step box.
                            SetValue(value, minremote0);
                            lastvalue = Tb_Rem0_Min.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Shown for text that parses but lies outside -200.00 < x <= 199.99.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparsable minimum text, or an exception from SetValue, ends here.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the minimum box repeats the Return check and write, so an accepted value can be
        /// sent twice.
        /// </summary>
        private void Tb_Rem0_Min_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same range as on Return: above -200.00 and up to 199.99.
                if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                    // Same scaling as the value box: 15.0 becomes 1500 and -0.01 becomes -1.
                    SetValue(value, minremote0);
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
                    // Restores the text saved on Enter or after the last accepted write.
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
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
        /// Entering the maximum box overwrites the shared lastvalue with this box's text.
        /// </summary>
        private void Tb_Rem0_Max_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem0_Max.Text;
        }
        private void Tb_Rem0_Max_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return starts the check and write for the maximum box.
                if (e.KeyCode == Keys.Return)
                {
                    // Maximum uses the same range and scaling and writes to maxremote0.
                    if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200.00))
                    {
                        {
                            System.Threading.Monitor.Enter(this);
                            // In hundredths, e.g. 30.25 is sent as 3025.
                            Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                            // Nothing here compares the entry with the minimum box. Each box is
                            // checked only against its own fixed range.
                            SetValue(value, maxremote0);
                            lastvalue = Tb_Rem0_Max.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Shown when the maximum parses but lies outside -200.00 < x <= 199.99.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparsable maximum text, or an exception from SetValue, leads here, and the box
                // text is restored from lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        #endregion
    }
}
