/*
 * Turns edits on the controller settings form into masked bit-field writes, and keeps the stored
 * schedule ordered. Each CheckedChanged and SelectedIndexChanged handler first checks the shared
 * allowwrite flag, and only when it is true calls SetMaskValue with a mask, a value and a target
 * number. Checkboxes and two-state radio buttons set or clear one bit, while mode radio buttons
 * write a whole field and act only when they become checked. sortprogram reorders seven blocks of
 * SCHEDULE in place. The time text boxes check their text against 0 to 25.5, scale it by ten and
 * write it while holding a Monitor lock on the form; rejected input is replaced by the text kept
 * in the shared lastvalue field.
 */
namespace Caldelio
{
    using Caldelio;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

    using System;
    using System.IO.Ports;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0506_fw_0113 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Sorts seven fixed blocks of SCHEDULE in place, each on its own: 54..65, 66..77, 78..89,
        /// 90..101, 102..113, 114..125 and 126..137. Each block is read as six two-entry pairs
        /// starting at even offsets from the block's base. Pairs are put in ascending order by
        /// their first entry, and the second entry always moves with its first. Each block gets a
        /// bubble sort of five passes with five neighbour comparisons each, which is enough for six
        /// pairs. No entry outside these ranges is read or written.
        /// </summary>
        private void sortprogram()
        {
            //sort for day
            for (int i1 = 1; i1 < 11; i1++)
            {
                // i2 is also advanced at the end of the body, so it visits only 54, 56, 58, 60 and
                // 62. Each pass therefore compares the five neighbouring pairs (54,56), (56,58),
                // (58,60), (60,62) and (62,64).
                for (int i2 = 54; i2 < 64; i2++)
                {
                    // The strict greater-than leaves pairs with equal first entries in their
                    // current order. Example: if SCHEDULE[54..57] holds 30, 7, 10, 4, then 30 > 10
                    // holds and the swap leaves 10, 4, 30, 7.
                    if (SCHEDULE[i2] > SCHEDULE[i2 + 2])
                    {
                        // Both entries of the right-hand pair are saved before anything is
                        // overwritten. The left pair is then copied right and the saved pair put
                        // left, so no pair is ever split.
                        long var = SCHEDULE[i2 + 2];
                        long var2 = SCHEDULE[i2 + 3];
                        SCHEDULE[i2 + 2] = SCHEDULE[i2];
                        SCHEDULE[i2] = var;
                        SCHEDULE[i2 + 3] = SCHEDULE[i2 + 1];
                        SCHEDULE[i2 + 1] = var2;
                    }
                    // Added to the loop's own increment, this steps i2 by two, which keeps every
                    // comparison on a pair boundary.
                    i2++;
                }
                // In the same way i1 runs 1, 3, 5, 7, 9, giving five passes. After pass k the k
                // largest pairs sit at the end of the block, so five passes fully order six pairs.
                i1++;
            }
            //sort for night
            for (int i3 = 1; i3 < 11; i3++)
            {
                // Same pair sort as the block above, here for entries 66..77, comparing pairs that
                // start at 66 through 74.
                for (int i4 = 66; i4 < 76; i4++)
                {
                    if (SCHEDULE[i4] > SCHEDULE[i4 + 2])
                    {
                        long var = SCHEDULE[i4 + 2];
                        long var2 = SCHEDULE[i4 + 3];
                        SCHEDULE[i4 + 2] = SCHEDULE[i4];
                        SCHEDULE[i4] = var;
                        SCHEDULE[i4 + 3] = SCHEDULE[i4 + 1];
                        SCHEDULE[i4 + 1] = var2;
                    }
                    i4++;
                }
                i3++;
            }
            //sort for depression
            for (int i5 = 1; i5 < 11; i5++)
            {
                // Same pair sort for entries 78..89, comparing pairs that start at 78 through 86.
                for (int i6 = 78; i6 < 88; i6++)
                {
                    if (SCHEDULE[i6] > SCHEDULE[i6 + 2])
                    {
                        long var = SCHEDULE[i6 + 2];
                        long var2 = SCHEDULE[i6 + 3];
                        SCHEDULE[i6 + 2] = SCHEDULE[i6];
                        SCHEDULE[i6] = var;
                        SCHEDULE[i6 + 3] = SCHEDULE[i6 + 1];
                        SCHEDULE[i6 + 1] = var2;
                    }
                    i6++;
                }
                i5++;
            }
            //sort for comfort
            for (int i7 = 1; i7 < 11; i7++)
            {
                // Same pair sort for entries 90..101, comparing pairs that start at 90 through 98.
                for (int i8 = 90; i8 < 100; i8++)
                {
                    if (SCHEDULE[i8] > SCHEDULE[i8 + 2])
                    {
                        long var = SCHEDULE[i8 + 2];
                        long var2 = SCHEDULE[i8 + 3];
                        SCHEDULE[i8 + 2] = SCHEDULE[i8];
                        SCHEDULE[i8] = var;
                        SCHEDULE[i8 + 3] = SCHEDULE[i8 + 1];
                        SCHEDULE[i8 + 1] = var2;
                    }
                    i8++;
                }
                i7++;
            }
            //sort for precomfort
            for (int i9 = 1; i9 < 11; i9++)
            {
                // Same pair sort for entries 102..113, comparing pairs that start at 102 through
                // 110.
                for (int i10 = 102; i10 < 112; i10++)
                {
                    if (SCHEDULE[i10] > SCHEDULE[i10 + 2])
                    {
                        long var = SCHEDULE[i10 + 2];
                        long var2 = SCHEDULE[i10 + 3];
                        SCHEDULE[i10 + 2] = SCHEDULE[i10];
                        SCHEDULE[i10] = var;
                        SCHEDULE[i10 + 3] = SCHEDULE[i10 + 1];
                        SCHEDULE[i10 + 1] = var2;
                    }
                    i10++;
                }
                i9++;
            }
            //sort for economy
            for (int i11 = 1; i11 < 11; i11++)
            {
                // Same pair sort for entries 114..125, comparing pairs that start at 114 through
                // 122.
                for (int i12 = 114; i12 < 124; i12++)
                {
                    if (SCHEDULE[i12] > SCHEDULE[i12 + 2])
                    {
                        long var = SCHEDULE[i12 + 2];
                        long var2 = SCHEDULE[i12 + 3];
                        SCHEDULE[i12 + 2] = SCHEDULE[i12];
                        SCHEDULE[i12] = var;
                        SCHEDULE[i12 + 3] = SCHEDULE[i12 + 1];
                        SCHEDULE[i12 + 1] = var2;
                    }
                    i12++;
                }
                i11++;
            }

            //sort for party
            for (int i13 = 1; i13 < 11; i13++)
            {
                // Same pair sort for the last block, entries 126..137, comparing pairs that start
                // at 126 through 134.
                for (int i14 = 126; i14 < 136; i14++)
                {
                    if (SCHEDULE[i14] > SCHEDULE[i14 + 2])
                    {
                        long var = SCHEDULE[i14 + 2];
                        long var2 = SCHEDULE[i14 + 3];
                        SCHEDULE[i14 + 2] = SCHEDULE[i14];
                        SCHEDULE[i14] = var;
                        SCHEDULE[i14 + 3] = SCHEDULE[i14 + 1];
                        SCHEDULE[i14 + 1] = var2;
                    }
                    i14++;
                }
                i13++;
            }
        }


