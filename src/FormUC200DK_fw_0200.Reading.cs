/*
 * Reads status and settings from the module at realadresamoduluUC200 over channel and shows them
 * on the form. ReadingTimer_Tick polls live values on each tick through one reused Register
 * object. It decodes bit flags, signed hundredths and packed two-digit clock fields, and passes
 * selected values to a Popis object by slot index. The tab loaders each call
 * CreateAndRegisterVariables100 with a start register and a count, refresh mStatusItem through
 * mDriver, then index m100Variables from zero relative to that start. Writes go through
 * SetMaskValue, and the baud-rate write runs only while allowwrite is set.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    // ReSharper disable once InconsistentNaming
    public partial class FormUC200DK_fw_0200 : Form
    {
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two register-list menu items open the same form with the same channel and
            // address and differ only in the final flag: false here, true for the settings-file
            // item. Show keeps the window non-modal, so polling continues behind it.
            var registerList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, false);
            registerList.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var registerList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, true);
            registerList.Show();
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // Settings are reloaded first and the two tab handlers are then re-run with this
                // menu's sender and args, so any loading those handlers do for the selected tabs
                // repeats against the fresh values.
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
        }
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The full layout is set first, and a service user then gets a taller 630-pixel form
            // so the initialization group has room to show.
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapsing always hides the initialization group, so a service user who shrinks and
            // re-expands goes back through the check in PbMaxSize_Click.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 3 supplies both the connection check and the commissioning bit. This object
            // is then reused through Update for every later address, so each LongValue read below
            // refers to the most recent Update.
            var register = new Register(channel, realadresamoduluUC200, 3);
            var init = new Register(channel, realadresamoduluUC200, 2);
            var file = new Popis();
            // An ErrorValue of 1 is the only case shown as Disconnected, and the method carries on
            // decoding the other registers either way.
            if (register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 8 of register 2 shows the INIT flag and bit 15 of register 3 the commissioning
            // flag.
            if ((init.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((register.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            // The value of register 4 goes into the uptime field. The status bar uptime comes
            // separately from registers 1000 and 1001 at the end of this method.
            register.Update(channel, realadresamoduluUC200, 4);
            uptime = Convert.ToInt32(register.LongValue);

            // In register 7, bits 8 and 9 drive the two digital-input indicators and bits 0 and 1
            // drive the heat and cool outputs. Each state is also passed to file as "1" or "0" in
            // slots 0 to 3.
            register.Update(channel, realadresamoduluUC200, 7);
            if ((register.LongValue & 0x100) > 0)
            {
                btdi1.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI1.BackColor = System.Drawing.Color.LightGreen;
                file.Update(channel, realadresamoduluUC200, "1", 0);
            }
            else
            {
                btdi1.BackColor = System.Drawing.Color.Empty;
                BtInputsDI1.BackColor = System.Drawing.Color.Empty;
                file.Update(channel, realadresamoduluUC200, "0", 0);
            }
            if ((register.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI2.BackColor = System.Drawing.Color.LightGreen;
                file.Update(channel, realadresamoduluUC200, "1", 1);
            }
            else
            {
                btdi2.BackColor = System.Drawing.Color.Empty;
                BtInputsDI2.BackColor = System.Drawing.Color.Empty;
                file.Update(channel, realadresamoduluUC200, "0", 1);
            }
            if ((register.LongValue & 1) > 0)
            {
                btoutheat.BackColor = System.Drawing.Color.LightGreen;
                file.Update(channel, realadresamoduluUC200, "1", 2);
            }
            else
            {
                btoutheat.BackColor = System.Drawing.Color.Empty;
                file.Update(channel, realadresamoduluUC200, "0", 2);
            }
            if ((register.LongValue & 2) > 0)
            {
                btoutcool.BackColor = System.Drawing.Color.LightGreen;
                file.Update(channel, realadresamoduluUC200, "1", 3);
            }
            else
            {
                btoutcool.BackColor = System.Drawing.Color.Empty;
                file.Update(channel, realadresamoduluUC200, "0", 3);
            }
            register.Update(channel, realadresamoduluUC200, 8);
            // The heat value is the low byte of register 8, read as a signed byte. For example, a
            // raw 0xF6 masks to 246 and the sbyte cast turns it into -10, which shows as "-10%".
            var pidHeatRaw = (short) register.LongValue & 255;
            var pidHeat = (sbyte) pidHeatRaw;
            TbPIDHeat.Text = Convert.ToString(pidHeat) + "%";
            file.Update(channel, realadresamoduluUC200, Convert.ToString(pidHeat), 4);

            register.Update(channel, realadresamoduluUC200, 8);
            // The cool value is the high byte of the same register, shifted down and then read as
            // signed. For example, 0x1400 gives 0x14 = 20, which shows as "20%".
            var pidCoolRaw = (short) register.LongValue & 65280;
            pidCoolRaw = (short) (pidCoolRaw >> 8);
            var pidCool = (sbyte) pidCoolRaw;
            TbPIDCool.Text = Convert.ToString(pidCool) + "%";
            file.Update(channel, realadresamoduluUC200, Convert.ToString(pidCool), 5);

            register.Update(channel, realadresamoduluUC200, 12);
            var tempCorrRaw = (short) register.LongValue;
            // (~x)+1 is the two's-complement negation of x, and dividing by -100 cancels it again.
            // This leaves x/100 in degrees: a raw 2150 becomes -2150 / -100 = 21.50°C. Because the
            // arithmetic runs in int, a raw -32768 still gives -327.68 without overflow.
            var tempCorr = Convert.ToDouble((~tempCorrRaw) + 1) / -100;
            TbSetTempCorr.Text = String.Format("{0:F2}", tempCorr) + "°C";

            register.Update(channel, realadresamoduluUC200, 13);
            var setptHeatRaw = (short) register.LongValue;
            var setptHeat = Convert.ToDouble((~setptHeatRaw) + 1) / -100;
            TbSetptHeat.Text = String.Format("{0:F2}", setptHeat) + "°C";

            register.Update(channel, realadresamoduluUC200, 14);
            var setptCoolRaw = (short) register.LongValue;
            var setptCool = Convert.ToDouble((~setptCoolRaw) + 1) / -100;
            TbSetptCool.Text = String.Format("{0:F2}", setptCool) + "°C";

            register.Update(channel, realadresamoduluUC200, 21);
            var acttemp = (short) register.LongValue;
            var actual = Convert.ToDouble((~acttemp) + 1) / -100;
            TbActTemp.Text = String.Format("{0:F2}", actual) + "°C";
            // Only the actual and outdoor temperatures are sent to file, in slots 6 and 7. The
            // correction and setpoint values are shown on the form only.
            file.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", actual), 6);

            register.Update(channel, realadresamoduluUC200, 22);
            var outdoortemp = (short)register.LongValue;
            var outdoor = Convert.ToDouble((~outdoortemp) + 1) / -100;
            TbOutsideTemp.Text = String.Format("{0:F2}", outdoor) + "°C";
            file.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", outdoor), 7);

            // In register 25, bit 0 is tested first, then bit 1, then bit 2. If none of them is
            // set, TbActMode keeps whatever text it had before.
            register.Update(channel, realadresamoduluUC200, 25);
            if ((register.LongValue & 0x1) > 0)
            {
                TbActMode.Text = "Comfort/Day";
            }
            else if ((register.LongValue & 0x2) > 0)
            {
                TbActMode.Text = "Precomfort/Night";
            }
            else if ((register.LongValue & 0x4) > 0)
            {
                TbActMode.Text = "Economy/Depress";
            }

            register.Update(channel, realadresamoduluUC200, 29);
            // The non-short-circuit | evaluates both tests, and the info icon and label appear if
            // either bit 4 or bit 5 of register 29 is set.
            if ((register.LongValue & 0x10) > 0 | (register.LongValue & 0x20) > 0)
            {
                PbOutInfo.Visible = true;
                LbOutInfo.Visible = true;
            }
            else
            {
                PbOutInfo.Visible = false;
                LbOutInfo.Visible = false;
            }
            register.Update(channel, realadresamoduluUC200, 49);
            // The clock registers hold two decimal digits per byte, one per nibble. For register
            // 49 = 0x0459, seconds = 9 + 5*10 = 59 and minutes = 4 + 0*10 = 4, which is padded to
            // "04".
            var seconds = (register.LongValue & 0xF) + ((register.LongValue & 0xF0) >> 4) * 10;
            if (seconds < 10)
            {
                cassec = "0" + Convert.ToString(seconds);
            }
            else
            {
                cassec = Convert.ToString(seconds);
            }
            var minutes = ((register.LongValue & 0xF00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
            if (minutes < 10)
            {
                casmin = "0" + Convert.ToString(minutes);
            }
            else
            {
                casmin = Convert.ToString(minutes);
            }
            register.Update(channel, realadresamoduluUC200, 50);
            // The hour comes from the low byte of register 50 and, unlike minutes and seconds, is
            // not zero-padded, so 9 o'clock shows as "9:05:07". The weekday digit pair sits in the
            // high byte of the same register.
            var hours = (register.LongValue & 0xF) + ((register.LongValue & 0xF0) >> 4) * 10;
            TbRTCTime.Text = Convert.ToString(hours) + ":" + casmin + ":" + cassec;
            var weekday = ((register.LongValue & 0xF00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
            register.Update(channel, realadresamoduluUC200, 51);
            var day = (register.LongValue & 0xF) + ((register.LongValue & 0xF0) >> 4) * 10;
            var month = ((register.LongValue & 0xF00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
            register.Update(channel, realadresamoduluUC200, 52);
            // Only the low byte of register 52 is used as the year, and it is offset from 2000
            // below. For example, 0x24 gives 24, which shows as 2024.
            var year = (register.LongValue & 0xF) + ((register.LongValue & 0xF0) >> 4) * 10;
            // Weekday 1 maps to Monday through 7 to Sunday. Any other value, including 0, leaves
            // TbRTCDay unchanged.
            if (weekday == 1)
            {
                TbRTCDay.Text = "Monday";
            }
            else if (weekday == 2)
            {
                TbRTCDay.Text = "Tuesday";
            }
            else if (weekday == 3)
            {
                TbRTCDay.Text = "Wednesday";
            }
            else if (weekday == 4)
            {
                TbRTCDay.Text = "Thursday";
            }
            else if (weekday == 5)
            {
                TbRTCDay.Text = "Friday";
            }
            else if (weekday == 6)
            {
                TbRTCDay.Text = "Saturday";
            }
            else if (weekday == 7)
            {
                TbRTCDay.Text = "Sunday";
            }
            // Day and month are not padded, so the date shows as, for example, "5.3.2024".
            TbRTCDate.Text = Convert.ToString(day + "." + month + ".") + Convert.ToString(2000 + year);

            // While the checkbox is ticked, each tick copies the PC clock into the synchronization
            // fields, overwriting any values typed there. Day, month and year are not padded, and
            // the weekday is the English DayOfWeek name.
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            register.Update(channel, realadresamoduluUC200, 140);
            var humidityvalue = register.LongValue;
            // Humidity is register 140 in hundredths of a percent read without a sign cast: 4550
            // shows as "45.50%" and is sent to file slot 8.
            double humidity = Convert.ToDouble(humidityvalue) / 100;
            TbActualRH.Text = String.Format("{0:F2}", humidity) + "%";
            file.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", humidity), 8);

            register.Update(channel, realadresamoduluUC200, 1000);
            var uptimeLow = register.LongValue;
            register.Update(channel, realadresamoduluUC200, 1001);
            var uptimeHigh = register.LongValue;
            // Register 1001 supplies the upper 16 bits and register 1000 the lower ones. For
            // example, a high value of 1 and a low value of 5 give 65536 + 5 = 65541.
            uptimeHigh <<= 16;
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimeLow + uptimeHigh);
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite keeps this handler from writing while code fills the combo box. Only
            // changes made while it is set reach the device.
            if (allowwrite)
            {
                // The listed rates map to codes 10 (1200) through 17 (115200). Text matching none
                // of them leaves br at its previous value, and that previous value is written
                // anyway.
                if (CbBaudrate.Text == "1200")
                {
                    br =10;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br =13;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                
                // The code is shifted into the high byte and passed with mask 0xFF00 for register
                // 3. For example, 19200 gives 14 << 8 = 0x0E00.
                var maska = (ushort) (br << 8);
                SetMaskValue(0xFF00, maska, 3);
                // Resetting the background to the normal window color marks the selection as
                // written.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        private void ChangeFormSize(int width, int height)
        {
            // Setting MinimumSize and MaximumSize to the same value stops the user from resizing
            // the form. Only the width gets FormMain.BorderWidth added, while the height is used
            // as given.
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }
        private void iniceprom()
        {
            // Sets bit 0 of register 2 through the same mask call used for the baud rate, with
            // mask and value both 0x0001.
            SetMaskValue(0x0001, 0x0001, 2);
        }
        private void temperature()
        {
            // This reads 9 registers starting at 11, so m100Variables[0] is register 11 and [8] is
            // register 19. Indices 1 and 2 are not shown here. UpdateItem must run after the
            // variables are created and before any GetInt64 call.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // These settings are cast to short and divided by 100 directly. This gives the same
            // signed hundredths scale that ReadingTimer_Tick reaches through its negate-and-divide
            // form.
            var tempCorrectionRaw = (short) m100Variables[0].GetInt64(0, out attr);
            var tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", tempCorrection);

            var dayHeatingTempRaw = (short) m100Variables[3].GetInt64(0, out attr);
            var dayHeatingTemp = Convert.ToDouble(dayHeatingTempRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayHeatingTemp);

            var nightHeatingTempRaw = (short) m100Variables[4].GetInt64(0, out attr);
            var nightHeatingTemp = Convert.ToDouble(nightHeatingTempRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightHeatingTemp);

            var depressionHeatingTempRaw = (short) m100Variables[5].GetInt64(0, out attr);
            var depressionHeatingTemp = Convert.ToDouble(depressionHeatingTempRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressionHeatingTemp);

            var dayCoolingTempRaw = (short) m100Variables[6].GetInt64(0, out attr);
            var dayCoolingTemp = Convert.ToDouble(dayCoolingTempRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", dayCoolingTemp);

            var nightCoolingTempRaw = (short) m100Variables[7].GetInt64(0, out attr);
            var nightCoolingTemp = Convert.ToDouble(nightCoolingTempRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", nightCoolingTemp);

            var depressionCoolingTempRaw = (short) m100Variables[8].GetInt64(0, out attr);
            var depressionCoolingTemp = Convert.ToDouble(depressionCoolingTempRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", depressionCoolingTemp);


            // The second block restarts the indices at zero, so [0] to [3] here are registers 32
            // to 35. Values from the first block must already be read at this point.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            var minRelativeTempCorrectionRaw = (short) m100Variables[0].GetInt64(0, out attr);
            // Only the minimum correction is divided by -100, so its sign is flipped. A raw 300
            // shows as "-3.00".
            var minRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeTempCorrection);
            // The displayed texts of both correction limits are kept in fields, so later code can
            // compare against what was loaded.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            var maxRelativeTempCorrectionRaw = (short) m100Variables[1].GetInt64(0, out attr);
            var maxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxRelativeTempCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            var minUserSettingsTempRaw = (short) m100Variables[2].GetInt64(0, out attr);
            var minUserSettingsTemp = Convert.ToDouble(minUserSettingsTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minUserSettingsTemp);

            var maxUserSettingsTempRaw = (short) m100Variables[3].GetInt64(0, out attr);
            var maxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxUserSettingsTemp);
        }
        private void outputs()
        {
            // Register 9 holds the manual override flags in bits 1 and 2. Register 10 holds the
            // two override values.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            var outtmp = m100Variables[0].GetInt64(0, out attr);
            if ((outtmp & 2) > 0)
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            if ((outtmp & 4) > 0)
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }

            var overtmp = m100Variables[1].GetInt64(0, out attr);

            // The heat value is the low byte and the cool value is the high byte, both unsigned.
            // For example, 0x3214 shows heat 20 and cool 50.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(overtmp & 0xFF);
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((overtmp & 0xFF00) >> 8);
        }
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            var seriale = m100Variables[0].GetInt64(0, out attr);
            // The checks run in order and the last match wins. A value with neither parity bit
            // shows None and overrides both the Even and Mark checks.
            if ((seriale & 0x1) > 0)
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            // For example, a value of 0x11 has both parity bits set and ends as Mark. A value of
            // 0x01 ends as Even.
            if ((seriale & 0x10) > 0)
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            if ((seriale & 0x11) == 0)
            {
                CbSerialPortSettingsParity.Text = "None";
            }
            // Bit 1 alone decides the stop bits, and exactly one of these two branches runs.
            if ((seriale & 0x2) > 0)
            {
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((seriale & 0x2) == 0)
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }
        private void setmodes()
        {
            // In register 45, each of bits 0 to 2 enables a pair of mode buttons, while bits 3 and
            // 4 each enable a single button.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            var presence = m100Variables[0].GetInt64(0, out attr);
            if ((presence & 0x1) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
            }
            if ((presence & 0x2) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
            }
            if ((presence & 0x4) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
            }
            if ((presence & 0x8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
            }
            if ((presence & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
            }

            // Register 22 uses the same bit layout as register 45 but sets which buttons are
            // checked rather than which are enabled.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            presence = m100Variables[0].GetInt64(0, out attr);
            if ((presence & 0x1) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((presence & 0x2) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((presence & 0x4) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((presence & 0x8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((presence & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }
        private void allowedmodes()
        {
            // This reads the same register 45 and bit layout that setmodes uses for enabling. Here
            // the bits set the allowed-mode checkboxes, with bits 0 to 2 each driving two boxes.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            var allowed = m100Variables[0].GetInt64(0, out attr);
            if ((allowed & 0x1) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((allowed & 0x2) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((allowed & 0x4) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((allowed & 0x8) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((allowed & 0x10) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }
        private void presencemode()
        {
            // allowwrite is turned off during the load so the control events it triggers do not
            // write to the device. It is only restored if the reads finish without an
            // exception.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            var presence = m100Variables[0].GetInt64(0, out attr);
            // Bit 0 of register 25, the same bit the timer shows as "Comfort/Day", decides which
            // groups are active. When it is set, groupBox10 and groupBox13 are enabled and
            // groupBox9 and groupBox12 are disabled. When it is clear, the reverse applies.
            if ((presence & 0x1) > 0)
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
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // The digital-input settings also come from register 25, but from its upper bits. Bits
            // 8 and 9 hold regulation enable for DI1 and DI2, and bits 10 and 11 hold the normal
            // state, where a set bit means normally open.
            var regDI = m100Variables[0].GetInt64(0, out attr);
            if ((regDI & 0x100) > 0)
            {
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI1.Text = "Regulation disable";
            }
            if ((regDI & 0x200) > 0)
            {
                CbInputsDI1regulationDI2.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI2.Text = "Regulation disable";
            }
            if ((regDI & 0x400) > 0)
            {
                CbInputsNormalStateDI1.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI1.Text = "Normally close";
            }
            if ((regDI & 0x800) > 0)
            {
                CbInputsNormalStateDI2.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI2.Text = "Normally close";
            }
        }
    }
}
