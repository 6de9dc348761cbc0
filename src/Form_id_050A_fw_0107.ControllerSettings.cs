/*
 * Turns edits on the controller settings page of this form into calls to SetMaskValue, each with a
 * bit mask, a value and a numeric index. Check boxes pass one bit or zero, radio buttons pass
 * either a whole 16-bit pattern or one bit, combo boxes map their text to a small field, and text
 * boxes parse a number, scale it and place it in a byte or a 16-bit field. The selection handlers
 * act only while allowwrite is true; the text box handlers don't read allowwrite and instead check
 * a range. Each text box Enter handler copies its text into the shared lastvalue, which the
 * KeyDown and Leave handlers put back when the input is rejected.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0107 : Form
    {        
        /// <summary>
        /// Acts only for the button that becomes checked, so a button being cleared sends nothing
        /// and one switch gives a single call. It passes the full mask 0xFFFF with 0x8008 at index
        /// 22, which is the 0x8000 bit plus the 0x0008 bit for this choice.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
                if (Rb_PresenceMode_SET_Auto.Checked) //Ak je rb zasvieteny
                {                    
                   SetMaskValue(0xFFFF, 0x8008, 22);
                }
        }

        /// <summary>
        /// Same pattern as the Auto button at index 22, with value 0x8010: the 0x8000 bit stays and
        /// the low bit moves from 0x0008 to 0x0010.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
                if (Rb_PresenceMode_SET_Party.Checked) //Ak je rb zasvieteny                
                {
                   SetMaskValue(0xFFFF, 0x8010, 22);
                }
        }

        /// <summary>
        /// First of fourteen check boxes whose bits share index 44. Each passes its own bit as the
        /// mask and, as the value, that bit when checked or zero when not, so the two branches
        /// differ only in that bit. Here it is bit 0x0001; the handlers below go on through 0x0002
        /// up to 0x2000.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_TempCorrection.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0001, 0x0001, 44);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0002 of index 44: checked passes 0x0002, unchecked passes 0x0000, both with mask
        /// 0x0002.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_DayTemp.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0002, 0x0002, 44);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0004 of index 44, set when checked and zero when not.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_NightTemp.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0004, 0x0004, 44);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0008 of index 44, set when checked and zero when not.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_DepressTemp.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0008, 0x0008, 44);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0010 of index 44, the first of the three cooling bits that follow the day, night
        /// and depress bits 0x0002 to 0x0008.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_CoolingDayTemp.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0010, 0x0010, 44);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0020 of index 44, set when checked and zero when not.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_CoolingNightTemp.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0020, 0x0020, 44);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0040 of index 44, set when checked and zero when not.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0040, 0x0040, 44);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0080 of index 44, the top bit of the low byte.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_Time.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0100 of index 44, the first bit of the high byte.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_PresenceMode.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0200 of index 44, set when checked and zero when not.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_FanMode.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0400 of index 44, set when checked and zero when not.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_TimeProgram.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x0800 of index 44, set when checked and zero when not.
        /// </summary>
        private void Chb_EditModes_SBpredefinedPosition_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_SBpredefinedPosition.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0800, 0x0800, 44);
                }
                else
                {
                    SetMaskValue(0x0800, 0x0000, 44);
                }
            }
        }
        
        /// <summary>
        /// Bit 0x1000 of index 44; it reads the check box Chb_EditModes_SBPosition.
        /// </summary>
        private void Chb_EditModes_SBposition_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_SBPosition.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x1000, 0x1000, 44);
                }
                else
                {
                    SetMaskValue(0x1000, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x2000 of index 44, the highest bit used in this group.
        /// </summary>
        private void Chb_EditModes_SBslat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_EditModes_SBslat.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x2000, 0x2000, 44);
                }
                else
                {
                    SetMaskValue(0x2000, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// First of five check boxes at index 46, using bits 0x0001 to 0x0010 in the same order as
        /// the low bits of the fan mode values sent at index 23 below. Auto is 0x0001 in both
        /// places, so an allowed mode and its set value share a bit.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_FanMode_Allowed_Auto.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0001, 0x0001, 46);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x0002 of index 46, the same bit that the Off fan radio button puts into its value
        /// 0x8002.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_FanMode_Allowed_Off.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0002, 0x0002, 46);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x0004 of index 46, matching the Man1 value 0x8004 at index 23.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_FanMode_Allowed_Man1.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0004, 0x0004, 46);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x0008 of index 46, matching the Man2 value 0x8008 at index 23.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_FanMode_Allowed_Man2.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0008, 0x0008, 46);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x0010 of index 46, matching the Man3 value 0x8010 at index 23.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_FanMode_Allowed_Man3.Checked) //Ak je cb zasvieteny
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
        /// Fan mode radio buttons pass the full mask 0xFFFF at index 23 with 0x8000 plus one mode
        /// bit. Like the presence buttons, only the button becoming checked sends anything. Auto
        /// gives 0x8001.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
                if (Rb_FanMode_Set_Auto.Checked) //Ak je rb zasvieteny
                {
                    SetMaskValue(0xFFFF, 0x8001, 23);
                }
        }

        /// <summary>
        /// Off gives 0x8002 at index 23.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
                if (Rb_FanMode_Set_Off.Checked) //Ak je rb zasvieteny
                {                                         
                    SetMaskValue(0xFFFF, 0x8002, 23);
                }
        }

        /// <summary>
        /// Man1 gives 0x8004 at index 23.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
                if (Rb_FanMode_Set_Man1.Checked) //Ak je rb zasvieteny
                {                    
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
        }

        /// <summary>
        /// Man2 gives 0x8008 at index 23, the same number the presence Auto button sends at index
        /// 22.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
                if (Rb_FanMode_Set_Man2.Checked) //Ak je rb zasvieteny
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
        }

        /// <summary>
        /// Man3 gives 0x8010 at index 23.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
                if (Rb_FanMode_Set_Man3.Checked) //Ak je rb zasvieteny
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);
                }
        }

        /// <summary>
        /// Maps the combo box text to a two-bit field (mask 0x0003) at index 4: "None" is 0, "Even"
        /// is 1 and "Odd" is 2. The comparison is exact and case-sensitive, and text that matches
        /// none of the three sends nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                    SetMaskValue(0x0003, 0x0000, 4);
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                    SetMaskValue(0x0003, 0x0001, 4);
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                    SetMaskValue(0x0003, 0x0002, 4);
            }
        }

        /// <summary>
        /// Stop bits use bit 0x0004 of the same index 4 as parity, whose mask is 0x0003, so the two
        /// fields don't overlap: "One" passes 0 and "Two" passes 0x0004. Any other text sends
        /// nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                    SetMaskValue(0x0004, 0x0000, 4);
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                    SetMaskValue(0x0004, 0x0004, 4);
            }
        }

        /// <summary>
        /// Unlike the presence and fan radio buttons, this one runs its write on both transitions,
        /// checked and cleared, and it also switches which of groupBox9 and groupBox10 is enabled.
        /// With allowwrite false, neither the write nor the group box change happens.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {                   
                    // The sense is inverted against most handlers here: checked passes 0 for bit
                    // 0x0001 and cleared passes 0x0001.
                    SetMaskValue(0x0001, 0x0000, 25);
                    // After this handler runs with allowwrite true, groupBox9 and groupBox10 are
                    // always in opposite enabled states.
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
        /// Bit 0x0002 of index 25, the same index as the hotel bit 0x0001, set when this button is
        /// checked.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {          
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0040 of index 25: checked passes 0x0040, cleared passes zero. It runs on both
        /// transitions, so the paired button needs no handler of its own to clear the bit.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0080 of index 25, set when this button is checked and zero when it is cleared.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {            
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0001 of index 28, which also holds the slave, DI2 alarm, temperature correction
        /// reset and regulation type bits 0x0002 to 0x0010.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked) //Ak je cb zasvieteny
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
        /// Besides bit 0x0002 of index 28, this handler keeps the number of slaves box in step:
        /// enabling this option forces the box to "0" and locks it, and clearing the option unlocks
        /// it.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked) //Ak je cb zasvieteny
                {
                    // The mask 0xFF02 also covers the high byte 0xFF00, for which the value holds
                    // zeros, together with the bit 0x0002.
                    SetMaskValue(0xFF02, 0x0002, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // This branch names only bit 0x0002 and leaves the box text as it is, so a "0"
                    // set by the branch above is still shown.
                    SetMaskValue(0x0002, 0x0000, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Bit 0x0001 of index 40; the four show mode check boxes use bits 0x0001 to 0x0008 of that
        /// index.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0002 of index 40, set when checked and zero when not.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0004 of index 40, set when checked and zero when not.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0008 of index 40, the highest of the show mode bits.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked) //Ak je cb zasvieteny
                {
                    SetMaskValue(0x0008, 0x0008, 40);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 40);
                }
            }
        }
             
        /// <summary>
        /// Bit 0x0004 of index 28, set when this button is checked and zero when it is cleared.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0008 of index 28, handled on both transitions like the other index 28 buttons.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked) //Ak je cb zasvieteny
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
        /// Bit 0x0010 of index 28: checked passes 0x0010, cleared passes zero.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) //Ak je povolene zapisovanie
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked) //Ak je cb zasvieteny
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
        /// Maps the text to a number in the low byte (mask 0x00FF) of index 42: "None" 0,
        /// "Presence" 1, "Fan" 2, "Sun blind" 3. Text that matches none of these sends nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {           
                    if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                        SetMaskValue(0x00FF,0x0000, 42);                                                              
                    if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                        SetMaskValue(0x00FF,0x0001, 42);                    
                    if (Cb_ControllerSettings_QuickEditMode.Text == "Fan")
                        SetMaskValue(0x00FF,0x0002, 42);                    
                    if (Cb_ControllerSettings_QuickEditMode.Text == "Sun blind")
                        SetMaskValue(0x00FF,0x0003, 42);
            }            
        }

        /// <summary>
        /// Keeps the text the box had on entry in lastvalue, the one field shared by all these text
        /// boxes, so a rejected edit goes back to it.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }
        
        /// <summary>
        /// Only the Return key triggers the write; every other key passes through with no check.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {            
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Parses with the current culture, so whether "2.5" or "2,5" is read as two
                    // and a half depends on the system locale. The limit 25.5 keeps the scaled
                    // value within one byte: 25.5 times 10 is 255.
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // Holds the lock on this form object across the write and the update of
                        // lastvalue, so other code that locks on the same form waits for both.
                        Monitor.Enter(this);
                        // Multiplies by 10 and rounds to the nearest whole number, with halves
                        // going to the even one: "2.5" gives 25, and "1.25" gives 12.5, which
                        // becomes 12. The result goes into the low byte (mask 0x00FF) of index 41.
                        UInt16 val_s = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        SetMaskValue(0x00FF, val_s, 41);
                        // Moving lastvalue forward means a later rejection restores this accepted
                        // text rather than the text the box had on entry.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers such as "30" or "-1" get a message, and the box
                        // goes back to lastvalue.
                        var result = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue; 
                    }
            }
        }
        catch (Exception ex)
            {
                // Reached when parsing throws, for example on an empty box or on "abc", with the
                // same message and restore as the range branch.
                var result = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue; 
            }
        }

        /// <summary>
        /// Runs the same check and write as Return, so moving the focus away also sends the value,
        /// even when it is unchanged. Pressing Return and then leaving the box sends it twice.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 val_s = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(0x00FF, val_s, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var result = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the entry text of the long push box in the shared lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Writes on Return only. The comma is turned into a dot before an invariant-culture parse,
        /// so "2,5" and "2.5" both read as 2.5 on any locale.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                    {
                        Monitor.Enter(this);
                        // 2.5 times 10 is 25, placed in the low byte (mask 0x00FF) of index 43.
                        // The super long push time shares that index and uses its high byte.
                        UInt16 val_s = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10));
                        SetMaskValue(0x00FF, val_s, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out of range: the message is shown and the box goes back to its last
                        // accepted text.
                        var result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failure, such as "1,000.5", which becomes "1.000.5" after the replace and
                // cannot be parsed.
                var result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the KeyDown check and write without a key test, so losing focus with valid
        /// text always sends the value.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 val_s = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10));
                    SetMaskValue(0x00FF, val_s, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the entry text of the super long push box in lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Same parsing and 0 to 25.5 range as the long push time, but the result goes to the high
        /// byte of index 43.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                    {
                        Monitor.Enter(this);
                        // The scaled value is shifted left by 8: 2.5 gives 25, and 25 shifted is
                        // 6400 (0x1900). The maximum 255 gives 65280 (0xFF00), which still fits in
                        // UInt16.
                        UInt16 val_s = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10) << 8);
                        // The mask 0xFF00 names only the high byte, which keeps the long push time
                        // in the low byte of the same index out of this call.
                        SetMaskValue(0xFF00, val_s, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                var result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave applies the same shift and mask, so focus loss writes the high byte of index 43 as
        /// Return does.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 val_s = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10) << 8);
                    SetMaskValue(0xFF00, val_s, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the entry text of the P band box in lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// Takes 0 to 6553.5 with one decimal place, so the value times 10 covers the whole 16
        /// bits, 0 to 65535.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This field, its Leave handler and the push time fields normalise the decimal
                    // separator. The ShowTime field parses with the current culture, so it accepts
                    // a comma or a dot depending on the locale.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace (",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                    {
                        Monitor.Enter(this);
                        // Example: "12,3" becomes 12.3 and then 123. The value is kept as Int64,
                        // not UInt16, and passed with mask 0xFFFF at index 26.
                        Int64 val_s = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                        SetMaskValue(0xFFFF, val_s, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures show this message, which states the range as 0 to 65535, while
                // the range branch above shows 0 to 6553,5.
                var result = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same parse, scale and write as Return, run every time the P band box loses focus.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                {
                    Monitor.Enter(this);
                    Int64 val_s = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                    SetMaskValue(0xFFFF, val_s, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var result = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        /// <summary>
        /// Writes on Return only; the number is used without scaling, so the range 0 to 65535 fills
        /// the 16-bit mask 0xFFFF at index 27.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Parses with the current culture and no comma replacement, so the decimal
                    // separator it accepts depends on the locale.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Fractions are rounded to the nearest whole number, halves to even:
                        // "10.5" gives 10 and "11.5" gives 12.
                        Int64 val_s = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, val_s, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                var result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave sends the same value as Return whenever the text is in range, even when it is
        /// unchanged.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    Int64 val_s = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, val_s, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same pattern as the other Enter handlers: copies this box's text into the shared
        /// lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }
    }    
}
