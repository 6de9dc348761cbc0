/*
 * Turns the form's mode and settings controls into SetMaskValue calls, each with a bit mask, a
 * value inside that mask and a third argument for the target (44, 45, 46, 0x16, 0x17, 4, 0x19, 28
 * and 40 to 43). Check boxes send their bit when checked and zero under the same mask when
 * cleared. Radio buttons act only on the button that becomes checked, so each choice fills the
 * whole mask. Every check-box, radio and combo handler does nothing unless the shared allowwrite
 * flag is true. The time text boxes skip that flag: they accept 0 to 25.5, send the value times
 * ten, and restore the shared lastvalue string saved on Enter when input is rejected. sortprogram
 * separately orders seven twelve-entry blocks of SCHEDULE as pairs keyed by their first element.
 */
#region Using directives
using Caldelio;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Threading;
using System.Windows.Forms;
#endregion

namespace Caldelio
{
    public partial class Form_id_F012_fw_0112 : Form
    {
        /// <summary>
        /// Bubble-sorts each of seven blocks in place (SCHEDULE[54..65], [66..77], up to
        /// [126..137]). Each block is read as six (key, companion) pairs, and pairs are ordered by
        /// ascending key. The companion entry always moves with its key, so pairs are never split.
        /// SCHEDULE must have at least 138 entries, because the last block reads index 137.
        /// </summary>
        private void sortprogram()
        {
            // k is also incremented inside the body, so k runs 1, 3, 5, 7, 9: five passes, the n-1
            // passes bubble sort needs for six pairs.
            for (int k = 1; k < 11; k++)
            {
                // With the extra i++ below, i takes 54, 56, 58, 60, 62. That is five neighbour
                // comparisons, and i+3 reaches at most 65, the block's last entry.
                for (int i = 54; i < 54 + 10; i++)
                {
                    // Strict greater-than leaves pairs with equal keys in their current order. For
                    // example, keys 300 and 100 at 54 and 56 are swapped, while 100 and 100 stay
                    // as they are.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Both entries of the later pair are saved first, because the next four
                        // assignments overwrite them.
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        // The companion at i+1 follows its key to position i+3, so key and
                        // companion stay together after the swap.
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    // Extra step so i advances by two per iteration, landing only on key positions
                    // and never comparing a companion with a key.
                    i++;
                }
                // Together with the loop header, this advances k by two, which gives five passes
                // rather than ten.
                k++;
            }
            // The same five-pass sort repeated for the next block, starting at 66; each later
            // block starts twelve entries on.
            for (int k = 1; k < 11; k++)
            {
                for (int i = 66; i < 66 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                k++;
            }
            for (int k = 1; k < 11; k++)
            {
                for (int i = 78; i < 78 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                k++;
            }
            for (int k = 1; k < 11; k++)
            {
                for (int i = 90; i < 90 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                k++;
            }
            for (int k = 1; k < 11; k++)
            {
                for (int i = 102; i < 102 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                k++;
            }
            for (int k = 1; k < 11; k++)
            {
                for (int i = 114; i < 114 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                k++;
            }
            for (int k = 1; k < 11; k++)
            {
                for (int i = 126; i < 126 + 10; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                k++;
            }
        }

        /// <summary>
        /// Allowed presence modes live in bits of target 45: checked sends the bit, unchecked sends
        /// 0 under the same one-bit mask, leaving the other bits of the mask argument out of the
        /// call.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                    SetMaskValue((1), 1, 45);
                else
                    SetMaskValue((1), 0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                    SetMaskValue((2), 2, 45);
                else
                    SetMaskValue((2), 0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                    SetMaskValue(4, 4, 45);
                else
                    SetMaskValue(4, 0, 45);
            }
        }

        /// <summary>
        /// Uses the same mask and value as the Comfort box (bit 1 of target 45), so either check
        /// box drives that one bit. Likewise Night pairs with Precomfort and Depression with
        /// Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                    SetMaskValue(1, 1, 45);
                else
                    SetMaskValue(1, 0, 45);
            }

        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                    SetMaskValue(2, 2, 45);
                else
                    SetMaskValue(2, 0, 45);
            }

        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                    SetMaskValue(4, 4, 45);
                else
                    SetMaskValue(4, 0, 45);
            }

        }

        /// <summary>
        /// Auto and Party extend the target 45 bit set with 8 and 16, bits that no other handler
        /// here uses.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                    SetMaskValue(8, 8, 45);
                else
                    SetMaskValue(8, 0, 45);
            }

        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                    SetMaskValue(16, 16, 45);
                else
                    SetMaskValue(16, 0, 45);
            }

        }

