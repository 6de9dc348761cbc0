/*
 * Drives a configuration and monitoring window for one Modbus module on a shared communication
 * channel. On load it reads the module id, firmware, address, baud rate and relay action settings
 * directly from the device through a ModbusUpdateDriver. After that, a timer repaints the relay,
 * manual-output, uptime and EEPROM-counter displays from blocks cached in FormMain.Blocks, without
 * touching the line. Every direct device access first rebuilds the shared mStatus/mStatusItem (or
 * m100Variables) registration, so a register must be registered before UpdateItem or WriteItem is
 * called for it. Combo-box edits become masked read-modify-write calls, and the allowwrite flag
 * keeps the programmatic fills in readsettings from writing back. The form adds a summary entry to
 * FormMain.FormResume on load and removes it, with its cached block, on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using graph_demo;

namespace Caldelio
{
    /* Třída aplikace pro redec M315(A) a A540
     * Výpočet hodnoty a volání aktualizace hodont */
    public class FormRedec : Form
    {
        /* seznam verzí firmwaru které jsou podporovány aplikací */
        #region Seznam verzí firmwaru
        List<int> fwlist = new List<int>{ 0x1 };                        // verze firmwaru
        #endregion

        /* proměnné aplikace */
        #region Proměnné

        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per consecutive register, filled by CreateAndRegisterVariables100; entry i
        /// stands for register startadress+i, and readers index [0], [1], [2] by that offset.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Replaced on every registration call, so UpdateItem and WriteItem always act on whichever
        /// register was registered most recently, together with the mStatus variable it wraps.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;						// transfer channel	
        ModbusUpdateDriver mDriver;										// driver instance
        /// <summary>
        /// Shared out-target for GetInt64; every read overwrites it, so a quality test only
        /// reflects the call made just before it.
        /// </summary>
        RuntimeValueAttributes attributes;						// value attributes

        /// <summary>
        /// Kept false while readsettings fills the controls, so the SelectedIndexChanged handlers
        /// that test it do not echo the read values back to the device; the Leave and KeyDown
        /// handlers do not test it.
        /// </summary>
        bool allowwrite;													// com with module
        /// <summary>
        /// Baud code stored in the high byte of register 3; codes 10 to 17 map to 1200 through
        /// 115200 in readbaudrate and CbBaudrate_SelectedIndexChanged.
        /// </summary>
        int br;															// baudrates
        int channel;														// com channel from id
        /// <summary>
        /// Station number used for every Modbus request and as the key into FormMain.Blocks and
        /// FormMain.FormResume; it is set in the Load handler, so it is still zero while the
        /// constructor runs.
        /// </summary>
        int realadresamodulu315;												// real address
        /// <summary>
        /// Low byte of register 3 as read back from the device; it can differ from the station
        /// number when a new address has been written but not yet applied.
        /// </summary>
        int readadresamodulu315;												// read address
        /// <summary>
        /// Scratch value for SetMaskValue and readbaudrate; it holds whatever was read last and
        /// carries no meaning between calls.
        /// </summary>
        long longvalue;													// read-write value
        /// <summary>
        /// Holds the low uptime word during the tick, then is reused for the first EEPROM counter.
        /// </summary>
        long uptime;														// stored value for long value
        /// <summary>
        /// Restore value shared by CbNewAddress and TbOfflineActionRelayTime; each Enter handler
        /// overwrites it, so it belongs to the control that most recently gained focus.
        /// </summary>
        string lastvalue;														// control value

        #endregion 

        #region Grafika

        /// <summary>
        /// Owns the timer and tooltip created with it; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox GbStartAction;
        #region ComboBoxy a LabelyStartAction
        private System.Windows.Forms.ComboBox TbStartActionRelay4;
        private System.Windows.Forms.ComboBox TbStartActionRelay3;
        private System.Windows.Forms.ComboBox TbStartActionRelay1;
        private System.Windows.Forms.ComboBox TbStartActionRelay2;
        private System.Windows.Forms.Label LbStartActionRelay4;
        private System.Windows.Forms.Label LbStartActionRelay1;
        private System.Windows.Forms.Label LbStartActionRelay3;
        private System.Windows.Forms.Label LbStartActionRelay2;
        #endregion

        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.GroupBox GbOfflineAction;
        #region ComboBoxy a LabelyOfflineAction
        private System.Windows.Forms.ComboBox TbOfflineActionRelay4;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay3;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay1;
        private System.Windows.Forms.Label LbOfflineActionRelay4;
        private System.Windows.Forms.Label LbOfflineActionRelay3;
        private System.Windows.Forms.Label LbOfflineActionRelay2;
        private System.Windows.Forms.Label LbOfflineActionRealay1;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay2;
        #endregion
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        #region TlačítkaDigitalOutputs
        /// <summary>
        /// Clicks toggle bits of register 4, while the colours come from register 5 of the cached
        /// block on each tick.
        /// </summary>
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button BtRelay4;
        private System.Windows.Forms.Button BtRelay6;
        private System.Windows.Forms.Button BtRelay5;
        private System.Windows.Forms.Button BtRelay7;
        private System.Windows.Forms.Button BtRelay8;
        #endregion
        #region ComboBoxy apLabelyCtvrtaAPata
        private System.Windows.Forms.ComboBox TbStartActionRelay8;
        private System.Windows.Forms.ComboBox TbStartActionRelay7;
        private System.Windows.Forms.ComboBox TbStartActionRelay5;
        private System.Windows.Forms.ComboBox TbStartActionRelay6;
        private System.Windows.Forms.Label LbStartActionRelay8;
        private System.Windows.Forms.Label LbStartActionRelay5;
        private System.Windows.Forms.Label LbStartActionRelay7;
        private System.Windows.Forms.Label LbStartActionRelay6;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay8;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay7;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay5;
        private System.Windows.Forms.Label LbOfflineActionRelay8;
        private System.Windows.Forms.Label LbOfflineActionRelay7;
        private System.Windows.Forms.Label LbOfflineActionRelay6;
        private System.Windows.Forms.Label LbOfflineActionRelay5;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay6;
        #endregion
        /// <summary>
        /// Started in the Load handler, paused during writealltoeeprom and stopped in the
        /// FormClosed handler; each tick reads only cached data.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;

        private System.Windows.Forms.Label LbOfflineActionRelayTime;
        private System.Windows.Forms.ComboBox TbOfflineActionRelayTime;
        private System.Windows.Forms.GroupBox GbManualValue;
        #region TlačítkaManualniAValueOC
        /// <summary>
        /// These buttons have no click handlers; the tick colours the manual buttons from the low
        /// byte of register 9 and the value buttons from its high byte.
        /// </summary>
        private System.Windows.Forms.Button BtmanualOC8;
        private System.Windows.Forms.Button BtValueOC8;
        private System.Windows.Forms.Button BtmanualOC4;
        private System.Windows.Forms.Button BtValueOC4;
        private System.Windows.Forms.Button BtmanualOC6;
        private System.Windows.Forms.Button BtValueOC6;
        private System.Windows.Forms.Button BtmanualOC2;
        private System.Windows.Forms.Button BtValueOC2;
        private System.Windows.Forms.Button BtmanualOC7;
        private System.Windows.Forms.Button BtValueOC7;
        private System.Windows.Forms.Button BtmanualOC3;
        private System.Windows.Forms.Button BtValueOC3;
        private System.Windows.Forms.Button BtmanualOC5;
        private System.Windows.Forms.Button BtValueOC5;
        private System.Windows.Forms.Button BtmanualOC1;
        private System.Windows.Forms.Button BtValueOC1;
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Label LbRelay4;
        private System.Windows.Forms.Label LbRelay3;
        private System.Windows.Forms.Label LbRelay2;
        private System.Windows.Forms.Label LbRelay1;
        /// <summary>
        /// PbMinSize and PbMaxSize share one location, and the handlers toggle their visibility so
        /// that only one shows at a time.
        /// </summary>
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.Label LbRelay8;
        private System.Windows.Forms.Label LbRelay7;
        private System.Windows.Forms.Label LbRelay6;
        private System.Windows.Forms.Label LbRelay5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// These three are Labels despite the prefix, so the address, firmware and module values
        /// they show cannot be edited.
        /// </summary>
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        #endregion

        #region Inicializace
        /// <summary>
        /// Captures the channel index and creates the driver at construction; the station address
        /// is taken later in the Load handler.
        /// </summary>
        public FormRedec(FormTransferChannel frmTransfer)
        {
            // Read once from the static; later changes to FormTransferChannel.kanal do not affect
            // an open form.
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        #endregion

        #region VyplněníRegistrů
        /// <summary>
        /// Read-modify-write of one holding register: clear the bits under mask, OR in setvalue,
        /// write back. Example: register 5 reads 0x0003, Relay1 set to "Relay On" passes mask 0x101
        /// and value 0x101; 0x0003 &amp; ~0x101 = 0x0002, then | 0x101 = 0x0103. When the read has
        /// bad quality, a message box is shown and nothing is written.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // Rebinds mStatus and mStatusItem to the target register; without this the update and
            // write below would hit the previously registered register.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out attributes);

            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                string Message = "Set error!";
                string Caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);
            }
            else
            {
                longvalue &= ~mask;					// clear value
                // setvalue is ORed as given, so callers pass only bits that lie inside mask.
                longvalue |= setvalue;				// or set value
                mStatus.SetInt64Value(ValueSelection.RequestedValue, longvalue, attributes);
                // WriteItem sends the requested value that SetInt64Value stored just above.
                mDriver.WriteItem(mStatusItem);		// make write access to device
            }
        }

        /// <summary>
        /// Toggles the mask bits of a register while holding the form's lock. Example: register 4
        /// reads 0x05, and mask 0x4 gives 0x05 &amp; 0x4 &gt; 0, so the bit is cleared, leaving
        /// 0x01. A bad-quality read skips the write and gives no message. Callers pass single-bit
        /// masks; with several bits, any set bit clears them all.
        /// </summary>
        private void SetNegativeValue(long mask, int address)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(address);
            mDriver.UpdateItem(mStatusItem);
            long Value = mStatus.GetInt64(0, out attributes);
            if ((Value & mask) > 0)
            {
                Value &= ~mask;
            } 
            else
            {
                Value |= mask;
            }
            if ((attributes.Quality & RuntimeValueQuality.Bad) != RuntimeValueQuality.Bad)
            {
                mStatus.SetInt64Value(ValueSelection.RequestedValue, Value, attributes);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }
        #endregion

        #region VstupníMetodyProKomunikaci
        /* Vytvoření instance modbus driveru, otevření channelu
         * Vytvoření adresy pro modul
         * Vytvoření registru pro zápis a čtení */
        private void CreateAndOpenChannelAndDriver()
        {
            // Picks the channel object from the type string in FormMain.COMCHANNEL; "TCPGate" and
            // "TCP" both use the TCP channel array. The channel type must be one of the three
            // strings, because the timeout assignment after these blocks dereferences mDriver.
            // That timeout comes from FormTransferChannel.timeout in milliseconds.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")	// create driver for serial channel
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")	// create driver for tcp gate channel
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")	// create driver for tcp channel
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);	// set timeout of line
        }

        /// <summary>
        /// Builds a fresh read/write variable for one holding register at this station and
        /// registers it with the driver, replacing mStatus and mStatusItem. Reads use
        /// ReadHoldingRegisters with quantity 1, and writes use WriteMultipleRegisters at the same
        /// register.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {

            // create variables
            mStatus = new Int64CommunicationVariable("", "",
                ValueAccess.R | ValueAccess.W, 0, System.Guid.Empty);

            UpdaterItemsList lUpdaterList = new UpdaterItemsList();

            ModbusHWAddress lAddress = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for values above 255, so the station address
            // must be in 0..255.
            lAddress.StationNumber = Convert.ToByte(realadresamodulu315);
            lAddress.AnalogType = AnalogType.ExplicitType;
            lAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            lAddress.ReadStartingAddress = register;
            lAddress.ReadQuantityInputs = 1;

            lAddress.WriteStartingAddress = register;
            lAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            mStatus.CommunicationParameters = lAddress;
            mStatusItem = new UpdaterItem(mStatus);
            lUpdaterList.Add(mStatusItem);

            // Each call registers another list with the driver; the fields keep only the latest
            // item.
            mDriver.RegisterData(lUpdaterList);
        }

        /// <summary>
        /// Registers length consecutive registers, where entry i reads from startadress+i with
        /// quantity length-i. Example (5,3): entry 0 covers 5..7, entry 1 covers 6..7, entry 2
        /// covers 7. mStatus receives the same address as entry 0 and is the item callers update.
        /// The callers then read values from m100Variables. No write address is set, so these
        /// variables are only read.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // create variables
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList lUpdaterList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is recreated only on the first pass, so it always mirrors entry 0's
                    // address.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "",
                    ValueAccess.R | ValueAccess.W, 0, System.Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable("" + i, "", ValueAccess.R |
                        ValueAccess.W, 0, System.Guid.Empty);

                ModbusHWAddress lAddress = new ModbusHWAddress();
                lAddress.StationNumber = Convert.ToByte(realadresamodulu315);
                lAddress.AnalogType = AnalogType.ExplicitType;
                lAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;	// read based on first value
                lAddress.ReadStartingAddress = startadress+i;						// adress to read pro i
                // The quantity shrinks as i grows, so every entry's request ends at the last
                // register of the range.
                lAddress.ReadQuantityInputs = length-i;					// length of values to read pro i

                if (i == 0)
                {
                    mStatus.CommunicationParameters = lAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    lUpdaterList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = lAddress;
                UpdaterItem updateItem = new UpdaterItem(m100Variables[i]);
                lUpdaterList.Add(updateItem);
            }
            // register variable in modbus driver
            mDriver.RegisterData(lUpdaterList);
        }
        #endregion

        #region Nastavení
        /// <summary>
        /// Rereads every setting from the device, in this order, with writes blocked. It is called
        /// from the Load handler, F5, the Refresh menu and after a successful initialization.
        /// allowwrite is set true only at the end, so a combo change fired during the fill is
        /// ignored.
        /// </summary>
        void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            // Station address 1 keeps the group enabled; once disabled here, nothing in this
            // method re-enables it.
            if (realadresamodulu315 > 1)	// not allow init if more than one module on channel
            {
                GbInitialization.Enabled = false;	
            }
            allowwrite = true;				// access
        }

        /// <summary>
        /// Reads register 1 and shows it as decimal with hex in brackets, for example 26 shows as
        /// "26 (1A)". A bad-quality read shows the error and returns before the list check.
        /// </summary>
        void readfirmware()
        {
            CreateAndRegisterVariables100(1,1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(0, out attributes);
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string Message = "Unsupported version of firmware! Some functions may not be available.";
                string Caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Message, Caption, buttons);

                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmware)+" ("+string.Format("{0:X}", firmware)+")";
        }

        /// <summary>
        /// Reads register 0; the value 61952, shown as "61952 (F200)", keeps the normal background,
        /// and any other value is shown in red. The local attributes variable hides the field, and
        /// quality is not checked here.
        /// </summary>
        void readmodule()
        {
            CreateAndRegisterVariables100(0,1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long module = m100Variables[0].GetInt64(0, out attributes);

            if (module == 61952)
            {
                string[] textpole = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) +" ("+ string.Format("{0:X}", module)+")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3. Bit 0x100 of register 2 marks the address yellow with "(INIT)";
        /// otherwise it is red when the read-back address differs from the station address in use.
        /// Example: register 3 = 0x0D05 gives address 5. Setting CbNewAddress.Text can fire its
        /// SelectedIndexChanged handler, which allowwrite blocks here.
        /// </summary>
        void readaddress()
        {
            CreateAndRegisterVariables100(2,2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long module = m100Variables[0].GetInt64(0, out attributes);
            long adress = m100Variables[1].GetInt64(0, out attributes);
            // Only the low byte holds the address; the high byte is the baud code read by
            // readbaudrate.
            readadresamodulu315 = Convert.ToInt32(adress & 0xFF);

            if ((module & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu315) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu315);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamodulu315 != realadresamodulu315)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            CbNewAddress.Text = Convert.ToString(readadresamodulu315);
        }

        /// <summary>
        /// Decodes the baud code from the high byte of register 3. Example: 0x0D05 &amp; 0xFF00 =
        /// 0x0D00, shifted right 8 gives 13, which selects "9600". An unknown code leaves the text
        /// unchanged and paints the box red.
        /// </summary>
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3,1);
            mDriver.UpdateItem(mStatusItem);
            // Resetting the colour first lets a later good read clear an earlier red mark.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) CbBaudrate.Text = "1200";
            else if (br == 11) CbBaudrate.Text = "2400";
            else if (br == 12) CbBaudrate.Text = "4800";
            else if (br == 13) CbBaudrate.Text = "9600";
            else if (br == 14) CbBaudrate.Text = "19200";
            else if (br == 15) CbBaudrate.Text = "38400";
            else if (br == 16) CbBaudrate.Text = "57600";
            else if (br == 17) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Lays out the form by FormMain.programuser: "lite" uses a narrow 310x300 window with
        /// outputs disabled and no size toggles; "service" uses 735x415 with the initialization
        /// group; "user" uses 735x300 without it. Any other value leaves the layout from the
        /// designer, where the start, offline and initialization groups stay hidden.
        /// </summary>
        void readusermode()
        {
            /* po načtení základního nastavení
             * nastavení uživatelský režim programu  */
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbDigitalOutputs.Enabled = false;
            }
            if (FormMain.programuser == "service")
            {
                PbMinSize.Visible = true;
                GbDigitalOutputs.Enabled = true;
                GbInitialization.Visible = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                GbInitialization.Visible = true;
                ChangeFormSize(735, 415);
                PbMinSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                PbMinSize.Visible = true;
                GbDigitalOutputs.Enabled = true;
                GbInitialization.Visible = false;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                ChangeFormSize(735, 300);
            }
        }

        /// <summary>
        /// Reads registers 5, 6 and 7 and fills the action combos in a set order, so the "None"
        /// checks override On/Off. Register 5: low byte holds the offline enables, high byte the
        /// offline On/Off. Register 6: low byte holds the offline time, high byte the start
        /// enables. Register 7: low byte holds the start On/Off. Example: register 5 = 0x0101 sets
        /// Relay1 to "Relay On" and Relay2 to "None". This is the same layout the combo handlers
        /// write.
        /// </summary>
        void readnastaveni()
        {
            Monitor.Enter(this);
            
            CreateAndRegisterVariables100(5, 3);
            mDriver.UpdateItem(mStatusItem);
            // Entry 0 is register 5, the offline action register.
            long readvalue = m100Variables[0].GetInt64(0, out attributes);
            if ((readvalue & 0x100) > 0) TbOfflineActionRelay1.Text = "Relay On";
            if ((readvalue & 0x200) > 0) TbOfflineActionRelay2.Text = "Relay On";
            if ((readvalue & 0x400) > 0) TbOfflineActionRelay3.Text = "Relay On";
            if ((readvalue & 0x800) > 0) TbOfflineActionRelay4.Text = "Relay On";
            if ((readvalue & 0x1000) > 0) TbOfflineActionRelay5.Text = "Relay On";
            if ((readvalue & 0x2000) > 0) TbOfflineActionRelay6.Text = "Relay On";
            if ((readvalue & 0x4000) > 0) TbOfflineActionRelay7.Text = "Relay On";
            if ((readvalue & 0x8000) > 0) TbOfflineActionRelay8.Text = "Relay On";
            if ((readvalue & 0x100) == 0) TbOfflineActionRelay1.Text = "Relay Off";
            if ((readvalue & 0x200) == 0) TbOfflineActionRelay2.Text = "Relay Off";
            if ((readvalue & 0x400) == 0) TbOfflineActionRelay3.Text = "Relay Off";
            if ((readvalue & 0x800) == 0) TbOfflineActionRelay4.Text = "Relay Off";
            if ((readvalue & 0x1000) == 0) TbOfflineActionRelay5.Text = "Relay Off";
            if ((readvalue & 0x2000) == 0) TbOfflineActionRelay6.Text = "Relay Off";
            if ((readvalue & 0x4000) == 0) TbOfflineActionRelay7.Text = "Relay Off";
            if ((readvalue & 0x8000) == 0) TbOfflineActionRelay8.Text = "Relay Off";
            // Run after the On/Off lines so that a cleared enable bit wins and shows "None".
            if ((readvalue & 0x1) == 0) TbOfflineActionRelay1.Text = "None";
            if ((readvalue & 0x2) == 0) TbOfflineActionRelay2.Text = "None";
            if ((readvalue & 0x4) == 0) TbOfflineActionRelay3.Text = "None";
            if ((readvalue & 0x8) == 0) TbOfflineActionRelay4.Text = "None";
            if ((readvalue & 0x10) == 0) TbOfflineActionRelay5.Text = "None";
            if ((readvalue & 0x20) == 0) TbOfflineActionRelay6.Text = "None";
            if ((readvalue & 0x40) == 0) TbOfflineActionRelay7.Text = "None";
            if ((readvalue & 0x80) == 0) TbOfflineActionRelay8.Text = "None";

            // Entry 2 is register 7; it holds only the start On/Off bits.
            readvalue = m100Variables[2].GetInt64(0, out attributes);
            if ((readvalue & 0x1) > 0) TbStartActionRelay1.Text = "Relay On";
            if ((readvalue & 0x2) > 0) TbStartActionRelay2.Text = "Relay On";
            if ((readvalue & 0x4) > 0) TbStartActionRelay3.Text = "Relay On";
            if ((readvalue & 0x8) > 0) TbStartActionRelay4.Text = "Relay On";
            if ((readvalue & 0x10) > 0) TbStartActionRelay5.Text = "Relay On";
            if ((readvalue & 0x20) > 0) TbStartActionRelay6.Text = "Relay On";
            if ((readvalue & 0x40) > 0) TbStartActionRelay7.Text = "Relay On";
            if ((readvalue & 0x80) > 0) TbStartActionRelay8.Text = "Relay On";
            if ((readvalue & 0x1) == 0) TbStartActionRelay1.Text = "Relay Off";
            if ((readvalue & 0x2) == 0) TbStartActionRelay2.Text = "Relay Off";
            if ((readvalue & 0x4) == 0) TbStartActionRelay3.Text = "Relay Off";
            if ((readvalue & 0x8) == 0) TbStartActionRelay4.Text = "Relay Off";
            if ((readvalue & 0x10) == 0) TbStartActionRelay5.Text = "Relay Off";
            if ((readvalue & 0x20) == 0) TbStartActionRelay6.Text = "Relay Off";
            if ((readvalue & 0x40) == 0) TbStartActionRelay7.Text = "Relay Off";
            if ((readvalue & 0x80) == 0) TbStartActionRelay8.Text = "Relay Off";

            // Entry 1 is register 6; it is read last so that its start enable bits can override
            // the register 7 text with "None".
            readvalue = m100Variables[1].GetInt64(0, out attributes);
            TbOfflineActionRelayTime.Text = Convert.ToString(readvalue & 0xFF);
            if ((readvalue & 0x100) == 0) TbStartActionRelay1.Text = "None";
            if ((readvalue & 0x200) == 0) TbStartActionRelay2.Text = "None";
            if ((readvalue & 0x400) == 0) TbStartActionRelay3.Text = "None";
            if ((readvalue & 0x800) == 0) TbStartActionRelay4.Text = "None";
            if ((readvalue & 0x1000) == 0) TbStartActionRelay5.Text = "None";
            if ((readvalue & 0x2000) == 0) TbStartActionRelay6.Text = "None";
            if ((readvalue & 0x4000) == 0) TbStartActionRelay7.Text = "None";
            if ((readvalue & 0x8000) == 0) TbStartActionRelay8.Text = "None";
        }
        
        /// <summary>
        /// Pauses the timer, sets bit 0x1 of register 2, then rewrites register 3 with mask 0 and
        /// value 0, which leaves it unchanged. The message box blocks, so the timer stays off until
        /// the user dismisses it. Both steps go through SetMaskValue, so a bad read reports "Set
        /// error!" and skips that write.
        /// </summary>
        void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x1, 0x1, 2);
            SetMaskValue(0x0, 0x0, 3);

            String message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            String title = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, title, buttons);
            ReadingTimer.Enabled = true;
        }
        #endregion

        #region Aktualizace
        /* třída pro načtení z listu všech přidaných modulů
         * hodnota příslušne registru jako long value
         * hodnota příslušne registru jako string */
        private class Register
        {
            /// <summary>
            /// Values copied from the cached block that matches the channel, station and register.
            /// </summary>
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Scans FormMain.Blocks[channel] for a block whose header row 0 holds the station at
            /// [0,0], the first register at [0,1], the register count at [0,2] and an error flag at
            /// [0,3]. Row 1 holds values and row 2 the source for the string. Example: first 0,
            /// count 14, register 5 reads column 5. With no match, the values stay 0, null and 0,
            /// which the tick shows as connected.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] aBlock in FormMain.Blocks[this.channel])
                {
                    if (aBlock[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive, so register first+count is not accepted
                        // and the last index read is count - 1.
                        if (aBlock[0, 1] <= register && register < (aBlock[0, 2] + aBlock[0, 1]))
                        {
                            this.longvalue = aBlock[1, register - aBlock[0, 1]];
                            this.stringvalue = Convert.ToString(aBlock[2, register - aBlock[0, 1]]);
                            // The error flag belongs to the whole block, so every register in it
                            // reports the same value.
                            this.errorvalue = Convert.ToInt32(aBlock[0, 3]);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup for another register without changing the stored
            /// channel. With no match, the previous register's values remain, so the next reader
            /// sees stale data.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] aBlock in FormMain.Blocks[channel])
                {
                    if (aBlock[0, 0] == Convert.ToInt64(adress))
                    {
                        if (aBlock[0, 1] <= register && register < (aBlock[0, 2] + aBlock[0, 1]))
                        {
                            this.longvalue = aBlock[1, register - aBlock[0, 1]];
                            this.stringvalue = Convert.ToString(aBlock[2, register - aBlock[0, 1]]);
                            this.errorvalue = Convert.ToInt32(aBlock[0, 3]);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Read-only views of the last successful lookup.
            /// </summary>
            public long LongValue
            {
                get { return longvalue; }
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
        /* Zodpovídá za informační blok výstupů na vstupech 315 a 540  */
        private class Popis
        {
            /// <summary>
            /// Stored copies of the last call's arguments; the lookups themselves use the
            /// parameters.
            /// </summary>
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {

            }
    
            /// <summary>
            /// Writes a relay state into row 2, column statusindex, of the first
            /// FormMain.FormResume entry whose [0,0] and [0,1] match the channel and address as
            /// strings. With no match nothing is written. statusindex must be below the entry's
            /// column count, which is 8 for the entry created in createresumedata.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] pole in FormMain.FormResume)
                {
                    if(pole[0,0] == channel.ToString())
                    {
                        if (pole[0,1] == adress.ToString())
                        {
                            pole[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes the first FormResume entry matching channel and address; the loop stops
            /// right after Remove, so the enumeration does not continue over the changed
            /// collection.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] pole in FormMain.FormResume)
                {
                    if (pole[0, 0] == channel.ToString())
                    {
                        if (pole[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(pole);
                            break;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }

        #endregion

        #region EventyFormu

        /* načtení formu, výpočet registru, zapsání informací o formu
         * vyplnění ovládacích prvků */
        private void Form315_Load(object sender, EventArgs e)
        {
            // Must run before readsettings because every register request uses this as its station
            // number.
            this.realadresamodulu315 = FormTransferChannel.adress;
            readsettings();
            // Creates the FormResume entry before the timer starts, since the tick's Popis.Update
            // only writes into an existing entry.
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Refreshes status from the cached blocks, not from the line: register 3 gives the
        /// connection state, register 2 the INIT state, register 5 the relays, register 9 the
        /// manual flags, 10 and 11 the uptime, and 12 and 13 the EEPROM counters.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Both Register objects read FormMain.Blocks, so the tick never waits on the line.
            Register reg = new Register(channel, realadresamodulu315, 3);
            Register init = new Register(channel, realadresamodulu315, 2);
            Popis editpopis = new Popis();
            // ErrorValue is 1 only when the cached block is flagged; a missing block leaves 0 and
            // shows "Connected...".
            if (reg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of register 2 is the same flag readaddress shows as "(INIT)".
            if((init.LongValue & 0x100) == 0)
            {
                this.toolStripStatusINIT.Visible = false;
            }
            else
            {
                this.toolStripStatusINIT.Visible = true;
            }

            // Reuses the same Register; if register 5 is not cached, the register 3 values from
            // above remain and drive the relay colours.
            reg.Update(channel, realadresamodulu315, 5);
            /* výpis digitálních výstupů */
            if ((reg.LongValue & 0x1) > 0)
            {
                /* výpis barev */
                BtRelay1.BackColor = Color.LightGreen;
                // Column indexes 0 to 7 line up with the relay names written in createresumedata,
                // and the state is stored as the strings "1" or "0".
                editpopis.Update(channel, realadresamodulu315, "1", 0);
            }
            else
            {
                BtRelay1.BackColor = Color.Empty;
                editpopis.Update(channel, realadresamodulu315, "0", 0);
            }
            if ((reg.LongValue & 0x2) > 0)
            {
                /* výpis barev */
                BtRelay2.BackColor = Color.LightGreen;
                editpopis.Update(channel, realadresamodulu315, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                editpopis.Update(channel, realadresamodulu315, "0", 1);
            }
            if ((reg.LongValue & 0x4) > 0) 
            {
                /* výpis barev */
                BtRelay3.BackColor = Color.LightGreen;
                editpopis.Update(channel, realadresamodulu315, "1", 2);
            }
            else 
            {
                editpopis.Update(channel, realadresamodulu315, "0", 2);
                BtRelay3.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x8) > 0)
            {
                /* výpis barev */
                BtRelay4.BackColor = Color.LightGreen;
                editpopis.Update(channel, realadresamodulu315, "1", 3);
            }
            else 
            {
                BtRelay4.BackColor = Color.Empty;
                editpopis.Update(channel, realadresamodulu315, "0", 3);
            }
            if ((reg.LongValue & 0x10) > 0)
            {
                /* výpis barev */
                BtRelay5.BackColor = Color.LightGreen;
                editpopis.Update(channel, realadresamodulu315, "1", 4);
            }
            else 
            {
                BtRelay5.BackColor = Color.Empty;
                editpopis.Update(channel, realadresamodulu315, "0", 4);
            }
            if ((reg.LongValue & 0x20) > 0)
            {
                /* výpis barev */
                BtRelay6.BackColor = Color.LightGreen;
                editpopis.Update(channel, realadresamodulu315, "1", 5);
            }
            else 
            {
                BtRelay6.BackColor = Color.Empty;
                editpopis.Update(channel, realadresamodulu315, "0", 5);
            }
            if ((reg.LongValue & 0x40) > 0)
            {
                /* výpis barev */
                BtRelay7.BackColor = Color.LightGreen;
                editpopis.Update(channel, realadresamodulu315, "1", 6);
            }
            else 
            {
                BtRelay7.BackColor = Color.Empty;
                editpopis.Update(channel, realadresamodulu315, "0", 6);
            }
            if ((reg.LongValue & 0x80) > 0)
            {
                /* výpis barev */
                BtRelay8.BackColor = Color.LightGreen;
                editpopis.Update(channel, realadresamodulu315, "1", 7);
            }
            else
            {
                BtRelay8.BackColor = Color.Empty;
                editpopis.Update(channel, realadresamodulu315, "0", 7);
            }

            // Register 9 carries eight manual flags in its low byte and eight values in its high
            // byte.
            reg.Update(channel, realadresamodulu315, 9);
            /* výpis analogových výstupů */
            if ((reg.LongValue & 0x1) > 0) BtmanualOC1.BackColor = Color.LightGreen;
            else BtmanualOC1.BackColor = Color.Empty;
            if ((reg.LongValue & 0x2) > 0) BtmanualOC2.BackColor = Color.LightGreen;
            else BtmanualOC2.BackColor = Color.Empty;
            if ((reg.LongValue & 0x4) > 0) BtmanualOC3.BackColor = Color.LightGreen;
            else BtmanualOC3.BackColor = Color.Empty;
            if ((reg.LongValue & 0x8) > 0) BtmanualOC4.BackColor = Color.LightGreen;
            else BtmanualOC4.BackColor = Color.Empty;
            if ((reg.LongValue & 0x10) > 0) BtmanualOC5.BackColor = Color.LightGreen;
            else BtmanualOC5.BackColor = Color.Empty;
            if ((reg.LongValue & 0x20) > 0) BtmanualOC6.BackColor = Color.LightGreen;
            else BtmanualOC6.BackColor = Color.Empty;
            if ((reg.LongValue & 0x40) > 0) BtmanualOC7.BackColor = Color.LightGreen;
            else BtmanualOC7.BackColor = Color.Empty;
            if ((reg.LongValue & 0x80) > 0) BtmanualOC8.BackColor = Color.LightGreen;
            else BtmanualOC8.BackColor = Color.Empty;
            /* výpis manuálního stavu */
            if ((reg.LongValue & 0x100) > 0) BtValueOC1.BackColor = Color.LightGreen;
            else BtValueOC1.BackColor = Color.Empty;
            if ((reg.LongValue & 0x200) > 0) BtValueOC2.BackColor = Color.LightGreen;
            else BtValueOC2.BackColor = Color.Empty;
            if ((reg.LongValue & 0x400) > 0) BtValueOC3.BackColor = Color.LightGreen;
            else BtValueOC3.BackColor = Color.Empty;
            if ((reg.LongValue & 0x800) > 0) BtValueOC4.BackColor = Color.LightGreen;
            else BtValueOC4.BackColor = Color.Empty;
            if ((reg.LongValue & 0x1000) > 0) BtValueOC5.BackColor = Color.LightGreen;
            else BtValueOC5.BackColor = Color.Empty;
            if ((reg.LongValue & 0x2000) > 0) BtValueOC6.BackColor = Color.LightGreen;
            else BtValueOC6.BackColor = Color.Empty;
            if ((reg.LongValue & 0x4000) > 0) BtValueOC7.BackColor = Color.LightGreen;
            else BtValueOC7.BackColor = Color.Empty;
            if ((reg.LongValue & 0x8000) > 0) BtValueOC8.BackColor = Color.LightGreen;
            else BtValueOC8.BackColor = Color.Empty;

            // Uptime is register 10 plus register 11 shifted left by 16. Example: 0x1234 and
            // 0x0002 give 0x21234 = 135732.
            reg.Update(channel, realadresamodulu315, 10);
            this.uptime = Convert.ToInt64(reg.LongValue);
            reg.Update(channel, realadresamodulu315, 11);
            this.toolStripStatusUPTIME.Text = Convert.ToString(this.uptime + Convert.ToInt64((reg.LongValue) << 16));

            // The uptime field is reused here for register 12, and the status shows "reg12/reg13".
            reg.Update(channel, realadresamodulu315, 12);
            this.uptime = Convert.ToInt64(reg.LongValue);
            reg.Update(channel, realadresamodulu315, 13);
            this.toolStripStatusEEPROMWRITE.Text = Convert.ToString(this.uptime) + "/" + Convert.ToString(reg.LongValue);
        }


        /* načtení z formu, kontrola nulovosti modulu (vymazání registrů v PLC)
         resetu aktualizačního pole */
        private void Form315_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first so that no tick runs after the cached block and resume
            // entry are removed.
            this.ReadingTimer.Enabled = false;
            // Asks the transfer form to drop the cached block for this station, then removes the
            // summary entry.
            frmTransfer.BlockRemove(realadresamodulu315);
            Popis editpopis = new Popis();
            editpopis.Remove(channel, realadresamodulu315);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even when a child
        /// control has focus.
        /// </summary>
        private void Form315_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            else if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                // Opens topic id "400" of modcomtool.chm from the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        #endregion

        /* vytvoření pole se zkratkami a odkazy na jiná okna programu */
        void createresumedata()
        {
            // Summary entry for other windows: row 0 holds the channel, address, window title and
            // relay count "8"; row 1 holds the relay names; row 2 stays null until the tick fills
            // the states.
            string[,] resumedata = new string[3, 8];
            resumedata[0, 0] = this.channel.ToString();
            resumedata[0, 1] = this.realadresamodulu315.ToString();
            resumedata[0, 2] = this.Text;
            resumedata[0, 3] = "8";
            resumedata[1, 0] = "Relay1";
            resumedata[1, 1] = "Relay2";
            resumedata[1, 2] = "Relay3";
            resumedata[1, 3] = "Relay4";
            resumedata[1, 4] = "Relay5";
            resumedata[1, 5] = "Relay6";
            resumedata[1, 6] = "Relay7";
            resumedata[1, 7] = "Relay8";
            FormMain.FormResume.Add(resumedata);
        }

        #region TlačítkaFormu
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        /// <summary>
        /// Writes 16 to the whole of register 2, with no mask, then re-reads register 2. Bit 0x400
        /// set counts as success and triggers readsettings; otherwise a failure line is appended to
        /// the log box.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("\r\n");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            long data = 16;

            // The variable is freshly registered, so the value read from it is replaced by data
            // before anything is sent.
            CreateAndRegisterVariables(2);
            Int64 lValue = mStatus.GetInt64(0, out attributes);
            lValue = data;
            mStatus.SetInt64Value(ValueSelection.RequestedValue, lValue, attributes, ValueTransformation.None);	// write new value
            mDriver.WriteItem(mStatusItem);

            // Registers again and calls UpdateItem so the check reads the device, not the value
            // just written.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            string module_status = mStatus.GetInt64(0, out attributes, ValueTransformation.Raw).ToString();

            // Convert.ToInt32 parses the raw register text; only bit 0x400 decides the result.
            if ((Convert.ToInt32(module_status) & 0x400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /*Zobrazení grafu*/
            FormGraph frmNew = new FormGraph();
            // Opened modeless; closing this form does not close the chart.
            frmNew.Show();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both register-list menu items open the same form for this station and channel; only
            // the last argument differs between them.
            FormRegisterList frmNew = new FormRegisterList(frmTransfer, this.LbModul.Text, realadresamodulu315, channel, false);
            frmNew.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmNew = new FormRegisterList(frmTransfer, this.LbModul.Text, realadresamodulu315, channel, true);
            frmNew.Show();
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as F5: a full device reread with writes blocked.
            readsettings();
        }
        /// <summary>
        /// Expands to the 735-wide layout, adding the initialization group and extra height only
        /// for the "service" user mode.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(735, 300);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = true;
                ChangeFormSize(735, 415);
            }
        }
        /// <summary>
        /// Collapses to the narrow 310x300 layout; only "service" needs the initialization group
        /// hidden, since other modes never show it.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Each relay button toggles one bit of register 4, from 0x1 for relay 1 up to 0x80 for
        /// relay 8. The colour changes only once register 5 in the cache reflects the new state.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x1, 4);
        }
        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x2, 4);
        }
        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x4, 4);
        }
        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x8, 4);
        }
        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x10, 4);
        }
        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x20, 4);
        }
        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x40, 4);
        }
        private void BtRelay8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x80, 4);
        }
        #region KomboboxyÚdajů
        /// <summary>
        /// Offline action for relay 1 in register 5: "None" clears only the enable bit 0x1 and
        /// keeps the On/Off bit; "Relay On" sets 0x101; "Relay Off" sets 0x1 and clears 0x100.
        /// </summary>
        private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                /* pokud je zvoleno nějaká změna v seznamu - zápis hodnoty na module */
                if (TbOfflineActionRelay1.Text == "None") SetMaskValue(0x1, 0x0, 5);
                if (TbOfflineActionRelay1.Text == "Relay On") SetMaskValue(0x101, 0x101, 5);
                if (TbOfflineActionRelay1.Text == "Relay Off") SetMaskValue(0x101, 0x1, 5);
            }
        }
        private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The same pattern as relay 1, shifted one bit: enable 0x2, On/Off 0x200.
                if (TbOfflineActionRelay2.Text == "None") SetMaskValue(0x2, 0x0, 5);
                if (TbOfflineActionRelay2.Text == "Relay On") SetMaskValue(0x202, 0x202, 5);
                if (TbOfflineActionRelay2.Text == "Relay Off") SetMaskValue(0x202, 0x2, 5);
            }
        }  
        private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay3.Text == "None") SetMaskValue(0x4, 0x0, 5);
                if (TbOfflineActionRelay3.Text == "Relay On") SetMaskValue(0x404, 0x404, 5);
                if (TbOfflineActionRelay3.Text == "Relay Off") SetMaskValue(0x404, 0x4, 5);
            }
        }
        private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay4.Text == "None") SetMaskValue(0x8, 0x0, 5);
                if (TbOfflineActionRelay4.Text == "Relay On") SetMaskValue(0x808, 0x808, 5);
                if (TbOfflineActionRelay4.Text == "Relay Off") SetMaskValue(0x808, 0x8, 5);
            }
        }
        private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Relay 5 to 8 follow the same layout, with enables 0x10 to 0x80 in the low byte
                // and On/Off 0x1000 to 0x8000 in the high byte.
                if (TbOfflineActionRelay5.Text == "None") SetMaskValue(0x10, 0x0, 5);
                if (TbOfflineActionRelay5.Text == "Relay On") SetMaskValue(0x1010, 0x1010, 5);
                if (TbOfflineActionRelay5.Text == "Relay Off") SetMaskValue(0x1010, 0x10, 5);
            }
        }
        private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay6.Text == "None") SetMaskValue(0x20, 0x0, 5);
                if (TbOfflineActionRelay6.Text == "Relay On") SetMaskValue(0x2020, 0x2020, 5);
                if (TbOfflineActionRelay6.Text == "Relay Off") SetMaskValue(0x2020, 0x20, 5);
            }
        }
        private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay7.Text == "None") SetMaskValue(0x40, 0x0, 5);
                if (TbOfflineActionRelay7.Text == "Relay On") SetMaskValue(0x4040, 0x4040, 5);
                if (TbOfflineActionRelay7.Text == "Relay Off") SetMaskValue(0x4040, 0x40, 5);
            }
        }
        private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay8.Text == "None") SetMaskValue(0x80, 0x0, 5);
                if (TbOfflineActionRelay8.Text == "Relay On") SetMaskValue(0x8080, 0x8080, 5);
                if (TbOfflineActionRelay8.Text == "Relay Off") SetMaskValue(0x8080, 0x80, 5);
            }
        }
        /// <summary>
        /// Saves the current text so that an invalid entry can be reverted.
        /// </summary>
        private void TbOfflineActionRelayTime_Enter(object sender, EventArgs e)
        {
            /* načtení poslední hodnoty */
            lastvalue = TbOfflineActionRelayTime.Text;
        }
        /// <summary>
        /// On Enter, the text is parsed: values below 256 are written into the low byte of register
        /// 6, keeping the start enables in the high byte. Example: "-1" passes the &lt; 256 test,
        /// but Convert.ToUInt16 throws OverflowException, so the catch restores lastvalue. Empty or
        /// non-numeric text throws FormatException and is restored the same way.
        /// </summary>
        private void TbOfflineActionRelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            /* je-li hodnota maximální, vrátí se na poslední hodnotu a nepošle jí.
             * nastane-li chyba (špatně napsaný počet), vrátí se na poslední hodnotu
             * lastvalue je hodnota, která byla minulý control předchozí hodnotou */
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 6);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Same check and write as the Enter key path. It runs on every focus loss, without the
        /// allowwrite test, so an unchanged valid value is written again.
        /// </summary>
        private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
        {
            /* je-li hodnota maximální, vrátí se na poslední hodnotu a nepošle jí.
             * nastane-li chyba (špatně napsaný počet), vrátí se na poslední hodnotu
             * lastvalue je hodnota, která byla minulý control předchozí hodnotou */
            try
            {
                if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                {
                    SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 6);
                    lastvalue = TbOfflineActionRelayTime.Text;
                }
                else
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                TbOfflineActionRelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs only when allowwrite is true, so the fill in readnastaveni does not trigger a
        /// write.
        /// </summary>
        private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            /* při změně v comboboxu se postupuje stejně jako při ztrátě fokusu controlu */
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 6);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            } 
        }
        /// <summary>
        /// Start action for relay 1: "None" clears enable 0x100 in register 6 and leaves the
        /// register 7 bit alone; "Relay On" and "Relay Off" set the enable, then set or clear bit
        /// 0x1 of register 7. That takes two separate read-modify-write round trips.
        /// </summary>
        private void TbStartActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay1.Text == "None") SetMaskValue(0x100, 0x0, 6);
                if (TbStartActionRelay1.Text == "Relay On"){ SetMaskValue(0x100, 0x100, 6); SetMaskValue(0x1, 0x1, 7); }
                if (TbStartActionRelay1.Text == "Relay Off"){ SetMaskValue(0x100, 0x100, 6); SetMaskValue(0x1, 0x0, 7); }
            }
        }
        private void TbStartActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay2.Text == "None") SetMaskValue(0x200, 0x0, 6);
                // Relay 2 uses enable 0x200 in register 6 and bit 0x2 in register 7.
                if (TbStartActionRelay2.Text == "Relay On") { SetMaskValue(0x200, 0x200, 6); SetMaskValue(0x2, 0x2, 7); }
                if (TbStartActionRelay2.Text == "Relay Off") { SetMaskValue(0x200, 0x200, 6); SetMaskValue(0x2, 0x0, 7); }
            }
        }
        private void TbStartActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay3.Text == "None") SetMaskValue(0x400, 0x0, 6);
                if (TbStartActionRelay3.Text == "Relay On") { SetMaskValue(0x400, 0x400, 6); SetMaskValue(0x4, 0x4, 7); }
                if (TbStartActionRelay3.Text == "Relay Off"){ SetMaskValue(0x400, 0x400, 6); SetMaskValue(0x4, 0x0, 7); }
            }
        }
        private void TbStartActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay4.Text == "None") SetMaskValue(0x800, 0x0, 6);
                if (TbStartActionRelay4.Text == "Relay On") { SetMaskValue(0x800, 0x800, 6); SetMaskValue(0x8, 0x8, 7); }
                if (TbStartActionRelay4.Text == "Relay Off") { SetMaskValue(0x800, 0x800, 6); SetMaskValue(0x8, 0x0, 7); }
            }
        }
        private void TbStartActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay5.Text == "None") SetMaskValue(0x1000, 0x0, 6);
                // Relays 5 to 8 use enables 0x1000 to 0x8000 in register 6 and bits 0x10 to 0x80
                // in register 7.
                if (TbStartActionRelay5.Text == "Relay On") { SetMaskValue(0x1000, 0x1000, 6); SetMaskValue(0x10, 0x10, 7); }
                if (TbStartActionRelay5.Text == "Relay Off"){ SetMaskValue(0x1000, 0x1000, 6); SetMaskValue(0x10, 0x0, 7); }
            }
        }
        private void TbStartActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay6.Text == "None") SetMaskValue(0x2000, 0x0, 6);
                if (TbStartActionRelay6.Text == "Relay On"){ SetMaskValue(0x2000, 0x2000, 6); SetMaskValue(0x20, 0x20, 7); }
                if (TbStartActionRelay6.Text == "Relay Off"){ SetMaskValue(0x2000, 0x2000, 6); SetMaskValue(0x20, 0x0, 7); }
            }
        }
        private void TbStartActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay7.Text == "None") SetMaskValue(0x4000, 0x0, 6);
                if (TbStartActionRelay7.Text == "Relay On") { SetMaskValue(0x4000, 0x4000, 6); SetMaskValue(0x40, 0x40, 7); }
                if (TbStartActionRelay7.Text == "Relay Off"){ SetMaskValue(0x4000, 0x4000, 6); SetMaskValue(0x40, 0x0, 7); }
            }
        }
        private void TbStartActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay8.Text == "None") SetMaskValue(0x8000, 0x0, 6);
                if (TbStartActionRelay8.Text == "Relay On"){ SetMaskValue(0x8000, 0x8000, 6); SetMaskValue(0x80, 0x80, 7); }
                if (TbStartActionRelay8.Text == "Relay Off"){ SetMaskValue(0x8000, 0x8000, 6); SetMaskValue(0x80, 0x0, 7); }
            }
        }
        /// <summary>
        /// Accepts 1 to 255 and writes it into the low byte of register 3, keeping the baud code.
        /// Example: register 3 = 0x0D05 and "12" gives 0x0D0C. "300" or "0" revert to lastvalue;
        /// "70000" overflows Convert.ToInt16 and reverts in the catch.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The combo allows free text, so range and format are checked before the
                    // write.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) < 1)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort value = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0xFF, value, 3);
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
        /// Saves the text for the revert path in the KeyDown, Leave and SelectedIndexChanged
        /// handlers.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            /* na počátku načtení controlu uloží poslední hodnotu */
            lastvalue = CbNewAddress.Text;
        }
        /// <summary>
        /// Enter-key version of the same validated write into register 3.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    /* sekvence kontrol na správnost vstupních dat 
                     * a následné uložení do modulu */
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) < 1)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort value = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0xFF, value, 3);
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
        /// Runs on every focus loss without checking allowwrite, so a valid unchanged address is
        /// written again.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                /* sekvence kontrol na správnost vstupních dat 
                 * a následné uložení do modulu */
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) < 1)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort value = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Maps the selected text to its code and writes it into the high byte of register 3.
        /// Example: "19200" gives code 14, shifted to 0x0E00, so 0x0D05 becomes 0x0E05. The list is
        /// drop-down only, so the text always matches one of the eight entries.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;

                // The shift by 8 matches the decode in readbaudrate.
                ushort value = (ushort)(br << 8);
                SetMaskValue(0xFF00, value, 3);
                // Clears the red mark that readbaudrate sets for an unknown code.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        #endregion

        /* Metoda změny velikosti okna */
        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum, maximum and current size to the same value fixes the window
            // size; only the width gets FormMain.BorderWidth added.
            this.MinimumSize = (new Size(width + FormMain.BorderWidth, height));
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        #endregion

        #region Komponenty
        /// <summary>
        /// Releases the container, and with it the timer and tooltip, before the base form
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that also wires every handler in this class. The start, offline and
        /// initialization groups begin hidden until readusermode shows them. KeyPreview is on, and
        /// the title "MRedec (?)" becomes the summary entry's name. The combo items must match the
        /// strings the handlers compare. CbNewAddress and TbOfflineActionRelayTime allow free text,
        /// which is why their handlers validate.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRedec));
            this.GbStartAction = new System.Windows.Forms.GroupBox();
            this.TbStartActionRelay8 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay4 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay7 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay3 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay5 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay1 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay6 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay2 = new System.Windows.Forms.ComboBox();
            this.LbStartActionRelay8 = new System.Windows.Forms.Label();
            this.LbStartActionRelay4 = new System.Windows.Forms.Label();
            this.LbStartActionRelay5 = new System.Windows.Forms.Label();
            this.LbStartActionRelay7 = new System.Windows.Forms.Label();
            this.LbStartActionRelay1 = new System.Windows.Forms.Label();
            this.LbStartActionRelay6 = new System.Windows.Forms.Label();
            this.LbStartActionRelay3 = new System.Windows.Forms.Label();
            this.LbStartActionRelay2 = new System.Windows.Forms.Label();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.GbOfflineAction = new System.Windows.Forms.GroupBox();
            this.LbOfflineActionRelayTime = new System.Windows.Forms.Label();
            this.TbOfflineActionRelayTime = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay8 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay4 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay7 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay3 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay5 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay1 = new System.Windows.Forms.ComboBox();
            this.LbOfflineActionRelay8 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay4 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay7 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay3 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay6 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay2 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay5 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay6 = new System.Windows.Forms.ComboBox();
            this.LbOfflineActionRealay1 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay2 = new System.Windows.Forms.ComboBox();
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.LbRelay8 = new System.Windows.Forms.Label();
            this.LbRelay4 = new System.Windows.Forms.Label();
            this.LbRelay7 = new System.Windows.Forms.Label();
            this.LbRelay3 = new System.Windows.Forms.Label();
            this.LbRelay6 = new System.Windows.Forms.Label();
            this.LbRelay2 = new System.Windows.Forms.Label();
            this.LbRelay5 = new System.Windows.Forms.Label();
            this.LbRelay1 = new System.Windows.Forms.Label();
            this.BtRelay6 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay5 = new System.Windows.Forms.Button();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.BtRelay7 = new System.Windows.Forms.Button();
            this.BtRelay8 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.BtRelay4 = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.GbManualValue = new System.Windows.Forms.GroupBox();
            this.BtmanualOC8 = new System.Windows.Forms.Button();
            this.BtValueOC8 = new System.Windows.Forms.Button();
            this.BtmanualOC4 = new System.Windows.Forms.Button();
            this.BtValueOC4 = new System.Windows.Forms.Button();
            this.BtmanualOC6 = new System.Windows.Forms.Button();
            this.BtValueOC6 = new System.Windows.Forms.Button();
            this.BtmanualOC2 = new System.Windows.Forms.Button();
            this.BtValueOC2 = new System.Windows.Forms.Button();
            this.BtmanualOC7 = new System.Windows.Forms.Button();
            this.BtValueOC7 = new System.Windows.Forms.Button();
            this.BtmanualOC3 = new System.Windows.Forms.Button();
            this.BtValueOC3 = new System.Windows.Forms.Button();
            this.BtmanualOC5 = new System.Windows.Forms.Button();
            this.BtValueOC5 = new System.Windows.Forms.Button();
            this.BtmanualOC1 = new System.Windows.Forms.Button();
            this.BtValueOC1 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GbStartAction.SuspendLayout();
            this.GbSettings.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.GbOfflineAction.SuspendLayout();
            this.GbDigitalOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GbManualValue.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbStartAction
            // 
            this.GbStartAction.Controls.Add(this.TbStartActionRelay8);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay4);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay7);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay3);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay5);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay1);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay6);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay2);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay8);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay4);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay5);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay7);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay1);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay6);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay3);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay2);
            this.GbStartAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbStartAction.Location = new System.Drawing.Point(471, 27);
            this.GbStartAction.Name = "GbStartAction";
            this.GbStartAction.Size = new System.Drawing.Size(150, 210);
            this.GbStartAction.TabIndex = 4;
            this.GbStartAction.TabStop = false;
            this.GbStartAction.Text = "Start action";
            this.GbStartAction.Visible = false;
            // 
            // TbStartActionRelay8
            // 
            this.TbStartActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay8.FormattingEnabled = true;
            this.TbStartActionRelay8.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbStartActionRelay8.Location = new System.Drawing.Point(74, 163);
            this.TbStartActionRelay8.Name = "TbStartActionRelay8";
            this.TbStartActionRelay8.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay8.TabIndex = 46;
            this.TbStartActionRelay8.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay8_SelectedIndexChanged);
            // 
            // TbStartActionRelay4
            // 
            this.TbStartActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay4.FormattingEnabled = true;
            this.TbStartActionRelay4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbStartActionRelay4.Location = new System.Drawing.Point(74, 79);
            this.TbStartActionRelay4.Name = "TbStartActionRelay4";
            this.TbStartActionRelay4.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay4.TabIndex = 42;
            this.TbStartActionRelay4.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay4_SelectedIndexChanged);
            // 
            // TbStartActionRelay7
            // 
            this.TbStartActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay7.FormattingEnabled = true;
            this.TbStartActionRelay7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbStartActionRelay7.Location = new System.Drawing.Point(74, 142);
            this.TbStartActionRelay7.Name = "TbStartActionRelay7";
            this.TbStartActionRelay7.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay7.TabIndex = 45;
            this.TbStartActionRelay7.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay7_SelectedIndexChanged);
            // 
            // TbStartActionRelay3
            // 
            this.TbStartActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay3.FormattingEnabled = true;
            this.TbStartActionRelay3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbStartActionRelay3.Location = new System.Drawing.Point(74, 58);
            this.TbStartActionRelay3.Name = "TbStartActionRelay3";
            this.TbStartActionRelay3.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay3.TabIndex = 41;
            this.TbStartActionRelay3.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay3_SelectedIndexChanged);
            // 
            // TbStartActionRelay5
            // 
            this.TbStartActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay5.FormattingEnabled = true;
            this.TbStartActionRelay5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbStartActionRelay5.Location = new System.Drawing.Point(74, 100);
            this.TbStartActionRelay5.Name = "TbStartActionRelay5";
            this.TbStartActionRelay5.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay5.TabIndex = 43;
            this.TbStartActionRelay5.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay5_SelectedIndexChanged);
            // 
            // TbStartActionRelay1
            // 
            this.TbStartActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay1.FormattingEnabled = true;
            this.TbStartActionRelay1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbStartActionRelay1.Location = new System.Drawing.Point(74, 16);
            this.TbStartActionRelay1.Name = "TbStartActionRelay1";
            this.TbStartActionRelay1.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay1.TabIndex = 39;
            this.TbStartActionRelay1.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay1_SelectedIndexChanged);
            // 
            // TbStartActionRelay6
            // 
            this.TbStartActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay6.FormattingEnabled = true;
            this.TbStartActionRelay6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbStartActionRelay6.Location = new System.Drawing.Point(74, 121);
            this.TbStartActionRelay6.Name = "TbStartActionRelay6";
            this.TbStartActionRelay6.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay6.TabIndex = 44;
            this.TbStartActionRelay6.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay6_SelectedIndexChanged);
            // 
            // TbStartActionRelay2
            // 
            this.TbStartActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay2.FormattingEnabled = true;
            this.TbStartActionRelay2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbStartActionRelay2.Location = new System.Drawing.Point(74, 37);
            this.TbStartActionRelay2.Name = "TbStartActionRelay2";
            this.TbStartActionRelay2.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay2.TabIndex = 40;
            this.TbStartActionRelay2.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay2_SelectedIndexChanged);
            // 
            // LbStartActionRelay8
            // 
            this.LbStartActionRelay8.AutoSize = true;
            this.LbStartActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbStartActionRelay8.Name = "LbStartActionRelay8";
            this.LbStartActionRelay8.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay8.TabIndex = 0;
            this.LbStartActionRelay8.Text = "Relay 8";
            // 
            // LbStartActionRelay4
            // 
            this.LbStartActionRelay4.AutoSize = true;
            this.LbStartActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbStartActionRelay4.Name = "LbStartActionRelay4";
            this.LbStartActionRelay4.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay4.TabIndex = 0;
            this.LbStartActionRelay4.Text = "Relay 4";
            // 
            // LbStartActionRelay5
            // 
            this.LbStartActionRelay5.AutoSize = true;
            this.LbStartActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbStartActionRelay5.Name = "LbStartActionRelay5";
            this.LbStartActionRelay5.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay5.TabIndex = 0;
            this.LbStartActionRelay5.Text = "Relay 5";
            // 
            // LbStartActionRelay7
            // 
            this.LbStartActionRelay7.AutoSize = true;
            this.LbStartActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbStartActionRelay7.Name = "LbStartActionRelay7";
            this.LbStartActionRelay7.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay7.TabIndex = 0;
            this.LbStartActionRelay7.Text = "Relay 7";
            // 
            // LbStartActionRelay1
            // 
            this.LbStartActionRelay1.AutoSize = true;
            this.LbStartActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay1.Location = new System.Drawing.Point(6, 19);
            this.LbStartActionRelay1.Name = "LbStartActionRelay1";
            this.LbStartActionRelay1.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay1.TabIndex = 0;
            this.LbStartActionRelay1.Text = "Relay 1";
            // 
            // LbStartActionRelay6
            // 
            this.LbStartActionRelay6.AutoSize = true;
            this.LbStartActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbStartActionRelay6.Name = "LbStartActionRelay6";
            this.LbStartActionRelay6.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay6.TabIndex = 0;
            this.LbStartActionRelay6.Text = "Relay 6";
            // 
            // LbStartActionRelay3
            // 
            this.LbStartActionRelay3.AutoSize = true;
            this.LbStartActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbStartActionRelay3.Name = "LbStartActionRelay3";
            this.LbStartActionRelay3.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay3.TabIndex = 0;
            this.LbStartActionRelay3.Text = "Relay 3";
            // 
            // LbStartActionRelay2
            // 
            this.LbStartActionRelay2.AutoSize = true;
            this.LbStartActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbStartActionRelay2.Name = "LbStartActionRelay2";
            this.LbStartActionRelay2.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay2.TabIndex = 0;
            this.LbStartActionRelay2.Text = "Relay 2";
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add(this.TbAddress);
            this.GbSettings.Controls.Add(this.TbFirmwareHex);
            this.GbSettings.Controls.Add(this.TbModulHexa);
            this.GbSettings.Controls.Add(this.BtWriteAllToEeprom);
            this.GbSettings.Controls.Add(this.LbModul);
            this.GbSettings.Controls.Add(this.CbBaudrate);
            this.GbSettings.Controls.Add(this.LbAddress);
            this.GbSettings.Controls.Add(this.LbBaudrate);
            this.GbSettings.Controls.Add(this.LbFirmware);
            this.GbSettings.Controls.Add(this.CbNewAddress);
            this.GbSettings.Controls.Add(this.LbNewAddress);
            this.GbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbSettings.Location = new System.Drawing.Point(3, 27);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 210);
            this.GbSettings.TabIndex = 2;
            this.GbSettings.TabStop = false;
            this.GbSettings.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(69, 21);
            this.TbAddress.TabIndex = 154;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 153;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 152;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 28;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbModul.Location = new System.Drawing.Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(45, 13);
            this.LbModul.TabIndex = 0;
            this.LbModul.Text = "Module:";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbBaudrate.FormattingEnabled = true;
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CbBaudrate.Location = new System.Drawing.Point(75, 105);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(69, 21);
            this.CbBaudrate.TabIndex = 27;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAddress.Location = new System.Drawing.Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(48, 13);
            this.LbAddress.TabIndex = 0;
            this.LbAddress.Text = "Address:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 0;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(52, 13);
            this.LbFirmware.TabIndex = 0;
            this.LbFirmware.Text = "Firmware:";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbNewAddress.FormattingEnabled = true;
            this.CbNewAddress.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.CbNewAddress.Location = new System.Drawing.Point(75, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(69, 21);
            this.CbNewAddress.TabIndex = 26;
            this.CbNewAddress.Text = "1";
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
            this.LbNewAddress.TabIndex = 0;
            this.LbNewAddress.Text = "New address:";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(3, 243);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(618, 115);
            this.GbInitialization.TabIndex = 5;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(468, 86);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(144, 23);
            this.BtInitialization.TabIndex = 53;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInitialization.Location = new System.Drawing.Point(6, 19);
            this.TbInitialization.Multiline = true;
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(456, 90);
            this.TbInitialization.TabIndex = 0;
            // 
            // GbOfflineAction
            // 
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelayTime);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelayTime);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay8);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay4);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay7);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay3);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay5);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay1);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay8);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay4);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay7);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay3);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay6);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay2);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay5);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay6);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRealay1);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay2);
            this.GbOfflineAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbOfflineAction.Location = new System.Drawing.Point(315, 27);
            this.GbOfflineAction.Name = "GbOfflineAction";
            this.GbOfflineAction.Size = new System.Drawing.Size(150, 210);
            this.GbOfflineAction.TabIndex = 3;
            this.GbOfflineAction.TabStop = false;
            this.GbOfflineAction.Text = "Offline action";
            this.GbOfflineAction.Visible = false;
            // 
            // LbOfflineActionRelayTime
            // 
            this.LbOfflineActionRelayTime.AutoSize = true;
            this.LbOfflineActionRelayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelayTime.Location = new System.Drawing.Point(6, 187);
            this.LbOfflineActionRelayTime.Name = "LbOfflineActionRelayTime";
            this.LbOfflineActionRelayTime.Size = new System.Drawing.Size(30, 13);
            this.LbOfflineActionRelayTime.TabIndex = 0;
            this.LbOfflineActionRelayTime.Text = "Time";
            // 
            // TbOfflineActionRelayTime
            // 
            this.TbOfflineActionRelayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelayTime.FormattingEnabled = true;
            this.TbOfflineActionRelayTime.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.TbOfflineActionRelayTime.Location = new System.Drawing.Point(74, 184);
            this.TbOfflineActionRelayTime.Name = "TbOfflineActionRelayTime";
            this.TbOfflineActionRelayTime.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelayTime.TabIndex = 38;
            this.TbOfflineActionRelayTime.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelayTime_SelectedIndexChanged);
            this.TbOfflineActionRelayTime.Enter += new System.EventHandler(this.TbOfflineActionRelayTime_Enter);
            this.TbOfflineActionRelayTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOfflineActionRelayTime_KeyDown);
            this.TbOfflineActionRelayTime.Leave += new System.EventHandler(this.TbOfflineActionRelayTime_Leave);
            // 
            // TbOfflineActionRelay8
            // 
            this.TbOfflineActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay8.FormattingEnabled = true;
            this.TbOfflineActionRelay8.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbOfflineActionRelay8.Location = new System.Drawing.Point(74, 163);
            this.TbOfflineActionRelay8.Name = "TbOfflineActionRelay8";
            this.TbOfflineActionRelay8.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay8.TabIndex = 37;
            this.TbOfflineActionRelay8.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay8_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay4
            // 
            this.TbOfflineActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay4.FormattingEnabled = true;
            this.TbOfflineActionRelay4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbOfflineActionRelay4.Location = new System.Drawing.Point(74, 79);
            this.TbOfflineActionRelay4.Name = "TbOfflineActionRelay4";
            this.TbOfflineActionRelay4.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay4.TabIndex = 33;
            this.TbOfflineActionRelay4.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay4_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay7
            // 
            this.TbOfflineActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay7.FormattingEnabled = true;
            this.TbOfflineActionRelay7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbOfflineActionRelay7.Location = new System.Drawing.Point(74, 142);
            this.TbOfflineActionRelay7.Name = "TbOfflineActionRelay7";
            this.TbOfflineActionRelay7.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay7.TabIndex = 36;
            this.TbOfflineActionRelay7.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay7_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay3
            // 
            this.TbOfflineActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay3.FormattingEnabled = true;
            this.TbOfflineActionRelay3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbOfflineActionRelay3.Location = new System.Drawing.Point(74, 58);
            this.TbOfflineActionRelay3.Name = "TbOfflineActionRelay3";
            this.TbOfflineActionRelay3.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay3.TabIndex = 32;
            this.TbOfflineActionRelay3.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay3_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay5
            // 
            this.TbOfflineActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay5.FormattingEnabled = true;
            this.TbOfflineActionRelay5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbOfflineActionRelay5.Location = new System.Drawing.Point(74, 100);
            this.TbOfflineActionRelay5.Name = "TbOfflineActionRelay5";
            this.TbOfflineActionRelay5.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay5.TabIndex = 34;
            this.TbOfflineActionRelay5.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay5_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay1
            // 
            this.TbOfflineActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay1.FormattingEnabled = true;
            this.TbOfflineActionRelay1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbOfflineActionRelay1.Location = new System.Drawing.Point(74, 16);
            this.TbOfflineActionRelay1.Name = "TbOfflineActionRelay1";
            this.TbOfflineActionRelay1.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay1.TabIndex = 30;
            this.TbOfflineActionRelay1.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay1_SelectedIndexChanged);
            // 
            // LbOfflineActionRelay8
            // 
            this.LbOfflineActionRelay8.AutoSize = true;
            this.LbOfflineActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbOfflineActionRelay8.Name = "LbOfflineActionRelay8";
            this.LbOfflineActionRelay8.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay8.TabIndex = 0;
            this.LbOfflineActionRelay8.Text = "Relay 8";
            // 
            // LbOfflineActionRelay4
            // 
            this.LbOfflineActionRelay4.AutoSize = true;
            this.LbOfflineActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbOfflineActionRelay4.Name = "LbOfflineActionRelay4";
            this.LbOfflineActionRelay4.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay4.TabIndex = 0;
            this.LbOfflineActionRelay4.Text = "Relay 4";
            // 
            // LbOfflineActionRelay7
            // 
            this.LbOfflineActionRelay7.AutoSize = true;
            this.LbOfflineActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbOfflineActionRelay7.Name = "LbOfflineActionRelay7";
            this.LbOfflineActionRelay7.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay7.TabIndex = 0;
            this.LbOfflineActionRelay7.Text = "Relay 7";
            // 
            // LbOfflineActionRelay3
            // 
            this.LbOfflineActionRelay3.AutoSize = true;
            this.LbOfflineActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbOfflineActionRelay3.Name = "LbOfflineActionRelay3";
            this.LbOfflineActionRelay3.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay3.TabIndex = 0;
            this.LbOfflineActionRelay3.Text = "Relay 3";
            // 
            // LbOfflineActionRelay6
            // 
            this.LbOfflineActionRelay6.AutoSize = true;
            this.LbOfflineActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbOfflineActionRelay6.Name = "LbOfflineActionRelay6";
            this.LbOfflineActionRelay6.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay6.TabIndex = 0;
            this.LbOfflineActionRelay6.Text = "Relay 6";
            // 
            // LbOfflineActionRelay2
            // 
            this.LbOfflineActionRelay2.AutoSize = true;
            this.LbOfflineActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbOfflineActionRelay2.Name = "LbOfflineActionRelay2";
            this.LbOfflineActionRelay2.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay2.TabIndex = 0;
            this.LbOfflineActionRelay2.Text = "Relay 2";
            // 
            // LbOfflineActionRelay5
            // 
            this.LbOfflineActionRelay5.AutoSize = true;
            this.LbOfflineActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbOfflineActionRelay5.Name = "LbOfflineActionRelay5";
            this.LbOfflineActionRelay5.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay5.TabIndex = 0;
            this.LbOfflineActionRelay5.Text = "Relay 5";
            // 
            // TbOfflineActionRelay6
            // 
            this.TbOfflineActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay6.FormattingEnabled = true;
            this.TbOfflineActionRelay6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbOfflineActionRelay6.Location = new System.Drawing.Point(74, 121);
            this.TbOfflineActionRelay6.Name = "TbOfflineActionRelay6";
            this.TbOfflineActionRelay6.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay6.TabIndex = 35;
            this.TbOfflineActionRelay6.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay6_SelectedIndexChanged);
            // 
            // LbOfflineActionRealay1
            // 
            this.LbOfflineActionRealay1.AutoSize = true;
            this.LbOfflineActionRealay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRealay1.Location = new System.Drawing.Point(6, 19);
            this.LbOfflineActionRealay1.Name = "LbOfflineActionRealay1";
            this.LbOfflineActionRealay1.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRealay1.TabIndex = 0;
            this.LbOfflineActionRealay1.Text = "Relay 1";
            // 
            // TbOfflineActionRelay2
            // 
            this.TbOfflineActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay2.FormattingEnabled = true;
            this.TbOfflineActionRelay2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.TbOfflineActionRelay2.Location = new System.Drawing.Point(74, 37);
            this.TbOfflineActionRelay2.Name = "TbOfflineActionRelay2";
            this.TbOfflineActionRelay2.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay2.TabIndex = 31;
            this.TbOfflineActionRelay2.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay2_SelectedIndexChanged);
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.BackColor = System.Drawing.Color.Transparent;
            this.GbDigitalOutputs.Controls.Add(this.PbMinSize);
            this.GbDigitalOutputs.Controls.Add(this.PbMaxSize);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay8);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay4);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay7);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay3);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay6);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay2);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay5);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay1);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay6);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay2);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay5);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay1);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay7);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay8);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay3);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay4);
            this.GbDigitalOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbDigitalOutputs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GbDigitalOutputs.Location = new System.Drawing.Point(159, 27);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(150, 210);
            this.GbDigitalOutputs.TabIndex = 1;
            this.GbDigitalOutputs.TabStop = false;
            this.GbDigitalOutputs.Text = "Digital outputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(127, 187);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 39;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(127, 187);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 38;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // LbRelay8
            // 
            this.LbRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbRelay8.Name = "LbRelay8";
            this.LbRelay8.Size = new System.Drawing.Size(41, 13);
            this.LbRelay8.TabIndex = 20;
            this.LbRelay8.Text = "Relay8";
            // 
            // LbRelay4
            // 
            this.LbRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbRelay4.Name = "LbRelay4";
            this.LbRelay4.Size = new System.Drawing.Size(41, 13);
            this.LbRelay4.TabIndex = 20;
            this.LbRelay4.Text = "Relay4";
            // 
            // LbRelay7
            // 
            this.LbRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbRelay7.Name = "LbRelay7";
            this.LbRelay7.Size = new System.Drawing.Size(41, 13);
            this.LbRelay7.TabIndex = 21;
            this.LbRelay7.Text = "Relay7";
            // 
            // LbRelay3
            // 
            this.LbRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbRelay3.Name = "LbRelay3";
            this.LbRelay3.Size = new System.Drawing.Size(41, 13);
            this.LbRelay3.TabIndex = 21;
            this.LbRelay3.Text = "Relay3";
            // 
            // LbRelay6
            // 
            this.LbRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbRelay6.Name = "LbRelay6";
            this.LbRelay6.Size = new System.Drawing.Size(41, 13);
            this.LbRelay6.TabIndex = 18;
            this.LbRelay6.Text = "Relay6";
            // 
            // LbRelay2
            // 
            this.LbRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbRelay2.Name = "LbRelay2";
            this.LbRelay2.Size = new System.Drawing.Size(41, 13);
            this.LbRelay2.TabIndex = 18;
            this.LbRelay2.Text = "Relay2";
            // 
            // LbRelay5
            // 
            this.LbRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbRelay5.Name = "LbRelay5";
            this.LbRelay5.Size = new System.Drawing.Size(41, 13);
            this.LbRelay5.TabIndex = 19;
            this.LbRelay5.Text = "Relay5";
            // 
            // LbRelay1
            // 
            this.LbRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay1.Location = new System.Drawing.Point(6, 19);
            this.LbRelay1.Name = "LbRelay1";
            this.LbRelay1.Size = new System.Drawing.Size(41, 13);
            this.LbRelay1.TabIndex = 19;
            this.LbRelay1.Text = "Relay1";
            // 
            // BtRelay6
            // 
            this.BtRelay6.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay6.Location = new System.Drawing.Point(74, 120);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(70, 21);
            this.BtRelay6.TabIndex = 15;
            this.BtRelay6.Text = "Relay 6";
            this.BtRelay6.UseVisualStyleBackColor = false;
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay2.Location = new System.Drawing.Point(74, 36);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(70, 21);
            this.BtRelay2.TabIndex = 11;
            this.BtRelay2.Text = "Relay 2";
            this.BtRelay2.UseVisualStyleBackColor = false;
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay5.Location = new System.Drawing.Point(74, 99);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(70, 21);
            this.BtRelay5.TabIndex = 14;
            this.BtRelay5.Text = "Relay 5";
            this.BtRelay5.UseVisualStyleBackColor = false;
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay1
            // 
            this.BtRelay1.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay1.Location = new System.Drawing.Point(74, 15);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(70, 21);
            this.BtRelay1.TabIndex = 10;
            this.BtRelay1.Text = "Relay 1";
            this.BtRelay1.UseVisualStyleBackColor = false;
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // BtRelay7
            // 
            this.BtRelay7.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay7.Location = new System.Drawing.Point(74, 141);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(70, 21);
            this.BtRelay7.TabIndex = 16;
            this.BtRelay7.Text = "Relay 7";
            this.BtRelay7.UseVisualStyleBackColor = false;
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // BtRelay8
            // 
            this.BtRelay8.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay8.Location = new System.Drawing.Point(74, 162);
            this.BtRelay8.Name = "BtRelay8";
            this.BtRelay8.Size = new System.Drawing.Size(70, 21);
            this.BtRelay8.TabIndex = 17;
            this.BtRelay8.Text = "Relay 8";
            this.BtRelay8.UseVisualStyleBackColor = false;
            this.BtRelay8.Click += new System.EventHandler(this.BtRelay8_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay3.Location = new System.Drawing.Point(74, 57);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(70, 21);
            this.BtRelay3.TabIndex = 12;
            this.BtRelay3.Text = "Relay 3";
            this.BtRelay3.UseVisualStyleBackColor = false;
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay4.Location = new System.Drawing.Point(74, 78);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(70, 21);
            this.BtRelay4.TabIndex = 13;
            this.BtRelay4.Text = "Relay 4";
            this.BtRelay4.UseVisualStyleBackColor = false;
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // GbManualValue
            // 
            this.GbManualValue.Controls.Add(this.BtmanualOC8);
            this.GbManualValue.Controls.Add(this.BtValueOC8);
            this.GbManualValue.Controls.Add(this.BtmanualOC4);
            this.GbManualValue.Controls.Add(this.BtValueOC4);
            this.GbManualValue.Controls.Add(this.BtmanualOC6);
            this.GbManualValue.Controls.Add(this.BtValueOC6);
            this.GbManualValue.Controls.Add(this.BtmanualOC2);
            this.GbManualValue.Controls.Add(this.BtValueOC2);
            this.GbManualValue.Controls.Add(this.BtmanualOC7);
            this.GbManualValue.Controls.Add(this.BtValueOC7);
            this.GbManualValue.Controls.Add(this.BtmanualOC3);
            this.GbManualValue.Controls.Add(this.BtValueOC3);
            this.GbManualValue.Controls.Add(this.BtmanualOC5);
            this.GbManualValue.Controls.Add(this.BtValueOC5);
            this.GbManualValue.Controls.Add(this.BtmanualOC1);
            this.GbManualValue.Controls.Add(this.BtValueOC1);
            this.GbManualValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbManualValue.Location = new System.Drawing.Point(627, 27);
            this.GbManualValue.Name = "GbManualValue";
            this.GbManualValue.Size = new System.Drawing.Size(108, 210);
            this.GbManualValue.TabIndex = 123;
            this.GbManualValue.TabStop = false;
            this.GbManualValue.Text = "Manual   Value";
            // 
            // BtmanualOC8
            // 
            this.BtmanualOC8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtmanualOC8.Location = new System.Drawing.Point(13, 163);
            this.BtmanualOC8.Name = "BtmanualOC8";
            this.BtmanualOC8.Size = new System.Drawing.Size(30, 21);
            this.BtmanualOC8.TabIndex = 120;
            this.BtmanualOC8.UseVisualStyleBackColor = true;
            // 
            // BtValueOC8
            // 
            this.BtValueOC8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtValueOC8.Location = new System.Drawing.Point(68, 163);
            this.BtValueOC8.Name = "BtValueOC8";
            this.BtValueOC8.Size = new System.Drawing.Size(30, 21);
            this.BtValueOC8.TabIndex = 120;
            this.BtValueOC8.UseVisualStyleBackColor = true;
            // 
            // BtmanualOC4
            // 
            this.BtmanualOC4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtmanualOC4.Location = new System.Drawing.Point(13, 79);
            this.BtmanualOC4.Name = "BtmanualOC4";
            this.BtmanualOC4.Size = new System.Drawing.Size(30, 21);
            this.BtmanualOC4.TabIndex = 120;
            this.BtmanualOC4.UseVisualStyleBackColor = true;
            // 
            // BtValueOC4
            // 
            this.BtValueOC4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtValueOC4.Location = new System.Drawing.Point(68, 79);
            this.BtValueOC4.Name = "BtValueOC4";
            this.BtValueOC4.Size = new System.Drawing.Size(30, 21);
            this.BtValueOC4.TabIndex = 120;
            this.BtValueOC4.UseVisualStyleBackColor = true;
            // 
            // BtmanualOC6
            // 
            this.BtmanualOC6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtmanualOC6.Location = new System.Drawing.Point(13, 121);
            this.BtmanualOC6.Name = "BtmanualOC6";
            this.BtmanualOC6.Size = new System.Drawing.Size(30, 21);
            this.BtmanualOC6.TabIndex = 120;
            this.BtmanualOC6.UseVisualStyleBackColor = true;
            // 
            // BtValueOC6
            // 
            this.BtValueOC6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtValueOC6.Location = new System.Drawing.Point(68, 121);
            this.BtValueOC6.Name = "BtValueOC6";
            this.BtValueOC6.Size = new System.Drawing.Size(30, 21);
            this.BtValueOC6.TabIndex = 120;
            this.BtValueOC6.UseVisualStyleBackColor = true;
            // 
            // BtmanualOC2
            // 
            this.BtmanualOC2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtmanualOC2.Location = new System.Drawing.Point(13, 37);
            this.BtmanualOC2.Name = "BtmanualOC2";
            this.BtmanualOC2.Size = new System.Drawing.Size(30, 21);
            this.BtmanualOC2.TabIndex = 120;
            this.BtmanualOC2.UseVisualStyleBackColor = true;
            // 
            // BtValueOC2
            // 
            this.BtValueOC2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtValueOC2.Location = new System.Drawing.Point(68, 37);
            this.BtValueOC2.Name = "BtValueOC2";
            this.BtValueOC2.Size = new System.Drawing.Size(30, 21);
            this.BtValueOC2.TabIndex = 120;
            this.BtValueOC2.UseVisualStyleBackColor = true;
            // 
            // BtmanualOC7
            // 
            this.BtmanualOC7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtmanualOC7.Location = new System.Drawing.Point(13, 142);
            this.BtmanualOC7.Name = "BtmanualOC7";
            this.BtmanualOC7.Size = new System.Drawing.Size(30, 21);
            this.BtmanualOC7.TabIndex = 120;
            this.BtmanualOC7.UseVisualStyleBackColor = true;
            // 
            // BtValueOC7
            // 
            this.BtValueOC7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtValueOC7.Location = new System.Drawing.Point(68, 142);
            this.BtValueOC7.Name = "BtValueOC7";
            this.BtValueOC7.Size = new System.Drawing.Size(30, 21);
            this.BtValueOC7.TabIndex = 120;
            this.BtValueOC7.UseVisualStyleBackColor = true;
            // 
            // BtmanualOC3
            // 
            this.BtmanualOC3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtmanualOC3.Location = new System.Drawing.Point(13, 58);
            this.BtmanualOC3.Name = "BtmanualOC3";
            this.BtmanualOC3.Size = new System.Drawing.Size(30, 21);
            this.BtmanualOC3.TabIndex = 120;
            this.BtmanualOC3.UseVisualStyleBackColor = true;
            // 
            // BtValueOC3
            // 
            this.BtValueOC3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtValueOC3.Location = new System.Drawing.Point(68, 58);
            this.BtValueOC3.Name = "BtValueOC3";
            this.BtValueOC3.Size = new System.Drawing.Size(30, 21);
            this.BtValueOC3.TabIndex = 120;
            this.BtValueOC3.UseVisualStyleBackColor = true;
            // 
            // BtmanualOC5
            // 
            this.BtmanualOC5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtmanualOC5.Location = new System.Drawing.Point(13, 100);
            this.BtmanualOC5.Name = "BtmanualOC5";
            this.BtmanualOC5.Size = new System.Drawing.Size(30, 21);
            this.BtmanualOC5.TabIndex = 120;
            this.BtmanualOC5.UseVisualStyleBackColor = true;
            // 
            // BtValueOC5
            // 
            this.BtValueOC5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtValueOC5.Location = new System.Drawing.Point(68, 100);
            this.BtValueOC5.Name = "BtValueOC5";
            this.BtValueOC5.Size = new System.Drawing.Size(30, 21);
            this.BtValueOC5.TabIndex = 120;
            this.BtValueOC5.UseVisualStyleBackColor = true;
            // 
            // BtmanualOC1
            // 
            this.BtmanualOC1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtmanualOC1.Location = new System.Drawing.Point(13, 16);
            this.BtmanualOC1.Name = "BtmanualOC1";
            this.BtmanualOC1.Size = new System.Drawing.Size(30, 21);
            this.BtmanualOC1.TabIndex = 120;
            this.BtmanualOC1.UseVisualStyleBackColor = true;
            // 
            // BtValueOC1
            // 
            this.BtValueOC1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtValueOC1.Location = new System.Drawing.Point(68, 16);
            this.BtValueOC1.Name = "BtValueOC1";
            this.BtValueOC1.Size = new System.Drawing.Size(30, 21);
            this.BtValueOC1.TabIndex = 120;
            this.BtValueOC1.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(737, 25);
            this.menuStrip1.TabIndex = 124;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(49, 21);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(52, 21);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT,
            this.toolStripProgressBar1,
            this.toolStripStatusUPTIME,
            this.toolStripStatusEEPROMWRITE});
            this.statusStrip1.Location = new System.Drawing.Point(0, 363);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(737, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 125;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
            this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(58, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 8;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(70, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusEEPROMWRITE.Image")));
            this.toolStripStatusEEPROMWRITE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(112, 20);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormRedec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 388);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbManualValue);
            this.Controls.Add(this.GbStartAction);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbOfflineAction);
            this.Controls.Add(this.GbDigitalOutputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(320, 290);
            this.Name = "FormRedec";
            this.Text = "MRedec (?)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form315_FormClosed);
            this.Load += new System.EventHandler(this.Form315_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form315_KeyDown);
            this.GbStartAction.ResumeLayout(false);
            this.GbStartAction.PerformLayout();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbOfflineAction.ResumeLayout(false);
            this.GbOfflineAction.PerformLayout();
            this.GbDigitalOutputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbManualValue.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
