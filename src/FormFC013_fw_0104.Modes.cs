/*
 * Turns the form's check boxes, radio buttons, combo boxes and time text boxes into calls to
 * SetMaskValue. Each call passes a bit mask, the value for those bits and a target number such as
 * 4, 22, 25, 28 or 40 to 46. The check box, radio button and combo box handlers first test
 * allowwrite, and while it is false, changing those controls sends nothing. The three time text
 * boxes keep their text in lastvalue on entry, accept 0 to 25.5 and scale it by 10 before writing.
 * They put lastvalue back when the input is rejected. sortprogram separately reorders seven
 * per-day blocks of the SCHEDULE array.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC013_fw_0104 : Form
    {
        /// <summary>
        /// Sorts each day's block of SCHEDULE into ascending order of the first value of each pair,
        /// and moves the second value along with it. Monday covers indices 54 to 65, and each later
        /// day starts 12 higher, so Sunday covers 126 to 137. Each block holds six pairs, with the
        /// first value at an even index and the second right after it. The sort is a bubble sort:
        /// the outer loop makes five passes and the inner loop compares neighbouring pairs. Indices
        /// outside 54 to 137 are never read or written here.
        /// </summary>
        private void sortprogram()
        {
            //sorting
            //MONDAY

            for (int i =1; i < 11;i++)
            {
                // x moves by two per iteration, once from the loop header and once at the end of
                // the body. It takes the values 54, 56, 58, 60 and 62, and each step compares the
                // pair at x with the pair at x + 2. The last comparison reads up to index 65.
                for(int x = 54; x < 64; x++)
                {


                    // Only a strictly greater first value causes a swap, so pairs with equal first
                    // values keep their order. Example: indices 54..57 holding 600, 1, 300, 2
                    // become 300, 2, 600, 1.
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        // Both values of the later pair are saved before they are overwritten, so
                        // the two pairs trade places as whole units.
                        long freq = SCHEDULE[x + 2];
                        long tim = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = freq;

                        // The second values are swapped along with their first values. Without
                        // these two lines, a first value would end up beside another pair's second
                        // value.
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = tim;
                    }
                    // This extra increment steps x over the second value, so the next comparison
                    // starts on the next pair's first value.
                    x++;
                }
                // i also moves by two, giving passes for i = 1, 3, 5, 7 and 9. Five passes are
                // enough for a bubble sort over six pairs to finish fully ordered.
                i++;
            }
            //TUESDAY
            for (int i = 1; i < 11; i++)
            {
                // Same loop as Monday shifted by 12: pairs start at 66 through 74, and the reads
                // reach index 77.
                for (int x = 66; x < 76; x++)
                {


                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long freq = SCHEDULE[x + 2];
                        long tim = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = freq;

                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = tim;
                    }
                    x++;
                }
                i++;
            }
            //WEDNESDAY
            for (int i = 1; i < 11; i++)
            {
                // Wednesday block: pairs start at 78 through 86, and the reads reach index 89.
                for (int x = 78; x < 88; x++)
                {


                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long freq = SCHEDULE[x + 2];
                        long tim = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = freq;

                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = tim;
                    }
                    x++;
                }
                i++;
            }
            //THURSDAY
            for (int i = 1; i < 11; i++)
            {
                // Thursday block: pairs start at 90 through 98, and the reads reach index 101.
                for (int x = 90; x < 100; x++)
                {


                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long freq = SCHEDULE[x + 2];
                        long tim = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = freq;

                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = tim;
                    }
                    x++;
                }
                i++;
            }
            //FRIDAY
            for (int i = 1; i < 11; i++)
            {
                // Friday block: pairs start at 102 through 110, and the reads reach index 113.
                for (int x = 102; x < 112; x++)
                {


                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long freq = SCHEDULE[x + 2];
                        long tim = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = freq;

                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = tim;
                    }
                    x++;
                }
                i++;
            }
            //SATURDAY
            for (int i = 1; i < 11; i++)
            {
                // Saturday block: pairs start at 114 through 122, and the reads reach index 125.
                for (int x = 114; x < 124; x++)
                {


                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long freq = SCHEDULE[x + 2];
                        long tim = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = freq;

                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = tim;
                    }
                    x++;
                }
                i++;
            }
            //SUNDAY
            for (int i = 1; i < 11; i++)
            {
                // Sunday block: pairs start at 126 through 134. Index 137 is the highest entry
                // this method touches.
                for (int x = 126; x < 136; x++)
                {


                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long freq = SCHEDULE[x + 2];
                        long tim = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = freq;

                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = tim;
                    }
                    x++;
                }
                i++;
            }

        }
        /// <summary>
        /// Each Allowed check box owns one bit of target 45. Checked sends mask 1 with value 1, and
        /// cleared sends mask 1 with value 0. The mask names only this bit, so the other
        /// presence-mode bits of target 45 are not part of the call.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, the box can change state and no call is made, so the box
            // and target 45 can differ afterwards.
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    SetMaskValue((ulong)1, (ushort)1, 45);
                }
                else
                {
                    SetMaskValue((ulong)1, (ushort)0, 45);
                }
            }


        }

        /// <summary>
        /// Bit 2 of target 45, using the same checked/cleared pattern as Comfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue((ulong)2, (ushort)2, 45);
                }
                else
                {
                    SetMaskValue((ulong)2, (ushort)0, 45);
                }
            }
        }

        /// <summary>
        /// Bit 4 of target 45: value 4 when checked, 0 when cleared.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                {
                    SetMaskValue((ulong)4, (ushort)4, 45);
                }
                else
                {
                    SetMaskValue((ulong)4, (ushort)0, 45);
                }
            }
        }



        /// <summary>
        /// Day sends the same mask and values as Comfort (bit 1 of target 45), so both boxes drive
        /// one bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue((ulong)1, (ushort)1, 45);
                }
                else
                {
                    SetMaskValue((ulong)1, (ushort)0, 45);
                }
            }
        }

        /// <summary>
        /// Night uses bit 2 of target 45, the same bit as Precomfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue((ulong)2, (ushort)2, 45);
                }
                else
                {
                    SetMaskValue((ulong)2, (ushort)0, 45);
                }
            }
        }

        /// <summary>
        /// Depression uses bit 4 of target 45, the same bit as Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                {
                    SetMaskValue((ulong)4, (ushort)4, 45);
                }
                else
                {
                    SetMaskValue((ulong)4, (ushort)0, 45);
                }
            }
        }
        /// <summary>
        /// Auto and Party use bits 8 and 16 of target 45. No other handler here sends those two
        /// bits to target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue((ulong)8, (ushort)8, 45);
                }
                else
                {
                    SetMaskValue((ulong)8, (ushort)0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue((ulong)16, (ushort)16, 45);
                }
                else
                {
                    SetMaskValue((ulong)16, (ushort)0, 45);
                }
            }
        }
        /// <summary>
        /// The SET radio buttons write a whole 16-bit field of target 22. The value is 0x8000
        /// combined with a single mode bit, here 0x0001. CheckedChanged fires for the button being
        /// cleared as well as the one being chosen, and the Checked test lets only the chosen one
        /// write. So one selection gives one call.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8001, 22);

                }
            }

        }

        /// <summary>
        /// Precomfort writes 0x8002: the same 0x8000 bit together with mode bit 2.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8002, 22);

                }
            }
        }

        /// <summary>
        /// Economy's value carries mode bit 4 (0x8004) alongside the 0x8000 bit.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue((ulong)0xFFFFF, (ushort)0x8004, 22);

                }
            }
        }

        /// <summary>
        /// Day sends exactly the same mask and value as Comfort. Night and Depression below send
        /// the same values as Precomfort and Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8001, 22);

                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8002, 22);

                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8004, 22);

                }
            }
        }

        /// <summary>
        /// Auto writes 0x8008 and Party writes 0x8010. Their mode bits 8 and 16 sit in the same
        /// positions the Allowed check boxes use for Auto and Party on target 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8008, 22);

                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8010, 22);

                }
            }
        }

        /// <summary>
        /// Edit-mode check boxes each own one bit of target 44. A checked box sends its bit as the
        /// value and a cleared box sends 0 under the same one-bit mask. TempCorrection uses bit 1,
        /// and DayTemp, NightTemp and DepressTemp below use 2, 4 and 8.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue((ulong)1, (ushort)1, 44);
                }
                else
                {
                    SetMaskValue((ulong)1, (ushort)0, 44);
                }
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue((ulong)2, (ushort)2, 44);
                }
                else
                {
                    SetMaskValue((ulong)2, (ushort)0, 44);
                }
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue((ulong)4, (ushort)4, 44);
                }
                else
                {
                    SetMaskValue((ulong)4, (ushort)0, 44);
                }
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue((ulong)8, (ushort)8, 44);
                }
                else
                {
                    SetMaskValue((ulong)8, (ushort)0, 44);
                }
            }
        }

        /// <summary>
        /// The cooling temperatures use bits 16, 32 and 64, directly above the four bits 1 to 8
        /// used by the preceding boxes.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue((ulong)16, (ushort)16, 44);
                }
                else
                {
                    SetMaskValue((ulong)16, (ushort)0, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue((ulong)32, (ushort)32,44);
                }
                else
                {
                    SetMaskValue((ulong)32, (ushort)0, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue((ulong)64, (ushort)64, 44);
                }
                else
                {
                    SetMaskValue((ulong)64, (ushort)0, 44);
                }
            }
        }

        /// <summary>
        /// Time is bit 128 of target 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue((ulong)128, (ushort)128, 44);
                }
                else
                {
                    SetMaskValue((ulong)128, (ushort)0, 44);
                }
            }
        }

        /// <summary>
        /// TimeProgram is bit 1024, while PresenceMode and FanMode below use 256 and 512. So the
        /// bit order does not follow the order of these handlers.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue((ulong)1024, (ushort)1024,44);
                }
                else
                {
                    SetMaskValue((ulong)1024, (ushort)0, 44);
                }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue((ulong)256, (ushort)256,44);
                }
                else
                {
                    SetMaskValue((ulong)256, (ushort)0,44);
                }
            }
        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue((ulong)512, (ushort)512,44);
                }
                else
                {
                    SetMaskValue((ulong)512, (ushort)0,44);
                }
            }
        }
        /// <summary>
        /// Fan-mode Allowed boxes use target 46 with the same checked-bit / cleared-zero pattern.
        /// Auto is bit 1, Off is 2, and Man1 to Man3 are 4, 8 and 16.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue((ulong)1, (ushort)1, 46);
                }
                else
                {
                    SetMaskValue((ulong)1, (ushort)0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue((ulong)2, (ushort)2,46);
                }
                else
                {
                    SetMaskValue((ulong)2, (ushort)0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue((ulong)4, (ushort)4, 46);
                }
                else
                {
                    SetMaskValue((ulong)4, (ushort)0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue((ulong)8, (ushort)8, 46);
                }
                else
                {
                    SetMaskValue((ulong)8, (ushort)0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue((ulong)16, (ushort)16, 46);
                }
                else
                {
                    SetMaskValue((ulong)16, (ushort)0, 46);
                }
            }
        }

        /// <summary>
        /// Fan-mode SET radio buttons follow the presence-mode ones but write to target 23. Each
        /// sends mask 0xFFFF with 0x8000 plus the mode bit. That mode bit matches the bit the same
        /// mode has among the Allowed boxes on target 46. Only the newly checked button writes.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8001, 23);

                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8002, 23);

                }
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8004, 23);

                }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8008, 23);

                }
            }
        }

        /// <summary>
        /// Man3 writes 0x8010, the highest mode bit in this set.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue((ulong)0xFFFF, (ushort)0x8010, 23);

                }
            }
        }


        /// <summary>
        /// Parity uses two bits of target 4, selected by mask 17 (bits 1 and 16). None sends 0,
        /// Even sends 1 and Odd sends 16. Every choice therefore names both bits, and the other
        /// choice's bit is sent as zero. The text must equal one of the three strings exactly, or
        /// nothing is sent.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    // For None, both parity bits are cleared.
                    SetMaskValue((ulong)17, (ushort)0, 4);
                }
                // Separate ifs rather than else-if make no difference here, because the text can
                // equal only one of the strings.
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue((ulong)17, (ushort)1, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue((ulong)17, (ushort)16, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use mask 2 on the same target 4: One sends 0 and Two sends 2. Mask 2 shares no
        /// bit with the parity mask 17, so neither combo box's call names the other's bits.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue((ulong)2, (ushort)0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue((ulong)2, (ushort)2, 4);
                }
            }
        }
       
        /// <summary>
        /// Bit 1 of target 25 is inverted relative to the button: Hotel checked sends 0, and Hotel
        /// cleared sends 1. A radio button also raises CheckedChanged when it is cleared by
        /// choosing another button. So this single handler also runs for the other choice, and its
        /// else branch sets the bit then.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue((ulong)1, (ushort)0, 25);
                    // groupBox9 and groupBox10 are always set to opposite states, so exactly one
                    // is enabled after a write. While allowwrite is false, neither the bit nor the
                    // group boxes change.
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue((ulong)1, (ushort)1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 2 of target 25 is set while Absolute is checked and cleared otherwise. Because both
        /// Checked states are handled, the write also happens when the partner button is chosen.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue((ulong)2, (ushort)2, 25);
                }
                else
                {
                    SetMaskValue((ulong)2, (ushort)0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 4 of target 25 follows this Enable button, including the cleared state reached when
        /// its partner is chosen.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    SetMaskValue((ulong)4, (ushort)4, 25);
                }
                else
                {
                    SetMaskValue((ulong)4, (ushort)0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 8 of target 25 follows the cooling Enable button in the same way.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    SetMaskValue((ulong)8, (ushort)8, 25);
                }
                else
                {
                    SetMaskValue((ulong)8, (ushort)0, 25);
                }
            }
        }

        /// <summary>
        /// Valve exercise is bit 64 of target 25, set while On is checked.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    SetMaskValue((ulong)64, (ushort)64, 25);
                }
                else
                {
                    SetMaskValue((ulong)64, (ushort)0, 25);
                }
            }
        }

        /// <summary>
        /// Valve polarity is bit 128 of target 25, set while NO is checked and cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue((ulong)128, (ushort)128, 25);
                }
                else
                {
                    SetMaskValue((ulong)128, (ushort)0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 1 of target 28 follows AutoResetFan_Enable.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    SetMaskValue((ulong)1, (ushort)1, 28);
                }
                else
                {
                    SetMaskValue((ulong)1, (ushort)0, 28);
                }
            }
        }

        /// <summary>
        /// Enabling sends mask 0xFE02 with value 2. That sets bit 2 and names the seven bits in
        /// 0xFE00 with zeros in the same call. The slave-count box is then set to "0" and disabled,
        /// in step with those zeroed bits.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue((ulong)0xFE02, (ushort)2, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Disabling names only bit 2 (mask 2), so the 0xFE00 bits are not part of this
                    // call. The slave-count box becomes editable again, but its text stays "0".
                    SetMaskValue((ulong)2, (ushort)0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Temp, OutTemp and Time each own one bit of target 40: 1, 2 and 4. Checked sends the bit
        /// and cleared sends 0.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue((ulong)1, (ushort)1, 40);
                }
                else
                {
                    SetMaskValue((ulong)1, (ushort)0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue((ulong)2, (ushort)2, 40);
                }
                else
                {
                    SetMaskValue((ulong)2, (ushort)0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    SetMaskValue((ulong)4, (ushort)4, 40);
                }
                else
                {
                    SetMaskValue((ulong)4, (ushort)0, 40);
                }
            }
        }

        /// <summary>
        /// Bit 4 of target 28 follows DI2AlarmFunction_Enable.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue((ulong)4, (ushort)4, 28);
                }
                else
                {
                    SetMaskValue((ulong)4, (ushort)0, 28);
                }
            }
        }

        /// <summary>
        /// Bit 8 of target 28 follows ResetTempCorrection_Enable.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue((ulong)8, (ushort)8, 28);
                }
                else
                {
                    SetMaskValue((ulong)8, (ushort)0, 28);
                }
            }
        }

        /// <summary>
        /// Bit 16 of target 28 is set while OnOff is checked and cleared when the other regulation
        /// type is chosen.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    SetMaskValue((ulong)16, (ushort)16, 28);
                }
                else
                {
                    SetMaskValue((ulong)16, (ushort)0, 28);
                }
            }
        }

        /// <summary>
        /// Quick-edit mode is stored as a number, not as flags. Mask 0xFF covers the low byte of
        /// target 42, and None, Presence and Fan write 0, 1 and 2 into it. Only the checked button
        /// writes.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    SetMaskValue((ulong)0xFF, (ushort)0, 42);

                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    SetMaskValue((ulong)0xFF, (ushort)1, 42);

                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    SetMaskValue((ulong)0xFF, (ushort)2, 42);

                }
            }
        }
        /// <summary>
        /// lastvalue keeps the text as it was on entering the box, so rejected input can be put
        /// back. The other time boxes' Enter handlers overwrite the same field, so it reflects only
        /// the box entered most recently.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }
        /// <summary>
        /// Unlike the check box handlers, this one does not test allowwrite. Only the Return key
        /// commits, and other keys are not checked.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // The form's monitor is held across the write and the lastvalue update.
                        System.Threading.Monitor.Enter(this);
                        // The value is stored in tenths: 12.3 becomes 123, and 25.5 becomes 255,
                        // the largest value the 0xFF mask covers. Convert.ToInt64 rounds to the
                        // nearest integer instead of truncating. So 2.3, which multiplies to
                        // 22.999999999999996, still gives 23.
                        ushort tmp = (ushort)(Convert.ToInt64(10 * (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text))));
                        SetMaskValue((ulong)0xFF, tmp, 41);
                        // Only an accepted value becomes the new fallback text.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range input such as 30 or -1 shows the message and is replaced by
                        // lastvalue, and nothing is written.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as empty text or letters, shows the same message and
                // restores lastvalue.
                string message = "Only number (0 -> 25.5)";

                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box runs the same check and write without needing Return. Pressing Return
        /// and then leaving writes the same value twice.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
               
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same tenths scaling into the low byte of target 41 as the Return path.
                    ushort tmp = (ushort)(Convert.ToInt64(10 * (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text))));
                    SetMaskValue((ulong)0xFF, tmp, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (0 -> 25.5)";

                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    // Restoring here means out-of-range text never stays in the box after focus
                    // moves on.
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25.5)";

                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Long push time follows the same pattern as show time: save the text on entry, then check
        /// and write on Return or on leaving.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Tenths again, but into the low byte of target 43: 1.5 becomes 15. The
                        // high byte of the same target belongs to the super long push time.
                        ushort tmp = (ushort)(Convert.ToInt64(10 * (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text))));
                        SetMaskValue((ulong)0xFF, tmp, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Rejected input returns to the text saved on entry or on the last
                        // accepted write.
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

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                // Parse failures are handled here with the same message and restore.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    ushort tmp = (ushort)(Convert.ToInt64(10 * (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text))));
                    // Same low-byte write to target 43 as the Return path, triggered by leaving
                    // the box.
                    SetMaskValue((ulong)0xFF, tmp, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);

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
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Super long push time saves its fallback text in the same shared lastvalue field.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The tenths value is shifted left by 8 into the high byte of target 43.
                        // For example, 1.5 gives 15, then 15 << 8 = 3840 (0x0F00). The maximum,
                        // 255 << 8 = 65280 (0xFF00), still fits in a ushort. The 0xFF00 mask keeps
                        // the long push byte out of this call.
                        ushort tmp = (ushort)((Convert.ToInt64(10 * (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)))) << 8);
                        SetMaskValue((ulong)0xFF00, tmp, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range input restores lastvalue, and target 43 is not called.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
 

                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                // Any parse or conversion exception restores lastvalue in the same way.
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
    }



}
