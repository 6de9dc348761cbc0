/*
 * Drives the mode-setting controls of the form: presence, day/night, heat/cool, fan and
 * user-pattern modes, plus text boxes for a remote value, its step and its limits. Each checkbox
 * handler passes one bit to SetMaskValue for an edit-mask register and enables or disables the
 * matching radio button. Each radio handler writes a one-hot code into one byte of a set-mode
 * register. Combo boxes toggle one bit of an operation-mode register, reset buttons uncheck radios
 * and then zero their byte, and EEPROM buttons hand an edit-mask register to SetValuetoeeprom. The
 * text box handlers save the text to the shared lastvalue field on focus, then validate, scale by
 * 100 and write it, restoring lastvalue when input is bad.
 */
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using Display_V2;
namespace Caldelio
{
    public partial class FormUI09x_fw_0204 : Form
    {
//obsluha modu chodu  MODES START
 #region ModesPresenceMode
        //--------- events ------------------------------------------------
        private void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
        {    
            // The checkbox decides whether Off may be chosen: bit 0x4 of presencemodeeditmask and
            // the Enabled state of the Off radio both follow Checked, so the two stay in step.
            if (ChbModesPresenceOff.Checked)
            {  
                // Mask and value are both 0x4 here, and the else branch passes 0x0 with the same
                // mask. Only that one bit is affected, so the other presence bits in the register
                // stay under the control of their own checkboxes.
                SetMaskValue(0x4, 0x4, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            } 
            else
            {
                SetMaskValue(0x4, 0x0, presencemodeeditmask);
                // Setting Enabled to false does not uncheck the radio, so a previously selected
                // Off code remains in setpresencemode.
                RbModesPresenceSetOff.Enabled = false;
            }
        }
        /// <summary>
        /// Same pattern as the Off checkbox, using bit 0x8 and the Party radio.
        /// </summary>
        private void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceParty.Checked)
            {
                SetMaskValue(0x8, 0x8, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(0x8, 0x0, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }
        /// <summary>
        /// Same pattern, using bit 0x10 and the Auto radio.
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
        /// Same pattern, using bit 0x20 and the Vacation radio.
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
        /// Radio handlers write the whole low byte (mask 0xFF) with a single bit set, so a new
        /// choice replaces the old one instead of adding to it. For example, choosing Comfort
        /// leaves 0x01 in that byte whatever was there before.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is not tested, so this also runs when the button becomes unchecked and
            // writes 0x1 again at that moment.
            SetMaskValue(0xFF, 0x1, setpresencemode);
        }
        private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x2, setpresencemode);
        }
        private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            // Code 0x4 equals the bit that the Off checkbox sets in presencemodeeditmask, so each
            // selectable code lines up with its allow bit.
            SetMaskValue(0xFF, 0x4, setpresencemode);
        }
        private void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
        {
            // Codes 0x8, 0x10 and 0x20 in this and the next two handlers likewise match the Party,
            // Auto and Vacation checkbox bits.
            SetMaskValue(0xFF, 0x8, setpresencemode);
        }
        private void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x10, setpresencemode);
        }
        private void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x20, setpresencemode);
        }
        #endregion
        // -- end - Obsluha pro PresenceMode --


        
        #region ModesDayNightMode

        //--------- events ------------------------------------------------

        private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {           
             // Only the exact texts "Disabled" and "Enabled" cause a write, and this combo box
             // owns bit 0x200. Any other item text leaves allowedoperationmodes unchanged.
             if (CbModesDaynightmode.Text == "Disabled")
             {

                 SetMaskValue(0x200, 0x0, allowedoperationmodes);
             }
            // This is a separate if rather than else-if, but the two texts cannot both match, so
            // at most one write happens.
            if (CbModesDaynightmode.Text == "Enabled")
             {
                 SetMaskValue(0x200, 0x200, allowedoperationmodes);
             }
        }
        /// <summary>
        /// This unchecks every day/night radio button and then zeroes the high byte of
        /// setdaynightmode so the screen matches the cleared selection.
        /// </summary>
        private void BtModesDayNightReset_Click(object sender, EventArgs e)
        {
            // Unchecking a checked radio raises its CheckedChanged handler, which writes that
            // radio's code into setdaynightmode. The zeroing call must therefore come after all
            // seven radios are cleared; placed earlier, a handler would overwrite it.
            Rb_Modes_DayNight_DayAuto.Checked = false; 
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false; 
            Rb_Modes_DayNight_NightManual.Checked = false; 
            Rb_Modes_DayNight_Off.Checked = false; 
            Rb_Modes_DayNight_Automode.Checked = false; 
            Rb_Modes_DayNight_Holiday.Checked = false;
            // Mask 0xFF00 leaves the low byte of setdaynightmode as it was.
            SetMaskValue(0xFF00, 0x0, setdaynightmode);
        }
        private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Passes presencemodeeditmask, the register where the DayAuto through Off checkboxes
            // below store their allow bits 0x100 to 0x1000.
            SetValuetoeeprom(presencemodeeditmask);
        }
       




        /// <summary>
        /// Day/night allow bits live in the high byte. DayAuto 0x100, Nightauto 0x200, DayManual
        /// 0x400, NightManual 0x800 and Off 0x1000 go into presencemodeeditmask. Automode 0x2000
        /// and Holiday 0x4000 go into daynightmodeeditmask.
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
                SetMaskValue(0x100, 0x0, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }
        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked)
            {
                // Here the radio is enabled before the bit is written, the reverse of the
                // neighbouring handlers. Neither step uses the other's result.
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x200, 0x200, presencemodeeditmask);
            }
            else
            {
                SetMaskValue(0x200, 0x0, presencemodeeditmask);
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
                SetMaskValue(0x400, 0x0, presencemodeeditmask);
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
                SetMaskValue(0x800, 0x0, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }        
        }
        /// <summary>
        /// Off uses bit 0x1000, the last day/night allow bit kept in presencemodeeditmask.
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
                SetMaskValue(0x1000, 0x0, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }
        /// <summary>
        /// This handler and the Holiday one update daynightmodeeditmask. The five handlers above
        /// update presencemodeeditmask instead, and the day/night EEPROM button passes
        /// presencemodeeditmask.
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
                SetMaskValue(0x2000, 0x0, daynightmodeeditmask);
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
                SetMaskValue(0x4000, 0x0, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }









            
        /// <summary>
        /// Each day/night radio writes its one-hot code into the high byte of setdaynightmode with
        /// mask 0xFF00. DayAuto gives 0x0100 and Holiday 0x4000, and the low byte is not part of
        /// the mask.
        /// </summary>
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
                // As with the presence radios, Checked is not tested, so this runs on both check
                // and uncheck.
                SetMaskValue(0xFF00, 0x100, setdaynightmode);

        }
        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF00, 0x200, setdaynightmode);
        }
        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF00, 0x400, setdaynightmode);
        }
        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF00, 0x800, setdaynightmode);
        }
        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF00, 0x1000, setdaynightmode);
        }
        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
                // Codes 0x2000 and 0x4000 match the Automode and Holiday bits that their
                // checkboxes set in daynightmodeeditmask.
                SetMaskValue(0xFF00, 0x2000, setdaynightmode);

        }
        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF00, 0x4000, setdaynightmode);
        }
