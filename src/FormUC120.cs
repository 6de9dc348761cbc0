/*
 * This part of a Windows Forms window polls a controller module on `channel` at address
 * `realadresamoduluUC120` and shows its connection state, real-time clock, digital input, PID
 * output levels, temperatures, active mode and uptime. It also reads configuration blocks into the
 * controls of whichever tab is selected, and writes masked register values for the baud rate, the
 * initialisation flag and the relay buttons. Each tab reader follows the same order:
 * `CreateAndRegisterVariables100` picks a block of variables, `mDriver.UpdateItem(mStatusItem)`
 * refreshes it, and then `m100Variables` is read by index. The `allowwrite` field is shared state:
 * readers clear it while they fill controls, so that change events such as
 * `CbBaudrate_SelectedIndexChanged` do not write the values they just read back to the module.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUC120 : Form
    {
        /// <summary>
        /// Method for Save Button - create file with register
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument, `false`, makes the new window start without loading a file. The
            // module label text, address and channel are passed along so the register list is tied
            // to this module. `Show` opens the window modelessly, so this form stays usable while
            // it is open.
            FormRegisterList frmregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC120, channel, false); //call formRegisterList without openning file
            frmregisterlist.Show();
        }

        /// <summary>
        /// Method for Open Button - open settings file
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same call as the create handler, but with `true` as the last argument, which makes
            // `FormRegisterList` open a settings file when it starts.
            FormRegisterList frmregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC120, channel, true);//call formRegisterList with openning file
            frmregisterlist.Show();
        }



        /// <summary>
        /// Method for reading settings button - event refreshe all readingTimers that are off
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // `readsettings` runs first. The two tab handlers are then called directly so the
            // selected page of each tab control is re-read, just as it would be if the user
            // switched to it.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Maximalize Size Button
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The expanded layout is 720 by 510. The service check below can enlarge it again, so
            // this first call is overridden in that case.
            ChangeFormSize(720, 510);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            // Only the "service" program user gets the taller 630-pixel layout and the
            // initialization group box. Other users keep the 510 height.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Minimalize Size Button
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // The compact 310-wide layout always hides the initialization group, whichever user
            // expanded the form.
            ChangeFormSize(310, 510);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Method for read from modul - main readingTimer
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // The `Register` objects read the module when they are constructed. Each later
            // `status.Update(channel, address, n)` reuses the same object for register n, so
            // `status.LongValue` always refers to the most recent update.
            Register status = new Register(channel, realadresamoduluUC120, 3);
            Register init = new Register(channel, realadresamoduluUC120, 2);
            Popis pic0 = new Popis();

            // An `ErrorValue` of 1 on the register-3 read is treated as a lost connection. The
            // rest of the tick still runs and displays whatever values the later reads return.
            if (status.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 8 (0x100) of register 2 drives the INIT indicator, and bit 15 (0x8000) of
            // status register 3 drives the COMMISSIONING indicator.
            if ((init.LongValue & 256) == 0)
                toolStripStatusINIT.Visible = false;
            else
                toolStripStatusINIT.Visible = true;
            // Testing with `> 0` works because 32768 is a single bit: the masked result is either
            // 0 or 32768.
            if ((status.LongValue & 32768) > 0)
                toolStripStatusCOMMISSIONING.Visible = true;
            else
                toolStripStatusCOMMISSIONING.Visible = false;
            //status diod
            status.Update(channel, realadresamoduluUC120, 7);
            //DIN1
            if ((status.LongValue & 256) > 0)
            {
                // Bit 8 (0x100) of register 7 is digital input 1. The state goes both to the
                // button colour and to `pic0` at index 0 as the text "1" or "0".
                btdi1.BackColor = Color.LightGreen;
                pic0.Update(channel, realadresamoduluUC120, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                pic0.Update(channel, realadresamoduluUC120, "0", 0);
            }
            //RTC
            status.Update(channel, realadresamoduluUC120, 49);
            // Register 49 holds packed BCD, with seconds in the low byte and minutes in the high
            // byte. For example, 0x4537 gives seconds 3*10+7 = 37 and minutes 4*10+5 = 45. The
            // value is zero-padded to two digits for display.
            double seconds = (status.LongValue & 0xF) + ((status.LongValue & 0xF0) >> 4) * 10;
            if (seconds < 10)
                cassec = "0" + Convert.ToString(seconds);
            else
                cassec = Convert.ToString(seconds);
            double minutes = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 10;
            if (minutes < 10)
                casmin = "0" + Convert.ToString(minutes);
            else
                casmin = Convert.ToString(minutes);
            // Register 50 has hours in BCD in its low byte and the weekday code in its high byte.
            // Hours are not zero-padded, so 0x0309 displays as "9:…" with weekday code 3.
            status.Update(channel, realadresamoduluUC120, 50);
            double hours = (status.LongValue & 0xF) + ((status.LongValue & 0xF0) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(hours) + ":" + casmin + ":" + cassec;
            // weekday holds the day code. Only 1 (Monday) to 7 (Sunday) are mapped; any other
            // value leaves the previous day text in place.
            double weekday = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 10;
            // Register 51 has the day of the month in its low byte and the month in its high byte,
            // both in BCD. Neither is padded, so 0x0607 shows as "7.6.".
            status.Update(channel, realadresamoduluUC120, 51);
            double day = (status.LongValue & 0xF) + ((status.LongValue & 0xF0) >> 4) * 10;
            double month = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 10;
            status.Update(channel, realadresamoduluUC120, 52);
            double year = (status.LongValue & 0xF) + ((status.LongValue & 0xF0) >> 4) * 10;
            if (weekday == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (weekday == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (weekday == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (weekday == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (weekday == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (weekday == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (weekday == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }

            Tb_RTC_Date.Text = (Convert.ToString(day) + "." + Convert.ToString(month) + ".") + Convert.ToString(2000 + year);

            // When PC-time synchronisation is ticked, the synchronisation fields are refreshed
            // from the local clock on every tick. The time parts are padded to two digits, while
            // the day, month and year are not. The weekday is the English `DayOfWeek` name.
            if (Chb_RTC_SynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            //PID
            status.Update(channel, realadresamoduluUC120, 8);
            // Register 8 packs two signed 8-bit percentages: heating in the low byte and cooling
            // in the high byte. Masking with 0xFF keeps the low byte as 0–255. Casting to `sbyte`
            // in the default unchecked context reinterprets 128–255 as negative, so 0xFF shows
            // "-1%" and 0x64 shows "100%".
            long pidHeatRaw = (Int16)status.LongValue & 0xFF;
            sbyte pidHeat = (sbyte)pidHeatRaw;
            TbPIDHeat.Text = Convert.ToString(pidHeat) + "%";
            // The heating percentage is also passed to `pic0` under index 7. Cooling goes under
            // index 8 a few lines below.
            pic0.Update(channel, realadresamoduluUC120, Convert.ToString(pidHeat), 7);
            status.Update(channel, realadresamoduluUC120, 8);
            // The `Int16` cast can make the value negative, but the 0xFF00 mask keeps only bits
            // 8–15. The shift therefore yields 0–255. For example, 0x9C05 gives a high byte of
            // 0x9C = 156, which becomes -100 as an `sbyte`.
            long pidCoolRaw = ((Int16)status.LongValue & 0xFF00);
            pidCoolRaw >>= 8;
            sbyte pidCool = (sbyte)pidCoolRaw;
            TbPIDCool.Text = Convert.ToString(pidCool) + "%";
            pic0.Update(channel, realadresamoduluUC120, Convert.ToString(pidCool), 8);
            //tempac
            status.Update(channel, realadresamoduluUC120, 21);
            // Register 21 is read as a signed 16-bit value in hundredths of a degree. `~x + 1` is
            // `-x`, so dividing by -100 gives x/100. Raw 2150 shows "21.50°C", and 0xF830 (-2000)
            // shows "-20.00°C".
            long actTempRaw = (Int16)status.LongValue;
            Double actTemp = (Convert.ToDouble(~actTempRaw + 1) / -100);
            TbActTemp.Text = String.Format("{0:F2}", (actTemp)) + "°C";
            pic0.Update(channel, realadresamoduluUC120, String.Format("{0:F2}", (actTemp)), 11);
            //tempextf
            status.Update(channel, realadresamoduluUC120, 22);
            // Register 22 is the outside temperature, decoded the same way as register 21 and
            // passed to `pic0` under index 12.
            long outsideTempRaw = (Int16)status.LongValue;
            Double outsideTemp = (Convert.ToDouble(~outsideTempRaw + 1) / -100);
            TbOutsideTemp.Text = String.Format("{0:F2}", (outsideTemp)) + "°C";
            pic0.Update(channel, realadresamoduluUC120, String.Format("{0:F2}", (outsideTemp)), 12);
            //actmode
            status.Update(channel, realadresamoduluUC120, 25);
            // Bits 0, 1 and 2 of register 25 are tested in that order, so the lowest set bit wins.
            // If none is set, the previous mode text stays on screen.
            if ((status.LongValue & 1) > 0)
                TbActMode.Text = "Comfort/Day";
            else if ((status.LongValue & 2) > 0)
                TbActMode.Text = "Precomfort/Night";
            else if ((status.LongValue & 4) > 0)
                TbActMode.Text = "Economy/Depress";
            //setpoint
            status.Update(channel, realadresamoduluUC120, 13);
            // The heating setpoint in register 13 and the cooling setpoint in register 14 use the
            // same signed hundredths decoding as the temperatures above. These values are only
            // displayed and are not passed to `pic0`.
            long setptHeatRaw = (Int16)status.LongValue;
            Double setptHeat = (Convert.ToDouble(~setptHeatRaw + 1) / -100);
            TbSetptHeat.Text = String.Format("{0:F2}", (setptHeat)) + "°C";
            status.Update(channel, realadresamoduluUC120, 14);
            long setptCoolRaw = (Int16)status.LongValue;
            Double setptCool = (Convert.ToDouble(~setptCoolRaw + 1) / -100);
            TbSetptCool.Text = String.Format("{0:F2}", (setptCool)) + "°C";
            //setteptcorr
            status.Update(channel, realadresamoduluUC120, 12);
            // The temperature correction in register 12 is decoded the same way, so raw -150
            // displays as "-1.50°C".
            long tempCorrRaw = (Int16)status.LongValue;
            Double tempCorr = (Convert.ToDouble(~tempCorrRaw + 1) / -100);
            TbSetTempCorr.Text = String.Format("{0:F2}", (tempCorr)) + "°C";
            //upptime
            status.Update(channel, realadresamoduluUC120, 1000);
            // The uptime is a 32-bit count split over two registers, with the low word in 1000 and
            // the high word in 1001. For example, low 5 and high 2 give 2*65536+5 = 131077.
            long uptimeLow = status.LongValue;
            status.Update(channel, realadresamoduluUC120, 1001);
            long uptimeHigh = status.LongValue << 16;
            toolStripStatusUPTIME.Text = Convert.ToString(uptimeLow + uptimeHigh);
        }

        /// <summary>
        /// Method for change baudrate
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // `allowwrite` is cleared by the tab readers while they fill controls, so a selection
            // change caused by reading does not write back to the module.
            if (allowwrite == true)
            {
                // The baud rate text maps to codes 10 to 17 in ascending rate order. Text that
                // matches none of them leaves `br` at its earlier value, and that value is still
                // written.
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;
                // The code is shifted into the high byte to match the 0xFF00 mask passed with
                // register 3. For example, 9600 gives 13, which becomes 0x0D00.
                UInt16 val = (UInt16)(br << 8);
                SetMaskValue(0xFF00, val, 3);
                // Resetting the back colour to the window colour marks the combo box as written.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Method for changing form size
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum and maximum to the same size keeps the user from resizing the
            // form. `FormMain.BorderWidth` is added to the width only, and the height is used as
            // given.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            Size = this.MinimumSize;
        }

        /// <summary>
        /// Method for initial complete
        /// </summary>
        private void iniceprom()
        {
            // Mask 0x01 with value 0x01 sets bit 0 of register 2 through `SetMaskValue`, leaving
            // the other bits of the mask out of the call.
            SetMaskValue(0x01, 0x01, 2);
        }

        /// <summary>
        /// Method for reading temperatures
        /// </summary>
        private void temperature()
        {
            // The call selects a block of nine variables from 11. After `UpdateItem`,
            // `m100Variables[n]` holds the n-th variable of that block, and indices 0 and 3 to 8
            // are displayed below.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // Each value is cast to `Int16` so negative temperatures survive, then divided by 100.
            // Raw 2150 shows "21.50", and 0xFFCE (-50) shows "-0.50".
            long value = (Int16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            Double temp = Convert.ToDouble(value) / 100;
            Tb_Temperature_SetTempCorrection.Text = (String.Format("{0:F2}", temp));
            //
            long dayHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[3])
              .GetInt64(ValueSelection.PresentationMask,
                  out attr, ValueTransformation.ProductionMask);
            Double dayHeatingTemp = Convert.ToDouble(dayHeatingTempRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = (String.Format("{0:F2}", dayHeatingTemp));

            long nightHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[4])
             .GetInt64(ValueSelection.PresentationMask,
                 out attr, ValueTransformation.ProductionMask);
            Double nightHeatingTemp = Convert.ToDouble(nightHeatingTempRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = (String.Format("{0:F2}", nightHeatingTemp));

            long depressionHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[5])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            Double depressionHeatingTemp = Convert.ToDouble(depressionHeatingTempRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = (String.Format("{0:F2}", depressionHeatingTemp));

            long dayCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[6])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            Double dayCoolingTemp = Convert.ToDouble(dayCoolingTempRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = (String.Format("{0:F2}", dayCoolingTemp));

            long nightCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[7])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double nightCoolingTemp = Convert.ToDouble(nightCoolingTempRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = (String.Format("{0:F2}", nightCoolingTemp));

            long depressionCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[8])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double depressionCoolingTemp = Convert.ToDouble(depressionCoolingTempRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = (String.Format("{0:F2}", depressionCoolingTemp));

            // A new block of seven from 32 replaces the previous contents of `m100Variables`. From
            // here on, index 0 refers to this block, not to the correction read above, so the
            // update must come before these reads.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            long minRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            // This value alone is divided by -100, which flips its sign: raw 300 shows "-3.00".
            Double minRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = (String.Format("{0:F2}", minRelativeTempCorrection));
            // The displayed texts of the minimum and maximum relative correction are kept in form
            // fields after they are formatted.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            long maxRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[1])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double maxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = (String.Format("{0:F2}", maxRelativeTempCorrection));
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            long minUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[2])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double minUserSettingsTemp = Convert.ToDouble(minUserSettingsTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = (String.Format("{0:F2}", minUserSettingsTemp));

            long maxUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[3])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double maxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = (String.Format("{0:F2}", maxUserSettingsTemp));
        }
        /// <summary>
        /// Method for reading outputs modes
        /// </summary>
        private void outputs()
        {
            // The block starts at 9 with two variables. Index 0 holds the mode flags and index 1
            // holds the override values.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 flags = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Bit 1 (0x02) of the flags sets the manual overheat checkbox. The other flag bits are
            // not used here.
            if ((flags & 0x02) > 0)
                Tb_Outputs_ManualOverheat.Checked = true;
            else
                Tb_Outputs_ManualOverheat.Checked = false;
            Int64 overrideValues = (UInt16)((CommunicationVariable)m100Variables[1])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Only the low byte of the override word is shown, as an unsigned 0–255 number.
            Tb_Outputs_ManualOverheat_Value.Text = Convert.ToString(overrideValues & 0xFF);
        }

        /// <summary>
        /// Method for reading COM
        /// </summary>
        private void serialport()
        {
            // A single variable from 4 packs the serial settings: bits 0–1 are the parity and bit
            // 2 is the stop bits.
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Parity is checked in order: Odd overrides Even if both bits are set. "None" is shown
            // when neither parity bit is set.
            if ((bits & 0x01) > 0) CbSerialPortSettingsParity.Text = "Even";
            if ((bits & 0x02) > 0) CbSerialPortSettingsParity.Text = "Odd";
            if ((bits & 0x03) == 0) CbSerialPortSettingsParity.Text = "None";
            // If bit 2 is set, "Two" stop bits are shown. If it is clear, "One" is shown. Exactly
            // one of these two assignments runs.
            if ((bits & 0x04) > 0) CbSerialPortSettingsStopBits.Text = "Two";
            if ((bits & 0x04) == 0) CbSerialPortSettingsStopBits.Text = "One";
        }

        /// <summary>
        /// Method for reading DI mode
        /// </summary>
        private void inputss()
        {
            // Only bits 8 and 10 of the variable at 25 are used for digital input 1: regulation
            // enable and normal state.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            if ((bits & 0x100) > 0)
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            else
                CbInputsDI1regulationDI1.Text = "Regulation disable";
            // A set bit 10 means normally open and a clear bit means normally close. Both branches
            // assign text, so the combo box always reflects the current read.
            if ((bits & 0x400) > 0)
                CbInputsNormalStateDI1.Text = "Normally open";
            else
                CbInputsNormalStateDI1.Text = "Normally close";
        }

        /// <summary>
        /// Method for setting modes active
        /// </summary>
        private void setmodes()
        {
            // Variable 45 is the same one `allowedmodes` reads. Here its bits 0–4 enable or
            // disable each mode's radio buttons and their pictures, rather than setting check
            // boxes.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Bit 0 covers the Day and Comfort controls, bit 1 covers Night and Precomfort, bit 2
            // covers Depression and Economy, bit 3 covers Auto, and bit 4 covers Party.
            if ((bits & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }
            if ((bits & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }
            if ((bits & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((bits & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((bits & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }

            // The second read, variable 22, replaces `m100Variables` and uses the same bit layout
            // as variable 45. Here it decides which mode radio buttons are checked rather than
            // which are enabled.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Each set bit checks both radio buttons of a pair, for example Comfort and Day for
            // bit 0. A clear bit unchecks both.
            if ((bits & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((bits & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((bits & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((bits & 0x08) > 0)
                Rb_PresenceMode_SET_Auto.Checked = true;
            else
                Rb_PresenceMode_SET_Auto.Checked = false;
            if ((bits & 0x10) > 0)
                Rb_PresenceMode_SET_Party.Checked = true;
            else
                Rb_PresenceMode_SET_Party.Checked = false;
        }

        /// <summary>
        /// Method for setting allowed modes
        /// </summary>
        private void allowedmodes()
        {
            // Variable 45 is read again here, with the same bit-to-mode layout as `setmodes`. Each
            // bit now drives the Allowed check boxes, and both boxes of a pair follow the same
            // bit.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            if ((bits & 0x01) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((bits & 0x02) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((bits & 0x04) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((bits & 0x08) > 0)
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            else
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            if ((bits & 0x10) > 0)
                Chb_PresenceMode_Allowed_Party.Checked = true;
            else
                Chb_PresenceMode_Allowed_Party.Checked = false;
        }

        /// <summary>
        /// Method for setting allowed editation modes
        /// </summary>
        private void allowedoperationsmodes()
        {
            // Variable 44 holds one enable bit per editable setting, from bit 0 (0x01) to bit 10
            // (0x400). Bit 9 (0x200) is not mapped to any check box.
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Each check box is both set and cleared from its bit, so the boxes always mirror the
            // word just read.
            if ((bits & 0x01) > 0)
                Chb_EditModes_TempCorrection.Checked = true;
            else
                Chb_EditModes_TempCorrection.Checked = false;
            if ((bits & 0x02) > 0)
                Chb_EditModes_DayTemp.Checked = true;
            else
                Chb_EditModes_DayTemp.Checked = false;
            if ((bits & 0x04) > 0)
                Chb_EditModes_NightTemp.Checked = true;
            else
                Chb_EditModes_NightTemp.Checked = false;
            if ((bits & 0x08) > 0)
                Chb_EditModes_DepressTemp.Checked = true;
            else
                Chb_EditModes_DepressTemp.Checked = false;
            if ((bits & 0x10) > 0)
                Chb_EditModes_CoolingDayTemp.Checked = true;
            else
                Chb_EditModes_CoolingDayTemp.Checked = false;
            if ((bits & 0x20) > 0)
                Chb_EditModes_CoolingNightTemp.Checked = true;
            else
                Chb_EditModes_CoolingNightTemp.Checked = false;
            if ((bits & 0x40) > 0)
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            else
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            if ((bits & 0x80) > 0)
                Chb_EditModes_Time.Checked = true;
            else
                Chb_EditModes_Time.Checked = false;
            if ((bits & 0x100) > 0)
                Chb_EditModes_PresenceMode.Checked = true;
            else
                Chb_EditModes_PresenceMode.Checked = false;
            if ((bits & 0x400) > 0)
                Chb_EditModes_TimeProgram.Checked = true;
            else
                Chb_EditModes_TimeProgram.Checked = false;
        }

        /// <summary>
        /// Nastavení enable-disable na záložce Modes
        /// </summary>
        private void presencemode()
        {
            // Writes are suppressed while the enable states are being set, then restored at
            // the end.
            bool previousAllowWrite = allowwrite;
            // The caller's `allowwrite` value is saved before it is cleared and put back at the
            // end. When this method is called from the tab handler with `allowwrite` already
            // false, it stays false.
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 value = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Bit 0 of variable 25 selects which pair of group boxes is enabled: when it is set,
            // groups 10 and 13 are enabled and 9 and 12 are disabled, and when it is clear the
            // reverse. Exactly two of the four are enabled after this runs.
            if ((value & 0x01) > 0)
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
        /// Method for reading PB and buttons on tabControl while tab is changing
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab index runs only the readers for that page. The checks are independent `if`
            // statements, and at most one matches the selected index. Index 0 reads the enable
            // groups first, then the allowed modes, then the set modes, each replacing
            // `m100Variables` in turn.
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }

            // Tab 1 reads the allowed edit operations, with writes suppressed while the check
            // boxes are filled.
            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            // Tab 2 calls `readnastaveni` with writes suppressed in the same way.
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                readnastaveni();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 3)
            {
                // Tab 3 reads the temperature block.
                temperature();
            }

            // Tabs 4 to 6 read outputs, serial settings and inputs, each with `allowwrite` cleared
            // before the read and set to true afterwards.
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
                inputss();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Method for reading PB and buttons on tabControl while tab is changing
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page 0 of the nested tab control re-reads the allowed modes and page 1 re-reads the
            // set modes. Both are wrapped with `allowwrite` cleared so that check changes are not
            // written back.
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
        /// The heating relay button passes bit 0x01.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            // Each relay button passes a single distinct bit: heat 0x01, cool 0x02, and fans 1 to
            // 3 use 0x04, 0x08 and 0x10.
            SetRelayValue(0x01);
        }

        /// <summary>
        /// The cooling relay button passes bit 0x02.
        /// </summary>
        private void btoutcool_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x02);
        }

        /// <summary>
        /// The fan 1 button passes bit 0x04.
        /// </summary>
        private void btoutfan1_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x04);
        }

        /// <summary>
        /// The fan 2 button passes bit 0x08.
        /// </summary>
        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x08);
        }

        /// <summary>
        /// The fan 3 button passes bit 0x10, the highest of the five relay bits.
        /// </summary>
        private void btoutfan3_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x10);
        }
    }
}