        /// <summary>
        /// Sets bit 0x001 of target 45 when checked and clears it when unchecked. The Day handler
        /// below issues exactly the same calls, so both checkboxes drive one bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false nothing is written. Code that changes the checkbox with
            // the flag cleared therefore causes no write.
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
                {
                    SetMaskValue((long)0x001, (long)0x001, 45);
                }
                else
                {
                    SetMaskValue((long)0x001, (long)0x000, 45);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x002 of target 45, the same bit and values the Night handler uses.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
                {
                    SetMaskValue((long)0x002, (long)0x002, 45);
                }
                else
                {
                    SetMaskValue((long)0x002, (long)0x000, 45);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x004 of target 45, the same bit and values the Depression handler
        /// uses.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
                {
                    SetMaskValue((long)0x004, (long)0x004, 45);
                }
                else
                {
                    SetMaskValue((long)0x004, (long)0x000, 45);
                }
            }
        }

        /// <summary>
        /// Same mask and values as the Comfort handler: 0x001 of target 45 set when checked,
        /// cleared when unchecked.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
                {
                    SetMaskValue((long)0x001, (long)0x001, 45);
                }
                else
                {
                    SetMaskValue((long)0x001, (long)0x000, 45);
                }
            }
        }

        /// <summary>
        /// Same calls as the Precomfort handler: bit 0x002 of target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
                {
                    SetMaskValue((long)0x002, (long)0x002, 45);
                }
                else
                {
                    SetMaskValue((long)0x002, (long)0x000, 45);
                }
            }
        }

        /// <summary>
        /// Same calls as the Economy handler: bit 0x004 of target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
                {
                    SetMaskValue((long)0x004, (long)0x004, 45);
                }
                else
                {
                    SetMaskValue((long)0x004, (long)0x000, 45);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x008 of target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue((long)0x008, (long)0x008, 45);
                }
                else
                {
                    SetMaskValue((long)0x008, (long)0x000, 45);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x010 of target 45, the highest of the five bits these checkboxes use
        /// on that target.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
                {
                    SetMaskValue((long)0x010, (long)0x010, 45);
                }
                else
                {
                    SetMaskValue((long)0x010, (long)0x000, 45);
                }
            }
        }

        /// <summary>
        /// Writes 0x8001 under mask 0xFFFF to target 22 once this button becomes checked. The
        /// unchecked event of the button being deselected writes nothing, so one write happens per
        /// selection. The value equals the Day button's.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8002 to target 22 on becoming checked, the same value the Night button writes.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8004 to target 22 on becoming checked, the same value the Depression button
        /// writes.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    SetMaskValue((long)0xFFFFF, (long)0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8001 to target 22, matching the Comfort button; its low bit equals the Day bit
        /// used on target 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8002 to target 22, matching the Precomfort button.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8004 to target 22, matching the Economy button.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8008 to target 22; the low part 0x0008 is the same bit the Auto checkbox sets
        /// on target 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8008, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8010 to target 22; the low part 0x0010 is the same bit the Party checkbox sets
        /// on target 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8010, 22);
                }
            }
        }

        /// <summary>
        /// Target 44 holds one bit per editable item; this box sets or clears 0x001.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
                {
                    SetMaskValue((long)0x001, (long)0x001, 44);
                }
                else
                {
                    SetMaskValue((long)0x001, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x002 of target 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked == true)
                {
                    SetMaskValue((long)0x002, (long)0x002, 44);
                }
                else
                {
                    SetMaskValue((long)0x002, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x004 of target 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked == true)
                {
                    SetMaskValue((long)0x004, (long)0x004, 44);
                }
                else
                {
                    SetMaskValue((long)0x004, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x008 of target 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked == true)
                {
                    SetMaskValue((long)0x008, (long)0x008, 44);
                }
                else
                {
                    SetMaskValue((long)0x008, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x010 of target 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
                {
                    SetMaskValue((long)0x010, (long)0x010, 44);
                }
                else
                {
                    SetMaskValue((long)0x010, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x020 of target 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked == true)
                {
                    SetMaskValue((long)0x020, (long)0x020, 44);
                }
                else
                {
                    SetMaskValue((long)0x020, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x040 of target 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true)
                {
                    SetMaskValue((long)0x040, (long)0x040, 44);
                }
                else
                {
                    SetMaskValue((long)0x040, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x080 of target 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked == true)
                {
                    SetMaskValue((long)0x080, (long)0x080, 44);
                }
                else
                {
                    SetMaskValue((long)0x080, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Uses 0x400 of target 44, not 0x100, because 0x100 and 0x200 are taken by the presence
        /// mode and fan mode boxes below.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked == true)
                {
                    SetMaskValue((long)0x400, (long)0x400, 44);
                }
                else
                {
                    SetMaskValue((long)0x400, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x100 of target 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked == true)
                {
                    SetMaskValue((long)0x100, (long)0x100, 44);
                }
                else
                {
                    SetMaskValue((long)0x100, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x200 of target 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_FanMode.Checked == true)
                {
                    SetMaskValue((long)0x200, (long)0x200, 44);
                }
                else
                {
                    SetMaskValue((long)0x200, (long)0x000, 44);
                }
            }
        }

        /// <summary>
        /// Target 46 holds one bit per fan mode; this box sets or clears 0x001.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue((long)0x001, (long)0x001, 46);
                }
                else
                {
                    SetMaskValue((long)0x001, (long)0x000, 46);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x002 of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Off.Checked == true)
                {
                    SetMaskValue((long)0x002, (long)0x002, 46);
                }
                else
                {
                    SetMaskValue((long)0x002, (long)0x000, 46);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x004 of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man1.Checked == true)
                {
                    SetMaskValue((long)0x004, (long)0x004, 46);
                }
                else
                {
                    SetMaskValue((long)0x004, (long)0x000, 46);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x008 of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man2.Checked == true)
                {
                    SetMaskValue((long)0x008, (long)0x008, 46);
                }
                else
                {
                    SetMaskValue((long)0x008, (long)0x000, 46);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x010 of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man3.Checked == true)
                {
                    SetMaskValue((long)0x010, (long)0x010, 46);
                }
                else
                {
                    SetMaskValue((long)0x010, (long)0x000, 46);
                }
            }
        }

        /// <summary>
        /// Writes 0x8001 under mask 0xFFFF to target 23 once checked. Its low part matches the Auto
        /// bit on target 46. Deselection writes nothing.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Auto.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8001, 23);
                }
            }

        }

        /// <summary>
        /// Writes 0x8002 to target 23; the low part matches the Off bit on target 46.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Off.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8002, 23);
                }
            }

        }

        /// <summary>
        /// Writes 0x8004 to target 23; the low part matches the Man1 bit on target 46.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man1.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8004, 23);
                }
            }

        }

        /// <summary>
        /// Writes 0x8008 to target 23; the low part matches the Man2 bit on target 46.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man2.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8008, 23);
                }
            }

        }

        /// <summary>
        /// Writes 0x8010 to target 23; the low part matches the Man3 bit on target 46.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man3.Checked == true)
                {
                    SetMaskValue((long)0xFFFF, (long)0x8010, 23);
                }
            }

        }

        /// <summary>
        /// Parity takes two bits of target 4 under mask 0x0011. None clears both, Even writes
        /// 0x0001 and Odd writes 0x0010. The comparisons are exact and case-sensitive, so any other
        /// text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                    SetMaskValue((long)0x0011, (long)0x0000, 4);
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                    SetMaskValue((long)0x0011, (long)0x0001, 4);
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                    SetMaskValue((long)0x0011, (long)0x0010, 4);
            }
        }

        /// <summary>
        /// Stop bits use bit 0x002 of target 4: One clears it, Two sets it. This mask does not
        /// overlap parity's 0x0011, and any other text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                    SetMaskValue((long)0x002, (long)0x000, 4);
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                    SetMaskValue((long)0x002, (long)0x002, 4);
            }
        }

        /// <summary>
        /// Runs on both check and uncheck. Checked clears bit 0x001 of target 25, enables groupBox9
        /// and disables groupBox10. Unchecked sets the bit and swaps the two group boxes.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue((long)0x001, (long)0x000, 25);
                    // The group box switching sits inside the allowwrite check, so it does not
                    // change when the button is set with writes disabled.
                    this.groupBox9.Enabled = true;
                    this.groupBox10.Enabled = false;

                }
                else
                {
                    SetMaskValue((long)0x001, (long)0x001, 25);
                    this.groupBox10.Enabled = true;
                    this.groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 0x002 of target 25 is set while this button is checked and cleared when it is
        /// unchecked.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue((long)0x002, (long)0x002, 25);
                }
                else
                {
                    SetMaskValue((long)0x002, (long)0x000, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x004 of target 25 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true)
                {
                    SetMaskValue((long)0x004, (long)0x004, 25);
                }
                else
                {
                    SetMaskValue((long)0x004, (long)0x000, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x008 of target 25 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true)
                {
                    SetMaskValue((long)0x008, (long)0x008, 25);
                }
                else
                {
                    SetMaskValue((long)0x008, (long)0x000, 25);
                }
            }
        }

        /// <summary>
        /// The fan stage count is a two-bit field under mask 0x030 of target 25: one stage writes
        /// 0x020, two write 0x010 and three write 0x000. Only the newly checked button writes.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked == true)
                {
                    SetMaskValue((long)0x030, (long)0x020, 25);
                }
            }
        }

        /// <summary>
        /// Writes 0x010 into the 0x030 field of target 25.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked == true)
                {
                    SetMaskValue((long)0x030, (long)0x010, 25);
                }
            }
        }

        /// <summary>
        /// Writes 0x000 into the 0x030 field of target 25, clearing both bits.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked == true)
                {
                    SetMaskValue((long)0x030, (long)0x000, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x040 of target 25 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue((long)0x040, (long)0x040, 25);
                }
                else
                {
                    SetMaskValue((long)0x040, (long)0x000, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x080 of target 25 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
                {
                    SetMaskValue((long)0x080, (long)0x080, 25);
                }
                else
                {
                    SetMaskValue((long)0x080, (long)0x000, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x020 of target 28 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValvePolarityDO2_NO.Checked == true)
                {
                    SetMaskValue((long)0x020, (long)0x020, 28);
                }
                else
                {
                    SetMaskValue((long)0x020, (long)0x000, 28);
                }
            }
        }

        /// <summary>
        /// Bit 0x001 of target 28 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
                {
                    SetMaskValue((long)0x001, (long)0x001, 28);
                }
                else
                {
                    SetMaskValue((long)0x001, (long)0x000, 28);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x0002 of target 28 and whether the slave count box can be edited.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked == true)
                {
                    // Mask 0xFF02 with value 0x0002 sets bit 0x0002 and writes zero into the whole
                    // upper byte 0xFF00. The slave count box is set to "0" to match, then locked.
                    SetMaskValue((long)0xFF02, (long)0x0002, 28);
                    this.Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // This mask covers only bit 0x0002, so the upper byte keeps its value when the
                    // box is unlocked again.
                    SetMaskValue((long)0x0002, (long)0x0000, 28);
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Target 40 holds one bit per item shown; this box sets or clears 0x001.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue((long)0x001, (long)0x001, 40);
                }
                else
                {
                    SetMaskValue((long)0x001, (long)0x000, 40);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x002 of target 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue((long)0x002, (long)0x002, 40);
                }
                else
                {
                    SetMaskValue((long)0x002, (long)0x000, 40);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x004 of target 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue((long)0x004, (long)0x004, 40);
                }
                else
                {
                    SetMaskValue((long)0x004, (long)0x000, 40);
                }
            }
        }

        /// <summary>
        /// Bit 0x004 of target 28 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true)
                {
                    SetMaskValue((long)0x004, (long)0x004, 28);
                }
                else
                {
                    SetMaskValue((long)0x004, (long)0x000, 28);
                }
            }
        }

        /// <summary>
        /// Bit 0x008 of target 28 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue((long)0x008, (long)0x008, 28);
                }
                else
                {
                    SetMaskValue((long)0x008, (long)0x000, 28);
                }
            }
        }

        /// <summary>
        /// Bit 0x010 of target 28 follows this button's checked state.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked == true)
                {
                    SetMaskValue((long)0x010, (long)0x010, 28);
                }
                else
                {
                    SetMaskValue((long)0x010, (long)0x000, 28);
                }
            }
        }

        /// <summary>
        /// Quick edit mode is a whole-byte value under mask 0xFF of target 42: None writes 0x00,
        /// Presence 0x01 and Fan 0x02. Only the newly checked button writes.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked == true)
                {
                    SetMaskValue((long)0xFF, (long)0x00, 42);
                }
            }
        }

        /// <summary>
        /// Writes 0x01 into the low byte of target 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked == true)
                {
                    SetMaskValue((long)0xFF, (long)0x01, 42);
                }
            }
        }

        /// <summary>
        /// Writes 0x02 into the low byte of target 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked == true)
                {
                    SetMaskValue((long)0xFF, (long)0x02, 42);
                }
            }
        }

        /// <summary>
        /// Saves the text as it is on entry so rejected input can be put back. lastvalue is one
        /// field shared by the time boxes, so it holds the text of whichever box was entered or
        /// accepted most recently.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Acts only on the Return key; other keys pass with no effect. Unlike the checkbox
        /// handlers, it does not check allowwrite.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && System.Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // The form itself is the lock object around the write and the lastvalue
                        // update.
                        System.Threading.Monitor.Enter(this);
                        // Scales to tenths. For example, 12.34 becomes 123.4, which
                        // Convert.ToInt64 rounds to 123. The top value 25.5 becomes 255, the
                        // largest value that fits the 0xFF mask passed next.
                        ushort x = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        SetMaskValue((long)0xFF, x, 41);
                        // lastvalue moves forward only after a write, so a later rejection brings
                        // back the last accepted text.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input shows a dialog and restores lastvalue into the box.
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures, including empty text, land here and get the same dialog and
                // restore as a range error.
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key check and write without testing any key. A value confirmed with
        /// Return is therefore written a second time when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && System.Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same tenths scaling as the Return path; for example, 3 becomes 30, written
                    // under mask 0xFF to target 41.
                    ushort x = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue((long)0xFF, x, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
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
            catch (Exception)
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
        /// Saves the entry text into the shared lastvalue, as the show time box does.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Same flow as the show time box: on Return it checks 0 to 25.5, scales to tenths and
        /// writes under mask 0xFF, here to target 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && System.Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 1.5 becomes 15, and 25.5 becomes 255.
                        ushort x = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        SetMaskValue((long)0xFF, x, 43);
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
                        // The box returns to the last accepted or entered text.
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
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as pressing Return, so leaving after Return writes target 43 again.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && System.Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Tenths scaling again: 0.25 becomes 2.5, which Convert.ToInt64 rounds to 2.
                    ushort x = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue((long)0xFF, x, 43);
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
                    // An out-of-range value is replaced by lastvalue after the dialog closes.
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
                // Parse failures restore lastvalue here as well.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only saves the entry text into the shared lastvalue, overwriting whatever another time
        /// box left there.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
    }
}
