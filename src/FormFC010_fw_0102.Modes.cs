/*
 * Turns changes on the form's settings controls into masked writes to numbered words, and keeps
 * the switching-time schedule in order. Each checkbox, radio button and combo handler tests
 * allowwrite and, when it is true, calls SetMaskValue with a mask, a value and a word number, so
 * several controls share one word while each owns only its own bits. The time boxes work in
 * sequence: Enter saves the text to the shared lastvalue field, then KeyDown on Return or Leave
 * parses, range-checks, scales to tenths and writes, or else puts lastvalue back. sortprogram
 * reorders the time and partner pairs of SCHEDULE in place, inside seven fixed blocks.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class FormFC010_fw_0102 : Form
    {
        /// <summary>
        /// Sorts each of seven blocks of the schedule by switching time. A block holds six entries
        /// of two values, time first, then its partner.
        /// </summary>
        private void sortprogram()
        {
            // Five passes (x = 1, 3, 5, 7, 9) are enough for a bubble sort of six entries, since
            // each pass moves at least one more entry into its final place.
            for (int x = 1; x < 11; x = x + 2)
            {
                // The first block spans indices 54..65. The last compare reads 62 against 64, so
                // the loop stops before 64 to stay inside the block.
                for (int i = 54; i < 64; i = i + 2)
                {
                    {
                        // Only the even index (the time) is compared. A swap moves its odd partner
                        // as well, so pairs never come apart. Equal times are not swapped, so
                        // their order is kept.
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            // Both values of the later entry are saved first, because they are
                            // overwritten next.
                            long nextTime = SCHEDULE[(i) + 2];
                            long nextValue = SCHEDULE[(i) + 3];
                            // Worked swap: with 54 = 900, 55 = A, 56 = 600, 57 = B, the four
                            // assignments leave 54 = 600, 55 = B, 56 = 900, 57 = A, so the smaller
                            // time now comes first and still sits next to its own partner.
                            SCHEDULE[(i) + 2] = SCHEDULE[(i)];
                            SCHEDULE[(i)] = nextTime;
                            // Partners move the same way as their times, so a time never ends up
                            // beside another entry's value.
                            SCHEDULE[(i) + 3] = SCHEDULE[(i) + 1];
                            SCHEDULE[(i) + 1] = nextValue;
                        }
                    }
                }
            }
            // Same pass over the second block, indices 66..77.
            for (int x = 1; x < 11; x = x + 2)
            {
                // The last i here is 74, which compares 74 with 76, the final time slot of this
                // block. A bound of 78 would compare against 78, the first time of the third
                // block, and could move entries across the block border.
                for (int i = 66; i < 76; i = i + 2)
                {
                    {
                        // A block whose times already rise from first to last goes through all
                        // five passes without a single write, because no compare is true.
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long nextTime = SCHEDULE[(i) + 2];
                            long nextValue = SCHEDULE[(i) + 3];
                            SCHEDULE[(i) + 2] = SCHEDULE[(i)];
                            SCHEDULE[(i)] = nextTime;
                            SCHEDULE[(i) + 3] = SCHEDULE[(i) + 1];
                            SCHEDULE[(i) + 1] = nextValue;
                        }
                    }
                }
            }
            // Third block, indices 78..89.
            for (int x = 1; x < 11; x = x + 2)
            {
                // The last compare in this block is 86 against 88.
                for (int i = 78; i < 88; i = i + 2)
                {
                    {
                        // Worked pass: times 30, 10, 20 at 78, 80 and 82 become 10, 30, 20 after
                        // the first compare and 10, 20, 30 after the second, all within one pass
                        // of x.
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long nextTime = SCHEDULE[(i) + 2];
                            long nextValue = SCHEDULE[(i) + 3];
                            SCHEDULE[(i) + 2] = SCHEDULE[(i)];
                            SCHEDULE[(i)] = nextTime;
                            SCHEDULE[(i) + 3] = SCHEDULE[(i) + 1];
                            SCHEDULE[(i) + 1] = nextValue;
                        }
                    }
                }
            }
            // Fourth block, indices 90..101.
            for (int x = 1; x < 11; x = x + 2)
            {
                // The last compare in this block is 98 against 100.
                for (int i = 90; i < 100; i = i + 2)
                {
                    {
                        // A small time that starts at the end moves up only one slot per pass, so
                        // it needs every pass. For example, times 50, 40, 30, 20, 10, 5 are only
                        // in order after the fifth pass, which puts 5 at index 90.
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long nextTime = SCHEDULE[(i) + 2];
                            long nextValue = SCHEDULE[(i) + 3];
                            SCHEDULE[(i) + 2] = SCHEDULE[(i)];
                            SCHEDULE[(i)] = nextTime;
                            SCHEDULE[(i) + 3] = SCHEDULE[(i) + 1];
                            SCHEDULE[(i) + 1] = nextValue;
                        }
                    }
                }
            }
            // Fifth block, indices 102..113.
            for (int x = 1; x < 11; x = x + 2)
            {
                // The last compare in this block is 110 against 112.
                for (int i = 102; i < 112; i = i + 2)
                {
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long nextTime = SCHEDULE[(i) + 2];
                            long nextValue = SCHEDULE[(i) + 3];
                            SCHEDULE[(i) + 2] = SCHEDULE[(i)];
                            SCHEDULE[(i)] = nextTime;
                            SCHEDULE[(i) + 3] = SCHEDULE[(i) + 1];
                            SCHEDULE[(i) + 1] = nextValue;
                        }
                    }
                }
            }
            // Sixth block, indices 114..125.
            for (int x = 1; x < 11; x = x + 2)
            {
                // The last compare in this block is 122 against 124.
                for (int i = 114; i < 124; i = i + 2)
                {
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long nextTime = SCHEDULE[(i) + 2];
                            long nextValue = SCHEDULE[(i) + 3];
                            SCHEDULE[(i) + 2] = SCHEDULE[(i)];
                            SCHEDULE[(i)] = nextTime;
                            SCHEDULE[(i) + 3] = SCHEDULE[(i) + 1];
                            SCHEDULE[(i) + 1] = nextValue;
                        }
                    }
                }
            }
            // Seventh block, indices 126..137. Each block starts 12 indices after the one before
            // it.
            for (int x = 1; x < 11; x = x + 2)
            {
                // The last compare is 134 against 136, so index 137, the partner of the final
                // entry, is the highest index this method touches. Indices below 54 are never read
                // or written here.
                for (int i = 126; i < 136; i = i + 2)
                {
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long nextTime = SCHEDULE[(i) + 2];
                            long nextValue = SCHEDULE[(i) + 3];
                            SCHEDULE[(i) + 2] = SCHEDULE[(i)];
                            SCHEDULE[(i)] = nextTime;
                            SCHEDULE[(i) + 3] = SCHEDULE[(i) + 1];
                            SCHEDULE[(i) + 1] = nextValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Allowed presence modes are bits in word 45. Each checkbox passes its bit as the mask,
        /// with the bit itself to set it or 0 to clear it.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // allowwrite gates every handler here, so changes made to the controls while it is
            // false send nothing.
            if (allowwrite == true)
            {
                // Checked writes the bit and unchecked writes 0 under the same mask, so only bit 1
                // of word 45 changes, and the other allowed-mode bits stay with their own
                // checkboxes.
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
                {
                    SetMaskValue(1, 1, 45);
                }
                else
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }

        /// <summary>
        /// Precomfort owns bit 2 of word 45. As with Comfort, one handler covers both the set case
        /// and the clear case.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
                {
                    SetMaskValue(2, 2, 45);
                }
                else
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }

        /// <summary>
        /// Economy owns bit 4. With Comfort, Precomfort and Economy all checked, these three bits
        /// add up to 1 + 2 + 4 = 7 in word 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
                {
                    SetMaskValue(4, 4, 45);
                }
                else
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }

        /// <summary>
        /// The Day, Night and Depression checkboxes use the same bits of word 45 (1, 2, 4) as
        /// Comfort, Precomfort and Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            // Because Day writes the same bit as Comfort, checking either of the two sets bit 1,
            // and unchecking either of them clears it, whatever state the other checkbox shows.
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
                {
                    SetMaskValue(1, 1, 45);
                }
                else
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }

        /// <summary>
        /// Night shares bit 2 with Precomfort, so whichever of the two changed last decides the
        /// bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
                {
                    SetMaskValue(2, 2, 45);
                }
                else
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }

        /// <summary>
        /// Depression shares bit 4 with Economy, so whichever of the two changed last decides the
        /// bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
                {
                    SetMaskValue(4, 4, 45);
                }
                else
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }

        /// <summary>
        /// Auto and Party are bits 8 and 16 of word 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            // Among these handlers, Auto and Party are the only allowed modes with no second
            // checkbox on the same bit.
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue(8, 8, 45);
                }
                else
                {
                    SetMaskValue(8, 0, 45);
                }
            }
        }

        /// <summary>
        /// With every distinct bit allowed, the five masks used for word 45 hold 1 + 2 + 4 + 8 + 16
        /// = 31.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
                {
                    SetMaskValue(16, 16, 45);
                }
                else
                {
                    SetMaskValue(16, 0, 45);
                }
            }
        }

        /// <summary>
        /// The active presence mode goes to word 22. The value is 32768 plus the mode's single bit,
        /// so Comfort is 32768 + 1 = 32769. Only the checked button writes; the one being unchecked
        /// is ignored.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // Switching from Comfort to Precomfort runs this handler with Checked false and the
            // Precomfort handler with Checked true, so exactly one write reaches word 22 for each
            // switch.
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    // Mask 65535 covers all 16 bits, so the whole value is replaced at once: the
                    // previous mode's bit is cleared in the same call that sets the new one, and
                    // 32768 stays set each time.
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    // 32770 is 32768 + 2, the Precomfort bit.
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // 32772 is 32768 + 4, the Economy bit.
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    // This handler passes mask 1048575, which is wider than the 65535 used by the
                    // other mode buttons.
                    SetMaskValue(1048575, 32772, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                {
                    // Day writes the same 32769 as Comfort, so word 22 alone does not show which
                    // of the two buttons set it.
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                {
                    // Night writes the same 32770 as Precomfort.
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    // Depression writes the same 32772 as Economy, here under the 65535 mask.
                    SetMaskValue(65535, 32772, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    // Auto is 32768 + 8 = 32776, and Party (below) is 32768 + 16 = 32784.
                    SetMaskValue(65535, 32776, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                {
                    // Party is the highest mode, 32768 + 16 = 32784, still inside the 65535 mask.
                    SetMaskValue(65535, 32784, 22);
                }
            }
        }

        /// <summary>
        /// Editable items are bits in word 44. They run 1, 2, 4, ... 128, then 256 for presence
        /// mode, 512 for fan mode and 1024 for the time program.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Each item in this group writes only its own bit of word 44, so any mix can be
                // enabled at once. All eleven items checked give 1 + 2 + ... + 1024 = 2047.
                if (Chb_EditModes_TempCorrection.Checked == true)
                {
                    SetMaskValue(1, 1, 44);
                }
                else
                {
                    SetMaskValue(1, 0, 44);
                }
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // DayTemp owns bit 2 of word 44 and clears only that bit when unchecked.
                if (Chb_EditModes_DayTemp.Checked == true)
                {
                    SetMaskValue(2, 2, 44);
                }
                else
                {
                    SetMaskValue(2, 0, 44);
                }
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // NightTemp owns bit 4.
                if (Chb_EditModes_NightTemp.Checked == true)
                {
                    SetMaskValue(4, 4, 44);
                }
                else
                {
                    SetMaskValue(4, 0, 44);
                }
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // DepressTemp owns bit 8, the last of the heating temperatures. The cooling items
                // carry on the doubling with 16, 32 and 64.
                if (Chb_EditModes_DepressTemp.Checked == true)
                {
                    SetMaskValue(8, 8, 44);
                }
                else
                {
                    SetMaskValue(8, 0, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // CoolingDayTemp owns bit 16.
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
                {
                    SetMaskValue(16, 16, 44);
                }
                else
                {
                    SetMaskValue(16, 0, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // CoolingNightTemp owns bit 32.
                if (Chb_EditModes_CoolingNightTemp.Checked == true)
                {
                    SetMaskValue(32, 32, 44);
                }
                else
                {
                    SetMaskValue(32, 0, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // CoolingDepressTemp owns bit 64.
                if (Chb_EditModes_CoolingDepressTemp.Checked == true)
                {
                    SetMaskValue(64, 64, 44);
                }
                else
                {
                    SetMaskValue(64, 0, 44);

                }
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Time owns 128, the top bit of the low byte of word 44.
                if (Chb_EditModes_Time.Checked == true)
                {
                    SetMaskValue(128, 128, 44);
                }
                else
                {
                    SetMaskValue(128, 0, 44);
                }
            }
        }

        /// <summary>
        /// The time program uses bit 1024, the highest bit of word 44 used here, even though it
        /// appears before the presence and fan mode items.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Unchecking writes 0 under mask 1024, so the presence and fan mode bits, 256 and
                // 512, are left as they are.
                if (Chb_EditModes_TimeProgram.Checked == true)
                {
                    SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // 256 is the first bit above the low byte of word 44.
                if (Chb_EditModes_PresenceMode.Checked == true)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }
        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // 512 sits between presence mode (256) and the time program (1024).
                if (Chb_EditModes_FanMode.Checked == true)
                {
                    SetMaskValue(512, 512, 44);
                }
                else
                {
                    SetMaskValue(512, 0, 44);
                }
            }
        }

        /// <summary>
        /// Allowed fan modes are bits 1..16 of word 46, in the order Auto, Off, Man1, Man2, Man3.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 1 of word 46. Each fan checkbox writes only its own bit, so all five allowed
                // fan modes together give 31.
                if (Chb_FanMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue(1, 1, 46);
                }
                else
                {
                    SetMaskValue(1, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Off owns bit 2 of word 46.
                if (Chb_FanMode_Allowed_Off.Checked == true)
                {
                    SetMaskValue(2, 2, 46);
                }
                else
                {
                    SetMaskValue(2, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Man1 owns bit 4.
                if (Chb_FanMode_Allowed_Man1.Checked == true)
                {
                    SetMaskValue(4, 4, 46);
                }
                else
                {
                    SetMaskValue(4, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Man2 owns bit 8.
                if (Chb_FanMode_Allowed_Man2.Checked == true)
                {
                    SetMaskValue(8, 8, 46);
                }
                else
                {
                    SetMaskValue(8, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Man3 owns 16, the highest allowed fan mode bit.
                if (Chb_FanMode_Allowed_Man3.Checked == true)
                {
                    SetMaskValue(16, 16, 46);
                }
                else
                {
                    SetMaskValue(16, 0, 46);
                }
            }
        }

        /// <summary>
        /// The active fan mode goes to word 23 with the same 32768 + bit encoding as the presence
        /// mode. For example, Man2 is 32768 + 8 = 32776.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Auto writes 32769, the same number Comfort writes. It goes to word 23 instead of
                // word 22, so the two never overwrite each other.
                if (Rb_FanMode_Set_Auto.Checked == true)
                {
                    SetMaskValue(65535, 32769, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Off.Checked == true)
                {
                    // Off is 32768 + 2 = 32770.
                    SetMaskValue(65535, 32770, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man1.Checked == true)
                {
                    // Man1 is 32768 + 4 = 32772.
                    SetMaskValue(65535, 32772, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man2.Checked == true)
                {
                    SetMaskValue(65535, 32776, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man3.Checked == true)
                {
                    // Man3 is 32768 + 16 = 32784, the highest value written to word 23 here.
                    SetMaskValue(65535, 32784, 23);
                }
            }
        }

        /// <summary>
        /// Parity is chosen by the combo's text, so the item labels must match these strings
        /// exactly. Word 4 uses the bits covered by mask 17 (1 and 16): Even sets 1, Odd sets 16.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The three tests are separate ifs, but the text can equal only one of the
                // strings, so at most one write happens. Any other text, such as an empty combo,
                // writes nothing and leaves word 4 as it was.
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    // None writes 0 under mask 17, which clears both the Even bit and the Odd bit
                    // in one call.
                    SetMaskValue(17, 0, 4);
                }

                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(17, 1, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    // Odd writes 16 under mask 17, so bit 1 is cleared in the same call. These
                    // handlers never set both bits together.
                    SetMaskValue(17, 16, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits are bit 2 of word 4: clear for one stop bit, set for two.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Text other than "One" or "Two" writes nothing and leaves bit 2 of word 4
                // unchanged.
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    // Mask 2 does not overlap the parity mask 17 (1 + 16), so changing stop bits
                    // never disturbs parity, and the reverse holds too.
                    SetMaskValue(2, 0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(2, 2, 4);
                }
            }
        }

        /// <summary>
        /// Hotel mode clears bit 1 of word 25, and any other choice sets it. The two group boxes
        /// switch so that only the settings for the chosen mode can be edited.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // This one handler runs both when Hotel is checked and when another option in its
                // group takes the check, so on its own it keeps bit 1 of word 25 and the two group
                // boxes in step.
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue(1, 0, 25);
                    // Because the group box switch sits inside the allowwrite test, the boxes keep
                    // their old enabled state when Hotel changes while allowwrite is false.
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
        /// Bits 2, 4, 8, 64 and 128 of word 25 are single on/off flags, set when the named option
        /// is checked and cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // When Absolute loses the check to the other option of its pair, the else branch
                // clears bit 2, so this handler covers both choices.
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue(2, 2, 25);
                }
                else
                {
                    SetMaskValue(2, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 4 of word 25 is set while the Enable option is checked and cleared when its
                // partner takes the check.
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true)
                {
                    SetMaskValue(4, 4, 25);
                }
                else
                {
                    SetMaskValue(4, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 8 of word 25 works the same way for the cooling case.
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true)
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
        /// Fan stage count is the two-bit field under mask 48 in word 25: 1 stage writes 32, 2
        /// stages 16, and 3 stages 0.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Mask 48 covers 16 and 32, so each stage choice replaces both bits: 1 stage gives
                // the pair 1 0, 2 stages give 0 1, 3 stages give 0 0, and 1 1 is never written.
                if (Rb_ControllerSettings_NumberFanStage_1.Checked == true)
                {
                    SetMaskValue(48, 32, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked == true)
                {
                    SetMaskValue(48, 16, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Writing 0 under mask 48 clears both stage bits, which is how 3 stages is stored.
                if (Rb_ControllerSettings_NumberFanStage_3.Checked == true)
                {
                    SetMaskValue(48, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 64 of word 25 follows the checked state of the On option.
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue(64, 64, 25);
                }
                else
                {
                    SetMaskValue(64, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // With polarity at 128, the word 25 bits used here (1, 2, 4, 8, 16, 32, 64, 128)
                // fill the whole low byte.
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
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
        /// Word 28 holds further flags: 1 auto reset fan, 2 slave, 4 DI2 alarm, 8 reset temp
        /// correction, 16 on/off regulation.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 1 of word 28 follows the Enable option, and the else branch clears it when
                // the other option is chosen.
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
                {
                    SetMaskValue(1, 1, 28);
                }
                else
                {
                    SetMaskValue(1, 0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked == true)
                {
                    // Enabling slave also passes the high byte (65280) in the mask with value 0.
                    // The slave count box is then shown as 0 and locked.
                    SetMaskValue(2 + 65280, 2, 28);
                    // The box is filled with 0 after the write. Since Enabled is then false, the
                    // count cannot be edited until slave is turned off.
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Only bit 2 is cleared here. The count box is unlocked so a slave count can
                    // be entered again.
                    SetMaskValue(2, 0, 28);
                    // The text is left as it is, so after an earlier enable the box still reads 0
                    // until a new count is typed.
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Display options are bits 1, 2 and 4 of word 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bits 1, 2 and 4 of word 40 combine freely, and all three checked give 7.
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue(1, 1, 40);
                }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(2, 2, 40);
                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(4, 4, 40);
                }
                else
                {
                    SetMaskValue(4, 0, 40);
                }
            }
        }


        /// <summary>
        /// DI2 alarm owns bit 4 of word 28, between slave (2) and reset temp correction (8).
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true)
                {
                    SetMaskValue(4, 4, 28);
                }
                else
                {
                    SetMaskValue(4, 0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 8 of word 28 is set while Enable is checked and cleared when its partner is
                // chosen.
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(8, 8, 28);
                }
                else
                {
                    SetMaskValue(8, 0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 16 of word 28 is set for on/off regulation. Choosing the other regulation
                // type runs the else branch, which clears it.
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked == true)
                {
                    SetMaskValue(16, 16, 28);
                }
                else
                {
                    SetMaskValue(16, 0, 28);
                }
            }
        }

        /// <summary>
        /// Quick edit mode is the low byte of word 42 as a number: 0 none, 1 presence, 2 fan.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Mask 255 replaces the whole low byte, so the quick edit mode is a number, not a
                // set of flags: choosing Fan after Presence leaves 2, not 3.
                if (Rb_ControllerSettings_QuickEditMode_None.Checked == true)
                {
                    SetMaskValue(255, 0, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked == true)
                {
                    // Presence stores 1.
                    SetMaskValue(255, 1, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked == true)
                {
                    // Fan stores 2.
                    SetMaskValue(255, 2, 42);
                }
            }
        }

        /// <summary>
        /// The text on entering the box is kept, so an invalid entry can be put back later.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every time box here, so it holds the text of
            // whichever box was entered most recently. The refusal paths below depend on Enter
            // having run for this same box.
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// The value is only written when Return is pressed. Other keys pass through without being
        /// checked.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.Return and Keys.Enter have the same value in Windows Forms, so the main
                // Enter key matches this test.
                if (e.KeyCode == Keys.Return)
                {
                    // The text is parsed with the current culture, so the decimal separator
                    // depends on the system settings. Text that is not a number throws and lands
                    // in the catch below.
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        // The lock is taken on the form instance and held across the write and the
                        // update of the restore point. Any other code that locks the same form
                        // waits until Exit.
                        Monitor.Enter(this);
                        // The value is stored in tenths of a second, so 2.5 becomes 25, and the
                        // upper limit 25.5 becomes 255, which is the most that fits the 255 mask
                        // of word 41.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        // val is at most 255 here, so both the ushort cast and the 255 mask hold
                        // it. Convert.ToInt64 rounds to the nearest whole number, so 2.56 gives
                        // 25.6 and then 26, not 25.
                        SetMaskValue(255, val, 41);
                        // The accepted text becomes the new restore point.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // A value outside 0..25.5 is refused and the box goes back to its last
                        // accepted text.
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // The dialog is modal, so the old text is restored only after the user
                        // closes it.
                        result = MessageBox.Show(message, caption, buttons);
                        // Restoring lastvalue puts back the text saved on Enter or at the last
                        // accepted entry, and nothing is written.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // A parse failure is handled the same way as an out-of-range value.
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box runs the same check and write as Return, so a value is stored even when
        /// Return is never pressed.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {


                // Neither this handler nor the KeyDown handler tests allowwrite. After Return has
                // already written a value, leaving the box writes the same value once more.
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // Example: 0 stays 0 and 25.5 becomes 255. A negative entry such as -0.1 never
                    // gets this far, because the lower bound test refuses it.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(255, val, 41);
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
                    // A refused entry is replaced with the saved text as focus moves away, so the
                    // box shows the restore point again.
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Text that cannot be parsed gets the same message and the same restore as an
                // out-of-range number.
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Long push time follows the same pattern as show time but writes to word 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            // This box shares lastvalue with the show-time box, so entering it overwrites whatever
            // show-time text was saved.
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Tenths again: 1.2 becomes 12, and 25.5 becomes 255.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        // Word 43 takes the same 0..255 range of tenths under mask 255 as word 41
                        // does.
                        SetMaskValue(255, val, 43);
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
                        // The old text comes back only after the dialog is closed, and no write
                        // takes place.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Unparsable text, including an empty box, lands here with the same message as an
                // out-of-range number.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box validates and writes the value the same way as Return.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {


                // Leaving runs the check whether or not Return was pressed first, so an accepted
                // value may be written twice.
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // Example: 10 becomes 100, which is written to word 43.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue(255, val, 43);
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
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // The restore uses the text saved when this box was last entered.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the current text as the value to restore if the next entry is refused.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // This only sets the restore point. lastvalue keeps this box's text until another
            // box's Enter replaces it.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
    }
}
