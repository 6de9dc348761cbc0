/*
 * Turns the form's mode, fan, serial-port and controller controls into SetMaskValue calls, and
 * sorts seven blocks of the SCHEDULE array. Most handlers first check the shared allowwrite flag,
 * so while it is false the controls can change without any write. The show-time and long-push-time
 * text handlers do not check that flag. Check boxes write a bit pattern, or zero, under that same
 * pattern; radio buttons write only when they become checked; combo boxes choose the value from
 * their text. The numeric text boxes accept 0 to 25.5, scale it by ten and write it, and on bad
 * input they restore the text that their Enter handlers saved in the shared lastvalue field. None
 * of the handlers here call sortprogram.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFCR010_fw_0102 : Form
    {
        /// <summary>
        /// Sorts seven blocks of SCHEDULE, each twelve entries long: 54–65, 66–77, 78–89, 90–101,
        /// 102–113, 114–125 and 126–137. Each block is read as six pairs. The first entry of a pair
        /// is the sort key and the second entry moves with it. The sort is an ascending bubble
        /// sort. Pairs never cross from one block into another, because each block has its own pair
        /// of loops over its own index range.
        /// </summary>
        private void sortprogram()
        {
            // The extra i1++ at the bottom of the loop makes it run for i1 = 1, 3, 5, 7 and 9,
            // which is five passes. Five passes are enough for six pairs, since each pass moves
            // the largest remaining key to the end. Fully reversed keys 6,5,4,3,2,1 need all five
            // passes.
            for (int i1 = 1; i1 < 11; i1++)
            {
                // i also steps by two, because of the i++ at the end of the body, so it takes the
                // values 54, 56, 58, 60 and 62. The comparison at 62 reaches index 64, which is
                // the key of the last pair, and the swap reaches 65.
                for (int i = 54; i < 64; i++)
                {
                    // This compares the keys of two neighbouring pairs. Because the test is
                    // strictly greater, pairs with equal keys keep their order. Example: keys 300
                    // at 54 and 100 at 56 swap, leaving 100 at 54 and 300 at 56, and their
                    // companion values at 55 and 57 follow them.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // The later pair is saved first, because the next two assignments
                        // overwrite its slots with the earlier pair.
                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;
                        // The companion value is swapped in the same step as the key. If this were
                        // left out, a value would end up next to another pair's key.
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }
                    // This skips the companion entry, so the next comparison starts on the next
                    // key.
                    i++;

                }
                // This halves the number of outer passes, as described at the first loop. Changing
                // either increment changes how many passes each block gets.
                i1++;
            }
            // This is the same five-pass pair sort, applied to entries 66–77.
            for (int i2 = 1; i2 < 11; i2++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }
                    i++;
                }
                i2++;
            }
            // This is the same pair sort, applied to entries 78–89.
            for (int i3 = 1; i3 < 11; i3++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }
                    i++;
                }
                i3++;
            }
            // This is the same pair sort, applied to entries 90–101.
            for (int i4 = 1; i4 < 11; i4++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }
                    i++;

                }
                i4++;
            }
            // This is the same pair sort, applied to entries 102–113.
            for (int i5 = 1; i5 < 11; i5++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }
                    i++;
                }
                i5++;
            }
            // This is the same pair sort, applied to entries 114–125.
            for (int i6 = 1; i6 < 11; i6++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }
                    i++;
                }
                i6++;
            }
            // This is the last block, entries 126–137. Its final comparison reads index 136 and
            // its swap writes up to 137, so SCHEDULE must hold at least 138 entries.
            for (int i7 = 1; i7 < 11; i7++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }
                    i++;
                }
                i7++;
            }

        }


        /// <summary>
        /// The allowed-presence check boxes each own one bit of slot 45. Both branches pass the
        /// same mask, and only the value switches between the bit and zero.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a change to the box, for example one made by code filling
            // the form, writes nothing.
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    // Bit 0x01 is the lowest bit of slot 45.
                    SetMaskValue(0x01, 0x01, 45);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of slot 45 follows this box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue(0x02, 0x02, 45);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of slot 45 follows this box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                {
                    SetMaskValue(0x04, 0x04, 45);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// This writes the same bit 0x01 of slot 45 as the comfort box, so whichever of the two
        /// boxes changes last decides that bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue(0x01, 0x01, 45);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// This shares bit 0x02 of slot 45 with the precomfort box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue(0x02, 0x02, 45);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// This shares bit 0x04 of slot 45 with the economy box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                {
                    SetMaskValue(0x04, 0x04, 45);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of slot 45 is driven only by this box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x08, 0x08, 45);
                }
                else
                {
                    SetMaskValue(0x08, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of slot 45 is driven only by this box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue(0x10, 0x10, 45);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// The set-presence radio buttons write slot 22. A radio button raises CheckedChanged both
        /// when it is selected and when it is deselected. The Checked test lets only the newly
        /// selected button write.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    // The value 0x8001 is bit 15 plus the same one-hot bit, 0x01, that the comfort
                    // box uses in slot 45. It is written under a mask that covers the whole low
                    // sixteen bits.
                    SetMaskValue(0xffff, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    // This is bit 15 with 0x02.
                    SetMaskValue(0xffff, 0x8002, 22);
                }
            }

        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // This is bit 15 with 0x04.
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(0xfffff, 0x8004, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // This writes the same value, 0x8001, as the comfort button, so slot 22 cannot
                // tell day from comfort.
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(0xffff, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 0x8002 is the same value the precomfort button writes.
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(0xffff, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 0x8004 is the same value the economy button writes.
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(0xffff, 0x8004, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // This is bit 15 with 0x08.
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(0xffff, 0x8008, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // This is bit 15 with 0x10.
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(0xffff, 0x8010, 22);
                }
            }
        }

        /// <summary>
        /// The edit-mode check boxes each own one bit of slot 44. Checked writes the bit and
        /// unchecked writes zero under the same mask.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    // Bit 0x0001 of slot 44.
                    SetMaskValue(0x0001, 0x0001, 44);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    // Bit 0x0002 of slot 44.
                    SetMaskValue(0x0002, 0x0002, 44);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {

                    // Bit 0x0004 of slot 44.
                    SetMaskValue(0x0004, 0x0004, 44);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    // Bit 0x0008 of slot 44.
                    SetMaskValue(0x0008, 0x0008, 44);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    // Bit 0x0010 of slot 44.
                    SetMaskValue(0x0010, 0x0010, 44);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    // Bit 0x0020 of slot 44.
                    SetMaskValue(0x0020, 0x0020, 44);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    // Bit 0x0040 of slot 44.
                    SetMaskValue(0x0040, 0x0040, 44);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    // Bit 0x0080 of slot 44.
                    SetMaskValue(0x0080, 0x0080, 44);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    // This box uses bit 0x0400. That is above the 0x0100 and 0x0200 bits that the
                    // presence and fan edit boxes take below.
                    SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    // Bit 0x0100 of slot 44.
                    SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    // Bit 0x0200 of slot 44.
                    SetMaskValue(0x0200, 0x0200, 44);
                }
                else
                {
                    SetMaskValue(0x0200, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// The allowed-fan check boxes use slot 46, with bits 0x0001 to 0x0010, one bit per box.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    // Bit 0x0001 of slot 46.
                    SetMaskValue(0x0001, 0x0001, 46);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    // Bit 0x0002 of slot 46.
                    SetMaskValue(0x0002, 0x0002, 46);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    // Bit 0x0004 of slot 46.
                    SetMaskValue(0x0004, 0x0004, 46);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    // Bit 0x0008 of slot 46.
                    SetMaskValue(0x0008, 0x0008, 46);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    // Bit 0x0010 of slot 46.
                    SetMaskValue(0x0010, 0x0010, 46);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// The set-fan radio buttons mirror the set-presence ones. They use slot 23, the full
        /// low-sixteen-bit mask and bit 15, and they write only when selected.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    // 0x8001 is bit 15 plus the 0x0001 bit that the allowed-auto box uses in slot
                    // 46.
                    SetMaskValue(0xffff, 0x8001, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    // This is bit 15 with 0x0002.
                    SetMaskValue(0xffff, 0x8002, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    // This is bit 15 with 0x0004.
                    SetMaskValue(0xffff, 0x8004, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    // This is bit 15 with 0x0008.
                    SetMaskValue(0xffff, 0x8008, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    // This is bit 15 with 0x0010.
                    SetMaskValue(0xffff, 0x8010, 23);
                }
            }
        }

        /// <summary>
        /// Parity uses register 4 under mask 17 (0x11, bits 0 and 4). Even gives 0x01 and Odd gives
        /// 0x10 within that mask. None writes 0 within that mask.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The choice is matched against the displayed text, not the index. Text other than
                // these three strings writes nothing, and no more than one of the three tests can
                // match.
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(17, 0, 4);
                }


                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(17, 1, 4);
                }


                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(17, 16, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits share slot 4 with parity but use mask 2, which is bit 1. That bit is outside
        /// the 0x11 parity mask.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    // "One" clears bit 1 and "Two" sets it. Any other text writes nothing.
                    SetMaskValue(2, 0, 4);
                }

                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(2, 2, 4);
                }
            }
        }

        /// <summary>
        /// The logic is inverted here: selecting Hotel clears bit 0x0001 of slot 25, and selecting
        /// the other button in the group sets it. The else branch runs on the deselect event of
        /// this button.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x0001, 0x0000, 25);
                    // Exactly one of groupBox9 and groupBox10 is left enabled, matching the bit
                    // just written. This happens only when allowwrite is true, so loading values
                    // with writes blocked does not change the group boxes.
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
        /// Bit 0x0002 of slot 25 is set when Absolute is selected and cleared when the button is
        /// deselected.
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
        /// Bit 0x0004 of slot 25 follows this button.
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
        /// Bit 0x0008 of slot 25 follows this button.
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
        /// Bits 4 and 5 of slot 25 (mask 0x0030) hold the fan-stage choice as a small code. One
        /// stage gives 0x0020, two stages give 0x0010 and three stages give 0. Only the selected
        /// button writes.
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

        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked)
                {
                    // Two stages give 0x0010 within mask 0x0030.
                    SetMaskValue(0x0030, 0x0010, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                {
                    // Three stages clear both bits of mask 0x0030.
                    SetMaskValue(0x0030, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x0040 of slot 25 follows this button.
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
        /// Bit 0x0080 of slot 25 follows this button.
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
        /// Slot 28 holds another set of controller flags. This button drives its bit 0x0001.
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

        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // The mask 0xff02 covers bit 1 and the whole high byte, and the value sets
                    // only bit 1. In the same call, the text box is forced to "0" and locked.
                    // Deselecting writes through the narrower mask 0x0002 and unlocks the box.
                    SetMaskValue(0xff02, 0x0002, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The show-mode check boxes use slot 40, with bits 0x0001, 0x0002 and 0x0004.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    // Bit 0x0001 of slot 40.
                    SetMaskValue(0x0001, 0x0001, 40);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    // Bit 0x0002 of slot 40.
                    SetMaskValue(0x0002, 0x0002, 40);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    // Bit 0x0004 of slot 40.
                    SetMaskValue(0x0004, 0x0004, 40);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Bit 0x0004 of slot 28 follows this button.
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
        /// Bit 0x0008 of slot 28 follows this button.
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
        /// Bit 0x0010 of slot 28 follows this button.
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
        /// Slot 42 keeps the quick-edit choice as a code in its low byte (mask 0xff). None is 0,
        /// presence is 1 and fan is 2. Only the selected button writes.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    SetMaskValue(0xff, 0x0000, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    // Presence writes 1 into the low byte of slot 42.
                    SetMaskValue(0xff, 0x0001, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)

        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    // Fan writes 2 into the low byte of slot 42.
                    SetMaskValue(0xff, 0x0002, 42);
                }
            }
        }

        /// <summary>
        /// This saves the text as it was on entry, so a rejected entry can be put back. lastvalue
        /// is shared by every text box in this file that has an Enter handler.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // Only Return commits. Other keys do nothing, and they raise no conversion error
                // because nothing is parsed for them.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // The write and the lastvalue update are made while holding the form
                        // instance's monitor.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds the scaled value, which is then narrowed to
                        // ushort. For example, 1.5 gives 15 and 25.5 gives 255, which just fits
                        // the 0xff mask of slot 41.
                        ushort showTime = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        SetMaskValue(0xff, showTime, 41);
                        // The committed text becomes the new value to fall back to.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // For a parsed number outside 0 to 25.5, the user is warned and the box is
                        // restored to lastvalue.
                        string messageBoxText = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Text that cannot be parsed, such as an empty box or letters, lands here. It gets
                // the same warning and the same restore.
                string messageBoxText = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// This runs on every loss of focus, with no allowwrite check. After Return has committed a
        /// value, leaving the box validates it and writes it again.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // This has the same range test as the Return path, with inclusive bounds 0 to
                // 25.5.
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // This uses the same scaling as the key handler: tenths become an integer in
                    // slot 41.
                    ushort showTime = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(0xff, showTime, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                    // An out-of-range value is replaced by the last accepted text when leaving the
                    // box.
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                // An unparsable value is also restored on leave, so the box never keeps text that
                // was not written.
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// This saves the long-push text on entry, so a rejected entry can be put back.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;

        }

        /// <summary>
        /// This has the same flow as the show-time key handler, but writes slot 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The inclusive range is 0 to 25.5, parsed with the current culture.
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // For example, 2.5 becomes 25. The largest accepted value, 25.5, becomes
                        // 255 under mask 0xff.
                        ushort longPushTime = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        SetMaskValue(0xff, longPushTime, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);
                        // An out-of-range number brings back the last accepted text.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                // Unparsable text also brings back the last accepted text.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// This runs on any loss of focus and does not check allowwrite. It writes slot 43 again
        /// even when Return already committed the same value.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort longPushTime = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                    // The same tenths scaling is written to the low byte of slot 43.
                    SetMaskValue(0xff, longPushTime, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                    // An out-of-range value is restored on leave.
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                // Unparsable text is restored on leave.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// This saves the current super-long-push text in the shared lastvalue field, which any
        /// later rejected entry is restored from.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }



    }
}
