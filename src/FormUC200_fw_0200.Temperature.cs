/*
 * Reads the regulator settings of a controller device into the form's controls and writes edited
 * temperature values back to it. regulatorsett loads two register blocks, refreshing the device
 * items after each block is set up, and turns bit flags, byte-packed fields and scaled integers
 * into radio buttons, checkboxes and text. Tab selection decides which loader runs, with
 * allowwrite held false while controls are being filled. Each temperature text box follows the
 * same pattern: Enter stores the current text in the shared lastvalue field, and KeyDown (Return
 * only) or Leave parses, scales by 100 and writes it. A rejected or unparsable entry restores
 * lastvalue.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUC200_fw_0200 : Form
	{
		/// <summary>
		/// Fills the controller-settings tab from two reads: a block set up with (25, 4) and then a
		/// block set up with (36, 8). After each set-up, UpdateItem is called before any
		/// m100Variables entry is read, so the GetInt64 calls return device values. Bit flags
		/// choose between paired radio buttons, so one of each pair is always set. Packed words are
		/// split into a low byte (mask 0xFF) and a high byte (mask 0xFF00, shifted right 8). Every
		/// numeric value is read with ValueSelection.ValueObtainedFromDevice and transformation 2.
		/// </summary>
		private void regulatorsett()
		{
			CreateAndRegisterVariables100(25, 4);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			long registerValue = this.m100Variables[0].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			// A transmission error on the first read shows a message and returns before any
			// control is changed, so the tab keeps whatever it showed before.
			if ((attributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}
			// Each flag in this word is tested on its own, and each of bits 1, 2, 16, 32, 64 and
			// 128 sets exactly one control. Bits 4 and 8 are not tested here.
			if ((1L & registerValue) > 0)
			{
				this.RbPmResidential.Checked = true;
			}
			else
			{
				this.Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
			}
			if ((2L & registerValue) > 0)
			{
				this.Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
			}
			else
			{
				this.RbTcRelative.Checked = true;
			}
			if ((16L & registerValue) > 0)
			{
				this.Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
			}
			else
			{
				this.RbValveExcerciseOff.Checked = true;
			}
			if ((32L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
			}
			else
			{
				this.Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
			}
			if ((64L & registerValue) > 0)
			{
				this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
			}
			else
			{
				this.ResetTempCorrectionDisable.Checked = true;
			}
			if ((128L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_RegulationType_PI.Checked = true;
			}
			else
			{
				this.RegulationTypePI.Checked = true;
			}
			registerValue = this.m100Variables[1].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			// The Pband register holds tenths, so a raw value of 215 is shown as "21.5".
			double pband = Convert.ToDouble(registerValue) / 10.0;
			this.Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", pband);
			registerValue = this.m100Variables[2].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			this.Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", registerValue);
			// The fourth register of the first block is a flag word. Bits 16, 32 and 128 each pick
			// one of a pair of controls.
			registerValue = this.m100Variables[3].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			if ((16L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_HeatOnly_Enable.Checked = true;
			}
			else
			{
				this.Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
			}
			if ((32L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
			}
			else
			{
				this.Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
			}
			if ((128L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_regulationtemp_External.Checked = true;
			}
			else
			{
				this.Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
			}
			// Switches m100Variables to the second block, so from here on index 0 refers to a
			// different register than it did above. A new UpdateItem is needed before these values
			// are read.
			CreateAndRegisterVariables100(36, 8);
			mDriver.UpdateItem(mStatusItem);
			registerValue = this.m100Variables[0].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			// The cast to short sign-extends the low 16 bits, so a raw value of 65436 becomes -100
			// and is shown as "-1.00". Without the cast it would show as 654.36.
			long signedValue = (short)registerValue;
			double tempSensCorr = Convert.ToDouble(signedValue) / 100.0;
			this.Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", tempSensCorr);
			registerValue = this.m100Variables[2].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			long stepWord = registerValue;
			// Low byte in hundredths: for a word of 0x0A32, the low byte 0x32 = 50 is shown as
			// "0.50".
			long tempStepRaw = 0xFF & stepWord;
			double tempStep = Convert.ToDouble(tempStepRaw) / 100.0;
			this.Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", tempStep);
			long scheduleWord = registerValue;
			// High byte as a whole number: for the same word 0x0A32, (0x0A32 & 0xFF00) >> 8 = 10
			// is shown as "10".
			long scheduleStepRaw = (65280L & scheduleWord) >> 8;
			double scheduleStep = Convert.ToDouble(scheduleStepRaw);
			this.Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", scheduleStep);
			registerValue = this.m100Variables[4].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			// All four show-mode boxes are cleared first, because the bit tests below only ever
			// set them. A clear bit therefore leaves its box unchecked instead of keeping a stale
			// tick.
			this.Chb_ControllerSettings_Showmode_Temp.Checked = false;
			this.Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
			this.Chb_ControllerSettings_Showmode_Time.Checked = false;
			this.Chb_ControllerSettings_Showmode_Rh.Checked = false;
			if ((1L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_Showmode_Temp.Checked = true;
			}
			if ((2L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
			}
			if ((4L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_Showmode_Time.Checked = true;
			}
			if ((8L & registerValue) > 0)
			{
				this.Chb_ControllerSettings_Showmode_Rh.Checked = true;
			}
			registerValue = this.m100Variables[5].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			long showWord = registerValue;
			// Low byte in tenths is the show time, so a low byte of 25 is shown as "2.5". The high
			// byte is the edit return time in whole units.
			long showtimeRaw = 0xFF & showWord;
			double showtime = Convert.ToDouble(showtimeRaw) / 10.0;
			this.Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", showtime);
			long returnWord = registerValue;
			long returnTimeRaw = (65280L & returnWord) >> 8;
			double returnTime = Convert.ToDouble(returnTimeRaw);
			this.Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", returnTime);
			registerValue = this.m100Variables[6].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			// Only low-byte values 0 and 1 change the combo text. Any other value leaves the
			// previously shown text in place.
			if ((0xFF & registerValue) == 0)
			{
				this.Cb_ControllerSettings_QuickEditMode.Text = "None";
			}
			if ((0xFF & registerValue) == 1)
			{
				this.Cb_ControllerSettings_QuickEditMode.Text = "Presence";
			}
			registerValue = this.m100Variables[7].GetInt64(ValueSelection.ValueObtainedFromDevice, out attributes, (ValueTransformation)2);
			long pushWord = registerValue;
			// Both push times share one word, each stored in tenths. For 0x1E0F, the low byte 15
			// becomes "1.5" for the long push and the high byte 30 becomes "3.0" for the
			// super-long push.
			long longPushRaw = 0xFF & pushWord;
			double longPush = Convert.ToDouble(longPushRaw) / 10.0;
			this.Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", longPush);
			long superPushWord = registerValue;
			long superLongPushRaw = (65280L & superPushWord) >> 8;
			double superLongPush = Convert.ToDouble(superLongPushRaw) / 10.0;
			this.Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superLongPush);
		}
		/// <summary>
		/// Reloads the controls of the newly selected tab from the device. allowwrite is false for
		/// the whole reload and set true only after the loader returns, so any code that checks
		/// allowwrite sees false while controls are being filled programmatically. Tab 0 runs three
		/// loaders in the order presencemode, allowedmodes, setmodes. Index 2 is the
		/// regulator-settings tab loaded by regulatorsett.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.allowwrite = false;
			if (this.tabControl1.SelectedIndex == 3)
			{
				this.temperature();
			}
			if (this.tabControl1.SelectedIndex == 5)
			{
				this.outputs();
			}
			if (this.tabControl1.SelectedIndex == 0)
			{
				this.presencemode();
				this.allowedmodes();
				this.setmodes();
			}
			if (this.tabControl1.SelectedIndex == 2)
			{
				this.regulatorsett();
			}
			if (this.tabControl1.SelectedIndex == 6)
			{
				this.serialport();
			}
			if (this.tabControl1.SelectedIndex == 4)
			{
				this.inputss();
			}
			if (this.tabControl1.SelectedIndex == 1)
			{
				this.allowedoperationsmodes();
			}
			this.allowwrite = true;
		}
		/// <summary>
		/// Does the same for the inner tab control: it clears allowwrite around allowedmodes (index
		/// 0) or setmodes (index 1). Other indices do nothing.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.tabControl2.SelectedIndex == 0)
			{
				this.allowwrite = false;
				this.allowedmodes();
				this.allowwrite = true;
			}
			if (this.tabControl2.SelectedIndex == 1)
			{
				this.allowwrite = false;
				this.setmodes();
				this.allowwrite = true;
			}
		}
		/// <summary>
		/// Each relay button passes a single bit value to SetRelayValue: 1 heat, 2 cool, and 4, 8,
		/// 16 for the three fan outputs.
		/// </summary>
		private void btoutheat_Click(object sender, EventArgs e)
		{
			long value = 1L;
			this.SetRelayValue(value);
		}
		private void btoutcool_Click(object sender, EventArgs e)
		{
			long value = 2L;
			this.SetRelayValue(value);
		}
		private void btoutfan1_Click(object sender, EventArgs e)
		{
			long value = 4L;
			this.SetRelayValue(value);
		}
		private void btoutfan2_Click(object sender, EventArgs e)
		{
			long value = 8L;
			this.SetRelayValue(value);
		}
		private void btoutfan3_Click(object sender, EventArgs e)
		{
			long value = 16L;
			this.SetRelayValue(value);
		}
		/// <summary>
		/// Saves the text as it was on entry. The KeyDown and Leave handlers restore this text when
		/// an entry is rejected.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
		}
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) && Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(this.valueminreltempcorr))
					{
						Monitor.Enter(this);
						// Convert.ToInt16 rounds to the nearest integer and throws
						// OverflowException outside -32768..32767. That exception lands in the
						// catch below, which shows the range message and restores lastvalue.
						this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
						this.SetValue((long) this.shortvalue, 11);
						this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						int result = (int)MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
						this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Runs the same validation and write as the Return path, but whenever focus leaves the
		/// box. This way an edit is also applied when the user tabs or clicks away without pressing
		/// Return.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) && Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(this.valueminreltempcorr))
				{
					Monitor.Enter(this);
					this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
					this.SetValue((long)this.shortvalue, 11);
					this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					int result = (int)MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Day heating setpoint at index 14. On Return, the parsed value is multiplied by 100 and
		/// converted with Convert.ToInt64, which rounds to the nearest integer. It is then passed
		/// to SetMaskValue with a mask argument of 65535, so 21.5 is sent as 2150.
		/// </summary>
		private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
						this.SetMaskValue(65535L, value, 14);
						this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave counterpart of the day heating handler above: it applies the same check and
		/// writes the same scaled value to index 14.
		/// </summary>
		private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
					this.SetMaskValue(65535L, value, 14);
					this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Remembers the day heating text for the restore done by its KeyDown and Leave handlers.
		/// </summary>
		private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
		}
		/// <summary>
		/// Night heating setpoint. The steps are the same as for day heating, but the write goes to
		/// index 15.
		/// </summary>
		private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
						this.SetMaskValue(65535L, value, 15);
						this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave version of the night heating write to index 15.
		/// </summary>
		private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
					this.SetMaskValue(65535L, value, 15);
					this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the night heating text for restoring after a rejected entry.
		/// </summary>
		private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
		}
		/// <summary>
		/// Depression heating setpoint, scaled by 100 and written with mask 65535 to index 16. For
		/// example, 16.0 is sent as 1600.
		/// </summary>
		private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
						this.SetMaskValue(65535L, value, 16);
						this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave version of the depression heating write to index 16.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
					this.SetMaskValue(65535L, value, 16);
					this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the depression heating text for the restore path.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
		}
		/// <summary>
		/// Day cooling setpoint, scaled by 100 and written with mask 65535 to index 17. For
		/// example, 24.25 is sent as 2425.
		/// </summary>
		private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
						this.SetMaskValue(65535L, value, 17);
						this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave version of the day cooling write to index 17.
		/// </summary>
		private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
					this.SetMaskValue(65535L, value, 17);
					this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the day cooling text for the restore path.
		/// </summary>
		private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
		}
		/// <summary>
		/// Night cooling setpoint, scaled by 100 and written with mask 65535 to index 18. A
		/// rejected value or a parse failure restores lastvalue.
		/// </summary>
		private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
						this.SetMaskValue(65535L, value, 18);
						this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-leave version of the night cooling write to index 18.
		/// </summary>
		private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
					this.SetMaskValue(65535L, value, 18);
					this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				int result = (int)MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the night cooling text. lastvalue is one field shared by every box, so it always
		/// holds the text of whichever box was entered last.
		/// </summary>
		private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
		}
	}
}
