/*
 * Turns edits on the form into calls to SetMaskValue, whose first two arguments are bit patterns
 * and whose third is a numeric slot. On/off handlers pass one bit with either itself or zero, and
 * most radio handlers pass a whole field only when their button becomes checked. Every handler is
 * gated on the shared allowwrite flag, since WinForms raises CheckedChanged and
 * SelectedIndexChanged for changes made from code as well as by the user. TimeSynchronize packs a
 * clock reading into BCD words and sends them to slots 48 to 51, pausing between writes.
 * sortprogram reorders seven blocks of time/value pairs in SCHEDULE, and the show-time box checks
 * a typed value, scales it by ten and restores lastvalue on bad input.
 */
using System;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class FormFC010_fw_1101 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends the clock, taken either from the PC or from the typed boxes, as four BCD words to
		/// slots 48 (minutes/seconds), 49 (weekday in the high byte, hour in the low byte), 50
		/// (month/day) and 51 (two-digit year). Each write is preceded by SetMaskValue(1,1,2) and
		/// followed by a pause. Thread.Sleep blocks the calling thread for about 1.2 s in total on
		/// the PC branch and 1.8 s on the typed branch.
		/// </summary>
		private void TimeSynchronize()
		{
			// The button and the reading timer are switched off so that neither a second press nor
			// a timer tick can start while the words are going out; the finally block turns both
			// back on.
			BtSynchronize.Enabled = false;
			ReadingTimer.Enabled = false;
			// Refresh repaints the form at once, so the disabled button is drawn before the sleeps
			// below hold the thread.
			this.Refresh();
			// Convert.ToInt16 throws FormatException for an empty or non-numeric box and
			// OverflowException for a number outside the Int16 range. Both end in the same
			// message, but words already sent before the failing box was read are not taken back;
			// for example, a bad hour text leaves slot 48 already written.
			try
			{
			// Every field on this branch is read from DateTime.Now.
			if (ChbSynchronizePCTime.Checked)
			{
				// DayOfWeek.ToString() always yields one of these seven English member names, so
				// den is set on every run of this branch, from 1 for Monday to 7 for Sunday;
				// Thursday gives 4.
				if (System.DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

				// Minutes and seconds are packed one BCD digit per nibble, from the time taken once,
				// one second ahead. For example, 37 min 05 s becomes 0x3706 and 37 min 59 s 0x3800.
				System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
				long cas = (ahead.Minute/10<<12) + ((ahead.Minute%10)<<8)
					+ ((ahead.Second/10)<<4) + (ahead.Second%10);
				// Every field write below is preceded by this same SetMaskValue(1,1,2) call, and
				// on this branch each pair is followed by a 300 ms pause before the next field.
				SetMaskValue(1,1,2);
				SetMaskValue(65535,cas,48);
				Thread.Sleep(300);

				// den goes above bit 8 and the hour fills the low byte as two BCD digits;
				// Wednesday at 14 h gives (3<<8) + (1<<4) + 4 = 0x0314.
				cas = (den<<8)+((System.DateTime.Now.Hour/10<<4)+(System.DateTime.Now.Hour%10));
				SetMaskValue(1,1,2);
				SetMaskValue(65535,cas,49);
				Thread.Sleep(300);

				// Only the last two digits of the year are sent, as one BCD byte; a year ending in
				// 27 gives (2<<4) + 7 = 0x27. This branch sends the year before month and day,
				// while the typed branch sends month and day first.
				cas = (((System.DateTime.Now.Year-2000)/10)<<4) + ((System.DateTime.Now.Year-2000)%10);
				SetMaskValue(1,1,2);
				SetMaskValue(65535,cas,51);
				Thread.Sleep(300);

				// Month fills the high byte and day of month the low byte, each as two BCD digits;
				// month 11 and day 3 give (1<<12) + (1<<8) + (0<<4) + 3 = 0x1103.
				cas = (System.DateTime.Now.Month/10<<12)+(System.DateTime.Now.Month%10<<8)+((System.DateTime.Now.Day/10<<4)+(System.DateTime.Now.Day%10));
				SetMaskValue(1,1,2);
				SetMaskValue(65535,cas,50);
				Thread.Sleep(300);

			}
			else
			{
				// This uses the same packing as the PC branch, with the typed time also taken one
				// second ahead and carried, so 34:59 becomes 0x3500.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				long cas = (entered.Minutes/10<<12)+((entered.Minutes%10)<<8)+
					((entered.Seconds/10<<4)+(entered.Seconds%10));
				SetMaskValue(1,1,2);
				SetMaskValue(65535,cas,48);
				Thread.Sleep(300);
				// If the day box text matches none of the seven names, den is not assigned here
				// and keeps the value it had from an earlier run.
				if (CbSynchronizeDay.Text == "Monday") den = 1;
				else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
				else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
				else if (CbSynchronizeDay.Text == "Thursday") den = 4;
				else if (CbSynchronizeDay.Text == "Friday") den = 5;
				else if (CbSynchronizeDay.Text == "Saturday") den = 6;
				else if (CbSynchronizeDay.Text == "Sunday") den = 7;
				// The hour text is converted once for the tens digit and once for the units;
				// Sunday with hour 7 gives (7<<8) + (0<<4) + 7 = 0x0707.
				cas = (den<<8)+(((Convert.ToInt16(TbSynchronizeHour.Text)/10)<<4) + Convert.ToInt16(TbSynchronizeHour.Text)%10);
				SetMaskValue(1,1,2);
				SetMaskValue(65535,cas,49);
				// From here on the typed branch pauses 500 ms after each write, against 300 ms on
				// the PC branch.
				Thread.Sleep(500);
				// Same layout as the PC branch, with month in the high byte and day in the low
				// byte; month 9 and day 21 give (9<<8) + (2<<4) + 1 = 0x0921.
				cas = (Convert.ToInt16(TbSynchronizeMonth.Text)/10<<12)+(Convert.ToInt16(TbSynchronizeMonth.Text)%10<<8)+
					((Convert.ToInt16(TbSynchronizeDaynumber.Text)/10<<4) + Convert.ToInt16(TbSynchronizeDaynumber.Text)%10);
				SetMaskValue(1,1,2);
				SetMaskValue(65535,cas,50);
				Thread.Sleep(500);
				// The box must hold the full year, which is reduced by 2000, so a year ending in
				// 05 sends 0x05.
				cas = (((Convert.ToInt16(TbSynchronizeYear.Text)-2000)/10)<<4) + (Convert.ToInt16(TbSynchronizeYear.Text)-2000)%10;
				SetMaskValue(1,1,2);
				SetMaskValue(65535,cas,51);
				Thread.Sleep(500);
			}
			}
			catch (FormatException)
			{
				// Both exception types show the same message, and control then passes to finally.
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			finally
			{
			// Runs whether the writes finished or threw, so the button and reading timer are
			// switched back on in every case.
			BtSynchronize.Enabled = true;
			ReadingTimer.Enabled = true;
			}
		}

		/// <summary>
		/// Bubble-sorts seven blocks of SCHEDULE in place, starting at 54, 66, 78, 90, 102, 114 and
		/// 126. Each block holds six (time, value) pairs in consecutive entries. Pairs are ordered
		/// by their first entry, ascending, and the second entry moves with it; entries outside 54
		/// to 137 are left alone.
		/// </summary>
		private void sortprogram()
		{
// den
			for (int r=1;r<11;r++)
			{
				// Both counters are also advanced in the loop bodies, so i visits 54, 56, 58, 60
				// and 62 (five comparisons reaching index 65) and r takes 1, 3, 5, 7 and 9. That
				// gives five passes, which is enough for six pairs to end fully ordered.
				for (int i=54;i<64;i++)
				{
					// The strict greater-than leaves pairs with equal times in their current
					// order. For example, time 0x0800 at 54 and 0x0600 at 56 are swapped, and
					// their values at 55 and 57 are swapped with them.
					if (SCHEDULE[i] > SCHEDULE[i+2])
					{
						// Both entries of the later pair are saved before they are overwritten, so
						// each time stays with its value.
						long nextTime = SCHEDULE[i+2];
						long nextValue = SCHEDULE[i+3];
						SCHEDULE[i+2] = SCHEDULE[i];
						SCHEDULE[i] = nextTime;
						SCHEDULE[i+3] = SCHEDULE[i+1];
						SCHEDULE[i+1] = nextValue;
					}
					i++;
				}
				r++;
			}

			// This is the same five-pass sort for entries 66 to 77; the loops that follow repeat
			// it for the blocks at 78, 90, 102, 114 and 126, each 12 entries further on.
			for (int r=1;r<11;r++)
			{
				for (int i=66;i<76;i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i+2])
					{
						long nextTime = SCHEDULE[i+2];
						long nextValue = SCHEDULE[i+3];
						SCHEDULE[i+2] = SCHEDULE[i];
						SCHEDULE[i] = nextTime;
						SCHEDULE[i+3] = SCHEDULE[i+1];
						SCHEDULE[i+1] = nextValue;
					}
					i++;
				}
				r++;
			}

			for (int r=1;r<11;r++)
			{
				for (int i=78;i<88;i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i+2])
					{
						long nextTime = SCHEDULE[i+2];
						long nextValue = SCHEDULE[i+3];
						SCHEDULE[i+2] = SCHEDULE[i];
						SCHEDULE[i] = nextTime;
						SCHEDULE[i+3] = SCHEDULE[i+1];
						SCHEDULE[i+1] = nextValue;
					}
					i++;
				}
				r++;
			}

			for (int r=1;r<11;r++)
			{
				for (int i=90;i<100;i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i+2])
					{
						long nextTime = SCHEDULE[i+2];
						long nextValue = SCHEDULE[i+3];
						SCHEDULE[i+2] = SCHEDULE[i];
						SCHEDULE[i] = nextTime;
						SCHEDULE[i+3] = SCHEDULE[i+1];
						SCHEDULE[i+1] = nextValue;
					}
					i++;
				}
				r++;
			}

			for (int r=1;r<11;r++)
			{
				for (int i=102;i<112;i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i+2])
					{
						long nextTime = SCHEDULE[i+2];
						long nextValue = SCHEDULE[i+3];
						SCHEDULE[i+2] = SCHEDULE[i];
						SCHEDULE[i] = nextTime;
						SCHEDULE[i+3] = SCHEDULE[i+1];
						SCHEDULE[i+1] = nextValue;
					}
					i++;
				}
				r++;
			}

			for (int r=1;r<11;r++)
			{
				for (int i=114;i<124;i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i+2])
					{
						long nextTime = SCHEDULE[i+2];
						long nextValue = SCHEDULE[i+3];
						SCHEDULE[i+2] = SCHEDULE[i];
						SCHEDULE[i] = nextTime;
						SCHEDULE[i+3] = SCHEDULE[i+1];
						SCHEDULE[i+1] = nextValue;
					}
					i++;
				}
				r++;
			}

			for (int r=1;r<11;r++)
			{
				for (int i=126;i<136;i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i+2])
					{
						long nextTime = SCHEDULE[i+2];
						long nextValue = SCHEDULE[i+3];
						SCHEDULE[i+2] = SCHEDULE[i];
						SCHEDULE[i] = nextTime;
						SCHEDULE[i+3] = SCHEDULE[i+1];
						SCHEDULE[i+1] = nextValue;
					}
					i++;
				}
				r++;
			}
		}

		/// <summary>
		/// Checking passes 0x1 with 0x1 and unchecking passes 0x1 with 0x0, both to slot 45. Each
		/// checkbox handler below has this shape, with its own bit and slot.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_PresenceMode_Allowed_Comfort.Checked == true) SetMaskValue(0x1,0x1,45); else SetMaskValue(0x1,0x0,45);
			}
		}

		private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_PresenceMode_Allowed_Precomfort.Checked == true) SetMaskValue(0x2,0x2,45); else SetMaskValue(0x2,0x0,45);
			}
		}

		private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_PresenceMode_Allowed_Economy.Checked == true) SetMaskValue(0x4,0x4,45); else SetMaskValue(0x4,0x0,45);
			}
		}

		/// <summary>
		/// Day passes the same bit 0x1 to slot 45 as Comfort, and Night and Depression share 0x2
		/// and 0x4 with Precomfort and Economy, so each of these pairs of boxes drives one bit.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_PresenceMode_Allowed_Day.Checked == true) SetMaskValue(0x1,0x1,45); else SetMaskValue(0x1,0x0,45);
			}
		}

		private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_PresenceMode_Allowed_Night.Checked == true) SetMaskValue(0x2,0x2,45); else SetMaskValue(0x2,0x0,45);
			}
		}

		private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_PresenceMode_Allowed_Depression.Checked == true) SetMaskValue(0x4,0x4,45); else SetMaskValue(0x4,0x0,45);
			}
		}

		/// <summary>
		/// Auto and Party use 0x8 and 0x10 in slot 45, bits that no other presence box uses.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_PresenceMode_Allowed_Auto.Checked == true) SetMaskValue(0x8,0x8,45); else SetMaskValue(0x8,0x0,45);
			}
		}

		private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_PresenceMode_Allowed_Party.Checked == true) SetMaskValue(0x10,0x10,45); else SetMaskValue(0x10,0x0,45);
			}
		}

		/// <summary>
		/// The button losing its check also raises CheckedChanged but fails this test, so only the
		/// newly selected button writes. The value is 0x8000 plus one mode bit, 0x8001 here,
		/// written to slot 22.
		/// </summary>
		private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_PresenceMode_SET_Comfort.Checked == true) SetMaskValue(0xFFFF,0x8001,22);
			}
		}

		private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_PresenceMode_SET_Precomfort.Checked == true) SetMaskValue(0xFFFF,0x8002,22);
			}
		}

		private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_PresenceMode_SET_Economy.Checked == true) SetMaskValue(0xFFFFF,0x8004,22);
			}
		}

		private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				// Day, Night and Depression send the same words as Comfort, Precomfort and
				// Economy: 0x8001, 0x8002 and 0x8004.
				if (Rb_PresenceMode_SET_Day.Checked == true) SetMaskValue(0xFFFF,0x8001,22);
			}
		}

		private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_PresenceMode_SET_Night.Checked == true) SetMaskValue(0xFFFF,0x8002,22);
			}
		}

		private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_PresenceMode_SET_Depression.Checked == true) SetMaskValue(0xFFFF,0x8004,22);
			}
		}

		private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_PresenceMode_SET_Auto.Checked == true) SetMaskValue(0xFFFF,0x8008,22);
			}
		}

		private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_PresenceMode_SET_Party.Checked == true) SetMaskValue(0xFFFF,0x8010,22);
			}
		}

		/// <summary>
		/// Edit-mode flags sit in slot 44, one bit per box from 0x1 up to 0x80, followed by
		/// PresenceMode 0x100, FanMode 0x200 and TimeProgram 0x400.
		/// </summary>
		private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_TempCorrection.Checked == true) SetMaskValue(0x1,0x1,44); else SetMaskValue(0x1,0x0,44);
			}
		}

		private void Chb_EditModes_DayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_DayTemp.Checked == true) SetMaskValue(0x2,0x2,44); else SetMaskValue(0x2,0x0,44);
			}
		}

		private void Chb_EditModes_NightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_NightTemp.Checked == true) SetMaskValue(0x4,0x4,44); else SetMaskValue(0x4,0x0,44);
			}
		}

		private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_DepressTemp.Checked == true) SetMaskValue(0x8,0x8,44); else SetMaskValue(0x8,0x0,44);
			}
		}

		private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_CoolingDayTemp.Checked == true) SetMaskValue(0x10,0x10,44); else SetMaskValue(0x10,0x0,44);
			}
		}

		private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_CoolingNightTemp.Checked == true) SetMaskValue(0x20,0x20,44); else SetMaskValue(0x20,0x0,44);
			}
		}

		private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_CoolingDepressTemp.Checked == true) SetMaskValue(0x40,0x40,44); else SetMaskValue(0x40,0x0,44);
			}
		}

		private void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_Time.Checked == true) SetMaskValue(0x80,0x80,44); else SetMaskValue(0x80,0x0,44);
			}
		}

		private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_TimeProgram.Checked == true) SetMaskValue(0x400,0x400,44); else SetMaskValue(0x400,0x0,44);
			}
		}

		private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_PresenceMode.Checked == true) SetMaskValue(0x100,0x100,44); else SetMaskValue(0x100,0x0,44);
			}
		}

		private void Chb_EditModes_FanMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_EditModes_FanMode.Checked == true) SetMaskValue(0x200,0x200,44); else SetMaskValue(0x200,0x0,44);
			}
		}

		/// <summary>
		/// Allowed fan modes are bits 0x1 to 0x10 of slot 46, in the order Auto, Off, Man1, Man2,
		/// Man3.
		/// </summary>
		private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_FanMode_Allowed_Auto.Checked == true) SetMaskValue(0x1,0x1,46); else SetMaskValue(0x1,0x0,46);
			}
		}

		private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_FanMode_Allowed_Off.Checked == true) SetMaskValue(0x2,0x2,46); else SetMaskValue(0x2,0x0,46);
			}
		}

		private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_FanMode_Allowed_Man1.Checked == true) SetMaskValue(0x4,0x4,46); else SetMaskValue(0x4,0x0,46);
			}
		}

		private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_FanMode_Allowed_Man2.Checked == true) SetMaskValue(0x8,0x8,46); else SetMaskValue(0x8,0x0,46);
			}
		}

		private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_FanMode_Allowed_Man3.Checked == true) SetMaskValue(0x10,0x10,46); else SetMaskValue(0x10,0x0,46);
			}
		}

		/// <summary>
		/// Selecting a fan mode writes 0x8000 plus the bit that mode uses in slot 46, into slot 23;
		/// Man2 gives 0x8008.
		/// </summary>
		private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_FanMode_Set_Auto.Checked == true) SetMaskValue(0xFFFF,0x8001,23);
			}
		}

		private void Rb_FanMode_Set_Off_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_FanMode_Set_Off.Checked == true) SetMaskValue(0xFFFF,0x8002,23);
			}
		}

		private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_FanMode_Set_Man1.Checked == true) SetMaskValue(0xFFFF,0x8004,23);
			}
		}

		private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_FanMode_Set_Man2.Checked == true) SetMaskValue(0xFFFF,0x8008,23);
			}
		}

		private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_FanMode_Set_Man3.Checked == true) SetMaskValue(0xFFFF,0x8010,23);
			}
		}

		private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				// Parity uses the two bits under mask 0x11 in slot 4: None sends 0x0, Even 0x1 and
				// Odd 0x10. Any other text matches no test and writes nothing.
				if (Cb_SerialPortSettings_Parity.Text == "None") SetMaskValue(0x11,0x0,4);
				if (Cb_SerialPortSettings_Parity.Text == "Even") SetMaskValue(0x11,0x1,4);
				if (Cb_SerialPortSettings_Parity.Text == "Odd") SetMaskValue(0x11,0x10,4);
			}
		}

		private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				// Stop bits use bit 0x2 of the same slot 4, so their mask does not overlap the
				// parity bits.
				if (Cb_SerialPortSettings_StopBits.Text == "One") SetMaskValue(0x2,0x0,4);
				if (Cb_SerialPortSettings_StopBits.Text == "Two") SetMaskValue(0x2,0x2,4);
			}
		}

		/// <summary>
		/// Unlike most radio handlers, this one acts in both states. Checking Hotel clears bit 0x1
		/// of slot 25 and enables groupBox9; otherwise the bit is set and groupBox10 is enabled.
		/// After each change made while allowwrite is set, exactly one of the two boxes is enabled.
		/// </summary>
		private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_PresenceMode_Hotel.Checked==true)
				{
					SetMaskValue(0x1,0x0,25);
					groupBox9.Enabled = true;
					groupBox10.Enabled = false;
				}
				else
				{
					SetMaskValue(0x1,0x1,25);
					groupBox10.Enabled = true;
					groupBox9.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Absolute correction, stop fan when heating, stop fan when cooling, valve exercise and NO
		/// polarity are bits 0x2, 0x4, 0x8, 0x40 and 0x80 of slot 25, each set when its button is
		/// checked and cleared otherwise.
		/// </summary>
		private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true) SetMaskValue(0x2,0x2,25); else SetMaskValue(0x2,0x0,25);
			}
		}

		private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true) SetMaskValue(0x4,0x4,25); else SetMaskValue(0x4,0x0,25);
			}
		}

		private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true) SetMaskValue(0x8,0x8,25); else SetMaskValue(0x8,0x0,25);
			}
		}

		/// <summary>
		/// The fan-stage count is a two-bit field under mask 0x30 in slot 25: one stage sends 0x20,
		/// two sends 0x10 and three sends 0x00.
		/// </summary>
		private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_NumberFanStage_1.Checked == true) SetMaskValue(0x30,0x20,25);
			}
		}

		private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_NumberFanStage_2.Checked == true) SetMaskValue(0x30,0x10,25);
			}
		}

		private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_NumberFanStage_3.Checked == true) SetMaskValue(0x30,0x0,25);
			}
		}

		private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_ValveExercise_On.Checked == true) SetMaskValue(0x40,0x40,25); else SetMaskValue(0x40,0x0,25);
			}
		}

		private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true) SetMaskValue(0x80,0x80,25); else SetMaskValue(0x80,0x0,25);
			}
		}

		/// <summary>
		/// Slot 28 holds auto fan reset at 0x1, slave at 0x2, DI2 alarm at 0x4,
		/// temperature-correction reset at 0x8 and on/off regulation at 0x10.
		/// </summary>
		private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true) SetMaskValue(0x1,0x1,28); else SetMaskValue(0x1,0x0,28);
			}
		}

		private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				// Enabling passes the wider mask 0xFF02 with value 0x2, so the high byte is
				// included with zeros, and the NumberOfSlave box is set to "0" and disabled.
				// Disabling passes only 0x2 and re-enables the box, leaving its text as it is.
				if (Rb_ControllerSettings_Slave_Enable.Checked==true)
				{
					SetMaskValue(0xFF02,0x2,28);
					Tb_ControllerSettings_NumberOfSlave.Text="0";
					Tb_ControllerSettings_NumberOfSlave.Enabled=false;
				}
				else
				{
					SetMaskValue(0x2,0x0,28);
					Tb_ControllerSettings_NumberOfSlave.Enabled=true;
				}
			}
		}

		/// <summary>
		/// ShowMode Temp, OutTemp and Time are bits 0x1, 0x2 and 0x4 of slot 40.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_ControllerSettings_ShowMode_Temp.Checked == true) SetMaskValue(0x1,0x1,40); else SetMaskValue(0x1,0x0,40);
			}
		}

		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true) SetMaskValue(0x2,0x2,40); else SetMaskValue(0x2,0x0,40);
			}
		}

		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Chb_ControllerSettings_ShowMode_Time.Checked == true) SetMaskValue(0x4,0x4,40); else SetMaskValue(0x4,0x0,40);
			}
		}

		private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true) SetMaskValue(0x4,0x4,28); else SetMaskValue(0x4,0x0,28);
			}
		}

		private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true) SetMaskValue(0x8,0x8,28); else SetMaskValue(0x8,0x0,28);
			}
		}

		private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_RegulationType_OnOff.Checked == true) SetMaskValue(0x10,0x10,28); else SetMaskValue(0x10,0x0,28);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				// Quick edit mode is a whole byte under mask 0xFF in slot 42, holding 0 for None,
				// 1 for Presence or 2 for Fan.
				if (Rb_ControllerSettings_QuickEditMode_None.Checked == true) SetMaskValue(0xFF,0x0,42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_QuickEditMode_Presence.Checked == true) SetMaskValue(0xFF,0x1,42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite==true)
			{
				if (Rb_ControllerSettings_QuickEditMode_Fan.Checked == true) SetMaskValue(0xFF,0x2,42);
			}
		}

		/// <summary>
		/// Saves the text on entry so that a rejected edit can be put back. lastvalue is one field
		/// shared with the long-push box, so it holds the text of whichever box was entered last.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ShowTime.Text;
		}

		private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only Return starts the check; any other key leaves the box unchecked.
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)
					{
						// The write and the update of lastvalue are done while holding the monitor
						// on this form object.
						Monitor.Enter(this);
						// The value goes out in tenths: 2.37 becomes 23.7, which Convert.ToInt64
						// rounds to 24. The top value 25.5 gives 255, the largest number under the
						// 0xFF mask.
						UInt16 wvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10);
						SetMaskValue(0xFF,wvalue,41);
						lastvalue = Tb_ControllerSettings_ShowTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 25.5)";
						string title = "Show time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message,title,buttons);
						Tb_ControllerSettings_ShowTime.Text=lastvalue;
					}
				}
			}
			catch (Exception)
			{
				// Any exception from the block, not only a parse failure, leads to this message
				// and restores lastvalue.
				string message = "Only number (0 -> 25.5)";
				string title = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message,title,buttons);
				Tb_ControllerSettings_ShowTime.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leaving the box runs the same check and write as Return, so a typed value is sent or
		/// reverted when focus moves even if Return was never pressed. After an accepted Return,
		/// leaving sends the same value again.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)
				{
					Monitor.Enter(this);
					UInt16 wvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10);
					SetMaskValue(0xFF,wvalue,41);
					lastvalue = Tb_ControllerSettings_ShowTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 25.5)";
					string title = "Show time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message,title,buttons);
					Tb_ControllerSettings_ShowTime.Text=lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25.5)";
				string title = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message,title,buttons);
				Tb_ControllerSettings_ShowTime.Text=lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Enter(object sender, System.EventArgs e)
		{
			// Keeps the long-push box's entry text in the same lastvalue field that the show-time
			// handlers use.
			lastvalue = Tb_ControllerSettings_LongPushTime.Text;
		}
	}
}
