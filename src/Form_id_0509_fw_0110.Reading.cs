/*
 * Polls a Modbus device on a timer and shows its live state. The same code also resizes the form,
 * changes the baud rate, runs EEPROM initialization and loads the temperature and fan-mode
 * settings. ReadingTimer_Tick reuses one Register object and moves it from address to address with
 * Update, so each check reads LongValue from whichever address was fetched last.
 * BtInitialization_Click, temperature and fanmode read blocks by calling
 * CreateAndRegisterVariables100, then mDriver.UpdateItem(mStatusItem), then reading m100Variables.
 * Writes go through SetMaskValue with a bit mask, a value and an address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0110 : Form
    {
        /// <summary>
        /// Expands the form to its wide layout. The "service" user gets a taller window and the
        /// initialization group. The second ChangeFormSize call overrides the first, so that user
        /// ends at 715 x 640.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(715, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                GbInitialization.Visible = true;
            }
        }
        /// <summary>
        /// Returns to the narrow layout and always hides GbInitialization, so the service-only
        /// group never shows in the small form.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }
        /// <summary>
        /// Runs on each ReadingTimer tick. It reads status, inputs, clock, PID outputs,
        /// temperatures, mode, uptime and analog outputs register by register, then writes them to
        /// the UI and to pop. LW is created on address 3 and then repointed with Update, so every
        /// bit test below applies to the address updated most recently before it.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 2 bit 8 shows the INIT flag and register 3 bit 15 the COMMISSIONING flag.
            Register LW = new Register(channel, realadresamoduluFC010, 3);
            // Register 2 is read only for the INIT flag in bit 8 (mask 256).
            Register init = new Register(channel, realadresamoduluFC010, 2);
            Popis pop = new Popis();
            // ErrorValue on the address-3 read is the only connection check. The rest of the tick
            // still runs and reads further addresses even when it reports an error.
            if (LW.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            if ((init.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((LW.LongValue & 32768) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            // Address 7 packs digital inputs and outputs: bits 8 and 9 (256, 512) are DI1 and DI2,
            // and bits 0 and 1 (1, 2) are the heat and cool outputs. The last argument of
            // pop.Update is a slot index, 0 to 3 here.
            LW.Update(channel, realadresamoduluFC010, 7);
            if ((LW.LongValue & 256) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluFC010, "0", 0);
            }
            if ((LW.LongValue & 512) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluFC010, "0", 1);
            }
            if ((LW.LongValue & 1) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluFC010, "0", 2);
            }
            if ((LW.LongValue & 2) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluFC010, "0", 3);
            }
            // The latch bits at address 32 are read only while the fourth tab (index 3) is
            // selected, which saves one read per tick otherwise.
            if (tabControl1.SelectedIndex == 3)
            {
                LW.Update(channel, realadresamoduluFC010, 32);
                if ((LW.LongValue & 1) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }
                if ((LW.LongValue & 2) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }
            // The clock registers hold BCD digits, one decimal digit per nibble. For 0x3045 at
            // address 49, the low byte gives seconds 5 + 4*10 = 45 and the high byte gives minutes
            // 0 + 3*10 = 30.
            LW.Update(channel, realadresamoduluFC010, 49);
            double sekundy = (LW.LongValue & 15) + ((LW.LongValue & 240) >> 4) * 10;
            // Seconds and minutes are padded to two digits by hand; hours at address 50 are not
            // padded.
            if (sekundy < 10)
            {
                cassec = "0" + Convert.ToString(sekundy);
            }
            else
            {
                cassec = Convert.ToString(sekundy);
            }
            double minuty = ((LW.LongValue & 3840) >> 8) + ((LW.LongValue & 61440) >> 12) * 10;
            if (minuty < 10)
            {
                casmin = "0" + Convert.ToString(minuty);
            }
            else
            {
                casmin = Convert.ToString(minuty);
            }
            // Address 50 carries hours in the low byte and the weekday number in the high byte.
            LW.Update(channel, realadresamoduluFC010, 50);
            double hodiny = (LW.LongValue & 15) + ((LW.LongValue & 240) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(hodiny) + ":" + casmin + ":" + cassec;
            double den = ((LW.LongValue & 3840) >> 8) + ((LW.LongValue & 61440) >> 12) * 10;
            // Address 51 carries day of month (low byte) and month (high byte), and address 52
            // carries the two-digit year in its low byte.
            LW.Update(channel, realadresamoduluFC010, 51);
            double dennumber = (LW.LongValue & 15) + ((LW.LongValue & 240) >> 4) * 10;
            double month = ((LW.LongValue & 3840) >> 8) + ((LW.LongValue & 61440) >> 12) * 10;
            LW.Update(channel, realadresamoduluFC010, 52);
            double year = (LW.LongValue & 15) + ((LW.LongValue & 240) >> 4) * 10;
            // Weekday 1 is Monday through 7 Sunday. Any other value leaves Tb_RTC_Day showing the
            // previous tick's text.
            if (den == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (den == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (den == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (den == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (den == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (den == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (den == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }
            // Builds day.month.year without padding. Address 51 = 0x0312 gives "12.3." followed by
            // 2000 plus the BCD year.
            Tb_RTC_Date.Text = Convert.ToString(dennumber.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);
            // While the box is checked, the synchronize fields are refilled from the PC clock on
            // every tick, so manual edits there are overwritten. DayOfWeek.ToString yields English
            // names such as "Monday", the same spelling used for Tb_RTC_Day.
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
            // Address 8 holds two signed bytes: the low byte is heat percent and the high byte is
            // cool percent. Casting to sbyte turns 0x64 into 100 and 0xFF into -1.
            LW.Update(channel, realadresamoduluFC010, 8);
            var intvalue = (short)LW.LongValue & 0xFF;
            var heat = (sbyte)intvalue;
            TbPIDHeat.Text = Convert.ToString(heat) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(heat), 7);
            LW.Update(channel, realadresamoduluFC010, 8);
            // The short is widened to int before masking, so the mask leaves 0 to 255 after the
            // shift. The sbyte cast then wraps values above 127, so 0xC8 (200) becomes -56.
            var intvalue2 = (short)LW.LongValue & 0xFF00;
            intvalue2 = intvalue2 >> 8;
            var cool = (sbyte)intvalue2;
            TbPIDCool.Text = Convert.ToString(cool) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(cool), 8);
            // In address 9, the low byte is fan speed as a signed percent, and the high byte is a
            // communication state code: 1 Timeout, 2 MB exception, 3 MB error.
            LW.Update(channel, realadresamoduluFC010, 9);
            var intvalue3 = (short)LW.LongValue & 0xFF;
            var speed = (sbyte)intvalue3;
            TbFanspeed.Text = Convert.ToString(speed) + "%";
            // Unlike the other pop slots, slot 9 receives the text with the "%" suffix.
            pop.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);
            if (((LW.LongValue & 0x00) >> 8) == 0)
            {
                TbUCcommstate.Text = "OK";
                pop.Update(channel, realadresamoduluFC010, "0", 10);
            }
            // A code outside 0 to 3 matches none of these branches, so TbUCcommstate keeps
            // whatever text it had.
            if (((LW.LongValue & 0xFF00) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout";
                pop.Update(channel, realadresamoduluFC010, "1", 10);
            }
            if (((LW.LongValue & 0xFF00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                pop.Update(channel, realadresamoduluFC010, "2", 10);
            }
            if (((LW.LongValue & 0xFF00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                pop.Update(channel, realadresamoduluFC010, "3", 10);
            }
            // Temperatures are signed 16-bit hundredths of a degree. ~temp + 1 is -temp in two's
            // complement, and dividing by -100 restores the sign: raw 2150 gives 21.50 and raw
            // 0xFF9C (-100) gives -1.00.
            LW.Update(channel, realadresamoduluFC010, 21);
            var temp = (short)LW.LongValue;
            double temptrue = Convert.ToDouble((~temp + 1) / -100.0);
            TbActTemp.Text = String.Format("{0:F2}", temptrue) + "°C";
            pop.Update(channel, realadresamoduluFC010, String.Format("{0:F2}", temptrue), 11);

            LW.Update(channel, realadresamoduluFC010, 22);
            var temp2 = (short)LW.LongValue;
            double tempout = Convert.ToDouble((~temp2 + 1) / -100.0);
            TbOutsideTemp.Text = String.Format("{0:F2}", tempout) + "°C";
            pop.Update(channel, realadresamoduluFC010, String.Format("{0:F2}", tempout), 12);

            // Address 140 uses the same hundredths scaling but is shown as a percentage and is not
            // passed to pop.
            LW.Update(channel, realadresamoduluFC010, 140);
            var temp3 = (short)LW.LongValue;
            double temprh = Convert.ToDouble((~temp3 + 1) / -100.0);
            TbActRH.Text = String.Format("{0:F2}", temprh) + "%";

            // Bit 0 of address 26 picks which set of names applies to the mode bits at address 25.
            // Clear gives Comfort/Precomfort/Economy and set gives Day/Night/Depress. When none of
            // bits 0 to 2 are set, TbActMode keeps its old text.
            LW.Update(channel, realadresamoduluFC010, 26);
            if ((LW.LongValue & 1) == 0)
            {
                LW.Update(channel, realadresamoduluFC010, 25);
                if ((LW.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((LW.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((LW.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }
            else if ((LW.LongValue & 1) > 0)
            {
                LW.Update(channel, realadresamoduluFC010, 25);
                if ((LW.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Day";
                }
                else if ((LW.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Night";
                }
                else if ((LW.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Depress";
                }
            }
            // LW now holds address 25 from the mode branch above, so the suffix comes from that
            // register's high byte. A value of 0 appends ",OK"; 4, for example, appends ",ERR4".
            if (((LW.LongValue & 0xFF00) >> 8) == 0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((LW.LongValue & 0xFF00) >> 8);
            }
            // Setpoints at addresses 13 and 14 and the correction at 12 use the same signed
            // hundredths decoding as the temperatures.
            LW.Update(channel, realadresamoduluFC010, 13);
            var tempsetptheat = (short)LW.LongValue;
            double temsetptheat = Convert.ToDouble((~tempsetptheat + 1) / -100.0);
            TbSetptHeat.Text = String.Format("{0:F2}", temsetptheat) + "°C";
            LW.Update(channel, realadresamoduluFC010, 14);
            var tempsetptcool = (short)LW.LongValue;
            double temsetptcool = Convert.ToDouble((~tempsetptcool + 1) / -100.0);
            TbSetptCool.Text = String.Format("{0:F2}", temsetptcool) + "°C";
            LW.Update(channel, realadresamoduluFC010, 12);
            var temptempcorr = (short)LW.LongValue;
            double temptempcorr1 = Convert.ToDouble((~temptempcorr + 1) / -100.0);
            TbSetTempCorr.Text = String.Format("{0:F2}", temptempcorr1) + "°C";
            // The raw value of address 6 is shown as a number, with no decoding.
            LW.Update(channel, realadresamoduluFC010, 6);
            PictureEepromWrite.Text = LW.LongValue.ToString();
            // Uptime spans two 16-bit registers: address 1000 is the low word and 1001 the high
            // word. Low 5 and high 1 give 65536 + 5 = 65541.
            LW.Update(channel, realadresamoduluFC010, 1000);
            long uplo1 = LW.LongValue;
            LW.Update(channel, realadresamoduluFC010, 1001);
            long uphi1 = LW.LongValue << 16;
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uplo1 + uphi1);
            // Address 153 packs AO1 in the low byte and AO2 in the high byte, and address 154
            // carries AO3 in its low byte. All three use the same signed-byte decoding as the PID
            // values.
            LW.Update(channel, realadresamoduluFC010, 153);
            var intvalue10 = (short)LW.LongValue & 0xFF;
            var AO1 = (sbyte)intvalue10;
            TbAO1.Text = Convert.ToString(AO1) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(AO1), 13);
            var intvalue11 = (short)LW.LongValue & 0xFF00;
            intvalue11 = intvalue11 >> 8;
            var AO2 = (sbyte)intvalue11;
            TbAO2.Text = Convert.ToString(AO2) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(AO2), 14);
            LW.Update(channel, realadresamoduluFC010, 154);
            var intvalue12 = (short)LW.LongValue & 0xFF;
            var AO3 = (sbyte)intvalue12;
            TbAO3.Text = Convert.ToString(AO3) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(AO3), 15);
        }
        /// <summary>
        /// Only acts when allowwrite is true. Otherwise a selection change sends nothing.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the chosen baud rate to a device code from 10 (1200) to 17 (115200). Text
            // matching none of these leaves br at its previous value, which is then sent again.
            if (allowwrite == true)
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
                // The code goes into the high byte and is written with mask 65280 (0xFF00) at
                // address 3. For 9600, br 13 becomes 13 << 8 = 3328 (0x0D00).
                ushort newValue = (ushort) (br << 8);
                SetMaskValue(65280, newValue, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        /// <summary>
        /// Setting MinimumSize, MaximumSize and Size to the same value fixes the window at that
        /// size. FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        /// <summary>
        /// Stops polling so the tick does not read between the init write and the read-back. It
        /// then sets bit 4 (mask 16) at address 2, waits 500 ms on the UI thread, and reads the
        /// status back.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            SetMaskValue(16, 16, 2);
            
            Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            var inittdata = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // Bit 10 (1024) of the read-back value means the initialization data was written. Only
            // then is readsettings called to reload the form.
            if ((inittdata & 1024) > 0) //InitializationDataWritingOK
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!" + "\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!" + "\r\n");
            }
            // Polling restarts after both the OK and the ERROR outcome.
            ReadingTimer.Enabled = true;
        }
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }
        /// <summary>
        /// Polling pauses while TbOutsideTemp has focus, because every tick rewrites its text and
        /// would overwrite what is being typed. TbOutsideTemp_Leave turns it back on.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
        }
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Sets bit 0 (mask 1) at address 2. BtInitialization_Click sets bit 4 (16) at the same
        /// address instead.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(1, 1, 2);
        }
        /// <summary>
        /// Reads two blocks of settings. Each value is a signed 16-bit count of hundredths: the
        /// short cast keeps the low 16 bits of the Int64, so 0xFFFF becomes -1 and shows as -0.01.
        /// Entries 1 and 2 of the first block are not read here.
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Divides the short directly by 100, which gives the same result as the ~x + 1 and
            // -100 form used in ReadingTimer_Tick.
            var correctiontempdata = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double correctiontempdata2 = Convert.ToDouble(correctiontempdata)/100.0;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", correctiontempdata2);

            var dayheatingtdata= (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double dayheatingtdata2 = Convert.ToDouble(dayheatingtdata) / 100.0;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayheatingtdata2);
            
            var nightheatingtdata = (short)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double nightheatingtdata2 = Convert.ToDouble(nightheatingtdata) / 100.0;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightheatingtdata2);
            
            var depressheatingtdata = (short)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double depressheatingtdata2 = Convert.ToDouble(depressheatingtdata) / 100.0;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressheatingtdata2);
            
            var dayheatingtdata1 = (short)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double dayheatingtdata3 = Convert.ToDouble(dayheatingtdata1) / 100.0;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", dayheatingtdata3);
            
            var nighheatingtdata1 = (short)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double nighheatingtdata3 = Convert.ToDouble(nighheatingtdata1) / 100.0;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", nighheatingtdata3);
            
            var depressheatingtdata1 = (short)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double depressheatingtdata3 = Convert.ToDouble(depressheatingtdata1) / 100.0;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", depressheatingtdata3);
            // Creating the second block replaces the contents of m100Variables, so its indexes
            // restart at 0. UpdateItem must run again before the values are read.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            var minrelcorrtdata = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // The minimum relative correction is divided by -100, unlike its neighbours, so raw
            // 300 shows as -3.00.
            double minrelcorrtdata2 = Convert.ToDouble(minrelcorrtdata) / -100.0;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minrelcorrtdata2);
            // The displayed text of both relative corrections is also kept in valueminreltempcorr
            // and valuemaxreltempcorr.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            var maxrelcorrtdata = (short)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double maxrelcorrtdata2 = Convert.ToDouble(maxrelcorrtdata) / 100.0;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxrelcorrtdata2);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            var minusersetttdata = (short)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double minusersetttdata2 = Convert.ToDouble(minusersetttdata) / 100.0;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minusersetttdata2);

            var maxusersetttdata = (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            double maxusersetttdata2 = Convert.ToDouble(maxusersetttdata) / 100.0;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxusersetttdata2);
        }
        /// <summary>
        /// Reads the allowed fan modes first and then the current mode. Both use bits 0 to 4 for
        /// auto, off, man1, man2 and man3. For example, an allowed mask of 5 (binary 00101) checks
        /// Auto and Man1 and disables the other three radio buttons with their picture boxes.
        /// </summary>
        private void fanmode()
        {
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            var allowfanmodesdata = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            if ((allowfanmodesdata & 1) > 0) //auto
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
            if ((allowfanmodesdata & 2) > 0) //off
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
            if ((allowfanmodesdata & 4) > 0) //man1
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
            if ((allowfanmodesdata & 8) > 0) //man2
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
            if ((allowfanmodesdata & 16) > 0) //man3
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
            // The current mode is read from a separate single-value block. Each bit sets or clears
            // its radio button independently; the allowed mask above is not used here, so a
            // disabled button can still end up checked.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            allowfanmodesdata = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            if ((allowfanmodesdata & 1) > 0) 
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((allowfanmodesdata & 2) > 0) 
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((allowfanmodesdata & 4) > 0) 
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((allowfanmodesdata & 8) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((allowfanmodesdata & 16) > 0) 
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }
        }
    }
}
