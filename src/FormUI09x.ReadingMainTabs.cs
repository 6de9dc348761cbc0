/*
 * Reads a thermostat's configuration through the Modbus driver and fills the form's temperature,
 * humidity, digital and settings tabs. Every value follows the same sequence: register one or more
 * variables with CreateAndRegisterVariables or CreateAndRegisterVariables100, refresh them with
 * mDriver.UpdateItem(mStatusItem), then read the raw integer from mStatus or from m100Variables.
 * The raw words are decoded as signed 16-bit hundredths, as bytes scaled by 10, 100 or 5, or as
 * bit fields that pick control text and checkboxes. Each method holds the form's monitor for the
 * whole sequence because every step reuses the shared mStatus, mStatusItem and m100Variables, and
 * the digital and settings reads also keep allowwrite false until they finish.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

// ReSharper disable Real_FormUI0X
// ReSharper disable LocalizableElement

namespace Caldelio
{
	public partial class FormUI09x : Form
	{
		#region Metody pro čtení z TP0X

		/// <summary>
		///     Čtení termostatu
		/// </summary>
		private void readTPTemperature()
		{
			// Locks on the form instance, so any other code that locks the form cannot register or
			// read variables in the middle of this sequence. Monitor is reentrant, so a nested
			// call on the same thread does not block, and the finally block releases the lock even
			// when a read throws.
			Monitor.Enter(this);
			try
			{
			//Registrace proměnných a aktualivace zadaných proměnných
			CreateAndRegisterVariables100(settemp, 6);
			//update zadaných prometnných
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes value;
			// The (Int16) cast keeps only the low 16 bits as a signed value (in the default
			// unchecked context), so a register word such as 0xFF38 becomes -200 instead of 65336.
			long settempvalue = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// ~x + 1 is the two's complement negation -x, and dividing by -100 cancels that sign,
			// so the result is x / 100: raw -200 gives -2.00 and raw 2150 gives 21.50.
			var doublesettemp = Convert.ToDouble(~settempvalue + 1) / -100;
			Tb_Temperature_SetTemp.Text = string.Format("{0:F2}", doublesettemp);
			long setdaytemp = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetdaytemp = Convert.ToDouble(~setdaytemp + 1) / -100;
			Tb_Temperature_SetDayTemp.Text = string.Format("{0:F2}", doublesetdaytemp);
			long setnighttemp = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetnighttemp = Convert.ToDouble(~setnighttemp + 1) / -100;
			Tb_Temperature_SetNightTemp.Text = string.Format("{0:F2}", doublesetnighttemp);
			long setoutsidetemp = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetoutsidetemp = Convert.ToDouble(~setoutsidetemp + 1) / -100;
			Tb_Temperature_SetOutsideTemp.Text = string.Format("{0:F2}", doublesetoutsidetemp);
			long setdhwtemp = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetdhwtemp = Convert.ToDouble(~setdhwtemp + 1) / -100;
			Tb_Temperature_SetDHWTemp.Text = string.Format("{0:F2}", doublesetdhwtemp);
			// The sixth value of the block is neither cast to Int16 nor scaled, and it is shown as
			// a whole number.
			long setheatcurve = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			Tb_Temperature_SetHeatingCurve.Text = string.Format("{0:F0}", setheatcurve);
			// Registers a second block of six variables; the reads below use indices 0 to 5 again,
			// so they depend on this call refilling m100Variables with the minimum and maximum
			// limits.
			CreateAndRegisterVariables100(mintemp, 6);
			//update min max prometnných
			mDriver.UpdateItem(mStatusItem);
			// The limits come in min/max pairs in the order set temperature, outside temperature,
			// DHW temperature, and each is decoded as signed hundredths just like the set points.
			long settemp_min = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesettemp_min = Convert.ToDouble(~settemp_min + 1) / -100;
			Tb_Temperature_SetTemp_Min.Text = string.Format("{0:F2}", doublesettemp_min);
			long settemp_max = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesettemp_max = Convert.ToDouble(~settemp_max + 1) / -100;
			Tb_Temperature_SetTemp_Max.Text = string.Format("{0:F2}", doublesettemp_max);
			long setoutsidetemp_min = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetoutsidetemp_min = Convert.ToDouble(~setoutsidetemp_min + 1) / -100;
			Tb_Temperature_SetOutsideTemp_Min.Text = string.Format("{0:F2}", doublesetoutsidetemp_min);
			long setoutsidetemp_max = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetoutsidetemp_max = Convert.ToDouble(~setoutsidetemp_max + 1) / -100;
			Tb_Temperature_SetOutsideTemp_Max.Text = string.Format("{0:F2}", doublesetoutsidetemp_max);
			long setdwhtemp_min = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetdwhtemp_min = Convert.ToDouble(~setdwhtemp_min + 1) / -100;
			Tb_Temperature_SetDHWTemp_Min.Text = string.Format("{0:F2}", doublesetdwhtemp_min);
			long setdwhtemp_max = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetdwhtemp_max = Convert.ToDouble(~setdwhtemp_max + 1) / -100;
			Tb_Temperature_SetDHWTemp_Max.Text = string.Format("{0:F2}", doublesetdwhtemp_max);
			//Registrovat bit mapu
			CreateAndRegisterVariables(settings);
			//Aktualizovat
			mDriver.UpdateItem(mStatusItem);
			//Uložit hodnotu
			long operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// Bit 0 of the settings word selects the unit: clear shows °C and set shows °F.
			// readTPSettings reads other fields of the same settings word.
			if ((operation_mode & (1)) == 0)
			{
				Cb_Temperature_OperationMode.Text = "°C";
			}
			else Cb_Temperature_OperationMode.Text = "°F";
			CreateAndRegisterVariables(decplaces1);
			//update pro zobrazení
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The low nibble holds the number of displayed decimal places. Only 0, 1 and 2 are
			// recognised; any other value leaves the text box as it was.
			if ((operation_mode & 15) == 00)
			{
				Tb_Temperature_DecShowPlace.Text = "0";
			}

			if ((operation_mode & 15) == 1)
			{
				Tb_Temperature_DecShowPlace.Text = "1";
			}

			if ((operation_mode & 15) == 2)
			{
				Tb_Temperature_DecShowPlace.Text = "2";
			}

			// Bits 8 to 11 (mask 0xF00) hold the decimal places used when setting a value, so
			// 0x0102 shows 2 places and sets with 1. Values other than 0, 256 and 512 leave the
			// text unchanged.
			if ((operation_mode & 3840) == 00)
			{
				Tb_Temperature_DecSetPlace.Text = "0";
			}

			if ((operation_mode & 3840) == 256)
			{
				Tb_Temperature_DecSetPlace.Text = "1";
			}

			if ((operation_mode & 3840) == 512)
			{
				Tb_Temperature_DecSetPlace.Text = "2";
			}

			CreateAndRegisterVariables(corrtemp);
			mDriver.UpdateItem(mStatusItem);
			// The temperature correction is a signed offset in hundredths, decoded the same way as
			// the set points: raw -50 gives -0.50.
			long offset = (Int16)mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doubleoffset = Convert.ToDouble(~offset + 1) / -100;
			Tb_Temperature_Corr.Text = string.Format("{0:F2}", doubleoffset);

			CreateAndRegisterVariables(step1);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// Only the low byte of the step word is the temperature step, in hundredths: 50 gives
			// 0.50. readTPHumidity takes its step from the high byte of the same variable.
			operation_mode = operation_mode & 255;
			double convert = Convert.ToDouble(operation_mode) / 100;

			Tb_Temperature_Step.Text = string.Format("{0:F2}", convert);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		///     Čtení vlhkostního modulu
		/// </summary>
		private void readTPHumidity()
		{
			//Registrace proměnných a aktualivace zadaných proměnných
			Monitor.Enter(this);
			try
			{
			CreateAndRegisterVariables(setrh);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes value;
			// The relative humidity set point is read without the Int16 cast and scaled straight
			// by 100, so raw 4550 gives 45.50.
			var setrhvalue = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublesetrh = Convert.ToDouble(setrhvalue) / 100;
			Tb_Humidity_SetRH.Text = string.Format("{0:F2}", doublesetrh);
			// Registers three consecutive variables, read as minimum, maximum and correction at
			// indices 0, 1 and 2.
			CreateAndRegisterVariables100(minrh, 3);
			mDriver.UpdateItem(mStatusItem);
			long minsetrh = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doubleminsetrh = Convert.ToDouble(minsetrh) / 100;
			Tb_Humidity_MinRH.Text = string.Format("{0:F2}", doubleminsetrh);
			long maxsetrh = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			var doublemaxsetrh = Convert.ToDouble(maxsetrh) / 100;
			Tb_Humidity_MaxRH.Text = string.Format("{0:F2}", doublemaxsetrh);
			long corrrh = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// Only the correction uses the negation trick; as with temperature it evaluates to
			// corrrh / 100, so raw -120 gives -1.20.
			var doublecorrrh = Convert.ToDouble(~corrrh + 1) / -100;
			Tb_Humidity_CorrRH.Text = string.Format("{0:F2}", doublecorrrh);
			CreateAndRegisterVariables(decplaces2);
			mDriver.UpdateItem(mStatusItem);
			long operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);

			// Same layout as the temperature decimal places: the low nibble gives the shown places
			// and bits 8 to 11 give the set places, and values outside 0 to 2 leave the text boxes
			// unchanged.
			if ((operation_mode & 15) == 00)
			{
				Tb_Humidity_DecShowPlace.Text = "0";
			}

			if ((operation_mode & 15) == 1)
			{
				Tb_Humidity_DecShowPlace.Text = "1";
			}

			if ((operation_mode & 15) == 2)
			{
				Tb_Humidity_DecShowPlace.Text = "2";
			}

			if ((operation_mode & 3840) == 00)
			{
				Tb_Humidity_DecSetPlaces.Text = "0";
			}

			if ((operation_mode & 3840) == 256)
			{
				Tb_Humidity_DecSetPlaces.Text = "1";
			}

			if ((operation_mode & 3840) == 512)
			{
				Tb_Humidity_DecSetPlaces.Text = "2";
			}

			CreateAndRegisterVariables(step1);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The humidity step is the high byte of the step word in hundredths: 0x3200 gives
			// (0x3200 & 0xFF00) >> 8 = 50, shown as 0.50.
			var convert = Convert.ToDouble((operation_mode & 65280) >> 8) / 100;

			Tb_Humidity_Step1.Text = string.Format("{0:F2}", convert);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		///     Čtení digitálního modulu
		/// </summary>
		private void readTPDigital()
		{
			// allowwrite is cleared before the lock is taken and restored in the finally block, so
			// it stays false for the whole read even if it fails.
			allowwrite = false;
			//Registrace proměnných a aktualivace zadaných proměnných
			Monitor.Enter(this);
			try
			{
			CreateAndRegisterVariables(latchstate);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes value;
			var operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The raw latch state word is also kept in longvalue2 for other code in the form.
			longvalue2 = operation_mode;
			// Bit 0 is the level of DI1 and bit 2 is the level of the PUSH input, shown as Log(0)
			// or Log(1).
			if ((operation_mode & 1) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
			}

			if ((operation_mode & 1) > 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
			}

			if ((operation_mode & 4) == 0)
			{
				Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)";
			}

			if ((operation_mode & 4) > 0)
			{
				Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
			}

			CreateAndRegisterVariables(latchenable);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The raw latch enable word is also kept in longvalue1.
			longvalue1 = operation_mode;

			// This runs after the level texts on purpose: a clear enable bit (bit 8 for DI1, bit
			// 10 for PUSH) overwrites Log(0) or Log(1) with Disabled.
			if ((operation_mode & 0x100) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
			}

			if ((operation_mode & 0x400) == 0)
			{
				Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
			}

			CreateAndRegisterVariables(relaystart);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// Bit 8 picks Relay On or Relay Off, but bit 0 is checked last and overrides both with
			// None when it is clear: 0x101 shows Relay On, 0x100 shows None.
			if ((operation_mode & 0x100) > 0)
			{
				Cb_Digital_DO1_StartAction.Text = "Relay On";
			}

			if ((operation_mode & 0x100) == 0)
			{
				Cb_Digital_DO1_StartAction.Text = "Relay Off";
			}

			if ((operation_mode & 1) == 0)
			{
				Cb_Digital_DO1_StartAction.Text = "None";
			}


			CreateAndRegisterVariables(relaystate);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// Bit 0 of the relay state word gives the offline action.
			if ((operation_mode & 0x1) > 0)
			{
				Cb_Digital_DO1_OfflineAction.Text = "Relay On";
			}

			if ((operation_mode & 0x1) == 0)
			{
				Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
			}

			// Every bit above bit 7 is shifted down into the wait time without masking, so 0x0A01
			// gives a wait time of 10 and Relay On.
			Cb_Digital_WaitTime.Text = Convert.ToString(operation_mode >> 8);


			// The latch state variable is registered again because the offline action depends on
			// its bit 8; when that bit is clear, None replaces the Relay On or Relay Off set just
			// above.
			CreateAndRegisterVariables(latchstate);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			if ((operation_mode & 0x100) == 0) Cb_Digital_DO1_OfflineAction.Text = "None";
			}
			finally
			{
				Monitor.Exit(this);
				// allowwrite is restored only after the lock has been released.
				allowwrite = true;
			}
		}

		/// <summary>
		///     Čtení nastavení termostatu
		/// </summary>
		private void readTPSettings()
		{
			// allowwrite stays false for the whole read and through the serialport() call at the
			// end.
			allowwrite = false;
			//Registrace proměnných a aktualivace zadaných proměnných
			Monitor.Enter(this);
			try
			{
			CreateAndRegisterVariables(showmode);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes value;
			// Each of the 16 bits of the show mode word (0x1 to 0x8000) matches one display item.
			// A set bit checks its checkbox, while a clear bit leaves the checkbox as it was.
			var operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			//Registrovat bit mapu

			if ((operation_mode & 0x1) > 0) Chb_Settings_ShowMode_Temperature.Checked = true;
			if ((operation_mode & 0x2) > 0) Chb_Settings_ShowMode_Humidity.Checked = true;
			if ((operation_mode & 0x4) > 0) Chb_Settings_ShowMode_Time.Checked = true;
			if ((operation_mode & 0x8) > 0) Chb_Settings_ShowMode_DayTemp.Checked = true;
			if ((operation_mode & 0x10) > 0) Chb_Settings_ShowMode_NightTemp.Checked = true;
			if ((operation_mode & 0x20) > 0) Chb_Settings_ShowMode_OutsideTemp.Checked = true;
			if ((operation_mode & 0x40) > 0) Chb_Settings_ShowMode_DHWTemp.Checked = true;
			if ((operation_mode & 0x80) > 0) Chb_Settings_ShowMode_HeatingCurve.Checked = true;
			if ((operation_mode & 0x100) > 0) Chb_Settings_ShowMode_Remote0.Checked = true;
			if ((operation_mode & 0x200) > 0) Chb_Settings_ShowMode_Remote1.Checked = true;
			if ((operation_mode & 0x400) > 0) Chb_Settings_ShowMode_Remote2.Checked = true;
			if ((operation_mode & 0x800) > 0) Chb_Settings_ShowMode_Remote3.Checked = true;
			if ((operation_mode & 0x1000) > 0) Chb_Settings_ShowMode_Remote4.Checked = true;
			if ((operation_mode & 0x2000) > 0) Chb_Settings_ShowMode_TPO.Checked = true;
			if ((operation_mode & 0x4000) > 0) Chb_Settings_ShowMode_CO2.Checked = true;
			if ((operation_mode & 0x8000) > 0) Chb_Settings_ShowMode_SetTemp.Checked = true;

			CreateAndRegisterVariables(showtime);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The low byte is the show time and the high byte is the edit return time, both in
			// tenths: 0x1E32 gives 5.00 and 3.00.
			var doubleshowtime = Convert.ToDouble(operation_mode & 255) / 10;
			Tb_Settings_ShowTime.Text = string.Format("{0:F2}", doubleshowtime);
			var doublereturntime = Convert.ToDouble((operation_mode & 65280) >> 8) / 10;
			Tb_Settings_EditReturnTime.Text = string.Format("{0:F2}", doublereturntime);
			CreateAndRegisterVariables(mbtimeout);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The high byte is the answer delay and the low byte is the receive timeout, each
			// counted in steps of 5: 0x0414 gives a delay of 20 and a timeout of 100.
			var doubleAnswerDelay = Convert.ToDouble((operation_mode & 65280) >> 8);
			Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(doubleAnswerDelay * 5);
			var doubletimeout = Convert.ToDouble(operation_mode & 255);
			Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(doubletimeout * 5);
			CreateAndRegisterVariables(quckeditmodenumber);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The high byte selects the quick edit mode from 0x000 to 0x600. Any other value
			// checks no radio button and leaves the current choice in place.
			if ((operation_mode & 65280) == 0) Rb_Settings_QuickEditMode_None.Checked = true;
			if ((operation_mode & 65280) == 0x100) Rb_Settings_QuickEditMode_PresenceMode.Checked = true;
			if ((operation_mode & 65280) == 0x200) Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true;
			if ((operation_mode & 65280) == 0x300) Rb_Settings_QuickEditMode_Fan.Checked = true;
			if ((operation_mode & 65280) == 0x400) Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true;
			if ((operation_mode & 65280) == 0x500) Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true;
			if ((operation_mode & 65280) == 0x600) Rb_Settings_QuickEditMode_UserPatternMode.Checked = true;
			CreateAndRegisterVariables(instantedit);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The low byte selects the instant edit item from 0 to 11. Values above 11 leave the
			// radio buttons unchanged.
			if ((operation_mode & 255) == 0) Rb_Settings_InstantEdit_Temp.Checked = true;
			if ((operation_mode & 255) == 0x1) Rb_Settings_InstantEdit_Humidity.Checked = true;
			if ((operation_mode & 255) == 0x2) Rb_Settings_InstantEdit_DayTemp.Checked = true;
			if ((operation_mode & 255) == 0x3) Rb_Settings_InstantEdit_NightTemp.Checked = true;
			if ((operation_mode & 255) == 0x4) Rb_Settings_InstantEdit_OutsideTemp.Checked = true;
			if ((operation_mode & 255) == 0x5) Rb_Settings_InstantEdit_DHWTemp.Checked = true;
			if ((operation_mode & 255) == 0x6) Rb_Settings_InstantEdit_HeatingCurve.Checked = true;
			if ((operation_mode & 255) == 0x7) Rb_Settings_InstantEdit_Remote0.Checked = true;
			if ((operation_mode & 255) == 0x8) Rb_Settings_InstantEdit_Remote1.Checked = true;
			if ((operation_mode & 255) == 0x9) Rb_Settings_InstantEdit_Remote2.Checked = true;
			if ((operation_mode & 255) == 10) Rb_Settings_InstantEdit_Remote3.Checked = true;
			if ((operation_mode & 255) == 11) Rb_Settings_InstantEdit_Remote4.Checked = true;

			CreateAndRegisterVariables(longpushtime);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// The low byte of the long push time is in tenths: 15 gives 1.50.
			var doublelongpushtime = Convert.ToDouble(operation_mode & 255) / 10;
			Tb_Settings_LongPushTime.Text = string.Format("{0:F2}", doublelongpushtime);
			CreateAndRegisterVariables(settings);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			// Bits 8 to 11 of the settings word are shown as the knob's instant edit value.
			Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString((operation_mode & 0xF00) >> 8);

			// The settings word is registered and refreshed a second time before its bits 12 to 15
			// are shown as the knob's long edit value.
			CreateAndRegisterVariables(settings);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString((operation_mode & 0xF000) >> 12);

			// Unlike the show mode bits, these two checkboxes are set both ways: bit 1 controls
			// per-partes receive and bit 4 controls write protection.
			if ((operation_mode & 0x2) > 0) Chb_Settings_MBReceive_PerPartes.Checked = true;
			else Chb_Settings_MBReceive_PerPartes.Checked = false;

			if ((operation_mode & 0x10) > 0) Chb_Settings_WriteProtect_Enable.Checked = true;
			else Chb_Settings_WriteProtect_Enable.Checked = false;

			// Registers by a numeric argument rather than a named variable, and the high byte of
			// that word is shown as the delay time.
			CreateAndRegisterVariables(21);
			mDriver.UpdateItem(mStatusItem);
			operation_mode = mStatus.GetInt64(ValueSelection.Value, out value, ValueTransformation.Con100);
			Tb_Settings_DelayTime.Text = Convert.ToString((operation_mode & 65280) >> 8);


			allowwrite = false;

			// serialport() runs while the form's lock is still held and allowwrite is still false.
			serialport();
			}
			finally
			{
				// Here allowwrite is restored before the lock is released, which is the reverse of
				// the order in readTPDigital.
				allowwrite = true;
				Monitor.Exit(this);
			}
		}

		#endregion
	}
}
