/*
 * Reads controller settings by number from the device into the form's controls, and writes user
 * changes back to numbered device values. Each reader calls CreateAndRegisterVariables100 with a
 * start number and a count, refreshes mStatusItem through mDriver, and then decodes entries of
 * m100Variables into checkboxes, radio buttons and text boxes by bit masks, byte splits and
 * decimal scaling. The tab-change handlers pick the reader for the shown page and clear the shared
 * allowwrite flag around it. The CheckedChanged handlers write only while that flag is true, so
 * loaded values are not echoed back to the device. TimeSynchronize packs the clock into BCD words
 * and writes each one after an unlock write to number 2, and sortprogram reorders value pairs
 * inside fixed blocks of the SCHEDULE array.
 */
using System;
using System.IO.Ports;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
	public partial class FormUC211
	{
		/// <summary>
		/// Loads one word from number 44 and mirrors eleven of its bits onto the edit-mode
		/// checkboxes. It does not clear allowwrite itself; the tabControl1 index 1 branch does
		/// that around the call.
		/// </summary>
		private void allowedoperationsmodes()
		{
			long i;

			// Create, then UpdateItem, then read is the order every reader here keeps; index 0 is
			// read only after the refresh, and it is the first of the registered values.
			CreateAndRegisterVariables100(Convert.ToUInt16(44), Convert.ToUInt16(1));
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes e;
			i = m100Variables[0].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);

			// These bit positions match the masks that the Chb_EditModes handlers below write to
			// 44, for example 0x0080 for Time and 0x0400 for TimeProgram. Setting Checked here
			// raises those handlers, which write nothing while allowwrite is false.
			if ((i & 0x0001) > 0x00)
				Chb_EditModes_TempCorrection.Checked = true;
			else
				Chb_EditModes_TempCorrection.Checked = false;

			if ((i & 0x0002) > 0x00)
				Chb_EditModes_DayTemp.Checked = true;
			else
				Chb_EditModes_DayTemp.Checked = false;

			if ((i & 0x0004) > 0x00)
				Chb_EditModes_NightTemp.Checked = true;
			else
				Chb_EditModes_NightTemp.Checked = false;

			if ((i & 0x0008) > 0x00)
				Chb_EditModes_DepressTemp.Checked = true;
			else
				Chb_EditModes_DepressTemp.Checked = false;

			if ((i & 0x0010) > 0x00)
				Chb_EditModes_CoolingDayTemp.Checked = true;
			else
				Chb_EditModes_CoolingDayTemp.Checked = false;

			if ((i & 0x0020) > 0x00)
				Chb_EditModes_CoolingNightTemp.Checked = true;
			else
				Chb_EditModes_CoolingNightTemp.Checked = false;

			if ((i & 0x0040) > 0x00)
				Chb_EditModes_CoolingDepressTemp.Checked = true;
			else
				Chb_EditModes_CoolingDepressTemp.Checked = false;

			if ((i & 0x0080) > 0x00)
				Chb_EditModes_Time.Checked = true;
			else
				Chb_EditModes_Time.Checked = false;

			if ((i & 0x0100) > 0x00)
				Chb_EditModes_PresenceMode.Checked = true;
			else
				Chb_EditModes_PresenceMode.Checked = false;

			if ((i & 0x0200) > 0x00)
				Chb_EditModes_FanMode.Checked = true;
			else
				Chb_EditModes_FanMode.Checked = false;

			if ((i & 0x0400) > 0x00)
				Chb_EditModes_TimeProgram.Checked = true;
			else
				Chb_EditModes_TimeProgram.Checked = false;
		}

		/// <summary>
		/// Enables one of two pairs of group boxes, depending on bit 0 of number 25, so that only
		/// one set of presence-mode controls can be used at a time.
		/// </summary>
		private void presencemode()
		{
			long i;

			// The method restores the caller's flag value instead of forcing it to true. Inside
			// the tabControl1 index 0 branch, the flag therefore stays false through the following
			// allowedmodes call.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;

			CreateAndRegisterVariables100(Convert.ToUInt16(25), Convert.ToUInt16(1));
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes e;
			i = m100Variables[0].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);

			// When bit 0 is set, for example with a raw value of 0x0001, groupBox10 and groupBox13
			// are enabled. When it is clear, as with 0x0000, groupBox9 and groupBox12 are enabled,
			// and the other pair is disabled in each case.
			if ((i & 0x0001) > 0x00)
			{
				groupBox10.Enabled = true;
				groupBox9.Enabled = false;

				groupBox13.Enabled = true;
				groupBox12.Enabled = false;
			}
			else
			{
				groupBox9.Enabled = true;
				groupBox10.Enabled = false;

				groupBox12.Enabled = true;
				groupBox13.Enabled = false;
			}

			allowwrite = previousAllowWrite;
		}

		/// <summary>
		/// Reads the same word 25 as presencemode but looks only at bits 0x0100 and 0x0400. It
		/// shows each one as one of two fixed texts in a combo box rather than as a checked state.
		/// </summary>
		private void inputss()
		{
			long i;

			CreateAndRegisterVariables100(Convert.ToUInt16(25), Convert.ToUInt16(1));
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes e;
			i = m100Variables[0].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);

			if ((i & 0x0100) > 0x00)
				Cb_Inputs_DI1_regulation.Text = "Regulation enable";
			else
				Cb_Inputs_DI1_regulation.Text = "Regulation disable";

			if ((i & 0x0400) > 0x00)
				Cb_Inputs_DI1_NormalState.Text = "Normally open";
			else
				Cb_Inputs_DI1_NormalState.Text = "Normally close";
		}

		/// <summary>
		/// Fills the controller-settings page from two reads: four values starting at 25, then
		/// eight starting at 36. Each read is decoded into radio buttons, checkboxes and scaled
		/// text.
		/// </summary>
		private void regulatorsett()
		{
			long i;

			CreateAndRegisterVariables100(Convert.ToUInt16(25), Convert.ToUInt16(4));
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes e;
			i = m100Variables[0].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			// If the first value reports a transmission error, the method shows a message and
			// returns before any control is changed, so the page keeps whatever it showed before.
			if ((e.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}

			// Each of the eight low bits of the first word selects one of two radio buttons. A set
			// bit picks the first button named, and a clear bit picks the other one.
			if ((i & 0x0001) > 0x00)
				RbPmResidential.Checked = true;
			else
				Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;

			if ((i & 0x0002) > 0x00)
				Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
			else
				RbTcRelative.Checked = true;

			if ((i & 0x0004) > 0x00)
				Rb_ControllerSettings_Symbolstate_Media.Checked = true;
			else
				RbSymbolStateValveState.Checked = true;

			if ((i & 0x0008) > 0x00)
				Rb_ControllerSettings_JagaVersion_V2.Checked = true;
			else
				Rb_ControllerSettings_JagaVersion_V1.Checked = true;

			if ((i & 0x0010) > 0x00)
				Rb_ControllerSettings_ValveExercise_On.Checked = true;
			else
				Rb_ControllerSettings_ValveExercise_Off.Checked = true;

			if ((i & 0x0020) > 0x00)
				Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
			else
				RbValvePolNCproUC.Checked = true;

			if ((i & 0x0040) > 0x00)
				Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
			else
				Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;

			if ((i & 0x0080) > 0x00)
				Rb_ControllerSettings_RegType_OnOff.Checked = true;
			else
				Rb_ControllerSettings_RegulationType_PI.Checked = true;

			i = m100Variables[1].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			// The proportional band is kept in tenths, so a raw value of 235 becomes 23.5 and is
			// shown as "23.5".
			double pband = Convert.ToDouble(i) / 10;
			Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", pband);

			i = m100Variables[2].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", i);

			i = m100Variables[3].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			// Only bits 0x0001 and 0x0008 of the fourth word are used here; its other bits do not
			// change any control.
			if ((i & 0x0001) > 0x00)
				Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
			else
				AutoResetFanDisable.Checked = true;

			if ((i & 0x0008) > 0x00)
				Rb_ControllerSettings_DI1Function_Presence.Checked = true;
			else
				Rb_ControllerSettings_DI1Function_Window.Checked = true;

			// A new registration replaces what index 0 referred to. From here on, the indexes
			// count from 36, and index 1 and index 3 are not read.
			CreateAndRegisterVariables100(Convert.ToUInt16(36), Convert.ToUInt16(8));
			mDriver.UpdateItem(mStatusItem);

			i = m100Variables[0].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			// The cast to Int16 keeps the sign of the 16-bit word. A raw 0xFFCE becomes -50, which
			// is divided by 100 and shown as "-0.50".
			Int16 sensorcorr = (Int16)i;
			double tempsensorcorr = Convert.ToDouble(sensorcorr) / 100;
			Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", tempsensorcorr);

			i = m100Variables[2].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			UInt16 stepWord = (UInt16)i;
			// One word holds two settings. For a raw 0x0A32, the low byte 0x32 (50) is divided by
			// 100 for the temperature step, shown as "0.50", and the high byte 0x0A (10) is shown
			// unscaled as "10".
			double tempstep = Convert.ToDouble(stepWord & 0x00FF) / 100;
			Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", tempstep);

			UInt16 scheduleWord = (UInt16)i;
			double timestep = Convert.ToDouble((scheduleWord & 0xFF00) >> 8);
			Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timestep);

			i = m100Variables[4].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			// All three boxes are cleared first, so a bit that is now zero unchecks a box that an
			// earlier load had checked.
			Chb_ControllerSettings_ShowMode_Temp.Checked = false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
			Chb_ControllerSettings_ShowMode_Time.Checked = false;


			if ((i & 0x0001) > 0x00)
				Chb_ControllerSettings_ShowMode_Temp.Checked = true;

			if ((i & 0x0002) > 0x00)
				Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;

			if ((i & 0x0004) > 0x00)
				Chb_ControllerSettings_ShowMode_Time.Checked = true;

			i = m100Variables[5].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			UInt16 showWord = (UInt16)i;
			// The low byte is divided by 10 and formatted with F1, so a raw 25 shows as "2.5".
			double ShowTimeDouble = Convert.ToDouble(showWord & 0x00FF) / 10;
			Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", ShowTimeDouble);

			UInt16 returnWord = (UInt16)i;
			// The high byte is shown as a whole number without scaling, so 0x1400 gives "20".
			double ReturnEditTimeDouble = Convert.ToDouble((returnWord & 0xFF00) >> 8);
			Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", ReturnEditTimeDouble);

			i = m100Variables[6].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			// Only the low byte is compared, and only 0, 1 and 2 are mapped. Any other value
			// leaves the combo box showing its previous text.
			if ((i & 0x00FF) == 0)
				Cb_ControllerSettings_QuickEditMode.Text = ("None");

			if ((i & 0x00FF) == 1)
				Cb_ControllerSettings_QuickEditMode.Text = ("Presence");

			if ((i & 0x00FF) == 2)
				Cb_ControllerSettings_QuickEditMode.Text = ("Fan mode");

			i = m100Variables[7].GetInt64(ValueSelection.Default, out e, ValueTransformation.FlagsMask);
			UInt16 pushWord = (UInt16)i;
			// Both push times are kept in tenths. A raw 0x1E0F gives a low byte of 15, shown as
			// "1.5", and a high byte of 30, shown as "3.0".
			double longpushtimer = Convert.ToDouble(pushWord & 0x00FF) / 10;
			Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", longpushtimer);

			UInt16 superPushWord = (UInt16)i;
			double superlongpushtimer = Convert.ToDouble((superPushWord & 0xFF00) >> 8) / 10;
			Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superlongpushtimer);

		}

		/// <summary>
		/// Runs the reader for the newly selected page. Every branch except index 3 clears
		/// allowwrite during the read and then sets it to true, whatever its value was before.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl1.SelectedIndex == 3)
			{
				// This branch leaves allowwrite unchanged while temperature runs.
				temperature();
			}
			if (tabControl1.SelectedIndex == 5)
			{
				allowwrite = false;
				outputs();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 0)
			{
				allowwrite = false;
				presencemode();
				allowedmodes();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 2)
			{
				allowwrite = false;
				regulatorsett();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 6)
			{
				allowwrite = false;
				serialport();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 4)
			{
				allowwrite = false;
				inputss();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 1)
			{
				allowwrite = false;
				allowedoperationsmodes();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 7)
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
		}

		/// <summary>
		/// For the nested tab control, page 0 reloads allowedmodes and page 1 reloads setmodes,
		/// each with writes suppressed.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl2.SelectedIndex == 0)
			{
				allowwrite = false;
				allowedmodes();
				allowwrite = true;
			}
			if (tabControl2.SelectedIndex == 1)
			{
				allowwrite = false;
				setmodes();
				allowwrite = true;
			}
		}

		/// <summary>
		/// Both pages of this tab control reload through the same fanmode call.
		/// </summary>
		private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl3.SelectedIndex == 0)
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
			if (tabControl3.SelectedIndex == 1)
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
		}

		private void btoutheat_Click(object sender, EventArgs e)
		{
			// Each output button passes a single bit to SetRelayValue: 0x0001 for heat, 0x0002 for
			// cool, and 0x0004, 0x0008 and 0x0010 for the three fan stages.
			SetRelayValue(0x0001);
		}

		private void btoutcool_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0002);
		}

		private void btoutfan1_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0004);
		}

		private void btoutfan2_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0008);
		}

		private void btoutfan3_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0010);
		}

		/// <summary>
		/// Writes minute-second, day-hour, month-day and year words to numbers 48 to 51, taken
		/// either from the PC clock or from the text boxes. Each word is written right after the
		/// unlock write to 2 and is followed by a pause.
		/// </summary>
		private void TimeSynchronize()
		{
			// The button and the reading timer are disabled, and the form is repainted, before the
			// blocking sleeps begin. The finally block turns both back on after success, after a
			// caught input error, and also when any other exception passes through.
			BtSynchronize.Enabled = false;
			ReadingTimer.Enabled = false;
			this.Refresh();
			try
			{

			if (ChbSynchronizePCTime.Checked == true)
			{
				// DayOfWeek.ToString returns the enum names in English whatever the culture, so
				// Monday becomes 1 through to Sunday as 7.
				if (DateTime.Now.DayOfWeek.ToString() == "Monday")
					den = 0x0001;
				if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
					den = 0x0002;
				if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
					den = 0x0003;
				if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
					den = 0x0004;
				if (DateTime.Now.DayOfWeek.ToString() == "Friday")
					den = 0x0005;
				if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
					den = 0x0006;
				if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
					den = 0x0007;

				// Packs minutes and seconds as BCD nibbles, minute tens in bits 12-15 down to
				// second units in bits 0-3, taken one second ahead, so 12:34 gives 0x3435.
				DateTime next = DateTime.Now.AddSeconds(1);
				int minsec = ((next.Minute / 0x0A) << 12) + ((next.Minute % 0x0A) << 8) + ((next.Second / 0x0A) << 4) + (next.Second % 0x0A);

				//unlock writing to real time
				SetMaskValue(0x0001, 0x0001, 2);
				//set minute and second
				SetMaskValue(0xFFFF, (UInt16)minsec, 48);

				System.Threading.Thread.Sleep(300); // for correct writing to device

				// The day number goes in the high byte and the hour as two BCD digits in the low
				// byte. For Wednesday at 14 o'clock, 0x0300 + 0x10 + 0x4 gives 0x0314.
				int dayhour = (den << 8) + ((DateTime.Now.Hour / 0x0A) << 4) + (DateTime.Now.Hour % 0x0A);
				//unlock writing to real time
				SetMaskValue(0x0001, 0x0001, 2);
				//set day and hour
				SetMaskValue(0xFFFF, (UInt16)dayhour, 49);

				System.Threading.Thread.Sleep(300); // for correct writing to device

				// The year is stored as a two-digit BCD offset from 2000, so 2024 gives 0x24. Only
				// years 2000-2099 produce valid digits; in PC-time mode it comes from the PC clock.
				int year = ((DateTime.Now.Year - 2000) / 0x0A << 4) + (DateTime.Now.Year - 2000) % 0x0A;
				//unlock writing to real time
				SetMaskValue(0x0001, 0x0001, 2);
				//set year
				SetMaskValue(0xFFFF, (UInt16)year, 51);

				System.Threading.Thread.Sleep(300); // for correct writing to device

				// The month takes the high byte and the day of the month the low byte, both as
				// BCD, so 27 September gives 0x0927.
				int daymonth = ((DateTime.Now.Month / 0x0A) << 12) + ((DateTime.Now.Month % 0x0A) << 8) + (((DateTime.Now.Day / 0x0A) << 4) + (DateTime.Now.Day % 0x0A));
				//unlock writing to real time
				SetMaskValue(0x0001, 0x0001, 2);
				//set month and day
				SetMaskValue(0xFFFF, (UInt16)daymonth, 50);

				System.Threading.Thread.Sleep(300); // for correct writing to device
			}
			else
			{
				// Same BCD packing as the PC-time branch, including the added second.
				// Convert.ToInt16 throws FormatException on an empty or non-numeric box.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				// TimeSpan carries the extra second over. An entry of 59:59 becomes 1:00:00, so
				// Minutes and Seconds are both 0 and minsec is 0x0000, while the hour box is
				// written unchanged.
				int minsec = ((entered.Minutes / 0x0A) << 12) + ((entered.Minutes % 0x0A) << 8) + ((entered.Seconds / 0x0A) << 4) + (entered.Seconds % 0x0A);
				//unlock writing to real time
				SetMaskValue(0x0001, 0x0001, 2);
				//set minute and second
				SetMaskValue(0xFFFF, (UInt16)minsec, 48);

				System.Threading.Thread.Sleep(300); // for correct writing to device

				// If the combo text matches none of the seven names, den keeps the value from the
				// previous synchronization.
				if (CbSynchronizeDay.Text == "Monday")
					den = 0x0001;
				if (CbSynchronizeDay.Text == "Tuesday")
					den = 0x0002;
				if (CbSynchronizeDay.Text == "Wednesday")
					den = 0x0003;
				if (CbSynchronizeDay.Text == "Thursday")
					den = 0x0004;
				if (CbSynchronizeDay.Text == "Friday")
					den = 0x0005;
				if (CbSynchronizeDay.Text == "Saturday")
					den = 0x0006;
				if (CbSynchronizeDay.Text == "Sunday")
					den = 0x0007;

				// The hour text is converted twice, once for each BCD digit. A non-numeric entry
				// throws FormatException here, after the minute-second word has already been
				// written.
				int dayhour = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text)) / 0x0A) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 0x0A);
				//unlock writing to real time
				SetMaskValue(0x0001, 0x0001, 2);
				//set day and hour
				SetMaskValue(0xFFFF, (UInt16)dayhour, 49);

				// The manual branch waits 500 ms after each write instead of 300, and it writes
				// month-day before the year.
				System.Threading.Thread.Sleep(500); // for correct writing to device

				int daymonth = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 0x0A) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 0x0A) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 0x0A) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 0x0A));
				//unlock writing to real time
				SetMaskValue(0x0001, 0x0001, 2);
				//set month and day
				SetMaskValue(0xFFFF, (UInt16)daymonth, 50);

				System.Threading.Thread.Sleep(500); // for correct writing to device

				// The year is entered as four digits and packed the same way as in the PC branch;
				// an entry of 2031 gives 0x31.
				int year = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 0x0A << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 0x0A);
				//unlock writing to real time
				SetMaskValue(0x0001, 0x0001, 2);
				//set year
				SetMaskValue(0xFFFF, (UInt16)year, 51);

				System.Threading.Thread.Sleep(500); // for correct writing to device
			}

			}
			catch (FormatException)
			{
				// Both conversion failures show the same message. The writes made before the
				// failing field stay on the device.
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			finally
			{
				BtSynchronize.Enabled = true;
				ReadingTimer.Enabled = true;
			}
		}
		/// <summary>
		/// Sorts seven fixed blocks of SCHEDULE: 0x36 to 0x41, 0x42 to 0x4D, and so on up to 0x7E
		/// to 0x89. Each block holds six pairs, and the pairs are ordered by their first entry,
		/// with the second entry moving with it.
		/// </summary>
		private void sortprogram()
		{
			// Both the outer and inner counters move by two, because the loop header and the body
			// each add one. The outer loop makes 5 passes, and the inner loop makes 5 compares,
			// enough to bubble-sort six pairs.
			for (int test1 = 1; test1 < 0x0B; test1++)
			{

				for (int test = 0x36; test < 0x40; test++)
				{
					// Compares the first entry of one pair with the first entry of the next pair,
					// two slots on, and swaps both entries of each pair together. For example, a
					// pair at 0x36 holding 900 and a pair at 0x38 holding 300 trade places.
					if (SCHEDULE[test] > SCHEDULE[test + 0x02])
					{
						long SEK_MINUT = SCHEDULE[test + 0x02];
						long DEN_HODIN = SCHEDULE[test + 0x03];
						SCHEDULE[test + 0x02] = SCHEDULE[test];
						SCHEDULE[test] = SEK_MINUT;
						SCHEDULE[test + 0x03] = SCHEDULE[test + 0x01];
						SCHEDULE[test + 0x01] = DEN_HODIN;
					}
					test += 0x01;
				}
				test1 += 0x01;
			}

			// The remaining blocks repeat the same sort; each starts 0x0C after the one before and
			// compares up to 0x0A past its start.
			for (int test4 = 1; test4 < 0x0B; test4++)
			{

				for (int test3 = 0x42; test3 < 0x4C; test3++)
				{
					if (SCHEDULE[test3] > SCHEDULE[test3 + 0x02])
					{
						long SEK_MINUT = SCHEDULE[test3 + 0x02];
						long DEN_HODIN = SCHEDULE[test3 + 0x03];
						SCHEDULE[test3 + 0x02] = SCHEDULE[test3];
						SCHEDULE[test3] = SEK_MINUT;
						SCHEDULE[test3 + 0x03] = SCHEDULE[test3 + 0x01];
						SCHEDULE[test3 + 0x01] = DEN_HODIN;
					}
					test3 += 0x01;
				}
				test4 += 0x01;
			}

			for (int test7 = 1; test7 < 0x0B; test7++)
			{

				for (int test5 = 0x4E; test5 < 0x58; test5++)
				{
					if (SCHEDULE[test5] > SCHEDULE[test5 + 0x02])
					{
						long SEK_MINUT = SCHEDULE[test5 + 0x02];
						long DEN_HODIN = SCHEDULE[test5 + 0x03];
						SCHEDULE[test5 + 0x02] = SCHEDULE[test5];
						SCHEDULE[test5] = SEK_MINUT;
						SCHEDULE[test5 + 0x03] = SCHEDULE[test5 + 0x01];
						SCHEDULE[test5 + 0x01] = DEN_HODIN;
					}
					test5 += 0x01;
				}
				test7 += 0x01;
			}

			for (int test9 = 1; test9 < 0x0B; test9++)
			{

				for (int test8 = 0x5A; test8 < 0x64; test8++)
				{
					if (SCHEDULE[test8] > SCHEDULE[test8 + 0x02])
					{
						long SEK_MINUT = SCHEDULE[test8 + 0x02];
						long DEN_HODIN = SCHEDULE[test8 + 0x03];
						SCHEDULE[test8 + 0x02] = SCHEDULE[test8];
						SCHEDULE[test8] = SEK_MINUT;
						SCHEDULE[test8 + 0x03] = SCHEDULE[test8 + 0x01];
						SCHEDULE[test8 + 0x01] = DEN_HODIN;
					}
					test8 += 0x01;
				}

				test9 += 0x01;
			}

			for (int test12 = 1; test12 < 0x0B; test12++)
			{

				for (int test10 = 0x66; test10 < 0x70; test10++)
				{
					if (SCHEDULE[test10] > SCHEDULE[test10 + 0x02])
					{
						long SEK_MINUT = SCHEDULE[test10 + 0x02];
						long DEN_HODIN = SCHEDULE[test10 + 0x03];
						SCHEDULE[test10 + 0x02] = SCHEDULE[test10];
						SCHEDULE[test10] = SEK_MINUT;
						SCHEDULE[test10 + 0x03] = SCHEDULE[test10 + 0x01];
						SCHEDULE[test10 + 0x01] = DEN_HODIN;
					}
					test10 += 0x01;
				}
				test12 += 0x01;
			}

			for (int test13 = 1; test13 < 0x0B; test13++)
			{

				for (int test11 = 0x72; test11 < 0x7C; test11++)
				{
					if (SCHEDULE[test11] > SCHEDULE[test11 + 0x02])
					{
						long SEK_MINUT = SCHEDULE[test11 + 0x02];
						long DEN_HODIN = SCHEDULE[test11 + 0x03];
						SCHEDULE[test11 + 0x02] = SCHEDULE[test11];
						SCHEDULE[test11] = SEK_MINUT;
						SCHEDULE[test11 + 0x03] = SCHEDULE[test11 + 0x01];
						SCHEDULE[test11 + 0x01] = DEN_HODIN;
					}
					test11 += 0x01;
				}
				test13 += 0x01;
			}

			for (int test17 = 1; test17 < 0x0B; test17++)
			{

				for (int test14 = 0x7E; test14 < 0x88; test14++)
				{
					if (SCHEDULE[test14] > SCHEDULE[test14 + 0x02])
					{
						long SEK_MINUT = SCHEDULE[test14 + 0x02];
						long DEN_HODIN = SCHEDULE[test14 + 0x03];
						SCHEDULE[test14 + 0x02] = SCHEDULE[test14];
						SCHEDULE[test14] = SEK_MINUT;
						SCHEDULE[test14 + 0x03] = SCHEDULE[test14 + 0x01];
						SCHEDULE[test14 + 0x01] = DEN_HODIN;
					}
					test14 += 0x01;
				}
				test17 += 0x01;
			}
		}

		/// <summary>
		/// Runs the synchronization directly on the UI thread, so the form stays unresponsive
		/// through its sleeps.
		/// </summary>
		private void BtSynchronize_Click(object sender, EventArgs e)
		{
			TimeSynchronize();
		}

		/// <summary>
		/// The allowed-mode handlers each own one bit of number 45. When checked, they pass that
		/// bit as both mask and value; when unchecked, they pass it with a value of 0.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Comfort.Checked)
				{
					SetMaskValue(0x0001, 0x0001, 45);
				}
				else
				{
					SetMaskValue(0x0001, 0x0000, 45);
				}
			}

		}

		private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Precomfort.Checked)
				{
					SetMaskValue(0x0002, 0x0002, 45);
				}
				else
				{
					SetMaskValue(0x0002, 0x0000, 45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Economy.Checked)
				{
					SetMaskValue(0x0004, 0x0004, 45);
				}
				else
				{
					SetMaskValue(0x0004, 0x0000, 45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Day.Checked)
				{
					// Day uses the same bit 0x0001 as Comfort, as Night shares 0x0002 with
					// Precomfort and Depression shares 0x0004 with Economy.
					SetMaskValue(0x0001, 0x0001, 45);
				}
				else
				{
					SetMaskValue(0x0001, 0x0000, 45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Night.Checked)
				{
					SetMaskValue(0x0002, 0x0002, 45);
				}
				else
				{
					SetMaskValue(0x0002, 0x0000, 45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Depression.Checked)
				{
					SetMaskValue(0x0004, 0x0004, 45);
				}
				else
				{
					SetMaskValue(0x0004, 0x0000, 45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Auto.Checked)
				{
					SetMaskValue(0x0008, 0x0008, 45);
				}
				else
				{
					SetMaskValue(0x0008, 0x0000, 45);
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_PresenceMode_Allowed_Party.Checked)
				{
					SetMaskValue(0x0010, 0x0010, 45);
				}
				else
				{
					SetMaskValue(0x0010, 0x0000, 45);
				}
			}
		}

		/// <summary>
		/// Acts only for the button that became checked. A radio change raises CheckedChanged on
		/// both the newly checked button and the one being unchecked, so one write is made per
		/// selection.
		/// </summary>
		private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Comfort.Checked)
				{
					// The whole word 22 is replaced with 0x8000 combined with the mode bit. The
					// mode bits match the bits the allowed handlers use in 45, for example 0x8010
					// for Party.
					SetMaskValue(0xFFFF, 0x8001, 22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Precomfort.Checked)
				{
					SetMaskValue(0xFFFF, 0x8002, 22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Economy.Checked)
				{
					SetMaskValue(0xFFFFF, 0x8004, 22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Day.Checked)
				{
					SetMaskValue(0xFFFF, 0x8001, 22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Night.Checked)
				{
					SetMaskValue(0xFFFF, 0x8002, 22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Depression.Checked)
				{
					SetMaskValue(0xFFFF, 0x8004, 22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Auto.Checked)
				{
					SetMaskValue(0xFFFF, 0x8008, 22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_PresenceMode_SET_Party.Checked)
				{
					SetMaskValue(0xFFFF, 0x8010, 22);
				}
			}
		}

		/// <summary>
		/// The edit-mode handlers write the same bits of 44 that allowedoperationsmodes reads. Each
		/// handler sets its bit when checked and passes 0 for that bit when unchecked.
		/// </summary>
		private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TempCorrection.Checked)
				{
					SetMaskValue(0x0001, 0x0001, 44);
				}
				else
				{
					SetMaskValue(0x0001, 0x0000, 44);
				}
			}
		}

		private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_DayTemp.Checked)
				{
					SetMaskValue(0x0002, 0x0002, 44);
				}
				else
				{
					SetMaskValue(0x0002, 0x0000, 44);
				}
			}
		}

		private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_NightTemp.Checked)
				{
					SetMaskValue(0x0004, 0x0004, 44);
				}
				else
				{
					SetMaskValue(0x0004, 0x0000, 44);
				}
			}
		}

		private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_DepressTemp.Checked)
				{
					SetMaskValue(0x0008, 0x0008, 44);
				}
				else
				{
					SetMaskValue(0x0008, 0x0000, 44);
				}
			}
		}

		private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDayTemp.Checked)
				{
					SetMaskValue(0x0010, 0x0010, 44);
				}
				else
				{
					SetMaskValue(0x0010, 0x0000, 44);
				}
			}
		}

		private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingNightTemp.Checked)
				{
					SetMaskValue(0x0020, 0x0020, 44);
				}
				else
				{
					SetMaskValue(0x0020, 0x0000, 44);
				}
			}
		}

		private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDepressTemp.Checked)
				{
					SetMaskValue(0x0040, 0x0040, 44);
				}
				else
				{
					SetMaskValue(0x0040, 0x0000, 44);
				}
			}
		}

		private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_Time.Checked)
				{
					SetMaskValue(0x0080, 0x0080, 44);
				}
				else
				{
					SetMaskValue(0x0080, 0x0000, 44);
				}
			}
		}

		/// <summary>
		/// TimeProgram uses bit 0x0400, which matches the last bit tested in
		/// allowedoperationsmodes.
		/// </summary>
		private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TimeProgram.Checked)
				{
					SetMaskValue(0x0400, 0x0400, 44);
				}
				else
				{
					SetMaskValue(0x0400, 0x0000, 44);
				}
			}
		}

		/// <summary>
		/// PresenceMode uses bit 0x0100, so its handler writes the same bit that
		/// allowedoperationsmodes reads for this box.
		/// </summary>
		private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_PresenceMode.Checked)
				{
					SetMaskValue(0x0100, 0x0100, 44);
				}
				else
				{
					SetMaskValue(0x0100, 0x0000, 44);
				}
			}
		}
	}
}
