/*
 * Turns edits on the settings form into SetMaskValue calls against numbered words (4, 22, 23, 25,
 * 28, 40 to 46), and sorts the weekly time table held in SCHEDULE. Check-box handlers pass one
 * bit, either with that bit or with zero as the value. Radio-button handlers write only for the
 * button that has just become checked, and combo-box handlers map the selected text to a code.
 * Every check-box, radio-button and combo-box handler is gated by the shared allowwrite flag. The
 * three timing text boxes bypass that flag: they validate typed numbers, scale them by ten into
 * one byte of a word, and use the shared lastvalue field, filled on Enter, to restore rejected
 * input.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC091 : Form
    {
        #region ----- SCHEDULE SORT -----
        /// <summary>
        /// Sorts each of the seven day blocks of SCHEDULE into ascending time order in place,
        /// carrying each time's paired value with it, so the day's entries read chronologically.
        /// </summary>
        private void sortprogram()
        {
            // Starts lie twelve apart, so each day holds six time/value pairs in entries start to
            // start+11. The last day starts at 126, so entries up to 137 are read and written.
            int[] daystart = { 54, 66, 78, 90, 102, 114, 126 };

            // Each day is sorted on its own; entries never move from one day's block into
            // another's.
            foreach (int start in daystart)
            {
                // Runs five passes (pass = 1, 3, 5, 7, 9); the counter only counts. A bubble sort
                // over six items needs at most five passes, even when the day starts in fully
                // reversed order.
                for (int pass = 1; pass < 11; pass += 2)
                {
                    // Compares neighbouring times at even offsets: for start 54 the pairs are
                    // 54/56, 56/58, 58/60, 60/62 and 62/64. Stopping below start+10 keeps i+2 at
                    // most start+10, the sixth time.
                    for (int i = start; i < start + 10; i += 2)
                    {
                        // The strict comparison leaves equal times where they are, so two entries
                        // with the same time keep their order. Example: times 800 at 54 and 600 at
                        // 56 are swapped, giving 600 then 800.
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            // The later pair is saved before being overwritten, so both its time
                            // and its value survive the swap.
                            long nexttime = SCHEDULE[i + 2];
                            long nextvalue = SCHEDULE[i + 3];
                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = nexttime;
                            // The values at odd offsets are swapped with their times, so each
                            // value stays beside the time it was entered with.
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = nextvalue;
                        }
                    }
                }
            }
        }
        #endregion
        #region --- CheckBox'ES ---
        #region ----- ECM -----
        #region ----- PRESENCE MODE -----
        #region ----- ALLOWED MODES -----
        /// <summary>
        /// Each "allowed" presence handler controls one bit of word 45. When its box is checked,
        /// the handler passes the bit as both mask and value; when the box is cleared, it passes
        /// the same mask with zero. Comfort uses 0x0001.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is written while allowwrite is false. Programmatic changes to the box made
            // in that state do not reach SetMaskValue.
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 45);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Precomfort uses bit 0x0002 of word 45, in the same checked/cleared pattern as Comfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 45);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Economy uses bit 0x0004 of word 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 45);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Day passes the same mask and value as Comfort (0x0001 in word 45), so toggling either
        /// box writes the same bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 45);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Night passes the same bit as Precomfort (0x0002 in word 45).
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 45);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Depression passes the same bit as Economy (0x0004 in word 45).
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 45);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Auto uses bit 0x0008 of word 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 45);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Party uses bit 0x0010 of word 45, the highest bit the allowed-presence handlers pass.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 45);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 45);
                }
            }
        }
        #endregion

        #region ----- SET MODES -----
        /// <summary>
        /// Each SET presence radio writes word 22 under mask 0xFFFF, with 0x8000 combined with its
        /// mode's bit; Comfort gives 0x8001. The write happens only when the button becomes
        /// checked. The button being unchecked in the same group also raises CheckedChanged, but it
        /// writes nothing, so one selection produces one write.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Precomfort writes 0x8002 to word 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Day writes 0x8001, the same value as Comfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Night writes 0x8002, the same value as Precomfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Depression writes 0x8004 to word 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Auto writes 0x8008 to word 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        /// <summary>
        /// Party writes 0x8010 to word 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }
        #endregion
        #endregion

        #region ----- MODES EDIT-ABLE -----
        #region ----- EDIT MODE'S -----
        /// <summary>
        /// The edit-mode boxes each control one bit of word 44, set when checked and passed as zero
        /// when cleared. Temperature correction uses 0x0001.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 44);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Day temperature uses bit 0x0002 of word 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 44);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Night temperature uses bit 0x0004 of word 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 44);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Depression temperature uses bit 0x0008 of word 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 44);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Cooling day temperature uses bit 0x0010 of word 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 44);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Cooling night temperature uses bit 0x0020 of word 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 44);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Cooling depression temperature uses bit 0x0040 of word 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, 44);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Time uses bit 0x0080 of word 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 44);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Time program uses bit 0x0400, while presence mode and fan mode below use 0x0100 and
        /// 0x0200. The handlers are not in bit order, so check the mask rather than the position
        /// when adding one.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Presence mode uses bit 0x0100 of word 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Fan mode uses bit 0x0200 of word 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue(0x0200, 0x0200, 44);
                }
                else
                {
                    SetMaskValue(0x0200, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Fan control mode uses bit 0x0800 of word 44, the highest bit the edit-mode handlers
        /// pass.
        /// </summary>
        private void Chb_EditModes_FanControlMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanControlMode.Checked)
                {
                    SetMaskValue(0x0800, 0x0800, 44);
                }
                else
                {
                    SetMaskValue(0x0800, 0x0000, 44);
                }
            }
        }
        #endregion
        #region ----- FAN MODE -----
        #region ----- ALLOWED -----
        /// <summary>
        /// The allowed fan-mode boxes each control one bit of word 46, from 0x0001 for Auto up to
        /// 0x0010 for Man3, in the same checked/cleared pattern.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 46);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Off uses bit 0x0002 of word 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 46);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Man1 uses bit 0x0004 of word 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 46);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Man2 uses bit 0x0008 of word 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 46);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Man3 uses bit 0x0010 of word 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 46);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 46);
                }
            }
        }
        #endregion

        #region ----- SET FAN MODE -----
        /// <summary>
        /// Fan-mode radios write word 23 under mask 0xFFFF, with 0x8000 combined with the mode bit
        /// (Auto 0x8001 up to Man3 0x8010). Only the button that becomes checked writes.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 23);
                }
            }
        }

        /// <summary>
        /// Off writes 0x8002 to word 23.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 23);
                }
            }
        }

        /// <summary>
        /// Man1 writes 0x8004 to word 23.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
            }
        }

        /// <summary>
        /// Man2 writes 0x8008 to word 23.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
            }
        }

        /// <summary>
        /// Man3 writes 0x8010 to word 23.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);
                }
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion

        #region ----- SERIAL PORT SETTINGS -----
        /// <summary>
        /// Parity is one field of word 4, and every choice passes the same mask 0x0011: None gives
        /// 0x0000, Even gives 0x0001 and Odd gives 0x0010. The text is compared exactly, so any
        /// other text writes nothing. At most one of the separate ifs can match.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(0x0011, 0x0000, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(0x0011, 0x0001, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(0x0011, 0x0010, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use mask 0x0002 in word 4: One passes 0 and Two passes 0x0002. That bit lies
        /// outside the parity mask 0x0011, so the two combo boxes pass disjoint masks into the same
        /// word.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(0x0002, 0x0000, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(0x0002, 0x0002, 4);
                }
            }
        }
        #endregion

        #region ----- CONTROLLER SETTINGS -----
        #region ----- PRESENCE MODE -----
        /// <summary>
        /// Hotel has inverted sense. Checking it passes zero for bit 0x0001 of word 25, and the
        /// else branch, reached when this button is unchecked because its partner was chosen,
        /// passes 0x0001.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x0001, 0x0000, 25);
                    // Only one of groupBox9 and groupBox10 is enabled at a time, following the
                    // selected presence type. Because this sits inside the allowwrite gate, the
                    // groups are not switched while writes are disabled.
                    this.groupBox9.Enabled = true;
                    this.groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 25);
                    this.groupBox10.Enabled = true;
                    this.groupBox9.Enabled = false;
                }
            }
        }
        #endregion

        #region ----- TEMPERATURE CORRECTION -----
        /// <summary>
        /// Absolute temperature correction sets bit 0x0002 of word 25, and the other choice clears
        /// it through the else branch.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 25);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 25);
                }
            }
        }
        #endregion

        #region ----- STOP FAN WHEN -----
        /// <summary>
        /// Stop fan while heating uses bit 0x0004 of word 25: set when Enable is checked, zero
        /// otherwise.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 25);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// Stop fan while cooling uses bit 0x0008 of word 25.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 25);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 25);
                }
            }
        }
        #endregion

        #region ----- NUMBER FAN STAGE -----
        /// <summary>
        /// The fan stage count is a two-bit field under mask 0x0030 in word 25, with inverted
        /// coding: one stage gives 0x0020, two give 0x0010 and three give 0x0000. Only the newly
        /// checked button writes.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked)
                {
                    SetMaskValue(0x0030, 0x0020, 25);
                }
            }
        }

        /// <summary>
        /// Two stages passes 0x0010 under the 0x0030 mask.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked)
                {
                    SetMaskValue(0x0030, 0x0010, 25);
                }
            }
        }

        /// <summary>
        /// Three stages passes zero for the whole 0x0030 field.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                {
                    SetMaskValue(0x0030, 0x0000, 25);
                }
            }
        }
        #endregion

        #region ----- VALVE EXCERSIZE -----
        /// <summary>
        /// Valve exercise uses bit 0x0040 of word 25: set when On is checked, zero for the other
        /// choice.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, 25);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// Valve polarity uses bit 0x0080 of word 25, set for the NO button.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 25);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 25);
                }
            }
        }
        #endregion

        #region ----- AUTO RESET FAN -----
        /// <summary>
        /// Word 28 holds further flags: auto fan reset at 0x0001, the alarm function at 0x0004,
        /// temperature-correction reset at 0x0008 and on/off regulation at 0x0010. Each handler
        /// sets its bit when Enable is checked.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 28);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 28);
                }
            }
        }
        #endregion

        #region ----- SHOW MODE -----
        /// <summary>
        /// The show-mode boxes each control one bit of word 40: temperature 0x0001, outside
        /// temperature 0x0002, time 0x0004 and CO2 0x0008.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 40);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Outside temperature uses bit 0x0002 of word 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 40);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Time uses bit 0x0004 of word 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 40);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// CO2 uses bit 0x0008 of word 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_CO2.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 40);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 40);
                }
            }
        }
        #endregion
        #region ----- N4L2 ALARM FUNCTION -----
        /// <summary>
        /// The alarm function uses bit 0x0004 of word 28.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 28);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 28);
                }
            }
        }
        #endregion
        #region ----- RESET TEMPERATURE CORRECTION FUNCTION -----
        /// <summary>
        /// Temperature-correction reset uses bit 0x0008 of word 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 28);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 28);
                }
            }
        }
        #endregion
        #region ----- REGULATON TYPE -----
        /// <summary>
        /// Choosing on/off regulation sets bit 0x0010 of word 28, and the other choice passes zero.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 28);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 28);
                }
            }
        }
        /// <summary>
        /// The quick-edit mode goes into the low byte of word 42 (mask 0x00FF): None 0, Presence 1,
        /// Fan mode 2. Any other text writes nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    SetMaskValue(0x00FF, 0x0000, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0x00FF, 0x0001, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0x00FF, 0x0002, 42);
                }
            }
        }
        #endregion
        #region ----- SHOW TIME -----
        /// <summary>
        /// Saves the text shown on entry into lastvalue, the one field that all three timing boxes
        /// share. A rejected entry is later restored to this value or to the last accepted one.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }
        /// <summary>
        /// Only the Return key acts; every other key passes through with nothing checked or
        /// written. This handler does not consult allowwrite.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        // Holds the lock on the form instance across the write and the lastvalue
                        // update, so other code locking on this form is kept out during the pair.
                        Monitor.Enter(this);
                        // Tenths become a whole number that fits one byte: 12.3 gives 123 and 25.5
                        // gives 255. Convert.ToInt64 rounds half to even, so 1.25 becomes 12.5 and
                        // is stored as 12.
                        UInt16 valuetowrite = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)) * 10);
                        // The show time takes the low byte of word 41 (mask 0x00FF).
                        this.SetMaskValue(0x00FF, valuetowrite, 41);
                        // Recording the accepted text means a later bad entry reverts to this
                        // value rather than to the text present on focus.
                        this.lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers are not written; the user is told the range and the
                        // box reverts to lastvalue.
                        string messageBoxText = "Only number (0 -> 25,5)";
                        string caption = "Show time";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        var result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparsable text gets the same message and revert as an out-of-range number.
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                var result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box validates and writes without any key check, so tabbing away commits the
        /// entry. Pressing Return and then leaving writes the same value twice. This handler does
        /// not consult allowwrite either.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range test as on Return; an empty or non-numeric box throws and is handled
                // in the catch.
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // Same tenths scaling as on Return, for example 7.5 giving 75.
                    UInt16 valuetowrite = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)) * 10);
                    // Writes the same low byte of word 41 as the Return path.
                    this.SetMaskValue(0x00FF, valuetowrite, 41);
                    this.lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Rejected numbers leave word 41 untouched and restore the saved text.
                    string messageBoxText = "Only number (0 -> 25,5)";
                    string caption = "Show time";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    var result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Unparsable text reverts to lastvalue after the message.
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                var result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }
        #endregion
        #region ----- LONG PUSH TIME -----
        /// <summary>
        /// Saves the current text into the shared lastvalue field for a possible revert.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }
        /// <summary>
        /// Long push time follows the show-time pattern but writes the low byte of word 43. Only
        /// Return triggers validation.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 25.5; unparsable text reaches the catch.
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Tenths scaling: 3.2 becomes 32.
                        UInt16 valuetowrite = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)) * 10);
                        // Mask 0x00FF keeps this value in the low byte, leaving the high byte of
                        // word 43 for the super long push time.
                        this.SetMaskValue(0x00FF, valuetowrite, 43);
                        this.lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        var result = MessageBox.Show(messageBoxText, caption, button);
                        // Out-of-range input is not written and the box reverts to lastvalue.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                var result = MessageBox.Show(messageBoxText, caption, button);
                // Unparsable input reverts after the same message.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box commits the long push time the same way as Return, writing again if
        /// Return already did.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // Same tenths scaling into one byte, 0 to 255.
                    UInt16 valuetowrite = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)) * 10);
                    // Writes the low byte of word 43.
                    this.SetMaskValue(0x00FF, valuetowrite, 43);
                    this.lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    var result = MessageBox.Show(messageBoxText, caption, button);
                    // Rejected numbers restore the saved text without writing.
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                var result = MessageBox.Show(messageBoxText, caption, button);
                // Unparsable text restores the saved text.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        #endregion
        #region ----- SUPER LONG PUSH TIME -----
        /// <summary>
        /// Saves the current text into the shared lastvalue field before editing begins.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
        /// <summary>
        /// Super long push time shares word 43 with the long push time but occupies the high byte.
        /// It is written when Return is pressed.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same 0 to 25.5 range; unparsable text throws into the catch.
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The tenths value is shifted into the high byte: 2.5 becomes 25, then 25
                        // << 8 = 6400 (0x1900). The maximum, 255 << 8 = 0xFF00, still fits UInt16.
                        UInt16 valuetowrite = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // Mask 0xFF00 passes only the high byte, which the long push time's mask
                        // 0x00FF does not include.
                        this.SetMaskValue(0xFF00, valuetowrite, 43);
                        this.lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        var result = MessageBox.Show(messageBoxText, caption, button);
                        // Out-of-range input reverts the box to lastvalue without writing.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                var result = MessageBox.Show(messageBoxText, caption, button);
                // Unparsable input shows the message and reverts to lastvalue.
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        #endregion
        #endregion
    }
}