        /// <summary>
        /// CheckedChanged fires on both the button that is cleared and the one that is checked. The
        /// Checked test means only the newly selected button sends, and it sends 0x8000 plus one
        /// selection bit under a full 16-bit mask to target 0x16.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                    SetMaskValue(0xffff, 0x8001, 0x16);
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                    SetMaskValue(0xffff, 0x8002, 0x16);
            }

        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                    SetMaskValue(0xfffff, 0x8004, 0x16);
            }
        }

        /// <summary>
        /// Sends the same 0x8001 to 0x16 as the Comfort button, so the two selections cannot be
        /// told apart in what is written.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                    SetMaskValue(0xffff, 0x8001, 0x16);
            }

        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                    SetMaskValue(0xffff, 0x8002, 0x16);
            }

        }

        /// <summary>
        /// Depression sends 0x8004 to 0x16, the same value as Economy, just as Night matches
        /// Precomfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                    SetMaskValue(0xffff, 0x8004, 0x16);
            }

        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                    SetMaskValue(0xffff, 0x8008, 0x16);
            }

        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                    SetMaskValue(0xffff, 0x8010, 0x16);
            }

        }

        /// <summary>
        /// Editable items are bits of target 44: 1, 2, 4, 8, 16, 32, 64 and 128 here, then 256, 512
        /// and 1024 in the handlers below.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                    SetMaskValue((1), 1, 44);
                else
                    SetMaskValue((1), 0, 44);
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                    SetMaskValue((2), 2, 44);
                else
                    SetMaskValue((2), 0, 44);
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                    SetMaskValue((4), 4, 44);
                else
                    SetMaskValue((4), 0, 44);
            }

        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                    SetMaskValue((8), 8, 44);
                else
                    SetMaskValue((8), 0, 44);
            }

        }

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                    SetMaskValue(16, 16, 44);
                else
                    SetMaskValue(16, 0, 44);
            }

        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                    SetMaskValue(32, 32, 44);
                else
                    SetMaskValue(32, 0, 44);
            }

        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                    SetMaskValue(64, 64, 44);
                else
                    SetMaskValue(64, 0, 44);
            }

        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                    SetMaskValue(128, 128, 44);
                else
                    SetMaskValue(128, 0, 44);
            }

        }

        /// <summary>
        /// TimeProgram takes 1024, while PresenceMode below takes 256 and FanMode takes 512, so the
        /// bit order differs from the order of the handlers in this file.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                    SetMaskValue(1024, 1024, 44);
                else
                    SetMaskValue(1024, 0, 44);
            }

        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                    SetMaskValue(256, 256, 44);
                else
                    SetMaskValue(256, 0, 44);
            }

        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                    SetMaskValue(512, 512, 44);
                else
                    SetMaskValue(512, 0, 44);
            }
        }

        /// <summary>
        /// Allowed fan modes are bits 1 to 16 of target 46, one bit per check box, set or cleared
        /// like the presence bits on 45.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                    SetMaskValue(1, 1, 46);
                else
                    SetMaskValue(1, 0, 46);
            }

        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                    SetMaskValue(2, 2, 46);
                else
                    SetMaskValue(2, 0, 46);
            }

        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                    SetMaskValue(4, 4, 46);
                else
                    SetMaskValue(4, 0, 46);
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                    SetMaskValue(8, 8, 46);
                else
                    SetMaskValue(8, 0, 46);
            }

        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                    SetMaskValue(16, 16, 46);
                else
                    SetMaskValue(16, 0, 46);
            }

        }

        /// <summary>
        /// Fan mode selection mirrors the presence selection. It writes 0x8000 plus one bit (0x8001
        /// to 0x8010) under mask 0xffff, but to target 0x17.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                    SetMaskValue(0xffff, 0x8001, 0x17);
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                    SetMaskValue(0xffff, 0x8002, 0x17);
            }

        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                    SetMaskValue(0xffff, 0x8004, 0x17);
            }

        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                    SetMaskValue(0xffff, 0x8008, 0x17);
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                    SetMaskValue(0xffff, 0x8010, 0x17);
            }

        }

        /// <summary>
        /// Parity occupies two separate bits of target 4, since mask 17 is 0x11. None clears both,
        /// Even sets bit 0 (value 1) and Odd sets bit 4 (value 16). The comparisons are exact, so
        /// any other text sends nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                    SetMaskValue(17, 0, 4);
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                    SetMaskValue(17, 1, 4);
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                    SetMaskValue(17, 16, 4);
            }

        }

        /// <summary>
        /// Stop bits share target 4 with parity but use only mask 2. "One" clears that bit, "Two"
        /// sets it, and the parity bits 0x11 are left out of the mask.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                    SetMaskValue(2, 0, 4);

                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                    SetMaskValue(2, 2, 4);
            }

        }

        /// <summary>
        /// The sense is inverted: selecting Hotel clears bit 1 of 0x19, and deselecting it sets the
        /// bit. The two group boxes are switched so only one is enabled at a time, and this
        /// switching also happens only while allowwrite is true.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(1, 0, 0x19);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(1, 1, 0x19);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Target 0x19 carries one-bit options: 2 here, then 4, 8, 0x40 and 0x80 in the handlers
        /// below, plus the two-bit fan stage field 0x30.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                    SetMaskValue(2, 2, 0x19);
                else
                    SetMaskValue(2, 0, 0x19);
            }

        }

        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                    SetMaskValue(4, 4, 0x19);
                else
                    SetMaskValue(4, 0, 0x19);
            }

        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                    SetMaskValue(8, 8, 0x19);
                else
                    SetMaskValue(8, 0, 0x19);
            }

        }

        /// <summary>
        /// Fan stage count is a two-bit field under mask 0x30, and a smaller count gives a higher
        /// value: one stage sends 0x20, two stages send 0x10, three stages send 0.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked)
                    SetMaskValue(0x30, 0x20, 0x19);
            }

        }

        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked)
                    SetMaskValue(0x30, 0x10, 0x19);
            }

        }

        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                    SetMaskValue(0x30, 0, 0x19);
            }

        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                    SetMaskValue(0x40, 0x40, 0x19);
                else
                    SetMaskValue(0x40, 0, 0x19);
            }

        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                    SetMaskValue(0x80, 0x80, 0x19);
                else
                    SetMaskValue(0x80, 0, 0x19);
            }

        }

        /// <summary>
        /// 0x1c equals 28, so this DO2 polarity bit (0x20) shares a target with the AutoResetFan
        /// (1), Slave (2), DI2 alarm (4), temperature-correction reset (8) and regulation type (16)
        /// bits below.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarityDO2_NO.Checked)
                    SetMaskValue(0x20, 0x20, 0x1c);
                else
                    SetMaskValue(0x20, 0, 0x1c);
            }

        }

        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                    SetMaskValue(1, 1, 28);
                else
                    SetMaskValue(1, 0, 28);
            }

        }

        /// <summary>
        /// Enabling sets bit 2 of target 28 under mask 0xff02. The 0xff00 part of that mask carries
        /// zeros, so the upper byte of the mask range is cleared at the same time.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue(0xff02, 2, 28);
                    // The slave count box is forced to "0" and locked while this option is on.
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Disabling passes only mask 2, so the upper byte is left out of this call,
                    // and the count box becomes editable again.
                    SetMaskValue(2, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Display items are bits 1, 2 and 4 of target 40, each set or cleared by its own check
        /// box.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                    SetMaskValue(1, 1, 40);
                else
                    SetMaskValue(1, 0, 40);
            }

        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                    SetMaskValue(2, 2, 40);
                else
                    SetMaskValue(2, 0, 40);
            }

        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                    SetMaskValue(4, 4, 40);
                else
                    SetMaskValue(4, 0, 40);
            }

        }

        /// <summary>
        /// Sets or clears bit 4 of target 28, one of the six single-bit options that share target
        /// 28.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                    SetMaskValue(4, 4, 28);
                else
                    SetMaskValue(4, 0, 28);
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                    SetMaskValue(8, 8, 28);
                else
                    SetMaskValue(8, 0, 28);
            }
        }

        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                    SetMaskValue(16, 16, 28);
                else
                    SetMaskValue(16, 0, 28);
            }

        }

        /// <summary>
        /// Quick edit mode is a small number in the low byte of target 42 (None 0, Presence 1, Fan
        /// 2), so the radio buttons write under mask 0xff rather than as separate bits.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                    SetMaskValue(0xff, 0, 42);
            }

        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                    SetMaskValue(0xff, 1, 42);
            }

        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                    SetMaskValue(0xff, 2, 42);
            }

        }

        /// <summary>
        /// lastvalue is one field shared by every time text box. Each box's Enter handler saves its
        /// own text so a rejected entry can be put back.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }



        /// <summary>
        /// Runs on focus loss with no allowwrite check. The text is validated and scaled exactly as
        /// on Return, so a value confirmed with Return is sent again when the box is left.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                double enteredTime = Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text);
                // Range is inclusive: 0 to 25.5. The non-short-circuit & evaluates both sides and
                // parses the text a second time.
                if (enteredTime <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    // The lock on the form instance is held across the send and the lastvalue
                    // update, so other code that locks on the form waits for both.
                    Monitor.Enter(this);
                    // The value is scaled to tenths and rounded: "12.3" gives 123.00000000000001
                    // and then 123, and the maximum 25.5 gives 255, which fits the 0xff mask.
                    // Convert.ToInt64 rounds halves to even, so 0.25 becomes 2.5 and then 2.
                    UInt16 x = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0);
                    SetMaskValue(0xff, x, 0x2b);
                    // Storing the accepted text makes it the fallback for the next rejected entry
                    // in this box.
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range number shows a message, then restores the text saved on
                    // Enter or on the last accepted value.
                    string txt = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text: txt, caption: caption, buttons: buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
               }
            }

            catch (Exception)
            {
                // A parse failure, such as empty or alphabetic text, takes the same path as an
                // out-of-range number: message, then restore lastvalue.
                string txt = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text: txt, caption: caption, buttons: buttons);

                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }




        /// <summary>
        /// Saves the current text before editing so Leave or KeyDown can restore it on rejection.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation and sending. Every other key passes through
        /// without parsing the text.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same inclusive 0 to 25.5 check as the Leave handler; both sides parse the
                    // text again.
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0 )
                    {
                        Monitor.Enter(this);
                        // Tenths again, written under mask 0xff to target 0x2b, so a value of 7.5
                        // goes out as 75.
                        UInt16 x = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0));
                        SetMaskValue(0xff, x, 0x2b);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string txt = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text: txt, caption: caption, buttons: buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string txt = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text: txt, caption: caption, buttons: buttons);

                // Restores the last saved text after a parse failure. A later Leave then
                // re-validates that restored text and sends it again.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }


        }

        /// <summary>
        /// Same pattern as the long push box, but the value goes to target 0x29 and the message
        /// caption differs.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double enteredTime = Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text);
                    if (enteredTime <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Example: "3" becomes 30 and "0.1" becomes 1, sent under mask 0xff to
                        // 0x29.
                        UInt16 x = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0));
                        SetMaskValue(0xff, x, 0x29);
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string txt = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text: txt, caption: caption, buttons: buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }

                }
            }

            catch (Exception)
            {
                string txt = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text: txt, caption: caption, buttons: buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the ShowTime Return handler. It parses, range-checks, scales
        /// and sends, or restores lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {

            try
            {
                double enteredTime = Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text);
                if (enteredTime <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 x = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0);
                    SetMaskValue(0xff, x, 0x29);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string txt = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text: txt, caption: caption, buttons: buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string txt = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text: txt, caption: caption, buttons: buttons);

                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }


        }





        /// <summary>
        /// Saves this box's text into the shared lastvalue field when it receives focus, so a
        /// rejected entry can later be put back.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
    }
}
