/*
 * Polls one field module over a bus channel on every timer tick and shows its state on the form,
 * and loads or writes its settings through handler methods. ReadingTimer_Tick reuses one Register
 * object, Rd16, and calls Update on it for each register number in turn. Each state also goes to
 * newPopis.Update under a fixed index from 0 to 12. The settings loaders (temperature, fanmode,
 * outputs) call CreateAndRegisterVariables100 and mDriver.UpdateItem before reading m100Variables.
 * Handlers that write or edit a value turn ReadingTimer off first, so a tick cannot overwrite what
 * they are doing, and turn it back on afterwards.
 */
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Threading;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Caldelio
{
    public partial class FormFC010_fw_0019 : System.Windows.Forms.Form
    {      

        // Changing the size of the window
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The wide layout is 715 wide and 515 high; ChangeFormSize adds the border width to
            // the 715.
            ChangeFormSize(715, 515);
            this.PbMaxSize.Visible = false;
            this.PbMinSize.Visible = true;

            // Service mode allowed (hidden)
            if (FormMain.programuser == "service")
            {
                // The service user gets a taller window so that the initialization group, hidden
                // in every other case, fits below the tabs.
                ChangeFormSize(715, 640);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Returns to the narrow 310-wide layout and always hides the initialization group, so a
        /// later widen by a non-service user does not show it.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            this.PbMinSize.Visible = false;
            this.PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        // Reading timer
        private void ReadingTimer_Tick(System.Object sender, System.EventArgs e)
        {
            // BUS Status
            // ==========

            Register Rd16 = new Register(channel, realadresamoduluFC010, 3);
            // Rd16 starts on register 3 and init on register 2. An ErrorValue of 1 on Rd16 is the
            // only test of the bus link for the whole tick; the reads below go ahead even when it
            // fails.
            Register init = new Register(channel, realadresamoduluFC010, 2);
            Popis newPopis = new Popis();

            if (Rd16.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Register 2 bit 8 shows the INIT indicator and register 3 bit 15 the commissioning
            // indicator.
            if ((init.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            if ((Rd16.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            // Inputs
            // ======

            Rd16.Update(channel, realadresamoduluFC010, 7);
            // Each Update reloads Rd16 for the given register number, so every bit test below
            // refers to the most recent Update. Register 7 holds the inputs in bits 8 and 9 (256,
            // 512) and the outputs in bits 0 to 4. For example, 0x0105 lights DI1, heat and fan 1.
            if ((Rd16.LongValue & 256) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                // The last argument is the slot index: 0 and 1 for the inputs, 2 to 6 for the
                // outputs, then 7 to 12 for the values further down.
                newPopis.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 0);
            }
            if ((Rd16.LongValue & 512) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 1);
            }

            // Outputs
            // =======

            if ((Rd16.LongValue & 1) > 0)
            {
                // Bits 0 to 4 of the same register 7 value drive heat, cool and fans 1 to 3, as
                // slots 2 to 6.
                btoutheat.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 2);
            }
            if ((Rd16.LongValue & 2) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 3);
            }
            if ((Rd16.LongValue & 4) > 0)
            {
                btoutfan1.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 4);
            }
            else
            {
                btoutfan1.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 4);
            }
            if ((Rd16.LongValue & 8) > 0)
            {
                btoutfan2.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 5);
            }
            else
            {
                btoutfan2.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 5);
            }
            if ((Rd16.LongValue & 16) > 0)
            {
                btoutfan3.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 6);
            }
            else
            {
                btoutfan3.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 6);
            }

            // Latch
            if (tabControl1.SelectedIndex == 4)
            {
                // Register 32 is read only while tab index 4 is shown. On other tabs the latch
                // buttons keep the colours from their last read.
                Rd16.Update(channel, realadresamoduluFC010, 32);
                if ((Rd16.LongValue & 1) > 0)
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }
                if ((Rd16.LongValue & 2) > 0)
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.Empty;
                }
            }

            // Clock
            // =====

            Rd16.Update(channel, realadresamoduluFC010, 49);
            // Register 49 holds BCD digits: the low nibble is the units and the next nibble the
            // tens. Seconds are in the low byte and minutes in the high byte. For example, 0x4537
            // gives minute 45 and second 37. Values under 10 get a leading zero in cassec and
            // casmin.
            double ssecond = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            if (ssecond < 10)
            {
                cassec = "0" + Convert.ToString(ssecond);
            }
            else
            {
                cassec = Convert.ToString(ssecond);
            }

            double sminute = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
            if (sminute < 10)
            {
                casmin = "0" + Convert.ToString(sminute);
            }
            else
            {
                casmin = Convert.ToString(sminute);
            }

            Rd16.Update(channel, realadresamoduluFC010, 50);
            // Register 50 has the hour in its low byte (not zero-padded, so 0x0907 shows as "7:…")
            // and the weekday in its high byte.
            double shour = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(shour) + ":" + casmin + ":" + cassec;

            double sday = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;

            Rd16.Update(channel, realadresamoduluFC010, 51);
            // Register 51 has the day of the month in the low byte and the month in the high byte.
            // Register 52 has a two-digit year in its low byte, which is added to 2000.
            double sdaynumber = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            double month = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;

            Rd16.Update(channel, realadresamoduluFC010, 52);
            double year = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;

            // Weekday 1 is Monday and 7 is Sunday. Any other value leaves Tb_RTC_Day showing its
            // previous text.
            if (sday == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (sday == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (sday == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (sday == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (sday == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (sday == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (sday == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }
            // For example, 0x0312 in register 51 and 0x0024 in register 52 give "12.3.2024", with
            // no zero padding on the day or month.
            Tb_RTC_Date.Text = Convert.ToString(sdaynumber.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);

            //Synchronize time
            if (ChbSynchronizePCTime.Checked)
            {
                // While the box is checked, the sync fields track the PC clock on every tick. Only
                // hour, minute and second are padded to two digits. The weekday is the English
                // DayOfWeek name, such as "Monday".
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            // PID
            // ===

            Rd16.Update(channel, realadresamoduluFC010, 8);
            // The low byte of register 8 is read as a signed byte. For example, 0x00F6 is 246,
            // which becomes -10 as an sbyte and shows as "-10%".
            long heatRaw = (Int16)Rd16.LongValue & 0x00ff;
            sbyte heatOutput = (sbyte)heatRaw;
            TbPIDHeat.Text = Convert.ToString(heatOutput) + "%";
            newPopis.Update(channel, realadresamoduluFC010, Convert.ToString(heatOutput), 7);

            Rd16.Update(channel, realadresamoduluFC010, 8);
            // The cast to Int16 sign-extends, but masking with 0xff00 keeps only bits 8 to 15.
            // After the shift the value is 0 to 255, and the sbyte cast makes it signed again. For
            // example, 0x3200 gives 50.
            long coolRaw = (Int16)Rd16.LongValue & 0xff00;
            coolRaw >>= 8;
            sbyte coolOutput = (sbyte)coolRaw;
            TbPIDCool.Text = Convert.ToString(coolOutput) + "%";
            newPopis.Update(channel, realadresamoduluFC010, Convert.ToString(coolOutput), 8);

            Rd16.Update(channel, realadresamoduluFC010, 9);
            // The fan speed is the signed low byte of register 9.
            long ci = (Int16)Rd16.LongValue & 0x00ff;
            sbyte cis = (sbyte)ci;
            TbFanspeed.Text = Convert.ToString(cis);
            newPopis.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);

            // UC Communication state
            // ======================

            if ((Rd16.LongValue & 0) >> 8 == 0)
            {
                // Rd16 still holds register 9; its high byte carries the communication state code.
                TbUCcommstate.Text = "OK";
                newPopis.Update(channel, realadresamoduluFC010, "0", 10);
            }

            if (((Rd16.LongValue & 0xff00) >> 8) == 1)
            {
                // Codes 1 to 3 in the high byte of register 9 each set their own text. For
                // example, 0x0205 gives "MB exception", and 2 goes to slot 10.
                TbUCcommstate.Text = "Timeout";
                newPopis.Update(channel, realadresamoduluFC010, "1", 10);
            }

            if (((Rd16.LongValue & 0xff00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                newPopis.Update(channel, realadresamoduluFC010, "2", 10);
            }

            if (((Rd16.LongValue & 0xff00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                newPopis.Update(channel, realadresamoduluFC010, "3", 10);
            }

            // Temperature
            // ===========

            Rd16.Update(channel, realadresamoduluFC010, 21);
            // The value is read as a signed 16-bit number in hundredths of a degree. ~x + 1 is -x,
            // and dividing by -100 gives x/100. For example, a raw 2150 gives -2150 / -100, which
            // is 21.50 °C, and 0xFF9C (-100) gives -1.00 °C.
            var actualTempRaw = (Int16)Rd16.LongValue;
            double actualTemp = Convert.ToDouble(~(actualTempRaw) + 1) / -100;
            TbActTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
            newPopis.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", actualTemp), 11);

            Rd16.Update(channel, realadresamoduluFC010, 22);
            var isl16outside = (Int16)Rd16.LongValue;
            double isll16outside = Convert.ToDouble(~(isl16outside) + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", isll16outside) + "°C";
            newPopis.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", isll16outside), 12);

            // Bit 0 of register 26 picks the set of names: clear gives Comfort, Precomfort and
            // Economy, and set gives Day, Night and Depress. Register 25 is read in both branches.
            // Its lowest set bit among bits 0 to 2 chooses the name, and if none is set the text
            // stays as before.
            Rd16.Update(channel, realadresamoduluFC010, 26);
            if ((Rd16.LongValue & 1) == 0)
            {
                Rd16.Update(channel, realadresamoduluFC010, 25);
                if ((Rd16.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((Rd16.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((Rd16.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }
            else if ((Rd16.LongValue & 1) > 0)
            {
                Rd16.Update(channel, realadresamoduluFC010, 25);
                if ((Rd16.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Day";
                }
                else if ((Rd16.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Night";
                }
                else if ((Rd16.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Depress";
                }
            }

            // UC Slave comm state
            // ===================

            if ((Rd16.LongValue & 0xff00) >> 8 == 0)
            {
                // Both branches above end with register 25 in Rd16, so its high byte is the value
                // appended after the communication text.
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                // A non-zero high byte is appended as a code. For example, 0x0401 adds ",ERR4"
                // after the text set from register 9.
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((Rd16.LongValue & 0xff00) >> 8);
            }

            Rd16.Update(channel, realadresamoduluFC010, 13);
            var heatSetpointRaw = (Int16)Rd16.LongValue;
            // Registers 13, 14 and 12 use the same hundredths conversion as the temperatures
            // above. For example, a raw 2200 gives "22.00°C".
            double heatSetpoint = Convert.ToDouble(~(heatSetpointRaw) + 1) / -100;
            TbSetptHeat.Text = string.Format("{0:F2}", heatSetpoint) + "°C";

            Rd16.Update(channel, realadresamoduluFC010, 14);
            var coolSetpointRaw = (Int16)Rd16.LongValue;
            double coolSetpoint = Convert.ToDouble(~(coolSetpointRaw) + 1) / -100;
            TbSetptCool.Text = string.Format("{0:F2}", coolSetpoint) + "°C";

            Rd16.Update(channel, realadresamoduluFC010, 12);
            var tempCorrectionRaw = (Int16)Rd16.LongValue;
            double tempCorrection = Convert.ToDouble(~(tempCorrectionRaw) + 1) / -100;
            TbSetTempCorr.Text = string.Format("{0:F2}", tempCorrection) + "°C";

            // Write to EEPROM done

            Rd16.Update(channel, realadresamoduluFC010, 6);

            // The raw value of register 6 is shown unchanged as text.
            PictureEepromWrite.Text = Rd16.LongValue.ToString();

            // Uptime
            // ======

            Rd16.Update(channel, realadresamoduluFC010, 1000);
            // Register 1000 is the low word and register 1001 the high word of a 32-bit counter.
            // For example, a low word of 5 and a high word of 2 give 2 × 65536 + 5 = 131077.
            var lowWord = Rd16.LongValue;
            Rd16.Update(channel, realadresamoduluFC010, 1001);
            var highWord = Rd16.LongValue << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(lowWord + highWord);

        }

        // Communication baudrate
        private void CbBaudrate_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Nothing is written unless allowwrite is true. Text not in the list leaves br at
            // whatever value it held before.
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 10;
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
                    br = 13;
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
                // The code goes into the high byte, and only the 0xff00 bits of register 3 are
                // written. For example, "9600" gives 13, which is 0x0D00.
                ushort hodnota = (ushort)(br << 8);
                this.SetMaskValue(0xff00, hodnota, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        //Function chagne size of window
        private void ChangeFormSize(int width, int height)
        {
            // Minimum, maximum and current size are set to the same value, which fixes the window
            // at that size. Size is set last so that it falls within the new limits.
            this.MinimumSize = new Size((width + FormMain.BorderWidth), height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        // Tab3

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            // Both tab button handlers here delegate to methods defined elsewhere in the class;
            // this one calls writealltoeeprom and BtSynchronize_Click calls TimeSynchronize.
            writealltoeeprom();
        }

        /// <summary>
        /// Sets bit 4 of register 2 and waits 500 ms on the UI thread. It then reads the first
        /// value of the block that starts at 2 and checks its bit 10 (0x0400). The timer is off
        /// during this, so no tick can interleave with the check.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            SetMaskValue(0x0010, 0x0010, 2);

            Thread.Sleep(500);

            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            // If bit 10 is set, readsettings reloads the form from the device and OK is logged; if
            // it is clear, only ERROR is logged.
            var hodnotaVO8 = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotaVO8 & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }

            ReadingTimer.Enabled = true;
        }

        // Temperature
        //-------------------------

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        // Outside temp

        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Pauses polling while the box is edited, so a tick cannot replace the user's text.
            // The unit suffix is stripped so the number parses, and lastvalue keeps the text to
            // restore if the input is rejected.
            this.ReadingTimer.Enabled = false;
            TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°", "");
            TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("C", "");
            lastvalue = TbOutsideTemp.Text;
        }

        /// <summary>
        /// Any key stops the timer, but only Return commits. The timer comes back on after Return
        /// or a parse error; other keys leave it off until TbOutsideTemp_Leave.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and greater than -200.
                    // Parsing follows the current culture's decimal separator, and text that does
                    // not parse throws and reaches the catch.
                    if (((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths and written with the full 16-bit mask.
                        // For example, "21.5" gives 2150 and "-5.5" gives -550.
                        long longvalue = (Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                        SetMaskValue(0xffff, longvalue, 21);
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbOutsideTemp.Text = lastvalue;
                    }
                    this.ReadingTimer.Enabled = true;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
                this.ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the same range check and write as Return does in TbOutsideTemp_KeyDown. It
        /// always turns the timer back on, whether the write succeeds, is rejected or throws.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    long longvalue = (Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                    SetMaskValue(0xffff, longvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
            this.ReadingTimer.Enabled = true;
        }

        private void iniceprom()
        {
            // Sets only bit 0 of register 2 through the mask.
            SetMaskValue(0x0001, 0x0001, 2);
        }

        private void temperature()
        {
            // Reads a block of nine values starting at 11, skips indexes 1 and 2, and shows the
            // rest in hundredths as signed 16-bit values. For example, a raw -550 gives "-5.50".
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var tempCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);
            var dayHeatingRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Online, out Attrsdouble);
            double dayHeating = Convert.ToDouble(dayHeatingRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);
            var nightHeatingRaw = (Int16)m100Variables[4].GetInt64(ValueSelection.Online, out Attrsdouble);
            double nightHeating = Convert.ToDouble(nightHeatingRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);
            var depressionHeatingRaw = (Int16)m100Variables[5].GetInt64(ValueSelection.Online, out Attrsdouble);
            double depressionHeating = Convert.ToDouble(depressionHeatingRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);
            var dayCoolingRaw = (Int16)m100Variables[6].GetInt64(ValueSelection.Online, out Attrsdouble);
            double dayCooling = Convert.ToDouble(dayCoolingRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling);
            var nightCoolingRaw = (Int16)m100Variables[7].GetInt64(ValueSelection.Online, out Attrsdouble);
            double nightCooling = Convert.ToDouble(nightCoolingRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);
            var depressionCoolingRaw = (Int16)m100Variables[8].GetInt64(ValueSelection.Online, out Attrsdouble);
            double depressionCooling = Convert.ToDouble(depressionCoolingRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);
            // The second block of seven values starts at 32. m100Variables[0] is read again here,
            // and it now holds the first value of this new block.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            var minRelativeCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            // Only the minimum relative correction divides by -100, so a raw 300 shows as "-3.00".
            // The shown texts are kept in valueminreltempcorr and valuemaxreltempcorr.
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            var maxRelativeCorrectionRaw = (Int16)m100Variables[1].GetInt64(ValueSelection.Online, out Attrsdouble);
            double maxRelativeCorrection = Convert.ToDouble(maxRelativeCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxRelativeCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            var minUserTempRaw = (Int16)m100Variables[2].GetInt64(ValueSelection.Online, out Attrsdouble);
            double minUserTemp = Convert.ToDouble(minUserTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minUserTemp);
            var maxUserTempRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Online, out Attrsdouble);
            double maxUserTemp = Convert.ToDouble(maxUserTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxUserTemp);
        }

        private void fanmode()
        {
            // Bits 0 to 4 of the value at 46 mark Auto, Off, Man1, Man2 and Man3 as allowed. Each
            // bit sets its check box and enables or disables the matching radio button and its
            // picture boxes.
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var hodnotax = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotax & 0x0001) > 0)
            {
                Chb_FanMode_Allowed_Auto.Checked = true;
                Rb_FanMode_Set_Auto.Enabled = true;
                pictureBox40.Enabled = true;
                pictureBox41.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Auto.Checked = false;
                Rb_FanMode_Set_Auto.Enabled = false;
                pictureBox40.Enabled = false;
                pictureBox41.Enabled = false;
            }
            if ((hodnotax & 0x0002) > 0)
            {
                Chb_FanMode_Allowed_Off.Checked = true;
                Rb_FanMode_Set_Off.Enabled = true;
                pictureBox38.Enabled = true;
                pictureBox36.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Off.Checked = false;
                Rb_FanMode_Set_Off.Enabled = false;
                pictureBox38.Enabled = false;
                pictureBox36.Enabled = false;
            }
            if ((hodnotax & 0x0004) > 0)
            {
                Chb_FanMode_Allowed_Man1.Checked = true;
                Rb_FanMode_Set_Man1.Enabled = true;
                pictureBox34.Enabled = true;
                pictureBox35.Enabled = true;
                pictureBox37.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man1.Checked = false;
                Rb_FanMode_Set_Man1.Enabled = false;
                pictureBox34.Enabled = false;
                pictureBox35.Enabled = false;
                pictureBox37.Enabled = false;
            }
            if ((hodnotax & 0x0008) > 0)
            {
                Chb_FanMode_Allowed_Man2.Checked = true;
                Rb_FanMode_Set_Man2.Enabled = true;
                pictureBox31.Enabled = true;
                pictureBox32.Enabled = true;
                pictureBox33.Enabled = true;
                pictureBox39.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man2.Checked = false;
                Rb_FanMode_Set_Man2.Enabled = false;
                pictureBox31.Enabled = false;
                pictureBox32.Enabled = false;
                pictureBox33.Enabled = false;
                pictureBox39.Enabled = false;
            }
            if ((hodnotax & 0x0010) > 0)
            {
                Chb_FanMode_Allowed_Man3.Checked = true;
                Rb_FanMode_Set_Man3.Enabled = true;
                pictureBox43.Enabled = true;
                pictureBox44.Enabled = true;
                pictureBox45.Enabled = true;
                pictureBox46.Enabled = true;
                pictureBox47.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man3.Checked = false;
                Rb_FanMode_Set_Man3.Enabled = false;
                pictureBox43.Enabled = false;
                pictureBox44.Enabled = false;
                pictureBox45.Enabled = false;
                pictureBox46.Enabled = false;
                pictureBox47.Enabled = false;
            }
            // Bits 0 to 4 of the value at 23 set the Checked state of the same five radio buttons,
            // each bit tested on its own.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            hodnotax = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotax & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((hodnotax & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((hodnotax & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((hodnotax & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((hodnotax & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }
        }

        private void outputs()
        {
            // Index 0 holds the manual override flags in bits 0, 1, 2 and 5, and the fan stage in
            // the high byte. Stages 0 to 3 map to Off through Stage 3; any other high byte leaves
            // the stage text unchanged.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var hodnotaO8 = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotaO8 & 0x0001) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;
            }
            if ((hodnotaO8 & 0x0002) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }
            if ((hodnotaO8 & 0x0004) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }
            if ((hodnotaO8 & 0x0020) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }
            if ((hodnotaO8 & 0xff00) == 0)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Off";
            }
            if ((hodnotaO8 & 0xff00) == 0x0100)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
            }
            if ((hodnotaO8 & 0xff00) == 0x0200)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 2";
            }
            if ((hodnotaO8 & 0xff00) == 0x0300)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 3";
            }
            hodnotaO8 = m100Variables[1].GetInt64(ValueSelection.Online, out Attrsdouble);
            // Index 1 holds the heat override value in the low byte and the cool value in the high
            // byte. For example, 0x1E32 gives heat "50" and cool "30".
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(hodnotaO8 & 0x00ff);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((hodnotaO8 & 0xff00) >> 8);
        }
    }
}
