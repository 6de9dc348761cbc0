/*
 * Loads a thermostat controller's settings into this form's controls when a tab is selected, and
 * writes single settings back when the user changes a check box or radio button. Each loader
 * registers variables and refreshes them through mDriver. It then unpacks bit flags, bytes and
 * scaled or signed words into radio buttons, check boxes, combo boxes and text boxes. Setting a
 * control's Checked value raises its CheckedChanged handler, so the tab handlers clear the shared
 * allowwrite flag around each loader, and the write handlers call SetMaskValue only while it is
 * true. TimeSynchronize packs clock values as two-digit BCD words and writes them one number at a
 * time, and sortprogram orders entries of the SCHEDULE array in place.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
namespace Caldelio
{
	public partial class Form_id_0509_fw_0113 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads three groups of controller values: a block of 4 starting at 25, a block of 8
		/// starting at 36, and a single value at 147. After each CreateAndRegisterVariables100
		/// call, the reads use indices from 0 up to the count passed to it less one. So
		/// m100Variables[0] after the second call is a different value from m100Variables[0] before
		/// it. Each tested bit picks which of two radio buttons is set to checked.
		/// </summary>
		private void regulatorsett()
		{
			// The reads below use m100Variables[0] to [3], one per variable of this block of 4.
			// UpdateItem on mStatusItem is called before any read, as after every registration in
			// this file.
			CreateAndRegisterVariables100( 25, 4 );
			mDriver.UpdateItem( mStatusItem );
			RuntimeValueAttributes attributes;
			long reading;
			//================================================================
			reading = m100Variables[0].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			// Quality is treated as a flag set, so the Bad bits are masked and compared. The check
			// covers the first value of this block. On a bad read the message is shown and the
			// method returns before any control changes, leaving the tab as it was.
			if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
				return;
			}

			//Presence mode
			if( (reading & 0x0001) > 0 )
			{
				// Bit 0 of the first word chooses Residential when set and Hotel when clear. The
				// other bits of this word below are tested the same way.
				Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
			}

			//teplota korekce
			if( (reading & 0x0002) > 0 )
			{
				Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_TempCorr_Relative.Checked = true;
			}

			//Zastaveni ventilatoru behem topeni
			if( (reading & 0x0004) > 0 )
			{
				Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
			}

			//Zastaveni ventilatoru behem chlazeni
			if( (reading & 0x0008) > 0 )
			{
				Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
			}

			//Valve exercise
			if( (reading & 0x0040) > 0 )
			{
				Rb_ControllerSettings_ValveExercise_On.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_ValveExercise_Off.Checked = true;
			}

			//Valve polarity
			if( (reading & 0x0080) > 0 )
			{
				Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
			}

			//================================================================
			reading = m100Variables[1].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			// The second word is in tenths: a raw 215 becomes 21.5 and is shown as "21.5".
			double result = Convert.ToDouble( reading ) / 10;
			Tb_ControllerSettings_PBand.Text = String.Format( "{0:F1}", result );

			//================================================================
			reading = m100Variables[2].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			// The third word is shown as a whole number without scaling.
			Tb_ControllerSettings_Iconst.Text = String.Format( "{0:F0}", reading );

			//================================================================
			reading = m100Variables[3].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			//autoreset ventilatorov
			if( (reading & 0x0001) > 0 )
			{
				// The fourth word holds flags in its low byte and the slave count in its high
				// byte. For example, 0x0381 sets bits 0 and 7 and gives a slave count of (0x0300
				// >> 8) = 3.
				Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
			}

			//Slave Mode
			if( (reading & 0x0002) > 0 )
			{
				// With slave mode on, the slave-count box is disabled; it is enabled only when
				// slave mode is off.
				Rb_ControllerSettings_Slave_Enable.Checked = true;
				Tb_ControllerSettings_NumberOfSlave.Enabled = false;
			}
			else
			{
				Rb_ControllerSettings_Slave_Disable.Checked = true;
				Tb_ControllerSettings_NumberOfSlave.Enabled = true;
			}

			//Aktivace Alarmu pres DI2
			if( (reading & 0x0004) > 0 )
			{
				Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
			}

			//Reset temperature correction
			if( (reading & 0x0008) > 0 )
			{
				Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
			}

			//polarita DO2
			if( (reading & 0x0020) > 0 )
			{
				Rb_ControllerSettings_ValvePolarityDO2_NO.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_ValvePolarityDO2_NC.Checked = true;
			}

			//Mode Vstupu
			if( (reading & 0x0040) > 0 )
			{
				Rb_SettingsStates_InputLevel_Physical.Checked = true;
			}
			else
			{
				Rb_SettingsStates_InputLevel_Logical.Checked = true;
			}

			//Typ termostatu
			if( (reading & 0x0080) > 0 )
			{
				Rb_ControllerType_FancoilType_4pipe.Checked = true;
			}
			else
			{
				Rb_ControllerType_FancoilType_2pipe.Checked = true;
			}

			//Pocet Slave Termostatu
			Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString( (( reading & 0xFF00 )>> 8) );

			// A new block of 8 starting at 36 replaces the previous one; from here
			// m100Variables[0] to [7] refer to it.
			CreateAndRegisterVariables100( 36, 8 );
			mDriver.UpdateItem( mStatusItem );


			//================================================================
			reading = m100Variables[0].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			short ki1;
			// The cast keeps the low 16 bits as a signed value, so a raw 0xFF9C (65436) becomes
			// -100 and is shown as "-1.00". Without the cast the correction could not show as
			// negative.
			ki1 = ( Int16 )reading;
			double d2 = Convert.ToDouble( ki1 );
			double result2 = d2 / 100;
			Tb_ControllerSettings_TempSensorCorr.Text = String.Format( "{0:F2}", result2 );

			//================================================================
			reading = m100Variables[1].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );

			//Presence Off Delay
			Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString( ( reading & 0xFF00 ) >> 8 );

			//================================================================
			reading = m100Variables[2].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			// Only the low byte counts here, in hundredths: 50 is shown as "0.50". The high byte
			// of the word read just above is the presence off delay, shown unscaled.
			result2 = Convert.ToDouble( reading & 0x00FF ) / 100;
			Tb_ControllerSettings_TemperatureStep.Text = String.Format( "{0:F2}", result2 );

			//================================================================
			reading = m100Variables[3].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			short hrc;
			double result3;
			// One word fills two boxes whose bits overlap. The whole word, cast to a signed 16-bit
			// value and divided by 100, fills TbFanMinimum, while its high byte alone fills the
			// schedule step. A raw 0x0532 shows 13.30 and 5.
			hrc = (Int16)reading;
			result3 = Convert.ToDouble( hrc );
			double result4 = result3 / 100;
			TbFanMinimum.Text = String.Format( "{0:F2}", result4 );
			result3 = Convert.ToDouble( ( reading & 0xFF00 ) >> 8 );
			Tb_ControllerSettings_TimeSchedStep.Text = String.Format( "{0:F0}", result3 );

			//================================================================
			reading = m100Variables[4].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );

			// These five boxes are cleared first, so a bit that is now zero unchecks them.
			Chb_ControllerSettings_ShowMode_Temp.Checked = false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
			Chb_ControllerSettings_ShowMode_Time.Checked = false;
			Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
			Chb_ControllerSettings_ShowMode_RH.Checked = false;
			// Bits 0 to 4 each set one of the five boxes just cleared.
			if( ( reading & 0x0001 ) > 0 )
			{
				Chb_ControllerSettings_ShowMode_Temp.Checked = true;
			}
			if( ( reading & 0x0002 ) > 0 )
			{
				Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
			}
			if( ( reading & 0x0004 ) > 0 )
			{
				Chb_ControllerSettings_ShowMode_Time.Checked = true;
			}
			if( ( reading & 0x0008 ) > 0 )
			{
				Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
			}
			if( ( reading & 0x0010 ) > 0 )
			{
				Chb_ControllerSettings_ShowMode_RH.Checked = true;
			}
			// The high byte counts in units of ten: 12 is shown as 120.
			result3 = Convert.ToDouble( ( reading & 0xFF00 ) >> 8 ) * 10;
			Tb_ControllerSettings_FanStartDelay.Text = String.Format( "{0:F0}", result3 );

			//================================================================
			reading = m100Variables[5].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			// The low byte is in tenths, and "{0:F1}" prints it with one decimal.
			result3 = Convert.ToDouble( reading & 0x00FF )/10;
			Tb_ControllerSettings_ShowTime.Text = String.Format( "{0:F1}", result3 );
			// The high byte is shown unscaled as the edit return time.
			result3 = Convert.ToDouble( ( reading & 0xFF00 ) >> 8);
			Tb_ControllerSettings_EditReturnTime.Text = String.Format( "{0:F0}", result3 );

			//================================================================
			reading = m100Variables[6].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			// The low byte selects one quick edit mode: 0, 1 or 2. Any other value checks none of
			// the three, so the radio button chosen earlier stays as it was.
			if( (reading & 0x00FF) ==0)
			{
				Rb_ControllerSettings_QuickEditMode_None.Checked = true;
			}
		   	if( (reading & 0x00FF) ==1)
			{
				Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
			}
		    if( (reading & 0x00FF) ==2)
			{
				Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
			}

			// The same variable is read again; its high byte gives the change-over period,
			// unscaled.
			reading = m100Variables[6].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			result3= Convert.ToDouble( (reading & 0xFF00)>>8);
			Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format( "{0:F0}", result3 );

			//================================================================
			reading = m100Variables[7].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			// Both bytes of the last word are in tenths: 0x1E0F shows 1.5 for the long push and
			// 3.0 for the super long push.
			result3 = Convert.ToDouble( reading & 0x00FF ) / 10;
			Tb_ControllerSettings_LongPushTime.Text = String.Format( "{0:F1}", result3 );
			result3 = Convert.ToDouble( (reading & 0xFF00)>>8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format( "{0:F1}", result3 );

			//================================================================
			//Nastaveni regulace
			CreateAndRegisterVariables100( 147, 1);
			// This block holds the single value at 147, read as m100Variables[0].
			mDriver.UpdateItem( mStatusItem );
			reading = m100Variables[0].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );

			// Each box is assigned the bit test result directly, so a clear bit unchecks it
			// without a separate reset.
			Chb_ControllerSettings_Regulation_SplitAO1.Checked = (reading & 0x0001) > 0;
			Chb_ControllerSettings_Regulation_SplitAO2.Checked = (reading & 0x0002) > 0;
			Chb_ControllerSettings_Regulation_ExternalTemp.Checked = (reading & 0x0004) > 0;
			//================================================================

		}

		/// <summary>
		/// Reads the one value at 141 as a signed 16-bit number in hundredths: 0xFF38 gives -200
		/// and is shown as "-2.00".
		/// </summary>
		private void RHsett()
		{
			CreateAndRegisterVariables100( 141, 1 );
			mDriver.UpdateItem( mStatusItem );
			RuntimeValueAttributes attributes;
			long reading;
			//================================================================
			reading = m100Variables[0].GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			short ki1;
			ki1 = (Int16)( reading );
			double result2 = Convert.ToDouble( ki1 ) / 100;
			TbRHCorr.Text = String.Format( "{0:F2}", result2 );
		}

		/// <summary>
		/// Reads four single values, 142 to 145, through CreateAndRegisterVariables and mStatus
		/// rather than the m100Variables block. The first holds four flags, and the other three
		/// each pack two byte-sized settings. It ends by setting allowwrite to true itself; the tab
		/// 10 branch of tabControl1_SelectedIndexChanged leaves that to this method.
		/// </summary>
		private void readBacklight()
		{
			CreateAndRegisterVariables( 142 );
			mDriver.UpdateItem( mStatusItem );
			RuntimeValueAttributes attributes;
			long reading;
			reading = mStatus.GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			//Backlight_Mode
			if( ( reading & 0x0001 ) > 0 )
			{
				// Each of bits 0 to 3 selects item 1 of its combo box when set and item 0 when
				// clear.
				Cb_Backlight_Mode.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Mode.SelectedIndex = 0;
			}
			//Backlight_LCD
			if( ( reading & 0x0002 ) > 0 )
			{
				Cb_Backlight_LCD.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_LCD.SelectedIndex = 0;
			}
			//Backlight_Knob
			if( ( reading & 0x0004 ) > 0 )
			{
				Cb_Backlight_Knob.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Knob.SelectedIndex = 0;
			}
			//Backlight_Afterglow
			if( ( reading & 0x0008 ) > 0 )
			{
				Cb_Backlight_Afterglow.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Afterglow.SelectedIndex = 0;
			}

			CreateAndRegisterVariables( 143 );
			mDriver.UpdateItem( mStatusItem );
			reading = mStatus.GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );

			double result2;
			//Backlight_LCDIntensityHigh
			result2 = Convert.ToDouble( reading & 0x00FF );
			Tb_Backlight_LCDIntensityHight.Text = String.Format( "{0:F0}", result2 );
			//Backlight_LCDIntensityLow
			result2 = Convert.ToDouble( ( reading & 0xFF00 ) >> 8 );
			Tb_Backlight_LCDIntensityLow.Text = String.Format( "{0:F0}", result2 );

			CreateAndRegisterVariables( 144 );
			mDriver.UpdateItem( mStatusItem );
			reading = mStatus.GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			//Backlight_KNOBIntensityHigh
			result2 = Convert.ToDouble( reading & 0x00FF );
			Tb_Backlight_KNOBIntensityHight.Text = String.Format( "{0:F0}", result2 );
			//Backlight_KNOBIntensityLow
			result2 = Convert.ToDouble( ( reading & 0xFF00 ) >> 8 );
			Tb_Backlight_KNOBIntensityLow.Text = String.Format( "{0:F0}", result2 );

			CreateAndRegisterVariables( 145 );
			mDriver.UpdateItem( mStatusItem );
			reading = mStatus.GetInt64( ValueSelection.Default, out attributes, ValueTransformation.None );
			//Backlight_LCDAfterglow
			result2 = Convert.ToDouble( reading & 0x00FF );
			Tb_Backlight_LCDAfterglow.Text = String.Format( "{0:F0}", result2 );
			//Backlight_KNOBAfterglow
			result2 = Convert.ToDouble( ( reading & 0xFF00 ) >> 8 );
			Tb_Backlight_KNOBAfterglow.Text = String.Format( "{0:F0}", result2 );

			allowwrite = true;
		}

		/// <summary>
		/// Reloads the selected tab from the controller each time the selection changes. Each
		/// branch clears allowwrite before its loader, so the CheckedChanged handlers raised by the
		/// loader do not write the loaded values back, then sets it again. The tests are separate
		/// ifs, but the index can match only one.
		/// </summary>
		private void tabControl1_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( tabControl1.SelectedIndex == 0 )
			{
				allowwrite = false;
				// Tab 0 runs three loaders in sequence under the same cleared flag.
				presencemode();
				allowedmodes();
				setmodes();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 1 )
			{
				allowwrite = false;
				allowedoperationsmodes();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 2 )
			{
                // Tab 2 runs its reader without changing allowwrite here.
                temperature();
			}
			if( tabControl1.SelectedIndex == 3 )
			{
				allowwrite = false;
				inputss();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 4 )
			{
				allowwrite = false;
				outputs();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 5 )
			{
				allowwrite = false;
				serialport();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 6 )
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 7 )
			{
				allowwrite = false;
				// Tabs 7 and 8 run the same loader.
				regulatorsett();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 8 )
			{
				allowwrite = false;
				regulatorsett();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 9 )
			{
				allowwrite = false;
				RHsett();
				allowwrite = true;
			}
			if( tabControl1.SelectedIndex == 10 )
			{
				allowwrite = false;
				// allowwrite stays false here until readBacklight sets it to true at its end.
				readBacklight();
			}
		}

		/// <summary>
		/// Inner tabs reload just their own part: index 0 the allowed modes and index 1 the mode
		/// settings, each with writes suppressed.
		/// </summary>
		private void tabControl2_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( tabControl2.SelectedIndex == 0 )
			{
				allowwrite = false;
				allowedmodes();
				allowwrite = true;
			}
			if( tabControl2.SelectedIndex == 1 )
			{
				allowwrite = false;
				setmodes();
				allowwrite = true;
			}
		}

		/// <summary>
		/// Both inner tabs reload through fanmode, with writes suppressed.
		/// </summary>
		private void tabControl3_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( tabControl3.SelectedIndex == 0 )
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}
			if( tabControl3.SelectedIndex == 1 )
			{
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}

		}

		/// <summary>
		/// Writes the clock to the controller as four words, 48 to 51, taken either from the PC
		/// clock or from the text boxes. Each value is packed as BCD, one decimal digit per 4 bits.
		/// Each write is preceded by SetMaskValue(1, 1, 2) and followed by a pause before the next
		/// pair.
		/// </summary>
		private void TimeSynchronize()
		{
			// The button and the reading timer stay disabled for the whole run and are restored in
			// finally, even when parsing throws. Refresh repaints the form so the disabled button
			// shows before the blocking sleeps.
			BtSynchronize.Enabled = false;
			this.ReadingTimer.Enabled = false;
			this.Refresh();
			try
			{
			if( ChbSynchronizePCTime.Checked )
			{
				// DayOfWeek names are the enum's English identifiers whatever the culture, so
				// these comparisons give Monday 1 up to Sunday 7.
				if( DateTime.Now.DayOfWeek.ToString() == "Monday" )
				{
					den = 1;
				}
				else if( DateTime.Now.DayOfWeek.ToString() == "Tuesday" )
				{
					den = 2;
				}
				else if( DateTime.Now.DayOfWeek.ToString() == "Wednesday" )
				{
					den = 3;
				}
				else if( DateTime.Now.DayOfWeek.ToString() == "Thursday" )
				{
					den = 4;
				}
				else if( DateTime.Now.DayOfWeek.ToString() == "Friday" )
				{
					den = 5;
				}
				else if( DateTime.Now.DayOfWeek.ToString() == "Saturday" )
				{
					den = 6;
				}
				else if( DateTime.Now.DayOfWeek.ToString() == "Sunday" )
				{
					den = 7;
				}
				//Time
				DateTime ahead = DateTime.Now.AddSeconds(1);
				// Minute and second are taken from a time one second ahead. Minute 37 and second 5
				// give (3 << 12) | (7 << 8) | (0 << 4) | 5 = 0x3705, written to 48.
				Int64 result = ( ahead.Minute / 10 ) << 12 | ( ahead.Minute % 10 ) << 8 | ( ahead.Second / 10 ) << 4 | ( ahead.Second % 10 );
				SetMaskValue( 1, 1, 2 );
				SetMaskValue( 0xFFFF, result, 48 );
				System.Threading.Thread.Sleep( 300 );
				// The high byte holds the day number and the low byte the BCD hour: Wednesday at
				// 14 gives (3 << 8) + 0x14 = 0x314. The hour is read from the clock again after
				// the pause, not from the value used for the seconds.
				result = ( den << 8 ) + ( ( ( DateTime.Now.Hour / 10 ) << 4 ) | ( DateTime.Now.Hour % 10 ) );
				SetMaskValue( 1, 1, 2 );
				SetMaskValue( 0xFFFF, result, 49 );
				System.Threading.Thread.Sleep( 300 );
				// Only the two digits after 2000 are sent. 2024 gives (2 << 4) + 4 = 0x24. The
				// year comes from the PC clock in PC-time mode.
				result = ( ( ( DateTime.Now.Year - 2000 ) / 10 ) << 4 ) + ( ( DateTime.Now.Year - 2000 ) % 10 );
				SetMaskValue( 1, 1, 2 );
				SetMaskValue( 0xFFFF, result, 51 );
				System.Threading.Thread.Sleep( 300 );
				// Month goes in the high byte and day in the low byte, both BCD: 11 and 9 give
				// 0x1109. In this branch 51 is written before 50.
				result = ( ( DateTime.Now.Month / 10 ) << 12 ) + ( ( DateTime.Now.Month % 10 ) << 8 ) + ( ( ( DateTime.Now.Day / 10 ) << 4 ) + ( DateTime.Now.Day % 10 ) );

				SetMaskValue( 1, 1, 2 );
				SetMaskValue( 0xFFFF, result, 50 );
				System.Threading.Thread.Sleep( 300 );
			}
			else
			{
				Int64 result;
				// The entered seconds get one added, and TimeSpan carries any overflow into
				// minutes and hours. Minutes and Seconds keep only their own parts, so 12:59
				// becomes 13:00 and 59:59 becomes 0:00. Non-numeric or empty text throws
				// FormatException and out-of-range text throws OverflowException, both caught
				// below.
				TimeSpan entered = new TimeSpan( 0, Convert.ToInt16( TbSynchronizeMinute.Text ), Convert.ToInt16( TbSynchronizeSeconds.Text ) + 1 );
				result = ( ( entered.Minutes / 10 ) << 12 ) + ( ( entered.Minutes % 10 ) << 8 ) + ( ( entered.Seconds / 10 ) << 4 ) + ( entered.Seconds % 10 );
				SetMaskValue( 1, 1, 2 );
				SetMaskValue( 0xFFFF, result, 48 );
				System.Threading.Thread.Sleep( 300 );
				//Day
				if( CbSynchronizeDay.Text == "Monday" )
				{
					// If the combo box text matches none of the seven names, den keeps whatever
					// value it had before.
					den = 1;
				}
				else if( CbSynchronizeDay.Text == "Tuesday" )
				{
					den = 2;
				}
				else if( CbSynchronizeDay.Text == "Wednesday" )
				{
					den = 3;
				}
				else if( CbSynchronizeDay.Text == "Thursday" )
				{
					den = 4;
				}
				else if( CbSynchronizeDay.Text == "Friday" )
				{
					den = 5;
				}
				else if( CbSynchronizeDay.Text == "Saturday" )
				{
					den = 6;
				}
				else if( CbSynchronizeDay.Text == "Sunday" )
				{
					den = 7;
				}
				// The hour text is parsed once for each digit. An hour of 8 on day 1 gives (1 <<
				// 8) + 0x08 = 0x108. This branch pauses 500 ms between writes and writes 50 before
				// 51.
				result = ( den << 8 ) + ( ( ( Convert.ToInt16( TbSynchronizeHour.Text ) / 10 ) << 4 ) | ( Convert.ToInt16( TbSynchronizeHour.Text ) % 10 ) );
				SetMaskValue( 1, 1, 2 );
				SetMaskValue( 0xFFFF, result, 49 );
				System.Threading.Thread.Sleep( 500 );
				result = ( ( ( Convert.ToInt16( TbSynchronizeMonth.Text ) ) / 10 ) << 12 ) + ( ( Convert.ToInt16( TbSynchronizeMonth.Text ) % 10 ) << 8 ) + ( ( ( Convert.ToInt16( TbSynchronizeDaynumber.Text ) / 10 ) << 4 ) + ( Convert.ToInt16( TbSynchronizeDaynumber.Text ) % 10 ) );
				SetMaskValue( 1, 1, 2 );
				SetMaskValue( 0xFFFF, result, 50 );
				System.Threading.Thread.Sleep( 500 );
				// The entered year is reduced to two BCD digits the same way as the PC year above.
				result = ( ( ( Convert.ToInt16( TbSynchronizeYear.Text ) - 2000 ) / 10 ) << 4 ) + ( ( Convert.ToInt16( TbSynchronizeYear.Text ) - 2000 ) % 10 );
				SetMaskValue( 1, 1, 2 );
				SetMaskValue( 0xFFFF, result, 51 );
				System.Threading.Thread.Sleep( 500 );
			}
			}
			catch (FormatException)
			{
				// Both parse failures show the same message and end the run; any words already
				// written stay written.
				System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
			}
			finally
			{
				BtSynchronize.Enabled = true;
				this.ReadingTimer.Enabled = true;
			}
		}

		/// <summary>
		/// Sorts seven periods of the SCHEDULE array in place, each twelve entries long, starting
		/// at 54, 66, 78, 90, 102, 114 and 126. An entry is a pair, with the key at the even offset
		/// and its value after it. Pairs are ordered by key ascending with a bubble sort that moves
		/// both members together.
		/// </summary>
		private void sortprogram()
		{
			//sort Period 1
			for( int p = 1; p < 11; p++ )
			{
				// Both loops step by two, once in the for header and once at the end of the body.
				// So p runs 1, 3, 5, 7, 9 for five passes and q runs 54 to 62 for five
				// comparisons, enough to order six pairs. Only a strictly greater key swaps, so
				// equal keys keep their order.
				for( int q = 54; q < 64; q++ )
				{
					// Pairs (600, a) and (480, b) at 54 and 56 become (480, b) and (600, a).
					if( SCHEDULE[q] > SCHEDULE[q + 2] )
					{
						long tmp1 = SCHEDULE[q + 2];
						long tmp2 = SCHEDULE[q + 3];
						SCHEDULE[q + 2] = SCHEDULE[q];
						SCHEDULE[q] = tmp1;
						SCHEDULE[q + 3] = SCHEDULE[q + 1];
						SCHEDULE[q + 1] = tmp2;
					}
					q++;
				}
				p++;
			}
			//sort Period 2
			for( int p = 1; p < 11; p++ )
			{
				// The other periods repeat the same loops with the start moved on by 12.
				for( int q = 66; q < 76; q++ )
				{
					if( SCHEDULE[q] > SCHEDULE[q + 2] )
					{
						long tmp1 = SCHEDULE[q + 2];
						long tmp2 = SCHEDULE[q + 3];
						SCHEDULE[q + 2] = SCHEDULE[q];
						SCHEDULE[q] = tmp1;
						SCHEDULE[q + 3] = SCHEDULE[q + 1];
						SCHEDULE[q + 1] = tmp2;
					}
					q++;
				}
				p++;
			}

			//sort Period 3
			for( int p = 1; p < 11; p++ )
			{
				for( int q = 78; q < 88; q++ )
				{
					if( SCHEDULE[q] > SCHEDULE[q + 2] )
					{
						long tmp1 = SCHEDULE[q + 2];
						long tmp2 = SCHEDULE[q + 3];
						SCHEDULE[q + 2] = SCHEDULE[q];
						SCHEDULE[q] = tmp1;
						SCHEDULE[q + 3] = SCHEDULE[q + 1];
						SCHEDULE[q + 1] = tmp2;
					}
					q++;
				}
				p++;
			}
//sort Period 4
			for( int p = 1; p < 11; p++ )
			{
				for( int q = 90; q < 100; q++ )
				{
					if( SCHEDULE[q] > SCHEDULE[q + 2] )
					{
						long tmp1 = SCHEDULE[q + 2];
						long tmp2 = SCHEDULE[q + 3];
						SCHEDULE[q + 2] = SCHEDULE[q];
						SCHEDULE[q] = tmp1;
						SCHEDULE[q + 3] = SCHEDULE[q + 1];
						SCHEDULE[q + 1] = tmp2;
					}
					q++;
				}
				p++;
			}
			//sort Period 5
			for( int p = 1; p < 11; p++ )
			{
				for( int q = 102; q < 112; q++ )
				{
					if( SCHEDULE[q] > SCHEDULE[q + 2] )
					{
						long tmp1 = SCHEDULE[q + 2];
						long tmp2 = SCHEDULE[q + 3];
						SCHEDULE[q + 2] = SCHEDULE[q];
						SCHEDULE[q] = tmp1;
						SCHEDULE[q + 3] = SCHEDULE[q + 1];
						SCHEDULE[q + 1] = tmp2;
					}
					q++;
				}
				p++;
			}
			//sort Period 6
			for( int p = 1; p < 11; p++ )
			{
				for( int q = 114; q < 124; q++ )
				{
					if( SCHEDULE[q] > SCHEDULE[q + 2] )
					{
						long tmp1 = SCHEDULE[q + 2];
						long tmp2 = SCHEDULE[q + 3];
						SCHEDULE[q + 2] = SCHEDULE[q];
						SCHEDULE[q] = tmp1;
						SCHEDULE[q + 3] = SCHEDULE[q + 1];
						SCHEDULE[q + 1] = tmp2;
					}
					q++;
				}
				p++;
			}
			//sort Period 7
			for( int p = 1; p < 11; p++ )
			{
				for( int q = 126; q < 136; q++ )
				{
					if( SCHEDULE[q] > SCHEDULE[q + 2] )
					{
						long tmp1 = SCHEDULE[q + 2];
						long tmp2 = SCHEDULE[q + 3];
						SCHEDULE[q + 2] = SCHEDULE[q];
						SCHEDULE[q] = tmp1;
						SCHEDULE[q + 3] = SCHEDULE[q + 1];
						SCHEDULE[q + 1] = tmp2;
					}
					q++;
				}
				p++;
			}
		}
		/// <summary>
		/// Each allowed-mode handler owns one bit of number 45 and sets or clears only that bit,
		/// writing only while allowwrite is true. The Comfort, Precomfort and Economy boxes use the
		/// same bits, 0x0001, 0x0002 and 0x0004, as the Day, Night and Depression boxes below.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if(Chb_PresenceMode_Allowed_Comfort.Checked)
				{
					SetMaskValue(0x0001, 0x0001, 45);
				}
				else
				{
					SetMaskValue( 0x0001, 0x0000, 45 );
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Chb_PresenceMode_Allowed_Precomfort.Checked )
				{
					SetMaskValue( 0x0002, 0x0002, 45 );
				}
				else
				{
					SetMaskValue( 0x0002, 0x0000, 45 );
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Chb_PresenceMode_Allowed_Economy.Checked )
				{
					SetMaskValue( 0x0004, 0x0004, 45 );
				}
				else
				{
					SetMaskValue( 0x0004, 0x0000, 45 );
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Chb_PresenceMode_Allowed_Day.Checked )
				{
					SetMaskValue( 0x0001, 0x0001, 45 );
				}
				else
				{
					SetMaskValue( 0x0001, 0x0000, 45 );
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Chb_PresenceMode_Allowed_Night.Checked )
				{
					SetMaskValue( 0x0002, 0x0002, 45 );
				}
				else
				{
					SetMaskValue( 0x0002, 0x0000, 45 );
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Chb_PresenceMode_Allowed_Depression.Checked )
				{
					SetMaskValue( 0x0004, 0x0004, 45 );
				}
				else
				{
					SetMaskValue( 0x0004, 0x0000, 45 );
				}
			}
		}

		/// <summary>
		/// Auto and Party use bits 0x0008 and 0x0010 of the same number.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Chb_PresenceMode_Allowed_Auto.Checked )
				{
					SetMaskValue( 0x0008, 0x0008, 45 );
				}
				else
				{
					SetMaskValue( 0x0008, 0x0000, 45 );
				}
			}
		}

		private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Chb_PresenceMode_Allowed_Party.Checked )
				{
					SetMaskValue( 0x0010, 0x0010, 45 );
				}
				else
				{
					SetMaskValue( 0x0010, 0x0000, 45 );
				}
			}
		}

		/// <summary>
		/// Writes the whole word at 22 as 0x8000 plus the mode's bit. A radio button that loses its
		/// check also raises CheckedChanged, so the Checked test limits the write to the newly
		/// chosen button.
		/// </summary>
		private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Rb_PresenceMode_SET_Comfort.Checked )
				{
					SetMaskValue( 0xFFFF, 0x8001, 22 );
				}
			}
		}

		private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Rb_PresenceMode_SET_Precomfort.Checked )
				{
					SetMaskValue( 0xFFFF, 0x8002, 22 );
				}
			}
		}

		private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Rb_PresenceMode_SET_Economy.Checked )
				{
					SetMaskValue( 0xFFFFF, 0x8004, 22 );
				}
			}
		}

		private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Rb_PresenceMode_SET_Day.Checked )
				{
					// Day writes the same word as Comfort; Night and Depression below match
					// Precomfort and Economy.
					SetMaskValue( 0xFFFF, 0x8001, 22 );
				}
			}
		}

		private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Rb_PresenceMode_SET_Night.Checked )
				{
					SetMaskValue( 0xFFFF, 0x8002, 22 );
				}
			}
		}

		private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if(Rb_PresenceMode_SET_Depression.Checked)
				{
					SetMaskValue(0xFFFF, 0x8004, 22);
				}
			}
		}

		private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Rb_PresenceMode_SET_Auto.Checked )
				{
					SetMaskValue( 0xFFFF, 0x8008, 22 );
				}
			}
		}

		private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Rb_PresenceMode_SET_Party.Checked )
				{
					// Party writes 0x8010, next to Auto's 0x8008 above.
					SetMaskValue( 0xFFFF, 0x8010, 22 );
				}
			}
		}

		/// <summary>
		/// Sets or clears bit 0 of number 44, under the same allowwrite rule.
		/// </summary>
		private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if( Chb_EditModes_TempCorrection.Checked )
				{
					SetMaskValue( 0x0001, 0x0001, 44 );
				}
				else
				{
					SetMaskValue( 0x0001, 0x0000, 44 );
				}
			}
		}
	}
}
