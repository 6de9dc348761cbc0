/*
 * Polls a controller module over `channel` at address `realadresamoduluUC200` and shows what it
 * reads on the form, and loads the settings tab pages from the same device. `ReadingTimer_Tick` is
 * the periodic poll: it re-points one `Register` at a series of addresses and decodes each value
 * as bit flags, signed bytes, hundredths or BCD clock digits, then writes labels, status-strip
 * items and the `popis` slots. Each tab loader registers a block with
 * `CreateAndRegisterVariables100`, refreshes it with `mDriver.UpdateItem(mStatusItem)`, and only
 * then reads `m100Variables` by index, and that order has to be kept. Writes go through
 * `SetMaskValue`, and the baud-rate write is gated by `allowwrite` so that loading the form does
 * not send values back.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class Form_id_0331_fw_0201 : Form
    {
        /// <summary>
        /// Opens a non-modal register list for the current module. Its only difference from the
        /// "open setting file" handler is the final `false` argument, and several such windows can
        /// be open at once.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList formRegList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, false);
            formRegList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same constructor call as the create handler but with `true` as the last argument.
            // `Show` is non-modal, so this handler returns straight away.
            FormRegisterList formRegList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, true);
            formRegList.Show();
        }

        /// <summary>
        /// Reloads everything the user can see: `readsettings` runs first, then both tab-change
        /// handlers are called directly so that the currently selected page of each tab control
        /// reloads its own values.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Expands the form to its wide layout. The exact, case-sensitive user name "service" gets
        /// a taller 720x630 window with the initialization group shown; any other user gets
        /// 720x515.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Sized first for a normal user; the service branch below overrides this size.
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Collapses the form to its narrow 310-pixel layout and always hides the initialization
        /// group, whichever user expanded it.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Each tick polls the controller once. Register 3 comes first because its ErrorValue sets
        /// the connection indicator and its COMMISSIONING flag; INIT comes from register 2.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // `reg` is reused for every later read in this tick through `Update`, so after this
            // block its `LongValue` always belongs to the address most recently passed.
            Register reg = new Register(channel, realadresamoduluUC200, 3);
            Register init = new Register(channel, realadresamoduluUC200, 2);
            // A new `popis` is built on every tick, so its slots hold only what this tick writes
            // into them.
            Popis popis = new Popis();
            // Only an `ErrorValue` of exactly 1 counts as disconnected. Every other value shows
            // "Connected...", and decoding goes on either way.
            if (reg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 8 of register 2 shows the INIT indicator and bit 15 (0x8000) of register 3 shows
            // COMMISSIONING.
            if ((init.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((reg.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            ///prve registre stav
            reg.Update(channel, realadresamoduluUC200, 4);
            // Register 4 goes into the `uptime` field only. The status bar uptime further down is
            // built from registers 1000 and 1001 instead.
            uptime = Convert.ToInt32(reg.LongValue);
            ///digitalne vstupy ///////////////////////
            reg.Update(channel, realadresamoduluUC200, 7);
            if ((reg.LongValue & 0x100) > 0)
            {
                btdi1.BackColor = System.Drawing.Color.LightGreen;
                // The last argument is the slot index in popis. This method fills slots 0, 1, 2, 4,
                // 5, 6, 7 and 8, and slot 3 is not written here.
                popis.Update(channel, realadresamoduluUC200, "1", 0);
            }
            else
            {
                btdi1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUC200, "0", 0);
            }
            if ((reg.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUC200, "1", 1);
            }
            else
            {
                btdi2.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUC200, "0", 1);
            }
            ///komparator
            if ((reg.LongValue & 0x1) > 0)
            {
                btoutheat.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUC200, "1", 2);
            }
            else
            {
                btoutheat.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUC200, "0", 2);
            }


            /// pid ---------------------------------
            reg.Update(channel, realadresamoduluUC200, 8);
            // The `Int16` cast sign-extends, but masking with 0xFF keeps only the low byte. The
            // `sbyte` cast then reads it as -128..127.
            long x = ((Int16)reg.LongValue) & 0x00FF;
            sbyte h = (sbyte)x;
            TbPIDHeat.Text = Convert.ToString(h) + "%";
            popis.Update(channel, realadresamoduluUC200, System.Convert.ToString(h), 4);

            reg.Update(channel, realadresamoduluUC200, 8);
            // With a negative `Int16` the sign bits are set above bit 15, but the 0xFF00 mask
            // drops them. After the shift by 8 only the original high byte remains.
            long y = ((Int16)reg.LongValue) & 0xFF00;
            y = y >> 8;
            sbyte k = (sbyte)y;
            TbPIDCool.Text = Convert.ToString(k) + "%";
            popis.Update(channel, realadresamoduluUC200, System.Convert.ToString(k), 5);
            /// aktualne hodnoty na jednotke - setpointy -------------------------------------
            reg.Update(channel, realadresamoduluUC200, 12);
            // Temperatures are signed hundredths of a degree. Because `~raw + 1` equals `-raw`,
            // dividing by -100 gives raw/100. For example, raw -250 becomes 250, then 250 / -100 =
            // -2.50, shown as "-2.50°C".
            long rawTempCorrection = ((Int16)reg.LongValue);
            Double tempCorrection = (Convert.ToDouble(~rawTempCorrection + 1)) / -100;
            TbSetTempCorr.Text = Convert.ToString(String.Format("{0:F2}", tempCorrection)) + "°C";

            reg.Update(channel, realadresamoduluUC200, 13);
            long rawHeatSetpoint = ((Int16)reg.LongValue);
            Double heatSetpoint = (Convert.ToDouble(~rawHeatSetpoint + 1)) / -100;
            TbSetptHeat.Text = Convert.ToString(String.Format("{0:F2}", heatSetpoint)) + "°C";

            reg.Update(channel, realadresamoduluUC200, 14);
            long rawCoolSetpoint = ((Int16)reg.LongValue);
            Double coolSetpoint = (Convert.ToDouble(~rawCoolSetpoint + 1)) / -100;
            TbSetptCool.Text = Convert.ToString(String.Format("{0:F2}", coolSetpoint)) + "°C";

            reg.Update(channel, realadresamoduluUC200, 21);
            long rawActualTemp = ((Int16)reg.LongValue);
            Double actualTemp = (Convert.ToDouble(~rawActualTemp + 1)) / -100;
            TbActTemp.Text = Convert.ToString(String.Format("{0:F2}", actualTemp)) + "°C";
            popis.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", actualTemp), 6);

            reg.Update(channel, realadresamoduluUC200, 22);
            long rawOutsideTemp = ((Int16)reg.LongValue);
            Double outsideTemp = (Convert.ToDouble(~rawOutsideTemp + 1)) / -100;
            TbOutsideTemp.Text = Convert.ToString(String.Format("{0:F2}", outsideTemp)) + "°C";
            popis.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", outsideTemp), 7);

            // Mode bits are tested in order Comfort, Precomfort, Economy, so the lowest set bit
            // wins. If none of the three bits is set, `TbActMode` keeps whatever text it had from
            // the previous tick.
            reg.Update(channel, realadresamoduluUC200, 25);
            if ((reg.LongValue & 0x1) > 0)
                TbActMode.Text = "Comfort/Day";
            else if ((reg.LongValue & 0x2) > 0)
                TbActMode.Text = "Precomfort/Night";
            else if ((reg.LongValue & 0x4) > 0)
                TbActMode.Text = "Economy/Depress";

            reg.Update(channel, realadresamoduluUC200, 29);
            // The info icon and label are shown when either bit 0x10 or bit 0x20 of register 29 is
            // set. The non-short-circuit `|` still gives the same result here.
            if (((reg.LongValue & 0x10) > 0) | ((reg.LongValue & 0x20) > 0))
            {
                PbOutInfo.Visible = true;
                LbOutInfo.Visible = true;
            }
            else
            {
                PbOutInfo.Visible = false;
                LbOutInfo.Visible = false;
            }
            /// real time clock
            reg.Update(channel, realadresamoduluUC200, 49);
            double seconds = (reg.LongValue & 0xf) + (((reg.LongValue & 0xf0) >> 4) * 10);
            // Seconds and minutes below 10 get a leading "0". Hours are not padded, so 9:05:07 is
            // shown rather than 09:05:07.
            if (seconds < 10)   //pridanie 0 pred cislice suvisiace s casom
                cassec = "0" + Convert.ToString(seconds);
            else
                cassec = Convert.ToString(seconds);
            double minutes = ((reg.LongValue & 0xf00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);
            if (minutes < 10)
                casmin = "0" + Convert.ToString(minutes);
            else
                casmin = Convert.ToString(minutes);

            reg.Update(channel, realadresamoduluUC200, 50);
            double hours = (reg.LongValue & 0xf) + (((reg.LongValue & 0xf0) >> 4) * 10);
            TbRTCTime.Text = Convert.ToString(hours) + ":" + casmin + ":" + cassec;

            // The day of week sits in the high byte of register 50, which is the same register as
            // the hours.
            double dayOfWeek = ((reg.LongValue & 0xf00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);

            reg.Update(channel, realadresamoduluUC200, 51);
            double day = (reg.LongValue & 0xf) + (((reg.LongValue & 0xf0) >> 4) * 10);
            double month = ((reg.LongValue & 0xf00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);

            reg.Update(channel, realadresamoduluUC200, 52);
            // Only the low BCD byte of register 52 is used as a two-digit year. 2000 is added to
            // it when the date is built below.
            double year = (reg.LongValue & 0xf) + (((reg.LongValue & 0xf0) >> 4) * 10);
            // Only values 1..7 are mapped, with 1 as Monday. Any other value leaves `TbRTCDay`
            // unchanged from the previous tick.
            if (dayOfWeek == 1)
                TbRTCDay.Text = "Monday";
            else if (dayOfWeek == 2)
                TbRTCDay.Text = "Tuesday";
            else if (dayOfWeek == 3)
                TbRTCDay.Text = "Wednesday";
            else if (dayOfWeek == 4)
                TbRTCDay.Text = "Thursday";
            else if (dayOfWeek == 5)
                TbRTCDay.Text = "Friday";
            else if (dayOfWeek == 6)
                TbRTCDay.Text = "Saturday";
            else if (dayOfWeek == 7)
                TbRTCDay.Text = "Sunday";

            // The date is built as day.month.year with no zero padding. For example, day 5, month
            // 3 and year byte 0x21 give "5.3.2021".
            TbRTCDate.Text = Convert.ToString(day.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);

            ///update hodnot pccasu do formulara
            if (ChbSynchronizePCTime.Checked == true)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            reg.Update(channel, realadresamoduluUC200, 140);
            // Humidity is not cast to `Int16`, so it is read as an unsigned value in hundredths of
            // a percent. For example, 4550 is shown as "45.50%".
            long rawHumidity = (reg.LongValue);
            Double humidity = (Convert.ToDouble(rawHumidity) / 100);
            TbActualRH.Text = Convert.ToString(String.Format("{0:F2}", humidity)) + "%";
            popis.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", humidity), 8);

            // The status bar uptime is a 32-bit count split across two registers, with the low
            // word at 1000 and the high word at 1001. A high word of 1 and a low word of 5 give
            // 65536 + 5 = 65541.
            reg.Update(channel, realadresamoduluUC200, 1000);
            long uptimeLow = (reg.LongValue);

            reg.Update(channel, realadresamoduluUC200, 1001);
            long uptimeHigh = (reg.LongValue) << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimeLow + uptimeHigh);
        }

        /// <summary>
        /// Writes the chosen baud rate to the device, but only while `allowwrite` is true. Changes
        /// to `CbBaudrate` made while it is false, such as during loading, are not sent.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Maps each listed rate to a code from 10 (1200) up to 17 (115200). If the text
                // matches none of them, `br` keeps its earlier value and that value is written.
                if (CbBaudrate.Text == "1200")
                    br = 10;
                if (CbBaudrate.Text == "2400")
                    br = 11;
                if (CbBaudrate.Text == "4800")
                    br = 12;
                if (CbBaudrate.Text == "9600")
                    br = 13;
                if (CbBaudrate.Text == "19200")
                    br = 14;
                if (CbBaudrate.Text == "38400")
                    br = 15;
                if (CbBaudrate.Text == "57600")
                    br = 16;
                if (CbBaudrate.Text == "115200")
                    br = 17;

                // The code is moved into the high byte to line up with the 0xFF00 mask for
                // register 3. For example, 9600 gives 13 << 8 = 0x0D00.
                UInt16 braud = Convert.ToUInt16(br << 8);
                SetMaskValue(0xFF00, braud, 3);

                // Resets the combo box background to the normal window colour once the value has
                // been sent.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Fixes the window to one size: minimum, maximum and current size are all set to the same
        /// value, so the user cannot resize it. Only the width gets `FormMain.BorderWidth` added.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Sets bit 0 of register 2 through mask 0x0001. Bit 8 of that same register drives the
        /// INIT indicator in the timer tick.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(0x0001, 1, 2);
        }

        /// <summary>
        /// Loads the temperature page from two blocks. After `CreateAndRegisterVariables100(11, 9)`
        /// it reads indices 0 and 3 to 8; indices 1 and 2 are not used. The second block starts
        /// again at index 0.
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 9);
            // `UpdateItem` has to run after registering the block and before any `GetInt64`, or
            // the reads see a block that has not been refreshed.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // Casting to `Int16` turns the low 16 bits into a signed value. For example, 0xFF06
            // becomes -250, which is shown as "-2.50".
            long rawTempCorrection = ((Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double tempCorrection = (Convert.ToDouble(rawTempCorrection) / 100);
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", tempCorrection);

            long rawDayHeating = ((Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double dayHeating = (Convert.ToDouble(rawDayHeating) / 100);
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayHeating);

            long rawNightHeating = ((Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double nightHeating = (Convert.ToDouble(rawNightHeating) / 100);
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightHeating);

            long rawDepressionHeating = ((Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double depressionHeating = (Convert.ToDouble(rawDepressionHeating) / 100);
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressionHeating);

            long rawDayCooling = ((Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double dayCooling = (Convert.ToDouble(rawDayCooling) / 100);
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", dayCooling);

            long rawNightCooling = ((Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double nightCooling = (Convert.ToDouble(rawNightCooling) / 100);
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", nightCooling);

            long rawDepressionCooling = ((Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double depressionCooling = (Convert.ToDouble(rawDepressionCooling) / 100);
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", depressionCooling);

            // Registers a new block. From here on, `m100Variables[0]` and the following indices
            // refer to this block, not to the one above.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            long rawMinRelativeCorrection = ((Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double minRelativeCorrection = (Convert.ToDouble(rawMinRelativeCorrection) / -100);
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeCorrection);
            // The formatted text is kept in `valueminreltempcorr`, exactly as displayed, with two
            // decimals.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            long rawMaxRelativeCorrection = ((Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double maxRelativeCorrection = (Convert.ToDouble(rawMaxRelativeCorrection) / 100);
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxRelativeCorrection);
            // Like the minimum value, the maximum is stored as its displayed two-decimal text in
            // `valuemaxreltempcorr`.
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            long rawMinUserSetting = ((Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double minUserSetting = (Convert.ToDouble(rawMinUserSetting) / 100);
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minUserSetting);

            long rawMaxUserSetting = ((Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            double maxUserSetting = (Convert.ToDouble(rawMaxUserSetting) / 100);
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxUserSetting);
        }


        /// <summary>
        /// Loads the output page from a two-register block. Index 0 holds the manual override flags
        /// and index 1 holds two byte values.
        /// </summary>
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long value = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));

            // Bit 0x2 is manual overheat, bit 0x4 is manual overcool and bit 0x20 is manual
            // changeover. The other bits of index 0 are ignored here.
            if ((value & 0x2) > 0)
                ChbManualOverheat.Checked = true;
            else
                ChbManualOverheat.Checked = false;
            if ((value & 0x4) > 0)
                ChbManualOverCool.Checked = true;
            else
                ChbManualOverCool.Checked = false;
            if ((value & 0x20) > 0)
                ChbManualChangeOver.Checked = true;
            else
                ChbManualChangeOver.Checked = false;
            value = (((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            // Index 1 is split into bytes: the low byte is the overheat value and the high byte is
            // the overcool value. For example, 0x3219 shows 25 and 50. This value is not cast to
            // `Int16`, so neither byte is treated as signed.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(value & 0xff);
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((value & 0xFF00) >> 8);
        }


        /// <summary>
        /// Loads parity and stop bits from one register. Every case writes a parity text and a
        /// stop-bits text, so the combo boxes always reflect the device.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long value = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            // Parity is checked in order, so Mark (bit 4) overrides Even (bit 0). "None" is shown
            // when neither parity bit is set.
            if ((value & 1) > 0)
                CbSerialPortSettingsParity.Text = "Even";
            if ((value & 0x10) > 0)
                CbSerialPortSettingsParity.Text = "Mark";
            if ((value & 0x11) == 0)
                CbSerialPortSettingsParity.Text = "None";

            // Bit 1 alone selects the stop bits, and the two tests below cover every value between
            // them: set means "Two", clear means "One".
            if ((value & 2) > 0)
                CbSerialPortSettingsStopBits.Text = "Two";
            if ((value & 2) == 0)
                CbSerialPortSettingsStopBits.Text = "One";
        }

        /// <summary>
        /// Has two steps. First it enables or disables each presence-mode radio button and its
        /// icons from the allowed-modes register. Then it ticks the buttons from the actual-mode
        /// register.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long value = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            // Each allowed bit controls a pair of equivalent buttons: bit 0 covers Day and
            // Comfort, bit 1 Night and Precomfort, bit 2 Depression and Economy, bit 3 Auto and
            // bit 4 Party.
            if ((value & 1) > 0)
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
            if ((value & 2) > 0)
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
            if ((value & 4) > 0)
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
            if ((value & 8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((value & 0x10) > 0)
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
            ////////////////////////////////ACTUAL MODES////////////////////////
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            value = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            // Uses the same bit-to-pair layout as the allowed-mode block, and each bit both checks
            // and clears its buttons. A mode that is not allowed can still end up checked even
            // though its button is disabled.
            if ((value & 1) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((value & 2) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((value & 4) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((value & 8) > 0)
                Rb_PresenceMode_SET_Auto.Checked = true;
            else
                Rb_PresenceMode_SET_Auto.Checked = false;
            if ((value & 0x10) > 0)
                Rb_PresenceMode_SET_Party.Checked = true;
            else
                Rb_PresenceMode_SET_Party.Checked = false;
        }

        /// <summary>
        /// Reads the same allowed-modes block as `setmodes`, but shows it as checkboxes, using the
        /// same bit pairing from 0x1 to 0x10.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long value = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            if ((value & 1) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((value & 2) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((value & 4) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((value & 8) > 0)
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            else
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            if ((value & 0x10) > 0)
                Chb_PresenceMode_Allowed_Party.Checked = true;
            else
                Chb_PresenceMode_Allowed_Party.Checked = false;
        }

        /// <summary>
        /// Maps bits 0 to 8 and bit 10 of the block to edit-permission checkboxes. Bit 9 (0x200)
        /// and any higher bits are not shown here.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long value = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            if ((value & 1) > 0)
                Chb_EditModes_TempCorrection.Checked = true;
            else
                Chb_EditModes_TempCorrection.Checked = false;

            if ((value & 2) > 0)
                Chb_EditModes_DayTemp.Checked = true;
            else
                Chb_EditModes_DayTemp.Checked = false;

            if ((value & 4) > 0)
                Chb_EditModes_NightTemp.Checked = true;
            else
                Chb_EditModes_NightTemp.Checked = false;

            if ((value & 8) > 0)
                Chb_EditModes_DepressTemp.Checked = true;
            else
                Chb_EditModes_DepressTemp.Checked = false;

            if ((value & 0x10) > 0)
                Chb_EditModes_CoolingDayTemp.Checked = true;
            else
                Chb_EditModes_CoolingDayTemp.Checked = false;

            if ((value & 0x20) > 0)
                Chb_EditModes_CoolingNightTemp.Checked = true;
            else
                Chb_EditModes_CoolingNightTemp.Checked = false;

            if ((value & 0x40) > 0)
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            else
                Chb_EditModes_CoolingDepressTemp.Checked = false;

            if ((value & 0x80) > 0)
                Chb_EditModes_Time.Checked = true;
            else
                Chb_EditModes_Time.Checked = false;

            if ((value & 0x100) > 0)
                Chb_EditModes_PresenceMode.Checked = true;
            else
                Chb_EditModes_PresenceMode.Checked = false;

            if ((value & 0x400) > 0)
                Chb_EditModes_TimeProgram.Checked = true;
            else
                Chb_EditModes_TimeProgram.Checked = false;
        }

        /// <summary>
        /// Enables one group of each pair from bit 0 of the mode register: when it is set, groups
        /// 10 and 13 are enabled, and otherwise groups 9 and 12 are. Exactly one group of each pair
        /// is enabled.
        /// </summary>
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            // `allowwrite` is cleared while the page changes and then set back to its earlier
            // value rather than to true. This keeps the caller's setting when this method is
            // called during a load.
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long value = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            if ((value & 1) > 0)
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
        /// Reads the same register block as `presencemode` (25, 1), but uses bits 8 to 11. Bits 8
        /// and 9 give the regulation setting of each digital input, and bits 10 and 11 give each
        /// input's normal state.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long value = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.OriginalNotAlarmOrEvent, out attr, ValueTransformation.DoNotCare));
            if ((value & 0x100) > 0)
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            else
                CbInputsDI1regulationDI1.Text = "Regulation disable";

            if ((value & 0x200) > 0)
                CbInputsDI1regulationDI2.Text = "Regulation enable";
            else
                CbInputsDI1regulationDI2.Text = "Regulation disable";

            // A set bit means "Normally open" and a clear bit "Normally close". The same rule
            // applies to the second input through bit 0x800.
            if ((value & 0x400) > 0)
                CbInputsNormalStateDI1.Text = "Normally open";
            else
                CbInputsNormalStateDI1.Text = "Normally close";

            if ((value & 0x800) > 0)
                CbInputsNormalStateDI2.Text = "Normally open";
            else
                CbInputsNormalStateDI2.Text = "Normally close";
        }
    }
}
