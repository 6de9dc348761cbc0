/*
 * Polls one device, reached through channel at realadresamoduluFC013, shows its live state, and
 * reads and writes its settings. ReadingTimer_Tick loads one register at a time into a reused
 * Register object and decodes bit flags, BCD clock bytes, signed bytes and signed hundredths of a
 * degree. It fills the form with the results and passes many of them as strings to popisestavka
 * under fixed slot numbers. The settings readers request a block with
 * CreateAndRegisterVariables100, refresh it with mDriver.UpdateItem, then read m100Variables by
 * index within the block most recently requested. Writes go through SetMaskValue with a mask, a
 * value and a register number, and handlers that edit or initialize disable ReadingTimer
 * meanwhile.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
    public partial class FormFC013 : Form
    {
        /// <summary>
        /// Widens the form to the full layout. For the service user a second ChangeFormSize call
        /// overrides the first with a taller size, and the initialization group is shown.
        /// </summary>
        void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(715, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            if(FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Returns to the narrow layout and hides the initialization group whichever user is logged
        /// in, so the group never stays visible in the narrow view.
        /// </summary>
        void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;

            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Each section calls Status.Update with a new register number and then reads
        /// Status.LongValue, so every bit test below applies to the register most recently loaded
        /// into Status.
        /// </summary>
        void ReadingTimer_Tick(object sender, EventArgs e)
        {
            #region Status
            // Register 3 supplies the connection flag and the commissioning bit, and register 2
            // supplies the INIT bit. An ErrorValue of 1 on the register 3 read is shown as a lost
            // connection.
            Register Status = new Register(this.channel, this.realadresamoduluFC013, 3);
            Register init = new Register(this.channel, this.realadresamoduluFC013, 2);
            // popisestavka receives display strings by slot: 0 to 3 for the two inputs and two
            // outputs, then 7 to 12 for heat PID, cool PID, fan speed, comm state and the two
            // temperatures.
            Popis popisestavka = new Popis();

            if (Status.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 8 (value 256) of register 2 shows the INIT indicator, and bit 15 (value 32768)
            // of register 3 shows the commissioning indicator.
            if ((init.LongValue & Convert.ToInt64(256)) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            if ((Status.LongValue & Convert.ToInt64(32768)) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            // Register 7 holds the I/O states: bit 8 (256) and bit 9 (512) are the two digital
            // inputs, bit 0 (1) is the heat output and bit 1 (2) is the cool output. Each set bit
            // turns its buttons green and sends "1" to its slot; a clear bit sends "0".
            Status.Update(this.channel, this.realadresamoduluFC013, 7);
            if ((Status.LongValue & Convert.ToInt64(256)) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "1", 0);

            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "0", 0);
            }
            if ((Status.LongValue & Convert.ToInt64(512)) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty; 
                BtInputsDI2.BackColor = Color.Empty;

                popisestavka.Update(this.channel, this.realadresamoduluFC013,"0", 1);
            }
            if ((Status.LongValue & Convert.ToInt64(1)) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;

                popisestavka.Update(this.channel, this.realadresamoduluFC013,"0", 2);
            }
            if ((Status.LongValue & Convert.ToInt64(2)) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "0", 3);
            }
            


            // Latch register 32 is read only while tab 4 is selected, which spares one read per
            // tick on the other tabs. Bits 0 and 1 show the latched state of DI1 and DI2.
            if (tabControl1.SelectedIndex == 4)
            {
                Status.Update(this.channel, this.realadresamoduluFC013, 32);
                if ((Status.LongValue & Convert.ToInt64(1)) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }
                if ((Status.LongValue & Convert.ToInt64(2)) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }
            #endregion
            
            #region RTC
            // The clock registers hold BCD digits: the low byte of register 49 is seconds and the
            // high byte is minutes. For example 0x3759 gives seconds 9 + 5*10 = 59 and minutes 7 +
            // 3*10 = 37.
            Status.Update(this.channel, this.realadresamoduluFC013, 49);
            double secondslow = (Status.LongValue & 15) + (((Status.LongValue & 240) >> 4) * 10);
            // Seconds and minutes are padded to two digits but the hour is not, so 9:05:07 is
            // shown rather than 09:05:07.
            if (secondslow < 10)
            {
                cassec = "0" + Convert.ToString(secondslow);
            }
            else
            {
                cassec = Convert.ToString(secondslow);
            }
            double minutelow = ((Status.LongValue & 3840) >> 8) + (((Status.LongValue & 61440) >> 12) * 10);

            if (minutelow < 10)
            {
                casmin = "0" + Convert.ToString(minutelow);
            }
            else
            {
                casmin = Convert.ToString(minutelow);
            }

            // Register 50 carries the hour in its low byte and the day-of-week code in its high
            // byte, both in BCD.
            Status.Update(this.channel, this.realadresamoduluFC013, 50); 
            double hourlow = (Status.LongValue & 15) + (((Status.LongValue & 240) >> 4) * 10);

            // The time text needs only registers 49 and 50, so it is built before the date
            // registers are read.
            Tb_RTC_Time.Text = Convert.ToString(hourlow) + ":" + casmin + ":" + cassec;

            double dayslow = ((Status.LongValue & 3840) >> 8) + (((Status.LongValue & 61440) >> 12) * 10);

            // Register 51 packs the day of the month in its low byte and the month in its high
            // byte. Register 52 holds the two year digits in its low byte, and 2000 is added to
            // them below.
            Status.Update(this.channel, this.realadresamoduluFC013, 51); 
            double datelow = (Status.LongValue & 15) + (((Status.LongValue & 240) >> 4) * 10);
            double monthlow = ((Status.LongValue & 3840) >> 8) + (((Status.LongValue & 61440) >> 12) * 10);

            Status.Update(this.channel, this.realadresamoduluFC013, 52); 
            double yearslow = (Status.LongValue & 15) + (((Status.LongValue & 240) >> 4) * 10);



            // Day codes run from 1 = Monday to 7 = Sunday. Any other code leaves the previous text
            // in place.
            if (dayslow == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (dayslow == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (dayslow == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (dayslow == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (dayslow == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (dayslow == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (dayslow == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }

            // Day and month are not padded, so day 5 of month 3 is shown as "5.3." followed by
            // 2000 plus the year digits.
            Tb_RTC_Date.Text = Convert.ToString(datelow.ToString() + "." + monthlow.ToString() + ".") + Convert.ToString(2000 + yearslow);


            // While the PC-time box is checked, the synchronize fields are overwritten on every
            // tick, so manual edits there only last while it is unchecked. The time parts are
            // padded to two digits and the date parts are not. The day is the DayOfWeek enum name.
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
            #endregion

            #region FC Actual Temperature and Mode
            // The low byte of register 8 is the heat PID output in percent, read as a signed byte.
            // The Int16 and SByte casts truncate in an unchecked context, so 0x00F6 gives -10 and
            // 0x0050 gives 80.
            Status.Update(this.channel, this.realadresamoduluFC013, 08);
            Int64 P0HOUTTEST = Status.LongValue & (Int64)65535;
            Int16 P0HOUT = (Int16) P0HOUTTEST;
            SByte P0HEATIN = (SByte)P0HOUT;
            TbPIDHeat.Text = Convert.ToString(P0HEATIN) + "%";

            popisestavka.Update(this.channel, this.realadresamoduluFC013, Convert.ToString(P0HEATIN), 7);
            #endregion
            #region FC Actual Temperature and Mode
            // Register 8 is read again for its high byte, the cool PID output. Masking with 65280
            // and shifting by 8 leaves 0 to 255, and the SByte cast then maps 0xF0 to -16.
            Status.Update(this.channel, this.realadresamoduluFC013, 08);
            Int64 P0HOUTTESTA = Status.LongValue & 65280;
            P0HOUTTESTA = P0HOUTTESTA >> 8;
            Int16 P0HOUTA = (Int16)P0HOUTTESTA;
            SByte P0HEATINA = (SByte)P0HOUTA;
            TbPIDCool.Text = Convert.ToString(P0HEATINA) + "%";

            popisestavka.Update(this.channel, this.realadresamoduluFC013, Convert.ToString(P0HEATINA), 8);
            #endregion
            #region Fan Speed
            // The low byte of register 9 is the fan speed, shown as a signed byte. The displayed
            // text itself is passed to slot 9.
            Status.Update(this.channel, this.realadresamoduluFC013, 09);
            Int64 P070FANTEST = Status.LongValue & (Int64)255;
            SByte P070FAN = (SByte)P070FANTEST;
            TbFanspeed.Text = Convert.ToString(P070FAN);

            popisestavka.Update(this.channel, this.realadresamoduluFC013, TbFanspeed.Text, 9);
            #endregion
            #region FC CommUnitFailiure
            if ((Status.LongValue & (Int64)0) >> 8 == 0)
            {
                TbUCcommstate.Text = "OK";

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "0", 10);
            }
            // The high byte of register 9 is a comm state code. Codes 1, 2 and 3 each replace the
            // text and the slot-10 value with Timeout, MB exception and MB error respectively.
            if ((Status.LongValue & (Int64)65280) >> 8 == 1)
            {
                TbUCcommstate.Text = "Timeout";

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "1", 10);
            }
            if ((Status.LongValue & (Int64)65280) >> 8 == 2)
            {
                TbUCcommstate.Text = "MB exception";

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "2", 10);
            }
            if ((Status.LongValue & (Int64)65280) >> 8 == 3)
            {
                TbUCcommstate.Text = "MB error";

                popisestavka.Update(this.channel, this.realadresamoduluFC013, "3", 10);
            }

            #endregion
            #region FC Actual Temperature
            // Register 21 is a signed temperature in hundredths of a degree. ~x + 1 is the two's
            // complement negation of x, so dividing by -100 gives x/100: 2305 becomes 23.05, and
            // 0xFF38 (-200 as Int16) becomes -2.00. F2 uses the current culture's decimal
            // separator.
            Status.Update(this.channel, this.realadresamoduluFC013, 21);
            Int64 P034COMMTESTWORD = Status.LongValue & (Int64)65535;
            Int16 P034COMM = (Int16)P034COMMTESTWORD;
            double relativetemp = Convert.ToDouble(~P034COMM + 1) / -100;
            TbActTemp.Text = String.Format("{0:F2}", relativetemp) + "°C";
            

            popisestavka.Update(this.channel, this.realadresamoduluFC013, String.Format("{0:F2}", relativetemp), 11);
            #endregion
            #region FC Outside Temperature
            // Register 22 uses the same signed-hundredths encoding, shown as the outside
            // temperature and sent to slot 12.
            Status.Update(this.channel, this.realadresamoduluFC013, 22);
            Int64 P035COMMTESTWORDOUT = Status.LongValue & (Int64)65535;
            Int16 P035COMMOUT = (Int16)P035COMMTESTWORDOUT;
            double OUTSIDEtemp = Convert.ToDouble(~P035COMMOUT + 1) / -100;
            TbOutsideTemp.Text =  String.Format("{0:F2}", OUTSIDEtemp) + "°C";

            popisestavka.Update(this.channel, this.realadresamoduluFC013, String.Format("{0:F2}", OUTSIDEtemp), 12);
            #endregion
            #region FC Actual Mode
            // Bit 0 of register 26 chooses how the mode bits of register 25 are named: clear gives
            // Comfort/Precomfort/Economy, set gives Day/Night/Depress. Within either scheme bit 0
            // wins over bit 1, which wins over bit 2. If none of those bits is set, the text stays
            // as it was.
            Status.Update(this.channel, this.realadresamoduluFC013, 26);
            if ((Status.LongValue & Convert.ToInt64(1)) == 0)
            {
                Status.Update(this.channel, this.realadresamoduluFC013, 25);

                if ((Status.LongValue & Convert.ToInt64(1)) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((Status.LongValue & Convert.ToInt64(2)) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((Status.LongValue & Convert.ToInt64(4)) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }

            else
            {
                if ((Status.LongValue & Convert.ToInt64(1)) > 0)
                {
                    Status.Update(this.channel, this.realadresamoduluFC013, 25);

                    if ((Status.LongValue & Convert.ToInt64(1)) > 0)
                    {
                        TbActMode.Text = "Day";
                    }
                    else if ((Status.LongValue & Convert.ToInt64(2)) > 0)
                    {
                        TbActMode.Text = "Night";
                    }
                    else if ((Status.LongValue & Convert.ToInt64(4)) > 0)
                    {
                        TbActMode.Text = "Depress";
                    }
                }
            }
            #endregion
            #region Comm unit failiure
            // Both branches above end with register 25 loaded, so its high byte decides the
            // suffix. A code of 0 appends ",OK" and any other code appends ",ERR" and the code;
            // for example 0x0300 gives ",ERR3".
            if ((Status.LongValue & (Int64)65280) >> 8 == (Int64)0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((Status.LongValue & (Int64)65280) >> 8);
            }
            #endregion
            #region Heat/Cool set temperature
            // Registers 13 and 14 hold the heat and cool setpoints in signed hundredths, decoded
            // the same way as register 21.
            Status.Update(this.channel, this.realadresamoduluFC013, 13);
            Int64 P01ATESTZADAHEAT = Status.LongValue & (Int64)65535;
            Int16 P01AZADAHEAT = (Int16)P01ATESTZADAHEAT;
            double relativeheatztemp = Convert.ToDouble(~P01AZADAHEAT + 1) / -100;

            TbSetptHeat.Text = String.Format("{0:F2}", relativeheatztemp) + "°C";

            Status.Update(this.channel, this.realadresamoduluFC013, 14);
            Int64 P01BTESTZADA = Status.LongValue & (Int64)65535;
            Int16 P01BZADACOOL = (Int16)P01BTESTZADA;
            double relativecoolztemp = Convert.ToDouble(~P01BZADACOOL + 1) / -100;

            TbSetptCool.Text = String.Format("{0:F2}", relativecoolztemp) + "°C";
            #endregion
            #region Set Temperature Correction
            // Register 12 holds the setpoint correction in the same encoding. It is only displayed
            // and is not passed to popisestavka.
            Status.Update(this.channel, this.realadresamoduluFC013, 12);
            Int64 P019TESTREGUDTA = Status.LongValue & (Int64)65535;
            Int16 P019REGUDTA = (Int16)P019TESTREGUDTA;
            double regudta = Convert.ToDouble(~P019REGUDTA + 1) /-100;

            TbSetTempCorr.Text = String.Format("{0:F2}", regudta) + "°C";
            #endregion
            // The raw value of register 6 is shown as a plain number.
            Status.Update(this.channel, this.realadresamoduluFC013, 6);
            PictureEepromWrite.Text = Status.LongValue.ToString();


            #region UpTime
            // Uptime is a 32-bit count split over two registers, with 1001 as the high word and
            // 1000 as the low word. High 2 and low 5 give 2*65536 + 5 = 131077, provided each
            // register value stays within 0 to 65535.
            Status.Update(this.channel, this.realadresamoduluFC013, 1000);
            Int64 UPTIMELOW = Status.LongValue;
            Status.Update(this.channel, this.realadresamoduluFC013, 1001);
            Int64 UPTIMEHIGH = Status.LongValue << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(UPTIMELOW + UPTIMEHIGH);
            #endregion

            
        }
        /// <summary>
        /// Nothing is written while allowwrite is false. Each baud rate maps to a code from 10 to
        /// 17, which SetMaskValue places in the high byte of register 3 under mask 65280; 9600
        /// gives 13 &lt;&lt; 8 = 3328. Text that matches none of the rates leaves br at its
        /// previous value.
        /// </summary>
        void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                #region Baudrate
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

                ushort maskBaudrate = (ushort)(br << 8);
                SetMaskValue(65280, maskBaudrate, 3);
                #endregion
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        #region Resize Form
        /// <summary>
        /// Setting the minimum, maximum and current size to the same value fixes the form at width
        /// plus FormMain.BorderWidth by height, so it cannot be drag-resized.
        /// </summary>
        void ChangeFormSize(Int32 width, Int32 height)
        {
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = this.MinimumSize;
            Size = this.MinimumSize;
        }
        #endregion

        void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        #region Initialization
        /// <summary>
        /// Polling is stopped so no tick touches the device during the sequence. Setting bit 4
        /// (mask 16) of register 2 starts it, and the 500 ms sleep blocks the UI thread while the
        /// device works. Register 2 is then read back: bit 10 (1024) reports success, after which
        /// readsettings reloads the form.
        /// </summary>
        void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;

            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            SetMaskValue(16, 16, 2);

            Thread.Sleep(500);

            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes valueAttribute;
            Int64 iniceprom = m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
            if ((iniceprom & Convert.ToInt64(1024)) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            
            // Polling resumes whichever result was reported.
            ReadingTimer.Enabled = true;
        }
        #endregion
        void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        #region  Outside Temperature
        /// <summary>
        /// Stops polling as soon as the box gets focus, so a tick cannot overwrite the text while
        /// it is being edited.
        /// </summary>
        void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
        }
        /// <summary>
        /// Every key press keeps polling off, and only Return or a parse error turns it back on
        /// here; otherwise Leave does. On Return the text must parse to a value in (-200, 199.99].
        /// It is then scaled by 100 and rounded by Convert.ToInt64, so 21.5 becomes 2150 and -5.25
        /// becomes -525, and written to register 21 under mask 65535.
        /// </summary>
        void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            ReadingTimer.Enabled = false;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The non-short-circuit & evaluates both parses. A FormatException from either
                    // one is caught below, which shows the message and restores lastvalue.
                    if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) & (Convert.ToDouble(TbOutsideTemp.Text) > -200))
                    {
                        // The form's monitor is held while the value is written and lastvalue is
                        // updated. lastvalue is the text put back after a rejected entry.
                        Monitor.Enter(this);
                        Int64 tempk = Convert.ToInt64((Convert.ToDouble(TbOutsideTemp.Text.ToString()) * 100));
                        SetMaskValue(65535, tempk, 21);
                        lastvalue = TbOutsideTemp.Text.ToString();
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // A value out of range shows the range message and restores the last
                        // accepted text instead of writing anything.
                        string informtext = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(informtext, caption, buttons);

                        TbOutsideTemp.Text = lastvalue;
                    }
                    ReadingTimer.Enabled = true;

                }
            }
            catch (Exception)
            {
                string informtext = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(informtext, caption, buttons);

                TbOutsideTemp.Text = lastvalue;
                ReadingTimer.Enabled = true;
            }
        }
        /// <summary>
        /// The "°C" suffix that ReadingTimer_Tick appends is stripped first, so leaving the box
        /// unedited still parses. The same range check, scaling and write to register 21 follow as
        /// on Return, and polling is turned back on in every case.
        /// </summary>
        void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) & (Convert.ToDouble(TbOutsideTemp.Text) > -200))
                {
                    Monitor.Enter(this);
                    Int64 tempk = Convert.ToInt64((Convert.ToDouble(TbOutsideTemp.Text.ToString()) * 100));
                    SetMaskValue(65535, tempk, 21);
                    lastvalue = TbOutsideTemp.Text.ToString();
                    Monitor.Exit(this);
                }
                else
                {
                    string informtext = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(informtext, caption, buttons);

                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string informtext = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(informtext, caption, buttons);

                TbOutsideTemp.Text = lastvalue;
            }
            ReadingTimer.Enabled = true;
        }
        #endregion
        #region Initialize eeprom automatically
        /// <summary>
        /// Sets bit 0 of register 2 under mask 1. Unlike BtInitialization_Click, no read-back or
        /// result check follows.
        /// </summary>
        void iniceprom()
        {
            SetMaskValue(1, 1, 2);
        }
        #endregion

        #region Temperature
        /// <summary>
        /// Loads two setting blocks and shows each word as a signed value in hundredths. The
        /// (Int16) cast sign-extends the low 16 bits, so raw 65436 becomes -100 and shows as -1.00.
        /// Indices 1 and 2 of the first block are not used here.
        /// </summary>
        void temperature()
        {
            #region Temperature 1
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes valueAttribute;
            Int64 tempCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", tempCorrection);

            Int64 dayHeatingRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out valueAttribute);
            double dayHeating = Convert.ToDouble(dayHeatingRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayHeating);

            Int64 nightHeatingRaw = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out valueAttribute);
            double nightHeating = Convert.ToDouble(nightHeatingRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightHeating);

            Int64 depressionHeatingRaw = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out valueAttribute);
            double depressionHeating = Convert.ToDouble(depressionHeatingRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressionHeating);

            Int64 dayCoolingRaw = (Int16)m100Variables[6].GetInt64(ValueSelection.Current, out valueAttribute);
            double dayCooling = Convert.ToDouble(dayCoolingRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", dayCooling);

            Int64 nightCoolingRaw = (Int16)m100Variables[7].GetInt64(ValueSelection.Current, out valueAttribute);
            double nightCooling = Convert.ToDouble(nightCoolingRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", nightCooling);

            Int64 depressionCoolingRaw = (Int16)m100Variables[8].GetInt64(ValueSelection.Current, out valueAttribute);
            double depressionCooling = Convert.ToDouble(depressionCoolingRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", depressionCooling);
            #endregion

            #region Temperature 2
            // This request replaces the block, so the indices now count from its start. Only the
            // minimum relative correction is divided by -100, which flips its sign: raw 150 shows
            // as -1.50. Both relative-correction texts are also kept in valueminreltempcorr and
            // valuemaxreltempcorr.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            Int64 minRelativeCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeCorrection);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 maxRelativeCorrectionRaw = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out valueAttribute);
            double maxRelativeCorrection = Convert.ToDouble(maxRelativeCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxRelativeCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 minUserTempRaw = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out valueAttribute);
            double minUserTemp = Convert.ToDouble(minUserTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minUserTemp);

            Int64 maxUserTempRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out valueAttribute);
            double maxUserTemp = Convert.ToDouble(maxUserTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxUserTemp);
            #endregion
        }
        #endregion

        #region FAN Mode
        /// <summary>
        /// Bits 0 to 4 of the first word mark the allowed fan modes Auto, Off, Man1, Man2 and Man3.
        /// Each bit checks its box and enables or disables the matching radio button and picture
        /// boxes. The second block uses the same bit order to mark the mode that is set.
        /// </summary>
        void fanmode()
        {
            #region Allowed
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes valueAttribute;
            Int64 nastaveni = m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
            if ((nastaveni & Convert.ToInt64(1)) > 0)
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
            if ((nastaveni & Convert.ToInt64(2)) > 0)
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
            if ((nastaveni & Convert.ToInt64(4)) > 0)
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
            if ((nastaveni & Convert.ToInt64(8)) > 0)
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
            if ((nastaveni & Convert.ToInt64(16)) > 0)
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
            #endregion

            #region Set
            // This request replaces the block, so index 0 is now the set-mode word rather than the
            // allowed-modes word.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);

            nastaveni = m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
            if ((nastaveni & Convert.ToInt64(1)) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(2)) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(4)) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(8)) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(16)) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }
            #endregion
        }
        #endregion

        #region Outputs
        /// <summary>
        /// Bits 0 to 5 of the first word are six manual-override flags. The second word holds the
        /// heat value in its low byte and the cool value in its high byte, so 0x3250 gives heat 80
        /// and cool 50.
        /// </summary>
        void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes valueAttribute;
            Int64 nastaveni = m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
            if ((nastaveni & Convert.ToInt64(1)) > 0)
            {
                Chb_Outputs_ManualFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualFan.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(2)) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(4)) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(8)) > 0)
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(16)) > 0)
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = false;
            }
            if ((nastaveni & Convert.ToInt64(32)) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }

            // The high byte of the flags word is the manual fan value; 0x0321 shows 3.
            Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString((nastaveni & Convert.ToInt64(65280)) >> 8);

            nastaveni = m100Variables[1].GetInt64(ValueSelection.Current, out valueAttribute);

            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(nastaveni & Convert.ToInt64(255));

            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((nastaveni & Convert.ToInt64(65280)) >> 8);


            // A separate one-word block holds the digital heat value in its low byte and the
            // digital cool value in its high byte, split the same way.
            CreateAndRegisterVariables100(29, 1);
            mDriver.UpdateItem(mStatusItem);

            nastaveni = m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);

            Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString(nastaveni & Convert.ToInt64(255));

            Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString((nastaveni & Convert.ToInt64(65280)) >> 8);

        }
        #endregion

        #region Serial port
        /// <summary>
        /// The baud rate is copied from CbBaudrate instead of being decoded here. Only parity and
        /// stop bits come from the word in this block.
        /// </summary>
        void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);

            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;

            RuntimeValueAttributes valueAttribute;
            Int64 nastaveni = m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
            // The checks run in order, so bit 4 (Mark) wins over bit 0 (Even) when both are set.
            // "None" is shown when both parity bits are clear, whatever the stop bit.
            if ((nastaveni & Convert.ToInt64(1)) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((nastaveni & Convert.ToInt64(16)) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            if ((nastaveni & Convert.ToInt64(17)) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // Bit 1 (mask 2) selects two stop bits, and a clear bit means one.
            if ((nastaveni & Convert.ToInt64(2)) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((nastaveni & Convert.ToInt64(2)) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }
        #endregion
    }
}
