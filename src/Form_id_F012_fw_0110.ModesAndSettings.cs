/*
 * Turns user edits on the form into masked writes and keeps a time-program table in order. Nearly
 * every handler checks allowwrite first, then calls SetMaskValue with a bit mask, the bits to
 * place in it and a target number. Checkboxes toggle one bit, radio buttons write one fixed
 * pattern when they become selected, and combo boxes map their text to bits. The time text boxes
 * share the lastvalue field: entering a box saves its text, and a rejected entry (on the Enter key
 * or on leaving) restores it. sortprogram reorders seven ranges of SCHEDULE in place by the first
 * entry of each pair.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F012_fw_0110 : Form
    {
        /// <summary>
        /// Sorts seven ranges of SCHEDULE, each twelve entries long (54-65, 66-77, 78-89, 90-101,
        /// 102-113, 114-125, 126-137), as six pairs ordered ascending by the even-offset entry,
        /// with the next entry moved along as its partner. Every block is the same bubble sort:
        /// both loop counters are bumped a second time inside the body, so x runs 1,3,5,7,9 (five
        /// passes) and i visits the five pair starts, e.g. 54,56,58,60,62, comparing each pair with
        /// the following one. Five passes are enough to order six pairs.
        /// </summary>
        private void sortprogram()
        {
            // The extra x++ at the end of the body makes x step by two, giving five passes; x
            // itself is never read in the body.
            for (int x = 1; x < 11; x++)
            {
                // Pair starts 54 to 62; at i = 62 the swap reads SCHEDULE[65], the partner of the
                // sixth pair, so this block never touches 66.
                for (int i = 54; i < 64; i++)
                {
                    // Only keys are compared, and the strict > leaves pairs with equal keys in
                    // their current order.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Both entries of the later pair are saved first, because the earlier
                        // pair's values are copied over them next.
                        long pom2 = SCHEDULE[i + 2];
                        long pom3 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom2;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom3;
                    }
                    // Second increment makes i move by two, so i always lands on a key and never
                    // on a partner entry.
                    i++;
                }
                x++;
            }

            // Same sort for 66-77: pair starts 66 to 74, highest index read 77.
            for (int x = 1; x < 11; x++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom2 = SCHEDULE[i + 2];
                        long pom3 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom2;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom3;
                    }
                    i++;
                }
                x++;
            }

            // Same sort for 78-89: pair starts 78 to 86.
            for (int x = 1; x < 11; x++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom2 = SCHEDULE[i + 2];
                        long pom3 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom2;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom3;
                    }
                    i++;
                }
                x++;
            }

            // Same sort for 90-101: pair starts 90 to 98.
            for (int x = 1; x < 11; x++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom2 = SCHEDULE[i + 2];
                        long pom3 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom2;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom3;
                    }
                    i++;
                }
                x++;
            }

            // Same sort for 102-113: pair starts 102 to 110.
            for (int x = 1; x < 11; x++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom2 = SCHEDULE[i + 2];
                        long pom3 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom2;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom3;
                    }
                    i++;
                }
                x++;
            }

            // Same sort for 114-125: pair starts 114 to 122.
            for (int x = 1; x < 11; x++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom2 = SCHEDULE[i + 2];
                        long pom3 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom2;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom3;
                    }
                    i++;
                }
                x++;
            }

            // Last block, 126-137; the highest index touched is 137, so SCHEDULE must hold at
            // least 138 entries.
            for (int x = 1; x < 11; x++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom2 = SCHEDULE[i + 2];
                        long pom3 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom2;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom3;
                    }
                    i++;
                }
                x++;
            }
        }

        #region Modes

        /// <summary>
        /// Each checkbox handler in this region writes one bit: checked passes the bit as both mask
        /// and value, unchecked passes the same mask with value 0. Here Comfort toggles bit 0 of
        /// target 45 through (1,1,45) and (1,0,45). Nothing is written while allowwrite is false,
        /// so setting Checked from code at that time only changes the control.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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
        /// Bit 1 (value 2) of target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 2 (value 4) of target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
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
        /// Makes exactly the same calls as the Comfort handler, (1,1,45) and (1,0,45), so Day and
        /// Comfort both drive bit 0 of target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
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
        /// Same calls as Precomfort: bit 1 of target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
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
        /// Same calls as Economy: bit 2 of target 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 3 (value 8) of target 45; no other checkbox here shares it.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 4 (value 16) of target 45, the highest bit used on this target.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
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
        /// Radio handlers act only when their button becomes checked. A selection change also
        /// raises CheckedChanged on the button being cleared, and that button writes nothing. The
        /// 0xFFFF mask sends a whole word made of bit 15 plus one choice bit, here 0x8001 to target
        /// 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22); 
                }
            }
        }

        /// <summary>
        /// Writes 0x8002 (bit 15 plus bit 1) to target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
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
        /// Writes 0x8004 (bit 15 plus bit 2) to target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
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
        /// Same call as the Comfort radio: 0x8001 to target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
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
        /// Same call as the Precomfort radio: 0x8002 to target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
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
        /// Same pattern value as the Economy radio, 0x8004.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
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
        /// 0x8008 is bit 15 plus bit 3.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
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
        /// 0x8010 is bit 15 plus bit 4, the highest choice bit written to target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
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
        /// Edit-mode checkboxes each own one bit of target 44, covering bits 0 to 10; this one is
        /// bit 0.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 1 (value 2) of target 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 2 (value 4) of target 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 3 (value 8) of target 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 4 (value 16) of target 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 5 (value 32) of target 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 6 (value 64) of target 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 7 (value 128) of target 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 10 (value 1024) of target 44. It appears before the PresenceMode and FanMode
        /// handlers, which use the lower bits 8 and 9.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 8 (value 256) of target 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 9 (value 512) of target 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, System.EventArgs e)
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
        /// Allowed fan modes are bits 0 to 4 of target 46, one checkbox each; Auto is bit 0.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 1 (value 2) of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 2 (value 4) of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 3 (value 8) of target 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 4 (value 16) of target 46, the highest allowed-fan bit.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, System.EventArgs e)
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
        /// On selection, the fan-mode radios write a whole word to target 23: bit 15 plus one
        /// choice bit, in the same order as the allowed bits on target 46. Auto writes 0x8001.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, System.EventArgs e)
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
        /// Off writes 0x8002, matching allowed bit 1.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, System.EventArgs e)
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
        /// Man1 writes 0x8004, matching allowed bit 2.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, System.EventArgs e)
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
        /// Man2 writes 0x8008, matching allowed bit 3.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, System.EventArgs e)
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
        /// Man3 writes 0x8010, matching allowed bit 4.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23); 
                }
            }
        }

        #endregion

        #region Settings

        /// <summary>
        /// Parity uses two separate bits of target 4, bit 0 and bit 4 (mask 0x0011). None clears
        /// both, Even sets bit 0 (0x0001) and Odd sets bit 4 (0x0010). Text that matches none of
        /// the three strings, compared case-sensitively, writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None") { SetMaskValue(0x0011, 0x0000, 4); }
                if (Cb_SerialPortSettings_Parity.Text == "Even") { SetMaskValue(0x0011, 0x0001, 4); }
                if (Cb_SerialPortSettings_Parity.Text == "Odd") { SetMaskValue(0x0011, 0x0010, 4); }
            }
        }

        /// <summary>
        /// Stop bits use bit 1 (0x0002) of target 4, outside the parity mask, so the two combo
        /// boxes never pass overlapping masks. Text other than "One" or "Two" writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One") { SetMaskValue(0x0002, 0x0000, 4); }
                if (Cb_SerialPortSettings_StopBits.Text == "Two") { SetMaskValue(0x0002, 0x0002, 4); }
            }
        }

        /// <summary>
        /// Unlike the other radio handlers, this one writes on both transitions. Hotel checked
        /// clears bit 0 of target 25 and enables groupBox9; unchecked sets bit 0 and enables
        /// groupBox10 instead, so exactly one of the two boxes ends up enabled. The group boxes
        /// change only while allowwrite is true.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x0001, 0x0000, 25);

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
        /// Bit 1 (0x0002) of target 25: set while Absolute is checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 2 (0x0004) of target 25.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 3 (0x0008) of target 25.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, System.EventArgs e)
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
        /// The fan-stage count is a two-bit field, bits 4-5 (mask 0x0030) of target 25. One stage
        /// writes 0x0020, two stages 0x0010 and three stages 0x0000. Each of the three radios
        /// writes only when it becomes checked, so the field is replaced as a whole.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked)
                {
                    SetMaskValue(0x0030, 0x0020, 25);
                }
            }
        }

        /// <summary>
        /// Two stages: bits 5-4 become 01 (0x0010).
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked)
                {
                    SetMaskValue(0x0030, 0x0010, 25);
                }
            }
        }

        /// <summary>
        /// Three stages: both field bits are cleared.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                {
                    SetMaskValue(0x0030, 0x0000, 25);
                }
            }

        }

        /// <summary>
        /// Bit 6 (0x0040) of target 25.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 7 (0x0080) of target 25, set while NO is checked.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 0 of target 28. The slave, DI2 alarm, reset-correction and regulation-type handlers
        /// below use bits 1 to 4 of the same target.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, System.EventArgs e)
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
        /// Enabling passes mask 0xFF02, so besides setting bit 1 the call also covers the high byte
        /// 0xFF00 with value bits of zero. At the same time the slave-count box is set to "0" and
        /// disabled. Disabling passes only bit 1 and re-enables the box without changing its text.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue(0xFF02, 0x0002, 28);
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
        /// Display options are bits 0 to 2 of target 40; Temp is bit 0.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 40);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Bit 1 (0x0002) of target 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 2 (0x0004) of target 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 2 (0x0004) of target 28.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 3 (0x0008) of target 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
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
        /// Bit 4 (0x0010) of target 28, set while on/off regulation is selected.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, System.EventArgs e)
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

        #endregion

        #region QuickEdit

        /// <summary>
        /// The quick-edit choice is a code in the low byte of target 42 (mask 0x00FF): 0 none, 1
        /// presence, 2 fan. Only the button that becomes checked writes it.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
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
        /// Writes code 1 into the low byte of target 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, System.EventArgs e)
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
        /// Writes code 2 into the low byte of target 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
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
        /// Saves the text on focus so a rejected entry can be put back. lastvalue is shared with
        /// the long-push boxes, and each box's Enter handler overwrites it.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Validates and writes only when the Enter key is pressed; other keys do nothing. The text
        /// is parsed as a double in the current culture, must lie between 0 and 25.5 inclusive, and
        /// is stored in tenths: "12.3" gives 123. The maximum, 25.5, gives 255, which fits the
        /// 0x00FF mask of target 41. Text that is out of range or cannot be parsed shows a message
        /// and restores lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The non-short-circuit & evaluates both conversions of the same text; if
                    // parsing fails, the first conversion throws and control goes to the catch.
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // Holds the form's monitor across the write and the lastvalue update, so
                        // any other code locking the same form instance waits for both.
                        Monitor.Enter(this);

                        // Scale to tenths; Convert.ToInt64 rounds to the nearest integer, so 12.34
                        // becomes 123.4 and then 123.
                        UInt16 xxx = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);

                        SetMaskValue(0x00FF, xxx, 41); 
                        // The accepted text becomes the fallback for later rejected entries.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult res = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                        // Out-of-range number: the box goes back to the text saved on entry or at
                        // the last accepted value.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed, e.g. when it is empty or contains
                // letters; same message and revert as the range check.
                DialogResult res = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves, with no key needed, so a value already
        /// accepted with the Enter key is written again on leaving.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {

                // Same inclusive 0 to 25.5 range as the key path.
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);

                    // Tenths again: 25.5 gives 255.
                    UInt16 xxx = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);

                    SetMaskValue(0x00FF, xxx, 41); 
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult res = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }
        
        #endregion

        /// <summary>
        /// The long-push time box follows the same enter, key and leave pattern as the show-time
        /// box, but writes to the low byte of target 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// On the Enter key: parse the text, check it lies in 0 to 25.5, write it in tenths (e.g.
        /// 3.5 gives 35) to target 43 under the form's monitor, and keep the text as lastvalue. Any
        /// other outcome shows a message and restores lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);

                        // At most 255, which fits the 0x00FF mask.
                        UInt16 xxx = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);

                        SetMaskValue(0x00FF, xxx, 43); 
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult res = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave path for the long-push time; it matches the key path except that no key test
        /// is made.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);

                    UInt16 xxx = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);

                    SetMaskValue(0x00FF, xxx, 43); 
                    // The accepted text becomes the new fallback.
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.DialogResult res = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only records the text on focus; lastvalue is the same field the other time boxes restore
        /// from.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
 
    }
}
