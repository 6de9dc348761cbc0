/*
 * Runs the window for one Modbus module. On load it reads the firmware, module id, address, baud
 * rate and settings directly through its own ModbusUpdateDriver. After that a timer refreshes the
 * display from the shared FormMain.Blocks register tables and copies key values into this module's
 * row of FormMain.FormResume. Reads go through CreateAndRegisterVariables100, which replaces
 * m100Variables and mStatusItem for a register range before UpdateItem; writes go through
 * SetMaskValue, a read-modify-write on one register. The channel and address are copied from
 * FormTransferChannel statics at construction and at load, so those statics must be set before
 * then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using graph_demo;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0103 : Form
    {
        FormTransferChannel frmTransfer;
        private SerialPort serialPort1;

        /// <summary>
        /// channel is copied first because CreateAndOpenChannelAndDriver picks the channel by it.
        /// InitializeComponent must run before the driver setup, since that setup changes
        /// toolStripStatusUPTIME.
        /// </summary>
        public Form_id_0504_fw_0103(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// realadresamodulu must be set before readsettings, because every read builds its Modbus
        /// station number from it. The reading timer is enabled only after createresumedata, so
        /// that the tick's Popis updates find a row to write into.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            realadresamodulu = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Undoes what this module registered: its block through frmTransfer and its row in
        /// FormMain.FormResume.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamodulu);
            Popis popisky = new Popis();
            popisky.Remove(channel, realadresamodulu);
        }

        /// <summary>
        /// When the window is activated while minimized, pending window messages are processed
        /// once.
        /// </summary>
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// F5 re-reads all settings and re-runs both tab handlers to refresh the visible pages. F8
        /// runs writealltoeeprom, F9 runs reset, and F1 opens help topic 400 from the help file in
        /// the startup folder.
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
        /// Refreshes the window from cached register values. Each Register lookup searches
        /// FormMain.Blocks for this channel and address and never calls mDriver, so the tick shows
        /// whatever those tables hold. sreadstatus is reused through Update, which keeps the
        /// previous values when no block covers a register, so a register that is missing shows the
        /// last value read.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            //read status bits
            var sreadstatus = new Register(channel, realadresamodulu, 3);
            // Bit 0x0100 of register 2 drives the INIT label; readaddress treats the same bit as
            // the init flag. Bit 0x8000 of register 3 drives the COMMISSIONING label.
            var init = new Register(channel, realadresamodulu, 2);
            var d = new Popis();
            if(sreadstatus.ErrorValue == 1) // 1-disconnected
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            if((init.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((sreadstatus.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            //read inputs bits
            sreadstatus.Update(channel, realadresamodulu, 7);
            // Register 7 holds the digital inputs in its high byte (DI1 0x0100, DI2 0x0200) and
            // the outputs in its low bits 0x0001 to 0x0010. Each state goes to resume columns 0 to
            // 6 as "1" or "0", in the order of the names set in createresumedata.
            if ((sreadstatus.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                d.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                d.Update(channel, realadresamodulu, "0", 0);
            }

            if ((sreadstatus.LongValue & 0x0200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                d.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                d.Update(channel, realadresamodulu, "0", 1);
            }

            //read outputs bits
            if ((sreadstatus.LongValue & 0x0001) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                d.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                d.Update(channel, realadresamodulu, "0", 2);
            }

            if ((sreadstatus.LongValue & 0x0002) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                d.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                d.Update(channel, realadresamodulu, "0", 3);
            }

            if ((sreadstatus.LongValue & 0x0004) > 0)
            {
                btoutfan1.BackColor = Color.LightGreen;
                d.Update(channel, realadresamodulu, "1", 4);
            }
            else
            {
                btoutfan1.BackColor = Color.Empty;
                d.Update(channel, realadresamodulu, "0", 4);
            }

            if ((sreadstatus.LongValue & 0x0008) > 0)
            {
                btoutfan2.BackColor = Color.LightGreen;
                d.Update(channel, realadresamodulu, "1", 5);
            }
            else
            {
                btoutfan2.BackColor = Color.Empty;
                d.Update(channel, realadresamodulu, "0", 5);
            }

            if ((sreadstatus.LongValue & 0x0010) > 0)
            {
                btoutfan3.BackColor = Color.LightGreen;
                d.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {
                btoutfan3.BackColor = Color.Empty;
                d.Update(channel, realadresamodulu, "0", 6);
            }
           
            // The latch bits in register 32 are read only while the fourth tab (index 3) is shown.
            if (tabControl1.SelectedIndex == 3)
            {
                //latches read bits
                sreadstatus.Update(channel, realadresamodulu, 32);
                if ((sreadstatus.LongValue & 0x0001) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }

                if ((sreadstatus.LongValue & 0x0002) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }
            //read time
            sreadstatus.Update(channel, realadresamodulu, 49);
            // Registers 49 to 52 hold the clock as BCD bytes. Register 49 holds seconds (low byte)
            // and minutes (high), 50 hours and day of week, 51 day of month and month, and 52 the
            // year after 2000. Each byte is decoded as its low nibble plus ten times its high
            // nibble, so 0x45 gives 5 + 4*10 = 45.
            double hrs, ddayn, dmonth, dyear, dday;

            double uphrs = (sreadstatus.LongValue & 0x000F) + (((sreadstatus.LongValue & 0x00F0) >> 4) * 10);
            // Seconds and minutes are padded to two digits; hours are not.
            if (uphrs < 10)
            {
                cassec = "0" + Convert.ToString(uphrs);
            }
            else
            {
                cassec = Convert.ToString(uphrs);
            }

            double upmin = ((sreadstatus.LongValue & 0x0F00) >> 8) + (((sreadstatus.LongValue & 0xF000) >> 12) * 10);
            if (upmin < 10)
            {
                casmin = "0" + Convert.ToString(upmin);
            }
            else
            {
                casmin = Convert.ToString(upmin);
            }


            sreadstatus.Update(channel, realadresamodulu, 50);
            hrs = (sreadstatus.LongValue & 0x000F) + (((sreadstatus.LongValue & 0x00F0) >> 4) * 10);
            Tb_RTC_Time.Text = Convert.ToString(hrs) + ":" + casmin + ":" + cassec;
            dday = ((sreadstatus.LongValue & 0x0F00) >> 8) + (((sreadstatus.LongValue & 0xF000) >> 12) * 10);
            sreadstatus.Update(channel, realadresamodulu, 51);
            ddayn = ((sreadstatus.LongValue & 0x000F)) + (((sreadstatus.LongValue & 0x00F0) >> 4) * 10);
            
            
            dmonth = ((sreadstatus.LongValue & 0x0F00) >> 8) + (((sreadstatus.LongValue & 0xF000) >> 12) * 10);
            sreadstatus.Update(channel, realadresamodulu, 52);
            dyear = ((sreadstatus.LongValue & 0x000F)) + (((sreadstatus.LongValue & 0x00F0) >> 4) * 10);

            // Day of week values 1 to 7 map to Monday to Sunday; any other value leaves the
            // previous text in place.
            if (dday == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else
                if (dday == 2)
                {
                    Tb_RTC_Day.Text = "Tuesday";
                }
                else
                    if (dday == 3)
                    {
                        Tb_RTC_Day.Text = "Wednesday";
                    }
                    else
                        if (dday == 4)
                        {
                            Tb_RTC_Day.Text = "Thursday";
                        }
                        else
                            if (dday == 5)
                            {
                                Tb_RTC_Day.Text = "Friday";
                            }
                            else
                                if (dday == 6)
                                {
                                    Tb_RTC_Day.Text = "Saturday";
                                }
                                else
                                    if (dday == 7)
                                    {
                                        Tb_RTC_Day.Text = "Sunday";
                                    }
            Tb_RTC_Date.Text = Convert.ToString(ddayn.ToString() + "." + dmonth.ToString() + ".") + Convert.ToString(2000 + dyear);
            
            // While synchronisation is ticked, the input boxes follow the PC clock on every tick
            // and overwrite anything typed there.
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


            //read PIDFanSpeedHeat
            sreadstatus.Update(channel, realadresamodulu, 8);
            // Register 8 packs two signed PID outputs: heat in the low byte and cool in the high
            // byte. Each is reinterpreted as an sbyte, so a byte of 0xFF is shown as -1%. The
            // values go to resume columns 7 and 8.
            sbyte heat;

            var heatRaw = (long)((Int16)(sreadstatus.LongValue)) & 0x00FF;
            heat = (sbyte) heatRaw;
            TbPIDHeat.Text = Convert.ToString(heat)+ "%";

            d.Update(channel, realadresamodulu, Convert.ToString(heat), 7);

            //read PIDFanSpeedCool
            sreadstatus.Update(channel, realadresamodulu, 8);
            var coolRaw = (long)((Int16)(sreadstatus.LongValue)) & 0xFF00;
            coolRaw >>= 8;
            sbyte cool = (sbyte)coolRaw;

            TbPIDCool.Text = Convert.ToString(cool) + "%";
            d.Update(channel, realadresamodulu, Convert.ToString(cool), 8);

            //read Fanspeed
            sreadstatus.Update(channel, realadresamodulu, 9);

            // The low byte of register 9 is the fan speed and its high byte is the communication
            // state code.
            var fanRaw = (long)((Int16)(sreadstatus.LongValue)) & 0x00FF;
            sbyte fanSpeed = (sbyte)fanRaw;
            TbFanspeed.Text = Convert.ToString(fanSpeed);
            d.Update(channel, realadresamodulu, TbFanspeed.Text, 9);

            // The state text starts as "OK" with resume code 0. Codes 1 to 3 in the high byte of
            // register 9 overwrite it; any other code leaves "OK".
            if (((sreadstatus.LongValue & 0x0000) >> 8) == 0)
             {
                 TbUCcommstate.Text = "OK";
                 d.Update(channel, realadresamodulu, "0", 10);
             }
            
            if (((sreadstatus.LongValue & 0xFF00) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout";
                d.Update(channel, realadresamodulu, "1", 10);
            }
            if (((sreadstatus.LongValue & 0xFF00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                d.Update(channel, realadresamodulu, "2", 10);
            }
            if (((sreadstatus.LongValue & 0xFF00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                d.Update(channel, realadresamodulu, "3", 10);
            }
            
            //read actual temperature
            sreadstatus.Update(channel, realadresamodulu, 21);
            
            //****************************
            Int16 actualRaw = ((Int16)sreadstatus.LongValue);
           // ~actualRaw + 1 is the two's-complement negation of the sign-extended value, and
           // dividing by -100 undoes it. The result is the signed register in hundredths: raw
           // 0x0866 (2150) gives 21.50 and raw 0xFF38 (-200) gives -2.00.
           var actualTemp = Convert.ToDouble(~actualRaw + 1) / -100;
            TbActTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
            d.Update(channel, realadresamodulu, string.Format("{0:F2}", actualTemp), 11);
            //****************************

            //read outsite temperature
            sreadstatus.Update(channel, realadresamodulu, 22);
                    
            //****************************
            Int16 outsideRaw = ((Int16)sreadstatus.LongValue);
            var outsideTemp = Convert.ToDouble(~outsideRaw + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", outsideTemp) + "°C";
            d.Update(channel, realadresamodulu, string.Format("{0:F2}", outsideTemp), 12);
            //****************************
            //read actual operating mode    
            sreadstatus.Update(channel, realadresamodulu, 26);
            // Bit 0 of register 26 chooses which names apply to the mode bits of register 25. When
            // it is clear the names are Comfort, Precomfort or Economy; when it is set they are
            // Day, Night or Depress. The lowest set bit wins, and if none of bits 0 to 2 is set
            // the previous text stays.
            if ((sreadstatus.LongValue & 0x0001) == 0)
            {
                sreadstatus.Update(channel, realadresamodulu, 25);
                if ((sreadstatus.LongValue & 0x0001) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else
                    if ((sreadstatus.LongValue & 0x0002) > 0)
                    {
                        TbActMode.Text = "Precomfort";
                    }
                    else
                        if ((sreadstatus.LongValue & 0x0004) > 0)
                        {
                            TbActMode.Text = "Economy";
                        }
            }
            else
                if ((sreadstatus.LongValue & 0x0001) > 0)
                {
                    sreadstatus.Update(channel, realadresamodulu, 25);
                    if ((sreadstatus.LongValue & 0x0001) > 0)
                    {
                        TbActMode.Text = "Day";
                    }
                    else
                        if ((sreadstatus.LongValue & 0x0002) > 0)
                        {
                            TbActMode.Text = "Night";
                        }
                        else
                            if ((sreadstatus.LongValue & 0x0004) > 0)
                            {
                                TbActMode.Text = "Depress";
                            }
                }
            //**************
            
            if (((sreadstatus.LongValue & 0xFF00) >> 8) == 0)
            {
                // Both branches above leave register 25 in sreadstatus. Its high byte is appended
                // to the state text as ",OK" or ",ERRn"; for example, a high byte of 4 gives
                // ",ERR4".
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString(((sreadstatus.LongValue & 0xFF00) >> 8));
            }
            
            
            //read settemperatureheat
            sreadstatus.Update(channel, realadresamodulu, 13);
            
            //****************************
            Int16 heatSetpointRaw = ((Int16)sreadstatus.LongValue);
            // The setpoints in registers 13, 14 and 12 use the same hundredths decoding as the
            // temperatures above, but they are not copied into the resume row.
            var heatSetpoint = Convert.ToDouble(~heatSetpointRaw + 1) / -100;
            TbSetptHeat.Text = string.Format("{0:F2}", heatSetpoint) + "°C";

            //read settemperaturecool

            sreadstatus.Update(channel, realadresamodulu, 14);
            
            //****************************
            Int16 coolSetpointRaw = ((Int16)sreadstatus.LongValue);
            var coolSetpoint = Convert.ToDouble(~coolSetpointRaw + 1) / -100;
            TbSetptCool.Text = string.Format("{0:F2}", coolSetpoint) + "°C";

            //read settemperaturecorrection

            sreadstatus.Update(channel, realadresamodulu, 12);
            
            //****************************
            Int16 correctionRaw = ((Int16)sreadstatus.LongValue);
            var correction = Convert.ToDouble(~correctionRaw + 1) / -100;
            TbSetTempCorr.Text = string.Format("{0:F2}", correction) + "°C";
            //****************************

            sreadstatus.Update(channel, realadresamodulu, 6);
            // Register 6 is shown as its raw number.
            PictureEepromWrite.Text = sreadstatus.LongValue.ToString();

            //read UpTime
            sreadstatus.Update(channel, realadresamodulu, 1000);
            // Uptime is a 32-bit count split over register 1000 (low word) and register 1001 (high
            // word). A low word of 5 and a high word of 1 give 65536 + 5 = 65541.
            long uptimeLow = sreadstatus.LongValue;
            sreadstatus.Update(channel, realadresamodulu, 1001);
            long uptimeHigh = (sreadstatus.LongValue)<<16;
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimeLow + uptimeHigh);

        }

        /// <summary>
        /// Builds one read item per register from startadress to startadress + length - 1 and
        /// registers them as a new list with mDriver. Entry i of m100Variables stands for register
        /// startadress + i, so after CreateAndRegisterVariables100(11, 11), index 10 is register
        /// 21. Item 0 is also set up as mStatus and mStatusItem, and callers refresh that item
        /// before they read the entries. Each call replaces the previous array and items.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList mList = new UpdaterItemsList();

            //create variables
            
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly,0, Guid.Empty);
                }
                
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0, Guid.Empty);

                ModbusHWAddress addr = new ModbusHWAddress();
                addr.StationNumber = System.Convert.ToByte(realadresamodulu);
                addr.AnalogType = AnalogType.Holding;
                addr.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                addr.ReadStartingAddress = startadress + i;
                // The read quantity shrinks as i grows, so item i spans from its own register to
                // the end of the range.
                addr.ReadQuantityInputs = (length - i);
                if (i == 0) { mStatus.CommunicationParameters = addr; mStatusItem = new UpdaterItem(mStatus); mList.Add(mStatusItem); }
                m100Variables[i].CommunicationParameters = addr;
                UpdaterItem mUpdaterItem = new UpdaterItem(m100Variables[i]);
                mList.Add(mUpdaterItem);
            }

            mDriver.RegisterData(mList);
        }

		private ModbusUpdateDriver mDriver;

		private UpdaterItem mStatusItem;

        Int64CommunicationVariable[] m100Variables;

		private bool allowwrite;

        /// <summary>
        /// Sets up mStatus as a single holding register that is read with ReadHoldingRegister and
        /// written with WriteMultipleRegister at the same address. SetMaskValue relies on this
        /// pairing for its read-modify-write.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            //create variables

            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly,0, Guid.Empty);
            UpdaterItemsList mList = new UpdaterItemsList();

            ModbusHWAddress addr = new ModbusHWAddress();
            addr.StationNumber = System.Convert.ToByte(realadresamodulu);
            addr.AnalogType = AnalogType.Holding;
            addr.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
            addr.ReadStartingAddress = register;
            addr.ReadQuantityInputs = 1;
            addr.WriteStartingAddress = register;
            addr.WriteFunctionCode = FunctionCode.WriteMultipleRegister;
            mStatus.CommunicationParameters = addr;

            mStatusItem = new UpdaterItem(mStatus);
            mList.Add(mStatusItem);

            mDriver.RegisterData(mList);
        }

		private Int64CommunicationVariable mStatus;

        /// <summary>
        /// Reads register adresa, clears the bits in mask and ORs in setvalue before writing the
        /// word back. With a read value of 0x0104, mask 0x0001 and setvalue 0x0001, the write is
        /// 0x0105. A mask of zero writes back the value that was read. When the read has bad
        /// quality, a message is shown and nothing is written.
        /// </summary>
        private void SetMaskValue(Int64 mask, Int64 setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            value = mStatus.GetInt64(ValueSelection.Value, out attributes);

            bool itemIsInBadQuality = ((attributes.Quality & QualityCodes.Bad) == QualityCodes.Bad);
            if (itemIsInBadQuality) { MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK); return; }

            value &= ~mask;
            value |= setvalue;

            mStatus.SetInt64Value(ValueSelection.PrimaryValue, value, attributes);
            mDriver.WriteItem(mStatusItem);
        }

		private string lastvalue;

		private long value;

		private ushort shortvalue;

		private RuntimeValueAttributes attributes;

      private int channel;


        string cassec;

        /// <summary>
        /// The driver depends on the channel type string in FormMain.COMCHANNEL. Serial uses the
        /// serial channel table; TCPGate and TCP use the TCP table and also show the uptime label.
        /// One of the three must match so that mDriver exists when MaxTelegramDuration is set from
        /// FormTransferChannel.timeout in milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }
            ((ModbusDriverParameters)(mDriver.DriverParameters)).MaxTelegramDuration =
               System.TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        string casmin;

        /// <summary>
        /// Sizes the window and shows or hides controls according to FormMain.programuser. lite is
        /// narrow and hides the baud rate and initialization controls, service shows everything,
        /// and user shows the baud rate but not initialization. Any other value leaves the layout
        /// as it is.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 365+150);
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
                ChangeFormSize(715, 365+150);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Reads firmware, module id, address, baud rate, layout and settings in that order, with
        /// allowwrite set to false at the start. readnastaveni sets allowwrite back to true by
        /// itself, and the last line sets it again. Modules with an address above 1 get the
        /// initialization group disabled.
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
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Creates this module's resume row. Row 0 holds the channel, address, window title and the
        /// text "13"; row 1 holds 16 column names. Row 2 is left null and is filled by Popis.Update
        /// from the timer, at indexes 0 to 12. Popis finds the row by comparing channel and address
        /// as strings.
        /// </summary>
        private void createresumedata()
        {
            string[,] resume = new string[3, 16];
            resume[0, 0] = channel.ToString();
            resume[0, 1] = realadresamodulu.ToString();
            resume[0, 2] = this.Text.ToString();
            resume[0, 3] = "13";
            resume[1, 0] = "DI1";
            resume[1, 1] = "DI2";
            resume[1, 2] = "OUTHEAT";
            resume[1, 3] = "OUTCOOL";
            resume[1, 4] = "OUTFAN1";
            resume[1, 5] = "OUTFAN2";
            resume[1, 6] = "OUTFAN3";
            resume[1, 7] = "PIDOUTHEAT";
            resume[1, 8] = "PIDOUTCOOL";
            resume[1, 9] = "FANSPEED";
            resume[1, 10] = "UCCOMSTATE";
            resume[1, 11] = "ACTUALTEMP";
            resume[1, 12] = "ACTUALOUTTEMP";
            resume[1, 13] = "AO1";
            resume[1, 14] = "A02";
            resume[1, 15] = "A03";
            FormMain.FormResume.Add(resume);
        }

        /// <summary>
        /// Sets bit 0 of register 2 and then writes register 3 back unchanged (mask 0). The timer
        /// is stopped while the writes run.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0x0000, 0x0000, 3);
            MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Sets bit 1 of register 2, then polls register 2 up to three times, 100 ms apart on the
        /// UI thread, for bit 0x2000 (8192). On the first poll that shows the bit, SetValue(1,
        /// 1001) runs and success is reported; after three misses an error is shown. The timer
        /// restarts in both cases.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;

            SetMaskValue(0x0002, 0x0002, 2);
            bool resetOk = false;
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                Int64 value = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                if ((value & 8192) > 0)
                {
                    SetValue(1, 1001); System.Windows.Forms.MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK); resetOk = true; break;
                }
                else { Thread.Sleep(100); }

            }
            if (!resetOk)
            {
                System.Windows.Forms.MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// static, so one 138-entry array is shared by every instance of this form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Modbus station number of the module, set in the load handler from
        /// FormTransferChannel.adress. It is used for every driver read and to find blocks and
        /// resume rows.
        /// </summary>
        private int realadresamodulu;

        /// <summary>
        /// Bits 0 to 4 of register 0x2E (46) say which fan modes are allowed: Auto, Off, Man1, Man2
        /// and Man3. Each bit ticks its checkbox and enables the matching radio button and
        /// pictures. Register 23 then uses the same bit order for the selected mode, setting each
        /// radio button's Checked directly.
        /// </summary>
        private void fanmode()
        {
            CreateAndRegisterVariables100(0x002E, 0x0001);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes flags;
            var regValue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
           
            if ((regValue & 0x0001) > 0)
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

            if ((regValue & 0x0002) > 0)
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

            if ((regValue & 0x0004) > 0)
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

            if ((regValue & 0x0008) > 0)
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

            if ((regValue & 0x0010) > 0)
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

            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            regValue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);

            if ((regValue & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }

            if ((regValue & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((regValue & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }

            if ((regValue & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }

            if ((regValue & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }
        }

        private int den;

        /// <summary>
        /// Reads registers 11 to 21 and then 32 to 38, and shows each as signed hundredths. For
        /// example, raw 0xFF38 becomes Int16 -200 and is shown as -2.00.
        /// </summary>
        private void temperature()
        {
            //read temperature values
            CreateAndRegisterVariables100(11, 11);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes flags;

            //setting temperature correction
            var tempCorrectionRaw = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 tempCorrectionSigned = (Int16)tempCorrectionRaw;
            double tempCorrection = Convert.ToDouble(tempCorrectionSigned)/100;
            Tb_Temperature_SetTempCorrection.Text = tempCorrection.ToString("F2");

            //setting heat day
            var dayHeatingRaw = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 dayHeatingSigned = (Int16)dayHeatingRaw;
            double dayHeating = Convert.ToDouble(dayHeatingSigned) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = dayHeating.ToString("F2");

            //setting heat night
            var nightHeatingRaw = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 nightHeatingSigned = (Int16)nightHeatingRaw;
            double nightHeating = Convert.ToDouble(nightHeatingSigned) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = nightHeating.ToString("F2");

            //setting heat depression
            var depressionHeatingRaw = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 depressionHeatingSigned = (Int16)depressionHeatingRaw;
            double depressionHeating = Convert.ToDouble(depressionHeatingSigned) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = depressionHeating.ToString("F2");

            //setting cool day
            var dayCoolingRaw = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 dayCoolingSigned = (Int16)dayCoolingRaw;
            double dayCooling = Convert.ToDouble(dayCoolingSigned) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = dayCooling.ToString("F2");

            //setting cool night
            var nightCoolingRaw = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 nightCoolingSigned = (Int16)nightCoolingRaw;
            double nightCooling = Convert.ToDouble(nightCoolingSigned) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = nightCooling.ToString("F2");

            //setting cool depression
            var depressionCoolingRaw = ((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 depressionCoolingSigned = (Int16)depressionCoolingRaw;
            double depressionCooling = Convert.ToDouble(depressionCoolingSigned) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = depressionCooling.ToString("F2");

            //setting external temperature
            var externalTempRaw = ((CommunicationVariable)m100Variables[10]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 externalTempSigned = (Int16)externalTempRaw;
            double externalTemp = Convert.ToDouble(externalTempSigned) / 100;
            Tb_Temperature_SetExternalTemp.Text = externalTemp.ToString("F2");


            //read temperature min's and max's
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            //setting temperature correction limits
            var minRelativeCorrectionRaw = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 minRelativeCorrectionSigned = (Int16)minRelativeCorrectionRaw;
            // The minimum correction is divided by -100, so a stored -200 is shown as 2.00, while
            // the maximum keeps its sign. The shown texts are kept in valueminreltempcorr and
            // valuemaxreltempcorr.
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionSigned) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = minRelativeCorrection.ToString("F2");
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            //setting temperature correction
            var maxRelativeCorrectionRaw = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 maxRelativeCorrectionSigned = (Int16)maxRelativeCorrectionRaw;
            double maxRelativeCorrection = Convert.ToDouble(maxRelativeCorrectionSigned) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = maxRelativeCorrection.ToString("F2");
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            //setting user settings temperature minimum
            var minUserTempRaw = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 minUserTempSigned = (Int16)minUserTempRaw;
            double minUserTemp = Convert.ToDouble(minUserTempSigned) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = minUserTemp.ToString("F2");

            //setting user settings temperature maximum
            var maxUserTempRaw = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out flags, ValueTransformation.Raw);
            Int16 maxUserTempSigned = (Int16)maxUserTempRaw;
            double maxUserTemp = Convert.ToDouble(maxUserTempSigned) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = maxUserTemp.ToString("F2");
  
        }

        string valueminreltempcorr;

        string valuemaxreltempcorr;

        /// <summary>
        /// Change main window size
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // Minimum, maximum and current size are made equal, so the user cannot resize the
            // window. FormMain.BorderWidth is added to the width only.
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        /// <summary>
        /// Reads register 1 as the firmware value. Bad quality stops with a red "Read error!".
        /// Otherwise the box turns green when fwlist contains the value and red with a warning when
        /// it does not. The text shows decimal and then hex, so 300 is shown as "300 (12C)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int tmp =(int)( m100Variables[0].GetInt64(ValueSelection.Value, out attributes));
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(tmp))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";

            TbFirmwareHex.Text = Convert.ToString(tmp)+" ("+ string.Format("{0:X}", tmp) +")";
        }

        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            Int64 moduleId = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // 1284 is the only module id accepted as matching; any other value is shown in red and
            // LbModul keeps its previous text.
            if (moduleId == 1284)
            {
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(moduleId) + "(" + string.Format("{0:X}", moduleId) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(moduleId) + "(" + string.Format("{0:X}", moduleId) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(moduleId) + "(" + string.Format("{0:X}", moduleId) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(moduleId) + "(" + string.Format("{0:X}", moduleId) + ")");
                TbModulHexa.BackColor = Color.Red;
            }

        }

        /// <summary>
        /// Register 2 carries the init flag in bit 0x0100, and register 3 holds the stored address
        /// in its low byte. In init state the address is shown with " (INIT)" in a yellow box.
        /// Otherwise the box turns red when the stored address differs from the address this window
        /// uses. In both cases the new-address box is filled with the stored address.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 zalozvaddr = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            Int64 modadr = m100Variables[1].GetInt64(ValueSelection.Value, out attributes);

            readadresamoduluFC010 = Convert.ToInt32(modadr & 255);

            if ((zalozvaddr & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;

                if (readadresamoduluFC010 != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        /// <summary>
        /// The high byte of register 3 is a baud-rate code from 10 to 17, mapping to 1200 up to
        /// 115200. A value of 0x0D05 gives code 13, shown as 9600, while its low byte 5 is the
        /// address that readaddress uses. Any other code leaves the combo text unchanged.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            br = Convert.ToInt16((value & 65280) >> 8);

            if (br == (10)){ CbBaudrate.Text = "1200"; }
            else if (br == (11)){CbBaudrate.Text = "2400";}
            else if (br == (12)){CbBaudrate.Text = "4800";}
            else if (br == (13)){CbBaudrate.Text = "9600";}
            else if (br == (14)){CbBaudrate.Text = "19200";}
            else if (br == (15)){CbBaudrate.Text = "38400";}
            else if (br == (16)){CbBaudrate.Text = "57600";}
            else if (br == (17)){CbBaudrate.Text = "115200";}
        }

        /// <summary>
        /// Runs presencemode and allowedmodes with allowwrite false, then sets it to true.
        /// </summary>
        private void readnastaveni()
        {        
            allowwrite = false;       
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        /// <summary>
        /// Firmware values accepted by readfirmware; any other value is flagged as unsupported.
        /// </summary>
        List<int> fwlist = new List<int>(new int[] { 259 });

        /// <summary>
        /// Address read from register 3 by readaddress and compared there with realadresamodulu.
        /// </summary>
        int readadresamoduluFC010;

        int br;

        /// <summary>
        /// Looks up one register for a channel in the shared FormMain.Blocks tables. Each block is
        /// a long[,]: row 0 holds the address, first register, span and error code; row 1 holds the
        /// numeric values; row 2 holds values converted to text. The first block with a matching
        /// address and a covering range wins. If none matches, the constructor leaves 0, null and
        /// 0, and Update keeps the values from the previous lookup.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;

            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // Header row 0 holds the address, the first register, the span and the
                        // error code. The upper bound first plus span is excluded; with
                        // a first of 100 and a span of 10, registers 100 to 109 match.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Searches the blocks of the channel passed in but does not store that channel in the
            /// field.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            public long LongValue { get { return longvalue; } }
            public string StringValue { get { return stringvalue; } }
            public int ErrorValue { get { return errorvalue; } }
        }
        /// <summary>
        /// Writes into or removes rows of FormMain.FormResume, each identified by channel and
        /// address compared as strings. Only the first matching row is touched.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Puts statusvalue into row 2 at statusindex of the matching row; if no row matches,
            /// nothing is written.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // The loop returns straight after Remove, so enumeration does not
                            // continue over the changed collection.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }

            public string StringValue { get { return statusvalue; } }
        }
    }
}
