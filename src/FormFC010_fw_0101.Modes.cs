/*
 * Turns edits on a settings form into SetMaskValue calls, and keeps a schedule table in time
 * order. Each check box, radio button and combo box handler first tests the allowwrite field. It
 * then passes a bit mask, a value within that mask and a fixed number (4, 22, 23, 25, 28, 40 to
 * 46) chosen by the control. The time text boxes are not gated by allowwrite; they share the
 * lastvalue field, which their Enter handlers fill and their KeyDown or Leave handlers restore
 * when input is rejected. sortprogram works on its own, reordering seven separate blocks of
 * SCHEDULE as pairs of key and value.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Xsl;

namespace Caldelio
{
    public partial class FormFC010_fw_0101 : Form
    {

        //////////////////////////////////////////////////
        ////////SORT PROGRAMS DUAL We SEND/////////
        private void sortprogram()
        {
            // The outer loop steps j by 2 (the ++j plus the j = j + 1 below), so j takes 1, 3, 5,
            // 7 and 9. That gives five passes, which is enough for a bubble sort of six pairs to
            // finish even when they start in reverse order.
            for (int j = 1; j < 10 + 1; ++j)
            {
                // The inner loop also steps by 2, so i is 54, 56, 58, 60 and 62, and each step
                // compares the pair at i with the pair at i + 2. The last comparison reads
                // SCHEDULE[64] and [65], so this block covers indices 54 through 65. Blocks are 12
                // entries apart and sorted separately, so an entry never moves into another block.
                for (int i = 54; i < 64; i++)
                {
                    // 0 je cislo hodin, 1 je cislo minut
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // The whole pair is swapped, not just the key: the first element decides
                        // the order and the second travels with it. Strict > leaves pairs with
                        // equal keys in their existing order. Example: (8, 3) at 54 and (6, 5) at
                        // 56 become (6, 5) at 54 and (8, 3) at 56.
                        long nextTime =  SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];
                    
                        // Keys are moved first, using the saved copy, so slot i + 2 is read before
                        // it is overwritten.
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;

                        // Values follow their keys in the same way, so each pair stays together
                        // after the swap.
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }

                    // This second increment of i, together with the loop's i++, advances exactly
                    // one whole pair per step.
                    i = i + 1; // incremence hodiny
                }

                j = j + 1; // incremence hodiny a minuty
            }
            // The second block, indices 66 to 77, is sorted with the same five passes.
            for (int j = 1; j < 10 + 1; ++j)
            {
                // i stops at 74, whose partner pair sits at 76 and 77.
                for (int i = 66; i < 76; i++)
                {
                    // 0 je cislo hodin, 1 je cislo minut
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {

                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }

                    i = i + 1; // incremence hodiny
                }

                j = j + 1; // incremence hodiny a minuty
            }
            // The third block, indices 78 to 89.
            for (int j = 1; j < 10 + 1; ++j)
            {
                for (int i = 78; i < 88; i++)
                {
                    // 0 je cislo hodin, 1 je cislo minut
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {

                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }

                    i = i + 1; // incremence hodiny
                }

                j = j + 1; // incremence hodiny a minuty
            } for (int j = 1; j < 10 + 1; ++j)
            {
                // The fourth block, indices 90 to 101; it starts right after the closing brace of
                // the third block's loop.
                for (int i = 90; i < 100; i++)
                {
                    // 0 je cislo hodin, 1 je cislo minut
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {

                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }

                    i = i + 1; // incremence hodiny
                }

                j = j + 1; // incremence hodiny a minuty
            }
            for (int j = 1; j < 10 + 1; ++j)
            {
                // The fifth block, indices 102 to 113.
                for (int i = 102; i < 112; i++)
                {
                    // 0 je cislo hodin, 1 je cislo minut
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {

                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }

                    i = i + 1; // incremence hodiny
                }

                j = j + 1; // incremence hodiny a minuty
            }
            for (int j = 1; j < 10 + 1; ++j)
            {
                // The sixth block, indices 114 to 125.
                for (int i = 114; i < 124; i++)
                {
                    // 0 je cislo hodin, 1 je cislo minut
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {

                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }

                    i = i + 1; // incremence hodiny
                }

                j = j + 1; // incremence hodiny a minuty
            }
            for (int j = 1; j < 10 + 1; ++j)
            {
                // The seventh and last block covers 126 to 137. The highest index read by this
                // method is 137, so SCHEDULE must hold at least 138 entries or this loop throws.
                for (int i = 126; i < 136; i++)
                {
                    // 0 je cislo hodin, 1 je cislo minut
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {

                        long nextTime = SCHEDULE[i + 2];
                        long nextValue = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = nextTime;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = nextValue;
                    }

                    i = i + 1; // incremence hodiny
                }

                j = j + 1; // incremence hodiny a minuty
            }
        }


        /////////////////////////////////////
        ////////////////////////Functions
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // When allowwrite is false the new check state is not passed on; the check box changes
            // on screen but no SetMaskValue call is made.
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
                {
                    // Both branches pass the same mask 0x0001 with 45. Checking passes the bit as
                    // the value, and unchecking passes zero for it.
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
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
                {
                    // Precomfort uses the next bit, 0x0002, with the same 45.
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
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
                {
                    // Economy uses bit 0x0004 with 45.
                    SetMaskValue(0x0004, 0x0004, 45);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 45);
                } 
            }
        }

        /// <summary>
        /// Day, Night and Depression pass the same masks with 45 as Comfort, Precomfort and Economy
        /// (0x0001, 0x0002, 0x0004), so either set of check boxes drives the same three bits.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
                {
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
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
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
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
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
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
                {
                    // Auto and Party add bits 0x0008 and 0x0010, so 45 carries up to five
                    // independent flags from these handlers.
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
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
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
        /// Radio handlers for the presence setting act only on the button that became checked.
        /// WinForms also raises CheckedChanged on the button that lost its check, and that call
        /// does nothing here, so each selection makes one call.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    // Mask 0xFFFF covers the whole 16-bit value. The value is 0x8000 combined with
                    // the option's single bit: Comfort 0x8001, Precomfort 0x8002, Economy 0x8004,
                    // Auto 0x8008 and Party 0x8010.
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Day, Night and Depression pass the same values with 22 as Comfort, Precomfort and
        /// Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }

        /// <summary>
        /// Each edit-mode check box owns one bit with 44. TempCorrection to Time take 0x0001 to
        /// 0x0080 in file order. TimeProgram takes 0x0400, PresenceMode 0x0100 and FanMode 0x0200,
        /// so file order and bit order differ for those three.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
                {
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
                if (Chb_EditModes_DayTemp.Checked == true)
                {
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
                if (Chb_EditModes_NightTemp.Checked == true)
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
                if (Chb_EditModes_DepressTemp.Checked == true)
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
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
                {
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
                if (Chb_EditModes_CoolingNightTemp.Checked == true)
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
                if (Chb_EditModes_CoolingDepressTemp.Checked == true)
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
                if (Chb_EditModes_Time.Checked == true)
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
        /// TimeProgram jumps to 0x0400; 0x0100 and 0x0200 belong to the two handlers after it.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked == true)
                {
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
                if (Chb_EditModes_PresenceMode.Checked == true)
                {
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
                if (Chb_EditModes_FanMode.Checked == true)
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
        /// Allowed fan modes are five bits with 46: Auto 0x0001, Off 0x0002, Man1 0x0004, Man2
        /// 0x0008 and Man3 0x0010. These are the same bit values the allowed presence modes use
        /// with 45.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked == true)
                {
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
                if (Chb_FanMode_Allowed_Off.Checked == true)
                {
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
                if (Chb_FanMode_Allowed_Man1.Checked == true)
                {
                    // Man1 uses bit 0x0004; checked sets it and unchecked passes zero.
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
                if (Chb_FanMode_Allowed_Man2.Checked == true)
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
                if (Chb_FanMode_Allowed_Man3.Checked == true)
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
        /// Fan selection follows the presence pattern with 23: the full 0xFFFF mask, a value of
        /// 0x8000 plus the option bit, and a call only from the newly checked button.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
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
        /// Off passes 0x8002.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                 if (Rb_FanMode_Set_Off.Checked == true)
                  {   
                SetMaskValue(0xFFFF, 0x8002, 23);
                  }
            }
        }
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
            }
        }
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
            }
        }
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);
                }
            }
        }

        /// <summary>
        /// Parity uses mask 0x0011 with 4, which covers two separate bits: None clears both, Even
        /// sets 0x0001 and Odd sets 0x0010. The text is matched exactly, so any other text, an
        /// empty one included, makes no call.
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
        /// Stop bits use mask 0x0002 with the same 4, so parity and stop-bit changes touch separate
        /// bits. One clears the bit and Two sets it.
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
        /// Unlike most radio handlers here, this one acts in both states. Checked passes zero for
        /// bit 0x0001 with 25, so Hotel is the cleared state, and it enables groupBox9. Unchecked
        /// passes the bit and enables groupBox10. The two group boxes are set opposite each other,
        /// but only while allowwrite is true, because the whole body is inside that test.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue(0x0001, 0x0000, 25);

                    // Exactly one of the two group boxes is enabled after this branch.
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
        /// Absolute, StopFanWhenHeating, StopFanWhenCooling, ValveExercise and ValvePolarity NO
        /// each handle both states of one radio button. Each maps it to one bit with 25 (0x0002,
        /// 0x0004, 0x0008, 0x0040, 0x0080), and the else branch runs when the button loses its
        /// check.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 25);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 25);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 25);
                }
            }
        }
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                {
                    if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true)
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
        /// The fan stage count is a two-bit field under mask 0x0030 with 25: one stage is 0x0020,
        /// two is 0x0010 and three is 0x0000. It sits between 0x0008 and 0x0040, so it does not
        /// overlap the single-bit settings with 25.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked == true)
                {
                    SetMaskValue(0x0030, 0x0020, 25);
                }
            }
        }
        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked == true)
                {
                    SetMaskValue(0x0030, 0x0010, 25);
                }
            }
        }
        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked == true)
                {
                    SetMaskValue(0x0030, 0x0000, 25);
                }
            }
        }
        /// <summary>
        /// Valve exercise: the On button checked sets 0x0040, and the On button losing its check
        /// passes zero.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                        SetMaskValue(0x0040, 0x0040, 25);
                }
               else
                {
                        SetMaskValue(0x0040, 0x0000, 25);
                }
            }
        }
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                {
                    if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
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
        /// Settings with 28 use bit 0x0001 for auto reset fan, 0x0002 for slave, 0x0004 for DI2
        /// alarm, 0x0008 for reset temperature correction and 0x0010 for on/off regulation.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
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
                if (Rb_ControllerSettings_Slave_Enable.Checked == true)
                {
                    // Enabling passes mask 0xFF02 with value 0x0002. Disabling passes mask 0x0002
                    // with zero.
                    SetMaskValue(0xFF02, 0x0002, 28);
                    // While enabled, the slave count box is forced to "0" and locked. The else
                    // branch only re-enables it and leaves its text as it was.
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
        /// Display items with 40 use Temp 0x0001, OutTemp 0x0002 and Time 0x0004, one bit each;
        /// checked sets the bit and unchecked passes zero.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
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
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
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
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 40);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 40);
                }
            }
        }
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 28);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 28);
                }
            }
        }
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(0x0008, 0x0008, 28);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 28);
                }
            }
        }
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked == true)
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
        /// Quick edit mode is an 8-bit field under mask 0xFF with 42, with values 0 (none), 1
        /// (presence) and 2 (fan). Only the newly checked button calls.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked == true)
                {
                    SetMaskValue(0xFF, 0x00, 42);
                }
            }
        }
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked == true)
                {
                    SetMaskValue(0xFF, 0x01, 42);
                }
            }
        }
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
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
        /// Saves the text on entry so a rejected value can be put back. lastvalue is one field
        /// shared by all the time boxes, so it holds whatever text was last saved by an Enter or an
        /// accepted edit.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return do nothing. Validation runs only when Return is pressed,
                // and again in the Leave handler.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        // The write and the lastvalue update run while holding the form's monitor;
                        // Monitor is reentrant on the same thread.
                        Monitor.Enter(this);
                        // Scales to tenths: 12.3 becomes 123, and 25.5 becomes 255, which fits the
                        // 0xFF mask. Convert.ToInt64 rounds to the nearest whole number, with
                        // halves going to even, so 1.25 gives 12.5 and then 12.
                        ushort _value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        SetMaskValue(0xFF, _value, 41);
                        // Accepted text becomes the new restore point.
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
                        // Out-of-range input is rejected with a message box and the saved text is
                        // restored. Nothing is passed to SetMaskValue.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures, such as empty or non-numeric text, end here with the same
                // message and restore.
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the KeyDown validation when focus leaves, without the key test, so an edit is
        /// applied or reverted even if Return was never pressed. After Return, the same value is
        /// checked and passed a second time.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // Same scaling as in KeyDown: 0 gives 0 and 25.5 gives 255.
                    ushort _value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(0xFF, _value, 41);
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
        /// Long push time mirrors show time: the same 0 to 25.5 range and tenths scaling, written
        /// under mask 0xFF with 43 instead of 41.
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
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Example: 2 becomes 20 and 0.5 becomes 5 before being passed with 43.
                        ushort _value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        SetMaskValue(0xFF, _value, 43);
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
        /// The Leave handler for long push time follows the same rules as its KeyDown handler,
        /// writing with 43 on success and restoring lastvalue on failure.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort _value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                    SetMaskValue(0xFF, _value, 43);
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
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Also saves into the shared lastvalue, overwriting whatever the other time boxes stored
        /// there.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
    }
}
