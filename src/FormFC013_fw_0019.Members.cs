/*
 * Runs the window for one Modbus station with firmware 19. It reads identity and settings on
 * demand, polls live status on a timer, and writes through a read-modify-write helper.
 * ReadingTimer_Tick reads through Register objects and decodes bit flags, BCD clock fields, signed
 * bytes and signed hundredths into controls. It passes selected values to Popis by column index,
 * matching the names that createresumedata stores. The on-demand readers rebuild the shared
 * m100Variables block with CreateAndRegisterVariables100, update mStatusItem, and read the array
 * before the next rebuild.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFC013_fw_0019
    {
        /// <summary>
        /// A register 1 value in this list marks the firmware as supported; anything else shows the
        /// unsupported warning.
        /// </summary>
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int>() { 19 };
        /// <summary>
        /// Held false by readsettings and readnastaveni while controls are filled, and true
        /// afterwards.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Receives the attributes of each GetInt64 read; readfirmware checks it for DriverError.
        /// </summary>
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// High byte of register 3, decoded by readbaudrate into a baud rate text.
        /// </summary>
        private int br;
        private string casmin;
        private string cassec;
        /// <summary>
        /// Channel index from FormTransferChannel.kanal. It selects the COMCHANNEL row and the
        /// channel array entry, and keys the Register and Popis calls.
        /// </summary>
        private int channel;
        private int den;
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Replaced on every CreateAndRegisterVariables100 call. Element i holds register
        /// startadress + i of that call.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// mStatus and mStatusItem always refer to the most recent Create call. Callers update or
        /// write mStatusItem right after building it.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Address reported by the device in the low byte of register 3.
        /// </summary>
        private int readadresamoduluFC010;
        /// <summary>
        /// Station number for all requests and the key for the Register, Popis and frmTransfer
        /// entries. It is converted with Convert.ToByte, so it must be 0 to 255.
        /// </summary>
        private int realadresamoduluFC013;
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Shared by readbaudrate and SetMaskValue as a temporary register value.
        /// </summary>
        private long value;

        /// <summary>
        /// Creates a holding register item that reads and writes the same single register, and
        /// registers it. SetMaskValue relies on this to write back what it read.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable(String.Empty, String.Empty,
                ValueAccess.ReadWrite, 0, Guid.Empty);
        
        
            UpdaterItemsList itemsBitsList = new UpdaterItemsList();
        
            ModbusHWAddress addressBitsHA = new ModbusHWAddress();
            addressBitsHA.StationNumber = System.Convert.ToByte(realadresamoduluFC013);
            addressBitsHA.AnalogType = AnalogType.HoldingRegister;
            addressBitsHA.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            addressBitsHA.ReadStartingAddress = register;
            addressBitsHA.ReadQuantityInputs = 1;
            addressBitsHA.WriteStartingAddress = register;
            addressBitsHA.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
        
        
            mStatus.CommunicationParameters = addressBitsHA;
            mStatusItem = new UpdaterItem(mStatus);
            itemsBitsList.Add(mStatusItem);
            mDriver.RegisterData(itemsBitsList);
        
        }

        /// <summary>
        /// Builds a block of length registers from startadress, where entry i asks for length - i
        /// registers from startadress + i. For (11, 9), entry 0 covers 11-19 and entry 8 covers 19
        /// alone. mStatus copies entry 0's address, so an update of mStatusItem requests the whole
        /// block. A zero length registers nothing new and keeps the old mStatusItem.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
        
            UpdaterItemsList data = new UpdaterItemsList();
        
            for (int i = 0; i < length; i++)
            {
        
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite);
                }
        
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite);
        
                ModbusHWAddress adress = new ModbusHWAddress();
        
                adress.StationNumber = Convert.ToByte(realadresamoduluFC013);
                adress.AnalogType = AnalogType.UnsignedInt;
                adress.ReadFunctionCode = FunctionCode.ReadOutputRegisters;
                adress.ReadStartingAddress = startadress + i;
                adress.ReadQuantityInputs = length - i;
        
                if (i == 0)
                {
                    mStatus.CommunicationParameters = adress;
                    mStatusItem = new UpdaterItem(mStatus);
                    data.Add(mStatusItem);
                }
        
                m100Variables[i].CommunicationParameters = adress;
        
                UpdaterItem b = new UpdaterItem(m100Variables[i]);
                data.Add(b);
            }
        
            // The block is registered in one call, with mStatusItem first in the list.
            mDriver.RegisterData(data);
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // Window messages are pumped here only when the window is minimized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Drops this station's entry from frmTransfer by address and from Popis by channel and
        /// address.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC013);
        
            Popis popis = new Popis();
            popis.Remove(this.channel, this.realadresamoduluFC013);
        }

        /// <summary>
        /// F5 repeats the Refresh menu sequence, F8 runs writealltoeeprom, F9 runs reset, and F1
        /// opens help topic 400 in modcomtool.chm beside the executable.
        /// </summary>
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
            }
        
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
        
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
        
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// The station number must be known before readsettings issues requests. The timer starts
        /// last, after the form has been filled.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            realadresamoduluFC013 = FormTransferChannel.adress;
        
            readusermode();
            readsettings();
            createresumedata();
            serialPort1 = FormMain.calibratorport;
        
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Polls the station and refreshes the status bar, input/output lamps, clock, PID outputs,
        /// temperatures, mode and uptime. One Register object, Status, is re-pointed with Update
        /// for each register, and the following lines decode its LongValue. popisestavka receives
        /// values at the column indexes named by createresumedata, for example 0 for DI1 and 11 for
        /// ACTUALTEMP.
        /// </summary>
        void ReadingTimer_Tick(object sender, EventArgs e)
        {
            #region Status
            Register Status = new Register(this.channel, this.realadresamoduluFC013, 3);
            Register init = new Register(this.channel, this.realadresamoduluFC013, 2);
            Popis popisestavka = new Popis();
        
            // An ErrorValue of 1 on register 3 shows Disconnected; any other value shows
            // Connected.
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
        
            // Bit 256 of register 2 is the INIT flag read by readaddress, shown here as a status
            // label.
            if ((init.LongValue & Convert.ToInt64(256)) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
        
            // Bit 32768 of register 3 shows the commissioning label.
            if ((Status.LongValue & Convert.ToInt64(32768)) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
        
            // In register 7, bit 256 is DI1, bit 512 is DI2, bit 1 is the heat output and bit 2 is
            // the cool output. Each lamp is set and also stored as "1" or "0" at columns 0 to 3.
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
            
        
        
            // Register 32 is read only when tab 4 is selected. Its bits 1 and 2 light the DI1 and
            // DI2 latch buttons.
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
            // The clock registers hold packed BCD, two digits per byte. Register 49 has seconds in
            // the low byte and minutes in the high byte, so 0x3045 gives 45 seconds and 30
            // minutes.
            Status.Update(this.channel, this.realadresamoduluFC013, 49);
            // The low nibble is the units digit and the next nibble the tens; 0x45 gives 5 + 4 *
            // 10 = 45. Values below 10 are padded with a leading zero.
            double secondslow = (Status.LongValue & 15) + (((Status.LongValue & 240) >> 4) * 10);
            if (secondslow < 10)
            {
                cassec = "0" + Convert.ToString(secondslow);
            }
            else
            {
                cassec = Convert.ToString(secondslow);
            }
            // The same BCD decoding on the high byte: mask 3840 picks the units nibble and mask
            // 61440 the tens nibble.
            double minutelow = ((Status.LongValue & 3840) >> 8) + (((Status.LongValue & 61440) >> 12) * 10);
        
            if (minutelow < 10)
            {
                casmin = "0" + Convert.ToString(minutelow);
            }
            else
            {
                casmin = Convert.ToString(minutelow);
            }
        
            // Register 50 has the hour in the low byte, shown without padding, and the day of week
            // in the high byte.
            Status.Update(this.channel, this.realadresamoduluFC013, 50); 
            double hourlow = (Status.LongValue & 15) + (((Status.LongValue & 240) >> 4) * 10);
        
            Tb_RTC_Time.Text = Convert.ToString(hourlow) + ":" + casmin + ":" + cassec;
        
            // The day number is decoded before Status moves on to register 51.
            double dayslow = ((Status.LongValue & 3840) >> 8) + (((Status.LongValue & 61440) >> 12) * 10);
        
            // Register 51 has the day of month in the low byte and the month in the high byte;
            // 0x0315 gives day 15 of month 3.
            Status.Update(this.channel, this.realadresamoduluFC013, 51); 
            double datelow = (Status.LongValue & 15) + (((Status.LongValue & 240) >> 4) * 10);
            double monthlow = ((Status.LongValue & 3840) >> 8) + (((Status.LongValue & 61440) >> 12) * 10);
        
            // Register 52's low byte is the two-digit year; 2000 is added when it is displayed.
            Status.Update(this.channel, this.realadresamoduluFC013, 52); 
            double yearslow = (Status.LongValue & 15) + (((Status.LongValue & 240) >> 4) * 10);
        
        
        
            // Day numbers 1 to 7 map to Monday through Sunday. Any other number leaves the
            // previous text.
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
        
            // The date is shown as day.month.year without zero padding, for example 15.3. followed
            // by 2000 plus the year byte.
            Tb_RTC_Date.Text = Convert.ToString(datelow.ToString() + "." + monthlow.ToString() + ".") + Convert.ToString(2000 + yearslow);
        
        
            // While the box is checked, each tick copies the PC's local time into the synchronize
            // fields. Seconds, minutes and hours are padded to two digits.
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                // DayOfWeek.ToString gives English names such as Monday, the same strings used for
                // Tb_RTC_Day.
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            #endregion
        
            #region FC Actual Temperature and Mode
            // The low byte of register 8 is the heat PID output as a signed byte. For 0x1E0A the
            // heat output is 10%, and a low byte of 0xF6 gives -10%.
            Status.Update(this.channel, this.realadresamoduluFC013, 08);
            Int64 P0HOUTTEST = Status.LongValue & (Int64)65535;
            Int16 P0HOUT = (Int16) P0HOUTTEST;
            // Casting to SByte keeps only the low 8 bits and reads them as signed.
            SByte P0HEATIN = (SByte)P0HOUT;
            TbPIDHeat.Text = Convert.ToString(P0HEATIN) + "%";
        
            popisestavka.Update(this.channel, this.realadresamoduluFC013, Convert.ToString(P0HEATIN), 7);
            #endregion
            #region FC Actual Temperature and Mode
            // Register 8 is read again, and its high byte, shifted down, gives the cool output.
            // For 0x1E0A that is 30%, stored at column 8.
            Status.Update(this.channel, this.realadresamoduluFC013, 08);
            Int64 P0HOUTTESTA = Status.LongValue & 65280;
            P0HOUTTESTA = P0HOUTTESTA >> 8;
            Int16 P0HOUTA = (Int16)P0HOUTTESTA;
            SByte P0HEATINA = (SByte)P0HOUTA;
            TbPIDCool.Text = Convert.ToString(P0HEATINA) + "%";
        
            popisestavka.Update(this.channel, this.realadresamoduluFC013, Convert.ToString(P0HEATINA), 8);
            #endregion
            #region Fan Speed
            // The low byte of register 9 is the fan speed as a signed byte. The displayed text is
            // stored at column 9.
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
            // Status still holds register 9. Its high byte is the unit communication code: 1
            // Timeout, 2 MB exception and 3 MB error, each also stored as that code at column 10.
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
            // Registers 21 and 22 hold signed hundredths of a degree. They are cut to 16 bits and
            // cast to Int16, so 0xFF9C becomes -100.
            Status.Update(this.channel, this.realadresamoduluFC013, 21);
            Int64 P034COMMTESTWORD = Status.LongValue & (Int64)65535;
            Int16 P034COMM = (Int16)P034COMMTESTWORD;
            // ~x + 1 negates x, and dividing by -100 negates it back and scales it. A raw 2200
            // gives 22.00°C, and -100 gives -1.00°C.
            double relativetemp = Convert.ToDouble(~P034COMM + 1) / -100;
            TbActTemp.Text = String.Format("{0:F2}", relativetemp) + "°C";
            
        
            popisestavka.Update(this.channel, this.realadresamoduluFC013, String.Format("{0:F2}", relativetemp), 11);
            #endregion
            #region FC Outside Temperature
            // The outside temperature uses the same decoding and is stored at column 12.
            Status.Update(this.channel, this.realadresamoduluFC013, 22);
            Int64 P035COMMTESTWORDOUT = Status.LongValue & (Int64)65535;
            Int16 P035COMMOUT = (Int16)P035COMMTESTWORDOUT;
            double OUTSIDEtemp = Convert.ToDouble(~P035COMMOUT + 1) / -100;
            TbOutsideTemp.Text =  String.Format("{0:F2}", OUTSIDEtemp) + "°C";
        
            popisestavka.Update(this.channel, this.realadresamoduluFC013, String.Format("{0:F2}", OUTSIDEtemp), 12);
            #endregion
            #region FC Actual Mode
            // Bit 1 of register 26 chooses the mode names. When it is clear, bits 1, 2 and 4 of
            // register 25 give Comfort, Precomfort or Economy; when it is set, they give Day,
            // Night or Depress. If none of the bits is set, the old text stays.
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
            // Status now holds register 25 if it was read, otherwise register 26. The high byte of
            // that register appends ",OK" for 0 or ",ERR" plus the code, so a high byte of 2 adds
            // ",ERR2".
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
            // Registers 13 and 14 are the heat and cool setpoints, decoded as signed hundredths
            // like the actual temperature.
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
            // Register 12 is the set-temperature correction, also signed hundredths.
            Status.Update(this.channel, this.realadresamoduluFC013, 12);
            Int64 P019TESTREGUDTA = Status.LongValue & (Int64)65535;
            Int16 P019REGUDTA = (Int16)P019TESTREGUDTA;
            double regudta = Convert.ToDouble(~P019REGUDTA + 1) /-100;
        
            TbSetTempCorr.Text = String.Format("{0:F2}", regudta) + "°C";
            #endregion
            // Register 6 is shown as a plain decimal number.
            Status.Update(this.channel, this.realadresamoduluFC013, 6);
            PictureEepromWrite.Text = Status.LongValue.ToString();
        
        
            #region UpTime
            // Uptime combines register 1000 as the low word and register 1001 as the high word;
            // low 5 and high 2 give 2 * 65536 + 5 = 131077.
            Status.Update(this.channel, this.realadresamoduluFC013, 1000);
            Int64 UPTIMELOW = Status.LongValue;
            Status.Update(this.channel, this.realadresamoduluFC013, 1001);
            Int64 UPTIMEHIGH = Status.LongValue << 16;
        
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(UPTIMELOW + UPTIMEHIGH);
            #endregion
        
            
        }

        /// <summary>
        /// Reads the register, clears the bits in mask and ORs in setvalue before writing. For
        /// example, 0x0100 with mask 1 and setvalue 1 becomes 0x0101. Bits in setvalue outside the
        /// mask are set as well. A DriverError on the read shows a message and writes nothing.
        /// </summary>
        void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes valueAttributes;
            value = mStatus.GetInt64(ValueSelection.Original, out valueAttributes);
        
            bool qualityBad = ((int)valueAttributes.Quality & (int)(AttributesQuality.DriverError)) ==
                (int)AttributesQuality.DriverError;
            if (qualityBad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
        
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                value &= ~mask;
                value |= setvalue;
        
                mStatus.SetInt64Value(ValueSelection.EditValue, value, valueAttributes);
                mDriver.WriteItem(mStatusItem);
            }// else
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC013, channel, false);
            frmChild.Show();
        }

        /// <summary>
        /// Reads the allowed fan modes from register 46, then the selected mode from register 23.
        /// In both registers, bits 1, 2, 4, 8 and 16 stand for Auto, Off, Man1, Man2 and Man3.
        /// </summary>
        void fanmode()
        {
            #region Allowed
            // An allowed bit ticks its checkbox and enables its radio button and pictures; a clear
            // bit disables them. The disabled radio buttons can still be checked by the second
            // read.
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
            // Each radio button is checked or unchecked on its own bit, so a register with several
            // bits set checks several at once in this order, and a register with none set checks
            // none.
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

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmChild = new graph_demo.FormGraph();
            frmChild.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC013, channel, true);
            frmChild.Show();
        }

        /// <summary>
        /// Reads registers 9 and 10, then register 29, and fills the manual output controls.
        /// </summary>
        void outputs()
        {
            // In register 9, bits 1 to 32 are the manual flags for fan, over-heat, over-cool,
            // digital heat, digital cool and SWCO.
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
        
            // The high byte of register 9 is the manual fan value; 0x0301 gives 3 with only the
            // manual fan flag set.
            Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString((nastaveni & Convert.ToInt64(65280)) >> 8);
        
            // Register 10 holds the manual heat value in the low byte and the manual cool value in
            // the high byte.
            nastaveni = m100Variables[1].GetInt64(ValueSelection.Current, out valueAttribute);
        
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(nastaveni & Convert.ToInt64(255));
        
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((nastaveni & Convert.ToInt64(65280)) >> 8);
        
        
            // Register 29 holds the digital heat value in the low byte and the digital cool value
            // in the high byte. It needs a new block, so the previous entries are replaced.
            CreateAndRegisterVariables100(29, 1);
            mDriver.UpdateItem(mStatusItem);
        
            nastaveni = m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
        
            Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString(nastaveni & Convert.ToInt64(255));
        
            Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString((nastaveni & Convert.ToInt64(65280)) >> 8);
        
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Fills the temperature tab from two blocks, registers 11-19 and 32-38. Each value is a
        /// signed 16-bit count of hundredths.
        /// </summary>
        void temperature()
        {
            #region Temperature 1
            // Entry 0 is register 11, the set-temperature correction. Entries 3 to 8, registers 14
            // to 19, are the day, night and depression setpoints for heating and then cooling.
            // Entries 1 and 2 are not shown.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes valueAttribute;
            // The (Int16) cast keeps the low 16 bits as signed, so 0xFFCE becomes -50 and is shown
            // as -0.50.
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
            // Entries 0 to 3 are registers 32 to 35: the minimum and maximum relative correction
            // and the minimum and maximum user setpoint.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
        
            Int64 minRelativeCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out valueAttribute);
            // This value alone is divided by -100, so the minimum is shown with its sign flipped;
            // a raw 150 displays as -1.50.
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeCorrection);
            // The displayed text is kept in valueminreltempcorr, and the maximum in
            // valuemaxreltempcorr below.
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

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Column indexes in row 1 match those passed to popisestavka.Update in ReadingTimer_Tick.
        /// For example, 7 is PIDOUTHEAT and 10 is UCCOMSTATE. Row 0 carries the channel, address,
        /// title and "13", and row 2 is left null.
        /// </summary>
        private void createresumedata()
        {
            string[,] zaznam = new string[3, 13];
            zaznam[0, 0] = channel.ToString();
            zaznam[0, 1] = realadresamoduluFC013.ToString();
            zaznam[0, 2] = this.Text;
            zaznam[0, 3] = "13";
            zaznam[1, 0] = "DI1";
            zaznam[1, 1] = "DI2";
            zaznam[1, 2] = "OUTHEAT";
            zaznam[1, 3] = "OUTCOOL";
            zaznam[1, 4] = "OUTFAN1";
            zaznam[1, 5] = "OUTFAN2";
            zaznam[1, 6] = "OUTFAN3";
            zaznam[1, 7] = "PIDOUTHEAT";
            zaznam[1, 8] = "PIDOUTCOOL";
            zaznam[1, 9] = "FANSPEED";
            zaznam[1, 10] = "UCCOMSTATE";
            zaznam[1, 11] = "ACTUALTEMP";
            zaznam[1, 12] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(zaznam);
        }

        /// <summary>
        /// The reads run in a fixed order with allowwrite false until the end. Addresses above 1
        /// disable the initialization group.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
        
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
        
            if (realadresamoduluFC013 > 1)
            {
                GbInitialization.Enabled = false;
            }
        
            allowwrite = true;
        }

        /// <summary>
        /// Applies the size and visible controls for the lite, service or user level. An unknown
        /// level leaves the form as it is.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);
        
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
        
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(715, 515);
        
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Stops polling, sets bit 0 of register 2, and writes register 3 back unchanged with a
        /// zero mask. Polling resumes only after the message box is closed.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, 1, 2);
            SetMaskValue(0x0000, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
        
            result = MessageBox.Show(message, caption, buttons);
        
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Fixes the form at one size by making the minimum, maximum and current size equal.
        /// FormMain.BorderWidth is added to the width only, so lite becomes 310 + BorderWidth by
        /// 515.
        /// </summary>
        void ChangeFormSize(Int32 width, Int32 height)
        {
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = this.MinimumSize;
            Size = this.MinimumSize;
        }

        /// <summary>
        /// Register 2 bit 0x0100 shows the address in yellow with " (INIT)". Otherwise the address
        /// turns red when the device reports an address other than the one used for requests. The
        /// address is the low byte of register 3.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
        
            long stavy = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            long readadress = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            readadresamoduluFC010 = Convert.ToInt32(readadress & 0xFF);
        
            if ((stavy & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
        
            else {
        
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;
        
                if (readadresamoduluFC010 != realadresamoduluFC013)
                {
                    TbAddress.BackColor = Color.Red;
                }
        
            }
        
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        /// <summary>
        /// The high byte of register 3 carries a code from 10 to 17 for 1200 to 115200 baud. Other
        /// codes leave the combo box as it was.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
        
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            br = Convert.ToInt16((value & 0xFF00) >> 8);
        
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                CbBaudrate.Text = "115200";
            }
        }

        /// <summary>
        /// A DriverError on register 1 shows a read error and skips the rest. Otherwise 19 passes
        /// the list check and is shown as "19 (13)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
        
            int fw = Convert.ToInt32(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated));
            if (((int)attributes.Quality & (int)(AttributesQuality.DriverError)) == (int)AttributesQuality.DriverError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
        
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
        
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                
                result = MessageBox.Show(message, caption, buttons);
        
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
        
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }

        /// <summary>
        /// Only module id 1280 keeps the normal background and sets the label; any other value is
        /// shown in red.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
        
            long modul = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
        
            if (modul == 1280)
            {
                string[] vcname = this.Text.Split('(');
        
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Fills presence and allowed modes while allowwrite is false.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;
        
            presencemode();
            allowedmodes();
        
            allowwrite = true;
        }

        /// <summary>
        /// channel comes first because the driver setup indexes the channel tables with it. The
        /// driver is created after InitializeComponent because it sets toolStripStatusUPTIME.
        /// </summary>
        public FormFC013_fw_0019(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Picks the channel by the type string: Serial uses mSerialChannel, while TCPGate and TCP
        /// use mTCPChannel and show the uptime label. The telegram duration limit is set from
        /// FormTransferChannel.timeout in milliseconds. An unknown type leaves mDriver null, and
        /// that line throws.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }//==Serial
        
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }//tcpgate
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }//tcp
        
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration =
                 TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Reads register 141 as signed hundredths, so 0xFF38 becomes -200 and is shown as -2.00 in
        /// TbRHCorr.
        /// </summary>
        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes acttev;
            long registerYear = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out acttev);
            double tYear = Convert.ToDouble(registerYear) / 100;
            TbRHCorr.Text = (string.Format("{0:F2}", tYear)); 
        }
    }
}