#endregion


        #region MODES HeatCool

        //--------- events ------------------------------------------------

        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Heat/cool availability is bit 0x400 of allowedoperationmodes. As with the day/night
            // combo box, any text other than the two exact strings writes nothing.
            if (CbModesHeatCool.Text == "Disabled")
            {

                SetMaskValue(0x400, 0x0, allowedoperationmodes);
            }
            if (CbModesHeatCool.Text == "Enabled")
            {
                SetMaskValue(0x400, 0x400, allowedoperationmodes);
            }
        }
        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            // Heat/cool and fan share setfanmode: heat/cool uses the high byte (0xFF00) and fan
            // the low byte (0xFF). Each reset therefore clears only its own half.
            RbModesHeatCoolSetOff.Checked = false; 
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false; 
            RbModesHeatCoolSetAuto.Checked = false;
            // This is called last so that zero replaces the codes written by the handlers of the
            // radios just unchecked.
            SetMaskValue(0xFF00, 0x0, setfanmode);
        }
        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {         
                // This is the same register the fan EEPROM button persists, because the heat/cool
                // allow bits 0x100–0x1000 and the fan allow bits 0x1–0x10 both live in
                // fanmodeeditmask.
                SetValuetoeeprom(fanmodeeditmask);
        }




        /// <summary>
        /// Heat/cool allow bits occupy the high byte of fanmodeeditmask: Off 0x100, Heatonly 0x200,
        /// Coolonly 0x400, Fanonly 0x800 and Auto 0x1000.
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
                SetMaskValue(0x100, 0x0, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }
        /// <summary>
        /// Same pattern as the Off checkbox, using bit 0x200 and the Heatonly radio.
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
                SetMaskValue(0x200, 0x0,fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }


        }
        /// <summary>
        /// Same pattern, using bit 0x400 and the Coolonly radio.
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
                SetMaskValue(0x400, 0x0,fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }
            

        }
        /// <summary>
        /// Same pattern, using bit 0x800 and the Fanonly radio.
        /// </summary>
        private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolFanonly.Checked)
            {
                SetMaskValue(0x800, 0x800,fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x800, 0x0,fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }
            
        }
        /// <summary>
        /// Same pattern, using bit 0x1000 and the Auto radio.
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
                SetMaskValue(0x1000, 0x0, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }
        /// <summary>
        /// Passes 0x100 under mask 0xFF00, so only the heat/cool byte of setfanmode is named. It
        /// runs again when this radio is unchecked.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {          
               
                    SetMaskValue(0xFF00, 0x100, setfanmode);
               
        }
        /// <summary>
        /// Heatonly, Coolonly, Fanonly and Auto follow with 0x200, 0x400, 0x800 and 0x1000, equal
        /// to their allow bits.
        /// </summary>
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
           
                    SetMaskValue(0xFF00, 0x200, setfanmode);
               
        }
        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            
                    SetMaskValue(0xFF00, 0x400, setfanmode);               
        }
        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            
                    SetMaskValue(0xFF00, 0x800, setfanmode);               
        }
        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            
                    SetMaskValue(0xFF00, 0x1000, setfanmode);
        }
        #endregion


        #region MODES FAN MODE

        //--------- events ------------------------------------------------

        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fan availability is bit 0x40 of allowedoperationmodes. It is separate from the
            // day/night bit 0x200 and the heat/cool bit 0x400.
            if (CbModesFan.Text == "Disabled")
            {
                SetMaskValue(0x40, 0x0, allowedoperationmodes);
            }
            if (CbModesFan.Text == "Enabled")
            {
                SetMaskValue(0x40, 0x40, allowedoperationmodes);
            }
        }
        private void BtModesFanReset_Click(object sender, EventArgs e)
        {
            RbModesFanSetAuto.Checked = false; 
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false; 
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            // Mask 0xFF clears only the fan code, so a heat/cool code in the high byte of the same
            // register is outside the mask. As in the other resets, this runs after the radios are
            // unchecked.
            SetMaskValue(0xFF, 0x0, setfanmode);
        }
        private void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Persists the same fanmodeeditmask as the heat/cool EEPROM button, so either button
            // stores both sets of allow bits.
            SetValuetoeeprom(fanmodeeditmask);
        }




        /// <summary>
        /// Fan allow bits take the low byte of fanmodeeditmask: Auto 0x1, Off 0x2, Man1 0x4, Man2
        /// 0x8 and Man3 0x10.
        /// </summary>
        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Same pattern, using bit 0x2 and the fan Off radio.
        /// </summary>
        private void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Same pattern, using bits 0x4, 0x8 and 0x10 for Man1, Man2 and Man3 in this and the next
        /// two handlers.
        /// </summary>
        private void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
        {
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
        private void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
        {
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
        private void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Fan codes use mask 0xFF, the low byte of setfanmode. For example, Man2 passes 0x8 and
        /// heat/cool Coolonly passes 0x400, and the two masks do not overlap.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF, 0x1, setfanmode);
        }
        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF, 0x2, setfanmode);
        }
        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF, 0x4, setfanmode);
        }
        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF, 0x8, setfanmode);
        }
        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
                SetMaskValue(0xFF, 0x10, setfanmode);
        }
