/*
 * Reads controller settings from the device into the settings pages and writes temperature values
 * typed on the temperature page back to it. Each read calls CreateAndRegisterVariables100 with a
 * start number and a count, then mDriver.UpdateItem(mStatusItem), then reads m100Variables by
 * position and decodes single bits or single bytes into controls. Tab changes on either tab
 * control run the loader for the page now shown, with allowwrite held false while controls are
 * filled. The temperature text boxes share the lastvalue field: Enter saves the text, then Return
 * or Leave checks the range, scales by 100 and writes, and a rejected entry restores lastvalue.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
	public partial class FormUC102BL_fw_0200 : Form
	{
		/// <summary>
		/// Fills the regulator settings page from two reads, four values from 25 and eight from 36.
		/// After each read, m100Variables is indexed from 0 within that read.
		/// </summary>
		private void regulatorsett()
		{
			CreateAndRegisterVariables100(25, 4);
			mDriver.UpdateItem(mStatusItem);
			ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes mAttributes;
			// Only this first value is checked for a transmission error. On error the message is
			// shown and no control on the page is changed. The second read below has no such
			// check.
			long val = m100Variables[0].GetInt64(0, out mAttributes);
			if ((mAttributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.TransmissionError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.TransmissionError)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}
			// Bit 0 picks the presence mode. For example, val 0x13 has bits 0, 1 and 4 set, so it
			// checks residential, absolute correction and valve exercise on, and the later bits
			// pick the other button of each pair.
			if((val & 1) > 0)
			{
				RbPmResidential.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
			}

			if((val & 2) > 0)
			{
				Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
			}
			else
			{
				RbTcRelative.Checked = true;
			}

			if((val & 16) > 0)
			{
				Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
			}
			else
			{
				RbValveExcerciseOff.Checked = true;
			}

			// The polarity checkbox is set in both directions, while each radio pair only gets its
			// matching button checked.
			if((val & 32) > 0)
			{
				Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
			}
			else
			{
				Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
			}

			if((val & 64) > 0)
			{
				Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
			}
			else
			{
				ResetTempCorrectionDisable.Checked = true;
			}

			if((val & 128) > 0)
			{
				Chb_ControllerSettings_RegulationType_PI.Checked = true;
			}
			else
			{
				RegulationTypePI.Checked = true;
			}

			val = m100Variables[1].GetInt64(0, out mAttributes);
			// The proportional band is stored in tenths, so raw 35 shows as 3.5.
			double pValue = Convert.ToDouble(val) / 10;
			Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", pValue);
			val = m100Variables[2].GetInt64(0, out mAttributes);
			// The integral constant is shown unscaled, as a whole number.
			Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", val); ;

			// The fourth value carries heat only (bit 4), cool only (bit 5) and the regulation
			// temperature source (bit 7). Its other bits are ignored here.
			val = m100Variables[3].GetInt64(0, out mAttributes);
			if((val & 16) > 0)
			{
				Chb_ControllerSettings_HeatOnly_Enable.Checked = true;
			}
			else
			{
				Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
			}
			if((val & 32) > 0)
			{
				Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
			}
			else
			{
				Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
			}
			if((val & 128) > 0)
			{
				Chb_ControllerSettings_regulationtemp_External.Checked = true;
			}
			else
			{
				Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
			}

			//Temperature
			CreateAndRegisterVariables100(36, 8);
			// From here the indices refer to the eight values read from 36. Indices 1 and 3 of
			// that read are not used on this page.
			mDriver.UpdateItem(mStatusItem);

			val = m100Variables[0].GetInt64(0, out mAttributes);
			// Casting to short restores the sign of a 16-bit value. Raw 65436 becomes -100 and
			// shows as -1.00, while raw 150 shows as 1.50.
			short headvalue = (short)val;
			double valued = Convert.ToDouble(headvalue) / 100;
			Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", valued);

			val = m100Variables[2].GetInt64(0, out mAttributes);
			// The low byte is the temperature step in hundredths, and the high byte is the
			// schedule step as a whole number. For example, val 0x0A32 shows 0.50 (0x32 = 50) and
			// 10.
			long tempStepRaw = val & 0xFF;
			double tempStep = Convert.ToDouble(tempStepRaw) / 100;
			Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", tempStep);
			long scheduleStepRaw = val & 0xFF00;
			double scheduleStep = Convert.ToDouble((scheduleStepRaw >> 8));
			Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", scheduleStep);

			val = m100Variables[4].GetInt64(0, out mAttributes);
			// All four boxes are cleared first, so a bit missing from val leaves its box
			// unchecked. Several boxes can be checked at once: val 5 checks temperature and time.
			Chb_ControllerSettings_Showmode_Temp.Checked = false;
			Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
			Chb_ControllerSettings_Showmode_Time.Checked = false;
			Chb_ControllerSettings_Showmode_Rh.Checked = false;
			if((val & 1) > 0)
			{
				Chb_ControllerSettings_Showmode_Temp.Checked = true;
			}
			if((val & 2) > 0)
			{
				Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
			}
			if((val & 4) > 0)
			{
				Chb_ControllerSettings_Showmode_Time.Checked = true;
			}
			if((val & 8) > 0)
			{
				Chb_ControllerSettings_Showmode_Rh.Checked = true;
			}

			val = m100Variables[5].GetInt64(0, out mAttributes);
			// The low byte is divided by 10 and shown with one decimal, so a raw 25 shows as 2.5.
			long showtimetimedispval = val & 0xFF;
			double showtimevalued = Convert.ToDouble(showtimetimedispval) / 10;
			Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", showtimevalued);
			// The high byte is the edit return time, shown unscaled. For example, val 0x1E19 shows
			// a show time of 2.5 and an edit return time of 30.
			long editreturntimedispval = val & 0xFF00;
			double editreturntimevalued = Convert.ToDouble((editreturntimedispval >> 8));
			Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", editreturntimevalued);

			val = m100Variables[6].GetInt64(0, out mAttributes);
			// Only low-byte values 0 and 1 are mapped. Any other value leaves the combo box text
			// as it was.
			if((val & 0xFF) == 0)
			{
				Cb_ControllerSettings_QuickEditMode.Text = "None";
			}
			if((val & 0xFF) == 1)
			{
				Cb_ControllerSettings_QuickEditMode.Text = "Presence";
			}

			val = m100Variables[7].GetInt64(0, out mAttributes);
			// Both push times come from the low 16 bits, one byte each, in tenths. For example,
			// val 0x3214 gives a long push of 2.0 (0x14 = 20) and a super long push of 5.0 (0x32 =
			// 50).
			long LongpushTime = val & 0xFFFF;
			double LongpushTimeValue = Convert.ToDouble(LongpushTime & 0xFF) / 10;
			Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", LongpushTimeValue);
			long superLongpushTime = val & 0xFFFF;
			double superLongpushTimeValue = Convert.ToDouble((superLongpushTime & 0xFF00) >> 8) / 10;
			Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superLongpushTimeValue);
		}

		/// <summary>
		/// Loads the page chosen on the main tab control. Index 0 runs presencemode, allowedmodes
		/// and setmodes in that order; 1 runs allowedoperationsmodes; 2 runs regulatorsett; 3 runs
		/// temperature; 4 runs inputss; 5 runs outputs; 6 runs serialport; 7 runs readBacklight.
		/// Any other index loads nothing.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// allowwrite is false for the whole load and set true only afterwards, so it reads
			// false during any control changes the loaders cause.
			allowwrite = false;
			if(tabControl1.SelectedIndex == 3)
			{
				temperature();
			}
			if(tabControl1.SelectedIndex == 5)
			{
				outputs();
			}
			if(tabControl1.SelectedIndex == 0)
			{
				presencemode();
				allowedmodes();
				setmodes();
			}
			if(tabControl1.SelectedIndex == 2)
			{
				regulatorsett();
			}
			if(tabControl1.SelectedIndex == 6)
			{
				serialport();
			}
			if(tabControl1.SelectedIndex == 4)
			{
				inputss();
			}
			if(tabControl1.SelectedIndex == 1)
			{
				allowedoperationsmodes();
			}
			if(tabControl1.SelectedIndex == 7)
			{
				readBacklight();
			}
			allowwrite = true;
		}

		/// <summary>
		/// Applies the same pattern to the inner tab control. Index 0 reloads allowedmodes and
		/// index 1 reloads setmodes, each wrapped in allowwrite false then true.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(tabControl2.SelectedIndex == 0)
			{
				allowwrite = false;
				allowedmodes();
				allowwrite = true;
			}
			if(tabControl2.SelectedIndex == 1)
			{
				allowwrite = false;
				setmodes();
				allowwrite = true;
			}
		}

		/// <summary>
		/// Each output button passes one distinct bit to SetRelayValue: heat 1, cool 2, fan1 4,
		/// fan2 8 and fan3 16.
		/// </summary>
		private void btoutheat_Click(object sender, EventArgs e)
		{
			SetRelayValue(1);
		}

		private void btoutcool_Click(object sender, EventArgs e)
		{
			SetRelayValue(2);
		}

		private void btoutfan1_Click(object sender, EventArgs e)
		{
			SetRelayValue(4);
		}

		private void btoutfan2_Click(object sender, EventArgs e)
		{
			SetRelayValue(8);
		}

		private void btoutfan3_Click(object sender, EventArgs e)
		{
			SetRelayValue(16);
		}

		/// <summary>
		/// Saves the text on focus so a rejected entry can be restored. lastvalue is one field
		/// shared by every box in this file, which works because only the focused box reads or
		/// writes it.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}

		/// <summary>
		/// Acts only on Return, and other keys are ignored. A text that does not parse, a value out
		/// of range and a conversion overflow all end with the same message and the saved text
		/// restored.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					// Both limits are inclusive and are converted from valueminreltempcorr and
					// valuemaxreltempcorr on each check. The single & evaluates both comparisons.
					if((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr))
						& (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
					{
						Monitor.Enter(this);
						// The value is sent in hundredths as a 16-bit number, so 1.5 becomes 150
						// and -0.75 becomes -75 for position 11. Convert.ToInt16 rounds to the
						// nearest whole number and throws OverflowException outside the short
						// range, which the catch below handles.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
						SetValue((long)shortvalue, 11);
						// lastvalue follows the written text, so a later invalid entry restores
						// this one.
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;

			}
		}

		/// <summary>
		/// Repeats the Return handler's check and write when focus leaves. A value already
		/// confirmed with Return is therefore written again on leaving, and invalid text is
		/// reverted to lastvalue.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr))
					& (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
				{
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
					SetValue((long)shortvalue, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;

			}
		}

		/// <summary>
		/// The accepted range comes from the XOR, which is true only when the value is at most
		/// 199.99 and above -200. For example, 21.5 gives true ^ false and is accepted, while -250
		/// gives true ^ true and 250 gives false ^ false, so both are rejected.
		/// </summary>
		private void TbSetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						// The value is scaled to hundredths and rounded by Convert.ToInt64, so
						// 21.5 becomes 2150 and -5 becomes -500. It is written to position 14 with
						// mask 0xFFFF.
						long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
						SetMaskValue(0xFFFF, longvalue, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				// Reached on text that does not parse and on any exception from the write. The
				// saved text is restored.
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Runs the same check and position 14 write as the Return handler when focus leaves the
		/// day heating box.
		/// </summary>
		private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
					SetMaskValue(0xFFFF, longvalue, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Saves the day heating text for restore on a rejected entry.
		/// </summary>
		private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Same range check and scaling as day heating, but writes to position 15. For example, 18
		/// becomes 1800.
		/// </summary>
		private void TbSetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
						SetMaskValue(0xFFFF, longvalue, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Runs the same position 15 check and write when focus leaves the night heating box.
		/// </summary>
		private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
					SetMaskValue(0xFFFF, longvalue, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Saves the night heating text for restore.
		/// </summary>
		private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Same range check and scaling as day heating, but writes to position 16.
		/// </summary>
		private void TbSetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
						SetMaskValue(0xFFFF, longvalue, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Runs the same position 16 check and write when focus leaves the depression heating box.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
					SetMaskValue(0xFFFF, longvalue, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Saves the depression heating text for restore.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Same range check and scaling as the heating boxes, but writes to position 17. For
		/// example, 24.25 becomes 2425.
		/// </summary>
		private void SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
						SetMaskValue(0xFFFF, longvalue, 17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Runs the same position 17 check and write when focus leaves the day cooling box.
		/// </summary>
		private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
					SetMaskValue(0xFFFF, longvalue, 17);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);

				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the day cooling text for restore.
		/// </summary>
		private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Same range check and scaling, but writes to position 18, the last of the five set points
		/// written at positions 14 to 18.
		/// </summary>
		private void TbSetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
						SetMaskValue(0xFFFF, longvalue, 18);
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Runs the same position 18 check and write when focus leaves the night cooling box.
		/// </summary>
		private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
					SetMaskValue(0xFFFF, longvalue, 18);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

				}
			}
			catch(Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the night cooling text for restore on a rejected entry.
		/// </summary>
		private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
		}

	}

}
