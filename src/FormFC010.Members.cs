/*
 * Drives a window that reads and edits the configuration and live state of one Modbus station,
 * chosen by channel and station address when the form is created and loaded. Configuration reads
 * follow one pattern: CreateAndRegisterVariables100 or CreateAndRegisterVariables rebuilds the
 * shared mStatus and m100Variables fields for a register range and registers them with mDriver,
 * the caller updates mStatusItem, and the caller then decodes bits or scaled numbers from the
 * variables into controls. Writes go through SetMaskValue, which reads one holding register,
 * replaces the masked bits and writes it back. A timer separately polls live registers through
 * Register objects, refreshes the status controls and pushes thirteen values into Popis slots. The
 * allowwrite flag is cleared while controls are filled from device data and set again afterwards.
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
    public partial class FormFC010
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported; any other value read from
        /// register 1 triggers the unsupported-firmware warning.
        /// </summary>
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int>() { 16, };
        /// <summary>
        /// False while readsettings and the tab loaders fill controls from device data, true
        /// otherwise; presencemode restores its previous value instead of forcing it to true.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Shared out-target for the quality attributes of the read helpers; each read overwrites
        /// it, so it only reflects the most recent read.
        /// </summary>
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Baud-rate code taken from the high byte of register 3 by readbaudrate.
        /// </summary>
        private int br;
        /// <summary>
        /// casmin and cassec hold the two-digit minute and second text that is rebuilt on every
        /// timer tick for the clock display.
        /// </summary>
        private string casmin;
        private string cassec;
        /// <summary>
        /// Channel index taken from FormTransferChannel.kanal in the constructor; it selects the
        /// COMCHANNEL entry and the channel object the driver uses, and it keys the Popis entries.
        /// </summary>
        private int channel;
        /// <summary>
        /// Transfer form passed to the constructor; it is used to release this station address on
        /// close and is handed to the register-list windows.
        /// </summary>
        private FormTransferChannel frmTransfer;
        private string lastvalue;
        /// <summary>
        /// Rebuilt by every CreateAndRegisterVariables100 call; element i always maps to register
        /// start+i of the most recent call, so the indexes only mean something right after that
        /// call.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Driver created in CreateAndOpenChannelAndDriver; every register, update and write call
        /// in this form goes through it.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Replaced by both CreateAndRegisterVariables methods. After CreateAndRegisterVariables100
        /// it points at the first register of the block; after CreateAndRegisterVariables it points
        /// at the single holding register.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Updater item that wraps mStatus; callers update or write this item after registering.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Station address as the device reports it in the low byte of register 3, read by
        /// readaddress.
        /// </summary>
        private int readadresamoduluFC010;
        /// <summary>
        /// Station address used for all communication, copied from FormTransferChannel.adress on
        /// load; readaddress compares it with the reported address.
        /// </summary>
        private int realadresamoduluFC010;
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Scratch value shared by SetMaskValue and readbaudrate; each of them overwrites it.
        /// </summary>
        private long value;
        /// <summary>
        /// Formatted text of the maximum and minimum relative temperature correction, kept after
        /// temperature() fills its tab.
        /// </summary>
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;

        /// <summary>
        /// Builds a new mStatus for one holding register at station realadresamoduluFC010, then
        /// registers it with mDriver. The register is read with Read Holding Registers and written
        /// at the same address with Write Multiple Registers. SetMaskValue and inputss use it when
        /// they need a single register. The previous mStatus and mStatusItem are replaced, so code
        /// that still holds them must re-read after this call.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            // The name is empty and the Guid is Guid.Empty; only CommunicationParameters give the
            // variable its meaning.
            mStatus = new Int64CommunicationVariable(String.Empty, String.Empty,
                ValueAccess.ReadWrite, 0, Guid.Empty);
        
        
            UpdaterItemsList itemsBitsList = new UpdaterItemsList();
        
            ModbusHWAddress addressBitsHA = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException if the address lies outside 0..255.
            addressBitsHA.StationNumber = System.Convert.ToByte(realadresamoduluFC010);
            addressBitsHA.AnalogType = AnalogType.HoldingRegister;
            addressBitsHA.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            addressBitsHA.ReadStartingAddress = register;
            // Reads exactly one register, and the write starts at that same register, so a
            // read-modify-write targets one location.
            addressBitsHA.ReadQuantityInputs = 1;
            addressBitsHA.WriteStartingAddress = register;
            addressBitsHA.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
        
        
            mStatus.CommunicationParameters = addressBitsHA;
            mStatusItem = new UpdaterItem(mStatus);
            itemsBitsList.Add(mStatusItem);
            // Registration happens on every call; callers follow it with UpdateItem or WriteItem
            // on mStatusItem.
            mDriver.RegisterData(itemsBitsList);
        
        }

        /// <summary>
        /// Builds length variables for consecutive registers starting at startadress and registers
        /// them with mDriver in one list. Variable i reads from startadress+i with a requested
        /// quantity of length-i, so variable 0 spans the whole block. For example (11, 9) gives
        /// variable 0 at register 11 with quantity 9, variable 3 at register 14 with quantity 6,
        /// and variable 8 at register 19 with quantity 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // A new array is created on each call; earlier arrays are no longer reachable through
            // m100Variables.
            m100Variables = new Int64CommunicationVariable[length];
        
            UpdaterItemsList data = new UpdaterItemsList();
        
            for (int i = 0; i < length; i++)
            {
        
                // mStatus is replaced only on the first pass, so it always shares the address of
                // the first register and the full block quantity.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite);
                }
        
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite);
        
                ModbusHWAddress adress = new ModbusHWAddress();
        
                adress.StationNumber = Convert.ToByte(realadresamoduluFC010);
                // Uses the unsigned interpretation; callers that need signed values cast the
                // result to Int16 themselves, as temperature and regulatorsett do.
                adress.AnalogType = AnalogType.UnsignedInt;
                adress.ReadFunctionCode = FunctionCode.ReadOutputRegisters;
                adress.ReadStartingAddress = startadress + i;
                adress.ReadQuantityInputs = length - i;
        
                if (i == 0)
                {
                    // mStatus and variable 0 share one address object, and both go into the list
                    // with mStatusItem first. Callers then call UpdateItem only on mStatusItem and
                    // read m100Variables afterwards.
                    mStatus.CommunicationParameters = adress;
                    mStatusItem = new UpdaterItem(mStatus);
                    data.Add(mStatusItem);
                }
        
                m100Variables[i].CommunicationParameters = adress;
        
                UpdaterItem b = new UpdaterItem(m100Variables[i]);
                data.Add(b);
            }
        
            // All items go to the driver in a single RegisterData call after the loop.
            mDriver.RegisterData(data);
        }

        /// <summary>
        /// While the form is minimized, activation pumps pending window messages once through
        /// Application.DoEvents.
        /// </summary>
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// On close, the method releases the station address from the transfer form. It also
        /// removes the Popis entries kept under this channel and address, which are the same keys
        /// the timer writes with.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC010);
        
            Popis popis = new Popis();
            popis.Remove(this.channel, this.realadresamoduluFC010);
        }

        /// <summary>
        /// Keyboard shortcuts: F5 re-reads the settings and reloads both tab pages, the same steps
        /// as the Refresh menu. F8 writes to EEPROM, F9 calls reset, and F1 opens the help file at
        /// topic 400.
        /// </summary>
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                // The key event's sender and args are passed into the tab handlers, which ignore
                // them and use only the selected indexes.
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
                // The help file path is built from the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Runs once when the form loads. readusermode sizes the form, readsettings fills the
        /// identification and settings controls, and createresumedata registers the column layout
        /// that the timer's Popis slots fill. The timer is enabled last, so polling starts only
        /// after the initial reads.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The address is set first because every read below targets realadresamoduluFC010.
            realadresamoduluFC010 = FormTransferChannel.adress;
        
            // readusermode runs here and again inside readsettings; both calls apply the same
            // layout.
            readusermode();
            readsettings();
            createresumedata();
            serialPort1 = FormMain.calibratorport;
        
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Polls live values on every tick through Register objects rather than the mDriver
        /// variables. Rd16 moves from register to register with Update, and its LongValue is
        /// decoded right after each move, so every block below depends on the Update just above it.
        /// Thirteen values also go to Popis slots 0 to 12, in the same order as the column names
        /// built in createresumedata.
        /// </summary>
        private void ReadingTimer_Tick(System.Object sender, System.EventArgs e)
        {
        
            // Rd16 starts on register 3 and init on register 2 of this station. Their values are
            // used right away without an Update, so construction alone supplies them.
            Register Rd16 = new Register(channel, realadresamoduluFC010, 3);
            Register init = new Register(channel, realadresamoduluFC010, 2);
            Popis newPopis = new Popis();
        
            // ErrorValue 1 on register 3 marks the station as disconnected; the tick still carries
            // on with the remaining reads.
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
        
            // Bit 8 (256) of register 2 shows the INIT indicator; readaddress uses the same bit to
            // mark the address as "(INIT)".
            if ((init.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
        
            // Bit 15 (0x8000) of register 3 shows the commissioning indicator.
            if ((Rd16.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
        
        
            // Register 7 holds the I/O states. Bits 8 and 9 are the two digital inputs, and bits 0
            // to 4 are the heat, cool and three fan outputs. Each set bit turns its button light
            // green and writes "1" to its Popis slot; a clear bit writes "0". For example 0x0105
            // lights DI1, heat and fan 1.
            Rd16.Update(channel, realadresamoduluFC010, 7);
            if ((Rd16.LongValue & 256) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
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
        
        
            if ((Rd16.LongValue & 1) > 0)
            {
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
        
            // The latch states in register 32 are read only while tab 4 is showing.
            if (tabControl1.SelectedIndex == 4)
            {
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
        
        
            // Registers 49 to 52 hold the clock in BCD, two digits per byte. Each byte is split
            // into nibbles, giving tens times ten plus units. For example 0x5930 in register 49
            // gives seconds 0 + 3*10 = 30 and minutes 9 + 5*10 = 59.
            Rd16.Update(channel, realadresamoduluFC010, 49);
            double ssecond = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            // Seconds and minutes below 10 get a leading zero, so the time reads as H:MM:SS; the
            // hour is not padded.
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
        
            // Register 50 holds the hour in the low byte and the weekday number in the high byte.
            Rd16.Update(channel, realadresamoduluFC010, 50);
            double shour = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(shour) + ":" + casmin + ":" + cassec;
        
            double sday = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
        
            // Register 51 holds the day of month in the low byte and the month in the high byte.
            // The low byte of register 52 is the two-digit year, which is shown as 2000 plus that
            // value.
            Rd16.Update(channel, realadresamoduluFC010, 51);
            double sdaynumber = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            double month = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
        
            Rd16.Update(channel, realadresamoduluFC010, 52);
            double year = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
        
            // Weekday numbers 1 to 7 map to Monday through Sunday; any other value leaves the
            // previous text in place.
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
            // Day and month are shown without padding, in the form day.month.year.
            Tb_RTC_Date.Text = Convert.ToString(sdaynumber.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);
        
            // While synchronization is ticked, the synchronize fields follow the PC clock on every
            // tick. Seconds, minutes and hours are padded to two digits; the date fields are not.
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
        
        
            // Register 8 packs two signed bytes: the low byte is the heating PID output and the
            // high byte the cooling output, both in percent. For 0xFE32 the heat byte is 0x32 =
            // 50, and the cool byte is 0xFE, which the sbyte cast turns into -2.
            Rd16.Update(channel, realadresamoduluFC010, 8);
            // The Int16 cast sign-extends values above 0x7FFF, but the 0x00ff mask keeps only the
            // low byte, so the sbyte cast takes its sign from that byte alone.
            long heatRaw = (Int16)Rd16.LongValue & 0x00ff;
            sbyte heatOutput = (sbyte)heatRaw;
            TbPIDHeat.Text = Convert.ToString(heatOutput) + "%";
            newPopis.Update(channel, realadresamoduluFC010, Convert.ToString(heatOutput), 7);
        
            Rd16.Update(channel, realadresamoduluFC010, 8);
            // Masking with 0xff00 after the Int16 cast drops the sign extension, and the shift
            // moves the high byte down so the sbyte cast can interpret it.
            long coolRaw = (Int16)Rd16.LongValue & 0xff00;
            coolRaw >>= 8;
            sbyte coolOutput = (sbyte)coolRaw;
            TbPIDCool.Text = Convert.ToString(coolOutput) + "%";
            newPopis.Update(channel, realadresamoduluFC010, Convert.ToString(coolOutput), 8);
        
            // Register 9 holds the fan speed as a signed byte in its low byte. Its high byte is a
            // communication state code: 1 is Timeout, 2 is MB exception and 3 is MB error.
            Rd16.Update(channel, realadresamoduluFC010, 9);
            long ci = (Int16)Rd16.LongValue & 0x00ff;
            sbyte cis = (sbyte)ci;
            TbFanspeed.Text = Convert.ToString(cis);
            newPopis.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);
        
        
            // Sets "OK" and slot 10 to "0" first; the three checks below overwrite both when the
            // high byte is 1, 2 or 3.
            if ((Rd16.LongValue & 0) >> 8 == 0)
            {
                TbUCcommstate.Text = "OK";
                newPopis.Update(channel, realadresamoduluFC010, "0", 10);
            }
        
            if (((Rd16.LongValue & 0xff00) >> 8) == 1)
            {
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
        
        
            // Signed temperatures are stored in hundredths. ~x + 1 equals -x, and dividing by -100
            // restores the sign, so the result is x / 100. Raw 2150 gives 21.50, and raw 0xFE0C
            // (-500 as an Int16) gives -5.00.
            Rd16.Update(channel, realadresamoduluFC010, 21);
            var actualTempRaw = (Int16)Rd16.LongValue;
            double actualTemp = Convert.ToDouble(~(actualTempRaw) + 1) / -100;
            TbActTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
            newPopis.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", actualTemp), 11);
        
            // Register 22 is decoded the same way as register 21 and goes to the outside
            // temperature and Popis slot 12.
            Rd16.Update(channel, realadresamoduluFC010, 22);
            var isl16outside = (Int16)Rd16.LongValue;
            double isll16outside = Convert.ToDouble(~(isl16outside) + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", isll16outside) + "°C";
            newPopis.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", isll16outside), 12);
        
            // Bit 0 of register 26 chooses which mode names apply to register 25. When it is
            // clear, bits 0, 1 and 2 of register 25 give Comfort, Precomfort or Economy; when it
            // is set, they give Day, Night or Depress. If none of those bits is set, the previous
            // text stays.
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
        
        
            // Both branches above leave Rd16 on register 25, so this step appends its high byte as
            // a second state. A value of 0 appends ",OK"; anything else appends ",ERR" and the
            // number, for example ",ERR2".
            if ((Rd16.LongValue & 0xff00) >> 8 == 0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((Rd16.LongValue & 0xff00) >> 8);
            }
        
            // Registers 13, 14 and 12 hold the heating setpoint, cooling setpoint and temperature
            // correction. All three are signed hundredths, decoded as for register 21.
            Rd16.Update(channel, realadresamoduluFC010, 13);
            var heatSetpointRaw = (Int16)Rd16.LongValue;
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
        
        
            // Register 6 is shown as a raw number.
            Rd16.Update(channel, realadresamoduluFC010, 6);
        
            PictureEepromWrite.Text = Rd16.LongValue.ToString();
        
        
            // Uptime is a 32-bit count split over two registers: 1000 is the low word and 1001 the
            // high word, shifted left 16 bits. A low word of 5 and a high word of 2 give 2 * 65536
            // + 5 = 131077.
            Rd16.Update(channel, realadresamoduluFC010, 1000);
            var lowWord = Rd16.LongValue;
            Rd16.Update(channel, realadresamoduluFC010, 1001);
            var highWord = Rd16.LongValue << 16;
        
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(lowWord + highWord);
        
        }

        /// <summary>
        /// Performs a read-modify-write on one holding register. It registers the register, reads
        /// the current value, clears the bits in mask, ORs in setvalue and writes the result back.
        /// setvalue is not masked, so any bit it carries outside mask is also set. For example a
        /// current value of 0x0102 with mask 0x0001 and setvalue 1 gives 0x0103. A mask and
        /// setvalue of 0 write the register back unchanged.
        /// </summary>
        void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes valueAttributes;
            // Reads the Original selection; the write below uses EditValue.
            value = mStatus.GetInt64(ValueSelection.Original, out valueAttributes);
        
            // A DriverError bit in the quality means the read failed; the method then shows "Set
            // error!" and writes nothing.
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

        /// <summary>
        /// Closing raises FormClosed, which releases the address and the Popis entries.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The last argument, false here and true in the open-setting-file entry, is the only
        /// difference between the two register-list menu items. The rest passes this form's module
        /// label, address and channel.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            frmChild.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmChild = new graph_demo.FormGraph();
            frmChild.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            frmChild.Show();
        }

        /// <summary>
        /// Runs the same steps as F5.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Reads the time schedule and the temperatures, then opens the time program window with
        /// them. Registers 53 to 136 are read in blocks of 24, 24, 24 and 12 into SCHEDULE indexes
        /// 54 to 137, so each SCHEDULE index is one more than its register. sortprogram then orders
        /// each schedule. Finally the heating and cooling temperatures, address, module tag, driver
        /// and SCHEDULE are set on static fields of FormTimeprogram before the window is created.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
          string module = "FC";
          
        
          // The schedule reads and the sort run while the monitor on this form is held; it is
          // released before the temperature reads.
          Monitor.Enter(this);
        
        
        
        
                          #region module FC 0-11
                          // Block 1 turns registers 53..76 into SCHEDULE[54..77], so variable i
                          // maps to SCHEDULE[54 + i].
                          CreateAndRegisterVariables100(53, 24);
                                                                                      mDriver.UpdateItem(mStatusItem);
        
                                                                                      RuntimeValueAttributes attributes;
        
                                                                                      SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
        
        
        
                                                                                      // Block 2 starts at register 77, directly after the
                                                                                      // last register of block 1, so no register is
                                                                                      // skipped or read twice.
                                                                                      CreateAndRegisterVariables100(77, 24);
                                                                                      mDriver.UpdateItem(mStatusItem);
        
                                                                                      SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
        
        
        
        
                                                                                      CreateAndRegisterVariables100(101, 24);
                                                                                      mDriver.UpdateItem(mStatusItem);
        
                                                                                      SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
        
        
        
        
                                                                                      // The last block covers 12 registers, 125..136. That
                                                                                      // makes 84 values in total: seven schedules of six
                                                                                      // pairs each.
                                                                                      CreateAndRegisterVariables100(125, 12);
                                                                                      mDriver.UpdateItem(mStatusItem);
        
                                                                                      SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
        
                                                                                  #endregion
        
        
        
        
          // The sort needs all seven blocks in place, so it runs only after the last read.
          sortprogram();
        
          Monitor.Exit(this);
          // "HeatCool" is the program type string passed to the time-program window.
          Grafy.FormTimeprogram.programtype = "HeatCool";
        
        
        
          // Reads registers 11..19 again. Variables 3..8 are registers 14..19, the six heating and
          // cooling setpoints in signed hundredths, each divided by 100 as in temperature().
          CreateAndRegisterVariables100(11, 9);
          mDriver.UpdateItem(mStatusItem);
        
        
        
        
          RuntimeValueAttributes i;
        
          // The Int16 cast keeps negative setpoints negative before the division; raw 0xFF9C gives
          // -1.00.
          long dayHeating = (Int16)m100Variables[3].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;
        
          long nightHeating = (Int16)m100Variables[4].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
        
          long depressionHeating = (Int16)m100Variables[5].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
        
          long dayCooling = (Int16)m100Variables[6].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
        
          long nightCooling = (Int16)m100Variables[7].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
        
          long depressionCooling = (Int16)m100Variables[8].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;
        
        
        
          // All static inputs are set before the window is constructed and shown.
          Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
          Grafy.FormTimeprogram.module = module;
        
        
        
        
        
          Grafy.FormTimeprogram.mDriverBuffer = mDriver;
          Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
        
        
        
          Grafy.FormTimeprogram FormTimeprogram = new Grafy.FormTimeprogram();
          FormTimeprogram.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Builds the summary record for FormMain.FormResume. Row 0 holds the channel, address,
        /// window title and the column count 13. Row 1 holds the 13 column names in the same order
        /// as the Popis slots the timer writes. Row 2 is left empty.
        /// </summary>
        private void createresumedata()
        {
            string[,] zaznam = new string[3, 13];
            zaznam[0, 0] = channel.ToString();
            zaznam[0, 1] = realadresamoduluFC010.ToString();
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
        /// Reads identification and settings in this order: firmware, module id, address, baud
        /// rate, user mode and presence settings. readfirmware reports its own read errors, and the
        /// later reads still run. readnastaveni sets allowwrite back to true by itself, so any step
        /// added after it would already run with allowwrite true.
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
        
            // Only addresses 0 and 1 keep the initialization group enabled.
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
        
            allowwrite = true;
        }

        /// <summary>
        /// Sizes the form and shows or hides the service controls according to
        /// FormMain.programuser. "lite" gives the narrow layout without the baud rate and size
        /// buttons. "service" gives the tall layout with the initialization group, and "user" gives
        /// the wide layout without it. Any other value leaves the form as it is.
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
        /// Sorts each of the seven schedules by time. A schedule is 12 SCHEDULE entries read as six
        /// (time, value) pairs, starting at 54, 66, 78, 90, 102, 114 and 126. A pair is swapped
        /// with the next one when its time is larger, and the value moves with its time. The pass
        /// counter runs 1, 3, 5, 7, 9, giving five bubble passes, which is enough for six pairs.
        /// For example times 600 and 300 at indexes 54 and 56 are swapped together with their
        /// values at 55 and 57.
        /// </summary>
        private void sortprogram()
        {
            for (int pass = 1; pass < 11; pass += 2)
            {
                // i stops at 62, so the last comparison is SCHEDULE[62] against SCHEDULE[64], and
                // the swap touches SCHEDULE[65], the last entry of this schedule.
                for (int i = 54; i < 64; i += 2)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        var time = SCHEDULE[i + 2];
                        var value = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = value;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int i = 66; i < 76; i += 2)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        var time = SCHEDULE[i + 2];
                        var value = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = value;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int i = 78; i < 88; i += 2)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        var time = SCHEDULE[i + 2];
                        var value = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = value;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int i = 90; i < 100; i += 2)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        var time = SCHEDULE[i + 2];
                        var value = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = value;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int i = 102; i < 112; i += 2)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        var time = SCHEDULE[i + 2];
                        var value = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = value;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int i = 114; i < 124; i += 2)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        var time = SCHEDULE[i + 2];
                        var value = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = value;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                // The last block compares up to SCHEDULE[134] against SCHEDULE[136] and swaps into
                // SCHEDULE[137], the highest index the schedule read fills.
                for (int i = 126; i < 136; i += 2)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        var time = SCHEDULE[i + 2];
                        var value = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads from the device the tabControl1 page that became visible. The tabs map as
        /// follows: 0 presence (presencemode, allowedmodes, setmodes), 1 editable operations, 2
        /// temperatures, 3 inputs, 4 outputs, 5 serial port, 6 fan mode, and 7 and 8 both regulator
        /// settings. Every loader except tab 2 runs with allowwrite false. F5 and the Refresh menu
        /// also call this handler, so it must work with any sender and args.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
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
                serialport();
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
        
            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
        }

        /// <summary>
        /// tabControl2 holds the presence sub-pages: page 0 reloads the allowed modes, and page 1
        /// reloads the enabled and current modes.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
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
        /// Sets bit 0 of register 2 and writes register 3 back unchanged, then reports that a new
        /// address and baud rate apply after a reboot. The timer is stopped first and restarted
        /// only after the user closes the message, so no polling runs during the writes or while
        /// the message is open.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            // Only bit 0 of register 2 changes; the read-modify-write keeps the other bits.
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
        /// Locks the window to one size by making the minimum, maximum and current sizes equal,
        /// with FormMain.BorderWidth added to the width. For 310 by 515 and a border width of 16,
        /// the form is fixed at 326 by 515.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size((width + FormMain.BorderWidth), height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Register 45 holds the allowed presence modes, and each bit ticks both names for its
        /// mode. Bit 0 is Comfort and Day, bit 1 Precomfort and Night, bit 2 Economy and
        /// Depression, bit 3 Auto and bit 4 Party. For example 0x19 ticks Comfort, Day, Auto and
        /// Party.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes RVA;
            // Reads the Value selection with the IntegerToInteger transformation, as the other
            // bit-field readers do.
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
        
            if ((data & 0x02) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
        
            if ((data & 0x04) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
        
            if ((data & 0x08) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
        
            if ((data & 0x10) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Register 44 holds which values may be edited on the device, one bit per checkbox from
        /// bit 0 (temperature correction) to bit 10 (time program). A cleared bit unticks its box.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((data & 0x02) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((data & 0x04) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((data & 0x08) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((data & 0x10) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((data & 0x20) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((data & 0x40) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((data & 0x80) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((data & 0x100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((data & 0x200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((data & 0x400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Register 46 holds the allowed fan modes, with bits 0 to 4 for Auto, Off and Man1 to
        /// Man3; a clear bit disables that mode's radio button and icons. Register 23 then gives
        /// the current mode using the same bit order, and it is applied after the enable states.
        /// </summary>
        private void fanmode()
        {
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            // Uses the Online selection with the default transformation.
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
            // This rebuilds m100Variables and mStatusItem, so the register 46 variable is no
            // longer reachable after this call.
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

        /// <summary>
        /// Bits 8 to 11 of register 25 give the DI1 and DI2 regulation enable and normal state,
        /// where a set bit means normally open. Bits 0 and 1 of register 37 give the latch level
        /// text. Bits 0 and 1 of register 30 say whether each latch is enabled. Because register 30
        /// is read after 37, a disabled latch overwrites the Log text with "Disabled" and disables
        /// its clear button.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((data & 0x200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((data & 0x400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((data & 0x800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }
        
            // Switches to the single-register variable, so the value is read from mStatus rather
            // than from m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
        
            data = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) == (0x00))
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((data & 0x01) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((data & 0x02) == (0x00))
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((data & 0x02) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
        
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
        
            data = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) == (0x00))
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
        
            if ((data & 0x02) == (0x00))
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }

        /// <summary>
        /// Registers 9 and 10 hold the manual overrides. Bits 0, 1, 2 and 5 of register 9 tick the
        /// fan, heat, cool and SWCO override boxes. Its high byte gives the fan stage, from 0 (Off)
        /// to 3 (Stage 3); other high bytes leave the stage text unchanged. Register 10 packs the
        /// manual heat value in its low byte and the cool value in its high byte, shown unsigned.
        /// For example 0x3214 gives heat 20 and cool 50.
        /// </summary>
        private void outputs()
        {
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
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(hodnotaO8 & 0x00ff);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((hodnotaO8 & 0xff00) >> 8);
        }

        /// <summary>
        /// Bit 0 of register 25 chooses which pair of group boxes is enabled. When set, groupBox10
        /// and groupBox13 are enabled; when clear, groupBox9 and groupBox12 are. The other pair is
        /// always disabled. The caller's allowwrite value is saved and restored rather than forced
        /// to true.
        /// </summary>
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
        
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) > 0)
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
        /// Reads registers 2 and 3: bit 8 of register 2 marks initialization mode, and the low byte
        /// of register 3 is the station address stored in the device. In init mode the address is
        /// shown yellow with "(INIT)". Otherwise it is shown red when it differs from the address
        /// used to talk to the device; reading 5 while talking to 1 shows a red 5. The new-address
        /// box is prefilled with the read value in every case.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
        
            // 0 is passed as the value selection, as in the other identification reads.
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
        
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = Color.Red;
                }
        
            }
        
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        /// <summary>
        /// The high byte of register 3 is a baud code from 10 to 17, mapped to 1200 up to 115200.
        /// For 0x0D01 the code is 13 and the box shows 9600. Codes outside the table leave the box
        /// unchanged. The low byte of the same register is the address that readaddress uses.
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
        /// Register 1 is the firmware number. A DriverError quality shows "Read error!", paints the
        /// field red and returns before the support check. Otherwise the number is looked up in
        /// fwlist: a listed number turns the field green, and an unlisted one shows a warning and
        /// turns it red. The number is shown in decimal with its hex form in brackets, for example
        /// 16 (10).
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
        /// Register 0 is the module id, and any value other than 1280 turns the field red. The text
        /// shows decimal and hex, so 1280 gives "1280 (500)". The module label text is set only on
        /// a match.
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
        /// Reloads the presence page controls, then sets allowwrite to true whatever its value was
        /// on entry.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;
        
            presencemode();
            allowedmodes();
        
            allowwrite = true;
        }

        /// <summary>
        /// Reads the controller settings from registers 25 to 28 and then 36 to 43. A Bad quality
        /// on the first block shows "Read error!" and returns before any control changes; the
        /// second block has no such check. For each bit, only the matching option is set to
        /// Checked; the other option of the pair is not touched here.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            if ((RVA.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
        
            if ((data & 0x01) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
        
            if ((data & 0x02) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
        
            if ((data & 0x04) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
        
            if ((data & 0x08) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }
        
            // Bits 4 and 5 give the number of fan stages: both clear means 3, bit 4 gives 2 and
            // bit 5 gives 1. With both set, stage 1 is the last one checked.
            if ((data & 0x30) == (0x00))
            {
                Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            }
            if ((data & 0x10) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }
            if ((data & 0x20) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }
        
            if ((data & 0x40) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
        
            if ((data & 0x80) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }
        
            // Register 26 is the proportional band in tenths, so 35 shows as 3.5. Register 27 is
            // the integral constant, shown as an integer.
            data = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            double pBand = Convert.ToDouble(data) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", pBand);
        
            data = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", data);
        
            // Register 28 uses bits 0 to 4, 6 and 7 as flags. Bit 1 also disables the slave-count
            // box when slave mode is on. The high byte is the number of slaves, so 0x0302 gives 3
            // and turns slave mode on.
            data = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }
        
            if ((data & 0x02) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
        
            if ((data & 0x04) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
        
            if ((data & 0x08) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
        
            if ((data & 0x10) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }
        
            if ((data & 0x40) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }
        
            if ((data & 0x80) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }
        
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((data & 0xFF00) >> 8);
        
            // The second block covers registers 36..43; variable 3 (register 39) is not used here.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
        
            data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // Register 36 is the sensor correction in signed hundredths; the Int16 cast makes
            // 0xFFCE read as -0.50.
            Int64 i16TemperatureCorrection = (Int16)data;
            double tempSensorCorrection = Convert.ToDouble(i16TemperatureCorrection) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", tempSensorCorrection);
        
            data = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((data & 0xFF00) >> 8);
        
            data = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // Register 38 holds the temperature step in hundredths in its low byte, so 50 gives
            // 0.50. Its high byte is the time-schedule step as a plain number.
            double TemperatureStep = Convert.ToDouble(data & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", TemperatureStep);
            double TimeSchedStep = Convert.ToDouble((data & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", TimeSchedStep);
        
            data = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            // The three show-mode boxes are cleared first and then set from bits 0 to 2 of
            // register 40. Its high byte times 10 is the fan start delay, so 3 gives 30.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            if ((data & 0x01) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
        
            if ((data & 0x02) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
        
            if ((data & 0x04) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
        
            double FanStartDelay = Convert.ToDouble((data & 0xFF00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", FanStartDelay);
        
            data = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // Register 41 holds the show time in tenths in its low byte and the edit return time
            // in its high byte. Register 43 holds the long and super-long push times, each a byte
            // in tenths, so 15 gives 1.5.
            double ShowTime = Convert.ToDouble(data & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", ShowTime);
            double EditReturnTime = Convert.ToDouble((data & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", EditReturnTime);
        
            data = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            // The low byte of register 42 selects quick edit: 0 is none, 1 is presence and 2 is
            // fan. Other values change nothing.
            if ((data & 0xFF) == 0x00)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }
            if ((data & 0xFF) == 0x01)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((data & 0xFF) == 0x02)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }
        
            data = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            double LongPushTime = Convert.ToDouble(data & 0xFF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", LongPushTime);
        
            double SuperLongPushTime = Convert.ToDouble((data & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", SuperLongPushTime);
        }

        /// <summary>
        /// Register 4 holds the serial frame format. The baud rate text is copied from CbBaudrate,
        /// so it shows what readbaudrate last found. Bit 0 gives Even parity and bit 4 gives Mark;
        /// they are checked in that order, so Mark wins when both are set, and neither set gives
        /// None. Bit 1 selects two stop bits; clear selects one.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
        
            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
        
            if ((data & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
        
            if ((data & 0x11) == 0x00)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
        
            if ((data & 0x02) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
        
            if ((data & 0x02) == 0x00)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
            
        }

        /// <summary>
        /// Register 45 enables the radio buttons and icons of each allowed presence mode, using the
        /// same bit pairs as allowedmodes. Register 22 then ticks the current mode, checking both
        /// names of a pair together.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) > 0)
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
        
            if ((data & 0x02) > 0)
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
        
            if ((data & 0x04) > 0)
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
        
            if ((data & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
        
            if ((data & 0x10) > 0)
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
        
            // The current-mode register is read after the enable states have been applied.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
        
            data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            if ((data & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
        
            if ((data & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
        
            if ((data & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
        
            if ((data & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
        
            if ((data & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Reads registers 11..19: variable 0 is the temperature correction, and variables 3 to 8
        /// (registers 14..19) are the day, night and depression setpoints for heating and then
        /// cooling, each in signed hundredths. Registers 32..35 then give the minimum and maximum
        /// relative correction and the minimum and maximum user temperature.
        /// </summary>
        private void temperature()
        {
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
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            var minRelativeCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            // The minimum relative correction is divided by -100, so a stored 200 shows as -2.00,
            // while the maximum is divided by +100.
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);
            // The formatted texts are kept in fields after they are shown.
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

        /// <summary>
        /// channel must be set before CreateAndOpenChannelAndDriver, because that method picks the
        /// channel type and object by it. The driver is created after InitializeComponent because
        /// it sets toolStripStatusUPTIME.Visible.
        /// </summary>
        public FormFC010(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Creates the Modbus driver for the channel type given in FormMain.COMCHANNEL. "Serial"
        /// uses the serial channel object, while "TCPGate" and "TCP" use the TCP channel object and
        /// also show the uptime label. The final statement reads mDriver's parameters and sets the
        /// telegram timeout in milliseconds, so one of the three types must have matched.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                // InitDriver is called with null.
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
    }
}
