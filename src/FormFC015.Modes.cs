/*
 * Keeps the controller's settings registers in step with the form. Each checkbox, radio button and
 * combo box handler turns its control's state into a bit mask and a value, then passes them to
 * SetMaskValue with a register number. Every handler writes only while allowwrite is true, so
 * controls set while it is false change only the screen. The timing text boxes work as an Enter,
 * then KeyDown or Leave sequence: they share lastvalue to restore rejected input and hold the
 * form's monitor while writing. sortprogram reorders the SCHEDULE time program entries day by day.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Threading;

using System.Net.NetworkInformation;


namespace Caldelio
{
    public partial class FormFC015 : System.Windows.Forms.Form
    {


        /// <summary>
        /// Sorts the seven daily time programs by start time. Each day holds six entries of two
        /// slots, start then end, so days begin at 54, 66, 78, 90, 102, 114 and 126 and the last
        /// day ends at slot 137.
        /// </summary>
        void sortprogram()//rendezi az idoprogramokat kezdeti ertekek szerint
        {

            // Bubble sort passes. i runs 1, 3, 5, 7, 9 because of the extra increment at the
            // bottom, giving five passes, which is enough to order six entries.
            for (int i = 1; i < 11; i++)
            {

                // _i takes 54, 56, 58, 60 and 62 because of the extra increment inside. Each step
                // compares entry _i with the next entry at _i+2, so the last comparison reads slot
                // 64 and its end at 65.
                for (int _i = 54; _i < 64; _i++)
                {
                    // Strict greater-than leaves entries with equal start times in their current
                    // order.
                    if (SCHEDULE[_i] > SCHEDULE[_i + 2])
                    {
                        // Start and end move together, so each end stays paired with its own
                        // start. For example (54,55)=(600,700) and (56,57)=(300,400) become
                        // (300,400),(600,700).
                        long swapStart = SCHEDULE[_i + 2];
                        // The later entry's end is saved too, because its slot _i+3 is overwritten
                        // two lines below, before its old value would otherwise be copied.
                        long swapEnd = SCHEDULE[_i + 3];
                        // Order matters here. Slot _i+2 takes the earlier start only after its own
                        // value is safe in swapStart, and slot _i then receives that saved value.
                        SCHEDULE[_i + 2] = SCHEDULE[_i];
                        SCHEDULE[_i] = swapStart;
                        // The ends follow the same pattern: _i+3 takes the end from _i+1 before
                        // _i+1 is overwritten with swapEnd.
                        SCHEDULE[_i + 3] = SCHEDULE[_i + 1];
                        SCHEDULE[_i + 1] = swapEnd;
                    }
                    // This second increment moves _i to the next start slot. Without it, _i would
                    // also land on end slots and compare an end with the following start, breaking
                    // the start/end pairs.
                    _i++;
                }
                // Together with the loop's own i++, this step gives five passes. A bubble sort
                // over six entries needs at most five passes, even when the entries arrive in
                // reverse order.
                i++;



            }




            // Same sort for the day whose entries are in slots 66 to 77.
            for (int i = 1; i < 11; i++)
            {

                // The last comparison here is slot 74 against 76, so the pass reads up to slot 77
                // and stays within this day's twelve slots.
                for (int _i = 66; _i < 76; _i++)
                {
                    // Only start slots are compared, so the ends never affect the order. For
                    // example, starts 500, 100, 300 become 100, 500, 300 after the first
                    // comparison, then 100, 300, 500 after the second, all within pass one.
                    if (SCHEDULE[_i] > SCHEDULE[_i + 2])
                    {
                        long swapStart = SCHEDULE[_i + 2];
                        long swapEnd = SCHEDULE[_i + 3];
                        SCHEDULE[_i + 2] = SCHEDULE[_i];
                        SCHEDULE[_i] = swapStart;
                        SCHEDULE[_i + 3] = SCHEDULE[_i + 1];
                        SCHEDULE[_i + 1] = swapEnd;
                    }
                    _i++;
                }
                i++;



            }


            // Same sort for slots 78 to 89.
            for (int i = 1; i < 11; i++)
            {

                // Compares the starts at 78, 80, 82, 84 and 86 with the entry after each, reading
                // as far as slot 89.
                for (int _i = 78; _i < 88; _i++)
                {
                    if (SCHEDULE[_i] > SCHEDULE[_i + 2])
                    {
                        long swapStart = SCHEDULE[_i + 2];
                        long swapEnd = SCHEDULE[_i + 3];
                        SCHEDULE[_i + 2] = SCHEDULE[_i];
                        SCHEDULE[_i] = swapStart;
                        SCHEDULE[_i + 3] = SCHEDULE[_i + 1];
                        SCHEDULE[_i + 1] = swapEnd;
                    }
                    _i++;
                }
                i++;



            }


            // Same sort for slots 90 to 101.
            for (int i = 1; i < 11; i++)
            {

                // Compares the starts at 90 to 98 with their successors, touching slots 90 to 101
                // only.
                for (int _i = 90; _i < 100; _i++)
                {
                    if (SCHEDULE[_i] > SCHEDULE[_i + 2])
                    {
                        long swapStart = SCHEDULE[_i + 2];
                        long swapEnd = SCHEDULE[_i + 3];
                        SCHEDULE[_i + 2] = SCHEDULE[_i];
                        SCHEDULE[_i] = swapStart;
                        SCHEDULE[_i + 3] = SCHEDULE[_i + 1];
                        SCHEDULE[_i + 1] = swapEnd;
                    }
                    _i++;
                }
                i++;



            }


            // Same sort for slots 102 to 113.
            for (int i = 1; i < 11; i++)
            {

                // Compares the starts at 102 to 110 with their successors, touching slots 102 to
                // 113 only.
                for (int _i = 102; _i < 112; _i++)
                {
                    if (SCHEDULE[_i] > SCHEDULE[_i + 2])
                    {
                        long swapStart = SCHEDULE[_i + 2];
                        long swapEnd = SCHEDULE[_i + 3];
                        SCHEDULE[_i + 2] = SCHEDULE[_i];
                        SCHEDULE[_i] = swapStart;
                        SCHEDULE[_i + 3] = SCHEDULE[_i + 1];
                        SCHEDULE[_i + 1] = swapEnd;
                    }
                    _i++;
                }
                i++;



            }

            // Same sort for slots 114 to 125.
            for (int i = 1; i < 11; i++)
            {

                // Compares the starts at 114 to 122 with their successors, touching slots 114 to
                // 125 only.
                for (int _i = 114; _i < 124; _i++)
                {
                    if (SCHEDULE[_i] > SCHEDULE[_i + 2])
                    {
                        long swapStart = SCHEDULE[_i + 2];
                        long swapEnd = SCHEDULE[_i + 3];
                        SCHEDULE[_i + 2] = SCHEDULE[_i];
                        SCHEDULE[_i] = swapStart;
                        SCHEDULE[_i + 3] = SCHEDULE[_i + 1];
                        SCHEDULE[_i + 1] = swapEnd;
                    }
                    _i++;
                }
                i++;



            }

            // Same sort for slots 126 to 137.
            for (int i = 1; i < 11; i++)
            {

                // The final comparison is slot 134 against 136 and the swap writes slot 137. That
                // is the highest index this method uses, so SCHEDULE must hold at least 138
                // elements.
                for (int _i = 126; _i < 136; _i++)
                {
                    if (SCHEDULE[_i] > SCHEDULE[_i + 2])
                    {
                        long swapStart = SCHEDULE[_i + 2];
                        long swapEnd = SCHEDULE[_i + 3];
                        SCHEDULE[_i + 2] = SCHEDULE[_i];
                        SCHEDULE[_i] = swapStart;
                        SCHEDULE[_i + 3] = SCHEDULE[_i + 1];
                        SCHEDULE[_i + 1] = swapEnd;
                    }
                    _i++;
                }
                i++;



            }
        }
        /************************** Mask */
        #region Mask
        // Mask select CheckChange
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // Writes happen only while allowwrite is true. Otherwise the checkbox changes on
            // screen and no register is touched.
            if (allowwrite == true)
            {
                // The else branch clears the bit, so unchecking writes as well. Each toggle makes
                // one SetMaskValue call, and the device bit follows the box in both directions.
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    // Register 45 holds the allowed presence modes, one bit each: 1, 2, 4, 8 and
                    // 16. The first argument is the bit mask, the second the new value for those
                    // bits.
                    SetMaskValue((long)1, (long)1, 45);
                }
                else
                {
                    // Value 0 under mask 1 targets only bit 1, so the other allowed presence modes
                    // in register 45 are not part of this write.
                    SetMaskValue((long)1, (long)0, 45);
                }
            }
        }

        /// <summary>
        /// Precomfort is bit 2 of register 45. Checking writes 2 and unchecking writes 0 under the
        /// same mask.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue((long)2, (long)2, 45);
                }
                else
                {
                    SetMaskValue((long)2, (long)0, 45);
                }
            }
        }
        /// <summary>
        /// Economy is bit 4 of register 45, handled the same way as the two boxes above.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                {
                    SetMaskValue((long)4, (long)4, 45);
                }
                else
                {
                    SetMaskValue((long)4, (long)0, 45);
                }
            }
        }


        /// <summary>
        /// Day uses the same bit 1 of register 45 as Comfort, so both checkboxes drive one bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            // Because Comfort and Day share bit 1, unchecking either box clears the bit on the
            // device for both.
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue((long)1, (long)1, 45);
                }
                else
                {
                    SetMaskValue((long)1, (long)0, 45);
                }
            }
        }

        /// <summary>
        /// Night shares bit 2 of register 45 with Precomfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue((long)2, (long)2, 45);
                }
                else
                {
                    SetMaskValue((long)2, (long)0, 45);
                }
            }
        }
        /// <summary>
        /// Depression shares bit 4 of register 45 with Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                {
                    SetMaskValue((long)4, (long)4, 45);
                }
                else
                {
                    SetMaskValue((long)4, (long)0, 45);
                }
            }
        }
        /// <summary>
        /// Auto (8) and Party (16) each have a bit of their own in register 45. No other checkbox
        /// in this group writes those bits.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue((long)8, (long)8, 45);
                }
                else
                {
                    SetMaskValue((long)8, (long)0, 45);
                }
            }
        }
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue((long)16, (long)16, 45);
                }
                else
                {
                    SetMaskValue((long)16, (long)0, 45);
                }
            }
        }
        // Radiobutton select
        // PresenceMode set
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Only the newly checked button writes. WinForms raises CheckedChanged both on the
                // button that gains the check and on the one that loses it. The losing button's
                // handler does nothing, so register 22 gets one write per change.
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    // 32769 is 0x8001: the top bit 0x8000 plus the mode bit 1, which matches the
                    // Comfort bit in the allowed mask. The 65535 mask covers the whole 16-bit
                    // register 22.
                    SetMaskValue((long)65535, (long)32769, 22);
                }
            }
        }
        /// <summary>
        /// Precomfort writes 32770, which is 32768 plus mode bit 2.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    // 0x8002: top bit plus mode bit 2.
                    SetMaskValue((long)65535, (long)32770, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    // 32772 is 0x8004: the top bit plus the Economy bit 4 of the allowed mask.
                    SetMaskValue((long)1048575, (long)32772, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    // Day writes the same value to register 22 as Comfort.
                    SetMaskValue((long)65535, (long)32769, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    // Night writes the same value as Precomfort.
                    SetMaskValue((long)65535, (long)32770, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    // Depression writes the same mode bit 4 as Economy.
                    SetMaskValue((long)65535, (long)32772, 22);
                }
            }
        }
        /// <summary>
        /// Auto writes 32776, which is 32768 plus mode bit 8.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    // 0x8008: top bit plus mode bit 8.
                    SetMaskValue((long)65535, (long)32776, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    // 0x8010: top bit plus mode bit 16.
                    SetMaskValue((long)65535, (long)32784, 22);
                }
            }
        }


        // Edit modes mask
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Unlike the radio buttons, these checkboxes write on both check and uncheck, so
                // each bit of register 44 follows its own box.
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    // Register 44 holds the editable-setting bits. Bits 1 to 128 follow the
                    // checkbox order, then presence mode is 256, fan mode 512 and time program
                    // 1024.
                    SetMaskValue((long)1, (long)1, 44);
                }
                else
                {
                    SetMaskValue((long)1, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Day temperature editing is bit 2 of register 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue((long)2, (long)2, 44);
                }
                else
                {
                    SetMaskValue((long)2, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Night temperature editing is bit 4 of register 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue((long)4, (long)4, 44);
                }
                else
                {
                    SetMaskValue((long)4, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Depression temperature editing is bit 8 of register 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue((long)8, (long)8, 44);
                }
                else
                {
                    SetMaskValue((long)8, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling day temperature is bit 16, the first of the three cooling bits.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue((long)16, (long)16, 44);
                }
                else
                {
                    SetMaskValue((long)16, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling night temperature is bit 32 of register 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue((long)32, (long)32, 44);
                }
                else
                {
                    SetMaskValue((long)32, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling depression temperature is bit 64 of register 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue((long)64, (long)64, 44);
                }
                else
                {
                    SetMaskValue((long)64, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Time editing is bit 128, the highest of the low-byte bits in register 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue((long)128, (long)128, 44);
                }
                else
                {
                    SetMaskValue((long)128, (long)0, 44);
                }
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    // Time program is bit 1024, above presence mode (256) and fan mode (512), even
                    // though its checkbox comes first here.
                    SetMaskValue((long)1024, (long)1024, 44);
                }
                else
                {
                    SetMaskValue((long)1024, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Presence mode editing is bit 256, the lowest bit of register 44's high byte.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue((long)256, (long)256, 44);
                }
                else
                {
                    SetMaskValue((long)256, (long)0, 44);
                }
            }
        }

        /// <summary>
        /// Fan mode editing is bit 512 of register 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue((long)512, (long)512, 44);
                }
                else
                {
                    SetMaskValue((long)512, (long)0, 44);
                }
            }
        }


        // Fan mode mask
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    // Register 46 holds the allowed fan modes, bits 1 to 16: Auto, Off, Man1,
                    // Man2, Man3.
                    SetMaskValue((long)1, (long)1, 46);
                }
                else
                {
                    SetMaskValue((long)1, (long)0, 46);
                }
            }
        }

        /// <summary>
        /// Off is bit 2 of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue((long)2, (long)2, 46);
                }
                else
                {
                    SetMaskValue((long)2, (long)0, 46);
                }
            }
        }
        /// <summary>
        /// Man1 is bit 4 of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue((long)4, (long)4, 46);
                }
                else
                {
                    SetMaskValue((long)4, (long)0, 46);
                }
            }
        }

        /// <summary>
        /// Man2 is bit 8 of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue((long)8, (long)8, 46);
                }
                else
                {
                    SetMaskValue((long)8, (long)0, 46);
                }
            }
        }

        /// <summary>
        /// Man3 is bit 16, the highest allowed fan mode bit in register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue((long)16, (long)16, 46);
                }
                else
                {
                    SetMaskValue((long)16, (long)0, 46);
                }
            }
        }

        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // As with presence mode, only the button that gains the check writes, so changing
                // fan mode writes register 23 once.
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    // Fan mode set value in register 23 uses the same layout as register 22:
                    // 0x8000 plus the fan mode bit, here 1 for Auto.
                    SetMaskValue((long)65535, (long)32769, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    // 32770 is 0x8002: the top bit plus the Off bit.
                    SetMaskValue((long)65535, (long)32770, 23);
                }
            }
        }
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    // 0x8004: top bit plus the Man1 bit.
                    SetMaskValue((long)65535, (long)32772, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    // 32776 is 0x8008: the top bit plus the Man2 bit.
                    SetMaskValue((long)65535, (long)32776, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    // 0x8010: top bit plus the Man3 bit.
                    SetMaskValue((long)65535, (long)32784, 23);
                }
            }
        }


        // Serial port settings mask
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three text checks are separate ifs, not else-ifs. Since the strings differ, at
            // most one of them matches and one write is made. Matching on Text ties the write to
            // the exact item strings, so renaming an item in the designer would stop it writing.
            if (allowwrite == true)
            {
                // Combo box text that matches none of these strings writes nothing.
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    // None clears both parity bits 0 and 4 of register 4.
                    SetMaskValue((long)0x0011, (long)0, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    // Parity uses bits 0 and 4 of register 4 (mask 0x0011). Even sets bit 0 and
                    // clears bit 4.
                    SetMaskValue((long)0x0011, (long)1, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    // Odd sets bit 4 and clears bit 0.
                    SetMaskValue((long)0x0011, (long)0x0010, 4);
                }
            }
        }

        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The stop bits choice is a single bit. "One" and "Two" write opposite values
                // under mask 2, and the parity bits 0 and 4 of the same register are outside that
                // mask.
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    // Bit 1 of register 4: clear for one stop bit, set for two.
                    SetMaskValue((long)2, (long)0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue((long)2, (long)2, 4);
                }
            }
        }



        // Controller settings
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    // Hotel is bit 0 of register 25 cleared; any other presence choice sets it.
                    // The two group boxes are enabled in opposite states to match.
                    SetMaskValue((long)1, (long)0, 25);
                    // Group box 9 is enabled for Hotel and group box 10 otherwise. This switch
                    // happens only when allowwrite is true, so setting the radio buttons with
                    // writes off leaves both boxes as they were.
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    // Reached when another presence option takes the check, because the radio
                    // button losing it also raises CheckedChanged.
                    SetMaskValue((long)1, (long)1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Unchecking Absolute, which happens when its partner button takes the check,
                // clears bit 2. This one handler therefore covers both correction types.
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    // Absolute temperature correction is bit 2 of register 25.
                    SetMaskValue((long)2, (long)2, 25);
                }
                else
                {
                    SetMaskValue((long)2, (long)0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // When the paired Off button is chosen, this handler runs with Checked false and
                // clears bit 64.
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    // Bit 64 of register 25 turns valve exercise on.
                    SetMaskValue((long)64, (long)64, 25);
                }
                else
                {
                    SetMaskValue((long)64, (long)0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 128 is cleared whenever the NO button loses its check, which selects the
                // other polarity.
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    // Bit 128 of register 25 selects normally open valve polarity.
                    SetMaskValue((long)128, (long)128, 25);
                }
                else
                {
                    SetMaskValue((long)128, (long)0, 25);
                }
            }
        }


        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Like the other controller radio buttons, the else branch runs when the partner
                // button is chosen, so bit 1 of register 28 always matches this button.
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    // Register 28 collects the enable flags: 1 auto reset fan, 2 slave, 4 DI2
                    // alarm, 8 reset temperature correction, 16 on/off regulation.
                    SetMaskValue((long)1, (long)1, 28);
                }
                else
                {
                    SetMaskValue((long)1, (long)0, 28);
                }
            }
        }



        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Slave is bit 2 of register 28. Enabling it also changes the slave count box
                // below, which this handler only does while allowwrite is true.
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue((long)0xFF02, (long)2, 28);
                    // While slave is enabled the slave count box is forced to "0" and locked.
                    // Clearing the option unlocks it and leaves its text as it is.
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue((long)2, (long)0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }


        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            // Each display item is independent, so any combination of the four bits in register 40
            // can be written.
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    // Register 40 holds the display items shown on the controller: 1 temperature,
                    // 2 outside temperature, 4 time, 8 temperature correction.
                    SetMaskValue((long)1, (long)1, 40);
                }
                else
                {
                    SetMaskValue((long)1, (long)0, 40);
                }
            }
        }

        /// <summary>
        /// Outside temperature display is bit 2 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue((long)2, (long)2, 40);
                }
                else
                {
                    SetMaskValue((long)2, (long)0, 40);
                }
            }
        }

        /// <summary>
        /// Time display is bit 4 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    SetMaskValue((long)4, (long)4, 40);
                }
                else
                {
                    SetMaskValue((long)4, (long)0, 40);
                }
            }
        }

        /// <summary>
        /// Temperature correction display is bit 8 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    SetMaskValue((long)8, (long)8, 40);
                }
                else
                {
                    SetMaskValue((long)8, (long)0, 40);
                }
            }
        }


        // Set only radiobutton
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            // DI2 alarm enable is bit 4 of register 28, next to the auto reset and slave flags
            // above.
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue((long)4, (long)4, 28);
                }
                else
                {
                    SetMaskValue((long)4, (long)0, 28);
                }
            }
        }


        /// <summary>
        /// Reset of temperature correction is bit 8 of register 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue((long)8, (long)8, 28);
                }
                else
                {
                    SetMaskValue((long)8, (long)0, 28);
                }
            }
        }


        /// <summary>
        /// On/off regulation is bit 16 of register 28. Choosing the other regulation type clears it
        /// through the else branch.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    SetMaskValue((long)16, (long)16, 28);
                }
                else
                {
                    SetMaskValue((long)16, (long)0, 28);
                }
            }
        }


        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Each item string makes its own write. Text that matches none of the three writes
                // nothing, so register 42 is not touched.
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    // Quick edit mode sits in the low byte of register 42: 0 none, 1 presence, 2
                    // fan mode.
                    SetMaskValue((long)255, (long)0, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue((long)255, (long)1, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue((long)255, (long)2, 42);
                }
            }
        }

        /// <summary>
        /// Saves the current text on focus so invalid input can be restored. lastvalue is shared by
        /// all timing boxes, so each Enter overwrites it.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Parses the box only when Return is pressed. Other keys pass through and the text can be
        /// edited freely until then.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key commits; other keys just edit the text.
                if (e.KeyCode == Keys.Return)
                {
                    // Both conversions run, because & does not short-circuit. Parsing uses the
                    // current culture, so the decimal separator follows system settings. The
                    // bounds are inclusive: 0 to 25.5 gives 0 to 255 tenths, which fits one byte.
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        // Monitor.Enter on the form with Exit in finally works like a lock
                        // statement. The write and the lastvalue update run while it is held, and
                        // other code locking the same object waits.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Seconds to tenths. For example 1.5 gives 15. Convert.ToInt64 rounds to
                        // the nearest whole number, so 1.55 gives 16 rather than 15.
                        ushort val = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)) * 10));
                        // Show time uses the low byte of register 41 (mask 255).
                        SetMaskValue((long)255, (long)val, 41);
                        // lastvalue changes only after the write returns. A later rejected entry
                        // therefore restores this accepted text.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        }
                        finally
                        {
                        // Runs even if SetMaskValue throws, so the lock is always released before
                        // the exception reaches the catch block.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // MessageBox.Show blocks until OK is pressed. Only after that is the text
                        // reset.
                        result = MessageBox.Show(message, caption, buttons);
                        // Out-of-range input is rejected and the box goes back to the last
                        // accepted text.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached for parse failures and for any exception from the write path. Either way
                // the last accepted or entered text comes back.
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }


        /// <summary>
        /// Leaving the box commits the same way as Return, so a value is written even without
        /// pressing Return.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            // Runs whenever focus leaves the box, including right after a Return commit. In that
            // case the same accepted number is written a second time.
            try
            {
                // Uses the same inclusive range and culture-based parsing as the Return path.
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // For example, 0.3 s gives 0.3 × 10 = 3 after rounding, written into the low
                    // byte of register 41.
                    ushort val = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)) * 10));
                    SetMaskValue((long)255, (long)val, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Restoring on Leave means an out-of-range edit is undone even when Return was
                    // never pressed.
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

        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            // Enter runs before any edit, so lastvalue here is the long push text the user started
            // from.
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.Return has the same value as Keys.Enter, so the main Enter key commits.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // For example, 0.8 s gives 8, written into bits 0 to 7 of register 43
                        // under mask 255.
                        ushort val = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)) * 10));
                        // Long push time uses the low byte of register 43. Super long push time
                        // shares the same register in its high byte, so the two masks must not
                        // overlap.
                        SetMaskValue((long)255, (long)val, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Restores from lastvalue, which holds this box's text only because its
                        // Enter handler ran when focus arrived.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Same recovery as the out-of-range branch: message first, then the previous text.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }


        /// <summary>
        /// Commits on focus loss with the same checks and the same low-byte write as the Return
        /// path.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The range is inclusive, as in the KeyDown handler, so 25.5 is accepted and
                // becomes 255.
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // The value is not shifted here, unlike the super long push time, so it lands
                    // in the low byte.
                    ushort val = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)) * 10));
                    SetMaskValue((long)255, (long)val, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Undoes an out-of-range edit on focus loss even without a Return press.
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
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // Super long push time saves its starting text the same way, for the restores below.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The 25.5 upper bound is what keeps the shifted value within the high byte:
                    // 255 << 8 is 65280, the largest value the 0xFF00 mask accepts.
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Shifted into the high byte of register 43. For example 2.0 s gives 20,
                        // and 20 << 8 = 5120 (0x1400) under mask 0xFF00. 25.5 gives 0xFF00, which
                        // still fits the ushort.
                        ushort val = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)) * 10) << 8);
                        // The 0xFF00 mask keeps the low byte, which holds the long push time, out
                        // of this write.
                        SetMaskValue((long)0xFF00, (long)val, 43);
                        // Updated under the lock after the write, matching the other boxes, so
                        // later rejected input returns to this value.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // The restored text is whatever lastvalue holds, set by this box's Enter
                        // handler or by its last accepted value.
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

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        #endregion

    }
}
