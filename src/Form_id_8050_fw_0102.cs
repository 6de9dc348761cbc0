/*
 * Lets a Windows Forms window configure and read an analog input module over Modbus. The eight
 * analog-input combo-box handlers each write a 4-bit range code into one nibble of register 4
 * (AI1–AI4) or register 5 (AI5–AI8) and set that channel's bit in register 14. They also store the
 * range's span and half-span in r1–r8 and d1–d8 and update the unit label. Two helpers use the
 * driver directly: one writes a fixed value to register 2, the other reads a given register and
 * retries when the quality flag reports an error. Both rely on the shared mStatus, mStatusItem,
 * attributes and mDriver fields, which are prepared by calling CreateAndRegisterVariables with the
 * register number before each read or write.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
	public partial class Form_id_8050_fw_0102 : Form
	{
		private void spankalib()
		{
			// Thread.Sleep blocks whichever thread calls this, for two seconds before register 2
			// is touched and for four seconds after the write is sent.
			System.Threading.Thread.Sleep(2000);
			
			CreateAndRegisterVariables(2);
			// The value read here is overwritten on the next line; the read fills attributes,
			// which the write below passes back with the new target value.
			longvalue = mStatus.GetInt64(ValueSelection.Pv, out attributes, ValueTransformation.Default);
			longvalue = 42304;
			// The fixed value is set as the Target, not the Pv, and only reaches the device when
			// WriteItem sends mStatusItem on the next line.
			mStatus.SetInt64Value(ValueSelection.Target, longvalue, attributes, ValueTransformation.Default);
			mDriver.WriteItem(mStatusItem);
			System.Threading.Thread.Sleep(4000);
		}

		/// <summary>
		/// Reads the given register into vysledek as a string, using the Negative value
		/// transformation. It makes up to three attempts and writes a line to TbInfo for each
		/// failed attempt.
		/// </summary>
		private void hodnotachannelu(int register)
		{
			System.Threading.Thread.Sleep(2000);

			CreateAndRegisterVariables(register);
			// UpdateItem refreshes mStatusItem from the device, so the Pv read next is the fresh
			// value rather than whatever was cached before.
			mDriver.UpdateItem(mStatusItem);
			vysledek = mStatus.GetInt64(ValueSelection.Pv,out attributes, ValueTransformation.Negative).ToString();

			// A reading counts as failed when bit value 2 of the quality byte is set. For example,
			// a quality of 0x02 or 0x06 counts as an error, while 0x04 does not.
			bool chyba = ((byte)attributes.Quality & 2) == 2;

			// First retry: refresh and read again, then recompute the error flag from the new
			// attributes.
			if (chyba){
				TbInfo.AppendText("Com error 1... read once more!(read half value)" + "\r\n");
				mDriver.UpdateItem(mStatusItem);
				vysledek = mStatus.GetInt64(ValueSelection.Pv,out attributes, ValueTransformation.Negative).ToString();
				chyba = ((byte)attributes.Quality & 2) == 2;
			}
			// Second retry, reached only if the first retry also reported an error.
			if (chyba){
				TbInfo.AppendText("Com error 2... read once more!(read half value)" + "\r\n");
				mDriver.UpdateItem(mStatusItem);
				vysledek = mStatus.GetInt64(ValueSelection.Pv,out attributes, ValueTransformation.Negative).ToString();
				chyba = ((byte)attributes.Quality & 2) == 2;
			}
			// After the third failed attempt nothing more is tried; vysledek keeps the last
			// reading even though its quality flag marks an error.
			if (chyba){
				TbInfo.AppendText("Com error 3... read once more!(read half value)" + "\r\n");
			}
		}			

		/// <summary>
		/// When allowwrite is false the handler does nothing at all, so changing the combo box
		/// while it is false writes no register and changes no label. The channel is chosen by
		/// comparing the displayed text; a text that matches no branch, at an index other than 6,
		/// also does nothing.
		/// </summary>
		private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbRangeAI1.Text == "-10+10V")
				{
					// r1 is the full span and d1 is half of it, in the unit shown on the label.
					// For -10+10V that is 20 and 10, so the range runs from -d1 to r1 - d1.
					r1 = 20;
					d1 = 10;

					//nastaveni rozsahu na modulu
					SetMaskValue(15, 10, 4);
					//zmena jednotek
					AnalogInputsUnit1.Text = "V";
					//nastaveni priznaku ze zmenen rozsah
					SetMaskValue(1, 1, 14);

				}
				else if (CbRangeAI1.Text == "-5+5V")
				{
					r1 = 10;
					d1 = 5;
					
					// Mask 15 covers the low nibble of register 4, and the range codes 10 to 15
					// fill it, one code per entry in this list.
					SetMaskValue(15, 11, 4);
					AnalogInputsUnit1.Text = "V";
					SetMaskValue(1, 1, 14);
				}
				else if (CbRangeAI1.Text == "-1+1V")
				{
					r1 = 2;
					d1 = 1;
					
					SetMaskValue(15, 12, 4);
					AnalogInputsUnit1.Text = "V";
					SetMaskValue(1, 1, 14);
				}
				else if (CbRangeAI1.Text == "-0.5+0.5V")
				{
					// This range is shown in mV, so the span is stored as 1000 and the half-span
					// as 500 rather than 1 and 0.5.
					r1 = 1000;
					d1 = 500;

					SetMaskValue(15, 13, 4);
					AnalogInputsUnit1.Text = "mV";
					SetMaskValue(1, 1, 14);
				}
				else if (CbRangeAI1.Text == "-0.15+0.15V")
				{
					r1 = 300;
					d1 = 150;

					SetMaskValue(15, 14, 4);
					AnalogInputsUnit1.Text = "mV";
					SetMaskValue(1, 1, 14);
				}
				else if (CbRangeAI1.Text == "-20+20mA")
				{
					r1 = 40;
					d1 = 20;
					
					SetMaskValue(15, 15, 4);
					AnalogInputsUnit1.Text = "mA";
					SetMaskValue(1, 1, 14);
				}
				else if (CbRangeAI1.SelectedIndex == 6)
				{
					AnalogInputsValue1.Text = "x";
					LbAnalogInputsHexAI1.Text = "x";
					AnalogInputsUnit1.Text = "x";
					SetMaskValue(1, 0, 14);		//vynulovani flagu o programu
				}
			}
		}
	
		/// <summary>
		/// Same scheme as AI1, one nibble higher in register 4: mask 240 is 0xF0, and each code is
		/// shifted left by 4. For example, -5+5V writes 176, which is 11 × 16.
		/// </summary>
		private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbRangeAI2.Text == "-10+10V")
				{
					r2 = 20;
					d2 = 10;

					//nastaveni rozsahu na modulu
					SetMaskValue(240, 160, 4);
					//zmena jednotek
					AnalogInputsUnit2.Text = "V";
					//nastaveni priznaku ze zmenen rozsah
					SetMaskValue(2, 2, 14);
				}
				else if (CbRangeAI2.Text == "-5+5V")
				{
					r2 = 10;
					d2 = 5;

					SetMaskValue(240, 176, 4);
					AnalogInputsUnit2.Text = "V";
					SetMaskValue(2, 2, 14);
				}
				else if (CbRangeAI2.Text == "-1+1V")
				{
					r2 = 2;
					d2 = 1;
					
					SetMaskValue(240, 192, 4);
					AnalogInputsUnit2.Text = "V";
					SetMaskValue(2, 2, 14);
				}
				else if (CbRangeAI2.Text == "-0.5+0.5V")
				{
					r2 = 1000;
					d2 = 500;
					
					SetMaskValue(240, 208, 4);
					AnalogInputsUnit2.Text = "mV";
					SetMaskValue(2, 2, 14);
				}
				else if (CbRangeAI2.Text == "-0.15+0.15V")
				{
					r2 = 300;
					d2 = 150;
					
					SetMaskValue(240, 224, 4);
					AnalogInputsUnit2.Text = "mV";
					SetMaskValue(2, 2, 14);
				}
				else if (CbRangeAI2.Text == "-20+20mA")
				{
					r2 = 40;
					d2 = 20;
					
					SetMaskValue(240, 240, 4);
					AnalogInputsUnit2.Text = "mA";
					SetMaskValue(2, 2, 14);
				}
				else if (CbRangeAI2.SelectedIndex == 6)
				{
					AnalogInputsValue2.Text = "x";
					LbAnalogInputsHexAI2.Text = "x";
					AnalogInputsUnit2.Text = "x";
					SetMaskValue(2, 0, 14);		//vynulovani flagu o programu
				}
			}
		}

		/// <summary>
		/// AI3 uses the third nibble of register 4: mask 3840 is 0xF00. For example, -5+5V writes
		/// 2816, which is 11 × 256. Its flag in register 14 is the bit with value 4.
		/// </summary>
		private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbRangeAI3.Text == "-10+10V")
				{
					r3 = 20;
					d3 = 10;

					//nastaveni rozsahu na modulu
					SetMaskValue(3840, 2560, 4);
					//zmena jednotek
					AnalogInputsUnit3.Text = "V";
					//nastaveni priznaku ze zmenen rozsah
					SetMaskValue(4, 4, 14);
				}
				else if (CbRangeAI3.Text == "-5+5V")
				{
					r3 = 10;
					d3 = 5;
					
					SetMaskValue(3840, 2816, 4);
					AnalogInputsUnit3.Text = "V";
					SetMaskValue(4, 4, 14);
				}
				else if (CbRangeAI3.Text == "-1+1V")
				{
					r3 = 2;
					d3 = 1;
					
					SetMaskValue(3840, 3072, 4);
					AnalogInputsUnit3.Text = "V";
					SetMaskValue(4, 4, 14);
				}
				else if (CbRangeAI3.Text == "-0.5+0.5V")
				{
					r3 = 1000;
					d3 = 500;
					
					SetMaskValue(3840, 3328, 4);
					AnalogInputsUnit3.Text = "mV";
					SetMaskValue(4, 4, 14);
				}
				else if (CbRangeAI3.Text == "-0.15+0.15V")
				{
					r3 = 300;
					d3 = 150;
					
					SetMaskValue(3840, 3584, 4);
					AnalogInputsUnit3.Text = "mV";
					SetMaskValue(4, 4, 14);
				}
				else if (CbRangeAI3.Text == "-20+20mA")
				{
					r3 = 40;
					d3 = 20;
					
					SetMaskValue(3840, 3840, 4);
					AnalogInputsUnit3.Text = "mA";
					SetMaskValue(4, 4, 14);
				}
				else if (CbRangeAI3.SelectedIndex == 6)
				{
					AnalogInputsValue3.Text = "x";
					LbAnalogInputsHexAI3.Text = "x";
					AnalogInputsUnit3.Text = "x";
					SetMaskValue(4, 0, 14);		//vynulovani flagu o programu
				}
			}
		}

		/// <summary>
		/// AI4 uses the top nibble of register 4: mask 61440 is 0xF000. For example, -5+5V writes
		/// 45056, which is 11 × 4096. Its flag in register 14 is the bit with value 8.
		/// </summary>
		private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbRangeAI4.Text == "-10+10V")
				{
					r4 = 20;
					d4 = 10;

					//nastaveni rozsahu na modulu
					SetMaskValue(61440, 40960, 4);
					//zmena jednotek
					AnalogInputsUnit4.Text = "V";
					//nastaveni priznaku ze zmenen rozsah
					SetMaskValue(8, 8, 14);
				}
				else if (CbRangeAI4.Text == "-5+5V")
				{
					r4 = 10;
					d4 = 5;
					SetMaskValue(61440, 45056, 4);
					AnalogInputsUnit4.Text = "V";
					SetMaskValue(8, 8, 14);
				}
				else if (CbRangeAI4.Text == "-1+1V")
				{
					r4 = 2;
					d4 = 1;
					SetMaskValue(61440, 49152, 4);
					AnalogInputsUnit4.Text = "V";
					SetMaskValue(8, 8, 14);
				}
				else if (CbRangeAI4.Text == "-0.5+0.5V")
				{
					r4 = 1000;
					d4 = 500;
					SetMaskValue(61440, 53248, 4);
					AnalogInputsUnit4.Text = "mV";
					SetMaskValue(8, 8, 14);
				}
				else if (CbRangeAI4.Text == "-0.15+0.15V")
				{
					r4 = 300;
					d4 = 150;
					SetMaskValue(61440, 57344, 4);
					AnalogInputsUnit4.Text = "mV";
					SetMaskValue(8, 8, 14);
				}
				else if (CbRangeAI4.Text == "-20+20mA")
				{
					r4 = 40;
					d4 = 20;
					SetMaskValue(61440, 61440, 4);
					AnalogInputsUnit4.Text = "mA";
					SetMaskValue(8, 8, 14);
				}
				else if (CbRangeAI4.SelectedIndex == 6)
				{
					AnalogInputsValue4.Text = "x";
					LbAnalogInputsHexAI4.Text = "x";
					AnalogInputsUnit4.Text = "x";
					SetMaskValue(8, 0, 14);	//vynulovani flagu o programu
				}
			}
		}

		/// <summary>
		/// AI5 to AI8 repeat the AI1 to AI4 nibble layout in register 5 instead of register 4.
		/// Their flags continue in register 14 with bit values 16, 32, 64 and 128.
		/// </summary>
		private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbRangeAI5.Text == "-10+10V")
				{
					r5 = 20;
					d5 = 10;

					//nastaveni rozsahu na modulu
					SetMaskValue(15, 10, 5);
					//zmena jednotek
					AnalogInputsUnit5.Text = "V";
					//nastaveni priznaku ze zmenen rozsah
					SetMaskValue(16, 16, 14);
				}
				else if (CbRangeAI5.Text == "-5+5V")
				{
					r5 = 10;
					d5 = 5;
					
					SetMaskValue(15, 11, 5);
					AnalogInputsUnit5.Text = "V";
					SetMaskValue(16, 16, 14);
				}
				else if (CbRangeAI5.Text == "-1+1V")
				{
					r5 = 2;
					d5 = 1;
					
					SetMaskValue(15, 12, 5);
					AnalogInputsUnit5.Text = "V";
					SetMaskValue(16, 16, 14);
				}
				else if (CbRangeAI5.Text == "-0.5+0.5V")
				{
					r5 = 1000;
					d5 = 500;
					
					SetMaskValue(15, 13, 5);
					AnalogInputsUnit5.Text = "mV";
					SetMaskValue(16, 16, 14);
				}
				else if (CbRangeAI5.Text == "-0.15+0.15V")
				{
					r5 = 300;
					d5 = 150;
					
					SetMaskValue(15, 14, 5);
					AnalogInputsUnit5.Text = "mV";
					SetMaskValue(16, 16, 14);
				}
				else if (CbRangeAI5.Text == "-20+20mA")
				{
					r5 = 40;
					d5 = 20;
					
					SetMaskValue(15, 15, 5);
					AnalogInputsUnit5.Text = "mA";
					SetMaskValue(16, 16, 14);
				}
				else if (CbRangeAI5.SelectedIndex == 5)
				{
					AnalogInputsValue5.Text = "x";
					LbAnalogInputsHexAI5.Text = "x";
					AnalogInputsUnit5.Text = "x";
					SetMaskValue(16, 0, 14);	//vynulovani flagu o programu
				}
			}
		}

		/// <summary>
		/// AI6 uses mask 240 in register 5; each code is the AI5 code × 16. Its flag in register 14
		/// is the bit with value 32.
		/// </summary>
		private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbRangeAI6.Text == "-10+10V")
				{
					r6 = 20;
					d6 = 10;

					//nastaveni rozsahu na modulu
					SetMaskValue(240, 160, 5);
					//zmena jednotek
					AnalogInputsUnit6.Text = "V";
					//nastaveni priznaku ze zmenen rozsah
					SetMaskValue(32, 32, 14);
				}
				else if (CbRangeAI6.Text == "-5+5V")
				{
					r6 = 10;
					d6 = 5;

					SetMaskValue(240, 176, 5);
					AnalogInputsUnit6.Text = "V";
					SetMaskValue(32, 32, 14);
				}
				else if (CbRangeAI6.Text == "-1+1V")
				{
					r6 = 2;
					d6 = 1;
					
					SetMaskValue(240, 192, 5);
					AnalogInputsUnit6.Text = "V";
					SetMaskValue(32, 32, 14);
				}
				else if (CbRangeAI6.Text == "-0.5+0.5V")
				{
					r6 = 1000;
					d6 = 500;
					
					SetMaskValue(240, 208, 5);
					AnalogInputsUnit6.Text = "mV";
					SetMaskValue(32, 32, 14);
				}
				else if (CbRangeAI6.Text == "-0.15+0.15V")
				{
					r6 = 300;
					d6 = 150;
					
					SetMaskValue(240, 224, 5);
					AnalogInputsUnit6.Text = "mV";
					SetMaskValue(32, 32, 14);
				}
				else if (CbRangeAI6.Text == "-20+20mA")
				{
					r6 = 40;
					d6 = 20;
					
					SetMaskValue(240, 240, 5);
					AnalogInputsUnit6.Text = "mA";
					SetMaskValue(32, 32, 14);
				}
				else if (CbRangeAI6.SelectedIndex == 5)
				{
					AnalogInputsValue6.Text = "x";
					LbAnalogInputsHexAI6.Text = "x";
					AnalogInputsUnit6.Text = "x";
					SetMaskValue(32, 0, 14);		//vynulovani flagu o programu
				}
			}
		}

		/// <summary>
		/// AI7 uses mask 3840 in register 5; each code is the AI5 code × 256. Its flag in register
		/// 14 is the bit with value 64.
		/// </summary>
		private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbRangeAI7.Text == "-10+10V")
				{
					r7 = 20;
					d7 = 10;

					//nastaveni rozsahu na modulu
					SetMaskValue(3840, 2560, 5);
					//zmena jednotek
					AnalogInputsUnit7.Text = "V";
					//nastaveni priznaku ze zmenen rozsah
					SetMaskValue(64, 64, 14);
				}
				else if (CbRangeAI7.Text == "-5+5V")
				{
					r7 = 10;
					d7 = 5;
					
					SetMaskValue(3840, 2816, 5);
					AnalogInputsUnit7.Text = "V";
					SetMaskValue(64, 64, 14);
				}
				else if (CbRangeAI7.Text == "-1+1V")
				{
					r7 = 2;
					d7 = 1;
					
					SetMaskValue(3840, 3072, 5);
					AnalogInputsUnit7.Text = "V";
					SetMaskValue(64, 64, 14);
				}
				else if (CbRangeAI7.Text == "-0.5+0.5V")
				{
					r7 = 1000;
					d7 = 500;
					
					SetMaskValue(3840, 3328, 5);
					AnalogInputsUnit7.Text = "mV";
					SetMaskValue(64, 64, 14);
				}
				else if (CbRangeAI7.Text == "-0.15+0.15V")
				{
					r7 = 300;
					d7 = 150;
					
					SetMaskValue(3840, 3584, 5);
					AnalogInputsUnit7.Text = "mV";
					SetMaskValue(64, 64, 14);
				}
				else if (CbRangeAI7.Text == "-20+20mA")
				{
					r7 = 40;
					d7 = 20;
					
					SetMaskValue(3840, 3840, 5);
					AnalogInputsUnit7.Text = "mA";
					SetMaskValue(64, 64, 14);
				}
				else if (CbRangeAI7.SelectedIndex == 5)
				{
					AnalogInputsValue7.Text = "x";
					LbAnalogInputsHexAI7.Text = "x";
					AnalogInputsUnit7.Text = "x";
					SetMaskValue(64, 0, 14);		//vynulovani flagu o programu
				}
			}
		}

		/// <summary>
		/// AI8 uses mask 61440 in register 5; each code is the AI5 code × 4096. Its flag in
		/// register 14 is the bit with value 128.
		/// </summary>
		private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbRangeAI8.Text == "-10+10V")
				{
					r8 = 20;
					d8 = 10;

					//nastaveni rozsahu na modulu
					SetMaskValue(61440, 40960, 5);
					//zmena jednotek
					AnalogInputsUnit8.Text = "V";
					//nastaveni priznaku ze zmenen rozsah
					SetMaskValue(128, 128, 14);
				}
				else if (CbRangeAI8.Text == "-5+5V")
				{
					r8 = 10;
					d8 = 5;
					SetMaskValue(61440, 45056, 5);
					AnalogInputsUnit8.Text = "V";
					SetMaskValue(128, 128, 14);
				}
				else if (CbRangeAI8.Text == "-1+1V")
				{
					r8 = 2;
					d8 = 1;
					SetMaskValue(61440, 49152, 5);
					AnalogInputsUnit8.Text = "V";
					SetMaskValue(128, 128, 14);
				}
				else if (CbRangeAI8.Text == "-0.5+0.5V")
				{
					r8 = 1000;
					d8 = 500;
					SetMaskValue(61440, 53248, 5);
					AnalogInputsUnit8.Text = "mV";
					SetMaskValue(128, 128, 14);
				}
				else if (CbRangeAI8.Text == "-0.15+0.15V")
				{
					r8 = 300;
					d8 = 150;
					SetMaskValue(61440, 57344, 5);
					AnalogInputsUnit8.Text = "mV";
					SetMaskValue(128, 128, 14);
				}
				else if (CbRangeAI8.Text == "-20+20mA")
				{
					r8 = 40;
					d8 = 20;
					SetMaskValue(61440, 61440, 5);
					AnalogInputsUnit8.Text = "mA";
					SetMaskValue(128, 128, 14);
				}
				else if (CbRangeAI8.SelectedIndex == 5)
				{
					AnalogInputsValue8.Text = "x";
					LbAnalogInputsHexAI8.Text = "x";
					AnalogInputsUnit8.Text = "x";
					SetMaskValue(128, 0, 14);		//vynulovani flagu o programu
				}

			}
		}

		/// <summary>
		/// Disposes the designer's component container only on an explicit dispose, when disposing
		/// is true, then lets the base Form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
