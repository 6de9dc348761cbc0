/*
 * Event handlers of a Windows Forms form turn checkbox, radio button, combo box and text box input
 * into SetMaskValue calls. Each call passes a bit pattern, a value and a numbered target such as
 * 4, 22, 23, 25, 28, 40–46. Most handlers write only while the shared allowwrite flag is true. The
 * text box handlers instead check the typed number and keep the last accepted text in the shared
 * lastvalue field, so a rejected entry can be put back. sortprogram is separate: it orders the
 * (start, end) pairs held in the shared SCHEDULE array, block by block.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.Graphs;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.Graphs.Implementation.Base;
using Caldelio;
using System.Resources;
namespace Caldelio
{
	public partial class Form_id_0506_fw_0112 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sorts seven blocks of SCHEDULE (indices 54–65, 66–77, 78–89, 90–101, 102–113, 114–125
		/// and 126–137) by bubble sort. Each block holds six (start, end) pairs and ends up in
		/// ascending order of start. A pair always moves as a unit, so an end value stays beside
		/// its own start, and no entry ever crosses from one block into another.
		/// </summary>
		private void sortprogram()
		{
			//program темп Прием площадки
			for (int x = 1; x < 11; x++)
			{
				// Because i is also increased inside the body, it takes only the even offsets 54,
				// 56, 58, 60 and 62, which gives five neighbour comparisons. At i = 62 the code
				// reads index 64 and writes up to index 65, the last end value of this block.
				for (int i = 54; i < 64; i++)
				{
					// Strict greater-than leaves pairs with equal starts in their existing order.
					// Example: a start of 300 at index 54 and 120 at index 56 are swapped, so 120
					// and its end move to 54–55.
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						// Both values of the later pair are saved first, because the next four
						// assignments overwrite them.
						long presunStart = SCHEDULE[i + 2];
						long presunKoniec = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = presunStart;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = presunKoniec;
					}

					// Second increment of i, making the step two so that i always points at a
					// start and i + 1 at its end.
					i++;
				}
				// The extra increment makes x run 1, 3, 5, 7, 9, which gives five passes. Each
				// pass settles at least one more pair at the top, so five passes are enough to
				// order six pairs.
				x++;
			}
			//program Больничный
			for (int x = 1; x < 11; x++)
			{
				// Same five-pass pair sort, applied to indices 66–77.
				for (int i = 66; i < 76; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						long presunStart = SCHEDULE[i + 2];
						long presunKoniec = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = presunStart;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = presunKoniec;
					}

					i++;
				}
				x++;
			}
			//program Отпуск
			for (int x = 1; x < 11; x++)
			{
				// Same pair sort for indices 78–89.
				for (int i = 78; i < 88; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						long presunStart = SCHEDULE[i + 2];
						long presunKoniec = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = presunStart;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = presunKoniec;
					}

					i++;
				}
				x++;
			}
			//program Режимы нагрева
			for (int x = 1; x < 11; x++)
			{
				// Same pair sort for indices 90–101.
				for (int i = 90; i < 100; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						long presunStart = SCHEDULE[i + 2];
						long presunKoniec = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = presunStart;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = presunKoniec;
					}

					i++;
				}
				x++;
			}
			//program Режим вентиляции
			for (int x = 1; x < 11; x++)
			{
				// Same pair sort for indices 102–113.
				for (int i = 102; i < 112; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						long presunStart = SCHEDULE[i + 2];
						long presunKoniec = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = presunStart;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = presunKoniec;
					}

					i++;
				}
				x++;
			}
			//program Режим вентиляции
			for (int x = 1; x < 11; x++)
			{
				// Same pair sort for indices 114–125; the label above repeats the one before it,
				// but the range is a different block.
				for (int i = 114; i < 124; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						long presunStart = SCHEDULE[i + 2];
						long presunKoniec = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = presunStart;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = presunKoniec;
					}

					i++;

				}

				x++;

			}
			//program Записи о событиях
			for (int x = 1; x < 11; x++)
			{
				// Last block, indices 126–137. At i = 134 the code reaches index 137.
				for (int i = 126; i < 136; i++)
				{
					if (SCHEDULE[i] > SCHEDULE[i + 2])
					{
						long presunStart = SCHEDULE[i + 2];
						long presunKoniec = SCHEDULE[i + 3];
						SCHEDULE[i + 2] = SCHEDULE[i];
						SCHEDULE[i] = presunStart;
						SCHEDULE[i + 3] = SCHEDULE[i + 1];
						SCHEDULE[i + 1] = presunKoniec;
					}

					i++;
				}
				x++;
			}
		}
		#region _ADR_EEPROM_0
		//ADR_EEPROM_0
		private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			// Every CheckedChanged and SelectedIndexChanged handler in this file calls
			// SetMaskValue only while allowwrite is true. When it is false the control still
			// changes on screen, but nothing is written.
			if(allowwrite)
			{
				// Bit 0x1 of target 45 is passed as both pattern and value when checked; when
				// unchecked the value is 0 under the same pattern.
				if(Chb_PresenceMode_Allowed_Comfort.Checked)
				{
					//М6 режим 1
					//LOW_B0:[0x1]   
					//M6 режим 1                                         
					SetMaskValue(1,1, 45);
				}
				else
				{
					//LOW_B0: [0x1]
					SetMaskValue(1,0, 45);
				}
			}
		}
		void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Precomfort uses bit 0x2 of target 45.
				if(Chb_PresenceMode_Allowed_Precomfort.Checked)
				{
					//М6 режим 2
					//LOW_B0 [0x2]   
					//M6 режим 2                                         
					SetMaskValue(2,2, 45);
				}
				else
				{
					//LOW_B0 [0x2]
					SetMaskValue(2,0, 45);
				}
			}
		}
		void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Economy uses bit 0x4 of target 45.
				if(Chb_PresenceMode_Allowed_Economy.Checked)
				{
					//М6 режим 4
					//LOW_B0 [0x4]  
					//M6 режим 4                                         
					SetMaskValue(4,4, 45);
				}
				else
				{
					//LOW_B0 [0x4]  
					SetMaskValue(4,0, 45);
				}
			}
		}
		void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Day writes the same bit 0x1 of target 45 as Comfort, so the hotel and house
				// checkboxes for that bit share one setting, and whichever handler runs last
				// decides it. Night shares 0x2 with Precomfort, and Depression shares 0x4 with
				// Economy.
				if(Chb_PresenceMode_Allowed_Day.Checked)
				{
					//М12 режим 1
					//LOW_B0:[0x1]   
					//М12 режим 1                                      
					SetMaskValue(1,1, 45);
				}
				else
				{
					//LOW_B0:[0x1]
					SetMaskValue(1,0, 45);
				}
			}
		}
		void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Night.Checked)
				{
					//М12 режим 2
					//LOW_B0 [0x2]   
					//М12 режим 2                                         
					SetMaskValue(2,2, 45);
				}
				else
				{
					//LOW_B0 [0x2]
					SetMaskValue(2,0, 45);
				}
			}
		}
		void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Depression.Checked)
				{
					//М12 M12 режим 4
					//LOW_B0 [0x4]  
					//М12 режим 4                                      
					SetMaskValue(4,4, 45);
				}
				else
				{
					//LOW_B0 [0x4]  
					SetMaskValue(4,0, 45);
				}
			}
		}
		void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Auto is bit 0x8 and Party below is bit 0x10, both on target 45.
				if(Chb_PresenceMode_Allowed_Auto.Checked)
				{
					//M6 режим 8
					//LOW_B0 [0x8]  
					//M6 режим 8                                          
					SetMaskValue(8,8, 45);
				}
				else
				{
					//LOW_B0 [0x8]  
					SetMaskValue(8,0, 45);
				}
			}
		}
		void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Party.Checked)
				{
					//LOW_B0 [0x10]
					//M6 режим 16
					SetMaskValue(16,16, 45);
				}
				else
				{
					//LOW_B0 [0x10]
					SetMaskValue(16,0, 45);
				}
			}
		}
		// Hotel Режимы присутствия
		void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// CheckedChanged also fires on the radio button that loses its check; the Checked
				// test means only the newly selected button writes. The value 32769 is 0x8001,
				// made of the high bit 0x8000 plus mode bit 0x1, sent to target 22.
				if(Rb_PresenceMode_SET_Comfort.Checked)
				{
					//M
					//команда установить оператора
					//15 0x8001
					SetMaskValue(65535,32769, 22);;
				}
			}
		}
		void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 32770 is 0x8002: the high bit plus mode bit 0x2.
				if(Rb_PresenceMode_SET_Precomfort.Checked)
				{
					//M
					//команда установить оператора
					//15 0x8002
					SetMaskValue(65535,32770, 22);;
				}
			}
		}
		void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 32772 is 0x8004: the high bit plus mode bit 0x4, to target 22.
				if(Rb_PresenceMode_SET_Economy.Checked)
				{
					//M
					//команда установить оператора
					//0xFFFF
					SetMaskValue(1048575,32772, 22);;
				}
			}
		}
		//House Режимы присутствия
		void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Day sends the same 0x8001 to target 22 as Comfort; the house and hotel buttons
				// of the same rank produce identical values.
				if(Rb_PresenceMode_SET_Day.Checked)
				{
					//M
					//команда установить оператора
					//15 0x8001
					SetMaskValue(65535,32769, 22);;
				}
			}
		}
		void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_PresenceMode_SET_Night.Checked)
				{
					//M
					//команда установить оператора
					//15 0x8002
					SetMaskValue(65535,32770, 22);;
				}
			}
		}
		void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 32772 is 0x8004, the same value as Economy.
				if(Rb_PresenceMode_SET_Depression.Checked)
				{
					//команда установить оператора
					//15 0x8004
					//0xFFFF
					SetMaskValue(65535,32772, 22);;
				}
			}
		}
		void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 32776 is 0x8008: the high bit plus mode bit 0x8.
				if(Rb_PresenceMode_SET_Auto.Checked)
				{
					//15 0x8008
					//M
					//команда установить оператора
					//0xFFFF
					SetMaskValue(65535,32776, 22);;
				}
			}
		}
		void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 32784 is 0x8010: the high bit plus mode bit 0x10.
				if(Rb_PresenceMode_SET_Party.Checked)
				{
					//команда установить оператора
					//15 0x8010
					//0xFFFF
					SetMaskValue(65535,32784, 22);;
				}
			}
		}
		//M9 Backup Temperature
		void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Target 44 holds one edit permission bit per checkbox. This file uses 0x1 through
				// 0x40, then 0x80 (Time), 0x100 (PresenceMode), 0x200 (FanMode) and 0x400
				// (TimeProgram).
				if(Chb_EditModes_TempCorrection.Checked)
				{
					//9
					//LOW_B0: [0x1]
					//поправка
					SetMaskValue(1,1, 44);;
				}
				else
				{
					//LOW_B0: [0x1]
					SetMaskValue(1,0, 44);	
				}
			}
		}
		void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_EditModes_DayTemp.Checked)
				{
					//9
					//LOW_B0: [0x2]   
					//реж День
					SetMaskValue(2,2, 44);;
				}
				else
				{
					//LOW_B0: [0x2]
					SetMaskValue(2,0, 44);
				}
			}
		}
		void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_EditModes_NightTemp.Checked)
				{
					//9
					//LOW_B0 [0x4]  
					//реж Ночь
					SetMaskValue(4,4, 44);
				}
				else
				{
					//LOW_B0 [0x4]
					SetMaskValue(4,0, 44);
				}
			}
		}
		void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_EditModes_DepressTemp.Checked)
				{
					//9                  
					//LOW_B0 [0x8]    
					//реж Вытеснение
					SetMaskValue(8,8, 44);
				}
				else
				{
					//LOW_B0 [0x8] 
					SetMaskValue(8,0, 44);
				}
			}
		}
		void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_EditModes_CoolingDayTemp.Checked)
				{
					//9
					//LOW_B0 [0x10]  
					//реж День охлаждение
					SetMaskValue(16,16, 44);
				}
				else
				{
					//LOW_B0 [0x10]
					SetMaskValue(16,0, 44);
				}
			}
		}
		void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_EditModes_CoolingNightTemp.Checked)
				{
					//9
					//LOW_B0 [0x20]   
					//реж Н05 охлаждение
					SetMaskValue(32,32, 44);
				}
				else
				{
					//LOW_B0 [0x20]   
					SetMaskValue(32,0, 44);
				}
			}
		}
		void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_EditModes_CoolingDepressTemp.Checked)
				{
					//9
					//LOW_B0 [0x40]   
					//реж Вытеснен 05охлаждение
					SetMaskValue(64,64, 44);
				}
				else
				{
					//LOW_B0 [0x40]   
					SetMaskValue(64,0, 44);
				}
			}
		}
		//M7
		void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 128 is bit 0x80 of target 44.
				if(Chb_EditModes_Time.Checked)
				{
					//LOW_B0 [0x80]
					//M7
					SetMaskValue(128,128, 44);
				}
				else
				{
					//LOW_B0 [0x80]
					SetMaskValue(128,0, 44);
				}
			}
		}
		//M8
		void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 1024 is bit 0x400 of target 44, above the 0x100 and 0x200 bits used by the next
				// two handlers.
				if(Chb_EditModes_TimeProgram.Checked)
				{
					//8
					//LOW_B0[0x400]  
					SetMaskValue(1024,1024, 44);
				}
				else
				{
					//LOW_B0[0x400] 
					SetMaskValue(1024,0, 44);
				}
			}
		}
		//M6
		void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 256 is bit 0x100 of target 44.
				if(Chb_EditModes_PresenceMode.Checked)
				{
					//LOW_B0[0x100]
					//6
					SetMaskValue(256,256, 44);
				}
				else
				{
					//LOW_B0[0x100]
					SetMaskValue(256,0, 44);
				}
			}
		}
		void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// 512 is bit 0x200 of target 44.
				if(Chb_EditModes_FanMode.Checked)
				{
					//LOW_B0[0x200]
					//14
					SetMaskValue(512,512, 44);
				}
				else
				{
					//LOW_B0[0x200]
					SetMaskValue(512,0, 44);
				}
			}
		}
		#endregion
		#region _ADR_EEPROM_1
		//ADR_EEPROM_1
		// Hotel режимы работы вентилятора
		void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			// Target 46 holds the allowed fan modes: 0x1 Auto, 0x2 Off, and 0x4, 0x8, 0x10 for
			// Man1 to Man3.
			if(allowwrite)
			{
				if(Chb_FanMode_Allowed_Auto.Checked)
				{
					//LOW_B0:[0x1]   
					//14 режим 0                                          
					SetMaskValue(1,1, 46);;
				}
				else
				{
					//LOW_B0:[0x1]
					SetMaskValue(1,0, 46);;
				}
			}
		}
		void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_FanMode_Allowed_Off.Checked)
				{
					//14 режим 1
					//LOW_B0 [0x2] 
					//М14 режим 1                                          
					SetMaskValue(2,2, 46);;
				}
				else
				{
					//LOW_B0 [0x2]
					SetMaskValue(2,0, 46);;
				}
			}
		}
		void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_FanMode_Allowed_Man1.Checked)
				{
					//14 режим 2
					//LOW_B0 [0x4] 
					//М14 режим 2                                          
					SetMaskValue(4,4, 46);;
				}
				else
				{
					//LOW_B0 [0x4] 
					SetMaskValue(4,0, 46);;
				}
			}
		}
		void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_FanMode_Allowed_Man2.Checked)
				{
					//14 режим 3
					//LOW_B0 [0x8] 
					//М14 режим 3                                          
					SetMaskValue(8,8, 46);;
				}
				else
				{
					//LOW_B0 [0x8]
					SetMaskValue(8,0, 46);;
				}
			}
		}
		void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_FanMode_Allowed_Man3.Checked)
				{
					//14 режим 4
					//LOW_B0 [0x10] 
					//М14 режим 4                                      
					SetMaskValue(16,16,46);;
				}
				else
				{
					//LOW_B0 [0x10] 
					SetMaskValue(16,0, 46);
				}
			}
		}
		// Hotel Режимы присутствия
		void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Fan mode selection uses the same layout as the presence modes, but on target 23.
				// Auto sends 0x8001, Off 0x8002, Man1 0x8004, Man2 0x8008 and Man3 0x8010.
				if(Rb_FanMode_Set_Auto.Checked)
				{
					//14
					//команда установить оператора
					//15 0x8001
					SetMaskValue(65535,32769, 23);;
				}
			}
		}
		void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_FanMode_Set_Off.Checked)
				{
					//14
					//команда установить оператора
					//15 0x8002
					SetMaskValue(65535,32770, 23);;
				}
			}
		}
		void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_FanMode_Set_Man1.Checked)
				{
					//14
					//команда установить оператора
					//15 0x8004
					SetMaskValue(65535,32772, 23);;
				}
			}
		}
		void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_FanMode_Set_Man2.Checked)
				{
					//14
					//команда установить оператора
					//15 0x8008
					SetMaskValue(65535,32776, 23);;
				}
			}
		}
		void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_FanMode_Set_Man3.Checked)
				{
					//14
					//команда установить оператора
					//15 0x8010
					SetMaskValue(65535,32784, 23);;
				}
			}
		}
		#region Controller Seting
		// Setings for port
		void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Pattern 17 (0x11) covers both parity bits, so each choice rewrites both: None
				// clears both, Even sets only 0x1, Odd sets only 0x10. Text is compared exactly,
				// so any other text writes nothing. The literal 04 is plain decimal 4, because C#
				// has no octal literals.
				if(Cb_SerialPortSettings_Parity.Text=="None")
				{
					//M4
					//LOW_B1[0x0] 
					SetMaskValue(17,0, 04);;
				}
				if(Cb_SerialPortSettings_Parity.Text=="Even")
				{
					//M4
					//LOW_B1[0x1] 
					//HIGH_B0[0x10]
					SetMaskValue(17,1, 04);;
				}
				if(Cb_SerialPortSettings_Parity.Text=="Odd")
				{
					//M4
					//LOW_B1[0x1] 
					//HIGH_B0[0x10]
					SetMaskValue(17,16, 04);;
				}
			}
		}
		void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Stop bits use bit 0x2 of target 4: One clears it and Two sets it. The parity
				// pattern 0x11 does not include 0x2, so the two combo boxes do not overwrite each
				// other.
				if(Cb_SerialPortSettings_StopBits.Text=="One")
				{
					//HIGH_B0 [0x2]
					//M4
					SetMaskValue(2,0, 04);;
				}
				if(Cb_SerialPortSettings_StopBits.Text=="Two")
				{
					//HIGH_B0 [0x2]
					//M4
					SetMaskValue(2,2, 04);;
				}
			}
		}
		//Controller settings
		#region M25 Controller Settings M25 Общие настройки
		//8 бит
		void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Bit 0x1 of target 25 is inverted: Hotel writes 0 and House writes 1. The same
				// branch enables groupBox9 and disables groupBox10, or the reverse, so only one
				// group of controls is usable. While allowwrite is false, neither the bit nor the
				// group boxes change.
				if(Rb_ControllerSettings_PresenceMode_Hotel.Checked)
				{
					//LOW_B0[0x1]
					//M25
					SetMaskValue(1,0, 25);
					groupBox9.Enabled = true;
					groupBox10.Enabled = false;
				}
				else
				{
					//LOW_B0[0x1]
					//M25
					SetMaskValue(1,1, 25);
					groupBox10.Enabled = true;
					groupBox9.Enabled = false;
				}
			}
		}
		void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Bit 0x2 of target 25.
				if(Rb_ControllerSettings_TempCorr_Absolute.Checked)
				{
					//LOW_B0[0x2]
					//поправка обсолют M25
					SetMaskValue(2,2, 25);
				}
				else
				{
					//LOW_B0[0x2]
					SetMaskValue(2,0, 25);
				}
			}
		}
		// 4
		void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Bit 0x4 of target 25; the cooling handler below uses 0x8.
				if(Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
				{
					//LOW_B0[0x4]
					//Остановка вентилятора при нагрегании M25
					SetMaskValue(4,4, 25);;
				}
				else
				{
					//LOW_B0[0x4]
					SetMaskValue(4,0, 25);;
				}
			}
		}
		void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
				{
					//LOW_B0[0x8]
					//Остановка вентилятора при охлаждении M25
					SetMaskValue(8,8, 25);
				}
				else
				{
					//LOW_B0[0x8]
					SetMaskValue(8,0, 25);
				}
			}
		}
		//5  4
		void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Pattern 48 (0x30) covers two bits that encode the number of fan stages: 1 stage
				// writes 0x20, 2 stages write 0x10, and 3 stages write 0. Each choice therefore
				// also clears the other bit.
				if(Rb_ControllerSettings_NumberFanStage_1.Checked)
				{
					//данные 2Вентилятор ...
					//LOW_B0[0x20]
					//M25
					SetMaskValue(48,32, 25);
				}
			}
		}
		void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_NumberFanStage_2.Checked)
				{
					//данные  Вентилятор ...
					//LOW_B0[0x10]
					//M25
					SetMaskValue(48,16, 25);
				}
			}
		}
		void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_NumberFanStage_3.Checked)
				{
					//Вентилятор трехскоростной
					//LOW_B0[0x0]
					//M25
					SetMaskValue(48,0, 25);	
				}
			}
		}
		//6
		void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Bit 0x40 of target 25.
				if(Rb_ControllerSettings_ValveExercise_On.Checked)
				{
					//M25
					//LOW_B0[0х40]
					//Тренаж клапанов вкл
					SetMaskValue(64,64, 25);
				}
				else
				{
					//M25
					//LOW_B0[0х40]
					//Тренаж клапанов вкл
					SetMaskValue(64,0, 25);
				}
			}
		}
		void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Bit 0x80 of target 25.
				if(Rb_ControllerSettings_ValvePolarity_NO.Checked)
				{
					//LOW_B0[0x80]
					//клапан DO 9
					//данные N.O
					SetMaskValue(128,128, 25);
				}
				else
				{
					//LOW_B0[0x80]
					SetMaskValue(128,0, 25);
				}
			}
		}
		//7	
		void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				//HIGH_B0[0x20]
				if(Rb_ControllerSettings_ValvePolarityDO2_NO.Checked)
				{
					//Полярность DO2
					//клапан DO 7
					//данные N.O
					SetMaskValue(32,32, 28);
				}
				else
				{
					//Полярность DO2
					//HIGH_B0[0x20]
					SetMaskValue(32,0, 28);
				}
			}
		}
		void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Bit 0x1 of target 28.
				if(Rb_ControllerSettings_AutoResetFan_Enable.Checked)
				{
					//LOW_B0[0x1]
					//автосброс вентилятора 
					SetMaskValue(1,1, 28);
				}
				else
				{
				//LOW_B0[0x1]
					SetMaskValue(1,0, 28);
				}
			}
		}
		void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Pattern 65282 is 0xFF02. Enabling passes value 2, so bits 0xFF00 are written as
				// zero while 0x2 is set. Disabling passes pattern 2 only, leaving the high byte as
				// it is.
				if(Rb_ControllerSettings_Slave_Enable.Checked)
				{
					//11
					//14
					//HIGH_B0[0x1] 
					//LOW_B0[0x2]
					//Slave
					SetMaskValue(65282,2, 28);
					// The slave number box shows 0 and is locked while slave mode is on. Turning
					// slave mode off unlocks the box but leaves the 0 in it.
					Tb_ControllerSettings_NumberOfSlave.Text="0";
					Tb_ControllerSettings_NumberOfSlave.Enabled=false;
				}
				else
				{
					//LOW_B0[0x2]
					//slave
					SetMaskValue(2,0, 28);
					Tb_ControllerSettings_NumberOfSlave.Enabled=true;
				}
			}
		}
		//8
		void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Target 40 has three independent display bits: 0x1 temperature, 0x2 outside
				// temperature and 0x4 time. Any combination can be chosen.
				if(Chb_ControllerSettings_ShowMode_Temp.Checked)
				{
					//LOW_B0[0x1]
					//Данные Текущая температура
					//M40
					SetMaskValue(1,1, 40);
				}
				else
				{
					//LOW_B0[0x1]
					//M40
					SetMaskValue(1,0, 40);
				}
			}
		}
		void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_ControllerSettings_ShowMode_OutTemp.Checked)
				{
					//LOW_B0[0x2]
					//Наружняя температура
					//M40
					SetMaskValue(2,2, 40);
				}
				else
				{
					//LOW_B0[0x2]
					//M40
					SetMaskValue(2,0, 40);	
				}
			}
		}
		void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_ControllerSettings_ShowMode_Time.Checked)
				{
					//LOW_B0[0x4]
					//Данные Текущее время
					//M40
					SetMaskValue(4,4, 40);
				}
				else
				{
					//LOW_B0[0x4]
					//M40
					SetMaskValue(4,0, 40);
				}
			}
		}
		void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Bit 0x4 of target 28. Target 28 also uses 0x1, 0x2, 0x8, 0x10 and 0x20 in this
				// file.
				if(Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
				{
					//HIGH_B0[0x4]
					//DI2 Авария по давлению  
					SetMaskValue(4,4, 28);	
				}
				else
				{
					//HIGH_B0[0x4]
					SetMaskValue(4,0, 28);	
				}
			}
		}
		void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Bit 0x8 of target 28.
				if(Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
				{
					//HIGH_B0[0x8]
					//Сброс поправки температуры 
					SetMaskValue(8,8, 28);	
				}
				else
				{
					//HIGH_B0[0x8]
					SetMaskValue(8,0, 28);	
				}
			}
		}
		void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// On/off regulation sets bit 0x10 of target 28; the other choice clears it.
				if(Rb_ControllerSettings_RegulationType_OnOff.Checked)
				{
					//HIGH_B0[0x10]
					//10
					//вытяжка nv/v
					SetMaskValue(16,16, 28);	
				}
				else
				{
					//HIGH_B0[0x10]
					//11
					//вытяжка pwm
					SetMaskValue(16,0, 28);	
				}
			}
		}
		void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				// Pattern 255 covers the low byte of target 42, which takes the code 0 (none), 1
				// (presence) or 2 (fan).
				if(Rb_ControllerSettings_QuickEditMode_None.Checked)
				{
					//LOW_B1[0xFF]
					SetMaskValue(255,0, 42);
				}
			}
		}
		void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_QuickEditMode_Presence.Checked)
				{
					//LOW_B1[0xFF]
					SetMaskValue(255,1, 42);
				}
			}
		}
		void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_QuickEditMode_Fan.Checked)
				{
					//LOW_B1[0xFF]
					SetMaskValue(255,2, 42);
				}
			}
		}
		#endregion
		#region M41 Controller Settings M41 настройка контраста экрана
		//9
		void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
		{
			// lastvalue is a single field shared by every text box in this file. Each Enter
			// handler stores its own box's text so that a rejected entry can be restored.
			// Restoring therefore depends on Enter having fired for the same box.
			lastvalue=Tb_ControllerSettings_ShowTime.Text;
		}
		void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
		{
			try{
				// Only the Enter key commits; other keys do nothing. Unlike the checkbox handlers,
				// this handler and the Leave handler write without checking allowwrite.
				if(e.KeyCode==Keys.Enter)
				{
					// The text is parsed with the current culture, and & evaluates both sides.
					// Valid input is 0 to 25.5. Non-numeric text throws and is handled by the
					// catch below.
					if((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5)&(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0))
					{	
						// Locking the form instance keeps this write and the lastvalue update from
						// interleaving with other code that locks the same form.
						lock(this)
						{
							//0-25,5
							//LOW_B0[0xFF]
							//M41
							ushort value = Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10));
							// The value is in tenths: 12.3 × 10 is rounded to the nearest whole
							// number by Convert.ToInt64, giving 123. 25.5 gives 255, the largest
							// number that fits pattern 255.
							SetMaskValue(255,value, 41);
							lastvalue=Tb_ControllerSettings_ShowTime.Text;
						}
					}
					else
					{
						string message = "Only number (0 -> 25.5)";
						string caption = "Show time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						// The dialog is modal and its result is unused. The rejected text is
						// replaced only after the user closes the dialog.
						System.Windows.Forms.DialogResult result = MessageBox.Show( message,caption,buttons);
						Tb_ControllerSettings_ShowTime.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				// Parse or conversion failures, such as empty text or letters, get the same
				// message and restore as an out-of-range number.
				string message = "Only number (0 -> 25.5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result = MessageBox.Show( message,caption,buttons);
				Tb_ControllerSettings_ShowTime.Text=lastvalue;
			}
		}
		void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
		{
			try{
					// Leaving the box repeats the check and write done on Enter, so a value
					// confirmed with Enter is sent again when focus moves away.
					if((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5)&(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)){
	
						lock(this)
						{
							//0-25,5
							//LOW_B0[0xFF]
							//M41
							ushort value = Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10));
							SetMaskValue(255,value, 41);
							lastvalue=Tb_ControllerSettings_ShowTime.Text;
						}
					}else
					{
						string message = "Only number (0 -> 25.5)";
						string caption = "Show time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result = MessageBox.Show( message,caption,buttons);
						Tb_ControllerSettings_ShowTime.Text=lastvalue;
					}
				}
			catch(Exception)
				{
				string message = "Only number (0 -> 25.5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result = MessageBox.Show( message,caption,buttons);
				Tb_ControllerSettings_ShowTime.Text=lastvalue;
				}
			}
		#endregion
		#endregion
		#region _M43_LOW_B1
		//10
		void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
		{
			// Stores this box's text in the shared lastvalue before editing.
			lastvalue=Tb_ControllerSettings_LongPushTime.Text;
		}
		void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
	{
			try
			{
				// Same Enter-key commit as the show time box, but for target 43.
				if(e.KeyCode==Keys.Enter)
				{
					if((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)<=25.5)&(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)>=0))
					{
						lock(this)
						{
							//0-25,5
							//LOW_B0[0xFF]
							//M43
							ushort value = Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10));
							SetMaskValue(255,value, 43);
							lastvalue=Tb_ControllerSettings_LongPushTime.Text;
						}
					}
					else
					{
						// This message writes the bound as 25,5, but parsing still follows the
						// current culture.
						string message = "Only number (0 -> 25,5)";
						string caption = "Long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result = MessageBox.Show( message,caption,buttons);
						Tb_ControllerSettings_LongPushTime.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{
				 string message = "Only number (0 -> 25,5)";
				 string caption = "Long push time";
				 MessageBoxButtons buttons = MessageBoxButtons.OK;
				 System.Windows.Forms.DialogResult result = MessageBox.Show( message,caption,buttons);
			 Tb_ControllerSettings_LongPushTime.Text=lastvalue;
			}
		}
		void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
		{
			try{
				// Leave repeats the range check and writes target 43 again.
				if((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)<=25.5)&(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)>=0))
				{
					lock(this)
					{
						//0-25,5
						//LOW_B0[0xFF]
						//M43
						ushort value = Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10));
						SetMaskValue(255,value, 43);
						lastvalue=Tb_ControllerSettings_LongPushTime.Text;
					}
				}
				else
				{
					// Out-of-range text is replaced with lastvalue after the dialog closes.
					string message = "Only number (0 -> 25,5)";
					string caption = "Long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result = MessageBox.Show( message,caption,buttons);
					Tb_ControllerSettings_LongPushTime.Text=lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result = MessageBox.Show( message,caption,buttons);
				Tb_ControllerSettings_LongPushTime.Text=lastvalue;
			}
		}
		//11
		void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
	{
			// Stores this box's text in the shared lastvalue, like the other Enter handlers.
			lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
		}
		#endregion
		#endregion
	}
}