#endregion



        #region MODES USERPATERN

        //--------- events ------------------------------------------------

        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register 64 is addressed by number rather than by a named field, and this combo box
            // toggles its bit 0x400.
            if (CbModesUserPaternEnable.Text == "Disabled")
            {
                SetMaskValue(0x400, 0x0, 64);
            }
            if (CbModesUserPaternEnable.Text == "Enabled")
            {
                SetMaskValue(0x400, 0x400, 64);
            }
        }
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            // Unchecking these radios raises their handlers, which write a code only while
            // allowwrite is true. The zeroing write below happens regardless of allowwrite.
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false ; 
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false; 
            RbModesUserPaternSet5.Checked = false; 
            // Register 21 holds the selected user pattern in its low byte. It is zeroed after the
            // radio buttons are cleared.
            SetMaskValue(0xFF, 0x0, 21);
        }
        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            // This persists the allow bits in register 68.
            SetValuetoeeprom(68);
        }



        
        /// <summary>
        /// Each user-pattern handler does nothing while allowwrite is false: neither register 68
        /// nor the radio's Enabled state changes. The checkbox and its radio can then disagree
        /// until a later change is made with allowwrite true.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern1.Checked)
                {
                    // Pattern allow bits are 0x1 to 0x10 in register 68, which is the register the
                    // EEPROM button above persists.
                    SetMaskValue(0x1, 0x1, 68);
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x1, 0x0, 68);
                    RbModesUserPaternSet1.Enabled = false;
                }

            }

        }
        /// <summary>
        /// Same pattern as pattern 1, using bit 0x2 and the second radio.
        /// </summary>
        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern2.Checked)
                {
                    SetMaskValue(0x2, 0x2, 68);
                    RbModesUserPaternSet2.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 68);
                    RbModesUserPaternSet2.Enabled = false;
                }

            }
        }
        /// <summary>
        /// Same pattern, using bits 0x4, 0x8 and 0x10 for patterns 3 to 5 in this and the next two
        /// handlers.
        /// </summary>
        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbModesUserPatern3.Checked)
                {
                    SetMaskValue(0x4, 0x4, 68);
                    RbModesUserPaternSet3.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 68);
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
                    SetMaskValue(0x8, 0x8, 68);
                    RbModesUserPaternSet4.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x8, 0x0, 68);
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
                    SetMaskValue(0x10, 0x10, 68);
                    RbModesUserPaternSet5.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 68);
                    RbModesUserPaternSet5.Enabled = false;
                }

            }
        }
        /// <summary>
        /// Writes code 0x1 into the low byte of register 21. Patterns 2 to 5 follow with 0x2, 0x4,
        /// 0x8 and 0x10, matching their allow bits in register 68.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x1, 21);
            }

        }
        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x2, 21);
            }
        }
        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x4, 21);
            }
        }
        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x8, 21);
            }
        }
        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x10, 21);
            }
        }
