/*
 * Keeps numbered registers in step with the controls of this form, as the file's own comment on
 * register 4 calls them. Each CheckBox, RadioButton and ComboBox handler turns its control's state
 * into a call to SetMaskValue with a bit mask, a value inside that mask and a register number, and
 * it acts only while allowwrite is true. Handlers for multi-choice groups (presence mode, fan
 * mode, fan stages, quick edit mode) write only when their button becomes checked, while on/off
 * settings use one control that writes either the set value or zero. The show time and long push
 * time text boxes accept 0 to 25.5, scale the value by ten into one byte and write it the same
 * way; on bad input they restore the text kept in the shared lastvalue field. sortprogram
 * separately orders seven blocks of SCHEDULE, each holding six value pairs, ascending by the first
 * value of each pair.
 */
namespace Caldelio
{
	using System;
	using System.Windows.Forms;


    /// <summary>
    /// Function block properties
    /// </summary>
    public partial class Form_id_F020_fw_0113 : System.Windows.Forms.Form
    {
        #region programs

        /// <summary>
        /// Bubble-sorts seven blocks of SCHEDULE in place, starting at 54, 66, 78, 90, 102, 114 and
        /// 126. Each block is twelve entries read as six pairs: an even-offset key followed by its
        /// companion value. Pairs move as units, ordered ascending by key. Example: if the block at
        /// 54 starts with (30, a), (10, b), the first comparison leaves (10, b) at 54-55 and (30,
        /// a) at 56-57.
        /// </summary>
        private void sortprogram()
        {
            // The extra i++ in the body makes i take 1, 3, 5, 7 and 9, so each block gets five
            // passes. That is exactly the n-1 passes a bubble sort needs to order six items,
            // whatever their starting order.
            for (int i = 1; i < 11; i++)
            {
                // Because of the extra j++ in the body, j takes 54, 56, 58, 60 and 62. That gives
                // five comparisons of neighbouring pairs, and the highest index touched is j+3 =
                // 65, which is the last entry of this block.
                for (int j = 54; j < 64; j++)
                {
                    // The strict comparison leaves pairs with equal keys in their current order,
                    // so the sort is stable and never swaps equal pairs.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        // Both entries of the later pair are saved before they are overwritten, so
                        // the key and its companion move together and stay matched.
                        long hodnota2 = SCHEDULE[j + 2];
                        long hodnota3 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = hodnota2;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = hodnota3;
                    }
                    // Steps j onto the next pair's key, so companion entries are never compared as
                    // keys.
                    j++;
                }
                i++;
            }
            // Same five-pass pair sort for the block at indices 66 to 77.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long hodnota2 = SCHEDULE[j + 2];
                        long hodnota3 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = hodnota2;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = hodnota3;
                    }
                    j++;
                }
                i++;
            }
            // Same pair sort for indices 78 to 89.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long hodnota2 = SCHEDULE[j + 2];
                        long hodnota3 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = hodnota2;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = hodnota3;
                    }
                    j++;
                }
                i++;
            }
            // Same pair sort for indices 90 to 101.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long hodnota2 = SCHEDULE[j + 2];
                        long hodnota3 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = hodnota2;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = hodnota3;
                    }
                    j++;
                }
                i++;
            }
            // Same pair sort for indices 102 to 113.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long hodnota2 = SCHEDULE[j + 2];
                        long hodnota3 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = hodnota2;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = hodnota3;
                    }
                    j++;
                }
                i++;
            }
            // Same pair sort for indices 114 to 125.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long hodnota2 = SCHEDULE[j + 2];
                        long hodnota3 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = hodnota2;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = hodnota3;
                    }
                    j++;
                }
                i++;
            }
            // Same pair sort for the last block, indices 126 to 137, which is the highest SCHEDULE
            // index the method reads or writes.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long hodnota2 = SCHEDULE[j + 2];
                        long hodnota3 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = hodnota2;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = hodnota3;
                    }
                    j++;
                }
                i++;
            }

        }

        #endregion

        //Mode--------------------------------------------------------------------------------------------------------

        #region TabPage Mode

        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false the checkbox can change without anything being written to
            // register 45.
            if (allowwrite)
            {
                // Mask and set value are the same single bit, so checking writes 1 into bit 0 of
                // register 45 and unchecking writes 0 there. No other bit is involved.
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                    this.SetMaskValue(1, 1, 45); //Comfort
                else
                    this.SetMaskValue(1, 0, 45);
            }
        }

        /// <summary>
        /// Bit 1 (value 2) of register 45 follows this checkbox.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                    this.SetMaskValue(2, 2, 45);//PreComfort
                else
                    this.SetMaskValue(2, 0, 45);
            }
        }

        /// <summary>
        /// Bit 2 (value 4) of register 45 follows this checkbox.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                    this.SetMaskValue(4, 4, 45);//Economy
                else
                    this.SetMaskValue(4, 0, 45);
            }
        }

        /// <summary>
        /// Day uses the same bit 0 of register 45 as Comfort, so both checkboxes drive one bit and
        /// the last one changed decides its value.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                    this.SetMaskValue(1, 1, 45); //Day
                else
                    this.SetMaskValue(1, 0, 45);
            }
        }

        /// <summary>
        /// Night shares bit 1 of register 45 with Precomfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                    this.SetMaskValue(2, 2, 45); //Night
                else
                    this.SetMaskValue(2, 0, 45);
            }
        }

        /// <summary>
        /// Depression shares bit 2 of register 45 with Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                    this.SetMaskValue(4, 4, 45); //Depression
                else
                    this.SetMaskValue(4, 0, 45);
            }
        }

        /// <summary>
        /// Auto is bit 3 (value 8) of register 45 and has no alternate checkbox sharing it.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                    this.SetMaskValue(8, 8, 45); //Auto
                else
                    this.SetMaskValue(8, 0, 45);
            }
        }

        /// <summary>
        /// Party is bit 4 (value 16) of register 45, the highest bit the presence-mode checkboxes
        /// use.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                    this.SetMaskValue(16, 16, 45); //Party
                else
                    this.SetMaskValue(16, 0, 45);
            }
        }

        #endregion

        #region TabPage Mode

        /// <summary>
        /// Selecting a presence mode writes register 22 with mask 65535. Each value is 32768 plus
        /// the same one-hot bit used for that mode in register 45. For example, Comfort gives 32768
        /// + 1 = 32769.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // A RadioButton raises CheckedChanged both when it is checked and when it is
                // unchecked by its neighbour. Writing only on Checked means one selection produces
                // exactly one write, from the newly chosen button.
                if (Rb_PresenceMode_SET_Comfort.Checked)
                    this.SetMaskValue(65535, 32769, 22);
            }
        }

        /// <summary>
        /// Precomfort writes 32768 + 2 = 32770 to register 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                    this.SetMaskValue(65535, 32770, 22);
            }
        }

        /// <summary>
        /// Economy's value is 32768 + 4 = 32772.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                    this.SetMaskValue(1048575, 32772, 22);
            }
        }

        /// <summary>
        /// Day writes the same value as Comfort, as the trailing comment notes, so register 22
        /// cannot tell the two apart.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                    this.SetMaskValue(65535, 32769, 22); //Comfort
            }
        }

        /// <summary>
        /// Night writes the same 32770 as Precomfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                    this.SetMaskValue(65535, 32770, 22); //PreComfort
            }
        }

        /// <summary>
        /// Depression writes the same 32772 as Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                    this.SetMaskValue(65535, 32772, 22); //Economy
            }
        }

        /// <summary>
        /// Auto writes 32768 + 8 = 32776, matching its bit 3 in register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                    this.SetMaskValue(65535, 32776, 22);
            }
        }

        /// <summary>
        /// Party writes 32768 + 16 = 32784, matching its bit 4 in register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                    this.SetMaskValue(65535, 32784, 22);
            }
        }

        #endregion

        #region TabPage EditModes

        /// <summary>
        /// Register 44 holds one bit per editable item. Each checkbox below sets its bit when
        /// checked and clears it when unchecked. This one uses bit 0.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                    this.SetMaskValue(1, 1, 44); //TempCorrection
                else
                    this.SetMaskValue(1, 0, 44);
            }
        }

        /// <summary>
        /// Bit 1 (value 2) of register 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                    this.SetMaskValue(2, 2, 44);//DayTemp
                else
                    this.SetMaskValue(2, 0, 44);
            }
        }

        /// <summary>
        /// Bit 2 (value 4) of register 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                    this.SetMaskValue(4, 4, 44);//NightTemp
                else
                    this.SetMaskValue(4, 0, 44);
            }
        }

        /// <summary>
        /// Bit 3 (value 8) of register 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                    this.SetMaskValue(8, 8, 44);//DepressTemp
                else
                    this.SetMaskValue(8, 0, 44);
            }
        }

        /// <summary>
        /// Bit 4 (value 16) of register 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                    this.SetMaskValue(16, 16, 44); //CoolingDayTemp
                else
                    this.SetMaskValue(16, 0, 44);
            }
        }

        /// <summary>
        /// Bit 5 (value 32) of register 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                    this.SetMaskValue(32, 32, 44);//CoolingNightTemp
                else
                    this.SetMaskValue(32, 0, 44);
            }
        }

        /// <summary>
        /// Bit 6 (value 64) of register 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                    this.SetMaskValue(64, 64, 44);//CoolingDepressTemp
                else
                    this.SetMaskValue(64, 0, 44);
            }
        }

        /// <summary>
        /// Bit 7 (value 128) of register 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                    this.SetMaskValue(128, 128, 44);//Time
                else
                    this.SetMaskValue(128, 0, 44);
            }
        }

        /// <summary>
        /// TimeProgram uses bit 10 (value 1024), above PresenceMode at 256 and FanMode at 512, so
        /// the bits in register 44 do not follow the order of these handlers.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                    this.SetMaskValue(1024, 1024, 44);//TimeProgram
                else
                    this.SetMaskValue(1024, 0, 44);
            }
        }

        /// <summary>
        /// Bit 8 (value 256) of register 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                    this.SetMaskValue(256, 256, 44);//PresenceMode
                else
                    this.SetMaskValue(256, 0, 44);
            }
        }

        /// <summary>
        /// Bit 9 (value 512) of register 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                    this.SetMaskValue(512, 512, 44);//FanMode
                else
                    this.SetMaskValue(512, 0, 44);
            }
        }

        #endregion

        #region TabPage Mode

        /// <summary>
        /// Register 46 holds one bit for each fan mode that may be chosen. Auto is bit 0, and the
        /// next checkboxes use values 2, 4, 8 and 16 in that order.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                    this.SetMaskValue(1, 1, 46); //Auto
                else
                    this.SetMaskValue(1, 0, 46);
            }
        }

        /// <summary>
        /// Bit 1 (value 2) of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                    this.SetMaskValue(2, 2, 46); //Off
                else
                    this.SetMaskValue(2, 0, 46);
            }
        }

        /// <summary>
        /// Bit 2 (value 4) of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                    this.SetMaskValue(4, 4, 46); //Man1
                else
                    this.SetMaskValue(4, 0, 46);
            }
        }

        /// <summary>
        /// Bit 3 (value 8) of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                    this.SetMaskValue(8, 8, 46); //Man2
                else
                    this.SetMaskValue(8, 0, 46);
            }
        }

        /// <summary>
        /// Bit 4 (value 16) of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                    this.SetMaskValue(16, 16, 46);//Man3
                else
                    this.SetMaskValue(16, 0, 46);
            }
        }

        #endregion

        #region TabPage Mode

        /// <summary>
        /// The selected fan mode goes to register 23 with mask 65535, using the same scheme as
        /// register 22: 32768 plus the mode's bit from register 46. Auto gives 32769.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                    this.SetMaskValue(65535, 32769, 23);
            }
        }

        /// <summary>
        /// Off writes 32768 + 2 = 32770.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                    this.SetMaskValue(65535, 32770, 23);
            }
        }

        /// <summary>
        /// Man1 writes 32768 + 4 = 32772.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                    this.SetMaskValue(65535, 32772, 23);
            }
        }

        /// <summary>
        /// Man2 writes 32768 + 8 = 32776.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                    this.SetMaskValue(65535, 32776, 23);
            }
        }

        /// <summary>
        /// Man3 writes 32768 + 16 = 32784.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                    this.SetMaskValue(65535, 32784, 23);
            }
        }
        #endregion

        //Config--------------------------------------------------------------------------------------------------------

        #region TabPage ControllerSetting

        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is compared exactly and case-sensitively. If the text matches none of the three
            // strings, nothing is written.
            if (allowwrite)
            {
                // Parity uses bits 0 and 4 of register 4 (mask 17). Even sets bit 0 and Odd sets
                // bit 4. None clears both.
                if (Cb_SerialPortSettings_Parity.Text == "None")
                    this.SetMaskValue(17, 0, 4); //Parity_None

                if (Cb_SerialPortSettings_Parity.Text == "Even")
                    this.SetMaskValue(17, 1, 4);// Parity Even

                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                    this.SetMaskValue(17, 16, 4);//Parity Odd
            }
        }

        /// <summary>
        /// Stop bits use bit 1 (mask 2) of the same register 4 as parity. "One" clears the bit,
        /// "Two" sets it, and any other text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                    this.SetMaskValue(2, 0, 4); //StopBits_One
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                    this.SetMaskValue(2, 2, 4);//StopBits Two
            }
        }

        /// <summary>
        /// One handler covers both states of bit 0 in register 25 because the Hotel button also
        /// raises CheckedChanged when it becomes unchecked. Hotel writes 0 and the other choice
        /// writes 1.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    // Besides the write, only groupBox9 stays usable while Hotel is chosen. Both
                    // boxes are toggled only when allowwrite is true.
                    this.SetMaskValue(1, 0, 25);//hotel
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    // Bit 0 set means office, and groupBox10 takes over from groupBox9.
                    this.SetMaskValue(1, 1, 25); //office
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 1 of register 25: set for absolute temperature correction, cleared for relative.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                    this.SetMaskValue(2, 2, 25);//absolute
                else
                    this.SetMaskValue(2, 0, 25);//relative
            }
        }

        /// <summary>
        /// Bit 2 (value 4) of register 25 follows the enable choice for stopping the fan while
        /// heating.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                    this.SetMaskValue(4, 4, 25); //Stopwhenheating
                else
                    this.SetMaskValue(4, 0, 25);
            }
        }

        /// <summary>
        /// Bit 3 (value 8) of register 25 is the matching setting for cooling.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                    this.SetMaskValue(8, 8, 25); //StopFanWhenCooling
                else
                    this.SetMaskValue(8, 0, 25);
            }
        }

        /// <summary>
        /// The number of fan stages is a two-bit field, bits 4 and 5 of register 25 (mask 48). One
        /// stage writes 32 (bit 5 only), two stages 16 (bit 4 only), and three stages 0. The fourth
        /// combination, 48, is never written here.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked)
                    this.SetMaskValue(48, 32, 25);
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked)
                    this.SetMaskValue(48, 16, 25);
            }
        }

        /// <summary>
        /// Three stages clears both bits of the field.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                    this.SetMaskValue(48, 0, 25);
            }
        }

        /// <summary>
        /// Bit 6 (value 64) of register 25 is set when valve exercise is on.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                    this.SetMaskValue(64, 64, 25);
                else
                    this.SetMaskValue(64, 0, 25); //ValveExercise
            }
        }

        /// <summary>
        /// Bit 7 (value 128) of register 25 is set for normally-open valve polarity.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                    this.SetMaskValue(128, 128, 25);
                else
                    this.SetMaskValue(128, 0, 25); //ValvePolarity
            }
        }

        /// <summary>
        /// The second output's polarity is kept in register 28, bit 5 (value 32), not in register
        /// 25.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarityDO2_NO.Checked)
                    this.SetMaskValue(32, 32, 28); //ValvePolarity
                else
                    this.SetMaskValue(32, 0, 28);
            }
        }

        /// <summary>
        /// Bit 0 of register 28.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                    this.SetMaskValue(1, 1, 28);
                else
                    this.SetMaskValue(1, 0, 28); //AutoResetFan
            }
        }

        /// <summary>
        /// Slave mode is bit 1 of register 28. The number-of-slaves box is forced to "0" and locked
        /// while this unit is a slave.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // Mask 65282 covers bit 1 and the whole upper byte, bits 8 to 15. With value 2
                    // this sets bit 1 and zeroes bits 8 to 15 in a single write.
                    this.SetMaskValue(65282, 2, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Only bit 1 is cleared here, so the upper byte keeps its value and the text
                    // box is unlocked again.
                    this.SetMaskValue(2, 0, 28); //Slave
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Register 40 selects what is shown: bit 0 here, bit 1 and bit 2 in the next two handlers.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                    this.SetMaskValue(1, 1, 40);
                else
                    this.SetMaskValue(1, 0, 40);
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                    this.SetMaskValue(2, 2, 40);
                else
                    this.SetMaskValue(2, 0, 40);
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                    this.SetMaskValue(4, 4, 40);//Hours
                else
                    this.SetMaskValue(4, 0, 40);
            }
        }

        /// <summary>
        /// Bit 2 (value 4) of register 28.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                    this.SetMaskValue(4, 4, 28);
                else
                    this.SetMaskValue(4, 0, 28);
            }
        }

        /// <summary>
        /// Bit 3 (value 8) of register 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                    this.SetMaskValue(8, 8, 28); //Reset Temp Correction
                else
                    this.SetMaskValue(8, 0, 28);
            }
        }

        /// <summary>
        /// Bit 4 (value 16) of register 28 is set for on/off regulation and cleared for the other
        /// type.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                    this.SetMaskValue(16, 16, 28);
                else
                    this.SetMaskValue(16, 0, 28);
            }
        }

        /// <summary>
        /// Quick edit mode is one enumerated value in the low byte of register 42 (mask 255): 0 for
        /// none, 1 for presence, 2 for fan. Only the checked button writes.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                    this.SetMaskValue(255, 0, 42); //None
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                    this.SetMaskValue(255, 1, 42);
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                    this.SetMaskValue(255, 2, 42);
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every time text box. Each Enter handler overwrites it
        /// with that box's text when the box gets focus, and the KeyDown and Leave handlers put it
        /// back when input is rejected.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Commits the show time when Return is pressed. The same check and write run again in the
        /// Leave handler.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys pass through without validation or writes.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 &&
                        Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {

                        // The scaling, the register write and the lastvalue update happen while
                        // holding a lock on the form object.
                        System.Threading.Monitor.Enter(this);
                        // The value is stored in tenths. For example, "12.3" becomes
                        // 123.00000000000001, which Convert.ToUInt16 rounds to 123. The maximum of
                        // 25.5 becomes 255, which still fits the 255 mask of register 41.
                        UInt16 temp1 = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        this.SetMaskValue(255, temp1, 41); //OK
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A value outside 0 to 25.5, such as -1 or 30, writes nothing. The user is
                        // told the range and the box shows the last accepted or entered text
                        // again.
                        string UBIT_Message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(UBIT_Message, caption, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures and any other exception in the block above end up here with the
                // same message and restore.
                string UBIT_Message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(UBIT_Message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box validates and writes the show time whatever key was used last. After a
        /// Return commit this writes the same value to register 41 again.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0 to 25.5 range check as on Return. Text that does not parse also reaches
                // the catch.
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 &&
                    Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {

                    System.Threading.Monitor.Enter(this);
                    // Same tenths scaling as on Return. For example, 2.5 gives 25.
                    UInt16 temp1 = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10);
                    this.SetMaskValue(255, temp1, 41); //OK
                    lastvalue = Tb_ControllerSettings_ShowTime.Text ;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // The rejected text is replaced by lastvalue, so the register keeps whatever
                    // was last written.
                    string UBIT_Message = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(UBIT_Message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string UBIT_Message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(UBIT_Message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the long push time text for restoring if the edit is rejected.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Mirrors the show time handling but writes register 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 25.5 inclusive and parses with the current culture, as for show
                    // time.
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 &&
                        Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {

                        System.Threading.Monitor.Enter(this);
                        // Tenths again. For example, 1.5 becomes 15 and is written to the low byte
                        // of register 43.
                        UInt16 temp1 = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        this.SetMaskValue(255, temp1, 43); //OK
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Only the message text differs from show time. It shows the range with a
                        // comma separator.
                        string UBIT_Message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(UBIT_Message, caption, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Non-numeric text ends here: the message is shown and the previous text is
                // restored.
                string UBIT_Message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(UBIT_Message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus leaving the box commits the long push time through the same check, scaling and
        /// register 43 write as the Return handler.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same inclusive 0 to 25.5 range as on Return.
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 &&
                    Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {

                    System.Threading.Monitor.Enter(this);
                    // 25.5 scales to 255, the largest value the 255 mask holds.
                    UInt16 temp1 = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10);
                    this.SetMaskValue(255, temp1, 43); //OK
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range input writes nothing and restores lastvalue.
                    string UBIT_Message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(UBIT_Message, caption, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Parse errors show the same message and also restore lastvalue.
                string UBIT_Message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(UBIT_Message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only stores lastvalue for the super long push time box. The box shares the same field as
        /// the other time boxes.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        #endregion
    }
	
}
