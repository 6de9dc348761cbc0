/*
 * Turns edits on the form's mode and settings controls into SetMaskValue calls, each with a bit
 * mask, a value inside that mask and a third integer that selects which setting word is meant (4,
 * 22, 23, 25, 28, and 40 to 46). Check boxes switch a single bit on or off. Radio buttons write
 * either one bit or a multi-bit field. The show time and long push time text boxes turn a decimal
 * entry into tenths that fit one byte. Every handler is gated by the shared allowwrite flag, and
 * the text boxes share the lastvalue field with their Enter handlers to restore rejected input;
 * sortprogram separately orders seven day blocks of the SCHEDULE array in place.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0112 : System.Windows.Forms.Form
    {
        #region Functions
        //Functions**********************************************************************
        private void sortprogram()
        {
            //Monday
            for (int i = 1; i < 11; i++)
            {
                // This is a bubble sort of Monday's six two-slot entries at SCHEDULE[54..65],
                // keyed on the even slot. The outer loop runs with i = 1, 3, 5, 7, 9, which is
                // five passes. This loop visits j = 54, 56, 58, 60, 62 and compares each entry
                // with the next one, two slots on. Five passes are enough for six entries, because
                // each pass carries the largest remaining key to the end. The highest index
                // touched is j+3 = 65, so Monday never reaches Tuesday's block at 66.
                for (int j = 54; j < 64; j++)
                {
                    // The comparison is strict, so entries with equal keys are never swapped and
                    // keep their relative order. Example: key 30 at index 54 and key 10 at index
                    // 56 are swapped, leaving 10 at 54 and 30 at 56, each still next to its own
                    // companion slot.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        // Both slots of the later entry are saved before anything is overwritten,
                        // so a key and its companion value at j+1 always move together. Swapping
                        // only the keys would pair each key with another entry's value.
                        long tmp1 = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    // Together with the loop's own j++, this moves j forward by two, so j always
                    // lands on a key slot and never compares a companion value as if it were a
                    // key.
                    j = j + 1;
                }
                // Together with i++, this makes the outer loop step by two, giving five passes
                // rather than ten. The counter i only counts passes and is never used as an index.
                i = i + 1;
            }

            //Tuestay
            for (int i = 1; i < 11; i++)
            {
                // This is the same pass over Tuesday's block, SCHEDULE[66..77]. Each day block
                // starts twelve slots after the previous one, so a day's start index is 54 + 12 ×
                // the day's position, counting Monday as zero.
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp1 = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j = j + 1;
                }
                i = i + 1;
            }

            //Wednestay
            for (int i = 1; i < 11; i++)
            {
                // Wednesday's block is SCHEDULE[78..89]. It uses the same five-pass, step-two sort
                // on the even key slots.
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp1 = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j = j + 1;
                }
                i = i + 1;
            }

            //Thursday
            for (int i = 1; i < 11; i++)
            {
                // Thursday's block is SCHEDULE[90..101], sorted the same way.
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp1 = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j = j + 1;
                }
                i = i + 1;
            }

            //Friday
            for (int i = 1; i < 11; i++)
            {
                // Friday's block is SCHEDULE[102..113], sorted the same way.
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp1 = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j = j + 1;
                }
                i = i + 1;
            }

            //Saturday
            for (int i = 1; i < 11; i++)
            {
                // Saturday's block is SCHEDULE[114..125], sorted the same way.
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp1 = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j = j + 1;
                }
                i = i + 1;
            }

            //Sunday
            for (int i = 1; i < 11; i++)
            {
                // Sunday's block is SCHEDULE[126..137]. Index 137 is the highest sortprogram reads
                // or writes, so SCHEDULE must hold at least 138 elements or this loop throws
                // IndexOutOfRangeException.
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp1 = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j = j + 1;
                }
                i = i + 1;
            }

        }
        #endregion

        #region Functions - Eventhandlers
        //Eventhandlers***********************************************
         private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // Every handler in this region checks allowwrite first. While it is false, changes to
            // Checked, Text or the selected item update only the control and make no SetMaskValue
            // call.
            if (allowwrite)
            {
                // This shows the check box pattern. The first argument is one bit, and the second
                // is that same bit when checked or 0 when cleared, so each call switches exactly
                // one bit written with 45. Comfort uses 1, Precomfort 2, Economy 4, Auto 8 and
                // Party 16.
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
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
        /// Precomfort owns bit value 2 of the allowed presence modes written with 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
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
        /// Economy owns bit value 4 written with 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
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
        /// Day passes the same bit (1) and the same 45 as Comfort, so these two boxes drive one
        /// shared bit. Whichever of them changed last decides its value.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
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
        /// Night writes bit 2 with 45, the same bit Precomfort writes.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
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
        /// Depression writes bit 4 with 45, the same bit Economy writes.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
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
        /// Auto owns bit value 8 written with 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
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
        /// Party owns bit value 16, the highest bit any handler here writes with 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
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
        /// Radio handlers of this kind act only on the change to checked. The button in the same
        /// group that becomes unchecked also raises its event, but it falls through without
        /// writing, so one selection produces one write. The value is 0x8000 plus the matching
        /// allowed-mode bit: for Comfort, 32769 = 32768 + 1, written under mask 65535 with 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        /// <summary>
        /// 32770 = 32768 + 2, which is Precomfort's bit in the allowed set.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        /// <summary>
        /// 32772 = 32768 + 4, which is the bit Economy uses with 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(1048575, 32772, 22);
                }
            }
        }

        /// <summary>
        /// Day writes 32769 with 22, the same value as Comfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        /// <summary>
        /// Night writes 32770, the same value as Precomfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        /// <summary>
        /// Depression writes 32772, the same value as Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(65535, 32772, 22);
                }
            }
        }

        /// <summary>
        /// Auto writes 32776 = 32768 + 8, matching Auto's allowed bit 8.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(65535, 32776, 22);
                }
            }
        }

        /// <summary>
        /// Party writes 32784 = 32768 + 16, matching Party's allowed bit 16.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(65535, 32784, 22);
                }
            }
        }

        /// <summary>
        /// Each edit-mode check box switches one bit of the value written with 44. In this region
        /// the bits used are 1, 2, 4, 8, 16, 32, 64, 128, 256, 512 and 1024. Temperature correction
        /// takes bit 1.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(1, 1, 44);
                }
                else
                {
                    SetMaskValue(1, 0, 44);
                }
            }
        }

        /// <summary>
        /// Day temperature owns bit 2 written with 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(2, 2, 44);
                }
                else
                {
                    SetMaskValue(2, 0, 44);
                }
            }
        }

        /// <summary>
        /// Night temperature owns bit 4 written with 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(4, 4, 44);
                }
                else
                {
                    SetMaskValue(4, 0, 44);
                }
            }
        }

        /// <summary>
        /// Depression temperature owns bit 8 written with 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(8, 8, 44);
                }
                else
                {
                    SetMaskValue(8, 0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling day temperature owns bit 16, the first of the three cooling bits (16, 32, 64)
        /// written with 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(16, 16, 44);
                }
                else
                {
                    SetMaskValue(16, 0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling night temperature owns bit 32 written with 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(32, 32, 44);
                }
                else
                {
                    SetMaskValue(32, 0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling depression temperature owns bit 64 written with 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(64, 64, 44);
                }
                else
                {
                    SetMaskValue(64, 0, 44);
                }
            }
        }

        /// <summary>
        /// Time owns bit 128, the top bit of the low byte written with 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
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
        /// Time program uses 1024, above the presence (256) and fan (512) bits that follow it in
        /// this file. Any new box written with 44 needs a bit distinct from all of these.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }

        /// <summary>
        /// Presence mode editing owns bit 256 written with 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }
        }

        /// <summary>
        /// Fan mode editing owns bit 512 written with 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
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
        /// The allowed fan modes are single bits written with 46: Auto 1, Off 2, Man1 4, Man2 8 and
        /// Man3 16.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(1, 1, 46);
                }
                else
                {
                    SetMaskValue(1, 0, 46);
                }
            }
        }

        /// <summary>
        /// Off owns bit 2 written with 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(2, 2, 46);
                }
                else
                {
                    SetMaskValue(2, 0, 46);
                }
            }
        }

        /// <summary>
        /// Man1 owns bit 4 written with 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(4, 4, 46);
                }
                else
                {
                    SetMaskValue(4, 0, 46);
                }
            }
        }

        /// <summary>
        /// Man2 owns bit 8 written with 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(8, 8, 46);
                }
                else
                {
                    SetMaskValue(8, 0, 46);
                }
            }

        }

        /// <summary>
        /// Man3 owns bit 16 written with 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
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
        /// The selected fan mode, written with 23, follows the presence-mode pattern: 0x8000 plus
        /// the allowed bit. For Auto that is 32769, under mask 65535, and only the newly checked
        /// button writes.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue(65535, 32769, 23);
                }
            }
        }

        /// <summary>
        /// Off writes 32770 = 32768 + 2.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue(65535, 32770, 23);
                }
            }
        }

        /// <summary>
        /// Man1 writes 32772 = 32768 + 4.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue(65535, 32772, 23);
                }
            }
        }

        /// <summary>
        /// Man2 writes 32776 = 32768 + 8.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(65535, 32776, 23);
                }
            }
        }

        /// <summary>
        /// Man3 writes 32784 = 32768 + 16.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(65535, 32784, 23);
                }
            }
        }

        /// <summary>
        /// Parity is a two-bit field under mask 17 (bits 1 and 16) written with 4. None clears both
        /// bits, Even sets bit 1 only, and Odd sets bit 16 only. Any text other than these three
        /// exact, case-sensitive strings writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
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
        /// Stop bits use bit 2 written with 4, so they do not overlap the parity mask 17. One
        /// clears the bit, Two sets it, and any other text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(2, 0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(2, 2, 4);
                }
            }
        }
        //********************Controller settings tab functions

        //************ Presence mode
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike most radio handlers here, this one writes on both transitions, so selecting
            // either button of the pair runs it. Checked writes 0 to bit 1 of 25, an inverted
            // sense, and makes groupBox9 usable while disabling groupBox10. Unchecked writes 1 and
            // swaps the two group boxes. After any change made while allowwrite is true, exactly
            // one of the two group boxes is enabled.
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(1, 0, 25);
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
        /// Bit 2 of 25 is set while Absolute is checked and cleared when it is unchecked. Because
        /// this handler runs on both transitions, selecting the other button of the pair also
        /// clears the bit here.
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
        /// Bit 4 of 25 follows the stop-fan-when-heating Enable button on both transitions.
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
        /// Bit 8 of 25 follows the stop-fan-when-cooling Enable button on both transitions.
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
        /// The fan stage count is the two-bit field 48 (16 + 32) written with 25, coded as one
        /// stage = 32, two = 16 and three = 0. Only the newly checked button writes, so each choice
        /// rewrites the field once.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked)
                {
                    SetMaskValue(48, 32, 25);
                }
            }
        }

        /// <summary>
        /// Two stages writes 16 into the field 48 of 25.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked)
                {
                    SetMaskValue(48, 16, 25);
                }
            }
        }

        /// <summary>
        /// Three stages writes 0, clearing both bits of the field 48 of 25.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                {
                    SetMaskValue(48, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 64 of 25 follows the valve exercise On button on both transitions.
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
        /// Bit 128 of 25 follows the valve polarity NO button on both transitions. It is the
        /// highest bit written with 25 in this region.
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
        /// Bit 32 written with 28 follows the DO2 valve polarity NO button on both transitions.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarityDO2_NO.Checked)
                {
                    SetMaskValue(32, 32, 28);
                }
                else
                {
                    SetMaskValue(32, 0, 28);
                }
            }
        }

        /// <summary>
        /// Bit 1 written with 28 follows the auto reset fan Enable button on both transitions.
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
        /// Mask 65282 is 0xFF02, which covers bit 2 plus the whole upper byte. Enabling writes 2,
        /// which sets bit 2 and zeroes bits 8 to 15, and the number-of-slaves box is reset to "0"
        /// and locked. Disabling touches only bit 2 and unlocks the box, leaving the upper byte as
        /// it was.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue(65282, 2, 28);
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
        /// The show-mode check boxes switch single bits written with 40: temperature 1, outdoor
        /// temperature 2 and time 4.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(1, 1, 40);
                 }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        /// <summary>
        /// Outdoor temperature display owns bit 2 written with 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue(2, 2, 40);
                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        /// <summary>
        /// Time display owns bit 4 written with 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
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
        /// Bit 4 written with 28 follows the DI2 alarm function Enable button on both transitions.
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
        /// Bit 8 written with 28 follows the reset temperature correction Enable button on both
        /// transitions.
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
        /// Bit 16 written with 28 follows the On/Off regulation button. Across this region the bits
        /// written with 28 are 1, 2, 4, 8, 16 and 32, plus the upper byte covered by the slave
        /// mask.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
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
        /// Quick edit mode occupies the whole low byte (mask 255) written with 42 and holds an
        /// index rather than flags: None 0, Presence 1, Fan 2.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    SetMaskValue(255, 0, 42);
                }
            }
        }
        /// <summary>
        /// Presence writes index 1 into the byte written with 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    SetMaskValue(255, 1, 42);
                }
            }
        }
        /// <summary>
        /// Fan writes index 2 into the byte written with 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    SetMaskValue(255, 2, 42);
                }
            }
        }



        /// <summary>
        /// lastvalue is one field shared by the time text boxes. Each Enter handler overwrites it
        /// with the text of the box gaining focus, so it holds that box's starting or last accepted
        /// text, and a rejected entry is restored to it.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Only the Return key commits here. Other keys are ignored, and their text is not checked
        /// until Leave.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0))
                    {
                        // The form instance is locked around the write and the lastvalue update,
                        // so this work is serialised with any other code that locks the same
                        // object.
                        Monitor.Enter(this);
                        // The value is scaled to tenths and rounded. For example, "2.5" gives 25
                        // and "25.5" gives 255, the largest value the 0xFF mask written with 41
                        // can hold. Entries finer than a tenth are rounded, so "0.04" gives 0.
                        ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        SetMaskValue(0xFF, tmp, 41);
                        // Recording the accepted text makes it the restore point for the next
                        // rejection.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // For an out-of-range number, nothing is written. The message box blocks
                        // until dismissed, and then the previous text is put back.
                        DialogResult rd;
                        String message = "Only number (0 -> 25.5)";
                        String title = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        rd = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures, such as empty text, letters or a number too large for a double,
                // get the same message and restore.
                DialogResult rd;
                String message = "Only number (0 -> 25.5)";
                String title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                rd = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return-key validation without the key check, so moving focus away
        /// always commits or reverts the entry. After a Return commit, the same value is written
        /// again here.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(0xFF, tmp, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult rd;
                    String message = "Only number (0 -> 25.5)";
                    String title = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    rd = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult rd;
                String message = "Only number (0 -> 25.5)";
                String title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                rd = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// This saves the long push time box's text on focus, as the show time box does, before the
        /// user edits it.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Long push time uses the same Return-only commit and 0 to 25.5 range as show time, but
        /// writes with 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // The value uses the same tenths scaling as show time: "1.2" gives 12,
                        // written under mask 0xFF with 43.
                        ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        SetMaskValue(0xFF, tmp, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult rd;
                        String message = "Only number (0 -> 25,5)";
                        String title = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        rd = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures show the long push time message and put back lastvalue, with no
                // write.
                DialogResult rd;
                String message = "Only number (0 -> 25,5)";
                String title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                rd = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave validates and commits or reverts exactly like the Return path, so leaving after a
        /// Return commit writes the same value again.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {

            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue(0xFF, tmp , 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult rd;
                    String message = "Only number (0 -> 25,5)";
                    String title = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    rd = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult rd;
                String message = "Only number (0 -> 25,5)";
                String title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                rd = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// This stores the super long push time box's current text in the shared lastvalue on
        /// focus, as the show time and long push time Enter handlers do.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
        #endregion
    }
}
