/*
 * Handles the controller-settings part of the form. Each checkbox, radio button, combo box and
 * time text box change becomes a SetMaskValue call that carries a bit mask, a value for those bits
 * and a number naming the target (4, 22, 23, 25, 28 or 40–46). The checkbox, radio and combo
 * handlers act only while the shared allowwrite flag is true, so code can set these controls
 * without causing calls. The time boxes store their text in the shared lastvalue field on Enter,
 * then check it, scale it by ten and send it on Return or Leave, putting lastvalue back on bad
 * input. sortprogram separately reorders seven blocks of the SCHEDULE array in place.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


namespace Caldelio
{
    public partial class Form_id_F020_fw_0110 : System.Windows.Forms.Form
	{        
        /// <summary>
        /// Bubble-sorts seven separate blocks of SCHEDULE, each holding six pairs at even offsets:
        /// 54–65, 66–77, 78–89, 90–101, 102–113, 114–125 and 126–137. Pairs are ordered ascending
        /// by their first element, and the second element moves with it. The strict &gt; keeps
        /// equal keys in their existing order. No entry moves between blocks, so each block is
        /// sorted on its own and anything outside 54–137 is untouched.
        /// </summary>
        private void sortprogram()
        {          
            // j is also incremented in the body, so it takes 1, 3, 5, 7, 9. That is five passes,
            // which is enough for bubble sort to fully order six pairs.
            for (int j = 1; j < 11; j++)
            {
                // With the extra i++ below, i visits 54, 56, 58, 60, 62. Each step compares the
                // key at i with the key at i+2, so the last comparison reaches index 64 and the
                // swap can touch 65.
                for (int i = 54; i < 64; i++)                               //54 64
                {
                    // Example: if SCHEDULE[54..57] holds 30, 7, 10, 9, the swap leaves 10, 9, 30,
                    // 7, and each partner stays beside its key.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Both right-hand slots are saved first because the next lines overwrite
                        // them before the saved values are placed on the left.
                        long a = SCHEDULE[i + 2];
                        long b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    // Together with the loop's own i++, this moves i to the next pair start,
                    // giving a stride of two.
                    i++;
                }
                // Together with the for-loop increment, this makes j advance by two.
                j++;
            }

            // Same pass structure for the block at 66–77; the blocks below repeat it with the
            // start moved by 12 each time.
            for (int j = 1; j < 11; j++)
            {
                // Although the inline bounds end at 76, comparisons with i+2 and swaps at i+3
                // reach indices 76 and 77.
                for (int i = 66; i < 76; i++)                               //66 76
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long a = SCHEDULE[i + 2];
                        long b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }

            // Block 78–89: five passes over pairs starting at 78, 80, 82, 84, 86.
            for (int j = 1; j < 11; j++)
            {
                // The last step at i = 86 compares with index 88 and may swap into 89.
                for (int i = 78; i < 88; i++)           //78 88
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long a = SCHEDULE[i + 2];
                        long b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }

            // Block 90–101, sorted the same way without touching its neighbours.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 90; i < 100; i++)          //90 100
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long a = SCHEDULE[i + 2];
                        long b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }

            // Block 102–113.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 102; i < 112; i++)         //102 112
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long a = SCHEDULE[i + 2];
                        long b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }

            // Block 114–125.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 114; i < 124; i++)         //114 124
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long a = SCHEDULE[i + 2];
                        long b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }

            // Block 126–137, the highest indices any of these loops touch.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 126; i < 136; i++)         //126 136
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long a = SCHEDULE[i + 2];
                        long b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                    }
                j++;
            }

	    }



        #region ControllerSettins mask

        /// <summary>
        /// Keeps bit 0x01 of target 45 in step with this checkbox. Checked passes value 0x01 and
        /// unchecked passes 0x00, with the same mask both times, so the value only ever names the
        /// one masked bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
             
            // While allowwrite is false, the change is ignored, so setting Checked from code does
            // not produce a call.
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
                {
                  SetMaskValue(0x01, 0x01, 45);
                }
                else
                {
                  SetMaskValue(0x01,0x00, 45); 
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of target 45: value 0x02 when checked, 0x00 when cleared.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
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
        /// Bit 0x04 of target 45, following the same set-or-clear pattern.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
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
        /// Sends exactly the same calls as the Comfort checkbox, so this checkbox and Comfort both
        /// drive bit 0x01 of 45, and whichever changed last decides the bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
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
        /// Shares bit 0x02 of 45 with the Precomfort checkbox; both send identical calls.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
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
        /// Shares bit 0x04 of 45 with the Economy checkbox.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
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
        /// Bit 0x08 of target 45, set when checked and cleared when unchecked.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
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
        /// Bit 0x10 of target 45, the highest bit used on 45 in this group.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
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
        /// Radio handlers act only for the button that becomes checked. The button being unchecked
        /// also raises CheckedChanged but falls through, so one selection produces one call. The
        /// full 16-bit mask with value radio | 0x8000 gives 1 | 0x8000 = 0x8001 here.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // radio is assigned only inside the Checked branch, which is the only place it is
                // read.
                UInt16 radio;

                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    radio = 1;
                    SetMaskValue(0xFFFF, radio | 0x8000,22);
                } 
            }
        }
       
        /// <summary>
        /// Sends code 2 with the 0x8000 flag, that is 0x8002, to target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
                 if (allowwrite)
            {
                UInt16 radio;

               if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    radio = 2;
                    SetMaskValue(0xFFFF, radio | 0x8000,22);
                } 
            }
        }

        /// <summary>
        /// Code 4 gives 0x8004 for target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
                 if (allowwrite)
            {
                UInt16 radio;

                if (Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    radio = 4;
                    SetMaskValue(0xFFFFF, radio | 0x8000,22);
                } 
            }
        }

        /// <summary>
        /// Sends the same 0x8001 to target 22 as the Comfort radio, so the two selections are not
        /// distinguished in the value sent.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
        {
                 if (allowwrite)
            {
                UInt16 radio;

               if (Rb_PresenceMode_SET_Day.Checked == true)
                {
                    radio = 1;
                    SetMaskValue(0xFFFF, radio | 0x8000,22);
                } 
            }
        }

        /// <summary>
        /// Same value as the Precomfort radio: 2 | 0x8000 = 0x8002.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
        {
                      if (allowwrite)
            {
                UInt16 radio;

               if (Rb_PresenceMode_SET_Night.Checked == true)
                {
                    radio = 2;
                    SetMaskValue(0xFFFF, radio | 0x8000,22);
                } 
            }
        }

        /// <summary>
        /// Same value as the Economy radio: 0x8004.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
                      if (allowwrite)
            {
                UInt16 radio;

               if (Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    radio = 4;
                    SetMaskValue(0xFFFF, radio | 0x8000,22);
                } 
            }
        }

        /// <summary>
        /// Code 8 gives 0x8008. It is the same single bit that the Auto checkbox uses on target 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
                      if (allowwrite)
            {
                UInt16 radio;

               if (Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    radio = 8;
                    SetMaskValue(0xFFFF, radio | 0x8000,22);
                } 
            }
        }

        /// <summary>
        /// Code 16 gives 0x8010, matching the Party checkbox bit 0x10 on target 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
        {
                      if (allowwrite)
            {
                UInt16 radio;

               if (Rb_PresenceMode_SET_Party.Checked == true)
                {
                    radio = 16;
                    SetMaskValue(0xFFFF, radio | 0x8000,22);
                } 
            }
        }
        #endregion

        #region EditModes mask
        /// <summary>
        /// The edit-mode checkboxes each own one bit of target 44; this one uses 0x01, set when
        /// checked and cleared otherwise.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
                {
                    SetMaskValue(0x01, 0x01, 44);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of target 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked == true)
                {
                    SetMaskValue(0x02, 0x02, 44);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of target 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked == true)
                {
                    SetMaskValue(0x04, 0x04, 44);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of target 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked == true)
                {
                    SetMaskValue(0x08, 0x08, 44);
                }
                else
                {
                    SetMaskValue(0x08, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of target 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
                {
                    SetMaskValue(0x10, 0x10, 44);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Decimal 32 here is bit 0x20 of target 44; the following handlers also use decimal
        /// literals.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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

        /// <summary>
        /// 64 is bit 0x40 of target 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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

        /// <summary>
        /// 128 is bit 0x80, the top bit of the low byte of target 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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
        /// 1024 is bit 0x400. It sits above the PresenceMode (256, 0x100) and FanMode (512, 0x200)
        /// bits, even though it comes before them in the source.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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

        /// <summary>
        /// 256 is bit 0x100 of target 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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

        /// <summary>
        /// 512 is bit 0x200 of target 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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
        #endregion

        #region FanMode mask

        /// <summary>
        /// The allowed fan modes each own one bit of target 46; Auto uses 0x01, set when checked
        /// and cleared when unchecked.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue(0x01, 0x01, 46);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked == true)
                {
                    SetMaskValue(0x02, 0x02, 46);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked == true)
                {
                    SetMaskValue(0x04, 0x04, 46);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked == true)
                {
                    SetMaskValue(0x08, 0x08, 46);
                }
                else
                {
                    SetMaskValue(0x08, 0x00, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked == true)
                {
                    SetMaskValue(0x10, 0x10, 46);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 46);
                }
            }
        }

        /// <summary>
        /// Fan mode selection works like the presence radios but writes its values as literals to
        /// target 23. The 0x8000 flag is combined with a single mode bit, here 0x01, giving 0x8001.
        /// As with the other radios, only the newly checked button sends.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8001, 23);
                }
            }
        }

        /// <summary>
        /// Off sends 0x8002 to target 23.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 23);
                }
            }
        }

        /// <summary>
        /// Man1 sends 0x8004; the mode bit equals this mode's bit in target 46.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
            }
        }

        /// <summary>
        /// Man2 sends 0x8008.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
            }
        }

        /// <summary>
        /// Man3 sends 0x8010.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);
                }
            }
        }
        #endregion

        #region ControllerSettings

        /// <summary>
        /// Parity is carried by two bits of target 4 under mask 0x11. None clears both bits (0x00),
        /// Even sets only 0x01, and Odd sets only 0x10. Text matching none of these three strings
        /// sends nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    // 0x10 | 0x01 = 0x11, so both parity bits are covered by every one of the
                    // three calls.
                    SetMaskValue((0x10 | 0x01), 0, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue((0x10 | 0x01), 0x01, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue((0x10 | 0x01), 0x10, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 0x02 of the same target 4, separate from the parity bits. One clears
        /// it and Two sets it; any other text sends nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(0x02, 0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(0x02, 0x02, 4);
                }
            }

        }

        /// <summary>
        /// This setting is inverted: checked clears bit 0x01 of target 25 and unchecked sets it.
        /// The two group boxes are switched so that exactly one of them is enabled, depending on
        /// the choice.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue(0x01, 0, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x01, 0x01, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of target 25 is set when this radio is checked and cleared when it is
        /// unchecked. Both directions send a call, unlike the radios whose handlers only act on
        /// becoming checked.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue(0x02, 0x02, 25);
                }
                else
                {
                    SetMaskValue(0x02, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of target 25, set when checked and cleared when unchecked.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true)
                {
                    SetMaskValue(0x04, 0x04, 25);
                }
                else
                {
                    SetMaskValue(0x04, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of target 25.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true)
                {
                    SetMaskValue(0x08, 0x08, 25);
                }
                else
                {
                    SetMaskValue(0x08, 0, 25);
                }
            }
        }

        /// <summary>
        /// The number of fan stages is a two-bit field, mask 0x30, in target 25. One stage gives
        /// 0x20, two stages give 0x10 and three stages give 0x00. Only the newly checked radio
        /// sends, so the field gets one value per selection.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked == true)
                {
                    SetMaskValue((0x20 | 0x10), 0x20, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked == true)
                {
                    SetMaskValue((0x20 | 0x10), 0x10, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked == true)
                {
                    SetMaskValue((0x20 | 0x10), 0x00, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x40 of target 25, set when checked and cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue(0x40, 0x40, 25);
                }
                else
                {
                    SetMaskValue(0x40, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x80 of target 25, the top bit of its low byte.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
                {
                    SetMaskValue(0x80, 0x80, 25);
                }
                else
                {
                    SetMaskValue(0x80, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x01 of target 28, set when checked and cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
                {
                    SetMaskValue(0x01, 0x01, 28);
                }
                else
                {
                    SetMaskValue(0x01, 0, 28);
                }
            }
        }

        /// <summary>
        /// Enabling uses mask 0xFF02 with value 0x02, which sets bit 0x02 and also zeroes the whole
        /// upper byte of target 28. At the same time the slave-count box is forced to "0" and
        /// locked. Disabling clears only bit 0x02 and unlocks the box.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked == true)
                {
                    SetMaskValue(0xFF00 | 0x02, 0x02, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;


                }
                else
                {
                    SetMaskValue(0x02, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Bit 0x01 of target 40 follows this checkbox.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue(0x01, 0x01, 40);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 40);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of target 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(0x02, 0x02, 40);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 40);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of target 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(0x04, 0x04, 40);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 40);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of target 28, alongside the bits used by the auto-reset and slave handlers.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true)
                {
                    SetMaskValue(0x04, 0x04, 28);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 28);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of target 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(0x08, 0x08, 28);
                }
                else
                {
                    SetMaskValue(0x08, 0x00, 28);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of target 28 is set when the on/off type is chosen and cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked == true)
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
        /// Quick edit mode is a number in the low byte of target 42 (mask 0xFF), not a flag. None
        /// writes 0, Presence writes 1 and Fan writes 2. Only the newly checked radio sends.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked == true)
                {
                    SetMaskValue(0xFF, 0x00, 42);
                }
            }
        }

        /// <summary>
        /// Writes 1 into the low byte of target 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked == true)
                {
                    SetMaskValue(0xFF, 0x01, 42);
                }
            }
        }

        /// <summary>
        /// Writes 2 into the low byte of target 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked == true)
                {
                    SetMaskValue(0xFF, 0x02, 42);
                }
            }
        }

        /// <summary>
        /// Stores the text on focus so a rejected edit can be reverted. lastvalue is one field
        /// shared by all the time boxes, and each Enter overwrites it.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Sends the value only when Return is pressed; other keys do nothing. Unlike the checkbox
        /// handlers, this does not check allowwrite.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) &
                        (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        // The scaling, write and lastvalue update happen while holding the form's
                        // monitor, which serialises them with any other code locking the same
                        // form.
                        System.Threading.Monitor.Enter(this);
                        // Stored in tenths: "12.3" becomes 123, and "25.5" becomes 255, which
                        // still fits the 0xFF mask. Convert.ToInt64 rounds to the nearest integer
                        // with ties to even, so "0.25" gives 2.
                        UInt16 gu = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        SetMaskValue(0xFF, gu, 41);
                        // The accepted text becomes the new fallback for later rejected edits.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers, such as "-1" or "25.6", are reported and the box
                        // is reset to the value saved on Enter or at the last accepted write.
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;

                    }

                }
            }
            catch (System.Exception ex)
            {
                // Reached when the text is not a number, or when anything inside the try throws.
                // The text is then reverted to lastvalue in the same way as for out-of-range
                // input.
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Checks and sends the same way as the Return handler, but whenever focus leaves the box.
        /// Pressing Return and then leaving therefore sends the same value twice.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) &
                    (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Same tenths scaling as on Return: for example, "3" becomes 30 and goes into
                    // the low byte of target 41.
                    UInt16 gu = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(0xFF, gu, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Rejected values restore the text saved on Enter, so focus leaves with the
                    // previous valid text in the box.
                    string message = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;


                  
                }
            }
            catch (System.Exception ex)
            {
                // Parse failures on leaving are handled like out-of-range values: a message is
                // shown and the text is reverted.
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text as the fallback value for this box; it uses the same shared
        /// lastvalue field.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// The long-push time follows the same pattern as the show time, but it goes into the low
        /// byte of target 43. Only Return triggers the send, and allowwrite is not consulted.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {

                    // Both bounds are evaluated, and a parse failure in either conversion jumps to
                    // the catch.
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) &
                        (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scaled to tenths in the same way: "1.5" becomes 15, and the maximum
                        // "25.5" becomes 255.
                        UInt16 gu = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        SetMaskValue(0xFF, gu, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // This message writes the upper bound with a comma, but acceptance depends
                        // only on the numeric range check above.
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;

                       
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Non-numeric input reverts the box to the saved lastvalue.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
              
            }
        }

        /// <summary>
        /// Sends on focus loss using the same check and tenths scaling, to target 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) &
                    (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The value is sent and lastvalue is updated while the form's monitor is held,
                    // as in the Return handler.
                    UInt16 gu = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                    SetMaskValue(0xFF, gu, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    // Out-of-range input on leaving is rejected and the last accepted or entered
                    // text is shown again.
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                // Parse failures while leaving the box are handled like out-of-range values.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the text of the super-long-push box into the shared lastvalue on focus, in the
        /// same way as the other time boxes.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
        #endregion
    }
}
