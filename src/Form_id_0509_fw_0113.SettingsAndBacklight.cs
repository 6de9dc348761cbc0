using System;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class Form_id_0509_fw_0113 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_Enter(System.Object sender, System.EventArgs e)
		{
			// Remember the text on entry so a rejected value can be put back. lastvalue is one
			// field shared by every box on this form, so each Enter handler overwrites it.
			lastvalue = this.Cb_Outputs_ManualDigitalCool_Value.Text;
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only when the first test holds and the second fails, so the
					// value is accepted for -0.1 < x <= 100. For example, 50 passes, 100.5 fails
					// and -1 fails, because both tests are then true.
					if (System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^ System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
					{
						// The register write and the update of lastvalue happen while this form is
						// locked.
						System.Threading.Monitor.Enter(this);
						// Convert.ToInt64(double) rounds to the nearest whole number, with halves
						// going to the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4. A value
						// just above -0.1, such as -0.05, rounds to 0. Shifting left by 8 puts the
						// value in the high byte, so 55 becomes 0x3700.
						ushort val = (ushort) (System.Convert.ToInt64(System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
						// The 0xFF00 mask limits the write to the high byte of register 29,
						// leaving the low byte as it was.
						SetMaskValue(0xFF00, val, 29);
						// Only a value that has been written becomes the new fallback text.
						lastvalue = this.Cb_Outputs_ManualDigitalCool_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message, captionText;
						MessageBoxButtons buttons;
						message = "Only number (0 -> 100)";
						captionText = "Only number (0 -> 100)";
						buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, captionText, buttons);
						// An out-of-range entry is thrown away and the box shows the last accepted
						// text again.
						this.Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
					}
				}
			}
			catch (System.Exception exc)
			{
				string message, captionText;
				MessageBoxButtons buttons;
				message = "Only number (0 -> 100)";
				captionText = "Only number (0 -> 100)";
				buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, captionText, buttons);
				this.Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Writes happen only while allowwrite is set. Otherwise the tick changes the screen
			// but not the register.
			if (allowwrite)
			{
				if (this.Chb_ControllerSettings_ShowMode_TempCorr.Checked == true)
				{
					// Bit 3 (mask 8) of register 40 follows this checkbox. The other bits are left
					// as they were.
					SetMaskValue(8L, 8L, 40);
				}
				else
				{
					SetMaskValue(8L, 0L, 40);
				}
			}
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (this.Chb_ControllerSettings_ShowMode_RH.Checked == true)
				{
					// Bit 4 (mask 16) of register 40 follows this checkbox.
					SetMaskValue(16L, 16L, 40);
				}
				else
				{
					SetMaskValue(16L, 0L, 40);
				}
			}
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesDayTemp_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesTime_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesNightTemp_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesCoolingDepressTemp_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesDepressTemp_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesCoolingNightTemp_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesCoolingDayTemp_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesTimeProgram_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesPresenceMode_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbEditModesTempCorrection_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbTempSensCorr_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbTempSensCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbTempSensCorr_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbTempStep_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbTempStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbTempStep_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void CbQuickEditMode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbSuperLongPushTime_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbSuperLongPushTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbSuperLongPushTime_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbIconst_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbIconst_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbIconst_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbLongPushTime_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbLongPushTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbLongPushTime_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_ControllerSettings_Pband_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbPband_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbPband_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbTimeSchedStep_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbTimeSchedStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbTimeSchedStep_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbEditReturnTime_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbEditReturnTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbEditReturnTime_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbShowTime_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_ControllerSettings_Showtime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbShowTime_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbMinUserSettingsTemp_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbMinUserSettingsTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbMinUserSettingsTemp_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbMaxUserSettingsTemp_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbMaxUserSettingsTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbMaxUserSettingsTemp_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbSetDayHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbSetDayHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbSetDayHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void SetDayCoolingTemp_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void SetDayCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void SetDayCoolingTemp_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbSetDepressionCoolingTemp_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbSetDepressionCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbSetDepressionCoolingTemp_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbMaxRelativeTempCorrection_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbMaxRelativeTempCorrection_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbMaxRelativeTempCorrection_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbSetDepressionHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbSetNightHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbSetNightHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbSetNightHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbSetNightCoolingTemp_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbSetNightCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbSetNightCoolingTemp_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbMinRelativeTempCorrection_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbMinRelativeTempCorrection_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbMinRelativeTempCorrection_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void CbInputsNormalStateDI2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void CbInputsDI1regulationDI2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void CbInputsNormalStateDI1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void CbInputsDI1regulationDI1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void TbManualovercool_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void TbManualovercool_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void TbManualovercool_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_Enter(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_Leave(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbManualOverheat_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbManualOverCool_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void comboBox5_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void comboBox4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void Cb_Backlight_Afterglow_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Bit 3 (mask 8) of register 142 is cleared for index 0 and set for any other
				// index.
				if (Cb_Backlight_Afterglow.SelectedIndex == 0)
				{
					SetMaskValue(8, 0, 142);
				}
				else
				{
					SetMaskValue(8, 8, 142);
				}
			}
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void Cb_Backlight_Mode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Bit 0 of register 142 is written only for index 0 or 1. Any other index leaves
				// the bit as it was.
				if (Cb_Backlight_Mode.SelectedIndex == 0)
				{
					SetMaskValue(1, 0, 142);
				}
				if (Cb_Backlight_Mode.SelectedIndex == 1)
				{
					SetMaskValue(1, 1, 142);
				}
			}
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void Cb_Backlight_LCD_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Bit 1 (mask 2) of register 142 is cleared for index 0 and set for any other
				// index.
				if (Cb_Backlight_LCD.SelectedIndex == 0)
				{
					SetMaskValue(2, 0, 142);
				}
				else
				{
					SetMaskValue(2, 2, 142);
				}
			}
		}
		/// <summary>
		/// Obsluha události SelectedIndexChanged.
		/// </summary>
		private void Cb_Backlight_Knob_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Bit 2 (mask 4) of register 142 is cleared for index 0 and set for any other
				// index.
				if (Cb_Backlight_Knob.SelectedIndex == 0)
				{
					SetMaskValue(4, 0, 142);
				}
				else
				{
					SetMaskValue(4, 4, 142);
				}
			}
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Tb_Backlight_LCDIntensityHight.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_Backlight_LCDIntensityLow_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Tb_Backlight_LCDIntensityLow.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_Backlight_LCDAfterglow_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Tb_Backlight_LCDAfterglow.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityHight_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Tb_Backlight_KNOBIntensityHight.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityLow_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Tb_Backlight_KNOBIntensityLow.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_Backlight_KNOBAfterglow_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Tb_Backlight_KNOBAfterglow.Text;
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return and Leave both submit the value, so an entry is sent even when focus
				// moves away without pressing Return. The high and low LCD intensities share
				// register 144, one as "LSB" and the other as "MSB", both with a range of 0 to
				// 100.
				SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
			}
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_Leave(System.Object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_Backlight_LCDIntensityLow_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
			}
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Tb_Backlight_LCDIntensityLow_Leave(System.Object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_Backlight_LCDAfterglow_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// The LCD and knob afterglow share register 146, as "LSB" and "MSB". Their range
				// is 0 to 255, wider than the 0 to 100 used for intensity.
				SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
			}
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Tb_Backlight_LCDAfterglow_Leave(System.Object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityHight_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// The knob intensities share register 145 in the same LSB/MSB pairing as the LCD
				// intensities in register 144.
				SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
			}
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityHight_Leave(System.Object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityLow_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
			}
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityLow_Leave(System.Object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_Backlight_KNOBAfterglow_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
			}
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Tb_Backlight_KNOBAfterglow_Leave(System.Object sender, System.EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				// This makes the same check and write as the Return handler above, so leaving the
				// box also submits the value. The accepted range is again -0.1 < x <= 100.
				if (System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 ^ System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
				{
					System.Threading.Monitor.Enter(this);
					ushort val = (ushort) (System.Convert.ToInt64(System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
					SetMaskValue(0xFF00, val, 29);
					lastvalue = this.Cb_Outputs_ManualDigitalCool_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message, captionText;
					MessageBoxButtons buttons;
					message = "Only number (0 -> 100)";
					captionText = "Only number (0 -> 100)";
					buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, captionText, buttons);
					this.Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
				}
			}
			catch (System.Exception exc)
			{
				string message, captionText;
				MessageBoxButtons buttons;
				message = "Only number (0 -> 100)";
				captionText = "Only number (0 -> 100)";
				buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, captionText, buttons);
				this.Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The non-short-circuit & evaluates both comparisons. The range is 1 to 255
					// inclusive, so 0 is rejected.
					if (System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
					{
						System.Threading.Monitor.Enter(this);
						// The largest accepted value, 255, shifts to 0xFF00 and still fits in the
						// ushort. For example, 10 becomes 0x0A00.
						ushort val = (ushort) (System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
						// The period is written into the high byte of register 42, and the low
						// byte is kept.
						SetMaskValue(0xFF00, val, 42);
						lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message, captionText;
						MessageBoxButtons buttons;
						message = "Only number (1 -> 255)";
						captionText = "Change over period";
						buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, captionText, buttons);
						this.Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
					}
				}
			}
			catch (System.Exception exc)
			{
				string message, captionText;
				MessageBoxButtons buttons;
				message = "Only number (1 -> 255)";
				captionText = "Change over period";
				buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, captionText, buttons);
				this.Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}
		/// <summary>
		/// Obsluha události Leave.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				// This repeats the Return handler's check and write, so focus loss also sends the
				// period.
				if (System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
				{
					System.Threading.Monitor.Enter(this);
					ushort val = (ushort) (System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
					SetMaskValue(0xFF00, val, 42);
					lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message, captionText;
					MessageBoxButtons buttons;
					message = "Only number (1 -> 255)";
					captionText = "Change over period";
					buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, captionText, buttons);
					this.Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
				}
			}
			catch (System.Exception exc)
			{
				string message, captionText;
				MessageBoxButtons buttons;
				message = "Only number (1 -> 255)";
				captionText = "Change over period";
				buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, captionText, buttons);
				this.Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbOutputsSplitAO1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Bit 0 of register 147 enables the AO1 split, and bit 1 (handled below) enables
				// the AO2 split.
				if (ChbOutputsSplitAO1.Checked == true)
				{
					SetMaskValue(1, 1, 147);
				}
				else
				{
					SetMaskValue(1, 0, 147);
				}
			}
		}
		/// <summary>
		/// Obsluha události CheckedChanged.
		/// </summary>
		private void ChbOutputsSplitAO2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (ChbOutputsSplitAO2.Checked == true)
				{
					SetMaskValue(2, 2, 147);
				}
				else
				{
					SetMaskValue(2, 0, 147);
				}
			}
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Heat_100_Value_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Cb_Outputs_SplitAO1_Heat_100_Value.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Heat_0_Value_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Cb_Outputs_SplitAO1_Heat_0_Value.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Cool_100_Value_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Cb_Outputs_SplitAO1_Cool_100_Value.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Cool_0_Value_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Cb_Outputs_SplitAO1_Cool_0_Value.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_SplitAO2_Heat_100_Value_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Cb_Outputs_SplitAO2_Heat_100_Value.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_SplitAO2_Heat_0_Value_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Cb_Outputs_SplitAO2_Heat_0_Value.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_SplitAO2_Cool_100_Value_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Cb_Outputs_SplitAO2_Cool_100_Value.Text;
		}
		/// <summary>
		/// Obsluha události Enter.
		/// </summary>
		private void Cb_Outputs_SplitAO2_Cool_0_Value_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = this.Cb_Outputs_SplitAO2_Cool_0_Value.Text;
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Heat_100_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Each split field names its register byte through the mask and shift. Heat_100
				// uses the low byte of register 148 (mask 0xFF, no shift), and Heat_0 uses its
				// high byte.
				TextBox myTb = Cb_Outputs_SplitAO1_Heat_100_Value;
				long fullmask = 0xFF;
				int reg = 148;
				int shift = 0;
				try
				{
					// The same XOR range as above applies, -0.1 < x <= 100. Unlike the manual
					// cooling handler, this one takes no lock.
					if (System.Convert.ToDouble(myTb.Text) <= 100 ^ System.Convert.ToDouble(myTb.Text) <= -0.1)
					{
						// With a shift of 0 the value stays in the low byte, so 80 becomes 0x0050.
						ushort val = (ushort) (System.Convert.ToInt64(System.Convert.ToDouble(myTb.Text)) << shift);
						SetMaskValue(fullmask, val, reg);
						lastvalue = myTb.Text;
					}
					else
					{
						string message, captionText;
						MessageBoxButtons buttons;
						message = "Only number (0 -> 100)";
						captionText = "Only number (0 -> 100)";
						buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, captionText, buttons);
						// A rejected entry reverts to the text saved on Enter.
						myTb.Text = lastvalue;
					}
				}
				catch (System.Exception exc)
				{
					string message, captionText;
					MessageBoxButtons buttons;
					message = "Only number (0 -> 100)";
					captionText = "Only number (0 -> 100)";
					buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, captionText, buttons);
					myTb.Text = lastvalue;
				}
			}
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Heat_0_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TextBox myTb = Cb_Outputs_SplitAO1_Heat_0_Value;
				// Heat_0 uses the high byte of register 148. A value of 20 shifted by 8 becomes
				// 0x1400, and the 0xFF00 mask keeps the Heat_100 byte as it was.
				long fullmask = 0xFF00;
				int reg = 148;
				int shift = 8;
				try
				{
					if (System.Convert.ToDouble(myTb.Text) <= 100 ^ System.Convert.ToDouble(myTb.Text) <= -0.1)
					{
						ushort val = (ushort) (System.Convert.ToInt64(System.Convert.ToDouble(myTb.Text)) << shift);
						SetMaskValue(fullmask, val, reg);
						lastvalue = myTb.Text;
					}
					else
					{
						string message, captionText;
						MessageBoxButtons buttons;
						message = "Only number (0 -> 100)";
						captionText = "Only number (0 -> 100)";
						buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, captionText, buttons);
						myTb.Text = lastvalue;
					}
				}
				catch (System.Exception exc)
				{
					string message, captionText;
					MessageBoxButtons buttons;
					message = "Only number (0 -> 100)";
					captionText = "Only number (0 -> 100)";
					buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, captionText, buttons);
					myTb.Text = lastvalue;
				}
			}
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Cool_100_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TextBox myTb = Cb_Outputs_SplitAO1_Cool_100_Value;
				long fullmask = 0xFF;
				// The cooling pair uses register 149. Cool_100 takes the low byte.
				int reg = 149;
				int shift = 0;
				try
				{
					if (System.Convert.ToDouble(myTb.Text) <= 100 ^ System.Convert.ToDouble(myTb.Text) <= -0.1)
					{
						ushort val = (ushort) (System.Convert.ToInt64(System.Convert.ToDouble(myTb.Text)) << shift);
						SetMaskValue(fullmask, val, reg);
						lastvalue = myTb.Text;
					}
					else
					{
						string message, captionText;
						MessageBoxButtons buttons;
						message = "Only number (0 -> 100)";
						captionText = "Only number (0 -> 100)";
						buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, captionText, buttons);
						myTb.Text = lastvalue;
					}
				}
				catch (System.Exception exc)
				{
					string message, captionText;
					MessageBoxButtons buttons;
					message = "Only number (0 -> 100)";
					captionText = "Only number (0 -> 100)";
					buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, captionText, buttons);
					myTb.Text = lastvalue;
				}
			}
		}
		/// <summary>
		/// Obsluha události KeyDown.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Cool_0_Value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TextBox myTb = Cb_Outputs_SplitAO1_Cool_0_Value;
				// Cool_0 takes the high byte of register 149, so 30 becomes 0x1E00.
				long fullmask = 0xFF00;
				int reg = 149;
				int shift = 8;
				try
				{
					if (System.Convert.ToDouble(myTb.Text) <= 100 ^ System.Convert.ToDouble(myTb.Text) <= -0.1)
					{
						ushort val = (ushort) (System.Convert.ToInt64(System.Convert.ToDouble(myTb.Text)) << shift);
						SetMaskValue(fullmask, val, reg);
						lastvalue = myTb.Text;
					}
					else
					{
						string message, captionText;
						MessageBoxButtons buttons;
						message = "Only number (0 -> 100)";
						captionText = "Only number (0 -> 100)";
						buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, captionText, buttons);
						myTb.Text = lastvalue;
					}
				}
				catch (System.Exception exc)
				{
					string message, captionText;
					MessageBoxButtons buttons;
					message = "Only number (0 -> 100)";
					captionText = "Only number (0 -> 100)";
					buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, captionText, buttons);
					myTb.Text = lastvalue;
				}
			}
		}
	}
}
