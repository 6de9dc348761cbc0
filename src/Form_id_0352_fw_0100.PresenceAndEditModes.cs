/*
 * Pushes user settings from this form to a device through SetMaskValue and SetValue, whose third
 * or second argument the file's own comments call a register. TimeSynchronize packs clock fields
 * as BCD words into registers 48 to 51, each preceded by a write to register 2 and followed by a
 * pause. sortprogram reorders seven 12-entry blocks of SCHEDULE in place. Checkbox and radio
 * handlers set single bits in registers 45 and 44 and a mode word in 22, but only while allowwrite
 * is true. Text box handlers check a temperature, send it as hundredths to register 11, 14, 15 or
 * 16, and restore the shared lastvalue field when the input is rejected.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace Caldelio
{
	public partial class Form_id_0352_fw_0100: System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends either the PC clock or the time typed into the synchronize controls, one field at
		/// a time, with a fixed pause after each field. den is a form field, so the weekday chosen
		/// here stays in it after the method returns.
		/// </summary>
		void TimeSynchronize()
		{
            // The button and ReadingTimer are switched off before any write, and the finally block
            // switches them back on on every path. Refresh repaints at once, so the disabled
            // button shows before the blocking sleeps start.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {
            // In the PC branch the fields are written to registers 48, 49, 51, 50 in that order.
            // In the manual branch the order is 48, 49, 50, 51.
            if (ChbSynchronizePCTime.Checked == true)
            {
                // DayOfWeek.ToString returns the enum name, which does not depend on the UI
                // culture. Each of the seven names therefore matches, giving den 1 for Monday
                // through 7 for Sunday.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                // Minutes go in the high byte and seconds in the low byte, one BCD digit per
                // nibble, one second ahead. For 12:37:05 this gives
                // 0x3706.
                System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
                long valueh = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Each field is sent as a pair: mask 0x0001 with value 1 to register 2, then the
                // full 16-bit word to the field's own register. Only minute and second come from
                // ahead; the hour and date fields below read the clock again, about 300 ms apart.
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, (ushort)valueh, 48);
                System.Threading.Thread.Sleep(300);
                // The weekday goes in the high byte and the hour in two BCD digits in the low
                // byte. For a Wednesday at hour 14 this is (3<<8)+(1<<4)+4 = 0x0314.
                valueh = (den << 8) + ((System.DateTime.Now.Hour / 10) << 4) + ((System.DateTime.Now.Hour % 10));
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, (ushort)valueh, 49);
                System.Threading.Thread.Sleep(300);
                // The year minus 2000 becomes two BCD digits in the low byte, with the high byte
                // zero. A year 47 past 2000 packs to (4<<4)+7 = 0x47.
                valueh = ((Convert.ToInt16(System.DateTime.Now.ToString("yyyy")) - 2000) / 10 << 4) + ((Convert.ToInt16(System.DateTime.Now.ToString("yyyy")) - 2000) % 10);
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, (ushort)valueh, 51);
                System.Threading.Thread.Sleep(300);
                // The month goes in the high byte and the day of the month in the low byte, each
                // as two BCD digits. Month 11 with day 7 gives 0x1107.
                valueh = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + ((((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10)));
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, (ushort)valueh, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // Uses the same packing as the PC path, read from the text boxes. Non-numeric text
                // makes Convert.ToInt16 throw; it is caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalises the added second. Minute 12 with second 59 becomes 13
                // minutes and 0 seconds, so the word is 0x1300 rather than holding a second of 60.
                long valuet = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, (ushort)valuet, 48);
                System.Threading.Thread.Sleep(300);
                // If the combo text matches none of the seven names, den keeps whatever value it
                // last held. That value is then sent as the high byte of register 49.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;
                // The hour is taken from the text box as typed. Hour text 7 with Tuesday gives
                // (2<<8)+(0<<4)+7 = 0x0207.
                valuet = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, (ushort)valuet, 49);
                System.Threading.Thread.Sleep(500);
                // Month and day-of-month boxes are packed like the PC path, for example month 3
                // and day 25 give 0x0325. Convert.ToInt16 is applied again for each digit, so each
                // box is parsed twice.
                valuet = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10)));
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, (ushort)valuet, 50);
                System.Threading.Thread.Sleep(500);
                // Year text is reduced by 2000 before packing, so only its last two decimal digits
                // land in the low byte.
                valuet = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, (ushort)valuet, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // A parse failure stops the sequence at the field that failed. Words already sent
                // to earlier registers stay written and later ones are skipped. Exceptions other
                // than these two pass out after the finally block runs.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
		/// <summary>
		/// Sorts seven consecutive 12-entry blocks of SCHEDULE, starting at 54, 66, 78, 90, 102,
		/// 114 and 126. Each block is six pairs: an even-offset key followed by its companion
		/// value. Pairs are ordered by ascending key, and the companion moves with its key.
		/// </summary>
		void sortprogram()
		{
			// Both loops step by two because of the extra increment in the body. j takes 1, 3, 5,
			// 7, 9, which is five bubble passes, the number needed to fully order six pairs. i
			// takes 54 to 62, comparing each key with the next key up to index 64.
			for (int j = 1;j < 11; j++)	//MON1
			{
				for (int i = 54; i < 64; i++)
				{
					// Only a strictly greater key causes a swap, so pairs with equal keys keep
					// their order. If SCHEDULE[54] is 30 and SCHEDULE[56] is 10, the pairs at
					// 54–55 and 56–57 exchange places.
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						// dohrstay holds the lower pair's key and cashchosen its companion while
						// the higher pair is copied down.
						long dohrstay = 0;
						long cashchosen = 0;
						dohrstay = SCHEDULE[i + 2];
						cashchosen = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = dohrstay;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = cashchosen;
					}
					// Together with the loop's own i++, this advances to the next key two slots
					// on, skipping the companion entry.
					i++;
				}
				j++;
			}
			// Same sort for the block 66–77. Each later loop only shifts the start by 12.
			for (int j = 1;j < 11; j++)	//TUE1
			{
				for (int i = 66; i < 76; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
                        long dohrstay = 0;
                        long cashchosen = 0;
                        dohrstay = SCHEDULE[i + 2];
                        cashchosen = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = dohrstay;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = cashchosen;
					}
					i++;
				}
				j++;
			}
			for (int j = 1;j < 11; j++)	//WEN1
			{
				for (int i = 78; i < 88; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
                        long dohrstay = 0;
                        long cashchosen = 0;
                        dohrstay = SCHEDULE[i + 2];
                        cashchosen = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = dohrstay;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = cashchosen;
					}
					i++;
				}
				j++;
			}
			for (int j = 1;j < 11; j++)	//THUR1
			{
				for (int i = 90; i < 100; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
                        long dohrstay = 0;
                        long cashchosen = 0;
                        dohrstay = SCHEDULE[i + 2];
                        cashchosen = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = dohrstay;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = cashchosen;
					}
					i++;
				}
				j++;
			}
			for (int j = 1;j < 11; j++)	//FRI1
			{
				for (int i = 102; i < 112; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
                        long dohrstay = 0;
                        long cashchosen = 0;
                        dohrstay = SCHEDULE[i + 2];
                        cashchosen = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = dohrstay;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = cashchosen;
					}
					i++;
				}
				j++;
			}
			for (int j = 1;j < 11; j++)	//SAT1
			{
				for (int i = 114; i < 124; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
                        long dohrstay = 0;
                        long cashchosen = 0;
                        dohrstay = SCHEDULE[i + 2];
                        cashchosen = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = dohrstay;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = cashchosen;
					}
					i++;
				}
				j++;
			}
			// The last block ends at 137, the highest SCHEDULE index this method reads or writes.
			for (int j = 1;j < 11; j++)	//SUN1
			{
				for (int i = 126; i < 136; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
                        long dohrstay = 0;
                        long cashchosen = 0;
                        dohrstay = SCHEDULE[i + 2];
                        cashchosen = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = dohrstay;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = cashchosen;
					}
					i++;
				}
				j++;
			}
		}
		#region FUNCTION_EDIT_DATA
		#region FUNCTION_PRESENCE_MODE

		/// <summary>
		/// Every checkbox handler in this region writes only while allowwrite is true; with it
		/// false, a change of check state sends nothing. Each one passes a one-bit mask together
		/// with either that same bit or 0, so the value always stays inside the mask.
		/// </summary>
		void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
				{
					SetMaskValue(0x0001, 1, 45);
				}
				else
				{
					SetMaskValue(0x0001, 0, 45);
				}
			}
		}

		void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
				{
					SetMaskValue(0x0002, 2, 45);
				}
				else
				{
					SetMaskValue(0x0002, 0, 45);
				}
			}
		}

		void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Economy.Checked == true)
				{
					SetMaskValue(0x0004, 4, 45);
				}
				else
				{
					SetMaskValue(0x0004, 0, 45);
				}
			}
		}

		/// <summary>
		/// Day uses bit 0x0001 of register 45, the same bit as Comfort. Night and Precomfort share
		/// 0x0002, and Depression and Economy share 0x0004.
		/// </summary>
		void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Day.Checked == true)
				{
					SetMaskValue(0x0001, 1, 45);
				}
				else
				{
					SetMaskValue(0x0001, 0, 45);
				}
			}
		}

		void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Night.Checked == true)
				{
					SetMaskValue(0x0002, 2, 45);
				}
				else
				{
					SetMaskValue(0x0002, 0, 45);
				}
			}
		}

		void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Depression.Checked == true)
				{
					SetMaskValue(0x0004, 4, 45);
				}
				else
				{
					SetMaskValue(0x0004, 0, 45);
				}
			}
		}

		/// <summary>
		/// Auto and Party use bits 0x0008 and 0x0010 of register 45, which no other handler here
		/// touches.
		/// </summary>
		void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Auto.Checked == true)
				{
					SetMaskValue(0x0008, 8, 45);
				}
				else
				{
					SetMaskValue(0x0008, 0, 45);
				}
			}
		}

		void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Party.Checked == true)
				{
					SetMaskValue(0x0010, 16, 45);
				}
				else
				{
					SetMaskValue(0x0010, 0, 45);
				}
			}
		}

		/// <summary>
		/// Register 22 gets the mode's one-bit code with 0x8000 added: 32769 is 0x8001. A radio
		/// button that becomes unchecked also raises CheckedChanged, but the Checked test makes it
		/// send nothing, so only the newly selected mode is written.
		/// </summary>
		void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Comfort.Checked == true)
				{
					SetMaskValue(0xFFFF, 32769, 22);
				}
			}
		 }

		void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Precomfort.Checked == true)
				{
					SetMaskValue(0xFFFF, 32770, 22);
				}
			}
		}

		void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Economy.Checked == true)
				{
					// 32772 is 0x8004, the same word the Depression button sends.
					SetMaskValue(0xFFFFF, 32772, 22);
				}
			}
		}

		void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Day.Checked == true)
				{
					SetMaskValue(0xFFFF, 32769, 22);
				}
			}
		}

		void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Night.Checked == true)
				{
					SetMaskValue(0xFFFF, 32770, 22);
				}
			}
		}

		void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Depression.Checked == true)
				{
					SetMaskValue(0xFFFF, 32772, 22);
				}
			}
		}

		void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Auto.Checked == true)
				{
					// 32776 is 0x8008, matching Auto's bit 0x0008 in register 45.
					SetMaskValue(0xFFFF, 32776, 22);
				}
			}
		}

		void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Party.Checked == true)
				{
					// 32784 is 0x8010, matching Party's bit 0x0010 in register 45.
					SetMaskValue(0xFFFF, 32784, 22);
				}
			}
		}
		#endregion
		#region FUNCTION_EDIT_MODES

		/// <summary>
		/// Register 44 bits set by these handlers are 0x0001 for correction and 0x0002, 0x0004,
		/// 0x0008 for day, night and depression heating. Cooling day, night and depression use
		/// 0x0010, 0x0020 and 0x0040, and time uses 0x0080.
		/// </summary>
		void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_TempCorrection.Checked == true)
				{
					SetMaskValue(0x0001, 1, 44);
				}
				else
				{
					SetMaskValue(0x0001, 0, 44);
				}
			}
		}

		void Chb_EditModes_DayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_DayTemp.Checked == true)
				{
					SetMaskValue(0x0002, 2, 44);
				}
				else
				{
					SetMaskValue(0x0002, 0, 44);
				}
			}
		}

		void Chb_EditModes_NightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_NightTemp.Checked == true)
				{
					SetMaskValue(0x0004, 4, 44);
				}
				else
				{
					SetMaskValue(0x0004, 0, 44);
				}
			}
		}

		void Chb_EditModes_DepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_DepressTemp.Checked == true)
				{
					SetMaskValue(0x0008, 8, 44);
				}
				else
				{
					SetMaskValue(0x0008, 0, 44);
				}
			}
		}

		void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_CoolingDayTemp.Checked == true)
				{
					SetMaskValue(0x0010, 16, 44);
				}
				else
				{
					SetMaskValue(0x0010, 0, 44);
				}
			}
		}

		void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_CoolingNightTemp.Checked == true)
				{
					SetMaskValue(0x0020, 32, 44);
				}
				else
				{
					SetMaskValue(0x0020, 0, 44);
				}
			}
		}

		void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_CoolingDepressTemp.Checked == true)
				{
					SetMaskValue(0x0040, 64, 44);
				}
				else
				{
					SetMaskValue(0x0040, 0, 44);
				}
			}
		}

		void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_Time.Checked == true)
				{
					SetMaskValue(0x0080, 128, 44);
				}
				else
				{
					SetMaskValue(0x0080, 0, 44);
				}
			}
		}

		/// <summary>
		/// Time program uses bit 0x0400, while presence mode below uses 0x0100.
		/// </summary>
		void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_TimeProgram.Checked == true)
				{
					SetMaskValue(0x0400, 1024, 44);
				}
				else
				{
					SetMaskValue(0x0400, 0, 44);
				}
			}
		}

		void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if (Chb_EditModes_PresenceMode.Checked == true)
				{
					SetMaskValue(0x0100, 256, 44);
				}
				else
				{
					SetMaskValue(0x0100, 0, 44);
				}
			}
		}
		#endregion
		/// <summary>
		/// lastvalue is one field shared by all the temperature boxes. Each Enter handler
		/// overwrites it, so a later restore puts back the text the focused box had when it gained
		/// focus or was last accepted.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}


		/// <summary>
		/// Acts only on Return. The text is parsed with the current culture, checked against
		/// valueminreltempcorr and valuemaxreltempcorr, and sent as hundredths with SetValue to
		/// register 11.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
					{
						System.Threading.Monitor.Enter(this);
						// Convert.ToInt16 rounds the product to the nearest integer, and a half
						// goes to the even neighbour. For example, 1.25 becomes 125, and 0.125
						// gives 12.5, which becomes 12.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
						SetValue(shortvalue, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string messagetext = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(messagetext, caption, buttons);
						// On a rejected value the box goes back to lastvalue, so the text never
						// shows a value that was not sent.
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messagetext = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messagetext, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}


		/// <summary>
		/// Leave runs the same check and write without a key test. A value confirmed with Return is
		/// sent to register 11 a second time when focus moves away.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
				{
					System.Threading.Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
					SetValue(shortvalue, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string messagetext = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(messagetext, caption, buttons);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messagetext = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messagetext, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the day heating text so the KeyDown and Leave handlers can restore it.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// The day heating setpoint goes to register 14 as a count of hundredths, a negative
		/// one as its 16-bit two's complement. For example, 21.5 becomes 2150.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only when exactly one side holds. So 25 passes (true,
					// false), -200 fails (true, true) and 200 fails (false, false), leaving an
					// accepted range above -200.00 up to 199.99. At most 199.99 × 100 = 19999, so
					// the product stays inside Int16.
					if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00))
					{
						System.Threading.Monitor.Enter(this);
						// A negative result is sent as its 16-bit two's complement.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
						SetMaskValue(0xFFFF, ushortvalue, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string messagetext = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(messagetext, caption, buttons);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messagetext = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messagetext, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Same range and register 14 as the KeyDown handler, run whenever the box loses focus.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string messagetext = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(messagetext, caption, buttons);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messagetext = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messagetext, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Night heating follows the day heating handler exactly but writes to register 15.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The same XOR range applies. For example, -5.25 becomes -525 and is sent as
					// 65011 (0xFDF3).
					if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00))
					{
						System.Threading.Monitor.Enter(this);
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
						SetMaskValue(0xFFFF, ushortvalue, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string messagetext = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(messagetext, caption, buttons);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messagetext = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messagetext, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave counterpart for register 15. It sends the value again even if Return already did.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string messagetext = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(messagetext, caption, buttons);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messagetext = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messagetext, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Depression heating uses the same range and hundredths encoding, written to register 16.
		/// </summary>
		void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00))
					{
						System.Threading.Monitor.Enter(this);
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
						SetMaskValue(0xFFFF, ushortvalue, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string messagetext = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(messagetext, caption, buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string messagetext = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messagetext, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave counterpart for register 16.
		/// </summary>
		void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00))
				{
					System.Threading.Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string messagetext = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(messagetext, caption, buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messagetext = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messagetext, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Only stores the day cooling text in lastvalue for later restore. No write happens here.
		/// </summary>
		void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}

        #endregion
    }
}//namespace
