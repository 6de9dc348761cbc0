/*
 * Turns edits on a Windows Forms form into masked register writes through SetMaskValue, each call
 * passing a mask, a value and a register number. Checkbox handlers and two-way radio handlers
 * mostly set or clear one flag, while multi-choice radios and combo boxes write a small field only
 * for the chosen option. All checkbox, radio and combo handlers first test the shared allowwrite
 * field and write nothing while it is false; the text-box handlers do not test it. The timing text
 * boxes save their text in the shared lastvalue field on Enter, then on Return or on leaving check
 * the range 0..25.5, scale by ten, write under a Monitor lock, and restore lastvalue on bad input.
 * A separate routine sorts seven twelve-slot blocks of SCHEDULE as key/value pairs in place.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class Form_id_0506_fw_0105 : Form
    {
        #region Functions

        #region Sort program
        /// <summary>
        /// Bubble-sorts seven blocks of twelve SCHEDULE slots (54, 66, ..., 126). Each block holds
        /// six pairs: a key at the even offset, ordered ascending, and its companion value at the
        /// next slot, which always moves with its key.
        /// </summary>
        private void sortprogram()
        {
            // j steps by 2 (j++ here plus j++ in the body), so it runs 5 passes: j = 1, 3, 5, 7,
            // 9. Five passes are enough to fully order six pairs.
            for (int j = 1; j < 11; j++)
            {
                // i also steps by 2 (i++ here plus i++ in the body). It visits 54, 56, 58, 60 and
                // 62, so the last compare reads slot 64 and its swap touches 65. Slot 65 is the
                // final slot of the block.
                for (int i = 54; i < 54 + 10; i++)
                {
                    // Only strictly greater keys swap, so equal keys keep their relative order.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Both halves of the next pair are saved before anything is overwritten.
                        // The key and its value then move together as one entry.
                        long tmp = SCHEDULE[i + 2];
                        long tmp2 = SCHEDULE[i + 2 + 1];
                        // As an example, with SCHEDULE[54]=900, [55]=1, [56]=600 and [57]=2, the
                        // four assignments leave 54=600, 55=2, 56=900 and 57=1, so each value
                        // stays beside its own key.
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tmp;
                        SCHEDULE[i + 2 + 1] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tmp2;
                    }
                    i++;
                }
                j++;
            }
            // Same pass as above for the block at 66..77. The base offsets step by 12, the size of
            // one six-pair block.
            for (int j = 1; j < 11; j++)
            {
                // This block's last compare reads slot 76, and its swap touches 77, the final slot
                // of the 66..77 block.
                for (int i = 66; i < 66 + 10; i++)
                {
                    // For keys 50, 40, 30, 20, 10, 0 (fully reversed), the first pass carries 50
                    // to the last key slot and each later pass fixes one more key, so after the
                    // fifth pass the keys read 0, 10, 20, 30, 40, 50.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tmp = SCHEDULE[i + 2];
                        long tmp2 = SCHEDULE[i + 2 + 1];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tmp;
                        SCHEDULE[i + 2 + 1] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tmp2;
                    }
                    i++;
                }
                j++;
            }
            // This block covers 78..89. Its last compare reads 88, and the swap reaches 89.
            for (int j = 1; j < 11; j++)
            {
                // Because i stops before base + 10, no compare reaches into the next block's first
                // key. Each block is sorted on its own, and a pair never moves from one block to
                // another.
                for (int i = 78; i < 78 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tmp = SCHEDULE[i + 2];
                        long tmp2 = SCHEDULE[i + 2 + 1];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tmp;
                        SCHEDULE[i + 2 + 1] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tmp2;
                    }
                    i++;
                }
                j++;
            }
            // This block covers 90..101, the fourth of the seven.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 90; i < 90 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tmp = SCHEDULE[i + 2];
                        long tmp2 = SCHEDULE[i + 2 + 1];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tmp;
                        SCHEDULE[i + 2 + 1] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tmp2;
                    }
                    i++;
                }
                j++;
            }
            // This block covers 102..113. Its values move only inside these twelve slots.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 102; i < 102 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tmp = SCHEDULE[i + 2];
                        long tmp2 = SCHEDULE[i + 2 + 1];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tmp;
                        SCHEDULE[i + 2 + 1] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tmp2;
                    }
                    i++;
                }
                j++;
            }
            // This block covers 114..125, the sixth block.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 114; i < 114 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tmp = SCHEDULE[i + 2];
                        long tmp2 = SCHEDULE[i + 2 + 1];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tmp;
                        SCHEDULE[i + 2 + 1] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tmp2;
                    }
                    i++;
                }
                j++;
            }
            // The last block covers 126..137, so SCHEDULE must reach index 137. With fewer than
            // 138 elements this block throws IndexOutOfRangeException, and by then the six earlier
            // blocks have already been sorted in place.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 126; i < 126 + 10; i++)
                {
                    // Keys are compared as signed longs, so negative keys end up ahead of zero,
                    // and zero ends up ahead of positive keys.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long tmp = SCHEDULE[i + 2];
                        long tmp2 = SCHEDULE[i + 2 + 1];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = tmp;
                        SCHEDULE[i + 2 + 1] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tmp2;
                    }
                    i++;
                }
                j++;
            }
        }
        #endregion

        

        #region CheckedChanged

        #region TempConf PresenceMode allowed
        /// <summary>
        /// Presence-mode checkboxes each toggle one bit of register 45. Only that bit is touched,
        /// leaving the other allowed modes as they are.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is written while allowwrite is false, so changing Checked from code during
            // that time does not reach the register.
            if (allowwrite)
            {
                // Checked already holds the new state when CheckedChanged runs. A checked box
                // passes the value equal to the mask, and a cleared box passes zero with the same
                // mask.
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

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    // Precomfort is the second presence bit, 0x0002, of the same register 45.
                    SetMaskValue(0x0002, 0x0002, 45);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 45);
                }
            }
        }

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
        /// Day uses the same bit (0x0001 of register 45) as Comfort. Night shares 0x0002 with
        /// Precomfort, and Depression shares 0x0004 with Economy. Checking either box of a pair
        /// sets the same bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    // Clearing Day clears the bit that Comfort's box also stands for. Comfort's
                    // checkbox is not updated here, so the two boxes can disagree with each other
                    // and with the register.
                    SetMaskValue(0x0001, 0x0001, 45);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 45);
                }
            }
        }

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

        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    // Auto, 0x0008, has no second checkbox writing the same bit, unlike the first
                    // three bits.
                    SetMaskValue(0x0008, 0x0008, 45);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    // Party, 0x0010, is the highest allowed-mode bit written here. Like Auto, it
                    // has only this one checkbox.
                    SetMaskValue(0x0010, 0x0010, 45);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 45);
                }
            }
        }
        #endregion

        #region Set PresenceMode
        /// <summary>
        /// Selecting a presence mode rewrites the whole low 16 bits of register 22. The value is
        /// 0x8000 plus a single mode bit, 0x8001 for this one.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Radio buttons also raise CheckedChanged when they are cleared. The Checked test
                // makes only the newly selected button write.
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    // The low five bits match the allow bits of register 45. For example, Party's
                    // allow bit 0x0010 becomes 0x8010 here, and Auto's 0x0008 becomes 0x8008.
                    SetMaskValue(0xffff, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // When Precomfort is cleared, nothing is written. The new mode is written by the
                // handler of whichever button became checked.
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {

                    SetMaskValue(0xffff, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {

                    SetMaskValue(0xfffff, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Day writes the same 0x8001 to register 22 as Comfort. Night matches Precomfort and
        /// Depression matches Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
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
                if (Rb_PresenceMode_SET_Night.Checked)
                {

                    // Night sends 0x8002, the same value as Precomfort, so the register alone
                    // cannot tell these two choices apart.
                    SetMaskValue(0xffff, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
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
                if (Rb_PresenceMode_SET_Auto.Checked)
                {

                    // Auto sets 0x8008, which is 0x8000 plus Auto's allow bit 0x0008 in register
                    // 45.
                    SetMaskValue(0xffff, 0x8008, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    // Party sets 0x8010, the highest single mode bit used in register 22.
                    SetMaskValue(0xffff, 0x8010, 22);
                }
            }
        }
        #endregion

        #region Allowed to edit modes
        /// <summary>
        /// Edit-permission flags live in register 44, one bit each. TimeProgram uses 0x0400, while
        /// PresenceMode and FanMode use 0x0100 and 0x0200.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    // The low seven bits of register 44 go one per temperature or time setting,
                    // starting here with temperature correction at 0x0001.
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
                    // The heating day, night and depression temperatures use 0x0002, 0x0004 and
                    // 0x0008.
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
                    // Each cooling bit is the matching heating bit shifted left by three. DayTemp
                    // 0x0002 becomes 0x0010 here, NightTemp 0x0004 becomes 0x0020, and DepressTemp
                    // 0x0008 becomes 0x0040.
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
                    // Time, 0x0080, is the top bit of the low byte. The remaining edit flags sit
                    // in the high byte.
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
                    // TimeProgram uses 0x0400, above PresenceMode (0x0100) and FanMode (0x0200),
                    // even though its handler comes before theirs.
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
                    // Clearing this bit leaves the allowed presence modes in register 45 as they
                    // are. Only register 44 is written.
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
                    // FanMode's edit flag is 0x0200, the bit between PresenceMode and TimeProgram.
                    SetMaskValue(0x0200, 0x0200, 44);
                }
                else
                {
                    SetMaskValue(0x0200, 0x0000, 44);
                }
            }
        }
        #endregion

        #region FanMode allowed
        /// <summary>
        /// Allowed fan modes are bits 0x0001..0x0010 of register 46, in the same order as the
        /// fan-mode values written to register 23.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    // Each allowed fan mode has its own bit, so any mix of modes can be allowed at
                    // once. With Auto and Man2 checked and the others cleared, the five bits read
                    // 0x0009.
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
                    // Off is bit 0x0002, the bit for the value 0x8002 written to register 23.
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
                    // Man1 through Man3 take 0x0004, 0x0008 and 0x0010, in ascending order.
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
                    // Man3, 0x0010, is the highest allowed-fan bit. Its set value in register 23
                    // is 0x8010.
                    SetMaskValue(0x0010, 0x0010, 46);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 46);
                }
            }
        }
        #endregion

        #region Set FanMode
        /// <summary>
        /// Setting the fan mode rewrites register 23 as 0x8000 plus one mode bit. Auto 0x8001, Off
        /// 0x8002, Man1 0x8004, Man2 0x8008, Man3 0x8010.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    // A radio button raises CheckedChanged when it is cleared too, so the Checked
                    // test leaves only the newly chosen button to write register 23.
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
                    // Off writes 0x8002, which replaces whatever mode value register 23 held
                    // before.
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
                    // Man2 writes 0x8008, which is 0x8000 plus the allow bit 0x0008 of register
                    // 46.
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
                    SetMaskValue(0xffff, 0x8010, 23);
                }
            }
        }
        #endregion

        #endregion

        #region SerialPort Settings

        /// <summary>
        /// Parity is held in register 4 under mask 0x11. Even sets 0x01 and Odd sets 0x10.
        /// Comparison is on the displayed text, so renaming a combo item stops its write.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The three tests are independent, and at most one text can match. Any other text
                // matches none of them, so nothing is written. Switching from Even to Odd passes
                // 0x10 under mask 0x11, so the Even bit 0x01 is cleared in the same call.
                if (Cb_SerialPortSettings_Parity.Text == "None") { SetMaskValue(0x11, 0x00, 4); }
                if (Cb_SerialPortSettings_Parity.Text == "Even") { SetMaskValue(0x11, 0x01, 4); }
                if (Cb_SerialPortSettings_Parity.Text == "Odd") { SetMaskValue(0x11, 0x10, 4); }
            }

        }

        /// <summary>
        /// Stop bits use bit 0x02 of register 4: clear for One, set for Two. The parity bits under
        /// 0x11 are outside this mask.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The mask here is 2, so the parity bits 0x01 and 0x10 are never part of a
                // stop-bit write.
                if (Cb_SerialPortSettings_StopBits.Text == "One") { SetMaskValue(2, 0x00, 4); }
                if (Cb_SerialPortSettings_StopBits.Text == "Two") { SetMaskValue(2, 0x02, 4); }
            }

        }

        #endregion

        #region Controller settings

        #region Presence Mode
        /// <summary>
        /// Bit 0 of register 25 is cleared for Hotel and set otherwise. groupBox9 and groupBox10
        /// are enabled opposite to each other, so only one group is editable.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The else branch runs when Hotel is cleared, so this single handler writes bit 0
                // for both choices.
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(1, 0, 25);
                    // The group boxes change only inside the allowwrite test, so while writes are
                    // blocked their Enabled state stays as it was.
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    // This branch sets bit 0 and swaps which group box is editable, the reverse of
                    // the Hotel branch.
                    SetMaskValue(1, 1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }
        #endregion

        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    // Bit 0x02 of register 25 is set for Absolute. The else branch, reached when
                    // this button is cleared, clears it.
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
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    // Bit 0x04 of register 25 holds the heating fan stop. A cleared Enable button
                    // writes 0.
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
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    // Bit 0x08 covers stopping the fan during cooling, next to the heating bit
                    // 0x04.
                    SetMaskValue(8, 8, 25);
                }
                else
                {
                    SetMaskValue(8, 0, 25);
                }
            }
        }

        /// <summary>
        /// The fan stage count is a two-bit field under mask 48 (0x30) of register 25. 1 stage = 32
        /// (0x20), 2 stages = 16 (0x10), 3 stages = 0.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked)
                {
                    // A three-valued field cannot be worked out from one button being cleared, so
                    // each of the three buttons writes only when it becomes checked.
                    SetMaskValue(48, 32, 25);
                }
            }
        }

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

        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                {
                    // Three stages write 0 under mask 48, which clears both bits 0x10 and 0x20.
                    SetMaskValue(48, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    // Valve exercise is bit 64 (0x40) of register 25, just above the fan stage
                    // field 0x30.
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
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    // Bit 128 (0x80) is the highest bit of register 25 that this form writes. It
                    // is set when NO is chosen.
                    SetMaskValue(128, 128, 25);
                }
                else
                {
                    SetMaskValue(128, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    // AutoResetFan is bit 1 of register 28. Slave, DI2 alarm,
                    // temperature-correction reset and on/off regulation take 2, 4, 8 and 16.
                    SetMaskValue(1, 1, 28);
                }
                else
                {
                    SetMaskValue(1, 0, 28);
                }
            }
        }


        /// <summary>
        /// Enabling writes mask 0xff02 with value 2, which sets bit 1 and clears the high byte of
        /// register 28. The box shows "0" and is locked to match.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // The single call passes value 2 under mask 0xff02, so bit 1 is set and bits
                    // 8..15 are cleared together. For example, a register reading 0x0500 becomes
                    // 0x0002.
                    SetMaskValue(0xff02, 2, 28);
                    // The text box is changed in code, and no value from it is written to the
                    // register here.
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Disabling clears only bit 1, leaving the high byte as it is. The number box
                    // is unlocked again.
                    SetMaskValue(2, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Display options are bits 1, 2 and 4 of register 40, each set or cleared on its own.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    // The three display options can be combined. With Temp and Time checked and
                    // OutTemp cleared, the three bits read 5.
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

        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    // Bit 4 of register 28 is set for the DI2 alarm. It sits between Slave (2) and
                    // ResetTempCorrection (8).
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
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    // Bit 8 of register 28 is set when ResetTempCorrection is enabled. The else
                    // branch clears it.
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
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    // Bit 16 is set for on/off regulation. With AutoResetFan, Slave, DI2 and OnOff
                    // enabled and ResetTempCorrection off, the low five bits read 0x17.
                    SetMaskValue(16, 16, 28);
                }
                else
                {
                    SetMaskValue(16, 0, 28);
                }
            }

        }

        /// <summary>
        /// The quick edit mode is a value in the low byte of register 42, not a bit set. None = 0,
        /// Presence = 1, Fan = 2.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    // The mask 0x00ff replaces the whole low byte, so choosing None writes 0 over
                    // a previous 1 or 2.
                    SetMaskValue(0x00ff, 0, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    // Presence writes 1 into the low byte, and the high byte of register 42 is
                    // outside the mask.
                    SetMaskValue(0x00ff, 1, 42);
                }
            }

        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    // Fan writes 2. Only one of the three values can be in the low byte at a time.
                    SetMaskValue(0x00ff, 2, 42);
                }
            }
        }
        #endregion

        #endregion

        #region TextBox KeyDown and TextBox Leave

        #region Controller settings

        #region Show time
        /// <summary>
        /// The text on entering the box is kept in lastvalue. Invalid input is reset to it.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field for all the timing boxes, and each box's Enter handler
            // overwrites it with its own text.
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter
            try
            {
                // Only Return commits the value. Other keys pass through, and parse errors can
                // only arise on Return.
                if (e.KeyCode == Keys.Return)
                {

                    // The value is entered in units of 0.1. 0..25.5 times 10 gives 0..255, which
                    // fits in the 0x00FF low byte of register 41. For example, 2.5 gives 25.
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // Monitor.Exit must be reached for each Enter. If SetMaskValue throws, the
                        // catch below runs without calling Exit.
                        Monitor.Enter(this);
                        // Convert.ToUInt16 rounds to the nearest integer, with halves going to
                        // even. So 1.25 gives 12.5, which is stored as 12.
                        ushort val = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));

                        // The value reaches at most 255 (25.5 × 10), so it always fits the 0x00FF
                        // mask. 0 writes 0.
                        SetMaskValue(0x00FF, val, 41);
                        // lastvalue is updated only after a successful write, so a later rejection
                        // returns to the last accepted text.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        // Monitor.Enter and Exit on the same thread pair up here. The lock is
                        // re-entrant, so a nested Enter(this) on this thread inside SetMaskValue
                        // would not block.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The range check failed here, for example for 30 or -1. Text such as NaN
                        // also lands here, because any comparison with NaN is false.
                        string message = "Only number (0 -> 25.5)";
                        string title = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // The box text goes back to lastvalue, the last accepted value or the text
                        // on entry. Nothing is written to register 41.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25.5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the box commits the same way Return does. The value is written again even if it
        /// did not change.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            // Unlike KeyDown, there is no key test, so every Leave parses and validates the text,
            // even when the box was only tabbed through.
            try
            {


                // The same 0..25.5 range and tenths scaling as the KeyDown handler, written to
                // register 41.
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    // The lock and the write happen only after both range checks pass, so
                    // out-of-range input never reaches register 41.
                    Monitor.Enter(this);
                    // 25.5 gives 255 and 0.1 gives 1, matching the values the KeyDown handler
                    // produces.
                    ushort val = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));

                    SetMaskValue(0x00FF, val, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    // lastvalue is updated before the lock is released, so the stored text always
                    // matches the value just written.
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25.5)";
                    string title = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Empty or non-numeric text lands here on Leave as well. The same message is shown
                // and the text before editing is restored.
                string message = "Only number (0 -> 25.5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }

        }
        #endregion

        #region Long push time
        /// <summary>
        /// This handler saves the long push time text so that its KeyDown and Leave handlers can
        /// restore it.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }
        /// <summary>
        /// Long push time follows the same rule as show time: 0..25.5 in tenths, stored in the low
        /// byte of register 43. For example, 1.5 gives 15.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter
            try
            {
                // Keys other than Return go through without any check, so partial text such as
                // "1," is never validated while typing.
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // As an example, 2.5 gives 25, and the upper limit 25.5 gives 255.
                        ushort val = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        // Register 43 takes this value under the same low-byte mask used for show
                        // time in register 41.
                        SetMaskValue(0x00FF, val, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The messages in this box show the limit with a comma. The parse itself
                        // still follows the current culture, not the text of the message.
                        string message = "Only number (0 -> 25,5)";
                        string title = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures reach this catch and restore lastvalue, and the register is left
                // unchanged.
                string message = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }

        }
        /// <summary>
        /// This commits on leaving the box, using the same range, scaling and register 43 as the
        /// Return handler.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0..25.5 check runs on leaving the box, so a value typed without Return
                // is still checked and written.
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort val = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    // The write goes to register 43, even when Return has already written the same
                    // value.
                    SetMaskValue(0x00FF, val, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range text on Leave shows the message and restores the saved text.
                    // Register 43 is not touched.
                    string message = "Only number (0 -> 25,5)";
                    string title = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Any exception from parsing or conversion ends here, with the box set back to
                // lastvalue.
                string message = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }

        }
        #endregion

        #region Super long push time
        /// <summary>
        /// Keeps the text on entry so a rejected value can be restored.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // This overwrites the shared lastvalue, so the value restored afterwards comes from
            // this box's text on entry.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
        #endregion

        #endregion





        #endregion
    }
}
