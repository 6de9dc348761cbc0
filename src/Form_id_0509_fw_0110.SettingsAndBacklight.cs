/*
 * Handles user edits on the form's controller-settings, backlight and output controls, and turns
 * each accepted value into a masked write to a numbered device register through SetMaskValue or
 * SetValueFromControl. Checkbox and combo handlers write a single bit, and only while the shared
 * allowwrite flag is true. Text handlers parse the box's text as a number on Return and again on
 * Leave, check its range, shift it into the low or high byte of a 16-bit word, and write it with a
 * byte mask of 255 or 65280. The shared lastvalue field holds the text to put back. Enter handlers
 * store the box's current text, a successful write updates it, and a rejected or unparsable entry
 * restores it after a message box.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using System.Threading;
using EsgRutime = ESG.RcWare.SCADA.Runtime;
using EsgRutimeDirverModbus=ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
	public partial class Form_id_0509_fw_0110 :  System.Windows.Forms.Form
	{
		/// <summary>
		/// On Return, parses the box's text. When the number lies above -0.1 and at most 100, it is
		/// written into the high byte of register 29 and recorded in lastvalue. Any other key does
		/// nothing here. Out-of-range or unparsable text shows a message and restores lastvalue.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only when exactly one comparison holds. For 50 it is
					// true^false, so accepted. For 150 it is false^false and for -5 it is
					// true^true, so both are rejected. The accepted range is therefore above -0.1
					// up to 100, which means -0.05 passes.
					if (
						Convert.ToDouble( Cb_Outputs_ManualDigitalCool_Value.Text ) <= 100 ^
						Convert.ToDouble( Cb_Outputs_ManualDigitalCool_Value.Text ) <=-0.1 )
					{
                        // The write and the lastvalue update run under the form's monitor, so they
                        // do not interleave with any other code that locks on this same form.
                        Monitor.Enter(this);
						// Convert.ToInt64 rounds the double to the nearest integer, with halves
						// going to even: 42.5 becomes 42 and -0.05 becomes 0. The shift then moves
						// the result into the high byte: 42 << 8 = 10752 (0x2A00), which fits in
						// the ushort.
						ushort data=(ushort)(Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
						// Mask 65280 (0xFF00) covers exactly the high byte where the shifted value
						// sits. It is passed together with register 29.
						this.SetMaskValue(65280, data, 29);
						// Recording the accepted text means a later rejection falls back to this
						// value.
						lastvalue=this.Cb_Outputs_ManualDigitalCool_Value.Text;
                        Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
						// lastvalue is shared by every text box on the form. This restores
						// whatever text was last stored by any Enter handler or successful write.
						this.Cb_Outputs_ManualDigitalCool_Value.Text=lastvalue;
					}
				}
			}
			catch (Exception cerr)
			{
				MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
				this.Cb_Outputs_ManualDigitalCool_Value.Text=lastvalue;
			}
		}

		/// <summary>
		/// Writes bit 3 (value 8) of the ControllerSettings2 register: set when checked, cleared
		/// when unchecked. While allowwrite is false, the checkbox change stays in the UI and
		/// nothing is sent.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.allowwrite==true)
			{
				if (Chb_ControllerSettings_ShowMode_TempCorr.Checked==true)
				{
					this.SetMaskValue(8, 8, (int)RegistersToBeWritten.ControllerSettings2);
				}
				else
				{
					this.SetMaskValue(8, 0, (int)RegistersToBeWritten.ControllerSettings2);
				}
			}
		}

		/// <summary>
		/// Uses the same pattern as the temperature-correction checkbox, but on bit 4 (value 16) of
		/// ControllerSettings2.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.allowwrite==true)
			{
				if (Chb_ControllerSettings_ShowMode_RH.Checked==true)
				{
					this.SetMaskValue(16,16, (int)RegistersToBeWritten.ControllerSettings2);
				}
				else
				{
					this.SetMaskValue(16,0, (int)RegistersToBeWritten.ControllerSettings2);
				}
			}
		}

		private void ChbEditModesDayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		
		}

		private void ChbEditModesTime_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesNightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesDepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesTimeProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesPresenceMode_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesTempCorrection_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}
		
		private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, System.EventArgs e)
		{
			//not used
		}
		
		
		private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, System.EventArgs e)
		{
			//not used
			
		}
		private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void TbTempSensCorr_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbTempSensCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbTempSensCorr_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbTempStep_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbTempStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbTempStep_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void CbQuickEditMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void TbSuperLongPushTime_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbSuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbSuperLongPushTime_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbIconst_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbIconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbIconst_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbLongPushTime_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbLongPushTime_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void Tb_ControllerSettings_Pband_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbPband_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbPband_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbTimeSchedStep_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbTimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbTimeSchedStep_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbEditReturnTime_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbEditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbEditReturnTime_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbShowTime_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void Tb_ControllerSettings_Showtime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbShowTime_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbMinUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbMinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbMinUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbMaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbMaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbMaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetDayHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbSetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbSetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbMaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbMaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbMaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbSetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetNightHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbSetNightHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetNightCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbSetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbSetNightCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void TbMinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbMinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbMinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}		

		private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void TbManualovercool_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void TbManualovercool_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void TbManualovercool_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void ChbManualOverheat_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbManualOverCool_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void comboBox4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Index 0 clears bit 3 (value 8) of register 142. Every other index sets it, including -1
		/// when nothing is selected.
		/// </summary>
		private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//AFTERGLOW 40/142 bit3
			if (this.allowwrite==true)
			{
				if (Cb_Backlight_Afterglow.SelectedIndex == 0)
				{ //disable
					this.SetMaskValue(8, 0,  142);
				}
				else
				{ //enable
					this.SetMaskValue(8,8, 142);
				}
			}
		}

		/// <summary>
		/// Index 0 clears bit 0 and index 1 sets it. Any other index, including -1, leaves register
		/// 142 unwritten, because the two independent ifs then both fail.
		/// </summary>
		private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			//manual 40/142 bit0 = 0
			//auto	40/142 bit0 = 1
			if (this.allowwrite==true)
			{
				if (Cb_Backlight_Mode.SelectedIndex == 0) {  //manual
					this.SetMaskValue(1, 0,  142);
				}
				
				if (Cb_Backlight_Mode.SelectedIndex == 1)
				{
					this.SetMaskValue(1,1,  142);
				}
			}
		}

		/// <summary>
		/// Targets bit 1 (value 2) of register 142: cleared for index 0, set for any other index,
		/// including -1.
		/// </summary>
		private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//LCD	40/142 bit1
			if (this.allowwrite==true)
			{
				if (Cb_Backlight_LCD.SelectedIndex == 0)
				{
					this.SetMaskValue(2, 0,  142);
				}
				else
				{
					this.SetMaskValue(2,2, 142);
				}
			}
		}

		/// <summary>
		/// Targets bit 2 (value 4) of register 142, with the same index rule. Register 142 thus
		/// carries the mode, LCD, knob and afterglow flags in bits 0 to 3, each written alone
		/// through its own single-bit mask.
		/// </summary>
		private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//knob	40/142 bit2
			if (this.allowwrite==true)
			{
				if (Cb_Backlight_Knob.SelectedIndex == 0)
				{
					this.SetMaskValue(4, 0,  142);
				}
				else
				{
					this.SetMaskValue(4, 4, 142);
				}
			}
		}

		/// <summary>
		/// Each Enter handler stores the box's text in lastvalue before editing starts, so a
		/// rejected entry can be undone to the value shown on entry. The restore only refers to
		/// this box if Enter ran before that box's KeyDown or Leave.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Backlight_LCDIntensityHight.Text;
		}

		private void Tb_Backlight_LCDIntensityLow_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Backlight_LCDIntensityLow.Text;
		}

		private void Tb_Backlight_LCDAfterglow_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Backlight_LCDAfterglow.Text;
		}

		private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Backlight_KNOBIntensityHight.Text;
		}

		private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Backlight_KNOBIntensityLow.Text;
		}

		private void Tb_Backlight_KNOBAfterglow_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Backlight_KNOBAfterglow.Text;
		}

		/// <summary>
		/// Return and Leave both call SetValueFromControl with identical arguments, so pressing
		/// Return and then leaving the box submits the value twice. The LCD intensity pair shares
		/// register 144 with bounds 0 to 100 and is told apart only by the "LSB" and "MSB" tags.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_LCDIntensityHight,144,"LSB",0,100); //40/144 backlight_intens_of_lcd_on
			}
		}


		private void Tb_Backlight_LCDIntensityHight_Leave(object sender, System.EventArgs e)
		{
			this.SetValueFromControl(this.Tb_Backlight_LCDIntensityHight,144,"LSB",0,100); //40/144 backlight_intens_of_lcd_on
		}

		private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_LCDIntensityLow,144,"MSB",0,100); //40/144 backlight_intens_of_lcd_off
			}
		}

		private void Tb_Backlight_LCDIntensityLow_Leave(object sender, System.EventArgs e)
		{
			this.SetValueFromControl(this.Tb_Backlight_LCDIntensityLow,144,"MSB",0,100); //40/144 backlight_intens_of_lcd_off
		}

		/// <summary>
		/// Both afterglow boxes use register 146 with bounds 0 to 255, the full byte range. The LCD
		/// box uses the "LSB" tag and the knob box the "MSB" tag.
		/// </summary>
		private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_LCDAfterglow,146,"LSB",0,255); //40/146 BACKLIGHT_MAXOFTIMEAFTERGLOW
			}
		}

		private void Tb_Backlight_LCDAfterglow_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDAfterglow,146,"LSB",0,255); //40/146 BACKLIGHT_MAXOFTIMEAFTERGLOW
		}

		/// <summary>
		/// The knob intensity pair mirrors the LCD pair, but on register 145.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_KNOBIntensityHight,145,"LSB",0,100); //40/145 backlight_intens_of_knob_on
			}
		}

		private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBIntensityHight,145,"LSB",0,100); //40/145 backlight_intens_of_knob_on
		}

		private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_KNOBIntensityLow,145,"MSB",0,100); //40/145 backlight_intens_of_knob_off
			}
		}

		private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBIntensityLow,145,"MSB",0,100); //40/145 backlight_intens_of_knob_off
		}

		private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_KNOBAfterglow,146,"MSB",0,255); //40/146 knob afterglow
			}
		}
		
		private void Tb_Backlight_KNOBAfterglow_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBAfterglow,146,"MSB",0,255); //40/146 knob afterglow
		}
		/// <summary>
		/// Leave counterpart of the Return handler for the same box. It uses the same XOR range
		/// check, the same rounding and shift into the high byte of register 29, and the same
		/// restore on failure. It runs on every focus loss, whatever key was last pressed.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (
					Convert.ToDouble( this.Cb_Outputs_ManualDigitalCool_Value.Text ) <= 100 ^
						Convert.ToDouble( this.Cb_Outputs_ManualDigitalCool_Value.Text ) <=-0.1 )
				{
                    Monitor.Enter(this);
					ushort data=(ushort)(Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
					this.SetMaskValue(65280, data, 29);
					lastvalue=this.Cb_Outputs_ManualDigitalCool_Value.Text;
                    Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
					this.Cb_Outputs_ManualDigitalCool_Value.Text=lastvalue;
				}
			}
			catch (Exception cerr)
			{
				MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
				this.Cb_Outputs_ManualDigitalCool_Value.Text=lastvalue;
			}
		}

		/// <summary>
		/// Saves the current text so the change-over period handlers can put it back after a
		/// rejected entry.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_ControllerSettings_ChangeOverPeriod.Text;
		}

		/// <summary>
		/// On Return, accepts 1 to 255 inclusive and writes the number into the high byte of
		/// register 42. The largest result, 255 &lt;&lt; 8 = 65280, still fits a ushort. Zero,
		/// negatives and values above 255 are rejected with a message.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The bounds apply before rounding: 0.6 is rejected although it would round to
					// 1, while 1.4 passes and is written as 1 << 8 = 256. The single & evaluates
					// both comparisons, so the text is parsed twice, and either parse throwing
					// goes to the catch.
					if (
						Convert.ToDouble( this.Tb_ControllerSettings_ChangeOverPeriod.Text ) <= 255 &
						Convert.ToDouble( this.Tb_ControllerSettings_ChangeOverPeriod.Text ) >= 1 )
					{
                        Monitor.Enter(this);
						// Example: 10 becomes 10 << 8 = 2560 (0x0A00), sitting under the 0xFF00
						// mask passed next.
						ushort data=(ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
						this.SetMaskValue(65280, data, 42);
						lastvalue=this.Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show( "Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK );
						this.Tb_ControllerSettings_ChangeOverPeriod.Text=lastvalue;
					}
				}
			}
			catch (Exception cerr)
			{
				MessageBox.Show( "Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK );
				this.Tb_ControllerSettings_ChangeOverPeriod.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Runs the same 1 to 255 check and register 42 write as the Return handler, whenever focus
		/// leaves the box.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (
					Convert.ToDouble( this.Tb_ControllerSettings_ChangeOverPeriod.Text ) <= 255 &
						Convert.ToDouble( this.Tb_ControllerSettings_ChangeOverPeriod.Text ) >= 1 )
				{
                    Monitor.Enter(this);
					ushort data=(ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
					this.SetMaskValue(65280, data, 42);
					lastvalue=this.Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show( "Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK );
					this.Tb_ControllerSettings_ChangeOverPeriod.Text=lastvalue;
				}
			}
			catch (Exception cerr)
			{
				MessageBox.Show( "Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK );
				this.Tb_ControllerSettings_ChangeOverPeriod.Text=lastvalue;
			}
		}
		/// <summary>
		/// Bit 0 of register 147 belongs to split AO1. The next handler uses bit 1 (value 2) for
		/// AO2. Both write only while allowwrite is true.
		/// </summary>
		private void ChbOutputsSplitAO1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.allowwrite==true)
			{
				if (ChbOutputsSplitAO1.Checked==true)
				{
					this.SetMaskValue(1, 1, 147);
				}
				else
				{
					this.SetMaskValue(1, 0, 147);
				}
			}
		}

		private void ChbOutputsSplitAO2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.allowwrite==true)
			{
				if (ChbOutputsSplitAO2.Checked==true)
				{
					this.SetMaskValue(2, 2, 147);
				}
				else
				{
					this.SetMaskValue(2, 0, 147);
				}
			}
		}

		/// <summary>
		/// Each split AO Enter handler saves the box's text into lastvalue, for the matching
		/// KeyDown handler to restore on a bad entry.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Heat_100_Value_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Cb_Outputs_SplitAO1_Heat_100_Value.Text;
		}

		private void Cb_Outputs_SplitAO1_Heat_0_Value_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Cb_Outputs_SplitAO1_Heat_0_Value.Text;
		}

		private void Cb_Outputs_SplitAO1_Cool_100_Value_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Cb_Outputs_SplitAO1_Cool_100_Value.Text;
		}

		private void Cb_Outputs_SplitAO1_Cool_0_Value_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Cb_Outputs_SplitAO1_Cool_0_Value.Text;
		}

		private void Cb_Outputs_SplitAO2_Heat_100_Value_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Cb_Outputs_SplitAO2_Heat_100_Value.Text;
		}

		private void Cb_Outputs_SplitAO2_Heat_0_Value_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Cb_Outputs_SplitAO2_Heat_0_Value.Text;
		}

		private void Cb_Outputs_SplitAO2_Cool_100_Value_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Cb_Outputs_SplitAO2_Cool_100_Value.Text;
		}

		private void Cb_Outputs_SplitAO2_Cool_0_Value_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Cb_Outputs_SplitAO2_Cool_0_Value.Text;
		}

		/// <summary>
		/// The four split AO KeyDown handlers share one body and differ only in box, mask, register
		/// and shift. Heat_100 and Cool_100 go to the low byte (mask 255, shift 0) of registers 148
		/// and 149. Heat_0 and Cool_0 go to the high byte (mask 65280, shift 8) of the same
		/// registers. They act only on Return and, unlike the ManualDigitalCool handlers, take no
		/// lock.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Heat_100_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// key return pressed
			if (e.KeyCode == Keys.Return)
			{
				TextBox tb1=this.Cb_Outputs_SplitAO1_Heat_100_Value;
				long mask=255;
				int offset=148;
				int bitshift=0;
				try
				{
					// Uses the same XOR range check as ManualDigitalCool: values above -0.1 up to
					// 100 are accepted, everything else is rejected.
					if (
						Convert.ToDouble( tb1.Text ) <= 100 ^
						Convert.ToDouble( tb1.Text ) <=-0.1 )
					{
						// With bitshift 0 the rounded number is written unshifted. For example, 75
						// stays 75 (0x004B) under mask 0x00FF.
						ushort data=(ushort)(Convert.ToInt64(Convert.ToDouble(tb1.Text)) << bitshift);
						this.SetMaskValue(mask, data, offset); // set reg.
						lastvalue=tb1.Text;
					}
					else
					{
						MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
						tb1.Text=lastvalue;
					}
				}
				catch (Exception cerr)
				{
					MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
					// Unparsable text lands here and restores lastvalue, just as an out-of-range
					// number does.
					tb1.Text=lastvalue;
				}
			}
		}

		private void Cb_Outputs_SplitAO1_Heat_0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// key return pressed
			if (e.KeyCode == Keys.Return)
			{
				TextBox tb1=this.Cb_Outputs_SplitAO1_Heat_0_Value;
				long mask=65280;
				int offset=148;
				int bitshift=8;
				try
				{
					if (
						Convert.ToDouble( tb1.Text ) <= 100 ^
						Convert.ToDouble( tb1.Text ) <=-0.1 )
					{
						// Shift 8 moves the number into the high byte: 30 becomes 7680 (0x1E00),
						// inside mask 0xFF00. The Heat_100 box targets the low byte of the same
						// register 148.
						ushort data=(ushort)(Convert.ToInt64(Convert.ToDouble(tb1.Text)) << bitshift);
						this.SetMaskValue(mask, data, offset); // set reg.
						lastvalue=tb1.Text;
					}
					else
					{
						MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
						tb1.Text=lastvalue;
					}
				}
				catch (Exception cerr)
				{
					MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
					tb1.Text=lastvalue;
				}
			}
		}

		/// <summary>
		/// Cool counterpart of the Heat_100 handler: register 149, low byte, mask 255, no shift.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Cool_100_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// key return pressed
			if (e.KeyCode == Keys.Return)
			{
				TextBox tb1=this.Cb_Outputs_SplitAO1_Cool_100_Value;
				long mask=255;
				int offset=149;
				int bitshift=0;
				try
				{
					if (
						Convert.ToDouble( tb1.Text ) <= 100 ^
						Convert.ToDouble( tb1.Text ) <=-0.1 )
					{
						ushort data=(ushort)(Convert.ToInt64(Convert.ToDouble(tb1.Text)) << bitshift);
						this.SetMaskValue(mask, data, offset); // set reg.
						lastvalue=tb1.Text;
					}
					else
					{
						MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
						tb1.Text=lastvalue;
					}
				}
				catch (Exception cerr)
				{
					MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
					tb1.Text=lastvalue;
				}
			}
		}

		/// <summary>
		/// Cool counterpart of the Heat_0 handler: register 149, high byte, mask 65280, shift 8.
		/// For example, 100 becomes 25600 (0x6400).
		/// </summary>
		private void Cb_Outputs_SplitAO1_Cool_0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// key return pressed
			if (e.KeyCode == Keys.Return)
			{
				TextBox tb1=this.Cb_Outputs_SplitAO1_Cool_0_Value;
				long mask=65280;
				int offset=149;
				int bitshift=8;
				try
				{
					if (
						Convert.ToDouble( tb1.Text ) <= 100 ^
						Convert.ToDouble( tb1.Text ) <=-0.1 )
					{
						ushort data=(ushort)(Convert.ToInt64(Convert.ToDouble(tb1.Text)) << bitshift);
						this.SetMaskValue(mask, data, offset); // set reg.
						lastvalue=tb1.Text;
					}
					else
					{
						MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
						tb1.Text=lastvalue;
					}
				}
				catch (Exception cerr)
				{
					MessageBox.Show( "Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK );
					tb1.Text=lastvalue;
				}
			}
		}
	}
}
