/*
 * Reads device settings into the form's tabs and writes operator changes back. Each loader
 * registers communication variables and asks mDriver to update mStatusItem. It then reads each
 * variable as an Int64 and unpacks bits, bytes and scaled numbers into radio buttons, check boxes,
 * combo boxes and text boxes. The tab-change handlers pick the loader for the page now shown and
 * clear the shared allowwrite flag while it runs, so the CheckedChanged handlers here, which write
 * only when allowwrite is true, do not send loaded values back. TimeSynchronize packs clock fields
 * as BCD and sends them with SetMaskValue in a fixed order, and sortprogram orders pairs of
 * SCHEDULE entries in place.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    /// <summary>
    /// Frame pro zobrazeni parametru a stavu pokojove jednotky.
    /// </summary>
    public partial class Form_id_F021_fw_0110 : Form
    {
		
		//===========================================================================
        /// <summary>
        /// Nacte hodnoty stavovych promennych regulace.
        /// </summary>
        private void regulatorsett()
		{	
			//######################################################
			//ControllerSettings
			//---   CONTROLLERSETTINGS    ---
			//Address 3, type bit
			//positions 1-7
			
			CreateAndRegisterVariables100(25, 4);
            // The update comes after the registration and before the reads. Indices 0 to 3 of
            // m100Variables below are the words the inline notes label addresses 3 to 6.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes status;
            Int64 w = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
            // Only this first read is checked. On bad quality the method shows a message and
            // returns, leaving every control on the page as it was. The later reads in this method
            // are displayed without a quality check.
            if ((status.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            //presence mode
            if ((w & 1) > 0)
            {
                // Bit 1 set selects Residential and clear selects Hotel. The same set/clear
                // pattern maps bits 2, 4, 8, 64 and 128 to the pairs below, and bits 16 and 32 are
                // not shown. For example, 0x83 ticks Residential, Absolute and NO, and leaves the
                // three other pairs on their second option.
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true; 
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; 
            }
            //temp corr
            if ((w & 2) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true; 
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
			//StopFanWhenHeating
            if ((w & 4) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true; 
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
			//StopFanWhenCooling
            if ((w & 8) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; 
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }

			//Exer
            if ((w & 64) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true; 
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
			//ValvePolarity
            if ((w & 128) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }
			
			//Addr 4
			w = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
            // The P band is stored in tenths, so a raw 25 is shown as 2.5.
            Double a = (Convert.ToDouble(w) / 10);
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", a);
			
			//Addr 5
			w = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", w);
			
			//Addr 6
			//fancoil controller type enable/disable
			//auto reset fan off
			//nastaveni rele slave
			//di2alarm function enable/disable
			//reset temp correction
			//logical/physical input DI2
			//2,4 pipe
			w = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
            // The low byte holds option bits 1, 2, 4, 8, 64 and 128, and the high byte holds the
            // slave count. For 0x0382, bits 2 and 128 tick Slave Enable and 4-pipe, the other
            // pairs take their second option, and the count below reads 3.
            if ((w & 1) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; 
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }
			
			if ((w & 2) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true; 
				// While slave mode is enabled the count box is locked against editing. It is still
				// filled from the high byte at the end of this block.
				Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
				Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

			if ((w & 4) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; 
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
			
			if ((w & 8) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; 
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
			
			if ((w & 64) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true; 
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }
			
			if ((w & 128) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true; 
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }

			// Masking with 65280 keeps bits 8 to 15 and the shift moves them down, so the count
			// ranges from 0 to 255.
			Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((w & 65280) >> 8);
			
			//---   CONTROLLERSETTINGS2    ---
			
			//Address 20, type byte/int16
			//positions 1-8
			
			CreateAndRegisterVariables100(36, 8);
            // A second registration, this time of eight variables, is refreshed before reading.
            // The indices restart at 0 and the inline notes label them addresses 20 and 22 to 28.
            mDriver.UpdateItem(mStatusItem);
			
			//Addr 20
			w = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
			// The cast keeps the low 16 bits as a signed value so that negative corrections
			// survive. A raw 65486 (0xFFCE) becomes -50 and is shown as -0.50.
			Int16 wint16 = (Int16)w;
			Double a0 = Convert.ToDouble(wint16) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", a0);
			
			//Addr 22
			w = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
            // Only the high byte of this word is shown; the low byte is not used here.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((w & 65280) >> 8);
			
			//Addr 23
			w = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
            Int64 w2 = w;
			// The temperature step is the low byte in hundredths, so a low byte of 50 shows 0.50.
			// The high byte is ignored.
			Double a2 = Convert.ToDouble(w2 & 255) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", a2);
			
			//Addr 24
			w = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
			wint16 = (Int16)w;
			// The fan minimum uses the whole word as a signed 16-bit value in hundredths,
			// converted the same way as the sensor correction.
			Double a4 = Convert.ToDouble(wint16) / 100;
            TbFanMinimum.Text = String.Format("{0:F2}", a4);
			
            Int64 w4 = w;
			// The schedule step is the high byte of the same word, shown unscaled.
			Double a3 = Convert.ToDouble((w4 & 65280) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", a3);
			
			//Addr 25
			w = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
			// These five boxes are cleared first so that a cleared bit unticks them. The bits
			// below only ever tick.
			Chb_ControllerSettings_ShowMode_Temp.Checked = false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
			Chb_ControllerSettings_ShowMode_Time.Checked = false;
			Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
			Chb_ControllerSettings_ShowMode_RH.Checked = false;
			// Bits 1, 2, 4, 8 and 16 of the low byte tick the five display items independently of
			// one another, so 0x0305 ticks Temp and Time only.
			if ((w & 1) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true; 
            }
            if ((w & 2) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; 
            }
            if ((w & 4) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true; 
            }
            if ((w & 8) > 0)
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true; 
            }
            if ((w & 16) > 0)
            {
                Chb_ControllerSettings_ShowMode_RH.Checked = true; 
            }
			w4 = w;
			// The fan start delay is the high byte times ten, so 0x0305 shows 30.
			Double a5 = Convert.ToDouble((w4 & 65280) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", a5);

			//Addr 26			
			w = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
            Int64 w6 = w;
			// The show time is the low byte in tenths and is formatted with one decimal.
			Double a6 = Convert.ToDouble(w6 & 255) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", a6);
			w6 = w;
			// The edit return time is the high byte of the same word, shown unscaled.
			Double a7 = Convert.ToDouble((w6 & 65280) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", a7);
			
			//Addr 27
			w = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
			// Only low-byte values 0, 1 and 2 select a quick edit option. Any other value leaves
			// whichever option was already checked.
			if ((w & 255) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true; 
            }
			if ((w & 255) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true; 
            }
			if ((w & 255) == 2)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true; 
            }
			
			// The same variable is read again. Its high byte is the change-over period, shown
			// unscaled.
			w = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
			Int64 w7 = w;
			Double a8 = Convert.ToDouble((w7 & 65280) >> 8);
            Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", a8);
			
			//Addr 28
			w = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
			Int64 w8 = w;
			// Both push times are in tenths, the long one in the low byte and the super-long one
			// in the high byte. For example, 0x1E0A shows 1.0 and 3.0.
			Double a9 = Convert.ToDouble(w8 & 255) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", a9);
			w8 = w;
			Double a10 = Convert.ToDouble((w8 & 65280) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", a10);
        }
				
		//===========================================================================
        /// <summary>
        /// korekce vlhkosti
        /// </summary>
        private void RHsett()
		{	
			//######################################################
			//RHSettings
			//---   RHSETTINGS    ---
			//Address 141, type int16
			
			CreateAndRegisterVariables100(141, 1);
            // One variable is registered and refreshed, and its value is displayed without a
            // quality check.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes status;
			
			//Addr 141
			Int64 w = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out status, ValueTransformation.ReadDirect);
			// The signed cast and the division by 100 give the humidity correction in hundredths,
			// so a raw 0xFFF6 shows -0.10.
			Int16 wint16 = (Int16)w;
			Double a0 = Convert.ToDouble(wint16) / 100;
            TbRHCorr.Text = String.Format("{0:F2}", a0);
        }
		
				//##############################################
        /// <summary>
        /// Nacte nastavaeni Backlight
        /// </summary>
        private void readBacklight()
        {
            //――――― StatesX ―――――
            CreateAndRegisterVariables(142);
            // Each word here is registered alone and read through mStatus. Its quality goes into
            // the shared attributes field and is not checked.
            mDriver.UpdateItem(mStatusItem);
            Int64 w = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ReadDirect);

            // Bits 1, 2, 4 and 8 each choose index 1 or 0 of one combo box. Each combo box must
            // already hold at least two items, or setting index 1 throws.
            if ((w & 1) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1; // 1 - On
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0; // 0 - Off
            }
            
            if ((w & 2) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1; // 1 - Present inactivity
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0; // 0 - Activity wakeup
            }
			
			if ((w & 4) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1; // 1 - Present inactivity
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0; // 0 - Activity wakeup
            }
			
			if ((w & 8) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1; // 1 - Present inactivity
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0; // 0 - Activity wakeup
            }

            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
            w = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ReadDirect);
            // Each of the next three words holds two byte-sized settings, low byte first. For
            // example, 0x1464 shows 100 as the high LCD intensity and 20 as the low one.
            Double a = Convert.ToDouble(w & 255);
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", a);
			
			Int64 w2 = w;
			Double a2 = Convert.ToDouble((w2 & 65280) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", a2);
			
			CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
            w = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ReadDirect);
            Double a3 = Convert.ToDouble(w & 255);
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", a3);
			
			Int64 w3 = w;
			Double a4 = Convert.ToDouble((w3 & 65280) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", a4);

			// This word is split across two controls: the LCD afterglow is in the low byte and the
			// knob afterglow is in the high byte.
			CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);
            w = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ReadDirect);
            Double a5 = Convert.ToDouble(w & 255);
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", a5);
			
			Int64 w4 = w;
			Double a6 = Convert.ToDouble((w4 & 65280) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", a6);

            // Setting the flag here lets the change handlers write again once every backlight
            // control holds the device values.
            allowwrite = true;
        }
		
		//==========================================================
        /// <summary>
        /// Zmena stranky tabcontrol1 
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each page index runs its loader between allowwrite = false and allowwrite = true, so
            // the control changes made while loading reach the handlers with writes blocked. The
            // if statements are independent, and only the one that matches the current index runs.
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2)
            {
                // The temperature page is loaded without touching allowwrite.
                temperature();
            }
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
				regulatorsett();
                allowwrite = true;
            }
            // Indices 7 and 8 both reload through regulatorsett.
            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
				regulatorsett();
                allowwrite = true;
            }
			if (tabControl1.SelectedIndex == 9)
            {
                allowwrite = false;
				RHsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 10)
            {
                // readBacklight sets allowwrite to true itself at its end and does not clear it
                // first, so it is cleared here.
                allowwrite = false;
                readBacklight();
            }
			
        }
		
		//==========================================================
        /// <summary>
        /// Zmena stranky tabcontrol2 
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {          
            // Sub-page 0 reloads the allowed modes and sub-page 1 the set modes, each with writes
            // blocked. Index 0 of tabControl1 loads both of them.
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
		
		//==========================================================
        /// <summary>
        /// Zmena stranky tabcontrol3 
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both sub-pages reload through fanmode, so switching between them rereads the same
            // data.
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
		//==========================================================
        /// <summary>
        /// Synchronize device time  
        /// </summary>
        private void TimeSynchronize()
        {
          	// The button and the reading timer stay disabled for the whole exchange. They are
          	// re-enabled in finally, whether the writes finish or a parse error ends them early.
          	BtSynchronize.Enabled = false;	
			ReadingTimer.Enabled = false;
			// Refresh repaints now, because the Thread.Sleep calls below hold the UI thread and no
			// repaint would happen until they end.
			this.Refresh();
			try
			{
			if (ChbSynchronizePCTime.Checked == true)	
			{
				// Weekdays are numbered 1 for Monday through 7 for Sunday. DayOfWeek.ToString
				// returns the enum name, so the comparison does not depend on the culture.
				if (DateTime.Now.DayOfWeek.ToString() == "Monday")
				{
					den = 1;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
				{
					den = 2;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
				{
					den = 3;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
				{
					den = 4;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
				{
					den = 5;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
				{
					den = 6;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
				{
					den = 7;
				}
				// Minutes and seconds are packed as BCD digits, one per nibble: minute tens,
				// minute units, second tens, second units, one second ahead. At 37:45 this gives
				// 0x3746.
				DateTime ahead = DateTime.Now.AddSeconds(1);
				// Division binds tighter than the shift, so each digit is computed before it is
				// moved into its nibble.
				Int64 b = (ahead.Minute / 10 << 12) + (ahead.Minute % 10 << 8) + (ahead.Second / 10 << 4) + (ahead.Second % 10);
				// Every packed write below is preceded by this same call with 1, 1 and 2, and each
				// pair of calls is followed by a pause before the next pair starts.
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, b, 48);
				Thread.Sleep(300);
				// The weekday goes into the high byte and the hour, as two BCD digits, into the
				// low byte. Wednesday at 14 h gives (3<<8)+0x14 = 0x0314. The hour is read from
				// the clock again, not from ahead.
				b = (den << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, b, 49);
				Thread.Sleep(300);
				// The year comes from the PC clock in PC-time mode, stored as two BCD digits
				// of year minus 2000. 2024 gives (2<<4)+4 = 0x24.
				b = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;				
				SetMaskValue(1, 1, 2);
				// In this branch the year goes to 51 before the month and day go to 50; the manual
				// branch sends 50 before 51.
				SetMaskValue(65535, b, 51);
				Thread.Sleep(300);
				// The month fills the high byte and the day the low byte, each as two BCD digits,
				// so 7 December gives 0x1207.
				b = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, b, 50);
				Thread.Sleep(300);
			}
			else
			{
				// Same packing as the PC-time branch, but from the text boxes. Every field must
				// parse as Int16, or an exception is thrown.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				// Adding one second lets TimeSpan carry over, so 37 minutes and 59 seconds becomes
				// 38:00 and is packed as 0x3800.
				Int64 d = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, d, 48);
				Thread.Sleep(300);
				// A day text that matches none of the seven names leaves den at the value it
				// already held.
				if (CbSynchronizeDay.Text == "Monday")
				{
					den = 1;
				}
				else if (CbSynchronizeDay.Text == "Tuesday")
				{
					den = 2;
				}
				else if (CbSynchronizeDay.Text == "Wednesday")
				{
					den = 3;
				}
				else if (CbSynchronizeDay.Text == "Thursday")
				{
					den = 4;
				}
				else if (CbSynchronizeDay.Text == "Friday")
				{
					den = 5;
				}
				else if (CbSynchronizeDay.Text == "Saturday")
				{
					den = 6;
				}
				else if (CbSynchronizeDay.Text == "Sunday")
				{
					den = 7;
				}
				// The hour text is parsed twice, once for each BCD digit. The pauses in this
				// branch are 500 ms.
				d = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, d, 49);
				Thread.Sleep(500);  
				// The month and the day of month are packed as in the PC-time branch.
				d = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, d, 50);
				Thread.Sleep(500);
				// If any text fails to parse, the writes already sent are not undone and the rest
				// are skipped. A bad year therefore leaves the time, weekday and date written.
				d = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;				
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, d, 51);
				Thread.Sleep(500);  
			}
			}
			catch (FormatException)
			{
				// Both parse failures show the same message, and finally still re-enables the
				// controls.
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
		
		//=========================
		//zacatek sort programu
		//==========================
		private void sortprogram()
		{
		//den
		for (int i = 1; i < 11; i++)
			{																												
				// The outer counter rises by two per pass, giving five passes, and j rises by two
				// per step. Even offsets 54 to 62 are each compared with the entry two further on.
				// This bubble-sorts the six pairs in 54 to 65 by their first entry and carries
				// each second entry along; five passes are enough for six keys.
				for (int j = 54; j < 64; j ++)						//dvojice |den| |cas|
				{
					// The strict comparison keeps equal keys in their order. With keys 3 and 1 at
					// 54 and 56 and companions 10 and 20, the swap gives 1, 20, 3, 10.
					if (SCHEDULE[j] > SCHEDULE[j+2])			// Pokud je vetsi nez nasledujici tak se to musi prehodit [j] a [j+2], a nasledny cas [j+1] a [j+3]
						{
						Int64 d = SCHEDULE[j+2];
						Int64 e = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = d;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = e;
						}
					j++;																							
				}
				i ++;
			}
			
			//cas
			for (int i = 1; i < 11; i++)
			{
				// The same five-pass pattern sorts the six pairs in 66 to 77.
				for (int j = 66; j < 76; j ++)						//Tady se porovnavni casy a zase to sortuj
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])			// Pokud je vetsi nez nasledujici tak se to musi prehodit
						{
						Int64 d = SCHEDULE[j+2];
						Int64 e = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = d;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = e;
						}
					j++;																							
				}
				i++;
			}
			
			//den
			for (int i = 1; i < 11; i++)
			{																												
				// The same pattern sorts the pairs in 78 to 89.
				for (int j = 78; j < 88; j ++)						//dvojice |den| |cas|
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])			// Pokud je vetsi nez nasledujici tak se to musi prehodit [j] a [j+2], a nasledny cas [j+1] a [j+3]
						{
						Int64 d = SCHEDULE[j+2];
						Int64 e = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = d;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = e;
						}
					j++;																							
				}
				i ++;
			}	
			
			//cas
			for (int i = 1; i < 11; i++)
			{
				// The same pattern sorts the pairs in 90 to 101.
				for (int j = 90; j < 100; j ++)						//Tady se porovnavni casy a zase to sortuj
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])			// Pokud je vetsi nez nasledujici tak se to musi prehodit
						{
						Int64 d = SCHEDULE[j+2];
						Int64 e = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = d;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = e;
						}
					j++;																							
				}
				i++;
			}
			
			//den
			for (int i = 1; i < 11; i++)
			{																												
				// The same pattern sorts the pairs in 102 to 113.
				for (int j = 102; j < 112; j ++)						//dvojice |den| |cas|
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])			// Pokud je vetsi nez nasledujici tak se to musi prehodit [j] a [j+2], a nasledny cas [j+1] a [j+3]
						{
						Int64 d = SCHEDULE[j+2];
						Int64 e = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = d;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = e;
						}
					j++;																							
				}
				i ++;
			}	
			
			//cas
			for (int i = 1; i < 11; i++)
			{
				// The same pattern sorts the pairs in 114 to 125.
				for (int j = 114; j < 124; j ++)						//Tady se porovnavni casy a zase to sortuj
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])			// Pokud je vetsi nez nasledujici tak se to musi prehodit
						{
						Int64 d = SCHEDULE[j+2];
						Int64 e = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = d;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = e;
						}
					j++;																							
				}
				i++;
			}
			
			//den
			for (int i = 1; i < 11; i++)
			{																												
				// The last block sorts the pairs in 126 to 137, so SCHEDULE must hold at least 138
				// entries.
				for (int j = 126; j < 136; j ++)						//dvojice |den| |cas|
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])			// Pokud je vetsi nez nasledujici tak se to musi prehodit [j] a [j+2], a nasledny cas [j+1] a [j+3]
						{
						Int64 d = SCHEDULE[j+2];
						Int64 e = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = d;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = e;
						}
					j++;																							
				}
				i ++;
			}	
			
		}
		//=========================
		//konec sort programu
		//==========================
		
		
		//##############################################
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
			// Writes happen only while allowwrite is true, so ticks set by the loaders are not
			// sent back. A tick passes 1 as the value and an untick passes 0, each with mask 1 and
			// third argument 45, so the other bits are left to their own boxes.
			if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    SetMaskValue(1, 1, 45);
                }
                else 
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }
		
		/// <summary>
		/// Precomfort uses mask 2 with the same third argument, 45.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue(2, 2, 45);
                }
                else 
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }
		
		private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                {
                    SetMaskValue(4, 4, 45);
                }
                else 
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }
		
		/// <summary>
		/// Day uses the same mask as Comfort, Night the same as Precomfort, and Depression the same
		/// as Economy. Either box of a pair therefore changes the same bit of 45.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue(1, 1, 45);
                }
                else 
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }
		
		private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue(2, 2, 45);
                }
                else 
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }
		
		private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                {
                    SetMaskValue(4, 4, 45);
                }
                else 
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }
		
		/// <summary>
		/// Auto and Party use masks 8 and 16 with 45.
		/// </summary>
		private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(8, 8, 45);
                }
                else 
                {
                    SetMaskValue(8, 0, 45);
                }
            }
        }
		
		private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue(16, 16, 45);
                }
                else 
                {
                    SetMaskValue(16, 0, 45);
                }
            }
        }

		//##############################################
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
			// Radio buttons raise CheckedChanged when cleared as well as when set, so only the
			// newly checked one writes. 32769 is 0x8000 plus 0x0001, the mask that the
			// allowed-mode box for Comfort uses.
			if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }
		
		private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }
		
		private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(1048575, 32772, 22);
                }
            }
        }
		
		/// <summary>
		/// Day, Night and Depression write the same values as Comfort, Precomfort and Economy.
		/// </summary>
		private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }
		
		private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }
		
		private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(65535, 32772, 22);
                }
            }
        }
		
		/// <summary>
		/// Auto and Party write 0x8008 and 0x8010, again 0x8000 plus their allowed-mode mask.
		/// </summary>
		private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(65535, 32776, 22);
                }
            }
        }
		
		private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(65535, 32784, 22);
                }
            }
        }
		
				//##############################################
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
			// The edit-mode boxes use masks 1, 2, 4 and 8 with third argument 44, passing the mask
			// as the value on a tick and 0 on an untick.
			if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(1, 1, 44);
                }
                else 
                {
                    SetMaskValue(1, 0, 44);
                }
            }
        }
		
		private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(2, 2, 44);
                }
                else 
                {
                    SetMaskValue(2, 0, 44);
                }
            }
        }
		
		private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(4, 4, 44);
                }
                else 
                {
                    SetMaskValue(4, 0, 44);
                }
            }
        }
		
		private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
			if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(8, 8, 44);
                }
                else 
                {
                    SetMaskValue(8, 0, 44);
                }
            }
        }
		
		}
	}
