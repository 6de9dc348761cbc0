/*
 * Turns edits on a device settings form into register writes. Selection controls set or clear bit
 * fields through SetMaskValue, passing a mask, the new bits and a register number, and they write
 * only while allowwrite is true. Numeric text boxes follow an Enter, then Return-key or Leave
 * cycle: the text is checked, scaled and written, or else replaced by the text saved on Enter in
 * the shared lastvalue field. Several registers hold fields for more than one control, such as the
 * two bytes of register 55 and the bits of registers 23, 24 and 208, so each write names only its
 * own bits. One button reads a sensor value back to compute a correction.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Net.Sockets;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0217 : System.Windows.Forms.Form
	{
	
		private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Mask 768 covers bits 8 and 9 of register 5, giving a two-bit code: Remote 0,
				// CO2stat 1 (256), Thermostat 2 (512), Hygrostat 3 (768). Text that matches none
				// of these writes nothing.
				if (Cb_CO2_DO1settings.Text == "Remote") SetMaskValue(768, 0, 5);
				if (Cb_CO2_DO1settings.Text == "CO2stat") SetMaskValue(768, 256, 5);
				if (Cb_CO2_DO1settings.Text == "Thermostat") SetMaskValue(768, 512, 5);
				if (Cb_CO2_DO1settings.Text == "Hygrostat") SetMaskValue(768, 768, 5);
			}
		}



		private void Rb_TPG_Off_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// CheckedChanged also fires on the button that is being unchecked, so the Checked
				// test lets only the newly selected button write.
				if (Rb_TPG_Off.Checked) 
				{
					// Bits 4 and 8 of register 22 together form the mode: both clear here, 4 alone
					// for Presence, 8 alone for DayNight, and both set for Analog.
					SetMaskValue(4, 0, 22);
					SetMaskValue(8, 0, 22);
				}
			}
		}

		private void Rb_TPG_Presence_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_TPG_Presence.Checked) 
				{
					SetMaskValue(4, 4, 22);
					SetMaskValue(8, 0, 22);
				}
			}
		}


		private void Rb_TPG_DayNight_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_TPG_DayNight.Checked) 
				{
					SetMaskValue(4, 0, 22);
					SetMaskValue(8, 8, 22);
				}
			}
		}

		private void Rb_TPG_Analog_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_TPG_Analog.Checked) 
				{
					// A single mask of 12 sets both bits at once, a combination no other mode
					// uses.
					SetMaskValue(12, 12, 22);
				}
			}
		}

		private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
		{
			
			
			try
			{
				
				// Nothing is written until Return is pressed; the Leave handler covers leaving the
				// box without it.
				if (e.KeyCode==Keys.Return)
				{
					
					// The XOR passes only when exactly one side holds, that is 0 < x <= 655. Zero
					// and negatives make both sides true, and 700 makes both false, so all three
					// are refused.
					if (Convert.ToDouble(Tb_TPG_MinTime.Text)<=655 ^ Convert.ToDouble(Tb_TPG_MinTime.Text)<=0)
					{
						// Monitor.Enter on the form orders this write and the lastvalue update
						// against other code that locks the same form; the lock is reentrant on
						// the same thread.
						Monitor.Enter(this);
						// The value is sent in hundredths: 12.5 becomes 1250, and the maximum 655
						// becomes 65500, which stays below 65536.
						SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text)*100),46);
						// Saving the accepted text means a later invalid entry falls back to this
						// value rather than to the text seen on Enter.
						lastvalue = Tb_TPG_MinTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult exp = MessageBox.Show("Only number (0 -> 655)","Only number (0 -> 655)",MessageBoxButtons.OK);
						Tb_TPG_MinTime.Text = lastvalue;
					}
				}
				
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 655)","Only number (0 -> 655)",MessageBoxButtons.OK);
				Tb_TPG_MinTime.Text = lastvalue;
			}
			
		}

		private void TbTPGMinTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Leave repeats the Return path so that tabbing or clicking away also commits;
				// both handlers write the same register 46.
				if (Convert.ToDouble(Tb_TPG_MinTime.Text)<=655 ^ Convert.ToDouble(Tb_TPG_MinTime.Text)<=0)
				{
					Monitor.Enter(this);
					SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text)*100),46);
					lastvalue = Tb_TPG_MinTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult exp = MessageBox.Show("Only number (0 -> 655)","Only number (0 -> 655)",MessageBoxButtons.OK);
					Tb_TPG_MinTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 655)","Only number (0 -> 655)",MessageBoxButtons.OK);
				Tb_TPG_MinTime.Text = lastvalue;
			}
		}

		private void TbTPGMinTime_Enter(object sender, System.EventArgs e)
		{
			// lastvalue is one field shared by every box, so it holds the text of whichever box
			// was entered most recently; each box's Enter handler must run before its checks for a
			// restore to give back that box's own text.
			lastvalue = Tb_TPG_MinTime.Text;
		}

		private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
		{
			
			
			try
			{
				
				if (e.KeyCode==Keys.Return)
				{
					
					// This uses the same range check as the minimum time, and the result goes to
					// register 47 instead.
					if (Convert.ToDouble(Tb_TPG_MaxTime.Text)<=655 ^ Convert.ToDouble(Tb_TPG_MaxTime.Text)<=0)
					{
						Monitor.Enter(this);
						SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text)*100),47);
						lastvalue = Tb_TPG_MaxTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult exp = MessageBox.Show("Only number (0 -> 655)","Only number (0 -> 655)",MessageBoxButtons.OK);
						Tb_TPG_MaxTime.Text = lastvalue;
					}
				}
				
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 655)","Only number (0 -> 655)",MessageBoxButtons.OK);
				Tb_TPG_MaxTime.Text = lastvalue;
			}
			
		}

		private void TbTPGMaxTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_TPG_MaxTime.Text)<=655 ^ Convert.ToDouble(Tb_TPG_MaxTime.Text)<=0)
				{
					Monitor.Enter(this);
					SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text)*100),47);
					lastvalue = Tb_TPG_MinTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult exp = MessageBox.Show("Only number (0 -> 655)","Only number (0 -> 655)",MessageBoxButtons.OK);
					Tb_TPG_MaxTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 655)","Only number (0 -> 655)",MessageBoxButtons.OK);
				Tb_TPG_MaxTime.Text = lastvalue;
			}
		}

		private void TbTPGMaxTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_TPG_MaxTime.Text;
		}

		private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
		{
			
			try
			{
				if (e.KeyCode==Keys.Return)
				{
					// This is the same XOR test with a bound of 2.55, accepting 0 < x <= 2.55.
					if (Convert.ToDouble(Tb_TPG_TimeStep.Text)<=2.55 ^ Convert.ToDouble(Tb_TPG_TimeStep.Text)<=0)
					{
						Monitor.Enter(this);
						// The hundredths go into the high byte: 1.5 gives 150, which shifted by 8
						// is 38400, and 2.55 gives 255, which becomes 65280 and exactly fills the
						// mask.
						ushort v = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text)*100) <<8);
						// The mask 65280 (0xFF00) leaves the low byte of register 59 as it is.
						SetMaskValue(65280, v, 59);
						lastvalue = Tb_TPG_TimeStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult exp = MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",MessageBoxButtons.OK);
						Tb_TPG_TimeStep.Text = lastvalue;
					}
				}
				
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",MessageBoxButtons.OK);
				Tb_TPG_TimeStep.Text = lastvalue;
			}
		}

		private void TbTPGTimeStep_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_TPG_TimeStep.Text)<=2.55 ^ Convert.ToDouble(Tb_TPG_TimeStep.Text)<=0)
				{
					Monitor.Enter(this);
					ushort v = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text)*100) <<8);
					SetMaskValue(65280, v, 59);
					lastvalue = Tb_TPG_TimeStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult exp = MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",MessageBoxButtons.OK);
					Tb_TPG_TimeStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",MessageBoxButtons.OK);
				Tb_TPG_TimeStep.Text = lastvalue;
			}
		}

		private void TbTPGTimeStep_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_TPG_TimeStep.Text;
		}

		private void TbTPGTimeDecPlaces_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Both bounds are checked, so negative inputs are refused; fractions
				// are rounded by Convert.ToInt64, so 1.6 is written as 2.
				if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)<=2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
				{
					Monitor.Enter(this);
					// Only the low byte of register 55 is written here, which keeps the high byte that
					// TPG_Step_Minutes sets through a mask on the same register.
					Int16	v = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
					SetMaskValue(255,v,55);
					lastvalue = Tb_TPG_TimeDecPlaces.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult exp = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
					Tb_TPG_TimeDecPlaces.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
				Tb_TPG_TimeDecPlaces.Text = lastvalue;
			}
		}

		private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
		{
			
			try
			{
				if (e.KeyCode==Keys.Return)
				{
					// This is the same 0 to 2 check as on Leave; unlike the XOR tests elsewhere, 0
					// is accepted here.
					if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)<=2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
					{
						Monitor.Enter(this);
						Int16	v = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
						SetMaskValue(255,v,55);
						lastvalue = Tb_TPG_TimeDecPlaces.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult exp = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
						Tb_TPG_TimeDecPlaces.Text = lastvalue;
					}
				}
				
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
				Tb_TPG_TimeDecPlaces.Text = lastvalue;
			}
		}

		private void TbTPGTimeDecPlaces_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_TPG_TimeDecPlaces.Text;
		}

		private void TPG_Step_Minutes_Enter(object sender, System.EventArgs e)
		{
			lastvalue = TPG_Step_Minutes.Text;
		}

		private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
		{
					
			try
			{
				if (e.KeyCode==Keys.Return)
				{
					// The XOR test accepts 0 < x <= 255; 255.4 passes and is rounded to 255 before
					// the shift.
					if (Convert.ToDouble(TPG_Step_Minutes.Text)<=255 ^ Convert.ToDouble(TPG_Step_Minutes.Text)<=0)
					{
						Monitor.Enter(this);
						// Whole minutes go into the high byte of register 55: 30 becomes 30 << 8 =
						// 7680 (0x1E00), which leaves the decimal-places byte below untouched.
						ushort v = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) <<8);
						SetMaskValue(65280, v, 55);
						lastvalue = TPG_Step_Minutes.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult exp = MessageBox.Show("Only number (0 -> 255)","Only number (0 -> 255)",MessageBoxButtons.OK);
						TPG_Step_Minutes.Text = lastvalue;
					}
				}
				
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 255)","Only number (0 -> 255)",MessageBoxButtons.OK);
				TPG_Step_Minutes.Text = lastvalue;
			}
		}

		private void TPG_Step_Minutes_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TPG_Step_Minutes.Text)<=255 ^ Convert.ToDouble(TPG_Step_Minutes.Text)<=0)
				{
					Monitor.Enter(this);
					ushort v = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) <<8);
					SetMaskValue(65280, v, 55);
					lastvalue = TPG_Step_Minutes.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult exp = MessageBox.Show("Only number (0 -> 255)","Only number (0 -> 255)",MessageBoxButtons.OK);
					TPG_Step_Minutes.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 255)","Only number (0 -> 255)",MessageBoxButtons.OK);
				TPG_Step_Minutes.Text = lastvalue;
			}
		}

		private void BtTimeSchedule_Click(object sender, System.EventArgs e)
		{
			TimeSchedule();
		}

		private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Only indices 0 and 1 write; any other index leaves bit 1 of register 208
				// unchanged.
				if(Cb_Backlight_Mode.SelectedIndex == 0) SetMaskValue(1, 0, 208);
				if(Cb_Backlight_Mode.SelectedIndex == 1) SetMaskValue(1, 1, 208);
			}
		}

		private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Register 208 holds one bit per backlight option: 1 for mode, 2 for LCD, 4 for
				// knob and 8 for afterglow. Index 0 clears the bit and any other index sets it.
				if (Cb_Backlight_LCD.SelectedIndex == 0) SetMaskValue(2, 0, 208);
				else SetMaskValue(2, 2, 208);
			}
		}

		private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Backlight_Knob.SelectedIndex == 0) SetMaskValue(4, 0, 208);
				else SetMaskValue(4, 4, 208);
			}
		}

		private void Tb_Backlight_LCDIntensityHight_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDIntensityHight.Text;
		}

		private void Tb_Backlight_LCDIntensityLow_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDIntensityLow.Text;
		}

		private void Tb_Backlight_LCDAfterglow_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDAfterglow.Text;	
		}

		private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
		}

		private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBIntensityLow.Text;	
		}

		private void Tb_Backlight_KNOBAfterglow_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBAfterglow.Text;	
		}

		private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Return)
			{
				// Register 210 carries both LCD intensities: the high one is passed with "LSB" and
				// the low one with "MSB", each with the bounds 0 and 100.
				SetValueFromControl(Tb_Backlight_LCDIntensityHight,210,"LSB",0,100);
			}
		}
	
		private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
		{

		}

		private void Bt_Digital_DI2Clear_Click_1(object sender, System.EventArgs e)
		{
			// Clearing bit 512 of the latchenable register, waiting 100 ms and setting it again
			// sends a short pulse. Thread.Sleep runs on the UI thread, so the form stops
			// responding for that time.
			SetMaskValue(512, 0, latchenable);
			Thread.Sleep(100);
			SetMaskValue(512, 512, latchenable);
		}

		private void BTRelay1_Click_1(object sender, System.EventArgs e)
		{
			SetRelayValue(1);
		}

		private void BtRelay2_Click_1(object sender, System.EventArgs e)
		{
			SetRelayValue(2);
		}

		private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// The lock is held across both writes, and catching exceptions inside it lets
				// execution reach Monitor.Exit after a failed write.
				Monitor.Enter(this);
				try
				{
					// Bit 512 of register 23 is set for either relay choice and cleared for None,
					// while bit 2 of register 24 tells On (set) from Off (clear).
					if (Cb_Digital_DO2_OfflineAction.Text == "None")
					{
						SetMaskValue(512, 0, 23);
						SetMaskValue(2, 0, 24);
					}

					if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
					{
						SetMaskValue(512, 512, 23);
						SetMaskValue(2, 2, 24);
					}
					
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
					{
						SetMaskValue(512, 512, 23);
						SetMaskValue(2, 0, 24);
					}
					
				}
				catch (Exception)
				{
					DialogResult exp = MessageBox.Show("Only numbers","Only numbers",MessageBoxButtons.OK);
					
				}
				Monitor.Exit(this);
			}

		}

		private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				Monitor.Enter(this);
				try
				{
					// Both fields sit in register 25 here: bit 2 is set for either relay choice
					// and cleared for None, and bit 512 is set only for Relay On.
					if (Cb_Digital_DO2_StartAction.Text == "None")
					{
						SetMaskValue(512, 0, 25);
						SetMaskValue(2, 0, 25);
				
					}

					if (Cb_Digital_DO2_StartAction.Text == "Relay On")
					{
						SetMaskValue(512, 512, 25);
						SetMaskValue(2, 2, 25);
					}

					if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
					{
						SetMaskValue(512, 0, 25);
						SetMaskValue(2, 2, 25);
					}
				}
				catch (Exception)
				{
					DialogResult exp = MessageBox.Show("Only numbers","Only numbers",MessageBoxButtons.OK);

				}
				Monitor.Exit(this);
			}

		}


		private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Backlight_Afterglow.SelectedIndex == 0) SetMaskValue(8, 0, 208);
				else SetMaskValue(8, 8, 208);
			}
		}


		private void BtSynchronize_Click(object sender, System.EventArgs e)
		{
			TimeSynchronize();
			
		}

		private void Bt_CO2_Corr_calc_Click(object sender, System.EventArgs e)
		{
			// These two calls come before the read of mStatus below, which yields the value used
			// as the sensor reading; that reading happens even when the typed target later turns
			// out invalid.
			CreateAndRegisterVariables(199);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			double sensval = System.Convert.ToDouble(longvalue);
			double setval;
			if (!double.TryParse(Tb_CO2_CO2calib.Text, out setval))
			{
				MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
				return;
			}
			
			// The correction is the target minus the reading: a target of 800 with a reading of
			// 760 gives 40, shown with no decimals by F0.
			double corrval = setval-sensval;
			Tb_CO2_CO2corr.Text = String.Format("{0:F0}", corrval);
			// Calling the Leave handler directly runs that box's own checks and write, so the
			// computed value is sent without the user leaving the box.
			Tb_CO2_CO2corr_Leave(sender, e);
		}

		private void TbAIExternalTempCorr_Enter(object sender, System.EventArgs e)
		{
			lastvalue = TbAIExternalTempCorr.Text;	
		}

		private void TbAIExternalTempCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The test passes when exactly one side holds, so -200 < x <= 199.99; -200
					// itself makes both sides true and is refused.
					if (Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99 ^ Convert.ToDouble(TbAIExternalTempCorr.Text) <= -200)
					{
						Monitor.Enter(this);
						// Hundredths again: -12.34 becomes -1234, sent to the register number held
						// in extcorrtemp.
						Int64 v = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text) * 100);
						SetValue(v,extcorrtemp);
						lastvalue = TbAIExternalTempCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult exp = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
						TbAIExternalTempCorr.Text = lastvalue;
					}
				}
				
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				TbAIExternalTempCorr.Text = lastvalue;
			}
		}

		private void TbAIExternalTempCorr_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99 ^ Convert.ToDouble(TbAIExternalTempCorr.Text)  <= -200)
				{
					Monitor.Enter(this);
					Int64 v = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text) * 100);
					SetValue(v,extcorrtemp);
					lastvalue = TbAIExternalTempCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult exp = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
					TbAIExternalTempCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				TbAIExternalTempCorr.Text = lastvalue;
			}
		}

		private void Chb_Settings_ShowMode_AItemp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_AItemp.Checked) 
				{
					// Bit 1 of the register in showmode2 follows the check box.
					SetMaskValue(1,1,showmode2);
				}
				else 
				{
					SetMaskValue(1,0,showmode2);
				}
			}
		}

		private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if	(allowwrite)
			{
				// Bit 512 of register 6 turns the DI2 latch on for either log choice, and bit 2 of
				// register 23 picks Log(1) (set) or Log(0) (clear). Disabled leaves that bit as it
				// was and greys out the clear button.
				if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
				{
					SetMaskValue(512, 0, 6);
					Bt_Digital_LatchDI2Clear.Enabled = false;
				
				}
				
				if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
				{
					SetMaskValue(512, 512, 6);
					SetMaskValue(2, 2, 23);
					Bt_Digital_LatchDI2Clear.Enabled = true;
				}
				
				if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
				{
					SetMaskValue(512, 512, 6);
					SetMaskValue(2, 0, 23);
					Bt_Digital_LatchDI2Clear.Enabled = true;
				}
			}
		}

		private void Cb_Digital_WaitTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Convert.ToInt16 accepts only whole numbers, so 1.5 or plain text throws and
					// lands in the catch. A value of 10 becomes 2560 in the high byte of register
					// 24, and the 0xFF00 mask keeps bit 2, which the DO2 offline action uses.
					int v = Convert.ToInt16(Cb_Digital_WaitTime.Text)<<8;
					SetMaskValue (65280, v, 24);
				
				}
				
			}
			catch (Exception)
			{
				DialogResult exp = MessageBox.Show("Only number (0 -> 255)","Only number (0 -> 255)",MessageBoxButtons.OK);
				Cb_Digital_WaitTime.Text = lastvalue;
			}
			
		}

		private void Cb_Digital_WaitTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Cb_Digital_WaitTime.Text;
		}

		private void BtDI1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Leave writes the same value as pressing Return in the KeyDown handler.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDIntensityHight,210,"LSB",0,100);
		}

		private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_LCDIntensityLow,210,"MSB",0,100);
			}
		}

		private void Tb_Backlight_LCDIntensityLow_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDIntensityLow,210,"MSB",0,100);
		}

		private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_LCDAfterglow,212,"LSB",0,255);
			}
		}

		private void Bt_Digital_LatchPIRClear_Click(object sender, System.EventArgs e)
		{
			// This is the same pulse as the DI2 clear, but on bit 2048 and with a 200 ms gap.
			SetMaskValue(2048, 0, latchenable);
			Thread.Sleep(200);
			SetMaskValue(2048, 2048, latchenable);
		}

		private void Cb_Digital_LatchStatePIREnabled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if	(allowwrite)
			{
				// Bit 2048 of register 6 and bit 8 of register 23 play the roles that bits 512 and
				// 2 play for DI2. Only Disabled and Log(1) cause a write; any other text writes
				// nothing.
				if (Cb_Digital_LatchStatePIREnabled.Text == "Disabled")
				{
					SetMaskValue(2048, 0, 6);
					Bt_Digital_LatchPIRClear.Enabled = false;
				
				}
				
				if (Cb_Digital_LatchStatePIREnabled.Text == "Log(1)")
				{
					SetMaskValue(2048, 2048, 6);
					SetMaskValue(8, 8, 23);
					Bt_Digital_LatchPIRClear.Enabled = true;
				}
				
			}
		}
	}
}
