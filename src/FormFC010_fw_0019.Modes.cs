/*
 * Turns edits in the controller settings form into masked writes, and keeps the time-program table
 * in order. The checkbox, radio and combo handlers first check the shared allowwrite flag. They
 * then call SetMaskValue with a mask, the bits to place under that mask, and a target number such
 * as 22, 25, 44 or 45. Checkboxes set or clear one bit, radio buttons write a field only when they
 * become checked, combo boxes map their text to a bit pattern, and the time text boxes validate a
 * 0 to 25.5 entry and send it multiplied by ten. The time boxes share the lastvalue field: each
 * box's Enter handler saves its text so a rejected entry can be put back. sortprogram reorders the
 * SCHEDULE array in place in seven separate blocks.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;


using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class FormFC010_fw_0019 : Form
    {
        /// <summary>
        /// Sorts seven independent blocks of SCHEDULE. Each block is twelve entries long, starting
        /// at 54, 66, 78, 90, 102, 114 and 126, and is treated as six pairs ordered ascending by
        /// their even-index entry. The odd-index entry travels with its partner, so pairs stay
        /// intact, and no entry below 54 or from 138 on is touched. Every block uses the same
        /// bubble sort, so a change to block size or count must be made in all seven loops.
        /// </summary>
        private void sortprogram()
		{
			// Runs five passes (pass = 1, 3, 5, 7, 9). Bubble sort needs n - 1 passes for n items,
			// so five passes fully order the six pairs of a block.
			for (int pass = 1; pass < 11; pass += 2)
			{
				// i visits the even slots 54 to 62 and compares each key with the next pair's key
				// at i + 2, so the last comparison reaches slot 64 and its partner 65.
				for (int i = 54; i < 64; i += 2)
				{
					// Strict greater-than leaves equal keys in place, so pairs with the same key
					// keep their order. Example: key 30 with value 7 at slots 54-55 and key 10
					// with value 9 at 56-57 become 10, 9, 30, 7.
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						// Both halves of the later pair are saved before being overwritten, then
						// key and partner are swapped together.
						var time = SCHEDULE[i + 2];
						var value = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = time;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = value;
					}
				}
			}
			// Same sort on slots 66 to 77; each following loop repeats it for the next block of
			// twelve slots.
			for (int pass = 1; pass < 11; pass += 2)
			{
				for (int i = 66; i < 76; i += 2)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						var time = SCHEDULE[i + 2];
						var value = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = time;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = value;
					}
				}
			}
			for (int pass = 1; pass < 11; pass += 2)
			{
				for (int i = 78; i < 88; i += 2)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						var time = SCHEDULE[i + 2];
						var value = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = time;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = value;
					}
				}
			}
			for (int pass = 1; pass < 11; pass += 2)
			{
				for (int i = 90; i < 100; i += 2)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						var time = SCHEDULE[i + 2];
						var value = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = time;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = value;
					}
				}
			}
			for (int pass = 1; pass < 11; pass += 2)
			{
				for (int i = 102; i < 112; i += 2)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						var time = SCHEDULE[i + 2];
						var value = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = time;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = value;
					}
				}
			}
			for (int pass = 1; pass < 11; pass += 2)
			{
				for (int i = 114; i < 124; i += 2)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						var time = SCHEDULE[i + 2];
						var value = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = time;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = value;
					}
				}
			}
			for (int pass = 1; pass < 11; pass += 2)
			{
				for (int i = 126; i < 136; i += 2)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						var time = SCHEDULE[i + 2];
						var value = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = time;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = value;
					}
				}
			}
		}

        /// <summary>
        /// Checkbox handlers follow one pattern: checked passes the mask as the value to set that
        /// bit, and unchecked passes 0 under the same mask to clear it. Only the masked bit is
        /// named in the call. Nothing is written while allowwrite is false, so controls can be
        /// filled from code with the flag cleared without sending a write.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked) SetMaskValue(0x1, 0x1,45);
                else SetMaskValue(0x1, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked) SetMaskValue(0x2, 0x2, 45);
                else SetMaskValue(0x2, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked) SetMaskValue(0x4, 0x4, 45);
                else SetMaskValue(0x4, 0x0, 45);
            }
        }

        /// <summary>
        /// Day, Night and Depression pass the same bits 0x1, 0x2 and 0x4 on target 45 as Comfort,
        /// Precomfort and Economy, so each of these checkboxes writes the same bit as its
        /// counterpart above.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked) SetMaskValue(0x1, 0x1, 45);
                else SetMaskValue(0x1, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked) SetMaskValue(0x2, 0x2, 45);
                else SetMaskValue(0x2, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked) SetMaskValue(0x4, 0x4, 45);
                else SetMaskValue(0x4, 0x0, 45);
            }
        }

        /// <summary>
        /// Auto and Party use 0x8 and 0x10 on target 45, the bits above the three shared pairs.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked) SetMaskValue(0x8, 0x8, 45);
                else SetMaskValue(0x8, 0x0,45);
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked) SetMaskValue(0x10, 0x10, 45);
                else SetMaskValue(0x10, 0x0,45);
            }
        }

        /// <summary>
        /// Radio handlers write only when their button becomes checked. The button that loses the
        /// check also raises CheckedChanged but sends nothing. The mask 0xFFFF covers the low 16
        /// bits, and the value is 0x8000 combined with one mode bit; for example, Comfort gives
        /// 0x8001 and Party gives 0x8010.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked) SetMaskValue(0xFFFF, 0x8001, 22);
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked) SetMaskValue(0xFFFF, 0x8002, 22);
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked) SetMaskValue(0xFFFFF, 0x8004, 22);
            }
        }

        /// <summary>
        /// Day, Night and Depression send 0x8001, 0x8002 and 0x8004 on target 22, the same values
        /// as Comfort, Precomfort and Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked) SetMaskValue(0xFFFF, 0x8001, 22);
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked) SetMaskValue(0xFFFF, 0x8002, 22);
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked) SetMaskValue(0xFFFF, 0x8004, 22);
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked) SetMaskValue(0xFFFF, 0x8008, 22);
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked) SetMaskValue(0xFFFF, 0x8010, 22);
            }
        }

        /// <summary>
        /// Each edit-mode checkbox owns one bit of target 44: 0x1 for temperature correction up to
        /// 0x80 for time, then 0x100, 0x200 and 0x400 for presence mode, fan mode and time program.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked) SetMaskValue(0x1, 0x1, 44);
                else SetMaskValue(0x1, 0x0, 44);
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked) SetMaskValue(0x2, 0x2, 44);
                else SetMaskValue(0x2, 0x0, 44);
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked) SetMaskValue(0x4, 0x4, 44);
                else SetMaskValue(0x4, 0x0, 44);
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked) SetMaskValue(0x8, 0x8, 44);
                else SetMaskValue(0x8, 0x0, 44);
            }
        }

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked) SetMaskValue(0x10, 0x10, 44);
                else SetMaskValue(0x10, 0x0, 44);
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked) SetMaskValue(0x20, 0x20, 44);
                else SetMaskValue(0x20, 0x0, 44);
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked) SetMaskValue(0x40, 0x40, 44);
                else SetMaskValue(0x40, 0x0, 44);
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked) SetMaskValue(0x80, 0x80, 44);
                else SetMaskValue(0x80, 0x0, 44);
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The time program uses 0x400 although it comes before presence mode (0x100) and
                // fan mode (0x200) here; the bit follows the value passed, not the order of
                // handlers.
                if (Chb_EditModes_TimeProgram.Checked) SetMaskValue(0x400, 0x400, 44);
                else SetMaskValue(0x400, 0x0, 44);
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked) SetMaskValue(0x100, 0x100, 44);
                else SetMaskValue(0x100, 0x0, 44);
            }
        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked) SetMaskValue(0x200, 0x200, 44);
                else SetMaskValue(0x200, 0x0, 44);
            }
        }

        /// <summary>
        /// Allowed fan modes take bits 0x1 to 0x10 of target 46 in the order Auto, Off, Man1, Man2,
        /// Man3, the same order the fan radio buttons use for their low bits on target 23.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked) SetMaskValue(0x1, 0x1, 46);
                else SetMaskValue(0x1, 0x0, 46);
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked) SetMaskValue(0x2, 0x2, 46);
                else SetMaskValue(0x2, 0x0, 46);
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked) SetMaskValue(0x4, 0x4, 46);
                else SetMaskValue(0x4, 0x0, 46);
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked) SetMaskValue(0x8, 0x8, 46);
                else SetMaskValue(0x8, 0x0, 46);
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked) SetMaskValue(0x10, 0x10, 46);
                else SetMaskValue(0x10, 0x0, 46);
            }
        }

        /// <summary>
        /// Like the presence radios, these send 0x8000 plus one bit under mask 0xFFFF to target 23,
        /// and only when becoming checked.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked) SetMaskValue(0xFFFF, 0x8001, 23);
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked) SetMaskValue(0xFFFF, 0x8002, 23);
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked) SetMaskValue(0xFFFF, 0x8004, 23);
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked) SetMaskValue(0xFFFF, 0x8008, 23);
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked) SetMaskValue(0xFFFF, 0x8010, 23);
            }
        }

        /// <summary>
        /// Parity is a two-bit field under mask 0x11, bits 0 and 4 of target 4. None writes both as
        /// zero, Even sets bit 0 (0x1) and Odd sets bit 4 (0x10). The checks compare the displayed
        /// text, so any other text writes nothing, and renaming an item breaks its mapping.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None") SetMaskValue(0x11, 0x0, 4);
                if (Cb_SerialPortSettings_Parity.Text == "Even") SetMaskValue(0x11, 0x1, 4);
                if (Cb_SerialPortSettings_Parity.Text == "Odd") SetMaskValue(0x11, 0x10, 4);
            }
        }

        /// <summary>
        /// Stop bits share target 4 with parity but use only bit 0x2, outside the parity mask: One
        /// clears it, Two sets it.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One") SetMaskValue(0x2, 0x0, 4);
                if (Cb_SerialPortSettings_StopBits.Text == "Two") SetMaskValue(0x2, 0x2, 4);
            }
        }

        /// <summary>
        /// Unlike most radio handlers, this one writes on both states: Hotel clears bit 0x1 of
        /// target 25 and the other choice sets it. It also swaps which of groupBox9 and groupBox10
        /// is enabled. Because that swap sits inside the allowwrite check, the group boxes are not
        /// switched when the button changes while allowwrite is false.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x1, 0x0, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x1, 0x1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Target 25 bits written by these radio handlers: 0x1 presence choice, 0x2 temperature
        /// correction, 0x4 and 0x8 fan stop, 0x30 fan stages, 0x40 valve exercise, 0x80 valve
        /// polarity. The single-bit ones write on both states, so the bit follows this button.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked) SetMaskValue(0x2, 0x2, 25);
                else SetMaskValue(0x2, 0x0, 25);
            }
        }

        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked) SetMaskValue(0x4, 0x4, 25);
                else SetMaskValue(0x4, 0x0, 25);
            }
        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked) SetMaskValue(0x8, 0x8, 25);
                else SetMaskValue(0x8, 0x0, 25);
            }
        }

        /// <summary>
        /// The number of fan stages is a two-bit field under mask 0x30 with a reversed code: 1
        /// stage writes 0x20, 2 stages 0x10 and 3 stages 0x00. Only the newly checked button
        /// writes, so each selection sends exactly one code.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked) SetMaskValue(0x30, 0x20, 25);
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked) SetMaskValue(0x30, 0x10, 25);
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked) SetMaskValue(0x30, 0x0, 25);
            }
        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked) SetMaskValue(0x40, 0x40, 25);
                else SetMaskValue(0x40, 0x0, 25);
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked) SetMaskValue(0x80, 0x80, 25);
                else SetMaskValue(0x80,0x0,25);
            }
        }

        /// <summary>
        /// Target 28 holds further switches: 0x1 fan auto reset, 0x2 slave, 0x4 DI2 alarm, 0x8
        /// reset of temperature correction, 0x10 on/off regulation.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked) SetMaskValue(0x1, 0x1, 28);
                else SetMaskValue(0x1, 0x0, 28);
            }
        }

        /// <summary>
        /// Enabling slave mode writes mask 0xFF02, so bit 0x2 is set and bits 8 to 15 of target 28
        /// are written as zero in the same call. The number-of-slaves box is then set to 0 and
        /// locked to match.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue(0xFF02, 0x2, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Disabling uses mask 0x2 only, so bits 8 to 15 are not part of this write.
                    // The box is unlocked for a new count.
                    SetMaskValue(0x2, 0x0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Show-mode checkboxes own bits 0x1, 0x2 and 0x4 of target 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked) SetMaskValue(0x1, 0x1, 40);
                else SetMaskValue(0x1, 0x0, 40);
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked) SetMaskValue(0x2, 0x2, 40);
                else SetMaskValue(0x2, 0x0, 40);
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked) SetMaskValue(0x4, 0x4, 40);
                else SetMaskValue(0x4, 0x0, 40);
            }
        }

        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked) SetMaskValue(0x4, 0x4, 28);
                else SetMaskValue(0x4, 0x0, 28);
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked) SetMaskValue(0x8, 0x8, 28);
                else SetMaskValue(0x8, 0x0, 28);
            }
        }

        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked) SetMaskValue(0x10, 0x10, 28);
                else SetMaskValue(0x10, 0x0, 28);
            }
        }

        /// <summary>
        /// Quick edit mode is a number in the low byte of target 42, not a set of bits: None is 0,
        /// Presence 1 and Fan 2, each written under mask 0xFF.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked) SetMaskValue(0xFF, 0x0, 42);
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked) SetMaskValue(0xFF, 0x1, 42);
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked) SetMaskValue(0xFF, 0x2, 42);
            }
        }

        /// <summary>
        /// Saves the text as it was on focus so KeyDown and Leave can restore it after a rejected
        /// entry. lastvalue is shared with the other time boxes, which is why each box stores it
        /// again on its own Enter.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Commits the show time on the Enter key; other keys do nothing. Unlike the checkbox
        /// handlers, this does not consult allowwrite.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {

                
                        // Locks the form object around the write so it cannot interleave with
                        // other code that locks this form. The finally releases the lock even if
                        // SetMaskValue throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Scales to tenths: 2.5 becomes 25, while 0.25 gives 2.5, which
                        // Convert.ToInt64 rounds to the even integer 2. The result is at most 255,
                        // so the ushort cast cannot wrap.
                        ushort value_ = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        // Target 41 receives the tenths value under the low-byte mask. lastvalue
                        // is updated only after the write, so a later rejection restores the last
                        // accepted text.
                        SetMaskValue(0xFF, value_, 41);
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Out-of-range numbers get the same message as unparsable text, and the
                        // box reverts to the text saved in lastvalue.
                        string text = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch
            {
                // Any exception in the block, whether a parse failure or one raised by
                // SetMaskValue after the finally releases the lock, shows the range message and
                // reverts the text.
                string text = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }  
        }

        /// <summary>
        /// Runs the same validation and write when focus leaves, without needing Enter. A value
        /// already committed with Enter is therefore sent again on leaving.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {

                
                    Monitor.Enter(this);
                    ushort value_ = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(0xFF, value_, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 25.5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch
            {
                string text = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }  
        }

        /// <summary>
        /// Long push time follows the show-time pattern but writes its tenths value under mask 0xFF
        /// to target 43 instead of 41.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Same range and scaling as show time: an entry of 1.2 becomes 12, and anything above 25.5
        /// or below 0 is refused.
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
                        try
                        {
                        ushort value_ = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        SetMaskValue(0xFF, value_, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message writes the limit with a comma, but acceptance depends on the
                        // parsed double and the culture's separator, not on this text.
                        string text = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string text = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes on focus loss as show time does, so pressing Enter and then leaving
        /// sends the value twice.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {

                
                    Monitor.Enter(this);
                    ushort value_ = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                    SetMaskValue(0xFF, value_, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch
            {
                string text = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only saves the starting text for a later restore. This overwrites the shared lastvalue,
        /// so it no longer holds the text of a previously focused box.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
    }
}
