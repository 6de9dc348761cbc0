/*
 * Turns operator actions on a WinForms form into register edits for a device, through calls to
 * SetMaskValue, SetValue and SetValuetoeeprom. Check boxes set or clear bits in edit-mask
 * registers and enable or disable the matching radio buttons, and radios write a one-hot value
 * under a byte-wide mask. In the shared fan registers the heat/cool group uses the high byte and
 * the fan group the low byte. The remote-0 text boxes copy their text into the shared lastvalue
 * field on Enter, check it on Return or Leave, scale it to an integer and send it under a lock on
 * the form. They restore lastvalue when the input is rejected.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using System.Threading;



namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {

        #region Modes - Operation mode


        //Disabled - Enabled
        private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            // The radio is enabled in the same step that sets the bit, so the operator can pick a
            // mode only while that mode is allowed.
            if (ChB_Modes_DayNight_NightManual.Checked == true)
            {
                // The night-manual and off bits go to presencemodeeditmask, while automode and
                // holiday further down go to daynightmodeeditmask.
                SetMaskValue(0x0800, 0x0800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }

            // Unchecking passes the same mask with value zero to clear bit 0x0800.
            if (ChB_Modes_DayNight_NightManual.Checked == false)
            {
                SetMaskValue(0x0800, 0, presencemodeeditmask);
                // Disabling the radio does not uncheck it, so a mode picked earlier stays checked
                // and no new value goes to setdaynightmode.
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }
        /// <summary>
        /// Same pattern as night manual, using bit 0x1000 of presencemodeeditmask and the off
        /// radio.
        /// </summary>
        private void ChB_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Off.Checked == true)
            {
                SetMaskValue(0x1000, 0x1000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = true;
            }

            // Clears 0x1000 and locks the off radio; the night-manual bit 0x0800 in the same mask
            // register is outside this mask.
            if (ChB_Modes_DayNight_Off.Checked == false)
            {
                SetMaskValue(0x1000, 0, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }
        /// <summary>
        /// Targets daynightmodeeditmask instead of presencemodeeditmask, with the automode bit
        /// 0x2000.
        /// </summary>
        private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Automode.Checked == true)
            {
                // The same bit, 0x2000, selects automode in setdaynightmode.
                SetMaskValue(0x2000, 0x2000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = true;
            }

            if (ChB_Modes_DayNight_Automode.Checked == false)
            {
                SetMaskValue(0x2000, 0, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }
        /// <summary>
        /// Holiday is bit 0x4000 of daynightmodeeditmask, next to automode's 0x2000; each box
        /// passes only its own bit as the mask.
        /// </summary>
        private void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Holiday.Checked == true)
            {
                SetMaskValue(0x4000, 0x4000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = true;
            }

            if (ChB_Modes_DayNight_Holiday.Checked == false)
            {
                SetMaskValue(0x4000, 0, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }

        //Setting
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The whole high byte is the mask, so choosing a mode replaces any earlier choice
            // instead of adding a bit.
            SetMaskValue(0xff00, 0x0100, setdaynightmode);
        }
        /// <summary>
        /// Each radio passes a value with one bit set in the high byte. Switching from day auto to
        /// night auto changes that byte from 0x01 to 0x02, and the low byte is outside the mask.
        /// </summary>
        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0200, setdaynightmode);
        }
        /// <summary>
        /// Day manual is 0x0400. None of these radios reads Checked, so losing the check also
        /// writes the radio's own value.
        /// </summary>
        private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0400, setdaynightmode);
        }
        private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
        {
            // Night manual writes 0x0800, the same bit its check box sets in presencemodeeditmask.
            SetMaskValue(0xff00, 0x0800, setdaynightmode);
        }
        private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
        {
            // Off writes 0x1000, matching bit 0x1000 of presencemodeeditmask.
            SetMaskValue(0xff00, 0x1000, setdaynightmode);
        }
        private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
        {
            // Automode writes 0x2000 and holiday below writes 0x4000, the bits their check boxes
            // set in daynightmodeeditmask.
            SetMaskValue(0xff00, 0x2000, setdaynightmode);
        }
        private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x4000, setdaynightmode);
        }





        //Heat / Cool
        private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any text other than exactly "Disabled" or "Enabled" writes nothing.
            if (CbModesHeatCool.Text == "Disabled")
            {
                // Heat/cool is allowed by bit 0x0400 and fan by 0x0040, in the same
                // allowedoperationmodes register.
                SetMaskValue(0x0400, 0, allowedoperationmodes);
            }



            // The test is on the displayed text, not SelectedIndex, so it depends on the item
            // strings; "Enabled" sets bit 0x0400.
            if (CbModesHeatCool.Text == "Enabled")
            {
                SetMaskValue(0x0400, 0x0400, allowedoperationmodes);

            }

        }
        private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
        {
            // Heat/cool owns the high byte of setfanmode, and a value of zero leaves no mode
            // chosen there; the fan byte is kept.

            // Clearing the radios fires their CheckedChanged handlers, which write again with the
            // same mask.
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            // Setting Checked to false raises CheckedChanged only on the radio that was checked,
            // and that handler writes its own value again. This final call then sets the high byte
            // to zero.
            SetMaskValue(0xff00, 0x0000, setfanmode);
        }
        private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Heat/cool and fan both save fanmodeeditmask, because they share that register as
            // high and low bytes.
            SetValuetoeeprom(fanmodeeditmask);
        }


        private void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolOff.Checked == true)
            {
                // Allowing a mode sets its bit in the edit mask and unlocks the radio that selects
                // it; disallowing clears both.
                SetMaskValue(0x0100, 0x0100, fanmodeeditmask);
                // The radio unlocked here writes 0x0100 into setfanmode, the same bit position
                // this box sets in fanmodeeditmask.
                RbModesHeatCoolSetOff.Enabled = true;
            }

            if (ChbModesHeatCoolOff.Checked == false)
            {
                SetMaskValue(0x0100, 0, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }
        /// <summary>
        /// Heat only is bit 0x0200 both in fanmodeeditmask and in the high byte of setfanmode.
        /// </summary>
        private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolHeatonly.Checked == true)
            {
                SetMaskValue(0x0200, 0x0200, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }

            if (ChbModesHeatCoolHeatonly.Checked == false)
            {
                SetMaskValue(0x0200, 0, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }
        /// <summary>
        /// Cool only uses 0x0400, which is 0x04 shifted left by 8 into the high byte.
        /// </summary>
        private void ChbModesHeatCoolCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolCoolonly.Checked == true)
            {
                SetMaskValue(0x0400, 0x0400, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }

            if (ChbModesHeatCoolCoolonly.Checked == false)
            {
                SetMaskValue(0x0400, 0, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }
        }
        /// <summary>
        /// Fan only uses 0x0800 in the heat/cool byte, separate from the fan group's low-byte bits.
        /// </summary>
        private void ChbModesHeatCoolFanonly_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolFanonly.Checked == true)
            {
                SetMaskValue(0x0800, 0x0800, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }

            if (ChbModesHeatCoolFanonly.Checked == false)
            {
                SetMaskValue(0x0800, 0, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }
        }
        /// <summary>
        /// Auto uses 0x1000, the top heat/cool bit used here; fan auto is the separate low-byte bit
        /// 0x01.
        /// </summary>
        private void ChbModesHeatCoolAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesHeatCoolAuto.Checked == true)
            {
                SetMaskValue(0x1000, 0x1000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }

            if (ChbModesHeatCoolAuto.Checked == false)
            {
                SetMaskValue(0x1000, 0, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }
        /// <summary>
        /// CheckedChanged runs on both check and uncheck; the value written does not depend on
        /// Checked.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, EventArgs e)
        {
            // The mask 0xff00 makes the selected mode the only bit set in the high byte.
            SetMaskValue(0xff00, 0x0100, setfanmode);
        }
        /// <summary>
        /// Heat only writes 0x0200, the bit set by the heat-only check box, so an allowed mode and
        /// its selection share a bit position.
        /// </summary>
        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0200, setfanmode);
        }
        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0400, setfanmode);
        }
        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x0800, setfanmode);
        }
        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff00, 0x1000, setfanmode);
        }

        //Fan

        private void CbModesFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fan is controlled by bit 0x0040 of allowedoperationmodes; text other than "Disabled"
            // or "Enabled" writes nothing.
            if (CbModesFan.Text == "Disabled")
            {
                // Only bit 0x0040 changes; the heat/cool bit 0x0400 in the same register is kept.
                SetMaskValue(0x0040, 0, allowedoperationmodes);
            }

            if (CbModesFan.Text == "Enabled")
            {
                SetMaskValue(0x0040, 0x0040, allowedoperationmodes);

            }
        }
        private void BtModesFanReset_Click(object sender, EventArgs e)
        {
            // Fan owns the low byte of setfanmode; the heat/cool byte is kept.
            RbModesFanSetAuto.Checked = false;
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            // Mask 0xff with value zero clears the fan byte after the radio that was checked has
            // written its value once more on losing the check.
            SetMaskValue(0xff, 0x00, setfanmode);
        }
        private void BtModesFanWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Saves the same register as the heat/cool button, so both byte groups are stored
            // together.
            SetValuetoeeprom(fanmodeeditmask);
        }
        private void ChbModesFanAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanAuto.Checked == true)
            {
                // Fan bits in fanmodeeditmask are low byte 0x01 to 0x10, apart from the heat/cool
                // bits 0x0100 to 0x1000.
                SetMaskValue(0x01, 0x01, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }

            if (ChbModesFanAuto.Checked == false)
            {
                // Clearing auto locks its radio, but only Enabled changes, so a fan radio that is
                // already selected stays checked.
                SetMaskValue(0x01, 0, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;
            }
        }
        private void ChbModesFanOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanOff.Checked == true)
            {
                // Fan off is 0x02; the literal 0x00 used when clearing below is the same as 0.
                SetMaskValue(0x02, 0x02, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }

            if (ChbModesFanOff.Checked == false)
            {
                SetMaskValue(0x02, 0x00, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;
            }
        }
        private void ChbModesFanMan1_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan1.Checked == true)
            {
                // Manual speeds 1 to 3 take bits 0x04, 0x08 and 0x10, one bit per speed.
                SetMaskValue(0x04, 0x04, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }

            if (ChbModesFanMan1.Checked == false)
            {
                SetMaskValue(0x04, 0, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;
            }
        }
        private void ChbModesFanMan2_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan2.Checked == true)
            {
                SetMaskValue(0x08, 0x08, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }

            if (ChbModesFanMan2.Checked == false)
            {
                SetMaskValue(0x08, 0, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;
            }
        }
        private void ChbModesFanMan3_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesFanMan3.Checked == true)
            {
                SetMaskValue(0x10, 0x10, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }

            if (ChbModesFanMan3.Checked == false)
            {
                SetMaskValue(0x10, 0, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            }
        }
        /// <summary>
        /// The mask 0xff makes the selected fan mode the only bit set in the low byte.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x01, setfanmode);
        }
        private void RbModesFanSetOff_CheckedChanged(object sender, EventArgs e)
        {
            // Off writes 0x02. Switching from auto changes the low byte from 0x01 to 0x02, and the
            // high byte is outside the mask.
            SetMaskValue(0xff, 0x02, setfanmode);
        }
        private void RbModesFanSetMan1_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x04, setfanmode);
        }
        private void RbModesFanSetMan2_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xff, 0x08, setfanmode);
        }
        private void RbModesFanSetMan3_CheckedChanged(object sender, EventArgs e)
        {
            // Man3 writes 0x10, the highest fan bit; the fan values 0x01 to 0x10 all fit in the
            // low byte under mask 0xff.
            SetMaskValue(0xff, 0x10, setfanmode);
        }

        //Fan and Heat/Cool Operation Mode User Patern

        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesUserPaternEnable.Text == "Disabled")
            {
                // Register 64 is given by number; bit 0x0400 turns user patterns on or off.
                SetMaskValue(0x0400, 0, 64);
            }



            // Unlike the pattern boxes and radios, this combo box does not look at allowwrite, so
            // it writes register 64 whenever its text is "Enabled" or "Disabled".
            if (CbModesUserPaternEnable.Text == "Enabled")
            {
                SetMaskValue(0x0400, 0x0400, 64);

            }

        }
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {
            // Register 21 holds the chosen pattern in its low byte; zero leaves none chosen.

            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            // Only this final call is outside any allowwrite test. The reset therefore clears the
            // low byte of register 21 even when the radio handlers write nothing.
            SetMaskValue(0xff, 0x0000, 21);
        }
        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Saves the allowed set in register 68.
            SetValuetoeeprom(68);
        }
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {
            // With allowwrite false the box changes nothing, neither the register nor the radio's
            // Enabled state.
            if (allowwrite == true)
            {
                if (CbModesUserPatern1.Checked == true)
                {
                    // Patterns 1 to 5 are bits 0x01 to 0x10 of register 68, the set of patterns
                    // allowed.
                    SetMaskValue(0x01, 0x01, 68);
                    RbModesUserPaternSet1.Enabled = true;
                }

                if (CbModesUserPatern1.Checked == false)
                {
                    // Unchecking clears bit 0x01 and disables the first radio, but does not
                    // uncheck it.
                    SetMaskValue(0x01, 0, 68);
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Pattern 2 repeats pattern 1 with bit 0x02; the allowwrite test wraps both branches.
        /// </summary>
        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern2.Checked == true)
                {
                    SetMaskValue(0x02, 0x02, 68);
                    RbModesUserPaternSet2.Enabled = true;
                }

                if (CbModesUserPatern2.Checked == false)
                {
                    SetMaskValue(0x02, 0, 68);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Pattern 3 uses bit 0x04 of register 68.
        /// </summary>
        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern3.Checked == true)
                {
                    SetMaskValue(0x04, 0x04, 68);
                    RbModesUserPaternSet3.Enabled = true;
                }

                if (CbModesUserPatern3.Checked == false)
                {
                    SetMaskValue(0x04, 0, 68);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Pattern 4 uses bit 0x08.
        /// </summary>
        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern4.Checked == true)
                {
                    SetMaskValue(0x08, 0x08, 68);
                    RbModesUserPaternSet4.Enabled = true;
                }

                if (CbModesUserPatern4.Checked == false)
                {
                    SetMaskValue(0x08, 0, 68);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Pattern 5 uses 0x10, the highest pattern bit, so patterns 1 to 5 need only the lowest
        /// five bits.
        /// </summary>
        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbModesUserPatern5.Checked == true)
                {
                    SetMaskValue(0x10, 0x10, 68);
                    RbModesUserPaternSet5.Enabled = true;
                }

                if (CbModesUserPatern5.Checked == false)
                {
                    SetMaskValue(0x10, 0, 68);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {
            // With allowwrite false, picking a pattern writes nothing.
            if (allowwrite == true)
            {
                // The mask 0xff makes pattern 1 the only bit set in the low byte of register 21.
                SetMaskValue(0xff, 0x01, 21);
            }
        }
        /// <summary>
        /// Pattern 2 writes 0x02, the same bit its check box sets in register 68. The allowed set
        /// and the chosen pattern are kept in different registers.
        /// </summary>
        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xff, 0x02, 21);
            }
        }
        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xff, 0x04, 21);
            }
        }
        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xff, 0x08, 21);
            }
        }
        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xff, 0x10, 21);
            }
        }

        #endregion

        //----------------------------------------------

        #region Remotes tools

        //Remote 0
        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            //remote 0 actual value
            lastvalue = Tb_Rem0_Value.Text;
        }




        /// <summary>
        /// Commits the remote-0 value on Return. The try covers parsing, so empty or non-numeric
        /// text ends in the catch.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits; other keys fall through with no write.
                if (e.KeyCode == Keys.Return)
                {


                    // XOR keeps values where exactly one test holds: at most 199.99 but above
                    // -200, so the accepted range is -199.99 up to 199.99 in practice.
                    if (Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Value.Text) <= -200)
                    {

                        // The send and the lastvalue update happen together under the form's lock.
                        Monitor.Enter(this);

                        // The device takes hundredths as an integer, so 12.34 is sent as 1234 and
                        // -5.5 as -550; Convert.ToInt64 rounds any third decimal.
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Value.Text.ToString()) * 100));
                        // Worked checks: 150 passes, because the first test is true and the second
                        // false; -250 fails because both are true; 250 fails because both are
                        // false. An entry of 0.125 gives 12.5, which Convert.ToInt64 rounds to
                        // even, giving 12.
                        SetValue(value, remote0);
                        // Only a value that was sent becomes the fallback restored after a later
                        // bad entry.
                        lastvalue = Tb_Rem0_Value.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Text and caption are the same string showing the accepted range, written
                        // with a comma as the decimal separator.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // The message box is modal, so the text is put back only after the
                        // operator closes it.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Puts back the text captured on Enter, so the box never shows a value
                        // that was not sent.
                        Tb_Rem0_Value.Text = lastvalue;
                    }

                }
            }
            catch (Exception eX)
            {
                // Parse errors, such as empty text or letters, get the same message and restore as
                // an out-of-range number.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }


        /// <summary>
        /// Runs when focus leaves the box, with no key test, so clicking elsewhere commits whatever
        /// was typed.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            // After a rejected Return the box already shows lastvalue again, so Leave parses that
            // restored text and sends it if it is in range.
            try
            {
                // Same rule as on Return: the XOR admits values above -200 and at most 199.99.
                if (Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Value.Text) <= -200)
                {


                    Monitor.Enter(this);

                    // Leaving the box commits as well, so Return followed by a focus change sends
                    // the same value twice.
                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Value.Text.ToString()) * 100));
                    // Same hundredths scaling as KeyDown: 199.99 becomes 19999 and -199.99 becomes
                    // -19999.
                    SetValue(value, remote0);
                    lastvalue = Tb_Rem0_Value.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception eX)
            {
                // Parse failures on leaving get the same message and restore as out-of-range
                // values.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }


        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            //Remote 0 actual value
            lastvalue = Tb_Rem0_Step.Text;
        }


        /// <summary>
        /// Commits the step to the low byte of step2 on Return, with the same lock and restore
        /// rules as the value box.
        /// </summary>
        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // XOR is true only above 0 and at most 2.55, so zero and negatives are
                    // refused.
                    if (Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem0_Step.Text) <= 0)
                    {

                        Monitor.Enter(this);

                        // Hundredths fit one byte: 2.55 becomes 255, 0.5 becomes 50.
                        ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Step.Text.ToString()) * 100));

                        // Only the low byte of step2 is given, so the step stays in 0 to 255
                        // hundredths.
                        SetMaskValue(0xff, value, step2);

                        // A very small positive entry such as 0.004 passes the test but scales to
                        // 0.4 and rounds to 0, so the step written is then zero.
                        lastvalue = Tb_Rem0_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores the text captured when the step box was entered or last
                        // committed.
                        Tb_Rem0_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception eX)
            {
                // Empty or non-numeric step text is handled here with the same message.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }


        /// <summary>
        /// Also commits on focus loss, so pressing Return and then leaving writes the same step
        /// twice.
        /// </summary>
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same rule as on Return: above 0 and at most 2.55.
                if (Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem0_Step.Text) <= 0)
                {


                    Monitor.Enter(this);

                    // 1.25 becomes 125, written to the low byte of step2.
                    ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Step.Text.ToString()) * 100));

                    // Mask 0xff limits the write to the low byte, and once the range check has
                    // passed the value is at most 255.
                    SetMaskValue(0xff, value, step2);

                    lastvalue = Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception eX)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }


        /// <summary>
        /// Each Enter handler overwrites the shared lastvalue, so once focus is here it holds the
        /// minimum box's text.
        /// </summary>
        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            //remote 0 actual value
            lastvalue = Tb_Rem0_Min.Text;
        }

        /// <summary>
        /// Commits the remote-0 minimum to minremote0 with the same scaling and restore rules as
        /// the value box.
        /// </summary>
        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // Same -200 to 199.99 rule as the value box; min and max are checked on their
                    // own, not against each other.
                    if (Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Min.Text) <= -200)
                    {

                        Monitor.Enter(this);

                        // Hundredths, as for the value: 20.5 becomes 2050.
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Min.Text.ToString()) * 100));
                        // An entry of -199.99 is sent as -19999, passed to SetValue as a long.
                        SetValue(value, minremote0);
                        lastvalue = Tb_Rem0_Min.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Rejected text is replaced by lastvalue, which is the minimum as it was
                        // on entry or at the last commit.
                        Tb_Rem0_Min.Text = lastvalue;
                    }

                }
            }
            catch (Exception eX)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus loss sends the minimum again, even if Return has already sent it.
        /// </summary>
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // XOR admits values above -200 and at most 199.99.
                if (Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Min.Text) <= -200)
                {


                    Monitor.Enter(this);

                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Min.Text.ToString()) * 100));
                    SetValue(value, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception eX)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }


        /// <summary>
        /// Captures the maximum's text so it can be restored after a rejected entry.
        /// </summary>
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            //remote 0 actual value
            lastvalue = Tb_Rem0_Max.Text;
        }

        /// <summary>
        /// Commits the remote-0 maximum to maxremote0 on Return, following the minimum handler.
        /// </summary>
        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // Same range rule as the minimum, with no comparison against it.
                    if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                    {

                        Monitor.Enter(this);

                        // 25 becomes 2500 in hundredths.
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Max.Text.ToString()) * 100));
                        // An entry of -0.01 becomes -1 and 199.99 becomes 19999 before SetValue.
                        SetValue(value, maxremote0);
                        lastvalue = Tb_Rem0_Max.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Max.Text = lastvalue;
                    }

                }
            }
            catch (Exception eX)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the maximum box sends it again under the same rule.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // XOR admits values above -200 and at most 199.99.
                if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                {


                    Monitor.Enter(this);

                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Max.Text.ToString()) * 100));
                    SetValue(value, maxremote0);
                    lastvalue = Tb_Rem0_Max.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception eX)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }


        /// <summary>
        /// ShowPlace and SetPlace share decplaces3, so committing ShowPlace also sends the current
        /// text of the SetPlace box again.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            //Remote 0 actual value
            lastvalue = Tb_Rem0_ShowPlace.Text;
        }

        /// <summary>
        /// Commits the show count on Return, packing it together with the SetPlace count.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2 is tested here.
                    if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2)
                    {

                        // The inner finally releases the lock even when reading SetPlace throws.
                        // The exception then goes on to the outer catch, which restores ShowPlace.
                        Monitor.Enter(this);
                        try
                        {

                        // Fractions are rounded to a whole count of places.
                        short showPlaces = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem0_ShowPlace.Text.ToString())));
                        // The SetPlace box is read too, because both counts share one register;
                        // non-numeric text there also ends in the catch.
                        short setPlaces = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem0_SetPlace.Text.ToString())));

                        // SetPlace goes in the high byte and ShowPlace in the low byte: SetPlace 1
                        // and ShowPlace 2 give 0x0102, which is 258.
                        long places = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);

                        // Writing decplaces3 rewrites both counts at once.
                        SetValue(places, decplaces3);

                        // This line is reached only after SetValue returns, so lastvalue holds a
                        // value that was sent.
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
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception eX)
            {
                // A non-numeric SetPlace also ends here, and it is the ShowPlace box, not
                // SetPlace, that gets restored.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }


        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box commits the same packed pair as Return.
                if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2)
                {


                    Monitor.Enter(this);
                    try
                    {

                    // Convert.ToInt64 rounds half to even: 1.5 becomes 2 places and 0.5 becomes 0.
                    short showPlaces = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem0_ShowPlace.Text.ToString())));
                    // A SetPlace of 128 or more makes setPlaces << 8 exceed 32767, so
                    // Convert.ToInt16 throws OverflowException and control goes to the catch.
                    short setPlaces = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem0_SetPlace.Text.ToString())));

                    // SetPlace 2 and ShowPlace 0 give 0x0200, which is 512.
                    long places = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);

                    SetValue(places, decplaces3);

                    lastvalue = Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                        // Releases the lock on every path through the inner try.
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Values below 0 or above 2, such as 3 or -1, are refused and ShowPlace is
                    // restored.
                    Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception eX)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // Parse or overflow errors from either box end here, but only the ShowPlace text
                // is restored.
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }


        /// <summary>
        /// Captures the SetPlace text into the shared lastvalue; the ShowPlace handlers read
        /// SetPlace's text directly, not this saved value.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            //Remote 0 actual value
            lastvalue = Tb_Rem0_SetPlace.Text;
        }

        #endregion
    }
}