#endregion
//ovladani remote nastaveni modu chodu END 
        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every remote text box. Each Enter handler
            // overwrites it, so it holds the text of whichever box most recently gained focus or
            // last accepted a write.
            lastvalue = Tb_Rem0_Value.Text;
        }
        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits the value; other keys pass through without any parsing.
                if (e.KeyCode == Keys.Return)
                {
                    // The exclusive-or is true only when the first test holds and the second
                    // fails, which accepts -200 < value <= 199.99. For 150: true ^ false = true.
                    // For -250: true ^ true = false. For 250: false ^ false = false. The text is
                    // parsed with the current culture's number format.
                    if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200))
                    {
                        // The scaled write and the lastvalue update happen while holding the
                        // monitor on this form instance.
                        Monitor.Enter(this);
                        // Scaling by 100 keeps two decimals as an integer: 12.34 becomes 1234 and
                        // -199.99 becomes -19999. Convert.ToInt64 rounds to the nearest integer
                        // rather than truncating.
                        Int64 pauza = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100));
                        SetValue(pauza, remote0);
                        // Recording the accepted text makes it the value restored by any later
                        // rejected entry.
                        lastvalue = Tb_Rem0_Value.Text;
                        Monitor.Exit(this); 
                    }
                    else
                    {                             
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);
                            // Rejected input is replaced by the saved text, and nothing is sent.
                            Tb_Rem0_Value.Text = lastvalue;                    
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed as a number (for example, when it is
                // empty or contains letters) or the conversion overflows. It is handled the same
                // way as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;            
            }
        }
        /// <summary>
        /// Applies the same check and write as the Return path when focus leaves. A value already
        /// confirmed with Return is therefore written again on leaving.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                    if ((Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Value.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 pauza = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100));
                        SetValue(pauza, remote0);
                        lastvalue = Tb_Rem0_Value.Text;
                        Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }
        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            // Saves the step text shown before editing, so a rejected step can be put back.
            lastvalue = Tb_Rem0_Step.Text;
        }
        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same exclusive-or form accepts 0 < value <= 2.55, so zero and negatives
                    // are rejected. 2.55 scales to 255, the largest value that fits the 0xFF mask
                    // used below.
                    if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // For 1.5 the result is 150 (0x96). Every accepted value stays at or below
                        // 255 after the cast to ushort.
                        ushort pauza = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                        // Only the low byte of step2 is named by the mask, unlike the full
                        // SetValue writes used for the value and its limits.
                        SetMaskValue(0xff, pauza, step2);
                        lastvalue = Tb_Rem0_Step.Text;
                        Monitor.Exit(this);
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
            catch (Exception)
            {
                // Covers unparsable or overflowing text with the same message and restore as the
                // range failure.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // This repeats the Return-path check on focus loss with the same 0 < value <= 2.55
                // range.
                if ((Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem0_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    ushort pauza = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));
                    SetMaskValue(0xff, pauza, step2);
                    lastvalue = Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }
        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            // Saves the minimum's text before editing so it can be restored if the entry is
            // rejected.
            lastvalue = Tb_Rem0_Min.Text;
        }
        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The minimum limit uses the same -200 < value <= 199.99 check and x100
                    // scaling as the remote value.
                    if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 pauza = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100));
                        // The whole scaled Int64 goes to minremote0, so -5.25 is sent as -525.
                        SetValue(pauza, minremote0);
                        lastvalue = Tb_Rem0_Min.Text;
                        Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // On focus loss the minimum is validated and written again, exactly as on Return.
                if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 pauza = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100));
                    SetValue(pauza, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;
                    Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            // Saves the maximum's text so a rejected maximum can be restored.
            lastvalue = Tb_Rem0_Max.Text;
        }
        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The maximum follows the same range rule as the value and the minimum. This
                    // code does not compare it against the minimum.
                    if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 pauza = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100));
                        // The scaled value goes to maxremote0; for example, 21.5 becomes 2150.
                        SetValue(pauza, maxremote0);
                        lastvalue = Tb_Rem0_Max.Text;
                        Monitor.Exit(this);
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
            catch (Exception)
            {
                // Unparsable maximum text is handled like an out-of-range one: a message box, then
                // the saved text is restored.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }
    }
}
