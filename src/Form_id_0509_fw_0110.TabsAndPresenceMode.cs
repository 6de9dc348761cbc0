/*
 * Reads controller parameters from the device into the form's tabs and writes user changes back,
 * one register at a time. The tab-change handlers pick a reader for the visible page and clear
 * allowwrite around it. That matters because WinForms raises CheckedChanged when code sets a
 * control, so without it the write handlers below would send the values just read straight back.
 * Readers load a block of registers with CreateAndRegisterVariables100, or a single one with
 * CreateAndRegisterVariables, and call mDriver.UpdateItem. They then unpack bit flags, bytes and
 * scaled fixed-point numbers into radio buttons, check boxes and text boxes. Writes go through
 * SetMaskValue, TimeSynchronize packs date and time as BCD, and sortprogram reorders the SCHEDULE
 * array in place.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0110 : Form
    {
        /// <summary>
        /// Fills the controller-settings controls from two register blocks, registered with (25, 4)
        /// and then (36, 8). The indexes into m100Variables restart at 0 after the second
        /// registration, so the same index stands for a different value in each half. Tab indexes 7
        /// and 8 both call it.
        /// </summary>
        private void regulatorsett()
        {

            // Registration comes first and UpdateItem second, and every GetInt64 below relies on
            // this order.
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr;

            long srbit;

            srbit = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out attr);
            // Only this first read's quality is tested. If it has the Bad bit, a message box
            // appears and the method returns before any control changes, so the whole page stays
            // as it was.
            if ((attr.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Each flag bit drives a pair of radio buttons: one side when the bit is set, the
            // other when it is clear, so every pair is set on each read. For example, raw 0x0085
            // has bits 0, 2 and 7 set, giving Residential, StopFanWhenHeating enabled and
            // ValvePolarity NO, with the other pairs on their second option. Bits 0x10 and 0x20
            // are not read.
            if ((srbit & 0x0001) > 0) Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            if ((srbit & 0x0002) > 0) Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            else Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            if ((srbit & 0x0004) > 0) Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            else Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            if ((srbit & 0x0008) > 0) Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            else Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            if ((srbit & 0x0040) > 0) Rb_ControllerSettings_ValveExercise_On.Checked = true;
            else Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            if ((srbit & 0x0080) > 0) Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            else Rb_ControllerSettings_ValvePolarity_NC.Checked = true;

            srbit = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Actual, out attr);
            // The proportional band is stored in tenths, so a raw 35 becomes 3.5 and shows as
            // "3.5".
            double dbl1 = Convert.ToDouble(srbit) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", dbl1);

            srbit = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Actual, out attr);
            // The integral constant is shown as the raw integer with no scaling.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", srbit);

            srbit = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Actual, out attr);
            // This register carries more flags in its low byte and the slave count in its high
            // byte.
            if ((srbit & 0x0001) > 0) Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            else Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            // Turning slave mode on locks the slave-count box and turning it off unlocks it, so
            // the box is editable only while this bit is clear.
            if ((srbit & 0x0002) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if ((srbit & 0x0004) > 0) Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            else Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            if ((srbit & 0x0008) > 0) Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            else Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            if ((srbit & 0x0040) > 0) Rb_SettingsStates_InputLevel_Physical.Checked = true; // bit set pro      fyzickou uroven na digitalnich vstupech - 1pin vstup zapni, kontakt je sepnuty
            else Rb_SettingsStates_InputLevel_Logical.Checked = true; // bit clear pro  logickou uroven na digitalnich vstupech  - 1pin vstup zapni, kontakt je rozepnuty 
            if ((srbit & 0x0080) > 0) Rb_ControllerType_FancoilType_4pipe.Checked = true; //* 4 potrubni fancoil */
            else Rb_ControllerType_FancoilType_2pipe.Checked = true; //*2 potrubni fancoil */
            // The high byte holds the number of slaves: raw 0x0382 gives 0x0300 >> 8 = 3, whatever
            // the flag bits in the low byte are.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((srbit & 0xFF00) >> 8);

            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            srbit = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out attr);
            // Casting to short reads the low 16 bits as a signed value, so a correction below zero
            // survives: raw 65526 becomes -10 and shows as "-0.10".
            short b1 = (short)srbit;
            double dbl2 = Convert.ToDouble(b1) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", dbl2);

            srbit = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Actual, out attr);
            // Only the high byte is shown, and the low byte of this register is not used here. For
            // example, 0x1E07 gives 30.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((srbit & 0xFF00) >> 8);

            srbit = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Actual, out attr);
            // The temperature step is the low byte in hundredths, with the high byte masked off:
            // 0x0032 is 50 and shows as "0.50".
            double dbl3 = Convert.ToDouble(srbit & 0x00FF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", dbl3);

            srbit = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Actual, out attr);
            // The fan minimum uses the same signed cast and division by 100 as the sensor
            // correction above, applied to the whole word.
            short b2 = (short)srbit;
            double dbl4 = Convert.ToDouble(b2) / 100;
            TbFanMinimum.Text = string.Format("{0:F2}", dbl4);
            // The high byte alone is the schedule step, shown as a whole number: 0x0F00 gives 15.
            double dbl5 = Convert.ToDouble((srbit & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", dbl5);

            srbit = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Actual, out attr);
            // All five boxes are cleared first, before the bits are applied.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_RH.Checked = false;
            // Each set bit among the lowest five re-checks its box, and bits 0x20 to 0x80 are
            // ignored. For example, raw 0x0005 leaves only Temp and Time checked.
            if ((srbit & 0x0001) > 0) Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            if ((srbit & 0x0002) > 0) Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            if ((srbit & 0x0004) > 0) Chb_ControllerSettings_ShowMode_Time.Checked = true;
            if ((srbit & 0x0008) > 0) Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            if ((srbit & 0x0010) > 0) Chb_ControllerSettings_ShowMode_RH.Checked = true;
            // The fan start delay is stored in units of ten, so a high byte of 12 (0x0C00) shows
            // as 120.
            double dbl6 = Convert.ToDouble((srbit & 0xFF00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", dbl6);

            srbit = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Actual, out attr);
            // The low byte is in tenths and is formatted with one decimal, so 25 shows as 2.5.
            double dbl7 = Convert.ToDouble(srbit & 0x00FF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", dbl7);
            // The edit-return time is the high byte, unscaled.
            double dbl8 = Convert.ToDouble((srbit & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", dbl8);

            srbit = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Actual, out attr);
            // The low byte is a mode number, not a set of bits. The values 0, 1 and 2 each select
            // one radio button, and any other value leaves all three as they were.
            if ((srbit & 0xFF) == 0) Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            if ((srbit & 0xFF) == 1) Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            if ((srbit & 0xFF) == 2) Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            // The same variable is read again for its high byte, which is shown as the change-over
            // period in whole units.
            srbit = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Actual, out attr);
            double dbl9 = Convert.ToDouble((srbit & 0xFF00) >> 8);
            Tb_ControllerSettings_ChangeOverPeriod.Text = string.Format("{0:F0}", dbl9);

            srbit = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Actual, out attr);
            // Both push times are stored in tenths, one per byte. For example, 0x1E0A gives a long
            // push of 1.0 and a super-long push of 3.0.
            double dbl10 = Convert.ToDouble(srbit & 0x00FF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", dbl10);
            double dbl11 = Convert.ToDouble((srbit & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", dbl11);
        }

        /// <summary>
        /// Loads the single register 141 and shows it as a signed value in hundredths, so raw
        /// 0xFFCE (-50 as a short) displays "-0.50".
        /// </summary>
        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr;

            long srbit;

            srbit = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out attr);
            short b1 = (short)srbit;
            double dbl = Convert.ToDouble(b1) / 100;
            TbRHCorr.Text = string.Format("{0:F2}", dbl);
        }

        /// <summary>
        /// Reads four single registers, 142 to 145, each through its own CreateAndRegisterVariables
        /// and UpdateItem pair, so mStatus holds a different register after each pair. The read
        /// attributes go into the form's attributes member rather than the local attr. As its last
        /// step it sets allowwrite to true, which is what re-enables writes after tab index 10
        /// turns them off.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr;

            long srbit;

            srbit = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes);
            // Each of the low four bits of register 142 chooses index 1 or 0 of one combo box. For
            // example, 0x05 selects manual mode, LCD off, knob on and afterglow off.
            if ((srbit & 0x01) > 0) Cb_Backlight_Mode.SelectedIndex = 1; //1 - manual
            else Cb_Backlight_Mode.SelectedIndex = 0;  // 0 - automatic
            if ((srbit & 0x02) > 0) Cb_Backlight_LCD.SelectedIndex = 1; //1 - On
            else Cb_Backlight_LCD.SelectedIndex = 0;  // 0 - Off
            if ((srbit & 0x04) > 0) Cb_Backlight_Knob.SelectedIndex = 1; //1 - On
            else Cb_Backlight_Knob.SelectedIndex = 0;  // 0 - Off
            if ((srbit & 0x08) > 0) Cb_Backlight_Afterglow.SelectedIndex = 1; //1 - On
            else Cb_Backlight_Afterglow.SelectedIndex = 0;  // 0 - Off

            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);

            srbit = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes);
            // Each intensity register packs two values, the high-intensity one in the low byte and
            // the low-intensity one in the high byte, so 0x1464 shows 100 and 20.
            double dbl1 = Convert.ToDouble(srbit & 0x00FF);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", dbl1);
            double dbl2 = Convert.ToDouble((srbit & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", dbl2);

            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);

            srbit = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes);
            double dbl3 = Convert.ToDouble(srbit & 0x00FF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", dbl3);
            double dbl4 = Convert.ToDouble((srbit & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", dbl4);


            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);

            srbit = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes);
            // Register 145 holds both afterglow times, the LCD one in the low byte and the knob
            // one in the high byte, both shown unscaled.
            double dbl5 = Convert.ToDouble(srbit & 0x00FF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", dbl5);
            double dbl6 = Convert.ToDouble((srbit & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", dbl6);

            allowwrite = true;
        }

        /// <summary>
        /// Runs the reader for the newly selected main tab. Most branches clear allowwrite, read
        /// and then set it again, so controls updated by the reader do not fire writes. The
        /// branches are separate ifs, but only one can match because SelectedIndex has a single
        /// value.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 refreshes the presence mode and both sub-pages of tabControl2 in one go.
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
                // Index 2 calls temperature without touching allowwrite, which keeps whatever
                // value it had before.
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
                serialport(); ;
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
            // Index 8 runs the same regulatorsett as index 7.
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
                // allowwrite is left false here, and readBacklight sets it back to true itself.
                allowwrite = false;
                readBacklight();

            }
        }

        /// <summary>
        /// Reloads only the sub-page picked on tabControl2, allowed modes for index 0 and set modes
        /// for index 1, with writes disabled during the read.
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
        /// Both sub-tabs of tabControl3 reload through fanmode with writes disabled.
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
        /// Writes a date and time to registers 48 to 51 as BCD. The values come from the PC clock
        /// when ChbSynchronizePCTime is checked and from the entry boxes otherwise. The button and
        /// ReadingTimer are disabled while it runs, and Refresh repaints the form before the
        /// blocking Thread.Sleep pauses. The finally block turns both back on however the method
        /// exits.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString always yields one of these seven English enum names, so on
                // this path den is always set, counting Monday as 1 through Sunday as 7.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;
                // Minutes and seconds are packed as BCD digits, minute tens in the top nibble down
                // to seconds units in the lowest, one second ahead. For example,
                // 37:42 gives 0x3743.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long get = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Bit 0x0001 of register 2 is set before each time register is written, and the
                // same pair of calls repeats for 49, 51 and 50.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, get, 48);
                Thread.Sleep(300);
                // Register 49 holds the weekday number in the high byte and the hour as two BCD
                // digits in the low byte. For example, Wednesday at 14 h gives 3 * 256 + 0x14 =
                // 0x0314.
                get = (den) * 256 + (((DateTime.Now.Hour / 10) * 16) + (DateTime.Now.Hour % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, get, 49);
                Thread.Sleep(300);
                // The year is stored as two BCD digits counted from 2000, so 2024 becomes 0x24.
                // It comes from the PC clock here.
                get = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                // On this path the year register 51 is written before month and day in 50, while
                // the manual path writes 50 first.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, get, 51);
                Thread.Sleep(300);
                // Month and day take two BCD digits each, with the month in the high byte, so 12
                // and 31 give 0x1231.
                get = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + ((DateTime.Now.Day % 10)));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, get, 50);
                Thread.Sleep(300);
            }
            else
            {
                // One second is added to the typed seconds and TimeSpan normalizes the overflow.
                // So 59:59 becomes one hour with Minutes and Seconds both 0 and is written as
                // 0x0000. Non-numeric text throws FormatException and text outside the Int16 range
                // throws OverflowException.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long get = (((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, get, 48);
                Thread.Sleep(300);
                // Unlike the PC path, a day name matching none of the seven leaves den unchanged.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;
                // The weekday goes in the high byte and the typed hour as BCD in the low byte, so
                // Friday at hour 9 gives 5 * 256 + 0x09 = 0x0509. The manual path pauses 500 ms
                // after each write instead of 300.
                get = (den) * 256 + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, get, 49);
                Thread.Sleep(500);
                // A parse failure here or later stops the sequence, but registers already written
                // keep their new values, since the catch blocks only show a message.
                get = (((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10))));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, get, 50);
                Thread.Sleep(500);
                // The typed year minus 2000 is split into two BCD digits, so 2025 gives 0x25.
                get = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, get, 51);
                Thread.Sleep(500);


            }
            }
            catch (FormatException)
            {
                // Both parse errors show the same message, and the finally block then re-enables
                // the button and the timer.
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
        /// Sorts seven blocks of SCHEDULE in place, starting at 54, 66, 78, 90, 102, 114 and 126.
        /// Each block is twelve entries long, made of six two-entry pairs. Pairs are put in
        /// ascending order of their first entry, and the second entry moves with it. Entries below
        /// 54 and above 137 are not touched.
        /// </summary>
        private void sortprogram()
        {
            // With i += 1 in the body as well as i++, this loop runs for i = 1, 3, 5, 7 and 9.
            // That is five passes, the most a bubble sort of six pairs needs.
            for (int i = 1; i < 11; i++)
            {
                // j likewise steps by two, visiting 54, 56, 58, 60 and 62, so each comparison
                // looks at the first entries of neighbouring pairs and the highest index touched
                // is 65.
                for (int j = 54; j < 64; j++)
                {
                    // The comparison is strict, so pairs with equal keys keep their order. For
                    // example, pairs (30, a) at 54 and (10, b) at 56 end up as (10, b), (30, a).
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp1 = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j += 1;
                }
                i += 1;
            }

            // The other six blocks repeat the same passes with the base shifted by twelve each
            // time.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp1 = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j += 1;
                }
                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp1 = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j += 1;
                }
                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp1 = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j += 1;
                }
                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp1 = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j += 1;
                }
                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp1 = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j += 1;
                }
                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp1 = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j += 1;
                }
                i += 1;
            }


        }

        /// <summary>
        /// Each allowed-mode check box writes one bit of register 45, and only while allowwrite is
        /// true. When checked, the bit is passed as both the first and second argument; when
        /// cleared, 0 is passed as the second argument.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                    SetMaskValue(0x1, 0x1, 45);
                else SetMaskValue(0x1, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                    SetMaskValue(0x2, 0x2, 45);
                else SetMaskValue(0x2, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                    SetMaskValue(0x4, 0x4, 45);
                else SetMaskValue(0x4, 0x0, 45);
            }
        }

        /// <summary>
        /// Day shares bit 0x1 of register 45 with Comfort, Night shares 0x2 with Precomfort and
        /// Depression shares 0x4 with Economy, so either control of a pair changes the same bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                    SetMaskValue(0x1, 0x1, 45);
                else SetMaskValue(0x1, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                    SetMaskValue(0x2, 0x2, 45);
                else SetMaskValue(0x2, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                    SetMaskValue(0x4, 0x4, 45);
                else SetMaskValue(0x4, 0x0, 45);
            }
        }

        /// <summary>
        /// Auto and Party use bits 0x8 and 0x10, which no other check box here writes.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                    SetMaskValue(0x8, 0x8, 45);
                else SetMaskValue(0x8, 0x0, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                    SetMaskValue(0x10, 0x10, 45);
                else SetMaskValue(0x10, 0x0, 45);
            }
        }

        /// <summary>
        /// The set-mode radio buttons write register 22 only on the Checked side, because
        /// unchecking the previously selected button also raises CheckedChanged. Each value is
        /// 0x8000 plus the bit the mode has in register 45, so Comfort sends 0x8001.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                    SetMaskValue(0xFFFF, 0x8001, 22);
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                    SetMaskValue(0xFFFF, 0x8002, 22);
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                    SetMaskValue(0x000FFFFF, 0x8004, 22);
            }
        }

        /// <summary>
        /// Day, Night and Depression send the same values as Comfort, Precomfort and Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                    SetMaskValue(0xFFFF, 0x8001, 22);
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                    SetMaskValue(0xFFFF, 0x8002, 22);
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                    SetMaskValue(0xFFFF, 0x8004, 22);
            }
        }

        /// <summary>
        /// Auto sends 0x8008 and Party sends 0x8010.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                    SetMaskValue(0xFFFF, 0x8008, 22);
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                    SetMaskValue(0xFFFF, 0x8010, 22);
            }
        }

        /// <summary>
        /// Each edit-mode check box owns one bit of the register named by
        /// RegistersToBeWritten.EditModes: 0x1, 0x2, 0x4 and 0x8 for TempCorrection, DayTemp,
        /// NightTemp and DepressTemp.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                    SetMaskValue(0x1, 0x1, (int)RegistersToBeWritten.EditModes);
                else SetMaskValue(0x1, 0x0, (int)RegistersToBeWritten.EditModes);
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                    SetMaskValue(0x2, 0x2, (int)RegistersToBeWritten.EditModes);
                else SetMaskValue(0x2, 0x0, (int)RegistersToBeWritten.EditModes);
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                    SetMaskValue(0x4, 0x4, (int)RegistersToBeWritten.EditModes);
                else SetMaskValue(0x4, 0x0, (int)RegistersToBeWritten.EditModes);
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                    SetMaskValue(0x8, 0x8, (int)RegistersToBeWritten.EditModes);
                else SetMaskValue(0x8, 0x0, (int)RegistersToBeWritten.EditModes);
            }
        }
    }
}
