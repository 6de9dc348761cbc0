/*
 * Turns edits on the form's checkboxes, radio buttons, combo boxes and text boxes into
 * SetMaskValue calls. Each call passes a bit mask, the new bits inside that mask, and a numeric
 * index. The checkbox, radio and combo handlers do nothing while the shared allowwrite flag is
 * false. The numeric text boxes save their text in the shared lastvalue field on Enter. On Return
 * or Leave they check the text is between 0 and 25.5, scale it by ten and write it, or restore the
 * saved text. sortprogram separately reorders seven twelve-element blocks of SCHEDULE in place.
 */
using System;
using System.Threading;

using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
	public partial class Form_id_0506_fw_10201 : Form
	{
		/// <summary>
		/// Sorts seven blocks of SCHEDULE in place, starting at 54, 66, 78, 90, 102, 114 and 126.
		/// Each block holds six pairs, and the first element of each pair is the sort key. Whole
		/// pairs move, so each second element stays with its key. Example: keys 30, 10, 20 at 54,
		/// 56, 58 become 10, 30, 20 after the first compare and 10, 20, 30 after the second.
		/// </summary>
		private void sortprogram()
		{
			// The extra i++ at the bottom makes i run 1, 3, 5, 7, 9. That gives five passes, which
			// is enough to fully bubble-sort six entries.
			for (int i = 1; i < 11; i++)
			{
				// The j++ inside the body plus the loop's own increment steps j by two (54, 56,
				// 58, 60, 62). That lands only on keys, never on the values stored at odd offsets.
				// The last compare reaches 64, so this block spans 54 to 65.
				for (int j = 54; j < 64; j++)
				{
					// A strict greater-than leaves pairs with equal keys in their current order.
					if (SCHEDULE[j] > SCHEDULE[j + 2])
					{
						// Both halves of the later pair are saved before being overwritten, so key
						// and value swap together.
						long nextStart = SCHEDULE[j + 2];
						long nextValue = SCHEDULE[j + 3];
						SCHEDULE[j + 2] = SCHEDULE[j];
						SCHEDULE[j] = nextStart;
						SCHEDULE[j + 3] = SCHEDULE[j + 1];
						SCHEDULE[j + 1] = nextValue;
					}
					j++;
				}
				i++;
			}
			// Same bubble sort on the second block, 66 to 77, with the same five passes and
			// two-element stride.
			for (int i = 1; i < 11; i++)
			{
				for (int j = 66; j < 76; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j + 2])
					{
						long nextStart = SCHEDULE[j + 2];
						long nextValue = SCHEDULE[j + 3];
						SCHEDULE[j + 2] = SCHEDULE[j];
						SCHEDULE[j] = nextStart;
						SCHEDULE[j + 3] = SCHEDULE[j + 1];
						SCHEDULE[j + 1] = nextValue;
					}
					j++;
				}
				i++;
			}
			// Third block, 78 to 89.
			for (int i = 1; i < 11; i++)
			{
				for (int j = 78; j < 88; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j + 2])
					{
						long nextStart = SCHEDULE[j + 2];
						long nextValue = SCHEDULE[j + 3];
						SCHEDULE[j + 2] = SCHEDULE[j];
						SCHEDULE[j] = nextStart;
						SCHEDULE[j + 3] = SCHEDULE[j + 1];
						SCHEDULE[j + 1] = nextValue;
					}
					j++;
				}
				i++;
			}
			// Fourth block, 90 to 101.
			for (int i = 1; i < 11; i++)
			{
				for (int j = 90; j < 100; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j + 2])
					{
						long nextStart = SCHEDULE[j + 2];
						long nextValue = SCHEDULE[j + 3];
						SCHEDULE[j + 2] = SCHEDULE[j];
						SCHEDULE[j] = nextStart;
						SCHEDULE[j + 3] = SCHEDULE[j + 1];
						SCHEDULE[j + 1] = nextValue;
					}
					j++;
				}
				i++;
			}
			// Fifth block, 102 to 113.
			for (int i = 1; i < 11; i++)
			{
				for (int j = 102; j < 112; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j + 2])
					{
						long nextStart = SCHEDULE[j + 2];
						long nextValue = SCHEDULE[j + 3];
						SCHEDULE[j + 2] = SCHEDULE[j];
						SCHEDULE[j] = nextStart;
						SCHEDULE[j + 3] = SCHEDULE[j + 1];
						SCHEDULE[j + 1] = nextValue;
					}
					j++;
				}
				i++;
			}
			// Sixth block, 114 to 125.
			for (int i = 1; i < 11; i++)
			{
				for (int j = 114; j < 124; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j + 2])
					{
						long nextStart = SCHEDULE[j + 2];
						long nextValue = SCHEDULE[j + 3];
						SCHEDULE[j + 2] = SCHEDULE[j];
						SCHEDULE[j] = nextStart;
						SCHEDULE[j + 3] = SCHEDULE[j + 1];
						SCHEDULE[j + 1] = nextValue;
					}
					j++;
				}
				i++;
			}
			// Seventh block, 126 to 137. It is the highest index this method touches.
			for (int i = 1; i < 11; i++)
			{
				for (int j = 126; j < 136; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j + 2])
					{
						long nextStart = SCHEDULE[j + 2];
						long nextValue = SCHEDULE[j + 3];
						SCHEDULE[j + 2] = SCHEDULE[j];
						SCHEDULE[j] = nextStart;
						SCHEDULE[j + 3] = SCHEDULE[j + 1];
						SCHEDULE[j + 1] = nextValue;
					}
					j++;
				}
				i++;
			}
		}

		private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			// While allowwrite is false the checkbox change stays in the UI and nothing is passed
			// to SetMaskValue. The checkbox, radio and combo handlers below all use this same
			// guard.
			if (this.allowwrite)
			{
				if (this.Chb_PresenceMode_Allowed_Comfort.Checked)
				{
					// When checked, bit 1 is passed as both mask and value for index 45. When
					// unchecked, the same mask goes with value 0, so only that one bit is
					// addressed.
					this.SetMaskValue(1L, 1L, 45);
					return;
				}
				this.SetMaskValue(1L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_PresenceMode_Allowed_Precomfort.Checked)
				{
					// Bit 2 of index 45. It follows the same set-or-clear pattern as Comfort.
					this.SetMaskValue(2L, 2L, 45);
					return;
				}
				this.SetMaskValue(2L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_PresenceMode_Allowed_Economy.Checked)
				{
					// Bit 4 of index 45.
					this.SetMaskValue(4L, 4L, 45);
					return;
				}
				this.SetMaskValue(4L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_PresenceMode_Allowed_Day.Checked)
				{
					// Uses the same bit 1 at index 45 as the Comfort checkbox, so both checkboxes
					// drive one bit. Night and Depression likewise reuse bits 2 and 4.
					this.SetMaskValue(1L, 1L, 45);
					return;
				}
				this.SetMaskValue(1L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_PresenceMode_Allowed_Night.Checked)
				{
					this.SetMaskValue(2L, 2L, 45);
					return;
				}
				this.SetMaskValue(2L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_PresenceMode_Allowed_Depression.Checked)
				{
					this.SetMaskValue(4L, 4L, 45);
					return;
				}
				this.SetMaskValue(4L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_PresenceMode_Allowed_Auto.Checked)
				{
					// Bit 8 of index 45, shared by no other checkbox here.
					this.SetMaskValue(8L, 8L, 45);
					return;
				}
				this.SetMaskValue(8L, 0L, 45);
			}
		}

		private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_PresenceMode_Allowed_Party.Checked)
				{
					// Bit 16 of index 45.
					this.SetMaskValue(16L, 16L, 45);
					return;
				}
				this.SetMaskValue(16L, 0L, 45);
			}
		}

		private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			// Acts only for the button that became checked. The button losing its check also
			// raises CheckedChanged but fails the Checked test, so one selection causes one write.
			if (this.allowwrite && this.Rb_PresenceMode_SET_Comfort.Checked)
			{
				// Writes index 22 with 32769, which is 32768 + 1. Its low bits match the bit 1
				// that the Comfort and Day allowed-checkboxes use at index 45.
				this.SetMaskValue(65535L, 32769L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_PresenceMode_SET_Precomfort.Checked)
			{
				// 32770 is 32768 + 2, matching the allowed bit of Precomfort and Night.
				this.SetMaskValue(65535L, 32770L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_PresenceMode_SET_Economy.Checked)
			{
				// 32772 is 32768 + 4, matching the allowed bit of Economy and Depression.
				this.SetMaskValue(1048575L, 32772L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_PresenceMode_SET_Day.Checked)
			{
				// Same arguments as Comfort, so selecting Day or Comfort writes an identical
				// value.
				this.SetMaskValue(65535L, 32769L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_PresenceMode_SET_Night.Checked)
			{
				// Same arguments as Precomfort.
				this.SetMaskValue(65535L, 32770L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_PresenceMode_SET_Depression.Checked)
			{
				// Same value as Economy, 32768 + 4.
				this.SetMaskValue(65535L, 32772L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_PresenceMode_SET_Auto.Checked)
			{
				// 32776 is 32768 + 8, matching the Auto allowed bit.
				this.SetMaskValue(65535L, 32776L, 22);
			}
		}

		private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_PresenceMode_SET_Party.Checked)
			{
				// 32784 is 32768 + 16, matching the Party allowed bit.
				this.SetMaskValue(65535L, 32784L, 22);
			}
		}

		private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_TempCorrection.Checked)
				{
					// The edit-mode checkboxes use single bits of index 44. From here to
					// CoolingDepressTemp they run 1, 2, 4, 8, 16, 32, 64, and Time uses 128.
					this.SetMaskValue(1L, 1L, 44);
					return;
				}
				this.SetMaskValue(1L, 0L, 44);
			}
		}

		private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_DayTemp.Checked)
				{
					this.SetMaskValue(2L, 2L, 44);
					return;
				}
				this.SetMaskValue(2L, 0L, 44);
			}
		}

		private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_NightTemp.Checked)
				{
					this.SetMaskValue(4L, 4L, 44);
					return;
				}
				this.SetMaskValue(4L, 0L, 44);
			}
		}

		private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_DepressTemp.Checked)
				{
					this.SetMaskValue(8L, 8L, 44);
					return;
				}
				this.SetMaskValue(8L, 0L, 44);
			}
		}

		private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_CoolingDayTemp.Checked)
				{
					this.SetMaskValue(16L, 16L, 44);
					return;
				}
				this.SetMaskValue(16L, 0L, 44);
			}
		}

		private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_CoolingNightTemp.Checked)
				{
					this.SetMaskValue(32L, 32L, 44);
					return;
				}
				this.SetMaskValue(32L, 0L, 44);
			}
		}

		private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_CoolingDepressTemp.Checked)
				{
					this.SetMaskValue(64L, 64L, 44);
					return;
				}
				this.SetMaskValue(64L, 0L, 44);
			}
		}

		private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_Time.Checked)
				{
					this.SetMaskValue(128L, 128L, 44);
					return;
				}
				this.SetMaskValue(128L, 0L, 44);
			}
		}

		private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_TimeProgram.Checked)
				{
					// TimeProgram uses bit 1024, while PresenceMode and FanMode below use 256 and
					// 512. Bit order at index 44 does not follow the order of the handlers.
					this.SetMaskValue(1024L, 1024L, 44);
					return;
				}
				this.SetMaskValue(1024L, 0L, 44);
			}
		}

		private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_PresenceMode.Checked)
				{
					this.SetMaskValue(256L, 256L, 44);
					return;
				}
				this.SetMaskValue(256L, 0L, 44);
			}
		}

		private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_EditModes_FanMode.Checked)
				{
					this.SetMaskValue(512L, 512L, 44);
					return;
				}
				this.SetMaskValue(512L, 0L, 44);
			}
		}

		private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_FanMode_Allowed_Auto.Checked)
				{
					// Fan-mode allowed flags are bits of index 46: Auto 1, Off 2, Man1 4, Man2 8,
					// Man3 16.
					this.SetMaskValue(1L, 1L, 46);
					return;
				}
				this.SetMaskValue(1L, 0L, 46);
			}
		}

		private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_FanMode_Allowed_Off.Checked)
				{
					this.SetMaskValue(2L, 2L, 46);
					return;
				}
				this.SetMaskValue(2L, 0L, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_FanMode_Allowed_Man1.Checked)
				{
					this.SetMaskValue(4L, 4L, 46);
					return;
				}
				this.SetMaskValue(4L, 0L, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_FanMode_Allowed_Man2.Checked)
				{
					this.SetMaskValue(8L, 8L, 46);
					return;
				}
				this.SetMaskValue(8L, 0L, 46);
			}
		}

		private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_FanMode_Allowed_Man3.Checked)
				{
					this.SetMaskValue(16L, 16L, 46);
					return;
				}
				this.SetMaskValue(16L, 0L, 46);
			}
		}

		private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_FanMode_Set_Auto.Checked)
			{
				// Fan-mode selection writes index 23 with 32768 plus the matching allowed bit. For
				// example, Man2 writes 32776, which is 32768 + 8.
				this.SetMaskValue(65535L, 32769L, 23);
			}
		}

		private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_FanMode_Set_Off.Checked)
			{
				this.SetMaskValue(65535L, 32770L, 23);
			}
		}

		private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_FanMode_Set_Man1.Checked)
			{
				this.SetMaskValue(65535L, 32772L, 23);
			}
		}

		private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_FanMode_Set_Man2.Checked)
			{
				this.SetMaskValue(65535L, 32776L, 23);
			}
		}

		private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_FanMode_Set_Man3.Checked)
			{
				this.SetMaskValue(65535L, 32784L, 23);
			}
		}

		private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				// Mask 17 (16 + 1) covers two bits of index 4. None clears both, Even sets bit 1,
				// and Odd sets bit 16. The text is compared exactly, so any other text writes
				// nothing. Only one of these independent ifs can match.
				if (this.Cb_SerialPortSettings_Parity.Text == "None")
				{
					this.SetMaskValue(17L, 0L, 4);
				}
				if (this.Cb_SerialPortSettings_Parity.Text == "Even")
				{
					this.SetMaskValue(17L, 1L, 4);
				}
				if (this.Cb_SerialPortSettings_Parity.Text == "Odd")
				{
					this.SetMaskValue(17L, 16L, 4);
				}
			}
		}

		private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Cb_SerialPortSettings_StopBits.Text == "One")
				{
					// Stop bits use bit 2 of index 4. Mask 2 does not overlap the parity mask 17,
					// so the two combo boxes never overwrite each other's bits.
					this.SetMaskValue(2L, 0L, 4);
				}
				if (this.Cb_SerialPortSettings_StopBits.Text == "Two")
				{
					this.SetMaskValue(2L, 2L, 4);
				}
			}
		}

		private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				// The sense is inverted: checking Hotel clears bit 1 of index 25, and unchecking
				// sets it. The two group boxes are swapped at the same time, and only when
				// allowwrite is true.
				if (this.Rb_ControllerSettings_PresenceMode_Hotel.Checked)
				{
					this.SetMaskValue(1L, 0L, 25);
					this.groupBox9.Enabled = true;
					this.groupBox10.Enabled = false;
					return;
				}
				this.SetMaskValue(1L, 1L, 25);
				this.groupBox10.Enabled = true;
				this.groupBox9.Enabled = false;
			}
		}

		private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_TempCorr_Absolute.Checked)
				{
					// Index 25 also carries bit 2 for absolute temperature correction. Fan stop on
					// heating and cooling use bits 4 and 8 below.
					this.SetMaskValue(2L, 2L, 25);
					return;
				}
				this.SetMaskValue(2L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
				{
					this.SetMaskValue(4L, 4L, 25);
					return;
				}
				this.SetMaskValue(4L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
				{
					this.SetMaskValue(8L, 8L, 25);
					return;
				}
				this.SetMaskValue(8L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_ControllerSettings_NumberFanStage_1.Checked)
			{
				// Fan-stage count is a two-bit field at index 25, selected by mask 48 (32 + 16).
				// One stage writes 32, two stages write 16, and three stages write 0.
				this.SetMaskValue(48L, 32L, 25);
			}
		}

		private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_ControllerSettings_NumberFanStage_2.Checked)
			{
				this.SetMaskValue(48L, 16L, 25);
			}
		}

		private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_ControllerSettings_NumberFanStage_3.Checked)
			{
				this.SetMaskValue(48L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_ValveExercise_On.Checked)
				{
					// Bit 64 of index 25. Valve polarity below uses bit 128, completing the low
					// byte.
					this.SetMaskValue(64L, 64L, 25);
					return;
				}
				this.SetMaskValue(64L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_ValvePolarity_NO.Checked)
				{
					this.SetMaskValue(128L, 128L, 25);
					return;
				}
				this.SetMaskValue(128L, 0L, 25);
			}
		}

		private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_AutoResetFan_Enable.Checked)
				{
					// Index 28 is a second flag set. Auto reset uses bit 1, Slave bit 2, DI2 alarm
					// 4, temperature-correction reset 8, and on/off regulation 16.
					this.SetMaskValue(1L, 1L, 28);
					return;
				}
				this.SetMaskValue(1L, 0L, 28);
			}
		}

		private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_Slave_Enable.Checked)
				{
					// 65282 is 65280 + 2, so the mask covers bit 2 and the upper eight bits. Value
					// 2 sets bit 2 and zeroes those upper bits. The slave-count box is forced to
					// "0" and locked to match.
					this.SetMaskValue(65282L, 2L, 28);
					this.Tb_ControllerSettings_NumberOfSlave.Text = "0";
					this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
					return;
				}
				// Unchecking clears only bit 2. Whatever is in the upper bits is kept, and the
				// slave-count box becomes editable again.
				this.SetMaskValue(2L, 0L, 28);
				this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
			}
		}

		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_ControllerSettings_ShowMode_Temp.Checked)
				{
					// Display flags at index 40: temperature bit 1, outside temperature bit 2,
					// time bit 4. Several can be set together.
					this.SetMaskValue(1L, 1L, 40);
					return;
				}
				this.SetMaskValue(1L, 0L, 40);
			}
		}

		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_ControllerSettings_ShowMode_OutTemp.Checked)
				{
					this.SetMaskValue(2L, 2L, 40);
					return;
				}
				this.SetMaskValue(2L, 0L, 40);
			}
		}

		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Chb_ControllerSettings_ShowMode_Time.Checked)
				{
					this.SetMaskValue(4L, 4L, 40);
					return;
				}
				this.SetMaskValue(4L, 0L, 40);
			}
		}

		private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
				{
					this.SetMaskValue(4L, 4L, 28);
					return;
				}
				this.SetMaskValue(4L, 0L, 28);
			}
		}

		private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
				{
					this.SetMaskValue(8L, 8L, 28);
					return;
				}
				this.SetMaskValue(8L, 0L, 28);
			}
		}

		private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_RegulationType_OnOff.Checked)
				{
					this.SetMaskValue(16L, 16L, 28);
					return;
				}
				this.SetMaskValue(16L, 0L, 28);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_None.Checked)
			{
				// Quick-edit mode fills the whole low byte of index 42 (mask 255) with a number
				// rather than a flag. None is 0, Presence 1 and Fan 2.
				this.SetMaskValue(255L, 0L, 42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_Presence.Checked)
			{
				this.SetMaskValue(255L, 1L, 42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
		{
			if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_Fan.Checked)
			{
				this.SetMaskValue(255L, 2L, 42);
			}
		}

		private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
		{
			// Saves the text before editing so an invalid entry can be rolled back. lastvalue is
			// one field shared with the long-push and super-long-push boxes, so it holds only the
			// box that most recently got focus.
			this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
		}

		private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Only Return commits the value. Other keys fall through and leave the text as
				// typed.
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0.0)
					{
						// The write and the lastvalue update happen while holding the monitor on
						// this form instance.
						Monitor.Enter(this);
						// The seconds are scaled to tenths and rounded by Convert.ToInt64, which
						// rounds halves to even. For example, 12.3 becomes 123, 25.5 becomes 255
						// (the top of mask 255), and 0.25 becomes 2.5 and then 2.
						ushort showTime = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10.0);
						this.SetMaskValue(255L, showTime, 41);
						// Updating the saved text makes later rollbacks return to this accepted
						// value rather than the one from Enter.
						this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25.5)";
						string caption = "Show time";
						MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
						MessageBox.Show(text, caption, messageBoxButtons);
						// An out-of-range number is rejected and the box is reset to the saved
						// text.
						this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				// A parse failure gets the same message and rollback as an out-of-range number.
				string message = "Only number (0 -> 25.5)";
				string caption = "Show time";
				MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, messageBoxButtons);
				this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
			}
		}

		private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same validation and write as on Return, but with no key check. After a Return
				// commit, leaving the box runs this again and writes the same value a second time.
				if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort showTime = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10.0);
					this.SetMaskValue(255L, showTime, 41);
					this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25.5)";
					string caption = "Show time";
					MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
					MessageBox.Show(text, caption, messageBoxButtons);
					this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25.5)";
				string caption = "Show time";
				MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, messageBoxButtons);
				this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
		{
			// Saves the long-push text into the shared lastvalue field.
			this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
		}

		private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same 0 to 25.5 check and times-ten scaling as the show time, written to the
					// low byte of index 43.
					if (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
					{
						Monitor.Enter(this);
						ushort longPushTime = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
						this.SetMaskValue(255L, longPushTime, 43);
						this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Long push time";
						MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
						MessageBox.Show(text, caption, messageBoxButtons);
						this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, messageBoxButtons);
				this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				// Commits on losing focus with the same checks as the Return path above. It writes
				// index 43 again if the value was already committed.
				if (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort longPushTime = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
					this.SetMaskValue(255L, longPushTime, 43);
					this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25,5)";
					string caption = "Long push time";
					MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
					MessageBox.Show(text, caption, messageBoxButtons);
					this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
				MessageBox.Show(message, caption, messageBoxButtons);
				this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
		{
			// Only saves the text. No handler in this file validates or writes the super-long-push
			// value.
			this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
		}
	}
}
