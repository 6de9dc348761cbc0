/*
 * Sorts the weekly schedule entries by time and turns the form's mode, option and timing controls
 * into bit-masked writes through SetMaskValue. The sort works in place on the shared SCHEDULE
 * array, read here as seven day blocks of twelve longs, each holding six (time, value) pairs.
 * Every control handler first checks the shared allowwrite flag and does nothing while it is
 * false. Otherwise it passes three things to SetMaskValue: a mask, the bits to put under that
 * mask, and a target index. Checkboxes set or clear one bit, radio buttons send only when they
 * become checked, and the timing text boxes scale their number by ten into one byte. The timing
 * boxes share the lastvalue field, which their Enter handlers fill and which is put back when
 * input is rejected.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC013
    {
        /// <summary>
        /// Bubble-sorts each day's six (time, value) pairs into ascending time order. Each pair
        /// moves as a unit, so a value stays with its time. The days are sorted one after another
        /// in separate, identical blocks. Monday covers indices 54..65, and each later day starts
        /// 12 further on. Sunday ends at index 137, so SCHEDULE must hold at least 138 entries.
        /// </summary>
        private void sortprogram()
        {
            //Monday
            for (int a = 1; a < 11; a++)
            {
                // The variable b takes the values 54, 56, 58, 60, 62, because of the extra b++ at
                // the end of the body. Each b is the time slot of one pair, and it is compared
                // with the next pair's time at b + 2. The last comparison reads index 64, Monday's
                // sixth pair.
                for (int b = 54; b < 64; b++)
                {
                    // The comparison is strict, so pairs with equal times are never swapped and
                    // keep their order. Example: [54]=300, [55]=1, [56]=100, [57]=2 becomes
                    // [54]=100, [55]=2, [56]=300, [57]=1.
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long nextTime;
                        // The later pair's time and value are saved before it is overwritten,
                        // because the earlier pair is copied forward next.
                        nextTime = SCHEDULE[b + 2];
                        long nextValue;
                        nextValue = SCHEDULE[b + 3];


                        // The time moves first and the value after, so each pair stays matched
                        // with its own value.
                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = nextTime;

                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = nextValue;

                    }
                    // This moves b on to the next pair's time slot. Together with the loop's own
                    // increment, b advances by two, which keeps b on even offsets and never on a
                    // value slot.
                    b++;
                }
                // This second increment of a is what limits the day to five passes.
                a++;
            }

            //Tuesday
            for (int a = 1; a < 11; a++)
            {
                // Tuesday uses the same pass structure on indices 66..77, with comparisons at b =
                // 66 through 74.
                for (int b = 66; b < 76; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long nextTime;
                        nextTime = SCHEDULE[b + 2];
                        long nextValue;
                        nextValue = SCHEDULE[b + 3];


                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = nextTime;

                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = nextValue;

                    }
                    b++;
                }
                a++;
            }

            //Wednesday
            for (int a = 1; a < 11; a++)
            {
                // Wednesday uses the same pass structure on indices 78..89.
                for (int b = 78; b < 88; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long nextTime;
                        nextTime = SCHEDULE[b + 2];
                        long nextValue;
                        nextValue = SCHEDULE[b + 3];


                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = nextTime;

                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = nextValue;

                    }
                     b++;
                }
                a++;
            }

            //Thursday
            for (int a = 1; a < 11; a++)
            {
                // Thursday uses the same pass structure on indices 90..101.
                for (int b = 90; b < 100; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long nextTime;
                        nextTime = SCHEDULE[b + 2];
                        long nextValue;
                        nextValue = SCHEDULE[b + 3];


                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = nextTime;

                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = nextValue;

                    }
                    b++;
                }
                a++;
            }

            //Friday
            for (int a = 1; a < 11; a++)
            {
                // Friday uses the same pass structure on indices 102..113.
                for (int b = 102; b < 112; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long nextTime;
                        nextTime = SCHEDULE[b + 2];
                        long nextValue;
                        nextValue = SCHEDULE[b + 3];


                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = nextTime;

                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = nextValue;

                    }
                    b++;
                }
                a++;
            }

            //Saturday
            for (int a = 1; a < 11; a++)
            {
                // Saturday uses the same pass structure on indices 114..125.
                for (int b = 114; b < 124; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long nextTime;
                        nextTime = SCHEDULE[b + 2];
                        long nextValue;
                        nextValue = SCHEDULE[b + 3];


                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = nextTime;

                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = nextValue;

                    }
                    b++;
                }
                a++;
            }

            //Sunday
            for (int a = 1; a < 11; a++)
            {
                // Sunday uses the same pass structure on indices 126..137, the highest SCHEDULE
                // indices this method touches.
                for (int b = 126; b < 136; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long nextTime;
                        nextTime = SCHEDULE[b + 2];
                        long nextValue;
                        nextValue = SCHEDULE[b + 3];


                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = nextTime;

                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = nextValue;

                    }
                    b++;
                }
                a++;
            }

        }

        /// <summary>
        /// Sets or clears bit 0x0001 at index 45 to match the checkbox. The Day checkbox below
        /// drives the same bit, so whichever of the two changes last decides its state.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, the event is ignored and nothing is sent. This lets code
            // change the control without writing back.
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    // Mask and value are the same bit: a checked box sends 0x0001 under mask
                    // 0x0001, and an unchecked box sends 0x0000 under the same mask.
                    SetMaskValue(0x0001, 0x0001, 45);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x0002 at index 45. The Night checkbox shares this bit.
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
        /// Sets or clears bit 0x0004 at index 45. The Depression checkbox shares this bit.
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
        /// Drives bit 0x0001 at index 45, the same bit as the Comfort checkbox.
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
        /// Drives bit 0x0002 at index 45, the same bit as the Precomfort checkbox.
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
        /// Drives bit 0x0004 at index 45, the same bit as the Economy checkbox.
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
        /// Sets or clears bit 0x0008 at index 45.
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
        /// Sets or clears bit 0x0010 at index 45, the highest bit any checkbox uses at this index.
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

        /// <summary>
        /// Sends a presence mode to index 22 when this radio button becomes checked. Unchecking is
        /// ignored, so when the selection moves within the group, only the newly checked button
        /// sends.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    // Mask 0xFFFF covers the whole word, and the value combines 0x8000 with the
                    // mode bit, here 0x0001.
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8002 under the full-word mask to index 22 when checked.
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

        /// <summary>
        /// Sends 0x8004 to index 22 when checked.
        /// </summary>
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
        /// Sends 0x8001 to index 22, the same word the Comfort button sends.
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
        /// Sends 0x8002 to index 22, the same word the Precomfort button sends.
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
        /// Sends 0x8004 to index 22, the same value the Economy button sends.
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
        /// Sends 0x8008 to index 22 when checked.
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
        /// Sends 0x8010 to index 22 when checked.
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

        /// <summary>
        /// The EditModes checkboxes each own one bit at index 44. This one owns 0x0001, which it
        /// sets when checked and clears when unchecked.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(0x001, 0x001, 44);
                }
                else
                {
                    SetMaskValue(0x001, 0x000, 44);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0002 at index 44.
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
        /// Owns bit 0x0004 at index 44.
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
        /// Owns bit 0x0008 at index 44.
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
        /// Owns bit 0x0010 at index 44.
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
        /// Owns bit 0x0020 at index 44.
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
        /// Owns bit 0x0040 at index 44.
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
        /// Owns bit 0x0080 at index 44.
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
        /// Owns bit 0x0400 at index 44. The bits 0x0100 and 0x0200 below it belong to the
        /// PresenceMode and FanMode checkboxes.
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
        /// Owns bit 0x0100 at index 44.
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
        /// Owns bit 0x0200 at index 44.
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
        /// The FanMode allowed checkboxes each own one bit at index 46. This one owns 0x0001.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x001, 0x001, 46);
                }
                else
                {
                    SetMaskValue(0x001, 0x000, 46);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0002 at index 46.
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
        /// Owns bit 0x0004 at index 46.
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
        /// Owns bit 0x0008 at index 46.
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
        /// Owns bit 0x0010 at index 46.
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

        /// <summary>
        /// Fan mode radio buttons write index 23 the same way the presence buttons write index 22.
        /// Each sends 0x8000 plus its own bit under the full-word mask, and sends nothing when
        /// unchecked. This one sends 0x8001.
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
        /// Sends 0x8002 to index 23 when checked.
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
        /// Sends 0x8004 to index 23 when checked.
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
        /// Sends 0x8008 to index 23 when checked.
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
        /// Sends 0x8010 to index 23 when checked.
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

        /// <summary>
        /// Parity uses two bits (0x0011) of serial-options register 4: Even = 0x0001 and Odd =
        /// 0x0010. The "None" branch clears both parity bits. Text that matches none of the three
        /// sends nothing.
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
        /// Stop bits use bit 0x0002 at index 4. That mask does not overlap the parity mask 0x0011,
        /// so the two combo boxes change independent bits of the same word. "One" clears the bit,
        /// "Two" sets it, and any other text sends nothing.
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

        /// <summary>
        /// The bit sense is inverted here: checked sends 0x0000 for bit 0x0001 at index 25, and
        /// unchecked sends 0x0001. The else branch runs when this button loses its check, so
        /// selecting the other button in the group also switches groupBox9 and groupBox10.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x0001, 0x0000, 25);
                    // Exactly one of the two group boxes is enabled at a time, following this
                    // button's state.
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 0x0002 at index 25 is set while this button is checked and cleared when it loses the
        /// check.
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

        /// <summary>
        /// Bit 0x0004 at index 25 follows this button's checked state.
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
        /// Bit 0x0008 at index 25 follows this button's checked state.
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

        /// <summary>
        /// Bit 0x0040 at index 25 follows this button's checked state.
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
        /// Bit 0x0080 at index 25 follows this button's checked state.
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

        /// <summary>
        /// Bit 0x0001 at index 28 follows this button's checked state.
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

        /// <summary>
        /// Bit 0x0002 at index 28 follows this button's checked state, with different masks in the
        /// two branches.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // Mask 0xFF02 covers the upper byte as well as bit 0x0002, and the value has
                    // only 0x0002 set. Checking therefore also zeroes the upper byte at index 28,
                    // which matches the "0" placed in the slave-count box just below.
                    SetMaskValue(0xFF02, 0x0002, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    // The count box is locked while this option is checked, so its zero cannot be
                    // edited.
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Unchecking clears only bit 0x0002 and leaves the upper byte as it was. The
                    // count box is then editable again.
                    SetMaskValue(0x02, 0x000, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The ShowMode checkboxes each own one bit at index 40. This one owns 0x0001.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(0x001, 0x001, 40);
                }
                else
                {
                    SetMaskValue(0x001, 0x000, 40);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0002 at index 40.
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
        /// Owns bit 0x0004 at index 40.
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
        /// Bit 0x0004 at index 28 follows this button's checked state.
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

        /// <summary>
        /// Bit 0x0008 at index 28 follows this button's checked state.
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

        /// <summary>
        /// Bit 0x0010 at index 28 follows this button's checked state.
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
        /// The quick edit mode buttons write the low byte of index 42 as a number rather than as
        /// flags: 0 here, 1 for Presence and 2 for Fan. The upper byte lies outside mask 0x00FF.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    SetMaskValue(0x00FF, 0x0000, 42);
                }
            }
        }

        /// <summary>
        /// Writes 1 into the low byte of index 42 when checked.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    SetMaskValue(0x00FF, 0x0001, 42);
                }
            }
        }

        /// <summary>
        /// Writes 2 into the low byte of index 42 when checked.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    SetMaskValue(0x00FF, 0x0002, 42);
                }
            }
        }

        /// <summary>
        /// Remembers the text at focus entry so that rejected input can be reverted. The Enter
        /// handler of each timing box overwrites the same lastvalue field.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Checks and sends the value only when Return is pressed; other keys pass through
        /// untouched. This handler does not test allowwrite.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // The write and the lastvalue update run while holding the monitor on the
                        // form instance.
                        Monitor.Enter(this);
                        // Scaling by ten stores one decimal place in a byte: "12.3" gives 123
                        // (0x007B), and 25.5 gives 255, the largest value that fits.
                        // Convert.ToInt64 rounds to the nearest integer with ties to even, so 0.25
                        // gives 2.5 and then 2.
                        UInt16 valueforwrite = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        // The value goes into the low byte of index 41 under mask 0x00FF.
                        SetMaskValue(0x00FF, valueforwrite, 41);
                        // The accepted text becomes the new value to revert to.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string mesage = "Only number (0 -> 25.5)";
                        string title = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(mesage, title, buttons);
                        // Out-of-range input is replaced by the last accepted or entered text
                        // after the message box closes.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string mesage = "Only number (0 -> 25.5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(mesage, title, buttons);
                // This path covers parse failures, such as "abc" or an empty box, with the same
                // message and revert.
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write as the Return path whenever focus leaves the box. A
        /// value confirmed with Return is therefore sent again on leaving.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 valueforwrite = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(0x00FF, valueforwrite, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string mesage = "Only number (0 -> 25.5)";
                    string title = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(mesage, title, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string mesage = "Only number (0 -> 25.5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(mesage, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the long push box's text at focus entry in the shared lastvalue field.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Same Return-triggered check as ShowTime, with a range of 0 to 25.5, a scale of ten, and
        /// the result sent to the low byte of index 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // For example, "1.0" becomes 10 (0x000A) under mask 0x00FF at index 43.
                        UInt16 valueforwrite = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        // Index 43 also carries the super long push time in its upper byte. The
                        // 0x00FF mask keeps that byte out of this write.
                        SetMaskValue(0x00FF, valueforwrite, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string mesage = "Only number (0 -> 25,5)";
                        string title = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(mesage, title, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string mesage = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(mesage, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes on focus loss, exactly as the Return path above does.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 valueforwrite = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue(0x00FF, valueforwrite, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string mesage = "Only number (0 -> 25,5)";
                    string title = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(mesage, title, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string mesage = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(mesage, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the super long push box's text at focus entry in the shared lastvalue field.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Same validation as the long push box, but the scaled value goes into the upper byte of
        /// index 43.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The scaled value is shifted left by 8 before the cast. For example, 2.5
                        // gives 25, then 25 << 8 = 6400 (0x1900). The largest accepted input,
                        // 25.5, gives 255 << 8 = 0xFF00, which still fits in UInt16.
                        UInt16 valueforwrite = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // Mask 0xFF00 leaves the low byte, which holds the long push time,
                        // unchanged. With long push 1.0 and super long push 2.5, the two writes
                        // give 0x190A.
                        SetMaskValue(0xFF00, valueforwrite, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string mesage = "Only number (0 -> 25,5)";
                        string title = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(mesage, title, buttons);
                        // Rejected input restores lastvalue. The catch below does the same for
                        // text that cannot be parsed.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string mesage = "Only number (0 -> 25,5)";
                string title = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(mesage, title, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
    }
}
