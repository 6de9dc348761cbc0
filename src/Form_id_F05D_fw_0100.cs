/*
 * Drives a settings and live-status window for one Modbus station, picked by a channel index and a
 * station address, through a ModbusUpdateDriver bound to a channel object taken from
 * FormTransferChannel. On load, readsettings pulls identity, address, baud rate and configuration
 * registers through short-lived communication variables; ReadingTimer then refreshes inputs, relay
 * state, temperature and uptime from the shared FormMain.Blocks cache rather than through the
 * driver. Edits in the controls go back to the device as read-modify-write operations through
 * SetMaskValue, guarded by the allowwrite flag and the shared lastvalue fallback. A summary entry
 * is added to FormMain.FormResume on load and removed, with the station's map block, on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio 
{
    public partial class Form_id_F05D_fw_0100 : Form
    {
        /// <summary>
        /// Variable built by the most recent CreateAndRegisterVariable(s) call; each such call
        /// replaces it, so any read or write through it must finish before the next registration.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register of the last block registered by CreateAndRegisterVariables;
        /// index i maps to start register + i, e.g. with start 1100 index 7 is register 1107.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item wrapping mStatus; it is the only item handed to UpdateItem and WriteItem
        /// anywhere in this class.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        /// <summary>
        /// Used on close to remove this station's block and passed on to the register list forms.
        /// </summary>
        FormTransferChannel frmTransfer;
        /// <summary>
        /// Created once in the constructor according to the channel type; every register read and
        /// write in this form goes through it.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        /// <summary>
        /// Quality and metadata from the last GetInt64 call; SetMaskValue and SetRelayValue pass
        /// them back when writing.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
        /// <summary>
        /// False while readsettings fills the controls, so the baud rate, DO offline and DO start
        /// handlers do not write back values that were just read.
        /// </summary>
        bool allowwrite;
        /// <summary>
        /// longvalue is scratch space shared by SetMaskValue, SetRelayValue and readbaudrate;
        /// uptime holds the low uptime word between the two reads in the timer tick.
        /// </summary>
        long longvalue, uptime;
        /// <summary>
        /// Single rollback text shared by all editable fields; each field's Enter handler copies
        /// its text here, and a rejected entry restores it.
        /// </summary>
        string lastvalue;
        /// <summary>
        /// channel indexes the FormMain and FormTransferChannel tables; br holds the baud code;
        /// realadresamodulu is the station number used for every request, readadresamodulu the
        /// address the device reports.
        /// </summary>
        int channel, br, realadresamodulu, readadresamodulu;
        /// <summary>
        /// Live register numbers, 1-based, looked up in FormMain.Blocks by the timer tick.
        /// </summary>
        int distate = 1, dicounter = 2, dishortpushcounter = 3, dilongpushcounter = 4, dostate = 8;
        /// <summary>
        /// Temperature in hundredths of a degree, and the device-present register whose bit 8 also
        /// drives the INIT badge.
        /// </summary>
        int owtemperature = 12, owdevicepresent = 13;
        /// <summary>
        /// Configuration registers; readnastaveni reads 17 registers from diconfig, so each one's
        /// index in m100Variables is its number minus 1100, e.g. docom 1106 is index 6.
        /// </summary>
        int diconfig = 1100, dipushtime = 1101, docom = 1106, dooffstate = 1107, dotime = 1108, dostartenable = 1109, dostart = 1110;
        /// <summary>
        /// Temperature corrections, stored as signed 16-bit hundredths at indexes 15 and 16 of the
        /// configuration block.
        /// </summary>
        int owfactorytemperaturecorrection = 1115, owusertemperaturecorrection = 1116;
        /// <summary>
        /// Identity and control registers; status is the target of the EEPROM write, init and reset
        /// command bits.
        /// </summary>
        int firmwareversion = 1000, moduleid = 1001, status = 1002, address = 1003, baudrate = 1004, uptimelsb = 1006, uptimemsb = 1007, eepromwrites = 1010, swreset = 1011;
        /// <summary>
        /// Frame border width, captured on load.
        /// </summary>
        int bordersize;
        /// <summary>
        /// Firmware values from register 1000 that readfirmware marks as supported.
        /// </summary>
        List<int> fwlist = new List<int>() { 100 };
        /// <summary>
        /// channel must be taken from FormTransferChannel.kanal before
        /// CreateAndOpenChannelAndDriver runs, because that method indexes COMCHANNEL and the
        /// channel arrays by it; no station traffic happens until Form_Load.
        /// </summary>
        public Form_id_F05D_fw_0100(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        /// <summary>
        /// Looks up one register's cached value in FormMain.Blocks[channel]; each block is a
        /// long[,] whose row 0 holds station address, first register, register count and error
        /// flag, row 1 the values and row 2 the values behind StringValue.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// The first block with a matching address whose range covers the register wins; e.g.
            /// first register 1 with count 16 covers 1..16, so register 8 reads column 7. With no
            /// match the fields keep their defaults of 0, null and 0.
            /// </summary>
            public Register(int channel, int adress,int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Both conditions are evaluated with the non-short-circuit &, which makes no
                // difference here because neither side has side effects.
                foreach (long[,] mBlock in FormMain.Blocks[this.channel])
                    if (mBlock[0, 0] == Convert.ToInt64(adress))
                        if (mBlock[0, 1] <= register & register < mBlock[0, 2] + mBlock[0, 1])
                        {
                            longvalue = mBlock[1, register - mBlock[0, 1]];
                            stringvalue = Convert.ToString(mBlock[2, register - mBlock[0, 1]]);
                            errorvalue = Convert.ToInt32(mBlock[0, 3]);
                            return;
                        }
            }
            /// <summary>
            /// Same lookup, reusing the object for another register; the channel argument drives
            /// the search but is not stored. With no match the fields keep the previous register's
            /// values, so the caller then shows that earlier reading.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] mBlock in FormMain.Blocks[channel])
                    if (mBlock[0, 0] == Convert.ToInt64(adress))
                        if (mBlock[0, 1] <= register & register < mBlock[0, 2] + mBlock[0, 1])
                        {
                            longvalue = mBlock[1, register - mBlock[0, 1]];
                            stringvalue = Convert.ToString(mBlock[2, register - mBlock[0, 1]]);
                            errorvalue = Convert.ToInt32(mBlock[0, 3]);
                            return;
                        }
            }
            public long LongValue
            {
            get{return longvalue;}
            }
            public string StringValue
            {
                get { return stringvalue; }
            }
            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }
        /// <summary>
        /// Edits entries of FormMain.FormResume, each a string[,] whose row 0 holds channel and
        /// address as text, in the layout built by createresumedata.
        /// </summary>
        private class Popis
        {
            private int channel,adress,statusindex;
            private string statusvalue;
            public Popis()
            {
            }
            /// <summary>
            /// Writes statusvalue into row 2 at statusindex of the first entry matching channel and
            /// address; nothing changes when none matches. Matching compares text, so address 5
            /// matches only "5".
            /// </summary>
            public void Update(int channel, int adress, string statusvalue,int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] popis in FormMain.FormResume)
                    if (popis[0, 0] == channel.ToString())
                        if (popis[0, 1] == adress.ToString())
                        {
                            popis[2, statusindex] = statusvalue;
                            return;
                        }

            }
            /// <summary>
            /// Removes the first matching entry; returning straight after Remove matters, because
            /// continuing a foreach over a List after changing it throws InvalidOperationException.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] popis in FormMain.FormResume)
                    if (popis[0, 0] == channel.ToString())
                        if (popis[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(popis);
                            return;
                        }
            }
            public string StringValue
            {
            get{return statusvalue;}
            }
        }
        #region Code for form communication
        /// <summary>
        /// Read-modify-write of one holding register: registers it, reads the current value, clears
        /// the mask bits, ORs in setvalue and writes the result. setvalue is not shifted, so
        /// callers pass it already in position, e.g. mask 0xFF00 with 30 &lt;&lt; 8 = 7680. Mask 0
        /// only ORs; mask 0 with value 0 writes the current value back unchanged. An invalid read
        /// shows "Set error!" and writes nothing.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)//zapis s maskou
        {
            CreateAndRegisterVariable(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes);
            if ((attributes.Quality & RuntimeValueQuality.InvalidValue) == RuntimeValueQuality.InvalidValue)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
            }
            else
            {
                // Example: current 0x1234, mask 0x00FF, setvalue 0x0056 gives 0x1234 & ~0x00FF =
                // 0x1200, then | 0x0056 = 0x1256.
                longvalue &= ~mask; //pokud je maskou ve stejne bite nula, smazat odpovidajici bit u dat
                longvalue |= setvalue;//nastav pozadovane cislo na pozadovanou bitovou pozici (bud posunuti nebo nasobit)
                mStatus.SetInt64Value(ValueSelection.Desired, longvalue, attributes);//zapis hodnotu do stanice
                mDriver.WriteItem(mStatusItem);
            }
        }
        #region Creation of resume data
        /// <summary>
        /// Builds a 3 by 7 summary entry: row 0 holds channel, station address, window title and
        /// the column count "7", row 1 the column captions; row 2 stays empty for Popis.Update to
        /// fill. Popis.Remove finds it again by the same channel and address text.
        /// </summary>
        private void createresumedata()
        {
            string[,] a = new string[3, 7];
            a[0, 0] = channel.ToString();
            a[0, 1] = realadresamodulu.ToString();
            a[0, 2] = this.Text;
            a[0, 3] = "7";
            a[1, 0] = "DI1";
            a[1, 1] = "DI2";
            a[1, 2] = "DI3";
            a[1, 3] = "DI4";
            a[1, 4] = "ACTUAL";
            a[1, 5] = "LAST";
            a[1, 6] = "Time 1/4";
            FormMain.FormResume.Add(a);
        }
        #endregion
        #region Code for communication
        #region create comunication channel and driver
        /// <summary>
        /// Picks the channel object from the text in FormMain.COMCHANNEL[channel, 0]; "TCPGate" and
        /// "TCP" both bind the mTCPChannel entry, "Serial" the mSerialChannel entry. The last step
        /// caps each telegram at FormTransferChannel.timeout milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        #endregion
        #region Create a register variable
        /// <summary>
        /// Builds a fresh single-register variable for the current station and registers it with
        /// the driver, replacing mStatus and mStatusItem. Reads use ReadHoldingRegister and writes
        /// PresetMultipleRegister at the same address. realadresamodulu must already be set, and
        /// Convert.ToByte throws for values above 255.
        /// </summary>
        private void CreateAndRegisterVariable(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);
            UpdaterItemsList mReadDataUpdaterItems = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = Convert.ToByte(realadresamodulu);
            address.AnalogType = AnalogType.HoldingRegister;
            address.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegister;
            // Modbus addresses on the wire are 0-based, so register 1002 is requested at address
            // 1001.
            address.ReadStartingAddress = register - 1;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register - 1;
            address.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.PresetMultipleRegister;
            mStatus.CommunicationParameters = address;
            mStatusItem = new UpdaterItem(mStatus);
            mReadDataUpdaterItems.Add(mStatusItem);
            mDriver.RegisterData(mReadDataUpdaterItems);
        }
        #endregion
        #region Create register variables
        /// <summary>
        /// Registers length read-only variables for consecutive registers: variable i starts at
        /// startadress + i - 1 (0-based) and asks for length - i registers, e.g. start 1100 and
        /// length 17 give index 0 covering 1099..1115 and index 16 only 1115. mStatus gets index
        /// 0's address and becomes mStatusItem, the item callers update. No write parameters are
        /// set here.
        /// </summary>
        private void CreateAndRegisterVariables(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mReadAIDataUpdaterItems = new UpdaterItemsList();
            for (int ADRESS = 0; ADRESS < length; ADRESS++)
            {
                if (ADRESS == 0)
                {
                    mStatus = new Int64CommunicationVariable("States", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                }
                m100Variables[ADRESS] = new Int64CommunicationVariable(ADRESS.ToString() , "", ValueAccess.ReadOnly, 0, Guid.Empty);
                //address             
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(realadresamodulu);
                address.AnalogType = AnalogType.HoldingRegister;
                address.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegister;
                address.ReadStartingAddress = startadress + ADRESS - 1;
                address.ReadQuantityInputs = length - ADRESS;
                if (ADRESS == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new UpdaterItem(mStatus);
                    mReadAIDataUpdaterItems.Add(mStatusItem);
                }
                m100Variables[ADRESS].CommunicationParameters = address;
                //actualize
                UpdaterItem mStatus100ItemAI = new UpdaterItem(m100Variables[ADRESS]);
                mReadAIDataUpdaterItems.Add(mStatus100ItemAI);
            }
            mDriver.RegisterData(mReadAIDataUpdaterItems);
        }
        #endregion
        #endregion
        #endregion

        #region readsettings
        private void readsettings()
        {
            allowwrite = false; //prepinac zapisu v indexu bitu (kvuli upravam vstupu, kdy se pri zmene nevyvola event)
            // Each reader builds its own block and overwrites mStatus, m100Variables and
            // attributes, so the reads have to run one after another, never interleaved.
            readfirmware();
            readmodule();
            readaddress();   
            readbaudrate();
            readusermode();
            readnastaveni();
            // Only stations at address 1 or below keep the initialization group enabled.
            if( realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
        #region readfirmware
        /// <summary>
        /// Reads register 1000; Bad quality reports, shows "Read error!" in red and returns early.
        /// Otherwise the value is shown in decimal and hex, e.g. 100 becomes "100 (64)", green when
        /// listed in fwlist, red with a warning otherwise.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables(this.firmwareversion, 1);
            mDriver.UpdateItem(mStatusItem);
            int mVal = (int)(m100Variables[0]).GetInt64(ValueSelection.Current, out attributes);
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (fwlist.Contains(mVal))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                const string message = "Unsupported version of firmware! Some functions may not be available.";
                const string caption = "Unsupported version of firmware!";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;                            
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(mVal) + " (" + String.Format("{0:X}", mVal) + ")";              
           
        }


        #endregion
        #region readmodule
        /// <summary>
        /// Reads register 1001 and compares it with the one id this form accepts; a match shows the
        /// normal background, any other value shows red. Read quality is not checked here.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables(this.moduleid, 1);
            mDriver.UpdateItem(mStatusItem);
            long mVal = (m100Variables[0]).GetInt64(ValueSelection.Current, out attributes);
            if (mVal == 61533)
            {
                String[] text = this.Text.Split(new Char[] { '(' });
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(mVal) + " (" + String.Format("{0:X}", mVal) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(mVal) + " (" + String.Format("{0:X}", mVal) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
          
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(mVal) + " (" + String.Format("{0:X}", mVal) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(mVal) + " (" + String.Format("{0:X}", mVal) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;            
            }
        }
        #endregion
        #region readaddress
        /// <summary>
        /// Reads registers 1002 and 1003 as one block (start address - 1, length 2): index 0 is
        /// status, index 1 the address register whose low byte is the reported station number.
        /// Status bit 8 (256) shows "(INIT)" in yellow; otherwise red marks a reported number that
        /// differs from the one this form talks to, e.g. reported 3 while realadresamodulu is 5.
        /// </summary>
        private void readaddress()
        {
            System.Threading.Thread.Sleep(100);//kvuli reportu adrany po spusteni
            CreateAndRegisterVariables(this.address - 1, 2);

            mDriver.UpdateItem(mStatusItem);    //v hex zobrazeni muzu vzit zaroven jak address tak dalsi registr, proto dve promenne
            // This local hides the field, so quality from these two reads is not kept for later
            // code.
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            long status = (m100Variables[0]).GetInt64(ValueSelection.Current, out attributes);
            long value = (m100Variables[1]).GetInt64(ValueSelection.Current, out attributes);
            // Only the low byte counts, e.g. 0x0205 reports station 5.
            readadresamodulu = Convert.ToInt32(value & 0xFF);
            if ((status & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) +" (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamodulu != realadresamodulu)
                { 
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // The new-address box starts at the reported address, so its rollback value begins
            // there.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }
        #endregion
        #region readbaudrate
        /// <summary>
        /// Takes the low 16 bits of register 1004 as a code from 0x0A to 0x11, mapping to 1200
        /// through 115200 baud, e.g. 0x0D shows 9600; any other code leaves the text as it was and
        /// turns the box red. Setting Text on the drop-down list selects the item, and allowwrite
        /// keeps the change handler from writing it back.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables(this.baudrate, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;//barva kdyz nastanou problemy s citanim
            longvalue = (m100Variables[0]).GetInt64(ValueSelection.Current, out attributes);
            br = Convert.ToInt16(longvalue & 0xFFFF);
            if (br == 0x0A) {CbBaudrate.Text = "1200";}
            else if (br == 0x0B){CbBaudrate.Text = "2400";}
            else if(br == 0x0C) {CbBaudrate.Text = "4800";}
            else if(br == 0x0D) {CbBaudrate.Text = "9600";}
            else if(br == 0x0E) {CbBaudrate.Text = "19200";}
            else if(br == 0x0F) {CbBaudrate.Text = "38400";}
            else if(br == 0x10) {CbBaudrate.Text = "57600";}
            else if(br == 0x11) {CbBaudrate.Text = "115200";}
            else CbBaudrate.BackColor = System.Drawing.Color.Red; 
        }
        #endregion
        #region readusermode
        /// <summary>
        /// Sets size and visible groups from FormMain.programuser: "lite" is narrow with read-only
        /// counters, "service" full with the initialization group, "user" full width without it.
        /// Any other value leaves the layout unchanged.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 340);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbCounters.Enabled = false;
                GbCountersClear.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(540, 460);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbCounters.Enabled = true;
                GbCountersClear.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(540, 340);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                GbCounters.Enabled = true;
                GbCountersClear.Visible = true;
             }
        }
        #endregion
        #region readnastaveni
        /// <summary>
        /// Reads the 17-register block from 1100 in one pass and fills the configuration controls
        /// from m100Variables by index, which is the register number minus 1100. allowwrite is
        /// false here, but CbDIconf's handler does not consult it, so setting its index writes bit
        /// 0 of diconfig back with the value just read.
        /// </summary>
        private void readnastaveni()
        {
            CreateAndRegisterVariables(this.diconfig, 17);  
            mDriver.UpdateItem(mStatusItem);
            long mVal = (m100Variables[0]).GetInt64(ValueSelection.Current, out attributes);//diconfig
            if ((mVal & 1) == 1){CbDIconf.SelectedIndex = 1;}
            else { CbDIconf.SelectedIndex = 0; }
            mVal = (m100Variables[1]).GetInt64(ValueSelection.Current, out attributes);
            // Register 1101 packs two 8-bit times, low byte short push and high byte long push,
            // e.g. 0x1E0A gives 10 and 30.
            long mVal2 = mVal & 0xFF;
            TbDOshortpushtime.Text = String.Format("{0:F0}", mVal2);
            mVal = (m100Variables[1]).GetInt64(ValueSelection.Current, out attributes);
            long mVal3 = (mVal & 0xFF00) >> 8;
            TbDOlongpushtime.Text = String.Format("{0:F0}", mVal3);
            // Offline action combines two registers: bit 0 of dooffstate picks Relay On (1) or
            // Relay Off (2), then a clear bit 0 in docom overrides the choice to None (0). E.g.
            // dooffstate 1 with docom 0 ends as None.
            mVal = (m100Variables[7]).GetInt64(ValueSelection.Current, out attributes);//dooffstate
            if ((mVal & 1) > 0)
            {
                CbDOofflineaction.SelectedIndex = 1;
            }
            if ((mVal & 1) == 0)
            {
                CbDOofflineaction.SelectedIndex = 2;
            }
            mVal = (m100Variables[6]).GetInt64(ValueSelection.Current, out attributes);//docom
            if ((mVal & 1) == 0)
            {
                CbDOofflineaction.SelectedIndex = 0;
            }
            // Same scheme for the start action: dostart chooses On or Off, a clear bit 0 in
            // dostartenable forces None.
            mVal = (m100Variables[10]).GetInt64(ValueSelection.Current, out attributes);//dostart
            if ((mVal & 1) > 0)
            {
                CbDOstartaction.SelectedIndex = 1;
            }
            if ((mVal & 1) == 0)
            {
                CbDOstartaction.SelectedIndex = 2;
            }
            mVal = (m100Variables[9]).GetInt64(ValueSelection.Current, out attributes);//dostartenable
            if ((mVal & 1) == 0)
            {
                CbDOstartaction.SelectedIndex = 0;
            }
            mVal = (m100Variables[8]).GetInt64(ValueSelection.Current, out attributes);//dotime
            // Written as text, so values outside the list items still show as typed numbers.
            CbWaitTime.Text = String.Format("{0:F0}", mVal);
            // The short cast reinterprets the 16-bit value as signed; ~mVal + 1 negates it and
            // dividing by -100 negates again, leaving the signed value in hundredths: 0xFF38
            // becomes -200, then 200, then -2.00.
            mVal = (short)(m100Variables[15]).GetInt64(ValueSelection.Current, out attributes);//owfactory
            double c = Convert.ToDouble(~mVal + 1) / -100;
            TbOWfactorytempcorrection.Text = String.Format("{0:F2}", c);
            mVal = (short)(m100Variables[16]).GetInt64(ValueSelection.Current, out attributes);//owuser
            double d = Convert.ToDouble(~mVal + 1) / -100;
            TbOWusertempcorrection.Text = String.Format("{0:F2}", d);
        }
        #endregion
        #endregion
        #region write to eeprom
        /// <summary>
        /// Stops polling, sets bit 0 of status, then rewrites register 1003 with its current value
        /// (mask 0, value 0); the timer restarts only after the user closes the message box.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;           //vypnout cteni
            SetMaskValue(0x0001, 1, this.status);
            SetMaskValue(0x0000, 0, this.address);
            const string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            const string caption = "Writing to EEPROM finished";
            var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;            //a zapnout cteni
        }
        #endregion
        #region ini eeprom
        /// <summary>
        /// Writes 0x0010 to the status register, then reads it again raw; bit 0x0400 set counts as
        /// success and reloads all settings. The value first read into b only supplies attributes,
        /// since b is replaced by a before writing, so every other status bit is written as zero.
        /// </summary>
        private void iniceeprom()
        {
            TbInfo.Text = "";
            TbInfo.AppendText("Initializating eeprom...\r\n");
            long a = 0x0010;										//INIT=1
            CreateAndRegisterVariable(status);
            long b = mStatus.GetInt64(ValueSelection.Current, out attributes);
            b = a;
            mStatus.SetInt64Value(ValueSelection.Desired, b, attributes);
            mDriver.WriteItem(mStatusItem);
            CreateAndRegisterVariable(status);
            mDriver.UpdateItem(mStatusItem);
            // The raw read skips any value transformation; the number passes through a string
            // before the bit test.
            string c = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw).ToString();
            if ((Convert.ToInt32(c) & 0x0400) > 0) {readsettings(); TbInfo.AppendText("Initialization eeprom: OK!\r\n");}
            else TbInfo.AppendText("Initialization eeprom: Failed!\r\n");
        }
        #endregion
        #region writereset
        /// <summary>
        /// With polling stopped, sets bit 1 of status (mask 0x0002, value 2), then checks up to
        /// three times, 100 ms apart, for bit 0x2000; once seen it writes 1 into the low four bits
        /// of swreset and reports success. If the bit never appears, "Reset error!" follows after
        /// about 300 ms. Both paths enable the timer again.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0002,2,this.status);
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables(this.status, 1);
                mDriver.UpdateItem(mStatusItem);
                long st = (m100Variables[0]).GetInt64(ValueSelection.Current, out attributes);
                if ((st & 0x2000) > 0)
                {
                    SetMaskValue(0x000F, 1, this.swreset);
                    const string message0 = "SW reset OK!";
                    const string caption0 = "SW reset";
                    var result = MessageBox.Show(message0, caption0, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ReadingTimer.Enabled = true;
                    return;
                }
                else
                   System.Threading.Thread.Sleep(100);
            }
            const string message = "Reset error!";
            const string caption = "Reset error!";
            var result1 = MessageBox.Show(message, caption, MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }
        #endregion

     


        #region Code for the form

        /// <summary>
        /// realadresamodulu must be set before readsettings, because every request uses it as
        /// station number; the summary entry and the timer follow the first read, so ticks start
        /// only after settings are loaded.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamodulu = FormTransferChannel.adress;
            readsettings();                                         //provest prevzeti nastaveni
            createresumedata();
            ReadingTimer.Enabled = true;                            //zapnout readingtimer
        }

        /// <summary>
        /// Stops the timer first so no tick runs during teardown, then removes the station's map
        /// block and its summary entry by channel and address.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;                           //vypnout cteni
            frmTransfer.BlockRemove(realadresamodulu);              //vycistit vybrany index na mape
            Popis ppv = new Popis();
            ppv.Remove(channel, realadresamodulu);
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control; F5 reloads settings, F8
        /// writes to EEPROM and F1 opens help topic 400 from modcomtool.chm beside the executable.
        /// Other keys fall through.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) readsettings();//refresh nastaveni
            if (e.KeyCode == Keys.F8) writealltoeeprom();
            if (e.KeyCode == Keys.F1) Help.ShowHelp(this, Application.StartupPath.ToString()  + "\\modcomtool.chm", HelpNavigator.TopicId, "400");//po stisku zobrazit pomoc
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph f1 = new graph_demo.FormGraph();
            f1.Show();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The register list form receives the module label text, station and channel; the last
            // argument is false here and true for "Open register list".
            FormRegisterList frmreg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            frmreg.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmreg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            frmreg.Show();
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)//refresh settings
        {
            readsettings();
        }
        /// <summary>
        /// Switches to the 310-wide layout, swaps which resize icon shows and hides the
        /// configuration and initialization groups.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 340);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;
            GbCountersClear.Visible = false;
        }
        /// <summary>
        /// Restores the 540-wide layout; only service mode also grows to 460 high and shows the
        /// initialization group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(540, 340);
            GbCountersClear.Visible = true;
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(540, 460);
                GbInitialization.Visible = true;
            }
             
        }
        /// <summary>
        /// Shows values from the FormMain.Blocks cache for this station without sending requests.
        /// One Register object is reused throughout; register 1 is read first only for its block's
        /// error flag, where 1 means disconnected. Because each Update reuses the object, a
        /// register not covered by any block shows the previous register's value.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register item = new Register(channel, realadresamodulu, 1);         
            Popis pts = new Popis();
            if (item.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0 of each state register picks the colour, grey for 0 and green for 1.
            item.Update(channel, realadresamodulu, distate);
            long debug = item.LongValue;
            if ((item.LongValue & 1) == 0)
            {
                BtDIState.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                BtDIState.BackColor = System.Drawing.Color.LightGreen;
            }
            item.Update(channel, realadresamodulu, dicounter);
            TbDIcounter.Text = Convert.ToString(item.LongValue);

  item.Update(channel, realadresamodulu, dishortpushcounter);
  TbDIshortpush.Text = Convert.ToString(item.LongValue);

  item.Update(channel, realadresamodulu, dilongpushcounter);
  TbDIlongpush.Text = Convert.ToString(item.LongValue);

  item.Update(channel, realadresamodulu, dostate);
  if ((item.LongValue & 1) == 0)
  {
      BtDO1.BackColor = System.Drawing.Color.LightGray;
  }
  else
  {
      BtDO1.BackColor = System.Drawing.Color.LightGreen;

  }
  item.Update(channel, realadresamodulu, owtemperature);
  // Temperature is stored in hundredths, so 2150 shows "21.50°C".
  double mTeplota = Convert.ToDouble(item.LongValue) / 100;
  TbOWtemp.Text = String.Format("{0:F2}°C", mTeplota);

  item.Update(channel, realadresamodulu, owdevicepresent);
  if ((item.LongValue & 1) == 0)
  {
      BtOWpresent.BackColor = System.Drawing.Color.Red;
  }
  else
  {
      BtOWpresent.BackColor = System.Drawing.Color.LightGreen;

  }

  // The INIT badge reads bit 8 of the same owdevicepresent value whose bit 0 colours the one-wire
  // button.
  if ((item.LongValue & 0x0100) == 0)
  {
      toolStripStatusINIT.Visible = false;
  }
  else
  {
      toolStripStatusINIT.Visible = true;
  }

  // Uptime joins two 16-bit registers as low + (high << 16), e.g. low 100 and high 2 give 131172.
  item.Update(channel, realadresamodulu, uptimelsb);
  uptime = Convert.ToInt64(item.LongValue);
  item.Update(channel, realadresamodulu, uptimemsb);
  toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(item.LongValue << 16));

  item.Update(channel, realadresamodulu, eepromwrites);
  toolStripStatusEEPROMWRITE.Text = Convert.ToString(item.LongValue);
}


        /// <summary>
        /// Maps the selected text back to codes 0x0A..0x11 and writes the whole low word (mask
        /// 0xFFFF), e.g. "19200" writes 0x0E. If no text matches, br keeps its last value. Skipped
        /// while allowwrite is false.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") { br = 0x0A; }
                if (CbBaudrate.Text == "2400") { br = 0x0B; }
                if (CbBaudrate.Text == "4800") { br = 0x0C; }
                if (CbBaudrate.Text == "9600") { br = 0x0D; }
                if (CbBaudrate.Text == "19200") { br = 0x0E; }
                if (CbBaudrate.Text == "38400") { br = 0x0F; }
                if (CbBaudrate.Text == "57600") { br = 0x10; }
                if (CbBaudrate.Text == "115200") { br = 0x11; }
                ushort val = (ushort)br;
                SetMaskValue(0xFFFF, val,this.baudrate);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;//barva kdyz nastanou problemy s citanim
            }
        }

        /// <summary>
        /// Locks the form at one size by giving minimum, maximum and current size the same value;
        /// the width adds FormMain.BorderWidth, the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            iniceeprom();
        }
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Accepts 1..255: a number cannot be both above 255 and at most 0, so the XOR acts as an
        /// OR and either bound restores lastvalue. Valid values go into the low byte of register
        /// 1003 (mask 0xFF), keeping the high byte. Text that is not a number or lies outside Int16
        /// throws and also restores lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)//newadress
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort val = (ushort)Convert.ToInt16(CbNewAddress.Text);

                    SetMaskValue(0xFF, val,this.address);
                    lastvalue = CbNewAddress.Text;


                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;

            }
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        private void BtDO1_Click(object sender, EventArgs e)
        {
            // Toggles bit 0 of register 8, the relay state.
            SetRelayValue(1, dostate);
        }

        /// <summary>
        /// Toggles mask bits: reads the register, clears the mask bits if any of them is set,
        /// otherwise sets them, then writes back; e.g. state 1 with mask 1 writes 0. Locking this
        /// serialises the read and write against other code that locks the form. An invalid read
        /// shows "Set error!" and writes nothing.
        /// </summary>
        private void SetRelayValue(long mask, int register)
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariable(register);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes);
            if ((attributes.Quality & RuntimeValueQuality.InvalidValue) == RuntimeValueQuality.InvalidValue)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
            }
            else
            {
                if ((longvalue & mask) > 0)
                {
                    longvalue &= ~mask;
                }
                else
                {
                    longvalue |= mask;
                }
                mStatus.SetInt64Value(ValueSelection.Desired, longvalue, attributes);//zapis hodnotu do stanice
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Index 0 clears bit 0 of diconfig, index 1 ("Inverted") sets it; other bits are kept.
        /// </summary>
        private void CbDIconf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbDIconf.SelectedIndex == 0)
            {
                SetMaskValue(1, 0,this.diconfig);
            }
            else
            {
                SetMaskValue(1, 1,this.diconfig);
            }
        }

        /// <summary>
        /// None clears bit 0 of docom; On and Off first set bit 0 of docom with mask 0, which only
        /// ORs, and then set or clear bit 0 of dooffstate, matching how readnastaveni decodes the
        /// pair.
        /// </summary>
        private void CbDOofflineaction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbDOofflineaction.SelectedIndex == 0)//none
                {
                    SetMaskValue(1, 0,this.docom);
                }
                if (CbDOofflineaction.SelectedIndex == 1)//ON
                {
                    SetMaskValue(0, 1,this.docom);
                    SetMaskValue(1, 1,this.dooffstate);
                }
                if (CbDOofflineaction.SelectedIndex == 2)//Off
                {
                    SetMaskValue(0, 1,this.docom);
                    SetMaskValue(1, 0,this.dooffstate);
                }
            }
        }

        /// <summary>
        /// Same pattern for the start action on dostartenable and dostart.
        /// </summary>
        private void CbDOstartaction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbDOstartaction.SelectedIndex == 0)//none
                {
                    SetMaskValue(1, 0,this.dostartenable);
                }
                if (CbDOstartaction.SelectedIndex == 1)//ON
                {
                    SetMaskValue(0, 1,this.dostartenable);
                    SetMaskValue(1, 1,this.dostart);
                }
                if (CbDOstartaction.SelectedIndex == 2)//Off
                {
                    SetMaskValue(0, 1,this.dostartenable);
                    SetMaskValue(1, 0,this.dostart);
                }
            }
        }

        private void TbDIshortpushtime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(TbDOshortpushtime.Text) <= 255 & Convert.ToDouble(TbDOshortpushtime.Text) >= 0)
                    {
                        ushort val = Convert.ToUInt16(Convert.ToUInt64(TbDOshortpushtime.Text));
                        SetMaskValue(0xFF, val,this.dipushtime);
                        lastvalue = TbDOshortpushtime.Text;
                    }
                    else
                    {
                        const string message = "Only number (0-255)";
                        const string caption = "Only number (0-255)";
                        var result = MessageBox.Show(message, caption,
                                       MessageBoxButtons.OK);
                        TbDOshortpushtime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0-255)";
                const string caption = "Only number (0-255)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbDOshortpushtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the same validation and write when focus leaves, so confirming with Enter and
        /// then leaving writes the value a second time.
        /// </summary>
        private void TbDIshortpushtime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbDOshortpushtime.Text) <= 255 & Convert.ToDouble(TbDOshortpushtime.Text) >= 0)
                {
                    ushort val = Convert.ToUInt16(Convert.ToUInt64(TbDOshortpushtime.Text));
                    SetMaskValue(0xFF, val,this.dipushtime);
                    lastvalue = TbDOshortpushtime.Text;
                }
                else
                {
                    const string message = "Only number (0-255)";
                    const string caption = "Only number (0-255)";
                    var result = MessageBox.Show(message, caption,
                                   MessageBoxButtons.OK);
                    TbDOshortpushtime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0-255)";
                const string caption = "Only number (0-255)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbDOshortpushtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for rollback in the shared lastvalue.
        /// </summary>
        private void TbDIshortpushtime_Enter(object sender, EventArgs e)
        {
            lastvalue = TbDOshortpushtime.Text;
        }

        private void TbDIlongpushtime_Enter(object sender, EventArgs e)
        {
            lastvalue = TbDOlongpushtime.Text;
        }

        /// <summary>
        /// Long push time goes into the high byte: 30 becomes 7680 (0x1E00), written with mask
        /// 0xFF00 so the short push byte stays.
        /// </summary>
        private void TbDOlongpushtime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(TbDOlongpushtime.Text) <= 255 & Convert.ToDouble(TbDOlongpushtime.Text) >= 0)
                    {
                        ushort val = Convert.ToUInt16(Convert.ToUInt64(TbDOlongpushtime.Text) << 8);
                        SetMaskValue(0xFF00, val,this.dipushtime);
                        lastvalue = TbDOlongpushtime.Text;
                    }
                    else
                    {
                        const string message = "Only number (0-255)";
                        const string caption = "Only number (0-255)";
                        var result = MessageBox.Show(message, caption,
                                       MessageBoxButtons.OK);
                        TbDOlongpushtime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0-255)";
                const string caption = "Only number (0-255)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbDOlongpushtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the long push handler, with the same range check and write.
        /// </summary>
        private void TbDOlongpushtime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbDOlongpushtime.Text) <= 255 & Convert.ToDouble(TbDOlongpushtime.Text) >= 0)
                {
                    ushort val = Convert.ToUInt16(Convert.ToUInt64(TbDOlongpushtime.Text) << 8);
                    SetMaskValue(0xFF00, val,this.dipushtime);
                    lastvalue = TbDOlongpushtime.Text;
                }
                else
                {
                    const string message = "Only number (0-255)";
                    const string caption = "Only number (0-255)";
                    var result = MessageBox.Show(message, caption,
                                   MessageBoxButtons.OK);
                    TbDOlongpushtime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0-255)";
                const string caption = "Only number (0-255)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbDOlongpushtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Wait time 0..255 is written to the whole register 1108 (mask 0xFFFF). This runs when a
        /// list item is picked; typed text is written through Enter or Leave.
        /// </summary>
        private void CbWaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbWaitTime.Text) <= 255 & Convert.ToDouble(CbWaitTime.Text) >= 0)
                {
                    ushort val = Convert.ToUInt16(Convert.ToUInt64(CbWaitTime.Text));
                    SetMaskValue(0xFFFF, val,this.dotime);
                    lastvalue = CbWaitTime.Text;
                }
                else
                {
                    const string message = "Only number (0-255)";
                    const string caption = "Only number (0-255)";
                    var result = MessageBox.Show(message, caption,
                                   MessageBoxButtons.OK);
                    CbWaitTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0-255)";
                const string caption = "Only number (0-255)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                CbWaitTime.Text = lastvalue;
            }
        }

        private void CbWaitTime_Enter(object sender, EventArgs e)
        {
            lastvalue = CbWaitTime.Text;
        }

        /// <summary>
        /// Enter-key path for typed wait times, same rules as picking an item.
        /// </summary>
        private void CbWaitTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(CbWaitTime.Text) <= 255 & Convert.ToDouble(CbWaitTime.Text) >= 0)
                    {
                        ushort val = Convert.ToUInt16(Convert.ToUInt64(CbWaitTime.Text));
                        SetMaskValue(0xFFFF, val,this.dotime);
                        lastvalue = CbWaitTime.Text;
                    }
                    else
                    {
                        const string message = "Only number (0-255)";
                        const string caption = "Only number (0-255)";
                        var result = MessageBox.Show(message, caption,
                                       MessageBoxButtons.OK);
                        CbWaitTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0-255)";
                const string caption = "Only number (0-255)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                CbWaitTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the wait time; it writes again even if Enter already did.
        /// </summary>
        private void CbWaitTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbWaitTime.Text) <= 255 & Convert.ToDouble(CbWaitTime.Text) >= 0)
                {
                    ushort val = Convert.ToUInt16(Convert.ToUInt64(CbWaitTime.Text));
                    SetMaskValue(0xFFFF, val,this.dotime);
                    lastvalue = CbWaitTime.Text;
                }
                else
                {
                    const string message = "Only number (0-255)";
                    const string caption = "Only number (0-255)";
                    var result = MessageBox.Show(message, caption,
                                   MessageBoxButtons.OK);
                    CbWaitTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (0-255)";
                const string caption = "Only number (0-255)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                CbWaitTime.Text = lastvalue;
            }
        }

        private void TbOWfactorytempcorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = TbOWfactorytempcorrection.Text;
        }

        /// <summary>
        /// Accepted when -200 &lt; x &lt;= 199.99: x at or below -200 makes both tests true, so the
        /// XOR rejects it, and x above 199.99 makes both false. The value times 100 is rounded to
        /// long and cast to ushort, keeping two's complement bits: -2.00 gives -200, then 65336
        /// (0xFF38), which readnastaveni reads back as -2.00.
        /// </summary>
        private void TbOWfactorytempcorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(TbOWfactorytempcorrection.Text) <= 199.99 ^ Convert.ToDouble(TbOWfactorytempcorrection.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        long val1 = Convert.ToInt64(Convert.ToDouble(TbOWfactorytempcorrection.Text) * 100);
                        SetMaskValue(0xFFFF, (ushort)val1,this.owfactorytemperaturecorrection);
                        lastvalue = TbOWfactorytempcorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        var result = MessageBox.Show(message, caption,
                                       MessageBoxButtons.OK);
                        TbOWfactorytempcorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbOWfactorytempcorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the factory correction, same range and encoding.
        /// </summary>
        private void TbOWfactorytempcorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbOWfactorytempcorrection.Text) <= 199.99 ^ Convert.ToDouble(TbOWfactorytempcorrection.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    long val1 = Convert.ToInt64(Convert.ToDouble(TbOWfactorytempcorrection.Text) * 100);
                    SetMaskValue(0xFFFF, (ushort)val1,this.owfactorytemperaturecorrection);
                    lastvalue = TbOWfactorytempcorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = MessageBox.Show(message, caption,
                                   MessageBoxButtons.OK);
                    TbOWfactorytempcorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbOWfactorytempcorrection.Text = lastvalue;
            }
        }

        private void TbOWusertempcorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = TbOWusertempcorrection.Text;
        }

        /// <summary>
        /// User correction, same range and encoding as the factory one, written to register 1116.
        /// </summary>
        private void TbOWusertempcorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(TbOWusertempcorrection.Text) <= 199.99 ^ Convert.ToDouble(TbOWusertempcorrection.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        long val1 = Convert.ToInt64(Convert.ToDouble(TbOWusertempcorrection.Text) * 100);
                        SetMaskValue(0xFFFF, (ushort)val1,this.owusertemperaturecorrection);
                        lastvalue = TbOWusertempcorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        var result = MessageBox.Show(message, caption,
                                       MessageBoxButtons.OK);
                        TbOWusertempcorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbOWusertempcorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the user correction.
        /// </summary>
        private void TbOWusertempcorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbOWusertempcorrection.Text) <= 199.99 ^ Convert.ToDouble(TbOWusertempcorrection.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    long val1 = Convert.ToInt64(Convert.ToDouble(TbOWusertempcorrection.Text) * 100);
                    SetMaskValue(0xFFFF, (ushort)val1,this.owusertemperaturecorrection);
                    lastvalue = TbOWusertempcorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = MessageBox.Show(message, caption,
                                   MessageBoxButtons.OK);
                    TbOWusertempcorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
                TbOWusertempcorrection.Text = lastvalue;
            }
        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Enter-key path for the new address, same 1..255 rule and low-byte write as picking an
        /// item.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort val = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xFF, val,this.address);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;

                }

            }
        }

        /// <summary>
        /// Leave path for the new address; it writes again even if Enter or a selection already
        /// did.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort val = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, val,this.address);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }


        #endregion
    }
}
