/*
 * Keeps a controller's settings in step with this form. It reorders the per-day schedule entries,
 * and it turns check box, radio button, combo box and text box edits into calls to SetMaskValue;
 * each call passes two bit patterns and a third number. Every handler that writes first checks
 * allowwrite, so while that flag is false the controls can change without any call being made.
 * Check boxes pass their bit when checked and 0 when cleared, while radio buttons act only for the
 * button that became checked. The text box handlers share lastvalue: Enter saves the text, and a
 * rejected entry on Return or Leave is put back from it after a message.
 */
using System;
using ESG.Graphs.Implementation.Base;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using ESG.RcWare.SCADA;
using ESG.Graphs;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Net.Sockets;
using System.Xml.Schema;

namespace Caldelio
{
    public partial class FormFCR010_fw_0104 : Form
    {
        #region sort program

        /// <summary>
        /// Sorts each day's block of twelve SCHEDULE entries as six two-entry pairs, in ascending
        /// order of each pair's first entry, with the second entry moving along with it. Each day
        /// runs the same bubble sort on its own range: Monday 54–65, Tuesday 66–77 and so on up to
        /// Sunday 126–137. SCHEDULE must therefore hold at least 138 entries, and entries outside
        /// these ranges are never touched.
        /// </summary>
        void sortprogram()
        {
            // g is stepped twice per round, here and by the g++ at the end of the body, so it
            // takes 1, 3, 5, 7, 9. That gives five passes, which is the most a bubble sort of six
            // pairs needs.
            for (int g = 1; g < 11; g++)
            {
                // Monday
                for (int i = 54; i < 64; i++)
                {
                    // i also steps by two, through the loop header plus the i++ below, visiting
                    // 54, 56, 58, 60, 62. Each test therefore compares the first entries of two
                    // neighbouring pairs, and the last swap reaches SCHEDULE[65]. The test is
                    // strictly greater-than, so pairs with equal first entries keep their order.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Swaps whole pairs: the entries at i and i+1 move together. Example:
                        // pairs (600, 3) then (120, 7) become (120, 7) then (600, 3).
                        long tempd = SCHEDULE[i + 2];
                        long tempf = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tempd;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tempf;
                    }
                    // Skips the pair's second entry so i always lands on a first entry.
                    i++;
                }
                // Second increment of g; without it each day would get ten passes, which still
                // sorts but does twice the comparisons.
                g++;
            }
            // Tuesday, entries 66–77: i stops at 74, so the last swap reaches SCHEDULE[77].
            for (int g = 1; g < 11; g++) // Tuesday
            {

                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tempd = SCHEDULE[i + 2];
                        long tempf = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tempd;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tempf;
                    }
                    i++;
                }
                g++;
            }
            // Wednesday, entries 78–89.
            for (int g = 1; g < 11; g++) // Wednesday
            {

                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tempd = SCHEDULE[i + 2];
                        long tempf = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tempd;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tempf;
                    }
                    i++;
                }
                g++;
            }
            // Thursday, entries 90–101.
            for (int g = 1; g < 11; g++) // Thursday
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tempd = SCHEDULE[i + 2];
                        long tempf = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tempd;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tempf;
                    }
                    i++;
                }
                g++;
            }
            // Friday, entries 102–113.
            for (int g = 1; g < 11; g++) // Friday
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tempd = SCHEDULE[i + 2];
                        long tempf = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tempd;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tempf;
                    }
                    i++;
                }
                g++;
            }
            // Saturday, entries 114–125.
            for (int g = 1; g < 11; g++) // Saturday
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tempd = SCHEDULE[i + 2];
                        long tempf = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tempd;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tempf;
                    }
                    i++;
                }
                g++;
            }
            // Sunday, entries 126–137; SCHEDULE[137] is the highest index the sort reaches.
            for (int g = 1; g < 11; g++) // Sunday
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tempd = SCHEDULE[i + 2];
                        long tempf = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tempd;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tempf;
                    }
                    i++;
                }
                g++;
            }
        }
        #endregion

        #region Interface
        #region Page 1


        /// <summary>
        /// Allowed presence modes go under third argument 45, one bit per box: checked passes the
        /// bit as the second argument, cleared passes 0, and the first argument is that same bit
        /// both times. Comfort uses 0x01.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // With allowwrite false, a change of Checked (for example when the form fills the box)
            // makes no call.
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                    SetMaskValue(1, 1, 45);
                else
                    SetMaskValue(1, 0, 45);

            }
        }


        /// <summary>
        /// Precomfort uses bit 0x02 under 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                    SetMaskValue(2, 2, 45);
                else
                    SetMaskValue(2, 0, 45);
            }
        }

        /// <summary>
        /// Economy uses bit 0x04 under 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                    SetMaskValue(4, 4, 45);
                else
                    SetMaskValue(4, 0, 45);
            }
        }

        /// <summary>
        /// Day passes the same bit 0x01 under 45 as Comfort, so these two boxes act on one bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                    SetMaskValue(1, 1, 45);
                else
                    SetMaskValue(1, 0, 45);
            }
        }

        /// <summary>
        /// Night passes bit 0x02 under 45, the same as Precomfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                    SetMaskValue(2, 2, 45);
                else
                    SetMaskValue(2, 0, 45);
            }
        }

        /// <summary>
        /// Depression passes bit 0x04 under 45, the same as Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                    SetMaskValue(4, 4, 45);
                else
                    SetMaskValue(4, 0, 45);
            }
        }

        /// <summary>
        /// Auto uses bit 0x08 under 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                    SetMaskValue(8, 8, 45);
                else
                    SetMaskValue(8, 0, 45);
            }
        }

        /// <summary>
        /// Party uses bit 0x10 under 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                    SetMaskValue(16, 16, 45);
                else
                    SetMaskValue(16, 0, 45);
            }
        }

        /// <summary>
        /// The chosen presence mode goes under 22, with 0xffff first and, second, 0x8000 plus the
        /// bit the matching allowed box uses; Comfort gives 0x8000 + 0x01 = 0x8001.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The button being unchecked also raises CheckedChanged but falls through here, so
                // one selection leads to one call.
                if (Rb_PresenceMode_SET_Comfort.Checked)
                    SetMaskValue(0xffff, 0x8001, 22);
            }
        }

        /// <summary>
        /// Precomfort passes 0x8002 (0x8000 + 0x02).
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                    SetMaskValue(0xffff, 0x8002, 22);
            }
        }

        /// <summary>
        /// Economy passes 0x8004 (0x8000 + 0x04) under 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                    SetMaskValue(0xfffff, 0x8004, 22);
            }
        }

        /// <summary>
        /// Day passes 0x8001, the same as Comfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                    SetMaskValue(0xffff, 0x8001, 22);
            }
        }

        /// <summary>
        /// Night passes 0x8002, the same as Precomfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                    SetMaskValue(0xffff, 0x8002, 22);
            }
        }

        /// <summary>
        /// Depression passes 0x8004, the same as Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                    SetMaskValue(0xffff, 0x8004, 22);
            }
        }

        /// <summary>
        /// Auto passes 0x8008 (0x8000 + 0x08).
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                    SetMaskValue(0xffff, 0x8008, 22);
            }
        }

        /// <summary>
        /// Party passes 0x8010 = 0x8000 + 16, matching Party's allowed bit 0x10.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                    SetMaskValue(0xffff, 0x8010, 22);
            }
        }

        /// <summary>
        /// Edit-mode flags go under 44 with one bit per box. Temperature correction uses 0x01, and
        /// the day, night and depression temperatures follow with 0x02, 0x04 and 0x08.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                    SetMaskValue(1, 1, 44);
                else
                    SetMaskValue(1, 0, 44);
            }
        }

        /// <summary>
        /// Day temperature uses bit 0x02 under 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                    SetMaskValue(2, 2, 44);
                else
                    SetMaskValue(2, 0, 44);
            }
        }

        /// <summary>
        /// Night temperature uses bit 0x04 under 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                    SetMaskValue(4, 4, 44);
                else
                    SetMaskValue(4, 0, 44);
            }
        }

        /// <summary>
        /// Depression temperature uses bit 0x08 under 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                    SetMaskValue(8, 8, 44);
                else
                    SetMaskValue(8, 0, 44);
            }
        }

        /// <summary>
        /// Cooling day temperature uses bit 0x10 under 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                    SetMaskValue(16, 16, 44);
                else
                    SetMaskValue(16, 0, 44);
            }
        }

        /// <summary>
        /// Cooling night temperature uses bit 0x20 under 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                    SetMaskValue(32, 32, 44);
                else
                    SetMaskValue(32, 0, 44);
            }
        }

        /// <summary>
        /// Cooling depression temperature uses bit 0x40 under 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                    SetMaskValue(64, 64, 44);
                else
                    SetMaskValue(64, 0, 44);
            }
        }

        /// <summary>
        /// Time uses bit 0x80 under 44, the top bit of the low byte.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                    SetMaskValue(128, 128, 44);
                else
                    SetMaskValue(128, 0, 44);
            }
        }

        /// <summary>
        /// Time program uses 0x400 (1024), above presence mode 0x100 and fan mode 0x200 in the
        /// handlers below.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                    SetMaskValue(1024, 1024, 44);
                else
                    SetMaskValue(1024, 0, 44);
            }
        }

        /// <summary>
        /// Presence mode editing uses bit 0x100 (256) under 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                    SetMaskValue(256, 256, 44);
                else
                    SetMaskValue(256, 0, 44);
            }
        }

        /// <summary>
        /// Fan mode editing uses bit 0x200 (512) under 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                    SetMaskValue(512, 512, 44);
                else
                    SetMaskValue(512, 0, 44);
            }
        }

        /// <summary>
        /// Allowed fan modes go under 46 in the same checked/cleared pattern: Auto 0x01, Off 0x02,
        /// then Man1–Man3 with 0x04, 0x08 and 0x10.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                    SetMaskValue(1, 1, 46);
                else
                    SetMaskValue(1, 0, 46);
            }
        }

        /// <summary>
        /// Off uses bit 0x02 under 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                    SetMaskValue(2, 2, 46);
                else
                    SetMaskValue(2, 0, 46);
            }
        }

        /// <summary>
        /// Man1 uses bit 0x04 under 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                    SetMaskValue(4, 4, 46);
                else
                    SetMaskValue(4, 0, 46);
            }
        }

        /// <summary>
        /// Man2 uses bit 0x08 under 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                    SetMaskValue(8, 8, 46);
                else
                    SetMaskValue(8, 0, 46);
            }
        }

        /// <summary>
        /// Man3 uses bit 0x10 under 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                    SetMaskValue(16, 16, 46);
                else
                    SetMaskValue(16, 0, 46);
            }
        }

        /// <summary>
        /// The chosen fan mode goes under 23 in the same form as the presence mode: 0xffff, then
        /// 0x8000 plus the allowed bit, so Auto passes 0x8001.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                    SetMaskValue(0xffff, 0x8001, 23);
            }
        }

        /// <summary>
        /// Off passes 0x8002.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                    SetMaskValue(0xffff, 0x8002, 23);
            }
        }

        /// <summary>
        /// Man1 passes 0x8004.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                    SetMaskValue(0xffff, 0x8004, 23);
            }
        }

        /// <summary>
        /// Man2 passes 0x8008.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                    SetMaskValue(0xffff, 0x8008, 23);
            }
        }

        /// <summary>
        /// Man3 passes 0x8010.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                    SetMaskValue(0xffff, 0x8010, 23);
            }
        }
        /// <summary>
        /// Parity is chosen under 4 with the pattern 0x11: None passes 0, Even 0x01, Odd 0x10. The
        /// three checks are separate ifs, and Equals compares exactly and is case-sensitive, so
        /// text matching none of them makes no call.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text.Equals("None"))
                {
                    SetMaskValue(0x11, 0, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text.Equals("Even"))
                {
                    SetMaskValue(0x11, 1, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text.Equals("Odd"))
                {
                    SetMaskValue(0x11, 16, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits also go under 4 but use bit 0x02, clear of parity's 0x11: One passes 0 and Two
        /// passes 2. Any other text makes no call.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text.Equals("One"))
                {
                    SetMaskValue(2, 0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text.Equals("Two"))
                {
                    SetMaskValue(2, 2, 4);
                }
            }
        }

        /// <summary>
        /// Here the checked state passes 0 for bit 0x01 under 25 and the other state passes 1, the
        /// reverse of the check-box handlers.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(1, 0, 25);
                    // The groupBox9/groupBox10 swap sits inside the allowwrite block, so with the
                    // flag false the group boxes keep their current Enabled state.
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(1, 1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Absolute correction passes bit 0x02 under 25; the unchecked branch passes 0, so
        /// unchecking this button clears the bit.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(2, 2, 25);
                }
                else
                {
                    SetMaskValue(2, 0, 25);
                }
            }
        }

        /// <summary>
        /// Stopping the fan when heating uses bit 0x04 under 25.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    SetMaskValue(4, 4, 25);
                }
                else
                {
                    SetMaskValue(4, 0, 25);
                }
            }
        }

        /// <summary>
        /// Stopping the fan when cooling uses bit 0x08 under 25.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    SetMaskValue(8, 8, 25);
                }
                else
                {
                    SetMaskValue(8, 0, 25);
                }
            }
        }

        /// <summary>
        /// The fan stage count is a two-bit field, pattern 0x30 under 25: one stage passes 0x20,
        /// two stages 0x10 and three stages 0. Each stage button calls only when checked.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked)
                {
                    SetMaskValue(0x30, 0x20, 25);
                }
            }
        }

        /// <summary>
        /// Two stages set pattern 0x30 to 0x10.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked)
                {
                    SetMaskValue(0x30, 0x10, 25);
                }
            }
        }

        /// <summary>
        /// Three stages pass 0 for both bits of 0x30.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                {
                    SetMaskValue(0x30, 0, 25);
                }
            }
        }

        /// <summary>
        /// Valve exercise uses bit 0x40 under 25.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    SetMaskValue(64, 64, 25);
                }
                else
                {
                    SetMaskValue(64, 0, 25);
                }
            }
        }

        /// <summary>
        /// Valve polarity NO uses bit 0x80 under 25; the handlers for 25 together cover 0x01
        /// through 0x80.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue(128, 128, 25);
                }
                else
                {
                    SetMaskValue(128, 0, 25);
                }
            }
        }

        /// <summary>
        /// Automatic fan reset uses bit 0x01 under 28.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    SetMaskValue(1, 1, 28);
                }
                else
                {
                    SetMaskValue(1, 0, 28);
                }
            }
        }

        /// <summary>
        /// When enabled, the first argument is 0xff02 with 2 as the second, while the other branch
        /// passes 2 and 0. Enabling also sets the slave-count box to "0" and locks it; disabling
        /// unlocks the box but leaves its text as it is.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue(0xff02, 2, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(2, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Display items go under 40: temperature 0x01, outside temperature 0x02, time 0x04.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                    SetMaskValue(1, 1, 40);
                else
                    SetMaskValue(1, 0, 40);
            }
        }

        /// <summary>
        /// Outside temperature uses bit 0x02 under 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                    SetMaskValue(2, 2, 40);
                else
                    SetMaskValue(2, 0, 40);
            }
        }

        /// <summary>
        /// Time display uses bit 0x04 under 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                    SetMaskValue(4, 4, 40);
                else
                    SetMaskValue(4, 0, 40);
            }
        }

        /// <summary>
        /// The DI2 alarm function uses bit 0x04 under 28.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue(4, 4, 28);
                }
                else
                {
                    SetMaskValue(4, 0, 28);
                }
            }
        }

        /// <summary>
        /// Resetting the temperature correction uses bit 0x08 under 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(8, 8, 28);
                }
                else
                {
                    SetMaskValue(8, 0, 28);
                }
            }
        }

        /// <summary>
        /// On/off regulation uses bit 0x10 under 28; the unchecked branch passes 0x00.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    SetMaskValue(0x10, 0x10, 28);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 28);
                }
            }
        }

        /// <summary>
        /// Quick edit mode is a whole value under 42 with pattern 0xff: None passes 0, Presence 1
        /// and Fan 2.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    SetMaskValue(0xff, 0x00, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    SetMaskValue(0xff, 0x01, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    SetMaskValue(0xff, 0x02, 42);
                }
            }
        }
        #endregion

        #region Page 4
       /// <summary>
       /// lastvalue is one field shared by the text boxes, so the box entered last owns it, and a
       /// rejected entry reverts to what that box showed on entry.
       /// </summary>
       private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 25.5 inclusive; ten times that is at most 255, which fits the
                    // 0xff pattern used for 41.
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // Holds the form's monitor across the call and the lastvalue update, so
                        // other code that locks on this form cannot run in between.
                        Monitor.Enter(this);
                        // Converts the text to tenths. Convert.ToInt64 rounds to the nearest whole
                        // number, so 12.34 becomes 123.4 and then 123, and 25.5 becomes 255.
                        ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        SetMaskValue(0xff, value, 41);
                        // lastvalue changes only after the call, so a later rejected entry reverts
                        // to this accepted text.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;                        
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out of range: nothing is written, a message is shown, and the saved text
                        // is put back.
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse failure, or any exception raised in the try block, gets the same message
                // and restore.
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 25.5)";
                caption = "Show time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Checks and writes the same way without needing Return, so moving focus away commits the
        /// entry; after Return has committed it, leaving writes the same value again.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0–25.5 range, scaled by ten under 41.
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(0xff, value, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the long push time's text for restore on a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Works like the show time handler but uses 43; the range and the scaling by ten match, so
        /// 1.5 becomes 15.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 25.5, at most 255 after scaling, within the 0xff pattern.
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        SetMaskValue(0xff, value, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 25,5)";
                caption = "Long push time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// On leaving the box, the long push time is checked and written under 43 just as on
        /// Return, and a rejected entry gets the message and the saved text.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue(0xff, value, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 25,5)";
                caption = "Long push time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the super long push time's text so a rejected entry can be put back, as the other
        /// Enter handlers do.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
        #endregion
        #endregion
    }
}
