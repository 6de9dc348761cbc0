/*
 * Reads a controller's registers through the Modbus driver's communication variables and shows
 * them on the form's tabs, and writes single settings back when the user changes a control. Each
 * read first registers one or more variables for a register range, calls
 * mDriver.UpdateItem(mStatusItem) to refresh them, and then decodes each value as bit flags, byte
 * fields or scaled numbers into radio buttons, check boxes, combo boxes and text boxes. The
 * tab-change handlers pick the loader for the selected tab and set the shared allowwrite flag to
 * false while it runs. The CheckedChanged handlers send a write only while allowwrite is true, so
 * controls filled by a loader do not echo their values back to the device. TimeSynchronize packs
 * the clock into BCD words for registers 48 to 51, and sortprogram reorders entry pairs inside the
 * SCHEDULE array for each day.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0112 : Form
    {
        /// <summary>
        /// Loads the controller-settings tab from registers 25 to 28, 36 to 43 and 147, read in
        /// three batches. Only the first value read has its quality checked. A bad first read shows
        /// a message and returns before any control is changed, so the later batches are not read
        /// either.
        /// </summary>
        private void regulatorsett()
        {
			// Registers four variables for the block that the markers below number 25 to 28.
			// UpdateItem must run next, or the GetInt64 calls would decode whatever the variables
			// held before.
			CreateAndRegisterVariables100( 25, 4);
            mDriver.UpdateItem(mStatusItem);
            // Each GetInt64 call below overwrites these attributes. Only the quality from the
            // first call is ever tested.
            RuntimeValueAttributes attributes;
//25
            Int64	binary = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // Tests the Bad quality flag with a mask, so the read counts as failed if every Bad
            // bit is set, even when other quality bits are set too.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Register 25 is a set of flags, and each bit selects one of two radio buttons. Bits
            // 0, 1, 2, 3, 6 and 7 are decoded here, and bits 4 and 5 are ignored.
            if ((binary & (long)1) > 0)
            { Rb_ControllerSettings_PresenceMode_Residential.Checked = true; }
            else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }
            // Bit 1: a set bit selects absolute temperature correction and a clear bit selects
            // relative.
            if ((binary & (long)2) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
            // Bits 2 and 3 enable stopping the fan while heating and while cooling.
            if ((binary & (long)4) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
            if ((binary & (long)8) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }
            // Bit 6 is valve exercise on or off, and bit 7 picks NO polarity when set and NC when
            // clear.
            if ((binary & (long)64) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }

            if ((binary & (long)128) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }
//26
            binary = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);

            // Register 26 is stored in tenths, so a raw value of 35 is shown as "3.5".
            double decvalue = (Convert.ToDouble(binary))/10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", decvalue);
//27
            binary = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);

            // Register 27 is shown as a whole number with no scaling.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", binary);
//28
            binary = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // Register 28 mixes flag bits in its low byte with a count in its high byte. Bits 0,
            // 1, 2, 3, 5, 6 and 7 are decoded, and bit 4 is ignored.
            if ((binary & (long)1) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }
            // When bit 1 is set, the number-of-slaves box is disabled. When it is clear, the box
            // is enabled for editing.
            if ((binary & (long)2) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if ((binary & (long)4) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
            if ((binary & (long)8) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
       
            if ((binary & (long)32) > 0)
            {
                Rb_ControllerSettings_ValvePolarityDO2_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarityDO2_NC.Checked = true;
            }
            // Bit 6 chooses physical or logical input level, and bit 7 chooses a 4-pipe or 2-pipe
            // fancoil.
            if ((binary & (long)64) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }

            if ((binary & (long)128) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }
            // The high byte of register 28 is the slave count. For example, 0x0385 shows 3.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((binary & 0xff00)>>8);
            
           // Re-registers m100Variables for eight registers numbered from 36, so index 0 now
           // refers to register 36 and no longer to 25.
           CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
//36
            binary = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            //An equal 16-bit binary value was consversed to a signed 16-bit integer:
            short tempCorrection = (short)binary;

            // The low 16 bits are cast to a signed short before dividing by 100. For example,
            // 0xFF9C becomes -100 and is shown as "-1.00".
            double floatTempCorrectionValue = Convert.ToDouble(tempCorrection) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", floatTempCorrectionValue);
//37
            binary = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // Only the high byte of register 37 is shown, as a whole number. Its low byte is not
            // used here.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((binary & 65280) >> 8);
//38
            binary = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // The low byte of register 38 is in hundredths. For example, 50 is shown as "0.50".
            Int64 TempStep = (Int64)binary & 255;
            Double TempStepValue = Convert.ToDouble(TempStep) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", TempStepValue);
//39
            binary = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // Register 39 feeds two boxes. Its full low 16 bits, taken as a signed value divided
            // by 100, go to the fan-minimum box, and the high byte alone goes to the schedule-step
            // box.
            Int16 minimumfan = (Int16)binary;
            double minimumfanvalue = Convert.ToDouble(minimumfan) / 100;
            TbFanMinimum.Text = String.Format("{0:F2}", minimumfanvalue);

            Int64 binary1 = binary;
            // Masking to the high byte and dividing by 256 gives a whole number. For example,
            // 0x0A32 gives 10 here, while the fan-minimum box above shows 0x0A32 = 2610 as
            // "26.10".
            Double binary2 = Convert.ToDouble(binary1 & 65280)/256;
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", binary2);

//40
            binary = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
                // These five boxes are cleared first because the bit tests below only ever set
                // them.
                Chb_ControllerSettings_ShowMode_Temp.Checked = false;
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
                Chb_ControllerSettings_ShowMode_Time.Checked = false;
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
                Chb_ControllerSettings_ShowMode_RH.Checked = false;
            if ((binary & (long)1) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((binary & (long)2) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((binary & (long)4) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            if ((binary & (long)8) > 0)
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }
            if ((binary & (long)16) > 0)
            {
                Chb_ControllerSettings_ShowMode_RH.Checked = true;
            }
            // Bits 0 to 4 of register 40 set the display check boxes, and its high byte is the fan
            // start delay in units of ten. For example, 0x0300 gives 3 and is shown as "30".
            Int64 binarystart = binary & 65280;
            // The long division by 256 happens before the conversion to double, so any fraction is
            // dropped first. The mask already clears the low byte, so nothing is lost.
            Double showstart = Convert.ToDouble(binarystart / 256) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", showstart);

//41
            binary = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);

            // The low byte is in tenths and is formatted with one decimal. For example, 25 gives
            // 2.5.
            Int64 binaryshow = (Int64)binary & 255;
            Double showLCD = Convert.ToDouble(binaryshow) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", showLCD);
            // The high byte of register 41 is shown unscaled as the edit return time.
            Int64 binaryreturn = (Int64)binary & 65280;
            Double showreturn = Convert.ToDouble(binaryreturn / 256);

            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", showreturn);
//42
            binary = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);

            // The low byte of register 42 selects the quick-edit mode: 0 for none, 1 for presence,
            // 2 for fan. Any other value leaves the three radio buttons as they were.
            if (((Int64)binary & 255) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }

            if (((Int64)binary & 255) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }

            if (((Int64)binary & 255) == 2)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            // Reads the same variable again without another UpdateItem, so this yields the same
            // value as the read above. Its high byte becomes the change-over period.
            binary = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            Int64 binaryexercise = (Int64)binary & 65280;
            Double showexercise = Convert.ToDouble(binaryexercise / 256);
            Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", showexercise);

//43
            binary = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // Register 43 holds two push durations in tenths, the low byte for a long push and the
            // high byte for a super-long push. For example, 0x1E0A shows "1.0" and "3.0".
            Int64 binarylong = (Int64)binary & 255;
            Double showlong = Convert.ToDouble(binarylong) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", showlong);
            Int64 binarysuperlong = (Int64)binary & 65280;
            Double showsuperlong = Convert.ToDouble(binarysuperlong/256) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", showsuperlong);
// A third batch registers the single register 147 into m100Variables[0].
CreateAndRegisterVariables100( 147, 1);
            mDriver.UpdateItem(mStatusItem);

            binary = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);

            // Bits 0 to 2 of register 147 are assigned directly to three check boxes, so each box
            // is both set and cleared from the value.
            Chb_ControllerSettings_Regulation_SplitAO1.Checked = ((binary & (long)1) > 0);
            Chb_ControllerSettings_Regulation_SplitAO2.Checked = ((binary & (long)2) > 0);
            Chb_ControllerSettings_Regulation_ExternalTemp.Checked = ((binary & (long)4) > 0);


        }

        /// <summary>
        /// Loads the humidity tab from register 141, a signed value in hundredths. The value is not
        /// checked for quality.
        /// </summary>
        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
//141
            Int64 binary = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            //An equal 16-bit binary value was consversed to a signed 16-bit integer:
            short RHCorrection = (short)binary;

            // For example, a raw 0x00FA is 250 and is shown as "2.50". A raw 0xFF38 is -200 after
            // the short cast and is shown as "-2.00".
            double floatRHCorrectionValue = Convert.ToDouble(RHCorrection)/100;
            TbRHCorr.Text = String.Format("{0:F2}", floatRHCorrectionValue);
        }

        /// <summary>
        /// Loads the backlight tab from registers 142 to 145. It reads one register at a time, each
        /// through CreateAndRegisterVariables and mStatus, and does not check quality. At the end
        /// it sets allowwrite back to true, which the tab-10 branch of
        /// tabControl1_SelectedIndexChanged depends on.
        /// </summary>
        private void readBacklight()
        {
            // Registers only register 142 as mStatus, and UpdateItem then refreshes it before the
            // read. The same three steps repeat for 143, 144 and 145.
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);
//142
            Int64 binary = (mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // Bits 0 to 3 of register 142 each pick item 1 when set and item 0 when clear in one
            // of four combo boxes. The combo boxes need at least two items each.
            if ((binary & (long)1) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }

            if ((binary & (long)2) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }

            if ((binary & (long)4) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }

            if ((binary & (long)8) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }


            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
//143
            Int64 binary2 = (mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // Register 143 packs the high LCD intensity in its low byte and the low LCD intensity
            // in its high byte. For example, 0x1464 shows 100 and 20.
            Double HValue = Convert.ToDouble(binary2 & 255);

            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", HValue);

            // Masking with 65280 (0xFF00) and shifting right by 8 extracts the high byte as a
            // value from 0 to 255.
            Double LValue = Convert.ToDouble((binary2 & 65280) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", LValue);


            // Register 144 uses the same byte layout as 143, for the knob intensities.
            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
//144
            binary2 = (mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            Double HValue2 = Convert.ToDouble(binary2 & 255);

            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", HValue2);

            Double LValue2 = Convert.ToDouble((binary2 & 65280) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", LValue2);


            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);
//145
            binary2 = (mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ConvertToNativeEndian);
            // Register 145 holds the LCD afterglow in its low byte and the knob afterglow in its
            // high byte.
            Double LGvalue = Convert.ToDouble(binary2 & 255);

            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", LGvalue);

            Double KGvalue = Convert.ToDouble((binary2 & 65280) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", KGvalue);


           // Restores writes here, because the tab-10 handler clears allowwrite and does not set
           // it back itself.
           allowwrite = true;
        }

        /// <summary>
        /// Loads the tab that was just selected. allowwrite is cleared first so that CheckedChanged
        /// handlers fired by the loader do not write to the device, then set again. Tab 2 calls
        /// temperature without changing allowwrite. Tab 10 relies on readBacklight to set
        /// allowwrite back.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tab 0 runs three loaders in order: presence mode, then allowed modes, then set
            // modes.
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

            // Tab 2 leaves allowwrite unchanged, so any write handlers that temperature triggers
            // behave as allowwrite already was.
            if (tabControl1.SelectedIndex == 2)
            {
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
                // Tabs 7 and 8 both run regulatorsett. If it returns early after a read error,
                // allowwrite is still set back to true afterwards.
                regulatorsett();

                allowwrite = true;
            }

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


            // allowwrite stays false after this call unless readBacklight reaches its last line.
            if (tabControl1.SelectedIndex == 10)
            {
                allowwrite = false;
                readBacklight();
            }
        }

        /// <summary>
        /// Inner tab control: page 0 reloads the allowed modes and page 1 reloads the set modes,
        /// each with writes suppressed.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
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
        /// Both pages of this tab control reload through the same fanmode call, with writes
        /// suppressed.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, System.EventArgs e)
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



        /// <summary>
        /// Writes a clock to the controller, either from the PC time or from the text boxes. The
        /// button and the reading timer are disabled during the writes and enabled again in
        /// finally. Each time register write is preceded by a write to bit 0 of register 2, and
        /// each pair is followed by a pause.
        /// </summary>
        private void TimeSynchronize()
        {
            // Refresh repaints the form so the disabled button shows before the blocking sleeps
            // start.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {
            // When the check box is checked, the PC clock is used. Otherwise each field is parsed
            // from the text boxes, where a parse failure ends the sequence. Registers written
            // before the failure keep their new values.
            if (ChbSynchronizePCTime.Checked == true)
            {
                // Maps DayOfWeek names to 1 for Monday through 7 for Sunday. Enum ToString gives
                // these English names whatever the culture. The result goes into the field den.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
                { den = 1; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                { den = 2; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                { den = 3; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
                { den = 4; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday")
                { den = 5; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
                { den = 6; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
                { den = 7; }

                //Minutes and seconds
                System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
                Int64 time = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Bit 0 of register 2 is written with value 1 before each of the four time
                // registers, on both paths.
                SetMaskValue(0x0001, 1, 2);
                // For example, minute 37 and second 45 pack as 0x3746, as the time is taken one
                // second ahead.
                SetMaskValue(0xFFFF, time, 48);
                // Pauses 300 ms after each write pair on this path. The manual path pauses 500 ms
                // after all except the first.
                System.Threading.Thread.Sleep(300);
                //8bit DayOfWeek + 8bit Hours
                time = (den << 8) + (((System.DateTime.Now.Hour) / 10) << 4) + (System.DateTime.Now.Hour % 10);
                // Register 49 holds den in its high byte and the BCD hour in its low byte. For
                // example, Wednesday at 14 h packs as 0x0314.
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, time, 49);
                System.Threading.Thread.Sleep(300);
                //Year        
                time = ((System.DateTime.Now.Year - 2000) / 10 << 4) + (System.DateTime.Now.Year - 2000) % 10;
                // Register 51 holds the BCD of the year minus 2000. For example, 2024 gives 24,
                // which packs as 0x24.
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, time, 51);
                System.Threading.Thread.Sleep(300);
                //15-8 Month
                //7-0 Day of month
                time = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + (((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10));
                // Register 50 holds the BCD month in its high byte and the BCD day in its low
                // byte. For example, 7 and 15 pack as 0x0715.
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, time, 50);
                System.Threading.Thread.Sleep(300);


            }
            else
            {
                //Minutes and seconds
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // The entered second is increased by 1 inside the TimeSpan, which normalizes the
                // result. For example, minute 59 and second 59 become one hour exactly, so Minutes
                // and Seconds are both 0 and the word packs as 0x0000.
                Int64 time = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, time, 48);
                System.Threading.Thread.Sleep(300);
                // Matches the combo text against English day names. If none match, den keeps the
                // value from the previous synchronization.
                if (CbSynchronizeDay.Text == "Monday")
                { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday")
                { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday")
                { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday")
                { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday")
                { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday")
                { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday")
                { den = 7; }

                //8bit DayOfWeek + 8bit Hours
                time = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text)) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                // The hour text is parsed twice, once for the tens digit and once for the units
                // digit.
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, time, 49);
                System.Threading.Thread.Sleep(500);

                //15-8 Month
                //7-0 Day of month
                time = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, time, 50);
                System.Threading.Thread.Sleep(500);
                //Year        
                time = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(0x0001, 1, 2);
                SetMaskValue(0xFFFF, time, 51);
                System.Threading.Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // Convert.ToInt16 throws FormatException for non-numeric text and
                // OverflowException outside -32768 to 32767. Both cases show the same message.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on success and on error, so the button and the reading timer always come
                // back on.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }



        /// <summary>
        /// Sorts each day's block of SCHEDULE entries as pairs. Blocks start every 12 indexes, at
        /// 54 for Monday through 126 for Sunday. Each pair is ordered by its first element, and its
        /// second element moves with it.
        /// </summary>
        private void sortprogram()
        { 
//monday 10programs
            for (int i = 1; i < 11; i++)
            {
                // The extra j++ inside the loop makes j step by 2, so it visits 54, 56, 58, 60 and
                // 62. At each step it compares the pair starting at j with the next pair. The last
                // comparison reaches indexes 64 and 65, so each block spans 12 entries, which is 6
                // pairs.
                for (int j = 54; j < 64; j++)
                {
                    // Swaps only when the first element is strictly greater, so pairs with equal
                    // keys keep their order.
                    if (SCHEDULE[j] > SCHEDULE[j+2])
                    {


                        // Swaps both elements of the two pairs, so each key stays with its partner
                        // value.
                        long temp = SCHEDULE[j + 2];
                        long temp1 = SCHEDULE[j+3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j+1];
                        SCHEDULE[j+1] = temp1;
                         
                    }
                    j++;
                }
                // With this extra increment, i takes the values 1, 3, 5, 7 and 9, giving 5 bubble
                // passes. That is enough to fully order 6 pairs.
                i++;

            }
            //tuesday
            for (int i = 1; i < 11; i++)
            {
                // The Tuesday to Sunday loops repeat the Monday loop with start offsets 12 apart:
                // 66, 78, 90, 102, 114 and 126.
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {

                        long temp = SCHEDULE[j + 2];
                        long temp1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp1;

                    }
                    j++;
                }
                i++;

            }
            //wednesday
            for (int i = 1; i < 11; i++)
            {
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {

                        long temp = SCHEDULE[j + 2];
                        long temp1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp1;

                    }
                    j++;
                }
                i++;

            }
            //thursday
            for (int i = 1; i < 11; i++)
            {
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {

                        long temp = SCHEDULE[j + 2];
                        long temp1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp1;

                    }
                    j++;
                }
                i++;

            }
            //friday
            for (int i = 1; i < 11; i++)
            {
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {

                        long temp = SCHEDULE[j + 2];
                        long temp1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp1;

                    }
                    j++;
                }
                i++;

            }
            //saturday
            for (int i = 1; i < 11; i++)
            {
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {

                        long temp = SCHEDULE[j + 2];
                        long temp1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp1;

                    }
                    j++;
                }
                i++;

            }
            //sunday
            for (int i = 1; i < 11; i++)
            {
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {

                        long temp = SCHEDULE[j + 2];
                        long temp1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp1;

                    }
                    j++;
                }
                i++;

            }
        
        }

        /// <summary>
        /// Bit 0 of register 45 is set or cleared to match this check box. The same mask is sent
        /// with value 0x0001 when checked and 0 when unchecked. Nothing is sent while allowwrite is
        /// false.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite ==true)
            {
                    // The allowed-mode handlers use bits 0x0001, 0x0002 and 0x0004 for Comfort,
                    // Precomfort and Economy. Auto uses 0x0008 and Party uses 0x0010.
                    if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
                { SetMaskValue(0x0001,0x0001, 45); }
                else { SetMaskValue(0x0001, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
                { SetMaskValue(0x0002, 0x0002, 45); }
                else { SetMaskValue(0x0002, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
                { SetMaskValue(0x0004, 0x0004, 45); }
                else { SetMaskValue(0x0004, 0, 45); }
            }
        }

        /// <summary>
        /// Day, Night and Depression write the same bits of register 45 as Comfort, Precomfort and
        /// Economy: 0x0001, 0x0002 and 0x0004.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
                { SetMaskValue(0x0001, 0x0001, 45); }
                else { SetMaskValue(0x0001, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
                { SetMaskValue(0x0002, 0x0002, 45); }
                else { SetMaskValue(0x0002, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
                { SetMaskValue(0x0004, 0x0004, 45); }
                else { SetMaskValue(0x0004, 0, 45); }
            }

        }

        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
                { SetMaskValue(0x0008, 0x0008, 45); }
                else { SetMaskValue(0x0008, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
                { SetMaskValue(0x0010, 0x0010, 45); }
                else { SetMaskValue(0x0010, 0, 45); }
            }
        }

        /// <summary>
        /// Writes a mode command to register 22 only when this radio becomes checked. The handler
        /// also fires when the radio is unchecked, but that case sends nothing. The value is 0x8000
        /// combined with the same mode bit used in register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                { SetMaskValue(0xffff, 0x8001, 22);}// write(8001h, h0016) end
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                { SetMaskValue(0xffff, 0x8002, 22); }// write(8002h, h0016) end
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // This call passes 0xfffff as its first argument, where the other set-mode
                // handlers pass 0xffff.
                if (Rb_PresenceMode_SET_Economy.Checked == true)
               { SetMaskValue(0xfffff, 0x8004, 22); }// write(8004h, h0016) end
            }
        }

        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                { SetMaskValue(0xffff, 0x8001, 22); }// write(8001h, h0016) end
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                { SetMaskValue(0xffff, 0x8002, 22); }// write(8002h, h0016) end
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                { SetMaskValue(0xffff, 0x8004, 22); }// write(8004h, h0016) end
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                { SetMaskValue(0xffff, 0x8008, 22); }// write(8008h, h0016) end
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                { SetMaskValue(0xffff, 0x8010, 22); }// write(8010h, h0016) end
            }
        
        }

        /// <summary>
        /// Sets or clears bit 0 of register 44 to match the check box, only while allowwrite is
        /// true.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
                { SetMaskValue(0x0001, 0x0001, 44); }
                else { SetMaskValue(0x0001, 0x0000, 44); }
            }
        }

    }
}
