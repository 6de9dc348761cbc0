/*
 * Turns the settings and mode controls of this form into masked writes through SetMaskValue and
 * keeps the SCHEDULE array sorted. Each handler passes SetMaskValue a bit mask, a value inside
 * that mask and a numbered index, and writes nothing while allowwrite is false. Check boxes for
 * single flags write on both transitions, and option buttons write only when they become checked.
 * The time text boxes save their text on Enter in the shared field lastvalue, check the range on
 * Return or Leave, and put lastvalue back when the input is rejected. sortprogram orders seven
 * blocks of twelve SCHEDULE entries, each block on its own.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_F012_fw_0113 : Form
	{
		/// <summary>
		/// Sorts seven separate blocks of SCHEDULE, starting at 54, 66, 78, 90, 102, 114 and 126,
		/// each twelve entries long, and never moves an entry from one block to another. Each block
		/// is six pairs made of a key at an even offset and the value after it. Pairs are ordered
		/// by ascending key, and the value always moves with its key. For example, keys 30, 10, 20
		/// with values A, B, C end up as 10/B, 20/C, 30/A.
		/// </summary>
		private void sortprogram()
		{
			// Both the header and the body increment pass, so it takes 1, 3, 5, 7 and 9. That
			// gives five passes, the n−1 a bubble sort needs to fully order six pairs.
			for (int pass = 1; pass < 11; pass = pass + 1)
			{
				// index is also incremented twice, so it visits 54, 56, 58, 60 and 62 and always
				// lands on a key. The last compare, 62 against 64, reaches the sixth pair, and
				// index + 3 = 65 is the block's last entry.
				for (int index = 54; index < 64; index = index + 1)
				{
					// The strict > leaves pairs with equal keys in the order they already had.
					if (SCHEDULE[index] > SCHEDULE[index + 2])
					{
						// Both entries of the later pair are saved first, because the two
						// assignments that follow overwrite them with the earlier pair.
						long nextTime = SCHEDULE[index + 2];
						long nextValue = SCHEDULE[index + 3];
						SCHEDULE[index + 2] = SCHEDULE[index];
						SCHEDULE[index] = nextTime;
						SCHEDULE[index + 3] = SCHEDULE[index + 1];
						SCHEDULE[index + 1] = nextValue;
					}
					index++;
				}
				pass++;
			}
			// Second block, 66 through 77. It uses the same five passes over six pairs as the
			// first block.
			for (int pass = 1; pass < 11; pass = pass + 1)
			{
				for (int index = 66; index < 76; index++)
				{
					if (SCHEDULE[index] > SCHEDULE[index + 2])
					{
						long nextTime = SCHEDULE[index + 2];
						long nextValue = SCHEDULE[index + 3];
						SCHEDULE[index + 2] = SCHEDULE[index];
						SCHEDULE[index] = nextTime;
						SCHEDULE[index + 3] = SCHEDULE[index + 1];
						SCHEDULE[index + 1] = nextValue;
					}
					index++;
				}
				pass++;
			}
			// The blocks at 78, 90 and 102 repeat the same pattern, each twelve entries after the
			// one before it.
			for (int pass = 1; pass < 11; pass = pass + 1)
			{
				for (int index = 78; index < 88; index++)
				{
					if (SCHEDULE[index] > SCHEDULE[index + 2])
					{
						long nextTime = SCHEDULE[index + 2];
						long nextValue = SCHEDULE[index + 3];
						SCHEDULE[index + 2] = SCHEDULE[index];
						SCHEDULE[index] = nextTime;
						SCHEDULE[index + 3] = SCHEDULE[index + 1];
						SCHEDULE[index + 1] = nextValue;
					}
					index++;
				}
				pass++;
			}
			for (int pass = 1; pass < 11; pass = pass + 1)
			{
				for (int index = 90; index < 100; index++)
				{
					if (SCHEDULE[index] > SCHEDULE[index + 2])
					{
						long nextTime = SCHEDULE[index + 2];
						long nextValue = SCHEDULE[index + 3];
						SCHEDULE[index + 2] = SCHEDULE[index];
						SCHEDULE[index] = nextTime;
						SCHEDULE[index + 3] = SCHEDULE[index + 1];
						SCHEDULE[index + 1] = nextValue;
					}
					index++;
				}
				pass++;
			}
			for (int pass = 1; pass < 11; pass = pass + 1)
			{
				for (int index = 102; index < 112; index++)
				{
					if (SCHEDULE[index] > SCHEDULE[index + 2])
					{
						long nextTime = SCHEDULE[index + 2];
						long nextValue = SCHEDULE[index + 3];
						SCHEDULE[index + 2] = SCHEDULE[index];
						SCHEDULE[index] = nextTime;
						SCHEDULE[index + 3] = SCHEDULE[index + 1];
						SCHEDULE[index + 1] = nextValue;
					}
					index++;
				}
				pass++;
			}
			for (int pass = 1; pass < 11; pass = pass + 1)
			{
				for (int index = 114; index < 124; index++)
				{
					if (SCHEDULE[index] > SCHEDULE[index + 2])
					{
						long nextTime = SCHEDULE[index + 2];
						long nextValue = SCHEDULE[index + 3];
						SCHEDULE[index + 2] = SCHEDULE[index];
						SCHEDULE[index] = nextTime;
						SCHEDULE[index + 3] = SCHEDULE[index + 1];
						SCHEDULE[index + 1] = nextValue;
					}
					index++;
				}
				pass++;
			}
			for (int pass = 1; pass < 11; pass = pass + 1)
			{
				// The last block, at 126, reads up to SCHEDULE[137], so SCHEDULE must have at
				// least 138 entries.
				for (int index = 126; index < 136; index++)
				{
					if (SCHEDULE[index] > SCHEDULE[index + 2])
					{
						long nextTime = SCHEDULE[index + 2];
						long nextValue = SCHEDULE[index + 3];
						SCHEDULE[index + 2] = SCHEDULE[index];
						SCHEDULE[index] = nextTime;
						SCHEDULE[index + 3] = SCHEDULE[index + 1];
						SCHEDULE[index + 1] = nextValue;
					}
					index++;
				}
				pass++;
			}
		}

		/// <summary>
		/// Each "allowed presence mode" box owns one bit of index 45. A check passes value = mask,
		/// which sets the bit, and an uncheck passes 0 under the same mask, which clears it.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Comfort.Checked)
				{
					SetMaskValue(1L, 1L, 45);
					return;
				}
				SetMaskValue(1L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Precomfort.Checked)
				{
					SetMaskValue(2L, 2L, 45);
					return;
				}
				SetMaskValue(2L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Economy.Checked)
				{
					SetMaskValue(4L, 4L, 45);
					return;
				}
				SetMaskValue(4L, 0L, 45);
			}
		}

		/// <summary>
		/// Day, Night and Depression pass the same masks 1, 2 and 4 at index 45 as Comfort,
		/// Precomfort and Economy. Whichever box of such a pair changed last decides that bit.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Day.Checked)
				{
					SetMaskValue(1L, 1L, 45);
					return;
				}
				SetMaskValue(1L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Night.Checked)
				{
					SetMaskValue(2L, 2L, 45);
					return;
				}
				SetMaskValue(2L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Depression.Checked)
				{
					SetMaskValue(4L, 4L, 45);
					return;
				}
				SetMaskValue(4L, 0L, 45);
			}
		}

		/// <summary>
		/// Auto and Party use bits 8 and 16, which no other presence box shares.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Auto.Checked)
				{
					SetMaskValue(8L, 8L, 45);
					return;
				}
				SetMaskValue(8L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Party.Checked)
				{
					SetMaskValue(16L, 16L, 45);
					return;
				}
				SetMaskValue(16L, 0L, 45);
			}
		}

		/// <summary>
		/// CheckedChanged fires both for the button that is being unchecked and for the one being
		/// checked. The Checked test means only the newly selected button writes. The value 32769
		/// is 32768 + 1: bit 15 together with the mode's own bit, inside the 16-bit mask 65535.
		/// </summary>
		private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_PresenceMode_SET_Comfort.Checked)
			{
				SetMaskValue(65535L, 32769L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_PresenceMode_SET_Precomfort.Checked)
			{
				SetMaskValue(65535L, 32770L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_PresenceMode_SET_Economy.Checked)
			{
				SetMaskValue(1048575L, 32772L, 22);
			}
		}

		/// <summary>
		/// Day sends the same word, 32769, as Comfort. In the same way, Night matches Precomfort
		/// and Depression matches Economy.
		/// </summary>
		private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_PresenceMode_SET_Day.Checked)
			{
				SetMaskValue(65535L, 32769L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_PresenceMode_SET_Night.Checked)
			{
				SetMaskValue(65535L, 32770L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_PresenceMode_SET_Depression.Checked)
			{
				SetMaskValue(65535L, 32772L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_PresenceMode_SET_Auto.Checked)
			{
				// Auto gives 32768 + 8 = 32776 and Party gives 32768 + 16 = 32784, the same bits
				// the allowed boxes use at index 45.
				SetMaskValue(65535L, 32776L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_PresenceMode_SET_Party.Checked)
			{
				SetMaskValue(65535L, 32784L, 22);
			}
		}

		/// <summary>
		/// The edit-mode boxes each own one bit of index 44. They run from 1 for temperature
		/// correction up to 128 for time.
		/// </summary>
		private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TempCorrection.Checked)
				{
					SetMaskValue(1L, 1L, 44);
					return;
				}
				SetMaskValue(1L, 0L, 44);
			}
		}

		private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_DayTemp.Checked)
				{
					SetMaskValue(2L, 2L, 44);
					return;
				}
				SetMaskValue(2L, 0L, 44);
			}
		}

		private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_NightTemp.Checked)
				{
					SetMaskValue(4L, 4L, 44);
					return;
				}
				SetMaskValue(4L, 0L, 44);
			}
		}

		private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_DepressTemp.Checked)
				{
					SetMaskValue(8L, 8L, 44);
					return;
				}
				SetMaskValue(8L, 0L, 44);
			}
		}

		private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDayTemp.Checked)
				{
					SetMaskValue(16L, 16L, 44);
					return;
				}
				SetMaskValue(16L, 0L, 44);
			}
		}

		private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingNightTemp.Checked)
				{
					SetMaskValue(32L, 32L, 44);
					return;
				}
				SetMaskValue(32L, 0L, 44);
			}
		}

		private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDepressTemp.Checked)
				{
					SetMaskValue(64L, 64L, 44);
					return;
				}
				SetMaskValue(64L, 0L, 44);
			}
		}

		private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_Time.Checked)
				{
					SetMaskValue(128L, 128L, 44);
					return;
				}
				SetMaskValue(128L, 0L, 44);
			}
		}

		/// <summary>
		/// The time program box uses 1024, even though it appears before presence mode (256) and
		/// fan mode (512). Any new box must avoid all three of these bits.
		/// </summary>
		private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TimeProgram.Checked)
				{
					SetMaskValue(1024L, 1024L, 44);
					return;
				}
				SetMaskValue(1024L, 0L, 44);
			}
		}

		private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_PresenceMode.Checked)
				{
					SetMaskValue(256L, 256L, 44);
					return;
				}
				SetMaskValue(256L, 0L, 44);
			}
		}

		private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_FanMode.Checked)
				{
					SetMaskValue(512L, 512L, 44);
					return;
				}
				SetMaskValue(512L, 0L, 44);
			}
		}

		/// <summary>
		/// The allowed fan mode boxes map Auto, Off, Man1, Man2 and Man3 to bits 1, 2, 4, 8 and 16
		/// of index 46.
		/// </summary>
		private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Auto.Checked)
				{
					SetMaskValue(1L, 1L, 46);
					return;
				}
				SetMaskValue(1L, 0L, 46);
			}
		}

		private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Off.Checked)
				{
					SetMaskValue(2L, 2L, 46);
					return;
				}
				SetMaskValue(2L, 0L, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man1.Checked)
				{
					SetMaskValue(4L, 4L, 46);
					return;
				}
				SetMaskValue(4L, 0L, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man2.Checked)
				{
					SetMaskValue(8L, 8L, 46);
					return;
				}
				SetMaskValue(8L, 0L, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man3.Checked)
				{
					SetMaskValue(16L, 16L, 46);
					return;
				}
				SetMaskValue(16L, 0L, 46);
			}
		}

		/// <summary>
		/// The fan mode buttons write index 23 using the same scheme as the presence buttons: 32768
		/// plus the mode bit, for example Man2 = 32768 + 8 = 32776.
		/// </summary>
		private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Auto.Checked)
			{
				SetMaskValue(65535L, 32769L, 23);
			}
		}

		private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Off.Checked)
			{
				SetMaskValue(65535L, 32770L, 23);
			}
		}

		private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Man1.Checked)
			{
				SetMaskValue(65535L, 32772L, 23);
			}
		}

		private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Man2.Checked)
			{
				SetMaskValue(65535L, 32776L, 23);
			}
		}

		private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Man3.Checked)
			{
				SetMaskValue(65535L, 32784L, 23);
			}
		}

		/// <summary>
		/// Parity sits in two bits of index 4 under mask 17 (bits 0 and 4). None clears both, Even
		/// sets only bit 0, and Odd sets only bit 4.
		/// </summary>
		private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				// The match is done on the displayed text, not the index. Text other than the
				// three names writes nothing, so renaming a list item disables that choice without
				// any error.
				if (Cb_SerialPortSettings_Parity.Text == "None")
				{
					SetMaskValue(17L, 0L, 4);
				}
				if (Cb_SerialPortSettings_Parity.Text == "Even")
				{
					SetMaskValue(17L, 1L, 4);
				}
				if (Cb_SerialPortSettings_Parity.Text == "Odd")
				{
					SetMaskValue(17L, 16L, 4);
				}
			}
		}

		/// <summary>
		/// Stop bits use bit 1 of the same index 4. This mask, 2, does not overlap the parity mask
		/// 17, so the two combo boxes never overwrite each other's bits.
		/// </summary>
		private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_SerialPortSettings_StopBits.Text == "One")
				{
					SetMaskValue(2L, 0L, 4);
				}
				if (Cb_SerialPortSettings_StopBits.Text == "Two")
				{
					SetMaskValue(2L, 2L, 4);
				}
			}
		}

		/// <summary>
		/// Hotel mode clears bit 0 of index 25, and the other option sets it. Each state enables
		/// one of groupBox9 and groupBox10 and disables the other. This handler acts on both
		/// transitions because the one event covers both choices.
		/// </summary>
		private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
				{
					SetMaskValue(1L, 0L, 25);
					groupBox9.Enabled = true;
					groupBox10.Enabled = false;
					return;
				}
				SetMaskValue(1L, 1L, 25);
				groupBox10.Enabled = true;
				groupBox9.Enabled = false;
			}
		}

		/// <summary>
		/// Absolute temperature correction sets bit 2 of index 25, and stop-fan-when-heating and
		/// stop-fan-when-cooling use bits 4 and 8. Unchecking clears the bit.
		/// </summary>
		private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
				{
					SetMaskValue(2L, 2L, 25);
					return;
				}
				SetMaskValue(2L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
				{
					SetMaskValue(4L, 4L, 25);
					return;
				}
				SetMaskValue(4L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
				{
					SetMaskValue(8L, 8L, 25);
					return;
				}
				SetMaskValue(8L, 0L, 25);
			}
		}

		/// <summary>
		/// The number of fan stages is a two-bit field under mask 48 (bits 4 and 5), counting down.
		/// One stage gives 32, two stages give 16 and three stages give 0.
		/// </summary>
		private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_NumberFanStage_1.Checked)
			{
				SetMaskValue(48L, 32L, 25);
			}
		}

		private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_NumberFanStage_2.Checked)
			{
				SetMaskValue(48L, 16L, 25);
			}
		}

		private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_NumberFanStage_3.Checked)
			{
				SetMaskValue(48L, 0L, 25);
			}
		}

		/// <summary>
		/// Valve exercise and normally-open valve polarity take bits 64 and 128 of index 25, so the
		/// controls of this block fill its whole low byte.
		/// </summary>
		private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValveExercise_On.Checked)
				{
					SetMaskValue(64L, 64L, 25);
					return;
				}
				SetMaskValue(64L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
				{
					SetMaskValue(128L, 128L, 25);
					return;
				}
				SetMaskValue(128L, 0L, 25);
			}
		}

		/// <summary>
		/// The DO2 valve polarity lives at index 28, not 25, in bit 32.
		/// </summary>
		private void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValvePolarityDO2_NO.Checked)
				{
					SetMaskValue(32L, 32L, 28);
					return;
				}
				SetMaskValue(32L, 0L, 28);
			}
		}

		private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
				{
					SetMaskValue(1L, 1L, 28);
					return;
				}
				SetMaskValue(1L, 0L, 28);
			}
		}

		/// <summary>
		/// When slave mode is enabled, the slave count box is forced to "0" and locked. Disabling
		/// slave mode unlocks the box but leaves its text as it was.
		/// </summary>
		private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_Slave_Enable.Checked)
				{
					// 65282 is 0xFF02, which covers bit 1 and bits 8 to 15. Passing value 2 sets
					// bit 1 and zeroes the whole upper byte in the same write.
					SetMaskValue(65282L, 2L, 28);
					Tb_ControllerSettings_NumberOfSlave.Text = "0";
					Tb_ControllerSettings_NumberOfSlave.Enabled = false;
					return;
				}
				// Turning slave mode off clears only bit 1 and leaves bits 8 to 15 as they are.
				SetMaskValue(2L, 0L, 28);
				Tb_ControllerSettings_NumberOfSlave.Enabled = true;
			}
		}

		/// <summary>
		/// The show-mode boxes are independent flags at index 40, so temperature, outside
		/// temperature and time (1, 2 and 4) can be on together.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Temp.Checked)
				{
					SetMaskValue(1L, 1L, 40);
					return;
				}
				SetMaskValue(1L, 0L, 40);
			}
		}

		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
				{
					SetMaskValue(2L, 2L, 40);
					return;
				}
				SetMaskValue(2L, 0L, 40);
			}
		}

		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Time.Checked)
				{
					SetMaskValue(4L, 4L, 40);
					return;
				}
				SetMaskValue(4L, 0L, 40);
			}
		}

		/// <summary>
		/// The DI2 alarm, reset-temperature-correction and on/off regulation options use bits 4, 8
		/// and 16 of index 28. Together with auto reset (1), slave (2) and DO2 polarity (32), each
		/// of these options has its own bit.
		/// </summary>
		private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
				{
					SetMaskValue(4L, 4L, 28);
					return;
				}
				SetMaskValue(4L, 0L, 28);
			}
		}

		private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
				{
					SetMaskValue(8L, 8L, 28);
					return;
				}
				SetMaskValue(8L, 0L, 28);
			}
		}

		private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
				{
					SetMaskValue(16L, 16L, 28);
					return;
				}
				SetMaskValue(16L, 0L, 28);
			}
		}

		/// <summary>
		/// The quick-edit mode replaces the whole low byte of index 42 with a code rather than a
		/// flag: 0 for none, 1 for presence and 2 for fan.
		/// </summary>
		private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_QuickEditMode_None.Checked)
			{
				SetMaskValue(255L, 0L, 42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_QuickEditMode_Presence.Checked)
			{
				SetMaskValue(255L, 1L, 42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_QuickEditMode_Fan.Checked)
			{
				SetMaskValue(255L, 2L, 42);
			}
		}

		private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
		{
			// lastvalue is one field shared by all the time boxes. Saving it on Enter makes a
			// rejected entry restore this box's own text from when it gained focus.
			lastvalue = Tb_ControllerSettings_ShowTime.Text;
		}

		/// <summary>
		/// Commits the show time to index 41 when Return is pressed. Any other key returns without
		/// doing anything.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
					{
						// The form's monitor is held while the value is written and lastvalue is
						// updated. This is the same lock any other Monitor.Enter(this) or
						// lock(this) in the class would take.
						Monitor.Enter(this);
						// The seconds value is stored in tenths, so it fits the 8-bit mask 255.
						// For example, "2.5" gives 25 and the upper limit 25.5 gives 255.
						// Convert.ToInt64 rounds, so "1.26" gives 12.6, which becomes 13.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0);
						SetMaskValue(255L, value, 41);
						lastvalue = Tb_ControllerSettings_ShowTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25.5)";
						string caption = "Show time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						// Out-of-range numbers such as 30 or -1 reach this branch. Nothing is
						// written, and the box goes back to its text from focus time.
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_ShowTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string errorText = "Only number (0 -> 25.5)";
				string errorCaption = "Show time";
				MessageBoxButtons errorButtons = MessageBoxButtons.OK;
				DialogResult errorResult = MessageBox.Show(errorText, errorCaption, errorButtons);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
		{
			// Leaving the box runs the same check and write without waiting for Return. A value
			// committed with Return is therefore written again with the same number when focus
			// moves away.
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0);
					SetMaskValue(255L, value, 41);
					lastvalue = Tb_ControllerSettings_ShowTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25.5)";
					string caption = "Show time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_ShowTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string errorText = "Only number (0 -> 25.5)";
				string errorCaption = "Show time";
				MessageBoxButtons errorButtons = MessageBoxButtons.OK;
				DialogResult errorResult = MessageBox.Show(errorText, errorCaption, errorButtons);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
		{
			// Saves the long-push text in the shared lastvalue field so a rejected entry can be
			// restored.
			lastvalue = Tb_ControllerSettings_LongPushTime.Text;
		}

		/// <summary>
		/// Long push time follows the show-time rules, 0 to 25.5 seconds stored in tenths, but
		/// writes to index 43 instead of 41.
		/// </summary>
		private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// For example, "0.8" becomes 8 and "12" becomes 120 in the low byte of
						// index 43.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0);
						SetMaskValue(255L, value, 43);
						lastvalue = Tb_ControllerSettings_LongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_LongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string errorText = "Only number (0 -> 25,5)";
				string errorCaption = "Long push time";
				MessageBoxButtons errorButtons = MessageBoxButtons.OK;
				DialogResult errorResult = MessageBox.Show(errorText, errorCaption, errorButtons);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
		{
			// Committing on Leave means that tabbing away from a bad entry shows the message and
			// puts the saved text back.
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					// The same tenths conversion as the Return path, so both ways of committing
					// store identical values.
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0);
					SetMaskValue(255L, value, 43);
					lastvalue = Tb_ControllerSettings_LongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25,5)";
					string caption = "Long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_LongPushTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string errorText = "Only number (0 -> 25,5)";
				string errorCaption = "Long push time";
				MessageBoxButtons errorButtons = MessageBoxButtons.OK;
				DialogResult errorResult = MessageBox.Show(errorText, errorCaption, errorButtons);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
		{
			// Captures the super-long-push text on focus, just as the other time boxes do, so a
			// later rejected entry can restore it.
			lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
		}
	}
}
