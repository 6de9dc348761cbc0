/*
 * Event handlers for a controller settings form that turn each user edit into a call to
 * SetMaskValue(mask, value, index), with a 16-bit value and a mask showing which bits the edit
 * means to change. Check boxes set or clear one bit, while radio buttons and combo boxes write a
 * code into a byte or a whole word. Numeric text boxes are parsed, range-checked and scaled before
 * sending. Every write is skipped while the allowwrite field is false. The text boxes share the
 * lastvalue field: Enter saves the current text, Return or Leave validates it, and a rejected
 * entry restores the saved text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime;
using System.IO.Ports;
using System.Threading;


namespace Caldelio
{
	public partial class Form_id_F060_fw_0210 : System.Windows.Forms.Form
	{
		

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register list window for the shown module. It passes false as the last
            // argument, where the open-settings handler below passes true; otherwise the two calls
            // are the same.
            FormRegisterList FRL = new FormRegisterList(frmTransfer, LbModul.Text , realadresamoduluUC300 , channel, false);
            FRL.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList FRL = new FormRegisterList(frmTransfer, LbModul.Text , realadresamoduluUC300 , channel, true);
            FRL.Show();
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The wide layout starts at 720x510 with the initialization group hidden. Only a
            // "service" program user gets the taller 720x630 window with that group shown.
            this.ChangeFormSize(720,510);
            this.PbMaxSize.Visible = false; this.PbMinSize.Visible = true;
            this.GbInitialization.Visible = false;
            if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(720, 630);
                this.GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // The narrow layout always hides the initialization group, whatever the user, and
            // swaps which resize button is visible.
            this.ChangeFormSize(310,510);
            this.PbMinSize.Visible = false; this.PbMaxSize.Visible = true;
            this.GbInitialization.Visible = false;
        }
		private void CbNewBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reads CbBaudrate, not the sender, and maps each rate to a code from 10 to 17. Text
			// that matches no listed rate leaves br at its previous value, so that value is sent
			// again.
			if(allowwrite)
			{
				if(CbBaudrate.Text == "1200")
				{
					br=10;
				}	
				if(CbBaudrate.Text == "2400")
				{
					br=11;
				}	
				if(CbBaudrate.Text == "4800")
				{
					br=12;
				}	
				if(CbBaudrate.Text == "9600")
				{
					br=13;
				}
				if(CbBaudrate.Text == "19200")
				{
					br=14;
				}	
				if(CbBaudrate.Text == "38400")
				{
					br=15;
				}	
				if(CbBaudrate.Text == "57600")
				{
					br=16;
				}
				if(CbBaudrate.Text == "115200")
				{
					br=17;
				}
				// The code goes into the high byte: 9600 gives 13, and 13 << 8 = 3328 (0x0D00).
				// The 0xFF00 mask keeps the write to that byte of index 3.
				ushort baudratevalue=(ushort)(br<<8);
				SetMaskValue(0xFF00,baudratevalue,3);
				// Clears any highlight the combo may carry, now that the new rate has been passed
				// on.
				CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			}
		}

		private void BtSynchronize_Click(object sender, System.EventArgs e)
		{
			TimeSynchronize();
		}

		private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				// CheckedChanged also fires on the button losing its check, so only the newly
				// checked option writes. Each presence option writes a full word to index 22;
				// 32769 is 0x8001, the top bit plus bit 0.
				if(Rb_PresenceMode_SET_Comfort.Checked == true)
				{
					SetMaskValue(0xFFFF,32769,(int)22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_PresenceMode_SET_Precomfort.Checked == true)
				{
					// 32770 is 0x8002: the top bit plus bit 1.
					SetMaskValue(0xFFFF,32770,(int)22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_PresenceMode_SET_Economy.Checked == true)
				{
					// 32772 is 0x8004: the top bit plus bit 2.
					SetMaskValue(0xFFFFF,32772,(int)22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_PresenceMode_SET_Day.Checked == true)
				{
					// Writes 0x8001 to index 22, the same word as the Comfort option.
					SetMaskValue(0xFFFF,32769,(int)22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_PresenceMode_SET_Night.Checked == true)
				{
					// Writes 0x8002 to index 22, the same word as the Precomfort option.
					SetMaskValue(0xFFFF,32770,(int)22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_PresenceMode_SET_Depression.Checked == true)
				{
					// Writes 0x8004 to index 22, the same word as the Economy option.
					SetMaskValue(0xFFFF,32772,(int)22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_PresenceMode_SET_Auto.Checked == true)
				{
					// 32776 is 0x8008: the top bit plus bit 3.
					SetMaskValue(0xFFFF,32776,(int)22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_PresenceMode_SET_Party.Checked == true)
				{
					// 32784 is 0x8010: the top bit plus bit 4.
					SetMaskValue(0xFFFF,32784,(int)22);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				// Allowed presence modes are single bits of index 45: checking sets the bit and
				// unchecking clears it, each under a one-bit mask.
				if(Chb_PresenceMode_Allowed_Comfort.Checked == true)
				{
					SetMaskValue(0x1,0x1,(int)45);
				}
				else
				{
					SetMaskValue(0x1,0x0,(int)45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Precomfort.Checked == true)
				{
					SetMaskValue(0x2,0x2,(int)45);
				}
				else
				{
					SetMaskValue(0x2,0x0,(int)45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Economy.Checked == true)
				{
					SetMaskValue(0x4,0x4,(int)45);
				}
				else
				{
					SetMaskValue(0x4,0x0,(int)45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Day.Checked == true)
				{
					// Uses bit 0x1 of index 45, the same bit as the Comfort check box, so the two
					// boxes change one shared bit.
					SetMaskValue(0x1,0x1,(int)45);
				}
				else
				{
					SetMaskValue(0x1,0x0,(int)45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Night.Checked == true)
				{
					// Uses bit 0x2 of index 45, the bit the Precomfort check box also writes.
					SetMaskValue(0x2,0x2,(int)45);
				}
				else
				{
					SetMaskValue(0x2,0x0,(int)45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Depression.Checked == true)
				{
					// Uses bit 0x4 of index 45, the bit the Economy check box also writes.
					SetMaskValue(0x4,0x4,(int)45);
				}
				else
				{
					SetMaskValue(0x4,0x0,(int)45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Auto.Checked == true)
				{
					// Bit 0x8 of index 45 belongs to this box alone.
					SetMaskValue(0x8,0x8,(int)45);
				}
				else
				{
					SetMaskValue(0x8,0x0,(int)45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Party.Checked == true)
				{
					// Bit 0x10 of index 45 belongs to this box alone.
					SetMaskValue(0x10,0x10,(int)45);
				}
				else
				{
					SetMaskValue(0x10,0x0,(int)45);
				}
			}
		}

		private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{ 
				// Editable modes are single bits of index 44. These handlers use 0x1, 0x2, 0x4,
				// 0x8, 0x80, 0x100 and 0x400.
				if(Chb_EditModes_TempCorrection.Checked == true)
				{
					SetMaskValue(0x1,0x1,(int)44);
				}
				else
				{
					SetMaskValue(0x1,0x0,(int)44);
				}
			}
		}

		private void Chb_EditModes_DayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{ 
				if(Chb_EditModes_DayTemp.Checked == true)
				{
					SetMaskValue(0x2,0x2,(int)44);
				}
				else
				{
					SetMaskValue(0x2,0x0,(int)44);
				}
			}
		}

		private void Chb_EditModes_NightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{ 
				if(Chb_EditModes_NightTemp.Checked == true)
				{
					SetMaskValue(0x4,0x4,(int)44);
				}
				else
				{
					SetMaskValue(0x4,0x0,(int)44);
				}
			}
		}

		private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{ 
				if(Chb_EditModes_DepressTemp.Checked == true)
				{
					SetMaskValue(0x8,0x8,(int)44);
				}
				else
				{
					SetMaskValue(0x8,0x0,(int)44);
				}
			}
		}

		private void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{ 
				if(Chb_EditModes_Time.Checked == true)
				{
					// Jumps to bit 0x80; bits 0x10 to 0x40 of index 44 are not written by this
					// file.
					SetMaskValue(0x80,0x80,(int)44);
				}
				else
				{
					SetMaskValue(0x80,0x0,(int)44);
				}
			}
		}

		private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{ 
				if(Chb_EditModes_TimeProgram.Checked == true)
				{
					// Bit 0x400 is set here, while the presence-mode box below uses 0x100.
					SetMaskValue(0x400,0x400,(int)44);
				}
				else
				{
					SetMaskValue(0x400,0x0,(int)44);
				}
			}
		}

		private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{ 
				if(Chb_EditModes_PresenceMode.Checked == true)
				{
					SetMaskValue(0x100,0x100,(int)44);
				}
				else
				{
					SetMaskValue(0x100,0x0,(int)44);
				}
			}
		}
		

		private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				// One handler serves both outcomes: checking Hotel clears bit 0 of index 25, and
				// unchecking it sets the bit. The two group boxes are swapped so only the matching
				// group can be edited.
				if(Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
				{
					SetMaskValue(0x1,0x0,(int)25);
					// groupBox9 goes with the cleared bit and groupBox10 with the set bit.
					groupBox9.Enabled=true;
					groupBox10.Enabled=false;
				}
				else
				{
					SetMaskValue(0x1,0x1,(int)25);
					// These enable flags change only while allowwrite is true, so a change made
					// while writes are off leaves the groups as they were.
					groupBox10.Enabled=true;
					groupBox9.Enabled=false;
				}
			}
		}

		private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				// Each two-way option in index 25 is one bit written from this button's checked
				// state. The unchecked branch covers the other option of the pair, since its
				// selection unchecks this one.
				if(Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
				{
					SetMaskValue(0x2,0x2,(int)25);
				}
				else
				{
					SetMaskValue(0x2,0x0,(int)25);
				}
			}
		}

		private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_ValveExercise_On.Checked == true)
				{
					// Bit 0x10 of index 25. Bits 0x4 and 0x8 are not touched by this file.
					SetMaskValue(0x10,0x10,(int)25);
				}
				else
				{
					SetMaskValue(0x10,0x0,(int)25);
				}
			}
		}

		private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
				{
					// Bit 0x20 of index 25.
					SetMaskValue(0x20,0x20,(int)25);
				}
				else
				{
					SetMaskValue(0x20,0x0,(int)25);
				}
			}
		}

		private void Rb_ControllerSettings_TracingRegulation_ON_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_TracingRegulation_ON.Checked == true)
				{
					// Bit 0x40 of index 25.
					SetMaskValue(0x40,0x40,(int)25);
				}
				else
				{
					SetMaskValue(0x40,0x0,(int)25);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				// Show-mode flags are bits of index 40: temperature 0x1, outside temperature 0x2,
				// time 0x4, regulation temperature 0x8 and correction 0x10.
				if(Chb_ControllerSettings_ShowMode_Temp.Checked == true)
				{
					SetMaskValue(0x1,0x1,(int)40);
				}
				else
				{
					SetMaskValue(0x1,0x0,(int)40);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_RegulationTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_ControllerSettings_ShowMode_RegulationTemp.Checked == true)
				{
					// Uses 0x8 although this box comes second in the file; the bits do not follow
					// the order of the handlers.
					SetMaskValue(0x8,0x8,(int)40);
				}
				else
				{
					SetMaskValue(0x8,0x0,(int)40);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
				{
					SetMaskValue(0x2,0x2,(int)40);
				}
				else
				{
					SetMaskValue(0x2,0x0,(int)40);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_ControllerSettings_ShowMode_Time.Checked == true)
				{
					SetMaskValue(0x4,0x4,(int)40);
				}
				else
				{
					SetMaskValue(0x4,0x0,(int)40);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_Tempcorr_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Chb_ControllerSettings_ShowMode_Tempcorr.Checked == true)
				{
					SetMaskValue(0x10,0x10,(int)40);
				}
				else
				{
					SetMaskValue(0x10,0x0,(int)40);
				}
			}
		}

		private void Rb_ControllerSettings_ControllerType_FloorController_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				// Controller type is a code of 0, 1 or 2 in the low byte of index 28, written only
				// by the newly checked button.
				if(Rb_ControllerSettings_ControllerType_FloorController.Checked == true)
				{
					SetMaskValue(0xFF,0x0,(int)28);
				}
			}
		}

		private void Rb_ControllerSettings_ControllerType_IRCExternalTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked == true)
				{
					SetMaskValue(0xFF,0x1,(int)28);
				}
			}
		}

		private void Rb_ControllerSettings_ControllerType_IRCAverageTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked == true)
				{
					SetMaskValue(0xFF,0x2,(int)28);
				}
			}
		}	
		
		private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
				{
					// Bit 0x80 of index 25, next to the other controller-setting bits above.
					SetMaskValue(0x80,0x80,(int)25);
				}
				else
				{
					SetMaskValue(0x80,0x0,(int)25);
				}
			}
		}

		private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				// Maps the combo text to a code in the low byte of index 42: None 0, Presence 1,
				// Fan mode 2. Any other text sends nothing.
				if(Cb_ControllerSettings_QuickEditMode.Text == "None")
				{
					SetMaskValue(0xFF,0x0,(int)42);
				}
				if(Cb_ControllerSettings_QuickEditMode.Text == "Presence")
				{
					SetMaskValue(0xFF,0x1,(int)42);
				}
				if(Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
				{
					SetMaskValue(0xFF,0x2,(int)42);
				}
			}
		}

		private void Tb_ControllerSettings_ShowTime_Enter(object sender, System.EventArgs e)
		{
			// Saves the text on entry so a rejected edit can be put back. lastvalue is one field
			// shared by every text box in this file, so each Enter replaces it.
			lastvalue=Tb_ControllerSettings_ShowTime.Text;
		}

		private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only Return triggers a write; all other keys pass through with no effect.
				if(e.KeyCode == System.Windows.Forms.Keys.Return )
				{
					// The allowed range is 0 to 25.5 so that the value times ten fits the low
					// byte: 25.5 gives 255.
					if(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)
					{
						// The lock is held around the write and the lastvalue update.
						Monitor.Enter(this);
						
						// Scales to tenths: 2.5 becomes 25. Convert.ToInt64 rounds half to even,
						// so 1.25 * 10 = 12.5 becomes 12.
						ushort showtimevalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10.0);
						SetMaskValue(0xFF,showtimevalue,(int)41);
						lastvalue=Tb_ControllerSettings_ShowTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						// Out-of-range input shows a message and restores the saved text without
						// sending anything.
						string message = "Only number (0 -> 25,5)";
						string caption = "Show time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_ControllerSettings_ShowTime.Text=lastvalue;
					}
				}	
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ShowTime.Text=lastvalue;
			}
		}

		private void Tb_ControllerSettings_ShowTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Repeats the Return-key logic on focus loss, so pressing Return and then leaving
				// the box sends the same value twice.
				if(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)
				{
					Monitor.Enter(this);
						
					ushort showtimevalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10.0);
					SetMaskValue(0xFF,showtimevalue,(int)41);
					lastvalue=Tb_ControllerSettings_ShowTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 25,5)";
					string caption = "Show time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_ShowTime.Text=lastvalue;
				}
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ShowTime.Text=lastvalue;
			}	
		}

		private void Tb_ControllerSettings_LongPushTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_ControllerSettings_LongPushTime.Text;
		}

		private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return )
				{
					if(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)>=0)
					{
						Monitor.Enter(this);
					
						// Long push time uses the same 0 to 25.5 range and tenths scale as show
						// time, written to the low byte of index 43.
						ushort longpushvalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10.0);
						SetMaskValue(0xFF,longpushvalue,(int)43);
						lastvalue=Tb_ControllerSettings_LongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 25,5)";
						string caption = "Long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_ControllerSettings_LongPushTime.Text=lastvalue;
					}
				}	
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_LongPushTime.Text=lastvalue;
			}
	
		}

		private void Tb_ControllerSettings_LongPushTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)>=0)
				{
					Monitor.Enter(this);
				
					ushort longpushvalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10.0);
					// Low byte of index 43; the super long push time handlers below fill the high
					// byte of the same index.
					SetMaskValue(0xFF,longpushvalue,(int)43);
					lastvalue=Tb_ControllerSettings_LongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 25,5)";
					string caption = "Long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_LongPushTime.Text=lastvalue;
				}
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_LongPushTime.Text=lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
		}

		private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return )
				{
					if(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)>=0)
					{
						Monitor.Enter(this);
					
						// Scaled the same way, then shifted into the high byte: 25.5 becomes 255,
						// and 255 << 8 gives 0xFF00. The 0xFF00 mask keeps the low byte written by
						// the long push handlers out of this write.
						ushort superlongpushvalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10.0);
						superlongpushvalue=(ushort)(superlongpushvalue<<8);
						SetMaskValue(0xFF00,superlongpushvalue,(int)43);
						lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
					}
				}	
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)>=0)
				{
					Monitor.Enter(this);
					
					ushort superlongpushvalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10.0);
					// Same high-byte packing as the Return handler: 1.0 becomes 10, shifted to
					// 0x0A00.
					superlongpushvalue=(ushort)(superlongpushvalue<<8);
					SetMaskValue(0xFF00,superlongpushvalue,(int)43);
					lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 25,5)";
					string caption = "Super long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
				}
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
			}

		}

		private void Tb_ControllerSettings_PBand_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_ControllerSettings_PBand.Text;
		}

		private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return )
				{
					// P band is sent as tenths in a full 16-bit word, so 6553.5 is the largest
					// value: 6553.5 * 10 = 65535.
					if(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)<=6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text)>=0)
					{
						Monitor.Enter(this);
						
						ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)*10.0);
						SetMaskValue(0xFFFF,ushortvalue,(int)26);
						lastvalue=Tb_ControllerSettings_PBand.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 6553,5)";
						string caption = "P band";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_ControllerSettings_PBand.Text=lastvalue;
					}
				}	
			}
			catch ( Exception ex ) 
			{
				// This parse-failure message gives a 0 to 65535 range, unlike the 0 to 6553.5
				// shown for out-of-range input.
				string message = "Only number (0 -> 65535)";
				string caption = "P band";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_PBand.Text=lastvalue;
			}
		}

		private void Tb_ControllerSettings_PBand_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)<=6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text)>=0)
				{
					Monitor.Enter(this);
					
					// Writes the whole word of index 26 under mask 0xFFFF.
					ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)*10.0);
					SetMaskValue(0xFFFF,ushortvalue,(int)26);
					lastvalue=Tb_ControllerSettings_PBand.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 6553,5)";
					string caption = "P band";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_PBand.Text=lastvalue;
				}
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 65535)";
				string caption = "P band";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_PBand.Text=lastvalue;
			}

		}

		private void Tb_ControllerSettings_Iconst_Enter(object sender, System.EventArgs e)
		{
			lastvalue=Tb_ControllerSettings_Iconst.Text;
		}

		private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return )
				{
					if(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)<=65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)>=0)
					{
						Monitor.Enter(this);
					
						// Convert.ToUInt16 rounds fractions to the nearest whole number, so 10.6
						// sends 11 and 65535.4 sends 65535. Both pass the range check above.
						ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
						SetMaskValue(0xFFFF,ushortvalue,(int)27);
						lastvalue=Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 65535)";
						string caption = "I const";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_ControllerSettings_Iconst.Text=lastvalue;
					}
				}	
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 65535)";
				string caption = "I const";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_Iconst.Text=lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)<=65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)>=0)
				{
					Monitor.Enter(this);
				
					// Same rounding and full-word write to index 27 as the Return-key handler.
					ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					SetMaskValue(0xFFFF,ushortvalue,(int)27);
					lastvalue=Tb_ControllerSettings_Iconst.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 65535)";
					string caption = "I const";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_ControllerSettings_Iconst.Text=lastvalue;
				}
			}
			catch ( Exception ex ) 
			{
				string message = "Only number (0 -> 65535)";
				string caption = "I const";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_Iconst.Text=lastvalue;
			}
		}

		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, System.EventArgs e)
		{
			// Saves the schedule-step text for restoring later, the same way as the other Enter
			// handlers.
			lastvalue=Tb_ControllerSettings_TimeSchedStep.Text;
		}
    }
}
