/*
 * Handles the form's configuration controls and turns each choice into calls to SetMaskValue with
 * a mask, a value and a number that picks the target word. Word 5 holds the analog input ranges,
 * words 9 and 6 hold digital input latching and the zero bits, and word 3 holds the baud rate. The
 * range, latch and baud handlers act only while allowwrite is true, so a selection change made
 * while it is false writes nothing. ReadingTimer is switched off around modal prompts and during
 * the initialization sequence, then switched back on. The relay timers, the EEPROM button and the
 * refresh menu item forward to SetRelayValue, writealltoeeprom and readsettings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
	public partial class Form_id_8101_fw_0100: System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets the range of analog input 5 in the low nibble of word 5 (mask 0x0F). The codes are
		/// 1 for Pt1000 and Pt1000/3850, 2 for 0-10V, 3 for 0-1600Ohm and both Ni1000 options, and
		/// 5 for 0-5000Ohm. Text that matches no option writes nothing and leaves the unit label
		/// AI5Jednotka unchanged.
		/// </summary>
		private void CbRozsah5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While allowwrite is false, a selection change updates only the combo box and makes
			// no SetMaskValue call.
			if(allowwrite)
			{
				if(CbRozsah5.Text == "Pt1000")
				{
					// ReadingTimer is stopped before the modal message box so its ticks do not
					// fire while the user confirms the wiring. MessageBox.Show blocks until OK is
					// pressed.
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);
					// Mask 0x0F with value 0x01 is the same pair the Pt1000/3850 branch writes, so
					// the two options send the same code.
					SetMaskValue(0x0F,0x01,5);
					AI5Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}
				else if(CbRozsah5.Text == "0-10V")
				{
					// In this branch and several below, the timer is turned back on before the
					// range write and the unit label update rather than after them.
					ReadingTimer.Enabled = false;
					string message = "Check if voltage sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					// Code 2 in the low nibble selects the voltage range, and the unit label
					// switches to V.
					SetMaskValue(0x0F,0x02,5);
					AI5Jednotka.Text = "V";
				}
				else if(CbRozsah5.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					// Code 3 is shared with both Ni1000 options below; only the unit label
					// differs, Ohm here and °C there.
					SetMaskValue(0x0F,0x03,5);
					AI5Jednotka.Text = "Ohm";
				}
				else if(CbRozsah5.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);
					// Code 5 (binary 0101) is the only code here with two bits set.
					SetMaskValue(0x0F,0x05,5);
					AI5Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}
				else if(CbRozsah5.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					// Ni1000/5000 sends the same code 0x03 as 0-1600Ohm; only the label differs,
					// °C instead of Ohm.
					SetMaskValue(0x0F,0x03,5);
					AI5Jednotka.Text = "°C";
				}
				else if(CbRozsah5.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					// Ni1000/6180 also sends code 0x03, so the two Ni1000 options cannot be told
					// apart by this write alone.
					SetMaskValue(0x0F,0x03,5);
					AI5Jednotka.Text = "°C";
				}
				else if(CbRozsah5.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0x0F,0x01,5);
					AI5Jednotka.Text = "°C";
				}
			}
			
		}


		/// <summary>
		/// Input 6 uses bits 4–7 of word 5 (mask 0xF0), with the input-5 codes shifted left by
		/// four: 1 becomes 0x10, 2 becomes 0x20, 3 becomes 0x30 and 5 becomes 0x50. Its unit label,
		/// AI6Jednotka, follows the same choices as input 5.
		/// </summary>
		private void CbRozsah6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same allowwrite guard as input 5; unmatched text writes nothing.
			if(allowwrite)
			{
				if(CbRozsah6.Text == "Pt1000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);
					// 0x10 under mask 0xF0 is the Pt1000 code 1 placed in the second nibble.
					SetMaskValue(0xF0,0x10,5);
					AI6Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}
				else if(CbRozsah6.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if voltage sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF0,0x20,5);
					AI6Jednotka.Text = "V";
				}
				else if(CbRozsah6.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF0,0x30,5);
					AI6Jednotka.Text = "Ohm";
				}
				else if(CbRozsah6.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);
					// 0x50 under mask 0xF0 is code 5 shifted left by four bits.
					SetMaskValue(0xF0,0x50,5);
					AI6Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}
				else if(CbRozsah6.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF0,0x30,5);
					AI6Jednotka.Text = "°C";
				}
				else if(CbRozsah6.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF0,0x30,5);
					AI6Jednotka.Text = "°C";
				}
				else if(CbRozsah6.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF0,0x10,5);
					AI6Jednotka.Text = "°C";
				}
			}
		}

		/// <summary>
		/// Input 7 uses bits 8–11 of word 5 (mask 0xF00). For example, 0-5000Ohm sends 0x500, which
		/// is code 5 shifted left by eight.
		/// </summary>
		private void CbRozsah7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbRozsah7.Text == "Pt1000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);
					// 0x100 under mask 0xF00 is code 1 in the third nibble.
					SetMaskValue(0xF00,0x100,5);
					AI7Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}
				else if(CbRozsah7.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if voltage sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF00,0x200,5);
					AI7Jednotka.Text = "V";
				}
				else if(CbRozsah7.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF00,0x300,5);
					AI7Jednotka.Text = "Ohm";
				}
				else if(CbRozsah7.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);
					SetMaskValue(0xF00,0x500,5);
					AI7Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}
				else if(CbRozsah7.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					// Both Ni1000 branches send 0x300, the same value as 0-1600Ohm for this input.
					SetMaskValue(0xF00,0x300,5);
					AI7Jednotka.Text = "°C";
				}
				else if(CbRozsah7.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF00,0x300,5);
					AI7Jednotka.Text = "°C";
				}
				else if(CbRozsah7.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF00,0x100,5);
					AI7Jednotka.Text = "°C";
				}
			}
		}

		/// <summary>
		/// Input 8 uses the top nibble of word 5 (mask 0xF000), so Pt1000 sends 0x1000 and 0-10V
		/// sends 0x2000. Together with inputs 5–7, each input 5–8 has its own four-bit range field.
		/// </summary>
		private void CbRozsah8_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbRozsah8.Text == "Pt1000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);
					SetMaskValue(0xF000,0x1000,5);
					AI8Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}
				else if(CbRozsah8.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if voltage sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000,0x2000,5);
					AI8Jednotka.Text = "V";
				}
				else if(CbRozsah8.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000,0x3000,5);
					AI8Jednotka.Text = "Ohm";
				}
				else if(CbRozsah8.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					// This branch writes while the timer is still off and re-enables it as the
					// last step.
					SetMaskValue(0xF000,0x5000,5);
					AI8Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}
				else if(CbRozsah8.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000,0x3000,5);
					AI8Jednotka.Text = "°C";
				}
				else if(CbRozsah8.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000,0x3000,5);
					AI8Jednotka.Text = "°C";
				}
				else if(CbRozsah8.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;

					DialogResult result; 

					result= MessageBox.Show(message, caption, buttons);

					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000,0x1000,5);
					AI8Jednotka.Text = "°C";
				}
			}
		}

		/// <summary>
		/// Writes 0 and then 0x100 under mask 0x100 to word 9, so the bit is cleared and then set
		/// within one click. Buttons 2–8 do the same on bits 0x200 through 0x8000, and these are
		/// the same word-9 bits the matching latch combo handlers write.
		/// </summary>
		private void ButtonZero1_Click(object sender, System.EventArgs e)
		{
			// The clear is sent before the set; reversing the two calls would leave the bit at 0.
			SetMaskValue(0x100, 0x0000, 9);
			SetMaskValue(0x100, 0x100, 9);
		}

		private void ButtonZero2_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(0x200, 0x0000, 9);
			SetMaskValue(0x200, 0x200, 9);
		}

		private void ButtonZero3_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(0x400, 0x0000, 9);
			SetMaskValue(0x400, 0x400, 9);
		}

		private void ButtonZero4_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(0x800, 0x0000, 9);
			SetMaskValue(0x800, 0x800, 9);
		}

		private void ButtonZero5_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(0x1000, 0x0000, 9);
			SetMaskValue(0x1000, 0x1000, 9);
		}

		private void ButtonZero6_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(0x2000, 0x0000, 9);
			SetMaskValue(0x2000, 0x2000, 9);
		}

		private void ButtonZero7_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(0x4000, 0x0000, 9);
			SetMaskValue(0x4000, 0x4000, 9);
		}

		private void ButtonZero8_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(0x8000, 0x0000, 9);
			SetMaskValue(0x8000, 0x8000, 9);
		}

		/// <summary>
		/// Latching for digital input 1 uses two words. Bit 0x100 of word 9 is set for Log(1) and
		/// Log(0) and cleared for None. Bit 0x1 of word 6 holds the level: 1 for Log(1) and 0 for
		/// Log(0). None leaves word 6 untouched.
		/// </summary>
		private void CbLatchStateDI1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				// The three checks are separate ifs rather than an else chain, but the texts
				// differ, so at most one branch runs per event and unmatched text writes nothing.
				if(CbLatchStateDI1.Text == "Log(1)")
				{
					// In both level branches, word 9 is written before word 6.
					SetMaskValue(0x100, 0x100, 9);
					SetMaskValue(0x1, 0x1,6);
				}
				if(CbLatchStateDI1.Text == "Log(0)")
				{
					SetMaskValue(0x100, 0x100, 9);
					SetMaskValue(0x1, 0x0, 6);
				}
				if(CbLatchStateDI1.Text == "None")
				{
					SetMaskValue(0x100, 0x0, 9);
				}
			}
		}

		/// <summary>
		/// Same as input 1, using bit 0x200 in word 9 and bit 0x2 in word 6.
		/// </summary>
		private void CbLatchStateDI2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbLatchStateDI2.Text == "Log(1)")
				{
					SetMaskValue(0x200, 0x200, 9);
					SetMaskValue(0x2, 0x2,6);
				}
				if(CbLatchStateDI2.Text == "Log(0)")
				{
					SetMaskValue(0x200, 0x200, 9);
					SetMaskValue(0x2, 0x0, 6);
				}
				if(CbLatchStateDI2.Text == "None")
				{
					SetMaskValue(0x200, 0x0, 9);
				}
			}
		}

		/// <summary>
		/// Same scheme with bits 0x400 in word 9 and 0x4 in word 6. The word-9 bit is the input's
		/// word-6 bit shifted left by eight.
		/// </summary>
		private void CbLatchStateDI3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbLatchStateDI3.Text == "Log(1)")
				{
					SetMaskValue(0x400, 0x400, 9);
					SetMaskValue(0x4, 0x4,6);
				}
				if(CbLatchStateDI3.Text == "Log(0)")
				{
					SetMaskValue(0x400, 0x400, 9);
					SetMaskValue(0x4, 0x0, 6);
				}
				if(CbLatchStateDI3.Text == "None")
				{
					SetMaskValue(0x400, 0x0, 9);
				}
			}
		}

		/// <summary>
		/// Input 4 uses bit 0x800 in word 9 and bit 0x8 in word 6.
		/// </summary>
		private void CbLatchStateDI4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbLatchStateDI4.Text == "Log(1)")
				{
					SetMaskValue(0x800, 0x800, 9);
					SetMaskValue(0x8, 0x8,6);
				}
				if(CbLatchStateDI4.Text == "Log(0)")
				{
					SetMaskValue(0x800, 0x800, 9);
					SetMaskValue(0x8, 0x0, 6);
				}
				if(CbLatchStateDI4.Text == "None")
				{
					SetMaskValue(0x800, 0x0, 9);
				}
			}
		}

		/// <summary>
		/// Input 5 uses bit 0x1000 in word 9 and bit 0x10 in word 6.
		/// </summary>
		private void CbLatchStateDI5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbLatchStateDI5.Text == "Log(1)")
				{
					SetMaskValue(0x1000, 0x1000, 9);
					SetMaskValue(0x10, 0x10,6);
				}
				if(CbLatchStateDI5.Text == "Log(0)")
				{
					SetMaskValue(0x1000, 0x1000, 9);
					SetMaskValue(0x10, 0x0, 6);
				}
				if(CbLatchStateDI5.Text == "None")
				{
					SetMaskValue(0x1000, 0x0, 9);
				}
			}
		}

		/// <summary>
		/// Input 6 uses bit 0x2000 in word 9 and bit 0x20 in word 6.
		/// </summary>
		private void CbLatchStateDI6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbLatchStateDI6.Text == "Log(1)")
				{
					SetMaskValue(0x2000, 0x2000, 9);
					SetMaskValue(0x20, 0x20,6);
				}
				if(CbLatchStateDI6.Text == "Log(0)")
				{
					SetMaskValue(0x2000, 0x2000, 9);
					SetMaskValue(0x20, 0x0, 6);
				}
				if(CbLatchStateDI6.Text == "None")
				{
					SetMaskValue(0x2000, 0x0, 9);
				}
			}
		}

		/// <summary>
		/// Input 7 uses bit 0x4000 in word 9 and bit 0x40 in word 6.
		/// </summary>
		private void CbLatchStateDI7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbLatchStateDI7.Text == "Log(1)")
				{
					SetMaskValue(0x4000, 0x4000, 9);
					SetMaskValue(0x40, 0x40,6);
				}
				if(CbLatchStateDI7.Text == "Log(0)")
				{
					SetMaskValue(0x4000, 0x4000, 9);
					SetMaskValue(0x40, 0x0, 6);
				}
				if(CbLatchStateDI7.Text == "None")
				{
					SetMaskValue(0x4000, 0x0, 9);
				}
			}
		}

		/// <summary>
		/// Input 8 uses the top bit of word 9 (0x8000) and bit 0x80 of word 6.
		/// </summary>
		private void CbLatchStateDI8_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(CbLatchStateDI8.Text == "Log(1)")
				{
					SetMaskValue(0x8000, 0x8000, 9);
					SetMaskValue(0x80, 0x80,6);
				}
				if(CbLatchStateDI8.Text == "Log(0)")
				{
					SetMaskValue(0x8000, 0x8000, 9);
					// 0x00 is the same zero level the other handlers write as 0x0.
					SetMaskValue(0x80, 0x00, 6);
				}
				if(CbLatchStateDI8.Text == "None")
				{
					SetMaskValue(0x8000, 0x0, 9);
				}
			}
		}

		/// <summary>
		/// Hands straight to writealltoeeprom with no prompt and no check of allowwrite.
		/// </summary>
		private void BtWriteToEeprom_Click(object sender, System.EventArgs e)
		{
			writealltoeeprom();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// The four relay timers pass single-bit values, 1, 2, 4 and 8 for timers 1 to 4, so each
		/// timer addresses a different bit in SetRelayValue.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			SetRelayValue(1);
		}

		private void timer5_Tick(object sender, System.EventArgs e)
		{

		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			// Timer 2 passes 2, binary 10.
			SetRelayValue(2);
		}

		private void timer3_Tick(object sender, System.EventArgs e)
		{
			// Timer 3 passes 4, binary 100.
			SetRelayValue(4);
		}

		private void timer4_Tick(object sender, System.EventArgs e)
		{
			// Timer 4 passes 8, binary 1000.
			SetRelayValue(8);
		}
		
		/// <summary>
		/// Baud rates map to codes 10 to 17, from 1200 up to 115200.
		/// </summary>
		private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same allowwrite guard as the range handlers; while it is false, neither br nor word
			// 3 changes.
			if(allowwrite)
			{
				// The eight checks are independent ifs over distinct texts, so at most one
				// assignment to br happens.
				if(CbBaudrate.Text =="1200")
				{
					br = 10;
				}
				if(CbBaudrate.Text =="2400")
				{
					br = 11;
				}
				if(CbBaudrate.Text =="4800")
				{
					br = 12;
				}
				if(CbBaudrate.Text =="9600")
				{
					br = 13;
				}
				if(CbBaudrate.Text =="19200")
				{
					br = 14;
				}
				if(CbBaudrate.Text =="38400")
				{
					br = 15;
				}
				if(CbBaudrate.Text =="57600")
				{
					br = 16;
				}
				if(CbBaudrate.Text =="115200")
				{
					br = 17;
				}
				// The code goes into the high byte. For example, 9600 gives br = 13, and 13 << 8 =
				// 0x0D00, written to word 3 under mask 0xFF00, which leaves the low byte outside
				// the mask. If the text matches none of the eight rates, br keeps its earlier
				// value and that value is written again.
				ushort a = 0;
				a =(ushort)(br << 8);
				SetMaskValue(0xFF00, (ushort)(a), 3);
				// Sets the combo back to the standard window background once the write has been
				// issued.
				CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			}

		}

		/// <summary>
		/// Runs the whole initialization on the UI thread: iniceprom, then readiniceprom, then, if
		/// bit 1024 of longvalue is set, readsettings and kalibruj. nastavrozsah10v runs on either
		/// path. Application.DoEvents lets pending window messages, such as repaints, be handled
		/// around these steps.
		/// </summary>
		private void BtInitialization_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			// ReadingTimer stays off for the whole sequence so its ticks cannot interleave with
			// these calls.
			ReadingTimer.Enabled = false;
			Application.DoEvents();
			// The button stays hidden until the sequence ends, so it cannot be clicked again
			// meanwhile.
			BtInitialization.Visible = false;
			// The telegram limit is raised to 200 ms for the sequence and set back to 100 ms at
			// the end. The as-cast gives null if DriverParameters is not a ModbusDriverParameters,
			// and setting the property would then throw NullReferenceException.
			TbInitialization.Text="";
			(mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);
			ReadingTimer.Enabled = false;
			iniceprom();
			readiniceprom();
			// Bit 1024 (0x400) decides the path. For example, 1536 & 1024 = 1024 takes the
			// calibration branch, while 512 & 1024 = 0 logs that init mode must be set and skips
			// readsettings and kalibruj.
			if((Convert.ToInt32(longvalue) & 1024) > 0)
			{
				readsettings();
				TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
				kalibruj();
			}
			else
			{
				TbInitialization.AppendText("Must set init mode!\r\n");
				TbInitialization.AppendText("Calibration break!\r\n");
			}
			// Called on both paths, after the calibration branch or after the two warning lines.
			nastavrozsah10v();
			ReadingTimer.Enabled = true;
			Application.DoEvents();
			// The log line comes after the timer restarts, and the button reappears only after it.
			TbInitialization.AppendText("Finish!\r\n");
			BtInitialization.Visible = true;
			(mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100);
			ReadingTimer.Enabled = true;

		}

		/// <summary>
		/// Shows a notice, then unchecks the four calibration options and the two test options and
		/// logs the cancellation. The handler itself calls no driver method.
		/// </summary>
		private void BtAbortInitialization_Click(object sender, System.EventArgs e)
		{
			string message = "Wait for finish!";
			string caption = "Canceling...................";
			MessageBoxButtons buttons = MessageBoxButtons.OK;

			DialogResult result; 

			result= MessageBox.Show(message, caption, buttons);
			// These check boxes are cleared only after OK closes the notice.
			Calibration1600Ohm.Checked = false;
			Calibration5000Ohm.Checked = false;
			Calibration10V.Checked     = false;
			Calibration20mA.Checked    = false;
			CbAnalogOutputsTest.Checked   = false;
			CbRelaysTest.Checked          = false;
			TbInitialization.AppendText("Canceled by user!\r\n");
		}

		/// <summary>
		/// Reloads the displayed settings through readsettings, the same call the initialization
		/// path makes before kalibruj.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			readsettings();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on explicit disposal (disposing true), not when the call
			// comes from a finalizer. base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
