/*
 * Runs one controller's form: it polls the controller over a Modbus channel and shows live values,
 * and it reads and writes settings in registers. Each ReadingTimer tick re-reads a series of
 * registers through one reused Register object, and decodes them into the status bar, the input
 * and output indicators, the clock and the temperature and PID fields. Each decoded value is also
 * passed to connstate under a fixed slot index. The settings readers (temperature, fanmode,
 * outputs) refresh m100Variables with CreateAndRegisterVariables100 and mDriver.UpdateItem, then
 * read the entries by index. Writes go through SetMaskValue(mask, value, register), and the edit
 * and initialization handlers stop ReadingTimer first so a poll cannot run between their steps.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    // ---------------------------- FormEvent ------------------------------------------
    partial class Form_id_0509_fw_0106
    {
        /// <summary>
        /// Widens the form to show the full view. The service user also gets a taller form and the
        /// initialization group, so the second ChangeFormSize replaces the first for that user.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Width 715 is the wide layout. ChangeFormSize adds FormMain.BorderWidth to it.
            ChangeFormSize(715, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            // The check compares the exact string "service", so the extra group stays hidden for
            // every other programuser value.
            if (FormMain.programuser=="service")
            {
                ChangeFormSize(715, 640);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Returns to the narrow 310-wide layout and swaps the two size buttons back.
        /// GbInitialization is hidden in every case, so a service user must widen the form again to
        /// reach it.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Height stays 515 even when the form was 640 tall in service mode.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        //------------------------------------------------ Timer ---------------------------------------------
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            //Update Status and Init
            Register state010 = new Register(channel, realadresamoduluFC010, 3);
            // Two Register objects are built for the same module address: init for register 2 and
            // state010 for register 3. Later, state010 is moved with Update to each register read
            // in this tick, and its LongValue is read again after every Update.
            Register init = new Register(channel, realadresamoduluFC010, 2);
            // connstate receives the decoded values below, each under its own slot index from 0 to
            // 12, so the order and numbering of those Update calls must stay the same.
            Popis connstate = new Popis();

            // An ErrorValue of 1 on the register 3 read is the only thing that decides the
            // Connected/Disconnected label. The reads that follow still run and still update the
            // other fields.
            if (state010.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 8 of register 2 shows the INIT marker and bit 15 of register 3 COMMISSIONING.
            if ((init.LongValue & 0x0100) == 0) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;

            // Bit 15 (0x8000) of register 3 sets the COMMISSIONING marker. It is tested before
            // state010 is moved to register 7 below.
            if ((state010.LongValue & 0x8000) > 0) toolStripStatusCOMMISSIONING.Visible = true;
            else toolStripStatusCOMMISSIONING.Visible = false;

            //Inputs
            state010.Update(channel, realadresamoduluFC010, 7);

            // Register 7 packs the inputs and outputs: bit 8 is DI1 and bit 9 is DI2 (connstate
            // slots 0 and 1), and bit 0 is heat and bit 1 is cool (slots 2 and 3). For example,
            // 0x0301 lights DI1, DI2 and heat.
            if ((state010.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                connstate.Update(channel, realadresamoduluFC010, "1", 0);
            }

            else
            {
                // Color.Empty clears the highlight, so the button goes back to its default colour.
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                connstate.Update(channel, realadresamoduluFC010, "0", 0);
            }

            // Bit 9 (0x0200) is DI2. The same value is shown on two buttons, btdi2 and
            // BtInputsDI2.
            if ((state010.LongValue & 0x0200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                connstate.Update(channel, realadresamoduluFC010, "1", 1);
            }

            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                connstate.Update(channel, realadresamoduluFC010, "0", 1);
            }

            // Bit 0 of the same register 7 value drives the heat output indicator.
            if ((state010.LongValue & 0x01) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                connstate.Update(channel, realadresamoduluFC010, "1", 2);
            }

            else
            {
                btoutheat.BackColor = Color.Empty;
                connstate.Update(channel, realadresamoduluFC010, "0", 2);
            }

            // Bit 1 drives the cool output indicator.
            if ((state010.LongValue & 0x02) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                connstate.Update(channel, realadresamoduluFC010, "1", 3);
            }

            else
            {
                btoutcool.BackColor = Color.Empty;
                connstate.Update(channel, realadresamoduluFC010, "0", 3);
            }


            //Capture
            if (tabControl1.SelectedIndex == 3)
            {
                // Register 32 holds the latched DI1 (bit 0) and DI2 (bit 1) flags. It is read only
                // while tab index 3 is selected, so the latch buttons keep their last colours when
                // another tab is shown.
                state010.Update(channel, realadresamoduluFC010, 32);

                // Bit 0 of register 32 colours the DI1 latch button.
                if ((state010.LongValue & 0x01) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }

                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }

                // Bit 1 of register 32 colours the DI2 latch button.
                if ((state010.LongValue & 0x02) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }

                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }

            //RTC 
            //Cas
            state010.Update(channel, realadresamoduluFC010, 49);
            // The clock registers hold BCD digits. In register 49, the low byte is seconds and the
            // high byte is minutes, with the tens digit in each upper nibble. For example, 0x0459
            // gives seconds 5 + 9*10... more exactly, low nibble 9 plus 5*10 = 59, and minutes 4 +
            // 0*10 = 4.
            double se = (state010.LongValue & 0xf) + (((state010.LongValue & 0xf0) >> 4) * 10);
            // Seconds and minutes are padded to two digits, so 4 becomes "04". The hour is shown
            // unpadded.
            if (se < 10) cassec = "0" + Convert.ToString(se);
            else cassec = Convert.ToString(se);
            // Bits 8–15 hold the minutes as two BCD digits: bits 8–11 are the ones and bits 12–15
            // are the tens.
            double min = ((state010.LongValue & 0xf00) >> 8) + (((state010.LongValue & 0xf000) >> 12) * 10);
            if (min < 10) casmin = "0" + Convert.ToString(min);
            else casmin = Convert.ToString(min);
            //hour
            state010.Update(channel, realadresamoduluFC010, 50);
            // In register 50, the low byte is the BCD hour and the high byte is the BCD day of the
            // week, which is used by the day selection below.
            double hr = (state010.LongValue & 0xf) + (((state010.LongValue & 0xf0) >> 4) * 10);
            Tb_RTC_Time.Text = Convert.ToString(hr) + ":" + casmin + ":" + cassec;
            // The day-of-week number is decoded now but only turned into text after registers 51
            // and 52 have been read.
            double dayinweek = ((state010.LongValue & 0xf00) >> 8) + (((state010.LongValue & 0xf000) >> 12) * 10);
            //day + month
            state010.Update(channel, realadresamoduluFC010, 51);
            // In register 51, the low byte is the BCD day of the month and the high byte is the
            // BCD month.
            double dd = (state010.LongValue & 0xf) + (((state010.LongValue & 0xf0) >> 4) * 10);
            double mm = ((state010.LongValue & 0xf00) >> 8) + (((state010.LongValue & 0xf000) >> 12) * 10);
            //year
            state010.Update(channel, realadresamoduluFC010, 52);
            // Register 52 gives a two-digit BCD year. Only its low byte is used, and 2000 is added
            // to it when the date is built.
            double rr = (state010.LongValue & 0xf) + (((state010.LongValue & 0xf0) >> 4) * 10);
            //Days selection
            if (dayinweek == 1) Tb_RTC_Day.Text = "Monday";
            else if (dayinweek == 2) Tb_RTC_Day.Text = "Tuesday";
            else if (dayinweek == 3) Tb_RTC_Day.Text = "Wednesday";
            else if (dayinweek == 4) Tb_RTC_Day.Text = "Thursday";
            else if (dayinweek == 5) Tb_RTC_Day.Text = "Friday";
            else if (dayinweek == 6) Tb_RTC_Day.Text = "Saturday";
            else if (dayinweek == 7) Tb_RTC_Day.Text = "Sunday";
            // The date is built as day.month.year with no zero padding on day or month. A
            // day-of-week value outside 1–7 leaves Tb_RTC_Day with its previous text.
            Tb_RTC_Date.Text = Convert.ToString(dd.ToString() + "." + mm.ToString() + ".") + Convert.ToString(2000 + rr);

            //Synchronize PC time with controller RTC
            if (ChbSynchronizePCTime.Checked)
            {
                // While the checkbox is ticked, every tick overwrites the synchronize fields with
                // the PC clock. Any value typed into them is therefore replaced within one timer
                // period.
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                // DayOfWeek.ToString() gives the English day name, such as "Monday", and this is
                // written into the combo box text.
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            //--------------------------------------------------------------------------UPDATE CONTROLS--------------------------------------------------------------------
            //Values from PID controller
            //Heat and cool
            state010.Update(channel, realadresamoduluFC010, 8);
            // Register 8 holds two signed percentages, one per byte. The low byte is cut out and
            // cast to sbyte, so 0xF6 shows as -10% and 0x32 as 50%. It goes to connstate slot 7.
            long heatcoolvalue = (Int16)state010.LongValue & 0xFF;
            sbyte heatandcoolvaluerealue = (sbyte)heatcoolvalue;
            TbPIDHeat.Text = Convert.ToString(heatandcoolvaluerealue) + "%";
            connstate.Update(channel, realadresamoduluFC010, Convert.ToString(heatandcoolvaluerealue), 7);

            // Register 8 is read again for the high byte. Shifting it down by 8 and casting to
            // sbyte gives the value shown as cool, which goes to slot 8.
            state010.Update(channel, realadresamoduluFC010, 8);
            long coolvalue = ((Int16)state010.LongValue & 0xFF00) >> 8;
            sbyte coolvaluerealue = (sbyte)coolvalue;
            TbPIDCool.Text = Convert.ToString(coolvaluerealue) + "%";
            connstate.Update(channel, realadresamoduluFC010, Convert.ToString(coolvaluerealue), 8);
            //Fan speed
            state010.Update(channel, realadresamoduluFC010, 9);
            // The low byte of register 9 is the fan speed, shown as a signed percentage. The
            // "%"-suffixed text itself goes to connstate slot 9.
            long fanspeed = (Int16)state010.LongValue & 0xFF;
            sbyte fanspeedvalue = (sbyte)fanspeed;
            TbFanspeed.Text = Convert.ToString(fanspeedvalue) + "%";
            connstate.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);
            //Communication control unit status
            if (((state010.LongValue & 0x0000) >> 8) == 0)
            {
                TbUCcommstate.Text = "OK";
                connstate.Update(channel, realadresamoduluFC010,"0", 10);
            }
            // The high byte of register 9 is a status code: 1 is Timeout, 2 is MB exception and 3
            // is MB error. Each one also writes the same digit to connstate slot 10.
            if (((state010.LongValue & 0xFF00) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout";
                connstate.Update(channel, realadresamoduluFC010, "1", 10);
            }
            if (((state010.LongValue & 0xFF00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                connstate.Update(channel, realadresamoduluFC010, "2", 10);
            }
            if (((state010.LongValue & 0xFF00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                connstate.Update(channel, realadresamoduluFC010, "3", 10);
            }
            //Temperature
            state010.Update(channel, realadresamoduluFC010, 21);
            // The raw register is cast to Int16 so that values above 0x7FFF become negative. ~val
            // + 1 is -val, and dividing by -100 gives val/100 in degrees. For example, 0xFF38 →
            // -200 → -2.00°C, and 0x0960 → 2400 → 24.00°C.
            long val = (Int16)state010.LongValue; double acttemp = Convert.ToDouble(~val + 1) / -100;
            TbActTemp.Text = string.Format("{0:F2}", acttemp) + "°C";
            connstate.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", acttemp), 11);
            //Outside temperature
            state010.Update(channel, realadresamoduluFC010, 22);
            // Register 22 is decoded the same way as register 21 and sent to connstate slot 12.
            // This is the field that the Leave and KeyDown handlers write back to register 21.
            long valoutside = (Int16)state010.LongValue; double outsidetemp = Convert.ToDouble(~valoutside + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", outsidetemp) + "°C";
            connstate.Update(channel, realadresamoduluFC010,  string.Format("{0:F2}", outsidetemp), 12);

            //Humidity
            state010.Update(channel, realadresamoduluFC010, 140);
            // Register 140 uses the same signed hundredths scale, so 4550 shows as 45.50%. This
            // value is not passed to connstate.
            long hum = (Int16)state010.LongValue; double humidity = Convert.ToDouble(~hum + 1) / -100;
            TbActRH.Text = string.Format("{0:F2}", humidity) + "%";
                
            //Active mode
            state010.Update(channel, realadresamoduluFC010, 26);
            // Bit 0 of register 26 picks which set of names is used for register 25's bits:
            // Comfort/Precomfort/Economy when it is clear, and Day/Night/Depress when it is set.
            // The lowest set bit of register 25 wins, and if none of bits 0–2 is set, TbActMode
            // keeps its previous text.
            if ((state010.LongValue & 0x01) == 0) //Day/night mode
            {
                state010.Update(channel, realadresamoduluFC010, 25);
                if ((state010.LongValue & 0x01) > 0)
                { //Comfort
                    TbActMode.Text = "Comfort"; 
                }
                else if ((state010.LongValue & 0x02) > 0)
                { //Precomfort
                    TbActMode.Text = "Precomfort";
                }
                else if ((state010.LongValue & 0x04) > 0)
                { //Economy
                    TbActMode.Text = "Economy"; 
                }
            }
            else if ((state010.LongValue & 0x01) > 0)
            {
                // Both branches read register 25, so after this block state010 holds register 25's
                // value.
                state010.Update(channel, realadresamoduluFC010, 25);
                if ((state010.LongValue & 0x01) > 0)
                { //Day
                    TbActMode.Text = "Day";
                }
                else if ((state010.LongValue & 0x02) > 0)
                { //Night
                    TbActMode.Text = "Night";
                }
                else if ((state010.LongValue & 0x04) > 0)
                { //Depress
                    TbActMode.Text = "Depress";
                }
            }
          
            //Communication control unit statistics
            if (((state010.LongValue & 0xFF00) >> 8) == 0) TbUCcommstate.Text += ",OK";
            else TbUCcommstate.Text += ",ERR" + Convert.ToString(((state010.LongValue & 0xFF00) >> 8));

            // Registers 13, 14 and 12 use the same signed hundredths decoding as the temperatures
            // above.
            state010.Update(channel, realadresamoduluFC010, 13);
            long val1 = (Int16)state010.LongValue; double setptheat = Convert.ToDouble(~val1 + 1) / -100;
            TbSetptHeat.Text = string.Format("{0:F2}", setptheat)+"°C";

            state010.Update(channel, realadresamoduluFC010, 14);
            long val2 = (Int16)state010.LongValue; double setptcool = Convert.ToDouble(~val2 + 1) / -100;
            TbSetptCool.Text = string.Format("{0:F2}", setptcool) + "°C";

            state010.Update(channel, realadresamoduluFC010, 12);
            long val8 = (Int16)state010.LongValue; double tempcorr = Convert.ToDouble(~val8 + 1) / -100;
            TbSetTempCorr.Text = string.Format("{0:F2}", tempcorr) + "°C";

            // Register 6 is shown as a raw decimal number, not decoded further.
            state010.Update(channel, realadresamoduluFC010, 6);
            PictureEepromWrite.Text=state010.LongValue.ToString();

            // Registers 1000 and 1001 form one 32-bit uptime: the high word is shifted up by 16
            // and added to the low word. For example, low 0x0010 with high 0x0002 gives 2*65536 +
            // 16 = 131088.
            state010.Update(channel, realadresamoduluFC010, 1000);
            long runtimelow=state010.LongValue;
            state010.Update(channel, realadresamoduluFC010, 1001);
            long runtimehigh = (state010.LongValue << 16);
            toolStripStatusUPTIME.Text = "Uptime: " +Convert.ToString(runtimelow + runtimehigh);
        }
        
        //---------------------------------------- ComunicationSettings  ----------------------------
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is sent unless allowwrite is set. In that case, choosing a baud rate only
            // changes the combo box.
            if (allowwrite)
            {
                // Each supported rate maps to a code from 10 to 17. If the text matches none of
                // them, br keeps whatever value it last had and that value is written.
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
                // The code goes into the high byte of register 3, and the mask 0xff00 leaves the
                // low byte unchanged. For example, 9600 → 13 → 0x0D00.
                UInt16 valMask = (UInt16)(br << 8);
                SetMaskValue(0xff00, valMask, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
    }

    // ---------------------------- Functions ------------------------------------------
    partial class Form_id_0509_fw_0106
    {
        /// <summary>
        /// Minimum and maximum size are set to the same value, which locks the form at that size.
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }


        //---------------------------- TIME SETTINGS  ----------------------------------
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
           // All the EEPROM writing is left to writealltoeeprom.
           writealltoeeprom();
        }

        //---------------------------- ICE settings  ----------------------------------
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling is stopped for the whole sequence, so no tick reads or writes registers
            // between the command and the result check. It is turned back on at the end on both
            // the OK and ERROR paths.
            ReadingTimer.Enabled = false ;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Sets bit 4 (0x10) of register 2 and leaves its other bits alone. The 500 ms sleep
            // blocks the UI thread while the controller handles the command.
            SetMaskValue(0x10, 0x10, 2);
            System.Threading.Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // After the refresh, bit 10 (0x400) of the read value marks success. Only on success
            // are the settings reloaded with readsettings.
            long val1=((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            if ((val1 & 0x400) > 0)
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

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            // The synchronize fields, which the timer fills while ChbSynchronizePCTime is ticked,
            // are handled by TimeSynchronize.
            TimeSynchronize();
        }

        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Stops polling while the box has focus. Without this, the next tick would overwrite
            // the text being typed with the value read from register 22.
            ReadingTimer.Enabled = false;
        }

        /// <summary>
        /// Every key stops the timer, but only Return or an exception turns it back on. Other keys
        /// leave polling off until Leave runs.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            ReadingTimer.Enabled = false;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is above -200 and at most 199.99. Below
                    // or at -200 both sides are true, and above 199.99 both are false.
                    if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= (-200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Converts degrees to hundredths for the register. For example, "21.5" →
                        // 2150 and "-3.25" → -325. The full 0xffff mask replaces all 16 bits of
                        // register 21.
                        long valtemp = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);
                        SetMaskValue(0xffff, valtemp, 21);
                        // lastvalue keeps the last accepted text, so a rejected or unparsable
                        // entry can be put back.
                        lastvalue = TbOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result = MessageBox.Show(message, title, buttons);
                        TbOutsideTemp.Text = lastvalue;
                    }
                    ReadingTimer.Enabled = true;
                }
            }
            catch (Exception)
            {
                // A parse failure shows the same message and restores lastvalue. It also turns
                // polling back on.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result = MessageBox.Show(message, title, buttons);
                TbOutsideTemp.Text = lastvalue;
                ReadingTimer.Enabled = true;
            }
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                // The same range test and scaling are used as on Return, so leaving the box also
                // sends the value.
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= (-200)))
                {
                    System.Threading.Monitor.Enter(this);
                    long valtemp = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);
                    SetMaskValue(0xffff, valtemp, 21);
                    lastvalue = TbOutsideTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result = MessageBox.Show(message, title, buttons);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)"; MessageBoxButtons buttons = MessageBoxButtons.OK; DialogResult result = MessageBox.Show(message, title, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
             // Runs on every path, so leaving the box always resumes polling.
             ReadingTimer.Enabled = true;
        }
        
        //---------------------------------------- TEMPERATURE   ------------------------------
        private void iniceprom()
        {
            // Sets only bit 0 of register 2.
            SetMaskValue(0x01, 0x01, 2);
        }

        /// <summary>
        /// Reads the temperature settings into the temperature tab in two batches. Each batch calls
        /// CreateAndRegisterVariables100, then mDriver.UpdateItem, and only then reads
        /// m100Variables, because the second call rebuilds the list that index 0 refers to.
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // The Int16 cast keeps negative settings negative. Dividing by 100 turns a raw -150
            // into "-1.50".
            long val1 = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double correction = Convert.ToDouble(val1) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}",correction);

            // Entries 1 and 2 of the first batch are not read.
            long val2 = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double heatday = Convert.ToDouble(val2) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", heatday);
            
            long val3 = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double heatnight = Convert.ToDouble(val3) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", heatnight);

            long val4 = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double heatdepress = Convert.ToDouble(val4) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", heatdepress);

            long val5 = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double coolday = Convert.ToDouble(val5) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", coolday);

            long val6 = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double coolnight = Convert.ToDouble(val6) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", coolnight);

            long val7 = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double cooldepress = Convert.ToDouble(val7) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", cooldepress);

            // Index 0 now refers to the first entry of this new batch, not of the first one.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            long val8 = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            // This one divides by -100, so a stored 150 shows as -1.50. The shown text is also
            // kept in valueminreltempcorr.
            double minrelativetemperaturecorr = Convert.ToDouble(val8) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minrelativetemperaturecorr);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            
            long val9 = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            // Positive scale here: a stored 150 shows as 1.50. The text is kept in
            // valuemaxreltempcorr.
            double maxrelativetemperaturecorr = Convert.ToDouble(val9) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxrelativetemperaturecorr);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            
            long val10 = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double minusersettings = Convert.ToDouble(val10) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minusersettings);
            
            long val11 = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            double maxusersettings = Convert.ToDouble(val11) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxusersettings);
        }
        //----------------------------------------- FANs   ------------------------------------
        private void fanmode()
        {

            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long val1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            // Bits 0–4 mean Auto, Off, Man1, Man2 and Man3 in that order. For example, 0x05 allows
            // Auto and Man1 and disables the other three.
            if ((val1 & 0x01) > 0)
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
            if ((val1 & 0x02) > 0)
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
            if ((val1 & 0x04) > 0)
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

            if ((val1 & 0x08) > 0)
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
            if ((val1 & 0x10) > 0)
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

            // Register 23 uses the same bit order to mark the selected mode. Each radio button is
            // set on its own, so a value with several bits set checks several buttons one after
            // another.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            val1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            if ((val1 & 0x1) > 0) Rb_FanMode_Set_Auto.Checked = true;
            else Rb_FanMode_Set_Auto.Checked = false;
            if ((val1 & 0x2) > 0) Rb_FanMode_Set_Off.Checked = true;
            else Rb_FanMode_Set_Off.Checked = false;
            if ((val1 & 0x4) > 0) Rb_FanMode_Set_Man1.Checked = true;
            else Rb_FanMode_Set_Man1.Checked = false;
            if ((val1 & 0x8) > 0) Rb_FanMode_Set_Man2.Checked = true;
            else Rb_FanMode_Set_Man2.Checked = false;
            if ((val1 & 0x10) > 0) Rb_FanMode_Set_Man3.Checked = true;
            else Rb_FanMode_Set_Man3.Checked = false;
        }

        //----------------------------------------- OUTPUTS ------------------------------------
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long val1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            if ((val1 & 0x0001) > 0) Chb_Outputs_ManualOverFan.Checked = true;
            else Chb_Outputs_ManualOverFan.Checked = false;
            if ((val1 & 0x0002) > 0) Chb_Outputs_Manual_DO1.Checked = true;
            else Chb_Outputs_Manual_DO1.Checked = false;
            if ((val1 & 0x0004) > 0) Chb_Outputs_Manual_DO2.Checked = true;
            else Chb_Outputs_Manual_DO2.Checked = false;
            if ((val1 & 0x0008) > 0) Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
            else Chb_Outputs_ManualHeatDigitalOutput.Checked = false;
            if ((val1 & 0x0010) > 0) Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
            else Chb_Outputs_ManualCoolDigitalOutput.Checked = false;
            if ((val1 & 0x0020) > 0) ChbOutputsManualSWCO.Checked = true;
            else ChbOutputsManualSWCO.Checked = false;
            // The high byte is shifted down, so 0x3201 gives fan value 50 with the fan override
            // ticked.
            Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString((val1 & 0xFF00) >> 8);

            val1 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(val1 & 0xFF);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((val1 & 0xFF00) >> 8);


            // A new batch with one entry, so index 0 now holds this register's value.
            CreateAndRegisterVariables100(29, 1);
            mDriver.UpdateItem(mStatusItem);
            val1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out attr, ValueTransformation.HexadecimalItemValueToDecimal);
            Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString(val1 & 0xFF);
            Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString((val1 & 0xFF00) >> 8);
        }
    }
}
