/*
 * Reads controller settings and backlight parameters from the device into the form's controls when
 * a tab is selected, and writes single bits or whole values back when the user changes a checkbox
 * or radio button. Each read registers a block of addresses, updates mStatusItem through mDriver,
 * then unpacks bit flags, byte halves and signed 16-bit values into text with fixed decimals. The
 * shared allowwrite flag is cleared around most reloads, because the change handlers write only
 * while it is true and would otherwise echo freshly read values back. TimeSynchronize builds
 * BCD-packed time and date words from the PC clock or from typed fields and writes them to
 * addresses 48 to 51. sortprogram orders the SCHEDULE array in place, in seven blocks of pairs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.Serialization.Json;
using System.Resources;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0104 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the controller settings controls from four register blocks, starting at 4 + 21, 4
        /// + 32, 92 + 45 and 101 + 45. Each block is set up with CreateAndRegisterVariables100 and
        /// fetched with mDriver.UpdateItem before its values are read through m100Variables. The
        /// indices read after each call never exceed the count passed with it.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(4 + 21, 4);
            mDriver.UpdateItem(mStatusItem);

            Int64 intValue;
            RuntimeValueAttributes variableAttributes;
            // Only this first read has its quality checked. On bad quality a message box is shown
            // and the method returns before any control is changed. Later reads don't test
            // variableAttributes.
            intValue = m100Variables[0].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            if ((variableAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Each flag bit chooses one of a pair of radio buttons: a set bit picks the first
            // button and a clear bit the second. For example, 0x00C1 selects Residential,
            // Relative, valve exercise On and polarity NO.
            if ((intValue & 0x0001) > 0)//presence mode
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;

            if ((intValue & 0x0002) > 0)//external temperature correction mode
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            else Rb_ControllerSettings_TempCorr_Relative.Checked = true;

            if ((intValue & 0x0040) > 0)//valve exercise
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            else Rb_ControllerSettings_ValveExercise_Off.Checked = true;

            if ((intValue & 0x0080) > 0)//valve polarity
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            else Rb_ControllerSettings_ValvePolarity_NC.Checked = true;

            intValue = m100Variables[1].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            // The proportional band is stored in tenths, so a raw 25 shows as 2.5.
            double m = Convert.ToDouble(intValue) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", m);

            intValue = m100Variables[2].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", intValue);

            intValue = m100Variables[3].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            if ((intValue & 0x0001) > 0)//auto reset fan
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            else Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            // The slave bit also controls the NumberOfSlave field. When this bit is set the count
            // field is disabled; otherwise it stays editable.
            if ((intValue & 0x0002) > 0)//slave MB
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if ((intValue & 0x0004) > 0)//dI2 alarm function
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            else Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            if ((intValue & 0x0008) > 0)//reset temp correction
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            else Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            if ((intValue & 0x0010) > 0)//regulation type
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            else Rb_ControllerSettings_RegulationType_PI.Checked = true;
            if ((intValue & 0x0040) > 0)//Convector
                Rb_ControllerSettings_Convector_Enable.Checked = true;
            else Rb_ControllerSettings_Convector_Disable.Checked = true;
            if ((intValue & 0x0080) > 0)//2pipe 4pipe
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            else Rb_ControllerType_FancoilType_2pipe.Checked = true;
            // The high byte of the same word holds the count. For example, 0x0302 shows 3 here,
            // and its low byte sets the slave bit.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((intValue & 0xFF00) >> 8);//number of slave

            CreateAndRegisterVariables100(4 + 32, 8);
            mDriver.UpdateItem(mStatusItem);

            intValue = m100Variables[0].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            // Casting to short reads the 16-bit register as signed, so corrections can be
            // negative. For example, raw 0xFFF6 becomes -10 and shows as -0.10.
            Int64 intValue1 = (short)(intValue);
            double t = Convert.ToDouble(intValue1) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", t);

            // Index 1 of this block is skipped. The word packs two bytes: the low byte is the
            // temperature step in hundredths and the high byte the schedule step in whole units,
            // so 0x0A32 shows 0.50 and 10.
            intValue = m100Variables[2].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            Int64 intValue5 = intValue;
            double n = Convert.ToDouble(intValue5 & 0x00ff) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", n);
            Int64 intValue6 = intValue;
            double l = Convert.ToDouble((intValue6 & 0xff00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", l);

            // CO2 sensor



            intValue = m100Variables[3].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            // The CO2 correction is also read as signed 16-bit, but it is shown without scaling.
            Int64 intValue3 = (short)(intValue);
            double o = Convert.ToDouble(intValue3);
            TbCO2sensorcorr.Text = string.Format("{0:F0}", o);


            // CO2 sensor end

            intValue = m100Variables[4].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            // All five display checkboxes are cleared first, so any bit that is not set leaves its
            // box unchecked. The checks below only ever set boxes.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            if ((intValue & 0x0001) > 0)//room temp
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            if ((intValue & 0x0002) > 0)//outdoor temp
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            if ((intValue & 0x0004) > 0)//show time
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            if ((intValue & 0x0008) > 0)//temperatue correction
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            if ((intValue & 0x0010) > 0)//humidity
                Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
            intValue = m100Variables[5].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            Int64 intValue11 = intValue;
            // The low byte is the show time in tenths and the high byte the edit return time in
            // whole units, so 0x1E0F shows 1.5 and 30.
            double w = Convert.ToDouble(intValue11 & 0x00ff) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", w);
            Int64 intValue12 = intValue;
            double p = Convert.ToDouble((intValue12 & 0xff00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", p);
            intValue = m100Variables[6].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            // The low byte picks the quick edit mode text for values 0, 1 and 2. Any other value
            // leaves the combo box text as it was. The high byte is the time delay switch value.
            if ((intValue & 0x00ff) == 0)
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((intValue & 0x00ff) == 1)
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            if ((intValue & 0x00ff) == 2)
                Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            Int64 intValue16 = intValue;
            double q = Convert.ToDouble((intValue16 & 0xff00) >> 8);
            TbTimedelayswitch.Text = string.Format("{0:F0}", q);

            intValue = m100Variables[7].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            Int64 intValue17 = intValue;
            // Both push times are stored in tenths, one per byte. For example, 0x3214 shows 2.0
            // for the long push and 5.0 for the super long push.
            double s = Convert.ToDouble(intValue17 & 0x00ff) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", s);
            Int64 intValue18 = intValue;
            double r = Convert.ToDouble((intValue18 & 0xff00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", r);
            // This block of three values holds the VAV minimum in hundredths, then the air quality
            // P-band and setpoint, each read as signed 16-bit.
            CreateAndRegisterVariables100(92 + 45, 3);
            mDriver.UpdateItem(mStatusItem);

            intValue = m100Variables[0].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            Int64 intValue18_1 = (short)(intValue);
            double c = Convert.ToDouble(intValue18_1) / 100;
            TbVAVminimum.Text = string.Format("{0:F2}", c);

            intValue = m100Variables[1].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            Int64 intValue19 = (short)(intValue);
            double aqPband = Convert.ToDouble(intValue19);
            TbAQPband.Text = string.Format("{0:F0}", aqPband);
            intValue = m100Variables[2].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            Int64 intValue20_1 = (short)(intValue);
            double aqSetpoint = Convert.ToDouble(intValue20_1);
            TbAQsetpoint.Text = string.Format("{0:F0}", aqSetpoint);
            // This one-value block holds the humidity sensor correction, signed and in hundredths,
            // so raw 0xFF38 (-200) shows as -2.00.
            CreateAndRegisterVariables100(101 + 45, 1);
            mDriver.UpdateItem(mStatusItem);

            intValue = m100Variables[0].GetInt64(0, out variableAttributes, (ValueTransformation)2);
            Int64 intValue22 = (short)(intValue);
            double humidityCorr = Convert.ToDouble(intValue22) / 100;
            TbrHsensorcorr.Text = string.Format("{0:F2}", humidityCorr);
        }
        /// <summary>
        /// Reads four backlight registers one at a time, using CreateAndRegisterVariables and
        /// mStatus rather than the block reader. Quality goes into the shared attributes field and
        /// is not checked. The method sets allowwrite to true at its end, so the flag comes back on
        /// even if a caller cleared it and never restores it.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(100 + 47);
            mDriver.UpdateItem(mStatusItem);

            Int64 intValue;
            intValue = mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
            // Each of the low four bits selects index 1 of its combo box when set and index 0 when
            // clear. Selecting index 1 needs at least two items in each box.
            if ((intValue & 0x0001) > 0)//Backlight mode
                Cb_Backlight_Mode.SelectedIndex = 1;
            else Cb_Backlight_Mode.SelectedIndex = 0;

            if ((intValue & 0x0002) > 0)//Backlight LCD
                Cb_Backlight_LCD.SelectedIndex = 1;
            else Cb_Backlight_LCD.SelectedIndex = 0;

            if ((intValue & 0x0004) > 0)//Backlight knob
                Cb_Backlight_Knob.SelectedIndex = 1;
            else Cb_Backlight_Knob.SelectedIndex = 0;

            if ((intValue & 0x0008) > 0)//Backlight afterglow
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            else Cb_Backlight_Afterglow.SelectedIndex = 0;

            CreateAndRegisterVariables(100 + 54);
            mDriver.UpdateItem(mStatusItem);

            intValue = mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
            // Each intensity register packs two byte values: the low byte goes to the High field
            // and the high byte to the Low field. For example, 0x1464 shows 100 and 20.
            double n = Convert.ToDouble(intValue & 0xff);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", n);
            double l = Convert.ToDouble((intValue & 0xff00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", l);

            CreateAndRegisterVariables(100 + 55);
            mDriver.UpdateItem(mStatusItem);

            intValue = mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
            double o = Convert.ToDouble(intValue & 0xff);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", o);
            double w = Convert.ToDouble((intValue & 0xff00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", w);
            CreateAndRegisterVariables(100 + 56);
            mDriver.UpdateItem(mStatusItem);

            intValue = mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
            // Here the low byte is the LCD afterglow and the high byte the knob afterglow.
            double p = Convert.ToDouble(intValue & 0xff);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", p);
            double q = Convert.ToDouble((intValue & 0xff00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", q);
            allowwrite = true;
        }

        /// <summary>
        /// Reloads the controls of the newly selected tab from the device. allowwrite is cleared
        /// around each load, because setting Checked or Text in code raises the change handlers,
        /// and they must write nothing back. The flag is set again afterwards. Tabs 2 and 3 both
        /// load through regulatorsett.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)//Presence mode
            {
                allowwrite = false;
                // The presence tab loads three views in a row under one cleared flag:
                // presencemode, then allowedmodes and setmodes. tabControl2 reloads the last two
                // one at a time.
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 1)//Allowed operation modes
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2)//Controller settings
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 3)//Drives settings
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            // Index 4 is loaded without touching allowwrite. The flag keeps whatever value it had,
            // so the change handlers stay active during this load.
            if (tabControl1.SelectedIndex == 4)//Temperature and time parameters
                temperature();
            if (tabControl1.SelectedIndex == 5)//Inputs
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6)//Outputs
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7)//Serial port
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 8)//Fanmode
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 9)//Backlight
            {
                allowwrite = false;
                // readBacklight already sets allowwrite to true on its own. The assignment after
                // it follows the same pattern as the other tabs.
                readBacklight();
                allowwrite = true;
            }

        }

        /// <summary>
        /// Reloads allowed modes at sub-tab index 0 and set modes at index 1, with writes suspended
        /// during each load.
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
        /// Both sub-tabs reload through fanmode, so switching between them refreshes the same data.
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

        /// <summary>
        /// Writes clock and calendar to the device as four BCD words at addresses 48 to 51. Each
        /// word is preceded by SetMaskValue(1, 1, 2) and followed by a pause. The button and the
        /// reading timer are disabled first, and Refresh repaints the form so the disabled state
        /// shows during the blocking sleeps. The finally block re-enables both, whether or not
        /// parsing failed.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked == true)
            {
                // den holds the weekday, from 1 for Monday through 7 for Sunday. The names
                // compared here are the English DayOfWeek enum names, so one branch always matches
                // on this path.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                    den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                    den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                    den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                    den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                    den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                    den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                    den = 7;
                // Minutes and seconds are written as four BCD digits, one second ahead. For
                // example, 37:45 gives 0x3746.
                DateTime next = DateTime.Now.AddSeconds(1);
                Int64 y = (((Convert.ToInt16(next.Minute)) / 10) << 12) + ((Convert.ToInt16(next.Minute) % 10) << 8) + ((Convert.ToInt16(next.Second) / 10) << 4) + ((Convert.ToInt16(next.Second) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, y, 48);//TimeWrite
                System.Threading.Thread.Sleep(300);
                // The weekday goes in the high byte and the hour as two BCD digits in the low
                // byte, so Thursday at 14 gives (4 << 8) + 0x14 = 0x0414. Hour and weekday come
                // from a new DateTime.Now read, taken after the first pause, not from next.
                Int64 h = ((den) << 8) + ((((Convert.ToInt16(DateTime.Now.Hour)) / 10) << 4) + ((Convert.ToInt16(DateTime.Now.Hour) % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, h, 49);//timeday
                System.Threading.Thread.Sleep(300);
                // The year is taken from the PC clock in PC-time mode, and is written as two
                // BCD digits after 2000, so 2024 gives 0x24.
                Int64 e = ((((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, e, 51);//Yearwrite
                System.Threading.Thread.Sleep(300);
                // Month and day of month are packed as four BCD digits, month first, so 7 March
                // gives 0x0307.
                Int64 l = ((((Convert.ToInt16(DateTime.Now.Month)) / 10) << 12) + ((Convert.ToInt16(DateTime.Now.Month) % 10) << 8) + (((Convert.ToInt16(DateTime.Now.Day) / 10) << 4) + ((Convert.ToInt16(DateTime.Now.Day) % 10))));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, l, 50);//DatenumberWrite
                System.Threading.Thread.Sleep(300);

            }
            else
            {
                // On the manual path, text fields are parsed with Convert.ToInt16, which throws
                // FormatException on non-numeric text and OverflowException outside the Int16
                // range; both are caught below. Writes sent before a failing parse stay on the
                // device, so a bad hour field still leaves minutes and seconds written. TimeSpan
                // normalises the added second, so 12:59 becomes 13:00 and gives 0x1300. At 59:59
                // the carry goes into the hour part, which Minutes drops, giving 0x0000.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 y = (((entered.Minutes) / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, y, 48);//TimeWrite
                System.Threading.Thread.Sleep(300);
                // If the day text matches none of the names, den keeps the value from an earlier
                // call.
                if (CbSynchronizeDay.Text == "Monday")
                    den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday")
                    den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday")
                    den = 3;
                else if (CbSynchronizeDay.Text == "Thursday")
                    den = 4;
                else if (CbSynchronizeDay.Text == "Friday")
                    den = 5;
                else if (CbSynchronizeDay.Text == "Saturday")
                    den = 6;
                else if (CbSynchronizeDay.Text == "Sunday")
                    den = 7;
                Int64 h = ((den) << 8) + ((((Convert.ToInt16(TbSynchronizeHour.Text)) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeHour.Text) % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, h, 49);//timeday
                System.Threading.Thread.Sleep(500);
                // On this path the date word is written before the year, the reverse of the
                // PC-time path, and the pauses are 500 ms instead of 300 ms.
                Int64 l = ((((Convert.ToInt16(TbSynchronizeMonth.Text)) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10))));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, l, 50);//DatenumberWrite
                System.Threading.Thread.Sleep(500);
                // The typed year is reduced by 2000 and split into two BCD digits, so 2031 gives
                // 0x31.
                Int64 e = ((((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, e, 51);//Yearwrite
                System.Threading.Thread.Sleep(500);

            }
            }
            catch (FormatException)
            {
                // Both parse failures show the same message. No retry happens, and the timer
                // resumes in finally.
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
        /// Sorts seven blocks of SCHEDULE in place, each twelve entries long, starting at 54, 66,
        /// 78, 90, 102, 114 and 126. Entries are handled as pairs: the first of each pair is the
        /// sort key and the second moves with it. Within a block, pairs are bubble-sorted into
        /// ascending key order.
        /// </summary>
        private void sortprogram()
        {
            // Both loop counters step by two, because the body adds an extra increment. j takes 1,
            // 3, 5, 7 and 9, giving five passes, and i takes 54 to 62 in steps of 2, comparing six
            // pairs. Five passes are enough to order six pairs. The highest index touched is i + 3
            // = 65, the last entry of this block.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 54; i < 64; i++)
                {
                    // Equal keys are not swapped, so pairs with the same key keep their order. For
                    // example, keys 30 and 10 at 54 and 56 swap, and their second entries at 55
                    // and 57 move with them.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 a, b;
                        a = SCHEDULE[i + 2];
                        b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }
            // The six blocks below repeat the same passes, with the starting index moved up by
            // twelve each time. The last block reaches index 137.
            for (int j = 1; j < 11; j++)
            {

                for (int i = 66; i < 76; i++)
                {

                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 a, b;
                        a = SCHEDULE[i + 2];
                        b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {

                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 a, b;
                        a = SCHEDULE[i + 2];
                        b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 a, b;
                        a = SCHEDULE[i + 2];
                        b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 a, b;
                        a = SCHEDULE[i + 2];
                        b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 a, b;
                        a = SCHEDULE[i + 2];
                        b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {

                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 a, b;
                        a = SCHEDULE[i + 2];
                        b = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = a;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = b;
                    }
                    i++;
                }
                j++;
            }
        }
        /// <summary>
        /// Each allowed presence mode checkbox passes a one-bit mask to address 45, with that bit
        /// as the value when checked and 0 when cleared. It writes only while allowwrite is true,
        /// so loading the form doesn't trigger writes.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                    SetMaskValue(0x0001, 0x0001, 45);//comfort
                else SetMaskValue(0x0001, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                    SetMaskValue(0x0002, 0x0002, 45);//precomfort
                else SetMaskValue(0x0002, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                    SetMaskValue(0x0004, 0x0004, 45);//economy
                else SetMaskValue(0x0004, 0x0000, 45);
            }
        }

        /// <summary>
        /// Day shares bit 0x0001 of address 45 with Comfort. Night and Depression below share
        /// 0x0002 and 0x0004 with Precomfort and Economy. Either control of a pair writes the same
        /// bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                    SetMaskValue(0x0001, 0x0001, 45);//day
                else SetMaskValue(0x0001, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                    SetMaskValue(0x0002, 0x0002, 45);//night
                else SetMaskValue(0x0002, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                    SetMaskValue(0x0004, 0x0004, 45);//depression
                else SetMaskValue(0x0004, 0x0000, 45);
            }
        }

        /// <summary>
        /// Auto and Party use bits 0x0008 and 0x0010 of address 45, which no other checkbox here
        /// writes.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                    SetMaskValue(0x0008, 0x0008, 45);//auto
                else SetMaskValue(0x0008, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                    SetMaskValue(0x0010, 0x0010, 45);//party
                else SetMaskValue(0x0010, 0x0000, 45);
            }
        }
        /// <summary>
        /// Selecting a presence mode writes 0x8000 plus the mode bit to address 22, so Comfort
        /// sends 0x8001. CheckedChanged also fires for the button that loses its check, but the
        /// Checked test lets only the newly selected button write.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Comfort.Checked)
                    SetMaskValue(0xffff, 0x8001, 22);
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                    SetMaskValue(0xffff, 0x8002, 22);
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Economy.Checked)
                    SetMaskValue(0xfffff, 0x8004, 22);
        }

        /// <summary>
        /// Day, Night and Depression send the same values as Comfort, Precomfort and Economy:
        /// 0x8001, 0x8002 and 0x8004.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Day.Checked)
                    SetMaskValue(0xffff, 0x8001, 22);
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Night.Checked)
                    SetMaskValue(0xffff, 0x8002, 22);
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Depression.Checked)
                    SetMaskValue(0xffff, 0x8004, 22);
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Auto.Checked)
                    SetMaskValue(0xffff, 0x8008, 22);
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Party.Checked)
                    SetMaskValue(0xffff, 0x8010, 22);
        }

        /// <summary>
        /// Each editable value checkbox writes a single bit of address 44: 0x0001 temperature
        /// correction, 0x0002 day, 0x0004 night and 0x0008 depress temperature. The bit is set when
        /// checked and cleared when unchecked.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                    SetMaskValue(0x0001, 0x0001, 44);//temperature correction
                else SetMaskValue(0x0001, 0x0000, 44);
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                    SetMaskValue(0x0002, 0x0002, 44);//DayTemp
                else SetMaskValue(0x0002, 0x0000, 44);
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                    SetMaskValue(0x0004, 0x0004, 44);//NightTemp
                else SetMaskValue(0x0004, 0x0000, 44);
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                    SetMaskValue(0x0008, 0x0008, 44);//DepressTemp
                else SetMaskValue(0x0008, 0x0000, 44);
            }
        }
    }
}
