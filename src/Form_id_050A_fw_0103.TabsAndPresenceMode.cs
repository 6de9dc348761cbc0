/*
 * Loads controller settings from the device into the form's controls and writes single settings
 * back when the user changes them. Each read follows the same order: register a block with
 * CreateAndRegisterVariables100 or CreateAndRegisterVariables, call
 * mDriver.UpdateItem(mStatusItem), then read the values from m100Variables or mStatus. Many values
 * are packed words that are split into bit flags, low and high bytes, or signed 16-bit numbers,
 * some of them scaled. The tab handlers clear the shared allowwrite flag while a tab is being
 * filled, so the CheckedChanged handlers below do not write the values just read back to the
 * device. TimeSynchronize packs the clock as BCD into four device writes, and sortprogram orders
 * the value pairs in SCHEDULE.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0103 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the regulator tabs from four register blocks, (25, 4), (36, 8), (137, 4) and (146,
        /// 1). After each block is registered and updated, the values are read from m100Variables
        /// by their position inside that block.
        /// </summary>
        void regulatorsett()
        {
            // The block has to be registered and then updated before m100Variables[0..3] are read.
            // Otherwise the reads below do not come from this block.
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            long vysledek;
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;

            vysledek = m100Variables[0].GetInt64(0, out attributes);
            // Only this first read is checked for Bad quality. On a Bad read a message is shown
            // and the method returns before any control is changed.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Each flag sets one radio button of a pair. A set bit picks the first button and a
            // clear bit picks the second. For example, a raw 0xC1 (bits 1, 64 and 128) gives
            // Residential, Relative, valve exercise On and polarity NO.
            if ((vysledek & 1) > 0) { Rb_ControllerSettings_PresenceMode_Residential.Checked = true; } else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }
            if ((vysledek & 2) > 0) { Rb_ControllerSettings_TempCorr_Absolute.Checked = true; } else { Rb_ControllerSettings_TempCorr_Relative.Checked = true; }
            if ((vysledek & 64) > 0) { Rb_ControllerSettings_ValveExercise_On.Checked = true; } else { Rb_ControllerSettings_ValveExercise_Off.Checked = true; }
            if ((vysledek & 128) > 0) { Rb_ControllerSettings_ValvePolarity_NO.Checked = true; } else { Rb_ControllerSettings_ValvePolarity_NC.Checked = true; }

            vysledek = m100Variables[1].GetInt64(0, out attributes);
            // The value is stored in tenths, so a raw 25 is shown as 2.5.
            double output6 = (Convert.ToDouble(vysledek)) / 10;
            Tb_ControllerSettings_PBand.Text = $"{output6:F1}";

            vysledek = m100Variables[2].GetInt64(0, out attributes);
            // F0 prints the whole number with no decimal places.
            Tb_ControllerSettings_Iconst.Text = $"{vysledek:F0}";

            vysledek = m100Variables[3].GetInt64(0, out attributes);

            // This word holds seven flags in its low byte, with bit 32 not read, and the slave
            // address in its high byte.
            if ((vysledek & 1) > 0) { Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; } else { Rb_ControllerSettings_AutoResetFan_Disable.Checked = true; }
            // When the slave bit is set, the slave-count box is disabled. When it is clear, the
            // box is enabled.
            if ((vysledek & 2) > 0) { Rb_ControllerSettings_Slave_Enable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = false; } else { Rb_ControllerSettings_Slave_Disable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = true; }
            if ((vysledek & 4) > 0) { Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; } else { Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true; }
            if ((vysledek & 8) > 0) { Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; } else { Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true; }
            if ((vysledek & 16) > 0) { Rb_ControllerSettings_RegulationType_OnOff.Checked = true; } else { Rb_ControllerSettings_RegulationType_PI.Checked = true; }
            if ((vysledek & 64) > 0) { Rb_ControllerSettings_Convector_Enable.Checked = true; } else { Rb_ControllerSettings_Convector_Disable.Checked = true; }
            if ((vysledek & 128) > 0) { Rb_ControllerType_FancoilType_4pipe.Checked = true; } else { Rb_ControllerType_FancoilType_2pipe.Checked = true; }

            long Slave_address;

            // The high byte gives the address. For example, 0x0A03 gives slave 10, with the
            // auto-reset-fan and slave bits also set.
            Slave_address = (vysledek & 0xFF00) >> 8;

            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString(Slave_address);

            // In this second block, positions 0 and 2 to 7 are read and position 1 is skipped.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            vysledek = m100Variables[0].GetInt64(0, out attributes);

            short output1;

            // The cast keeps the low 16 bits as a signed value. A raw 65436 therefore becomes -100
            // and is shown as -1.00.
            output1 = (short)vysledek;
            double output2 = (Convert.ToDouble(output1)) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = $"{output2:F2}";

            vysledek = m100Variables[2].GetInt64(0, out attributes);

            long TemperatureStep;

            // The low byte is in hundredths, so for a raw 0x0F32 the step is 0x32 = 50 and shows
            // as 0.50.
            TemperatureStep = (vysledek & 0xFF);
            double output3 = (Convert.ToDouble(TemperatureStep)) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = $"{output3:F2}";

            long TimeSchedStepStep;

            // For the same 0x0F32, the high byte 0x0F gives 15 and is shown unscaled.
            TimeSchedStepStep = ((vysledek & 0xFF00) >> 8);
            double output4 = Convert.ToDouble(TimeSchedStepStep);
            Tb_ControllerSettings_TimeSchedStep.Text = $"{output4:F0}";

            double output5;

            vysledek = m100Variables[3].GetInt64(0, out attributes);
            // The CO2 correction is signed and unscaled, so a raw 65531 shows as -5.
            output1 = (short)vysledek;
            output5 = Convert.ToDouble(output1);
            TbCO2sensorcorr.Text = $"{output5:F0}";

            vysledek = m100Variables[4].GetInt64(0, out attributes);

            // All five boxes are cleared first so that a bit that is now off unchecks a box left
            // checked by an earlier read. The ifs below only ever set boxes.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

            if ((vysledek & 1) > 0) { Chb_ControllerSettings_ShowMode_Temp.Checked = true; }
            if ((vysledek & 2) > 0) { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; }
            if ((vysledek & 4) > 0) { Chb_ControllerSettings_ShowMode_Time.Checked = true; }
            if ((vysledek & 8) > 0) { Chb_ControllerSettings_ShowMode_TempCorr.Checked = true; }
            if ((vysledek & 16) > 0) { Chb_ControllerSettings_ShowMode_Humidity.Checked = true; }

/// Čas

            long ReturnTime;

            vysledek = m100Variables[5].GetInt64(0, out attributes);

            // The low byte is divided by 10 and formatted with F1, so 25 shows as 2.5.
            ReturnTime = (vysledek & 0xFF);
            double output15 = (Convert.ToDouble(ReturnTime)) / 10;
            Tb_ControllerSettings_ShowTime.Text = $"{output15:F1}";

            long ShowTime;

            // The high byte goes to the edit-return-time box unscaled, while the low byte above
            // goes to the show-time box scaled by 10.
            ShowTime = ((vysledek & 0xFF00) >> 8);
            double output7 = Convert.ToDouble(ShowTime);
            Tb_ControllerSettings_EditReturnTime.Text = $"{output7:F0}";

/// Time Delay Switch

            vysledek = m100Variables[6].GetInt64(0, out attributes);

            // Only low-byte values 0, 1 and 2 change the combo text. Any other value leaves the
            // text from before.
            if ((vysledek & 255) == 0) { Cb_ControllerSettings_QuickEditMode.Text = "None"; }
            if ((vysledek & 255) == 1) { Cb_ControllerSettings_QuickEditMode.Text = "Presence"; }
            if ((vysledek & 255) == 2) { Cb_ControllerSettings_QuickEditMode.Text = "Fan mode"; }

            long TimeDelaySwitch;

            // The high byte of the same word is shown unscaled. For example, 0x1E01 gives
            // "Presence" and 30.
            TimeDelaySwitch = ((vysledek & 0xFF00) >> 8);
            double output8 = Convert.ToDouble(TimeDelaySwitch);
            TbTimedelayswitch.Text = $"{output8:F0}";

/// Longpush
            vysledek = m100Variables[7].GetInt64(0, out attributes);
            long longpush;

            // Both bytes are in tenths. A raw 0x0F05 shows 0.5 for the long push and 1.5 for the
            // super-long push.
            longpush = (vysledek & 0xFF);
            double output9 = (Convert.ToDouble(longpush)) / 10;
            Tb_ControllerSettings_LongPushTime.Text = $"{output9:F1}";

            long Superlongpush;

            Superlongpush = ((vysledek & 0xFF00) >> 8);
            double output10 = (Convert.ToDouble(Superlongpush)) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = $"{output10:F1}";

/// VAV
            CreateAndRegisterVariables100(137, 4);
            mDriver.UpdateItem(mStatusItem);

            // After the (137, 4) block is updated, positions 0 to 2 are read.
            vysledek = m100Variables[0].GetInt64(0, out attributes);
            short VAVminimum;

            // This value is signed and in hundredths, so a raw 150 shows 1.50 and 65386 shows
            // -1.50.
            VAVminimum = (short)vysledek;
            double output11 = (Convert.ToDouble(VAVminimum)) / 100;
            TbVAVminimum.Text = $"{output11:F2}";
            vysledek = m100Variables[1].GetInt64(0, out attributes);
            short AQPband;

            // The AQ band and setpoint are read as signed values and shown without scaling.
            AQPband = (short)vysledek;
            double output12 = (Convert.ToDouble(AQPband));
            TbAQPband.Text = $"{output12:F0}";
            vysledek = m100Variables[2].GetInt64(0, out attributes);
            short AQsetpoint;

            AQsetpoint = (short)vysledek;
            double output13 = (Convert.ToDouble(AQsetpoint));
            TbAQsetpoint.Text = $"{output13:F0}";

/// Humidity sensor correction
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);

            // The one-value block (146, 1) holds the humidity correction. It is signed and in
            // hundredths, so 65436 shows -1.00.
            vysledek = m100Variables[0].GetInt64(0, out attributes);
            short HumiditySensorCorrection;

            HumiditySensorCorrection = (short)vysledek;
            double output14 = (Convert.ToDouble(HumiditySensorCorrection)) / 100;
            TbrHsensorcorr.Text = $"{output14:F2}";

        }

        /// <summary>
        /// Fills the backlight tab from four single values, 147 to 150, each read through mStatus
        /// after its own register and update call. It ends by setting allowwrite to true.
        /// </summary>
        void readBacklight()
        {
            CreateAndRegisterVariables(147); //LCD & KNOB MODE
            mDriver.UpdateItem(mStatusItem);
            var output = mStatus.GetInt64(0, out attributes);

            // Each of the four low bits selects index 1 of its combo box when set and index 0 when
            // clear. For example, a raw 5 gives Mode 1, LCD 0, Knob 1 and Afterglow 0.
            if((output & 1) > 0) { Cb_Backlight_Mode.SelectedIndex = 1; } else { Cb_Backlight_Mode.SelectedIndex = 0; }
            if((output & 2) > 0) { Cb_Backlight_LCD.SelectedIndex = 1; } else { Cb_Backlight_LCD.SelectedIndex = 0; }
            if ((output & 4) > 0) { Cb_Backlight_Knob.SelectedIndex = 1; } else { Cb_Backlight_Knob.SelectedIndex = 0; }
            if((output & 8) > 0) { Cb_Backlight_Afterglow.SelectedIndex = 1; } else { Cb_Backlight_Afterglow.SelectedIndex = 0; }

            CreateAndRegisterVariables(148); //LCD
            mDriver.UpdateItem(mStatusItem);
            output = mStatus.GetInt64(0, out attributes);           
            // The low byte goes to the "Hight" box and the high byte to the "Low" box. A raw
            // 0x1464 shows 100 and 20.
            double ibacklight = Convert.ToDouble(output & 0xFF);
            Tb_Backlight_LCDIntensityHight.Text = $"{ibacklight:F0}";
            ibacklight = Convert.ToDouble((output & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = $"{ibacklight:F0}";

            CreateAndRegisterVariables(149); //KNOB
            mDriver.UpdateItem(mStatusItem);
            output = mStatus.GetInt64(0, out attributes);
            ibacklight = Convert.ToDouble(output & 0xFF);
            Tb_Backlight_KNOBIntensityHight.Text = $"{ibacklight:F0}";
            ibacklight = Convert.ToDouble((output & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = $"{ibacklight:F0}";

            CreateAndRegisterVariables(150); //LCD & KNOB - Dosvit
            mDriver.UpdateItem(mStatusItem);
            // Here the low byte is the LCD afterglow and the high byte the knob afterglow.
            output = mStatus.GetInt64(0, out attributes);
            ibacklight = Convert.ToDouble(output & 0xFF);
            Tb_Backlight_LCDAfterglow.Text = $"{ibacklight:F0}";
            ibacklight = Convert.ToDouble((output & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = $"{ibacklight:F0}";

            // This line sets allowwrite to true itself, before tabControl1 also sets it after the
            // call.
            allowwrite = true;

        }

        /// <summary>
        /// Refreshes the contents of the newly selected tab. The separate ifs match at most one
        /// index, and index 10 or higher matches none.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // The flag is cleared so that controls changed by the refresh do not fire writes
                // through the CheckedChanged handlers. It is set again afterwards so that user
                // edits are written.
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
                allowwrite = false;
                // Tabs 2 and 3 both reload from regulatorsett, which fills the controls of both.
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            if(tabControl1.SelectedIndex == 4)
            {
                // Tab 4 calls temperature() without changing allowwrite, so it runs with whatever
                // value the flag already holds.
                temperature();
            }

            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 9)
            {
                allowwrite = false;
                readBacklight();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Refreshes one of two sub-tabs: index 0 reloads the allowed modes and index 1 the set
        /// modes.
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
        /// Both sub-tabs of tabControl3 reload through fanmode().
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
            /// Sends the clock to the device as four BCD-packed words, written to targets 48, 49,
            /// 50 and 51. The values come from the PC time or from the text boxes, depending on
            /// ChbSynchronizePCTime.
            /// </summary>
            private void TimeSynchronize()
            {
                // The button and the reading timer are turned off for the whole sequence and
                // turned back on in finally. Refresh() repaints the form first, because the sleeps
                // below block the UI thread.
                BtSynchronize.Enabled = false;
                ReadingTimer.Enabled = false;
                Refresh();
                try
                {
                if (ChbSynchronizePCTime.Checked)
                {
                    // The day is numbered with Monday as 1 through Sunday as 7, matching the
                    // English names that DayOfWeek.ToString() returns.
                    if (DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }

                    // Minutes and seconds are packed as BCD nibbles: minute tens in bits 12-15,
                    // minute units in bits 8-11, second tens in bits 4-7, second units in bits
                    // 0-3, one second ahead. For 14:37 this gives 0x1438.
                    DateTime sendTime = DateTime.Now.AddSeconds(1);
                    long i_r = (sendTime.Minute / 10 << 12) + (sendTime.Minute % 10 << 8) + (sendTime.Second / 10 << 4) + (sendTime.Second % 10);
                    // Each word is written with the same SetMaskValue(1, 1, 2) call first, then a
                    // full 16-bit mask write, then a pause before the next word.
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(65535, i_r, 48);
                    System.Threading.Thread.Sleep(300);

                    // The day goes into the high byte and the hour into the low byte as BCD.
                    // Wednesday at 09 gives (3 << 8) + 9 = 0x0309.
                    i_r = (den << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(65535, i_r, 49);
                    System.Threading.Thread.Sleep(300);

                    // The year is sent as two BCD digits counted from 2000, so 2024 becomes 0x24.
                    // In PC-time mode the year comes from DateTime.Now, as the other fields do.
                    i_r = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(65535, i_r, 51);
                    System.Threading.Thread.Sleep(300);

                    // The month goes into the high byte and the day into the low byte, both as
                    // BCD. March 7 gives 0x0307.
                    i_r = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + (DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10;
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(65535, i_r, 50);
                    System.Threading.Thread.Sleep(300);
                }
                else
                {
                    // This is the same packing as the PC-time branch but taken from the text
                    // boxes, again one second ahead. Values above 99 spill out
                    // of their nibbles into neighbouring fields.
                    TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                    // TimeSpan normalises the extra second. An entered 12:59 becomes 13:00 and
                    // packs as 0x1300, while an entered minute of 60 moves into Hours and packs as
                    // minute 00.
                    long i_r = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(65535, i_r, 48);
                    System.Threading.Thread.Sleep(300);

                    // If the combo text matches none of the seven names, den keeps the value it
                    // had before.
                    if (CbSynchronizeDay.Text == "Monday") { den = 1; }
                    else if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
                    else if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
                    else if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
                    else if (CbSynchronizeDay.Text == "Friday") { den = 5; }
                    else if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
                    else if (CbSynchronizeDay.Text == "Sunday") { den = 7; }
                    // The hour is parsed from the text box twice, for its tens and units digits.
                    i_r = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(65535, i_r, 49);
                    // The manual branch pauses 500 ms between writes instead of 300 ms.
                    System.Threading.Thread.Sleep(500);

                    // Unlike the PC-time branch, which writes 51 before 50, this branch writes 50
                    // before 51.
                    i_r = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10;
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(65535, i_r, 50);
                    System.Threading.Thread.Sleep(500);

                    // A typed year of 2031 packs as 0x31. A year before 2000 gives negative
                    // digits.
                    i_r = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(65535, i_r, 51);
                    System.Threading.Thread.Sleep(500);
                }
                }
                catch (FormatException)
                {
                    // Text that is not a number, or is outside the short range, is reported here.
                    // Any words already written before the failing parse stay written.
                    MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
                }
                finally
                {
                    // The button and the timer are re-enabled even after an exception.
                    BtSynchronize.Enabled = true;
                    ReadingTimer.Enabled = true;
                }
            }

            /// <summary>
            /// Sorts seven blocks of SCHEDULE, starting at 54, 66, 78, 90, 102, 114 and 126. Each
            /// block holds six pairs, and each pair is sorted ascending by its first value, with
            /// the second value moving along with it.
            /// </summary>
            void sortprogram()
            {
                // Both k and i advance by 2 per pass, so there are five passes (k = 1, 3, 5, 7,
                // 9). Each pass compares pairs at offsets 0 to 8 against the next pair, which is
                // enough for six pairs to end up in order.
                for (int k = 1; k < 11; k++)
                {
                    for (int i = 54; i < 64; i++)
                    {
                        // When the first value of a pair is larger than the first value of the
                        // next pair, both members of the two pairs are swapped. For example, (600,
                        // 1) and (300, 2) become (300, 2) and (600, 1).
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long pom1 = SCHEDULE[i + 2];
                            long pom2 = SCHEDULE[i + 3];

                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = pom1;
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = pom2;
                        }
                        i++;
                    }
                    k++;
                }

                // The same sort is applied to the pairs from 66 to 77.
                for (int k = 1; k < 11; k++)
                {
                    for (int i = 66; i < 76; i++)
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long pom1 = SCHEDULE[i + 2];
                            long pom2 = SCHEDULE[i + 3];

                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = pom1;
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = pom2;
                        }
                        i++;
                    }
                    k++;
                }

                for (int k = 1; k < 11; k++)
                {
                    for (int i = 78; i < 88; i++)
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long pom1 = SCHEDULE[i + 2];
                            long pom2 = SCHEDULE[i + 3];

                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = pom1;
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = pom2;
                        }
                        i++;
                    }
                    k++;
                }

                for (int k = 1; k < 11; k++)
                {
                    for (int i = 90; i < 100; i++)
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long pom1 = SCHEDULE[i + 2];
                            long pom2 = SCHEDULE[i + 3];

                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = pom1;
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = pom2;
                        }
                        i++;
                    }
                    k++;
                }

                for (int k = 1; k < 11; k++)
                {
                    for (int i = 102; i < 112; i++)
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long pom1 = SCHEDULE[i + 2];
                            long pom2 = SCHEDULE[i + 3];

                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = pom1;
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = pom2;
                        }
                        i++;
                    }
                    k++;
                }

                for (int k = 1; k < 11; k++)
                {
                    for (int i = 114; i < 124; i++)
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long pom1 = SCHEDULE[i + 2];
                            long pom2 = SCHEDULE[i + 3];

                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = pom1;
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = pom2;
                        }
                        i++;
                    }
                    k++;
                }

                for (int k = 1; k < 11; k++)
                {
                    for (int i = 126; i < 136; i++)
                    {
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long pom1 = SCHEDULE[i + 2];
                            long pom2 = SCHEDULE[i + 3];
                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = pom1;
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = pom2;
                        }
                        i++;
                    }
                    k++;
                }

            }


        /// <summary>
        /// Sets or clears bit 1 of target 45, masked so that the other bits are left alone. Nothing
        /// is written while allowwrite is false.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                    SetMaskValue(1, 1, 45);
                else
                    SetMaskValue(1, 0, 45);
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                    SetMaskValue(2, 2, 45);
                else
                    SetMaskValue(2, 0, 45);
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                    SetMaskValue(4, 4, 45);
                else
                    SetMaskValue(4, 0, 45);
        }

        /// <summary>
        /// This handler writes the same bit 1 of target 45 as the Comfort check box. Night and
        /// Depression likewise share bits 2 and 4 with Precomfort and Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_PresenceMode_Allowed_Day.Checked)
                    SetMaskValue(1, 1, 45);
                else
                    SetMaskValue(1, 0, 45);

        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_PresenceMode_Allowed_Night.Checked)
                    SetMaskValue(2, 2, 45);
                else
                    SetMaskValue(2, 0, 45);
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                    SetMaskValue(4, 4, 45);
                else
                    SetMaskValue(4, 0, 45);
        }

        /// <summary>
        /// Bits 8 and 16 of target 45 are used only by Auto and Party.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                    SetMaskValue(8, 8, 45);
                else
                    SetMaskValue(8, 0, 45);

        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_PresenceMode_Allowed_Party.Checked)
                    SetMaskValue(16, 16, 45);
                else
                    SetMaskValue(16, 0, 45);
        }

        /// <summary>
        /// A radio button raises CheckedChanged both when it is checked and when it is unchecked,
        /// so only the newly checked one writes. Each one writes 0x8000 together with its mode bit
        /// to target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Comfort.Checked)
                    SetMaskValue(0xFFFF, 0x8001, 22);
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                    SetMaskValue(0xFFFF, 0x8002, 22);
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Economy.Checked)
                    SetMaskValue(0xFFFFF, 0x8004, 22);
        }

        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Day.Checked)
                    SetMaskValue(0xFFFF, 0x8001, 22);
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Night.Checked)
                    SetMaskValue(0xFFFF, 0x8002, 22);
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Depression.Checked)
                    SetMaskValue(0xFFFF, 0x8004, 22);
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Auto.Checked)
                    SetMaskValue(0xFFFF, 0x8008, 22);
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Party.Checked)
                    SetMaskValue(0xFFFF, 0x8010, 22);
        }

        /// <summary>
        /// The edit-mode check boxes set or clear bits 1, 2, 4 and 8 of target 44, in the same way
        /// as the target 45 handlers above.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_EditModes_TempCorrection.Checked)
                    SetMaskValue(1, 1, 44);
                else
                    SetMaskValue(1, 0, 44);
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_EditModes_DayTemp.Checked)
                    SetMaskValue(2, 2, 44);
                else
                    SetMaskValue(2, 0, 44);
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_EditModes_NightTemp.Checked)
                    SetMaskValue(4, 4, 44);
                else
                    SetMaskValue(4, 0, 44);
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_EditModes_DepressTemp.Checked)
                    SetMaskValue(8, 8, 44);
                else
                    SetMaskValue(8, 0, 44);
        }

    }
}
