/*
 * Turns edits in the form's controls into masked writes at numbered addresses, through
 * SetMaskValue or SetValueFromControl. Check boxes and combo boxes write only while allowwrite is
 * true, passing a one-bit mask with either that bit or zero. Most text boxes copy their text into
 * the shared lastvalue field on Enter, then check and write on Return or Leave. In the handlers
 * that check the value here, a rejected or unparsable entry shows a message box and puts lastvalue
 * back into the box. Byte values go into the low byte (mask 0xFF, shift 0) or the high byte (mask
 * 0xFF00, shift 8) of a 16-bit word, so two fields can share one address.
 */
#region using

using System;
using System.Threading;
using System.Windows.Forms;

#endregion using

namespace Caldelio
{
public partial class Form_id_F021_fw_0110 : System.Windows.Forms.Form
	{

		/// <summary>
		/// On Return, writes the entered percentage into the high byte of address 29; other keys do
		/// nothing. Any exception in the try, including a FormatException from text that is not a
		/// number, reaches the catch and shows the same range message.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, KeyEventArgs e)
		{

			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range test accepts anything above -0.1 up to 100, and the
					// non-short-circuit & parses the text twice. A value such as -0.05 passes here
					// and later rounds to 0.
					if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 & Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) > -0.1)
					{
						// Holds the form's monitor while writing and updating lastvalue, so other
						// code that locks on the form waits. The finally releases the monitor even
						// if SetMaskValue throws, and the outer catch then restores lastvalue.
						Monitor.Enter(this);
						try
						{
						// Convert.ToInt64 rounds to the nearest whole number with ties to even,
						// and the shift then moves the result into the high byte. For example,
						// 42.6 becomes 43, and 43 << 8 = 11008 (0x2B00); 100 gives 25600 (0x6400).
						UInt16 ValueToWrite = (UInt16)(Convert.ToInt64((Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))) << 8);
						// The mask 0xFF00 matches the shift of 8, covering exactly the bits the
						// shifted value can occupy.
						SetMaskValue(0xFF00, ValueToWrite, 29);
						// Storing the accepted text makes it the text restored after the next
						// rejected entry.
						lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						// The else branch and the catch show the same message and revert the box,
						// so out-of-range text and unparsable text look the same to the user.
						string myString = "Only number (0 -> 100)";
						string myCaption = "Only number (0 -> 100)";
						MessageBoxButtons myButtons = MessageBoxButtons.OK;
						DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
						// lastvalue is one field shared by every handler in the form, so it holds
						// the text most recently stored by any of them.
						Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
					}
				}

			}
			catch (Exception exc)
			{
				string myString = "Only number (0 -> 100)";
				string myCaption = "Only number (0 -> 100)";
				MessageBoxButtons myButtons = MessageBoxButtons.OK;
				DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
				Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// While allowwrite is true, copies the check box into bit 3 (mask 8) of address 40:
		/// checked passes 8, unchecked passes 0. When allowwrite is false, no write is made for the
		/// change.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
		{

			if (allowwrite == true)
			{
				if (Chb_ControllerSettings_ShowMode_TempCorr.Checked == true)
				{
					SetMaskValue(8, 8, 40);
				}
				else
				{
					SetMaskValue(8, 0, 40);
				}
			}
		}

		/// <summary>
		/// Uses the same pattern on bit 4 (mask 16) of address 40, so the two show-mode boxes
		/// change separate bits of one word.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, EventArgs e)
		{

			if (allowwrite == true)
			{
				if (Chb_ControllerSettings_ShowMode_RH.Checked == true)
				{
					SetMaskValue(16, 16, 40);
				}
				else
				{
					SetMaskValue(16, 0, 40);
				}
			}
		}

		private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, EventArgs e)
		{

		}



		private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void TbTempSensCorr_Enter(object sender, EventArgs e)
		{

		}

		private void TbTempSensCorr_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbTempSensCorr_Leave(object sender, EventArgs e)
		{

		}

		private void TbTempStep_Enter(object sender, EventArgs e)
		{

		}

		private void TbTempStep_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbTempStep_Leave(object sender, EventArgs e)
		{

		}

		private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void CbQuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void TbSuperLongPushTime_Enter(object sender, EventArgs e)
		{

		}

		private void TbSuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
		{

		}

		private void TbIconst_Enter(object sender, EventArgs e)
		{

		}

		private void TbIconst_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbIconst_Leave(object sender, EventArgs e)
		{

		}

		private void TbLongPushTime_Enter(object sender, EventArgs e)
		{

		}

		private void TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbLongPushTime_Leave(object sender, EventArgs e)
		{

		}

		private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
		{

		}

		private void TbPband_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbPband_Leave(object sender, EventArgs e)
		{

		}

		private void TbTimeSchedStep_Enter(object sender, EventArgs e)
		{

		}

		private void TbTimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbTimeSchedStep_Leave(object sender, EventArgs e)
		{

		}

		private void TbEditReturnTime_Enter(object sender, EventArgs e)
		{

		}

		private void TbEditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbEditReturnTime_Leave(object sender, EventArgs e)
		{

		}

		private void TbShowTime_Enter(object sender, EventArgs e)
		{

		}

		private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbShowTime_Leave(object sender, EventArgs e)
		{

		}

		private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
		{

		}

		private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
		{

		}

		private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
		{

		}

		private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
		{

		}

		private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
		{

		}

		private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
		{

		}

		private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{

		}

		private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{

		}

		private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
		{

		}

		private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
		{

		}

		private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
		{

		}

		private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
		{

		}

		private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{

		}

		private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{

		}

		private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
		{

		}

		private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
		{

		}

		private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
		{

		}

		private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
		{

		}

		private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{

		}

		private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{

		}

		private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void TbManualovercool_Enter(object sender, EventArgs e)
		{

		}

		private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void TbManualovercool_Leave(object sender, EventArgs e)
		{

		}

		private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
		{

		}

		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
		{

		}

		private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Index 0 clears bit 3 (mask 8) of address 142, and any other index sets it. Address 142
		/// also holds the mode, LCD and knob bits handled below.
		/// </summary>
		private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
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
		/// Only indexes 0 and 1 write, clearing or setting bit 0 of address 142. Any other index,
		/// including -1 when nothing is selected, writes nothing.
		/// </summary>
		private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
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
		/// Index 0 clears bit 1 (mask 2) of address 142. Any other index, including -1, takes the
		/// else branch and sets the bit.
		/// </summary>
		private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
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
		/// Uses bit 2 (mask 4) of address 142; index 0 clears it and every other index sets it.
		/// </summary>
		private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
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
		/// Each Enter handler here copies the box text into lastvalue as editing begins, so the
		/// text the box held on entry is available while the box is edited.
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDIntensityHight.Text;
		}

		private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDIntensityLow.Text;
		}

		private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_LCDAfterglow.Text;
		}

		private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
		}

		private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
		}

		private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Backlight_KNOBAfterglow.Text;
		}

		/// <summary>
		/// Return and Leave both call SetValueFromControl with the same arguments: address 144, the
		/// half name "LSB" and bounds 0 and 100. LCD high intensity and LCD low intensity share
		/// address 144, one as "LSB" and the other as "MSB".
		/// </summary>
		private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
		}

		private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
		}

		private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
		}

		private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
		}

		/// <summary>
		/// Afterglow takes bounds 0 to 255, the full range of a byte, where the intensities take 0
		/// to 100. LCD afterglow uses "LSB" of address 146, and knob afterglow uses "MSB" of the
		/// same address.
		/// </summary>
		private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
		}

		private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
		}

		/// <summary>
		/// Knob intensities use address 145, split into "LSB" and "MSB" in the same way as the LCD
		/// pair at 144.
		/// </summary>
		private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
		}

		private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
		}

		private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
		}

		private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
		}

		private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
		}

		private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
		}

		/// <summary>
		/// This is the Leave counterpart of the Return handler for the same box, with the same
		/// checks and the same write to the high byte of address 29. Because it runs on every focus
		/// loss, pressing Return and then moving away writes the value a second time.
		/// </summary>
		private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, EventArgs e)
		{

			try
			{

				if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 & Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) > -0.1)
				{
					Monitor.Enter(this);
					try
					{
					UInt16 ValueToWrite = (UInt16)(Convert.ToInt64((Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))) << 8);
					SetMaskValue(0xFF00, ValueToWrite, 29);
					lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string myString = "Only number (0 -> 100)";
					string myCaption = "Only number (0 -> 100)";
					MessageBoxButtons myButtons = MessageBoxButtons.OK;
					DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
					Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
				}

			}
			catch (Exception exc)
			{
				string myString = "Only number (0 -> 100)";
				string myCaption = "Only number (0 -> 100)";
				MessageBoxButtons myButtons = MessageBoxButtons.OK;
				DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
				Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Copies the current text into lastvalue so it can be put back if the next entry is
		/// rejected.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
		}

		/// <summary>
		/// On Return, accepts 1 to 255 inclusive and writes the rounded value into the high byte of
		/// address 42. For example, 200 becomes 200 &lt;&lt; 8 = 51200 (0xC800). Text of 255.4
		/// fails the &lt;= 255 test, while 254.6 passes and rounds to 255.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
		{

			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
					{
						Monitor.Enter(this);
						try
						{
						UInt16 ValueToWrite = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text))) << 8);
						SetMaskValue(0xFF00, ValueToWrite, 42);
						lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string myString = "Only number (1 -> 255)";
						string myCaption = "Change over period";
						MessageBoxButtons myButtons = MessageBoxButtons.OK;
						DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
						Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
					}
				}

			}
			catch (Exception exc)
			{
				string myString = "Only number (1 -> 255)";
				string myCaption = "Change over period";
				MessageBoxButtons myButtons = MessageBoxButtons.OK;
				DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}

		/// <summary>
		/// The Leave counterpart runs the same 1 to 255 check and the same write to the high byte
		/// of address 42, with the same message on failure.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
		{

			try
			{

				if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
				{
					Monitor.Enter(this);
					try
					{
					UInt16 ValueToWrite = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text))) << 8);
					SetMaskValue(0xFF00, ValueToWrite, 42);
					lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string myString = "Only number (1 -> 255)";
					string myCaption = "Change over period";
					MessageBoxButtons myButtons = MessageBoxButtons.OK;
					DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
					Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
				}

			}
			catch (Exception exc)
			{
				string myString = "Only number (1 -> 255)";
				string myCaption = "Change over period";
				MessageBoxButtons myButtons = MessageBoxButtons.OK;
				DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}

		/// <summary>
		/// Bit 0 of address 147 follows the AO1 split box, and the AO2 handler below uses bit 1 of
		/// the same address.
		/// </summary>
		private void ChbOutputsSplitAO1_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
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

		private void ChbOutputsSplitAO2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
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

		private void Cb_Outputs_SplitAO1_Heat_100_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_SplitAO1_Heat_100_Value.Text;
		}

		private void Cb_Outputs_SplitAO1_Heat_0_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_SplitAO1_Heat_0_Value.Text;
		}

		private void Cb_Outputs_SplitAO1_Cool_100_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_SplitAO1_Cool_100_Value.Text;
		}

		private void Cb_Outputs_SplitAO1_Cool_0_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_SplitAO1_Cool_0_Value.Text;
		}

		private void Cb_Outputs_SplitAO2_Heat_100_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_SplitAO2_Heat_100_Value.Text;
		}

		private void Cb_Outputs_SplitAO2_Heat_0_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_SplitAO2_Heat_0_Value.Text;
		}

		private void Cb_Outputs_SplitAO2_Cool_100_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_SplitAO2_Cool_100_Value.Text;
		}

		private void Cb_Outputs_SplitAO2_Cool_0_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_SplitAO2_Cool_0_Value.Text;
		}

		/// <summary>
		/// Writes the AO1 heat-100 value into the low byte (mask 0xFF, shift 0) of address 148. The
		/// four split handlers differ only in their local box, mask, address and shift.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Heat_100_Value_KeyDown(object sender, KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Return)
			{

				// Setting the box, mask, address and shift first leaves the try block the same in
				// each split handler.
				TextBox tb = Cb_Outputs_SplitAO1_Heat_100_Value;
				long mask = 0xff;
				int dataAdress = 148;
				int shift = 0;

				try
				{
					if (Convert.ToDouble(tb.Text) <= 100 & Convert.ToDouble(tb.Text) > -0.1)
					{
						// With shift 0 the rounded value stays in the low byte: 75 stays 75
						// (0x004B), and 99.5 rounds to 100 (0x0064).
						UInt16 ValueToWrite = (UInt16)(Convert.ToInt64((Convert.ToDouble(tb.Text))) << shift);
						SetMaskValue(mask, ValueToWrite, dataAdress);
						lastvalue = tb.Text;
					}
					else
					{
						string myString = "Only number (0 -> 100)";
						string myCaption = "Only number (0 -> 100)";
						MessageBoxButtons myButtons = MessageBoxButtons.OK;
						DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
						// Here lastvalue is the text stored by this box's Enter handler, unless
						// another handler has overwritten it since.
						tb.Text = lastvalue;
					}
				}
				catch (Exception exc)
				{
					string myString = "Only number (0 -> 100)";
					string myCaption = "Only number (0 -> 100)";
					MessageBoxButtons myButtons = MessageBoxButtons.OK;
					DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
					tb.Text = lastvalue;
				}

			}

		}

		/// <summary>
		/// Heat-0 shares address 148 with heat-100 and fills its high byte: 20 becomes 20 &lt;&lt;
		/// 8 = 5120 (0x1400), under mask 0xFF00.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Heat_0_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{

				TextBox tb = Cb_Outputs_SplitAO1_Heat_0_Value;
				long mask = 0xff00;
				int dataAdress = 148;
				int shift = 8;

				try
				{
					if (Convert.ToDouble(tb.Text) <= 100 & Convert.ToDouble(tb.Text) > -0.1)
					{
						UInt16 ValueToWrite = (UInt16)(Convert.ToInt64((Convert.ToDouble(tb.Text))) << shift);
						SetMaskValue(mask, ValueToWrite, dataAdress);
						lastvalue = tb.Text;
					}
					else
					{
						string myString = "Only number (0 -> 100)";
						string myCaption = "Only number (0 -> 100)";
						MessageBoxButtons myButtons = MessageBoxButtons.OK;
						DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
						tb.Text = lastvalue;
					}
				}
				catch (Exception exc)
				{
					string myString = "Only number (0 -> 100)";
					string myCaption = "Only number (0 -> 100)";
					MessageBoxButtons myButtons = MessageBoxButtons.OK;
					DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
					tb.Text = lastvalue;
				}

			}
		}

		/// <summary>
		/// Cool values use address 149, with cool-100 in the low byte (mask 0xFF, shift 0).
		/// </summary>
		private void Cb_Outputs_SplitAO1_Cool_100_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{

				TextBox tb = Cb_Outputs_SplitAO1_Cool_100_Value;
				long mask = 0xff;
				int dataAdress = 149;
				int shift = 0;

				try
				{
					if (Convert.ToDouble(tb.Text) <= 100 & Convert.ToDouble(tb.Text) > -0.1)
					{
						UInt16 ValueToWrite = (UInt16)(Convert.ToInt64((Convert.ToDouble(tb.Text))) << shift);
						SetMaskValue(mask, ValueToWrite, dataAdress);
						lastvalue = tb.Text;
					}
					else
					{
						string myString = "Only number (0 -> 100)";
						string myCaption = "Only number (0 -> 100)";
						MessageBoxButtons myButtons = MessageBoxButtons.OK;
						DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
						tb.Text = lastvalue;
					}
				}
				catch (Exception exc)
				{
					string myString = "Only number (0 -> 100)";
					string myCaption = "Only number (0 -> 100)";
					MessageBoxButtons myButtons = MessageBoxButtons.OK;
					DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
					tb.Text = lastvalue;
				}

			}
		}

		/// <summary>
		/// Cool-0 fills the high byte of address 149, so that word holds both cool end points, just
		/// as 148 holds both heat end points.
		/// </summary>
		private void Cb_Outputs_SplitAO1_Cool_0_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{

				TextBox tb = Cb_Outputs_SplitAO1_Cool_0_Value;
				long mask = 0xff00;
				int dataAdress = 149;
				int shift = 8;

				try
				{
					if (Convert.ToDouble(tb.Text) <= 100 & Convert.ToDouble(tb.Text) > -0.1)
					{
						UInt16 ValueToWrite = (UInt16)(Convert.ToInt64((Convert.ToDouble(tb.Text))) << shift);
						SetMaskValue(mask, ValueToWrite, dataAdress);
						lastvalue = tb.Text;
					}
					else
					{
						string myString = "Only number (0 -> 100)";
						string myCaption = "Only number (0 -> 100)";
						MessageBoxButtons myButtons = MessageBoxButtons.OK;
						DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
						tb.Text = lastvalue;
					}
				}
				catch (Exception exc)
				{
					string myString = "Only number (0 -> 100)";
					string myCaption = "Only number (0 -> 100)";
					MessageBoxButtons myButtons = MessageBoxButtons.OK;
					DialogResult myResult = MessageBox.Show(myString, myCaption, myButtons);
					tb.Text = lastvalue;
				}

			}
		}
	}
}
