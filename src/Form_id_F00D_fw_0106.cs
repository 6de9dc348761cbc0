/*
 * Drives a settings window for one Modbus station with twelve relay outputs. The constructor
 * builds a driver on the channel chosen elsewhere. On load, the window reads firmware, id,
 * address, baud rate and the per-relay offline and start actions into the controls, and each
 * control change writes its register back. Every read or write first rebuilds the shared fields
 * mStatus, mStatusItem and m100Variables through CreateAndRegisterVariable(s) and then calls
 * UpdateItem or WriteItem, so each helper overwrites what the previous one left. Load sets the
 * station address, fills the controls while allowwrite blocks write-back, registers a resume table
 * and starts ReadingTimer. The timer reads register values held in FormMain.Blocks through
 * Register rather than the driver, and mirrors relay states into the resume table through Popis;
 * closing stops the timer and removes both entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using graph_demo;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
namespace Caldelio
{
	/// <summary>
	/// Each instance serves one station on one channel; channel and realadresamodulu tie it to its
	/// entries in FormMain.Blocks and FormMain.FormResume.
	/// </summary>
	public class Form_id_F00D_fw_0106 : Form
	{
		
        //fw list
        List<int> fwlist = new List<int>(new int[] {106});

        /// <summary>
        /// Variable most recently built by CreateAndRegisterVariable(s). SetMaskValue,
        /// SetNegativeValue and the init handler read and write through it, so any call that
        /// rebuilds it redirects the next read or write to the new register.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register from the last CreateAndRegisterVariables call; callers read
        /// index 0, and index 1 in readaddress, right after updating mStatusItem.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Item wrapping mStatus; it is the handle passed to mDriver.UpdateItem and
        /// mDriver.WriteItem, and it is replaced together with mStatus.
        /// </summary>
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        /// <summary>
        /// Created once in the constructor for the channel's type; every device read and write in
        /// the form goes through it.
        /// </summary>
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Attributes from the most recent GetInt64 into this field; SetMaskValue and
        /// SetNegativeValue test its Bad flag and pass it back into SetInt64Value.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
        /// <summary>
        /// Cleared by readsettings while it fills the combo boxes, so their change handlers do not
        /// write the values just read back to the device.
        /// </summary>
        public bool allowwrite = false;
        /// <summary>
        /// Register numbers are 1-based and become zero-based protocol addresses by subtracting
        /// one. br holds the baud code (10 to 17). realadresamodulu is the station number used for
        /// every request. readadresamodulu is the address the device itself reports in register
        /// 1003.
        /// </summary>
        int regrelay = 1, regfirmwareversion = 1000, regmoduleid = 1001, regstatus = 1002, regaddress = 1003, regbaudrate = 1004,  br, channel, realadresamodulu, readadresamodulu, reguptime1 = 1006, reguptime2 = 1007, regeepromwrites = 1010, regswreset = 1011, regrelaycom = 1101, regrelaystate = 1102, regrelaytime = 1103, regrelaystartenable = 1104, regrelaystart = 1105;
        /// <summary>
        /// Text of the time or address box before the current edit; handlers restore it when a new
        /// entry is rejected or fails to convert. Both boxes share this one field, so entering one
        /// overwrites the value saved for the other.
        /// </summary>
        public string lastvalue;  
        /// <summary>
        /// longvalue is scratch shared by SetMaskValue, readbaudrate, writealltoeeprom, reset and
        /// the init handler; uptime holds the low word between the two uptime reads in the timer.
        /// </summary>
        long longvalue, uptime;
		/// <summary>
		/// channel comes from the static FormTransferChannel.kanal at construction, so that value
		/// must be set before the form is created; the station address is taken later, in Load.
		/// </summary>
		public Form_id_F00D_fw_0106(FormTransferChannel frmTransfer)
		{
            channel = FormTransferChannel.kanal;

			this.frmTransfer = frmTransfer;
			
			// Controls exist before the driver is built; the first device read happens in Load,
			// not here.
			InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        //Zapis do registru pomoci masky po indikivudalnich
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // Read-modify-write of one register: it reads the current value, clears the bits in
            // mask, ORs in setvalue and writes the result. For mask 0x0004 and setvalue 4, a read
            // of 0x0003 writes 0x0007; with setvalue 0 it writes 0x0003. setvalue is not masked,
            // so callers pass a value inside the mask. A mask of 0 with setvalue 0 writes the
            // register back as read. On Bad quality nothing is written and an error box is shown.
            CreateAndRegisterVariable(adress);
            mDriver.UpdateItem(mStatusItem);
            // The value comes from the item just updated above; the driver call must come first or
            // GetInt64 returns the fresh variable's initial value.
            longvalue = mStatus.GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            if ((attributes.Quality & RuntimeValueQualities.Bad) == RuntimeValueQualities.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;     // vynulujeme
                longvalue |= setvalue;  // nastavime hodnotu
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
        }

        //Zapis Negace bitu do registru
        private void SetNegativeValue(long mask)
        {
            // Toggles the mask bits in register 1, the relay output register. Holding the form's
            // monitor keeps this from interleaving with readnastaveni, which takes the same lock.
            // Because Monitor is reentrant, calls on the same thread do not block each other.
            // Example: mask 0x0004 turns 0x0005 into 0x0001, and 0x0001 back into 0x0005.
            Monitor.Enter(this);
            // cteni registru
            CreateAndRegisterVariable(regrelay);
            mDriver.UpdateItem(mStatusItem);
            long statusregister = mStatus.GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);

            // negace bitu
            if ((statusregister & mask) > 0)
                statusregister &= ~mask;
            else
                statusregister |= mask;

            // zapis registru
            if ((attributes.Quality & RuntimeValueQualities.Bad) != RuntimeValueQualities.Bad)
            {
                // A Bad read leaves the register untouched and, unlike SetMaskValue, shows no
                // message.
                mStatus.SetInt64Value(ValueSelection.WriteValue, statusregister, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        //Tvorba komunikace a driveru
        private void CreateAndOpenChannelAndDriver()
        {
            //COM
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                // The type string in FormMain.COMCHANNEL[channel, 0] selects the channel object.
                // Serial channels come from mSerialChannel; TCPGate and TCP both come from
                // mTCPChannel with identical driver setup. The type must be one of these three
                // strings, since the timeout step after them uses mDriver.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            //TCPGATE
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            //TCP
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        //Vytvoreni a registrace jedno ramenne
        private void CreateAndRegisterVariable(int register)
        {
            // Builds a fresh variable for one holding register at station realadresamodulu, read
            // with ReadHoldingRegisters and written with WriteMultipleRegisters, and registers it
            // with the driver. Because mStatus and mStatusItem are replaced, a write must target
            // the register built most recently.
            mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);

            UpdaterItemsList statusItems = new UpdaterItemsList();

            ModbusHWAddress statusAddress = new ModbusHWAddress();
            // realadresamodulu must already hold the station number from Load; Convert.ToByte
            // throws OverflowException for values above 255.
            statusAddress.StationNumber = Convert.ToByte(realadresamodulu);
            statusAddress.AnalogType = AnalogType.Word;
            statusAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            // Register 1002, for example, becomes address 1001; reads and writes use the same
            // address.
            statusAddress.ReadStartingAddress = register - 1;
            statusAddress.ReadQuantityInputs = 1;
            statusAddress.WriteStartingAddress = register - 1;
            statusAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = statusAddress;
            mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
            statusItems.Add(mStatusItem);

            // Data Registration
            mDriver.RegisterData(statusItems);
        }

        //Vytvoreni a registrace vice ramenne
        private void CreateAndRegisterVariables(int startadress, int length)
        {
            // Builds length variables for consecutive registers from startadress and registers
            // them with the driver in one list. Item i reads from startadress + i - 1 with
            // quantity length - i, so item 0 covers the whole run. mStatus is built only for i ==
            // 0 and shares item 0's address object, which gives callers a single item to pass to
            // UpdateItem. Example from readaddress: start 1002 and length 2 give item 0 at address
            // 1001 for two registers and item 1 at address 1002 for one.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList statusItems = new UpdaterItemsList();

            for (int i = 0; i < length; ++i)
            {
                if (i == 0)
                    mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("States", "", ValueAccess.ReadWrite, 0, Guid.Empty);

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                ModbusHWAddress statusAddress = new ModbusHWAddress();
                statusAddress.StationNumber = Convert.ToByte(realadresamodulu);
                statusAddress.AnalogType = AnalogType.Word;
                statusAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                statusAddress.ReadStartingAddress = startadress + i - 1;
                statusAddress.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = statusAddress;
                    mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
                    statusItems.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = statusAddress;
                UpdaterItem m100Item;
                m100Item = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(m100Variables[i]);
                statusItems.Add(m100Item);
            }
            // Data Registration
            mDriver.RegisterData(statusItems);
        }

        //Vycteni informaci z akcniho clenu
        private void readsettings()
        {
            //Zakaz zapisu a cteni hodnot ze zarizeni
            allowwrite = false;

            // Each read below rebuilds the shared variables, so they run strictly one after
            // another. A failed read in readfirmware shows a box and returns, but the later reads
            // still run.
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
           readusermode();
            readnastaveni();

            // The initialization group stays enabled only when the station address is 1 or less;
            // nothing in this method enables it again.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            //Povoleni zapisu a cteni hodnot ze zarizeni
            allowwrite = true;
        }

        //cteni firmware akcniho clenu
        private void readfirmware()
        {
            // nacteni 
            CreateAndRegisterVariables(regfirmwareversion, 1);

            // naplneni
            mDriver.UpdateItem(mStatusItem);
            int firmwareversion;

            //namapovani
            firmwareversion = (int)m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            // On Bad quality the box shows the error and the method returns before the version
            // check, so the tooltip keeps whatever an earlier read set.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                this.LbFirmware.Text = "Firmware: ";
                this.TbFirmwareHex.Text = "Read error!";
                this.TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // A version listed in fwlist gets a green box. Any other version raises a warning box
            // and a red background, but it is still displayed below.
            if (fwlist.Contains(firmwareversion))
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

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            // zobrazeni
            this.LbFirmware.Text = "Firmware: ";
            // Shown as decimal followed by hex, for example 106 becomes "106 (6A)".
            this.TbFirmwareHex.Text = Convert.ToString(firmwareversion) + " (" + string.Format("{0:X}", firmwareversion) + ")";
        }
        
        //cteni id akcniho clenu
        private void readmodule()
        {
            // nacteni 
            CreateAndRegisterVariables(regmoduleid, 1);

            // naplneni
            mDriver.UpdateItem(mStatusItem);

            //namapovani
            long moduleid = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);

            // zobrazeni
            if (moduleid == 61453)
            {
                // Only an id equal to the fixed value 61453 keeps the neutral background; any
                // other id is shown in red with the same text and tooltip.
                String[] parts = this.Text.Split('(');
                LbModul.Text = "Module id:";
                // Same decimal-plus-hex format as the firmware box, for example 42 becomes "42
                // (2A)".
                TbModulHexa.Text = Convert.ToString(moduleid) + " (" + string.Format("{0:X}", moduleid) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(moduleid) + " (" + string.Format("{0:X}", moduleid) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(moduleid) + " (" + string.Format("{0:X}", moduleid) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(moduleid) + " (" + string.Format("{0:X}", moduleid) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        //cteni aktualni Adresy
        private void readaddress()
        {

            // After the short pause, one two-register read covers registers 1002 and 1003;
            // m100Variables[0] then holds the status register and m100Variables[1] the station
            // address.
            Thread.Sleep(100);
            // nacteni 
            CreateAndRegisterVariables(regaddress - 1, 2);
            // naplneni
            mDriver.UpdateItem(mStatusItem);

            // This local hides the attributes field, so quality from these reads does not reach
            // later methods that test the field.
            RuntimeValueAttributes attributes;
            //namapovani
            long initregister = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            long address = m100Variables[1].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            // Kept separately from realadresamodulu, so the display can compare what the device
            // reports with the address this form talks to.
            readadresamodulu = Convert.ToInt32(address);

            //Test jestli je INIT
            if ((initregister & 256) > 0)
            {
                // Bit 256 (0x100) of the status register shows the address with " (INIT)" on
                // yellow, so status 0x0100 with address 5 shows "5 (INIT)". Otherwise, an address
                // that differs from realadresamodulu turns the box red.
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;

                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
               
            }

            // The new-address box starts from the reported address; allowwrite is still false
            // here, so its change handler writes nothing even if it fires.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        //cteni aktualni rychlosti linky
        private void readbaudrate()
        {
            // nacteni 
            CreateAndRegisterVariables(regbaudrate, 1);

            // naplneni
            mDriver.UpdateItem(mStatusItem);
            // Resetting the background first lets a valid code clear the red left by an earlier
            // unknown code.
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            //namapovani
            longvalue = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            // Only the low 16 bits count, and codes 10 to 17 map to 1200 through 115200; for
            // example 0x000D is 13 and shows 9600. Any other code leaves the previous text in
            // place and marks the box red.
            br = Convert.ToInt16(longvalue & 0xFFFF);
            if (br == 10) CbBaudrate.Text = "1200";
            else if (br == 11) CbBaudrate.Text = "2400";
            else if (br == 12) CbBaudrate.Text = "4800";
            else if (br == 13) CbBaudrate.Text = "9600";
            else if (br == 14) CbBaudrate.Text = "19200";
            else if (br == 15) CbBaudrate.Text = "38400";
            else if (br == 16) CbBaudrate.Text = "57600";
            else if (br == 17) CbBaudrate.Text = "115200";

            else
                CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        //Zapnuti uzivatelskeho modu readonly
        private void readusermode()
        {
            //Pokud je zapnuty LITE mod
            if (FormMain.programuser == "lite")
            {
                // FormMain.programuser selects the layout. lite hides the action and
                // initialization groups, disables the relay buttons and fixes a narrow window;
                // service shows everything at full height; user shows the action groups but not
                // initialization. Any other value leaves the designer layout.
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbDigitalOutputs.Enabled = false;
                GbOfflineAction.Visible = false;
                GbStartAction.Visible = false;
                ChangeFormSize(320 , 390);
            }

            if (FormMain.programuser == "service")
            {
                PbMinSize.Visible = true;
                GbInitialization.Visible = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                GbInitialization.Visible = true;
                GbDigitalOutputs.Enabled = true;
                ChangeFormSize(625,515);
            }

            if (FormMain.programuser == "user")
            {
                PbMinSize.Visible = true;
                GbInitialization.Visible = false;
                GbDigitalOutputs.Enabled = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                ChangeFormSize(625, 390);
            }

        }

        //Nacteni casu a nastaveni na ze zarizeni
        private void readnastaveni()
        {
            // Reads the four action registers in turn while holding the form's monitor. For each
            // relay, the text is first set from the state register 1102 as "Relay On" or "Relay
            // Off", then overwritten with "None" when that relay's bit in command register 1101 is
            // clear. Example for relay 3, bit 4: command 0x0004 with state 0x0000 gives "Relay
            // Off", and command 0x0000 gives "None" whatever the state.
            Monitor.Enter(this);

            // nacteni 
            CreateAndRegisterVariables(regrelaystate, 1);

            // naplneni
            mDriver.UpdateItem(mStatusItem);
            //Nacitani Relay
            long registr = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            // Relay n uses bit 1 << (n-1): relay 1 is 1 and relay 12 is 2048.
            if ((registr & 1) > 0)
                TbOfflineActionRelay1.Text = "Relay On";
            if ((registr & 2) > 0)
                TbOfflineActionRelay2.Text = "Relay On";
            if ((registr & 4) > 0)
                TbOfflineActionRelay3.Text = "Relay On";
            if ((registr & 8) > 0)
                TbOfflineActionRelay4.Text = "Relay On";
            if ((registr & 16) > 0)
                TbOfflineActionRelay5.Text = "Relay On";
            if ((registr & 32) > 0)
                TbOfflineActionRelay6.Text = "Relay On";
            if ((registr & 64) > 0)
                TbOfflineActionRelay7.Text = "Relay On";
            if ((registr & 128) > 0)
                TbOfflineActionRelay8.Text = "Relay On";
            if ((registr & 256) > 0)
                TbOfflineActionRelay9.Text = "Relay On";
            if ((registr & 512) > 0)
                TbOfflineActionRelay10.Text = "Relay On";
            if ((registr & 1024) > 0)
                TbOfflineActionRelay11.Text = "Relay On";
            if ((registr & 2048) > 0)
                TbOfflineActionRelay12.Text = "Relay On";

            if ((registr & 1) == 0)
                TbOfflineActionRelay1.Text = "Relay Off";
            if ((registr & 2) == 0)
                TbOfflineActionRelay2.Text = "Relay Off";
            if ((registr & 4) == 0)
                TbOfflineActionRelay3.Text = "Relay Off";
            if ((registr & 8) == 0)
                TbOfflineActionRelay4.Text = "Relay Off";
            if ((registr & 16) == 0)
                TbOfflineActionRelay5.Text = "Relay Off";
            if ((registr & 32) == 0)
                TbOfflineActionRelay6.Text = "Relay Off";
            if ((registr & 64) == 0)
                TbOfflineActionRelay7.Text = "Relay Off";
            if ((registr & 128) == 0)
                TbOfflineActionRelay8.Text = "Relay Off";
            if ((registr & 256) == 0)
                TbOfflineActionRelay9.Text = "Relay Off";
            if ((registr & 512) == 0)
                TbOfflineActionRelay10.Text = "Relay Off";
            if ((registr & 1024) == 0)
                TbOfflineActionRelay11.Text = "Relay Off";
            if ((registr & 2048) == 0)
                TbOfflineActionRelay12.Text = "Relay Off";

            //COMMAND
            // nacteni 
            CreateAndRegisterVariables(regrelaycom, 1);

            // naplneni
            mDriver.UpdateItem(mStatusItem);
            // This pass must follow the state pass, because it only ever writes "None" and relies
            // on the state pass for the other two texts.
            registr = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            if ((registr & 1) == 0)
                TbOfflineActionRelay1.Text = "None";
            if ((registr & 2) == 0)
                TbOfflineActionRelay2.Text = "None";
            if ((registr & 4) == 0)
                TbOfflineActionRelay3.Text = "None";
            if ((registr & 8) == 0)
                TbOfflineActionRelay4.Text = "None";
            if ((registr & 16) == 0)
                TbOfflineActionRelay5.Text = "None";
            if ((registr & 32) == 0)
                TbOfflineActionRelay6.Text = "None";
            if ((registr & 64) == 0)
                TbOfflineActionRelay7.Text = "None";
            if ((registr & 128) == 0)
                TbOfflineActionRelay8.Text = "None";
            if ((registr & 256) == 0)
                TbOfflineActionRelay9.Text = "None";
            if ((registr & 512) == 0)
                TbOfflineActionRelay10.Text = "None";
            if ((registr & 1024) == 0)
                TbOfflineActionRelay11.Text = "None";
            if ((registr & 2048) == 0)
                TbOfflineActionRelay12.Text = "None";

            //Cas Loop relay
            //Cteni casu alarmu LoopRelay time
            // nacteni 
            CreateAndRegisterVariables(regrelaytime, 1);

            // naplneni
            mDriver.UpdateItem(mStatusItem);
            registr = m100Variables[0].GetInt64
            (ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            // The time register is shown as a plain decimal number, unmasked.
            TbOfflineActionRelayTime.Text = Convert.ToString(registr);

            //Start ENABLE
            // nacteni 
            CreateAndRegisterVariables(regrelaystart, 1);

            // naplneni
            mDriver.UpdateItem(mStatusItem);
            // Start actions use the same two-pass decoding, with 1105 as the state register and
            // 1104 as the enable register whose clear bits give "None".
            registr = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            if ((registr & 1) > 0)
                TbStartActionRelay1.Text = "Relay On";
            if ((registr & 2) > 0)
                TbStartActionRelay2.Text = "Relay On";
            if ((registr & 4) > 0)
                TbStartActionRelay3.Text = "Relay On";
            if ((registr & 8) > 0)
                TbStartActionRelay4.Text = "Relay On";
            if ((registr & 16) > 0)
                TbStartActionRelay5.Text = "Relay On";
            if ((registr & 32) > 0)
                TbStartActionRelay6.Text = "Relay On";
            if ((registr & 64) > 0)
                TbStartActionRelay7.Text = "Relay On";
            if ((registr & 128) > 0)
                TbStartActionRelay8.Text = "Relay On";
            if ((registr & 256) > 0)
                TbStartActionRelay9.Text = "Relay On";
            if ((registr & 512) > 0)
                TbStartActionRelay10.Text = "Relay On";
            if ((registr & 1024) > 0)
                TbStartActionRelay11.Text = "Relay On";
            if ((registr & 2048) > 0)
                TbStartActionRelay12.Text = "Relay On";

            if ((registr & 1) == 0)
                TbStartActionRelay1.Text = "Relay Off";
            if ((registr & 2) == 0)
                TbStartActionRelay2.Text = "Relay Off";
            if ((registr & 4) == 0)
                TbStartActionRelay3.Text = "Relay Off";
            if ((registr & 8) == 0)
                TbStartActionRelay4.Text = "Relay Off";
            if ((registr & 16) == 0)
                TbStartActionRelay5.Text = "Relay Off";
            if ((registr & 32) == 0)
                TbStartActionRelay6.Text = "Relay Off";
            if ((registr & 64) == 0)
                TbStartActionRelay7.Text = "Relay Off";
            if ((registr & 128) == 0)
                TbStartActionRelay8.Text = "Relay Off";
            if ((registr & 256) == 0)
                TbStartActionRelay9.Text = "Relay Off";
            if ((registr & 512) == 0)
                TbStartActionRelay10.Text = "Relay Off";
            if ((registr & 1024) == 0)
                TbStartActionRelay11.Text = "Relay Off";
            if ((registr & 2048) == 0)
                TbStartActionRelay12.Text = "Relay Off";

            // nacteni 
            CreateAndRegisterVariables(regrelaystartenable, 1);

            // naplneni
            mDriver.UpdateItem(mStatusItem);
            registr = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
            if ((registr & 1) == 0)
            {
                TbStartActionRelay1.Text = "None";
            }
            if ((registr & 2) == 0)
            {
                TbStartActionRelay2.Text = "None";
            }
            if ((registr & 4) == 0)
            {
                TbStartActionRelay3.Text = "None";
            }
            if ((registr & 8) == 0)
            {
                TbStartActionRelay4.Text = "None";
            }
            if ((registr & 16) == 0)
            {
                TbStartActionRelay5.Text = "None";
            }
            if ((registr & 32) == 0)
            {
                TbStartActionRelay6.Text = "None";
            }
            if ((registr & 64) == 0)
            {
                TbStartActionRelay7.Text = "None";
            }
            if ((registr & 128) == 0)
            {
                TbStartActionRelay8.Text = "None";
            }
            if ((registr & 256) == 0)
            {
                TbStartActionRelay9.Text = "None";
            }
            if ((registr & 512) == 0)
            {
                TbStartActionRelay10.Text = "None";
            }
            if ((registr & 1024) == 0)
            {
                TbStartActionRelay11.Text = "None";
            }
            if ((registr & 2048) == 0)
            {
                TbStartActionRelay12.Text = "None";
            }
            Monitor.Exit(this);

        }

        #region Button Click
        //###########  BUTTON CLICK ################
        //Zapsani do EEPROM
        private void writealltoeeprom()
        {
            //Zastaveni Cteni
            ReadingTimer.Enabled = false;
            // Bit 0 of status register 1002 is set as the save request, with the timer stopped for
            // the whole exchange. The status is then polled up to three times, 100 ms apart. Bit
            // 512 (0x200) set counts as success: register 1003 is written back as read through a
            // zero mask and a box is shown. After three misses the method ends without a message.
            SetMaskValue(0x0001, 1, regstatus);

            //Tri pokusy o zapis do eepromu
            for (int i = 0; i < 3; i++)
            {
                //Cteni pomoci statusu zda se zapsal
                CreateAndRegisterVariables(regstatus, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
                // Example: a status of 0x0201 has bit 512 set and ends the loop on the first pass.
                if ((longvalue & 512) > 0)
                {
                    SetMaskValue(0x0000, 0, regaddress);
                    string allmessage = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string allcaption = "Writing to EEPROM finished";
                    MessageBoxButtons allbuttons = MessageBoxButtons.OK;
                    DialogResult allresult;

                    // Displays the MessageBox.
                    allresult = MessageBox.Show(allmessage, allcaption, allbuttons);
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            //Povoleni cteni
            ReadingTimer.Enabled = true;
        }

        //Po otevreni okna ihned precte parametry
        private void Form210_Load(object sender, EventArgs e)
        {
            // The station number must be in place before readsettings, because every variable
            // built there uses realadresamodulu as its station.
            realadresamodulu = FormTransferChannel.adress;

            //Nacteni parametru
            readsettings();

            //Naplneni struktury pro vysilani ohledne dalsiho rezimu
            createresumedata();


            //Zapne cteni
            ReadingTimer.Enabled = true;
        }

        //Po uzavreni okna ihned zdstari z pole otevrenych oken
        private void Form210_FormClosed(object sender, FormClosedEventArgs e)
        {
            //zastaveni cteni
            ReadingTimer.Enabled = false;

            // BlockRemove drops this station from the channel transfer object, and Popis.Remove
            // deletes the resume table added in Load, matched by channel and address.
            frmTransfer.BlockRemove(realadresamodulu);

            //vymazani z Resume
            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu);
        }
        
        //Klavesove zkratky
        private void Form210_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so these keys reach the form even while a control
            // has focus. F5 rereads, F8 saves and F9 resets. F1 is tested separately and opens the
            // help file beside the executable at topic id 400.
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            else if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            else if (e.KeyCode == Keys.F9)
            {
                reset();
            }

            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        //Naplneni struktury pro vysilani ohledne dalsiho rezimu
        private void createresumedata()
        {
            // Row 0 holds channel, station address, window title and the relay count "12", and row
            // 1 holds the relay names. Row 2 is left empty here; the timer fills it with "1" or
            // "0" per relay through Popis.Update. Popis finds tables by the string forms of
            // channel and address, so row 0 must be written with ToString as here.
            string[,] resumetable = new string[3, 12];
            resumetable[0, 0] = channel.ToString();
            resumetable[0, 1] = realadresamodulu.ToString();
            resumetable[0, 2] = this.Text;
            resumetable[0, 3] = "12";
            resumetable[1, 0] = "Relay1";
            resumetable[1, 1] = "Relay2";
            resumetable[1, 2] = "Relay3";
            resumetable[1, 3] = "Relay4";
            resumetable[1, 4] = "Relay5";
            resumetable[1, 5] = "Relay6";
            resumetable[1, 6] = "Relay7";
            resumetable[1, 7] = "Relay8";
            resumetable[1, 8] = "Relay9";
            resumetable[1, 9] = "Relay10";
            resumetable[1, 10] = "Relay11";
            resumetable[1, 11] = "Relay12";
            FormMain.FormResume.Add(resumetable);

        }

        //Kliknuti na zapis vsech hodnot do eepromu
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        //Inicializace eepromu
        private void BtInitialization_Click(object sender, EventArgs e)
        {

            // Writes 0x0010 as the whole status register, reads it back and reports success when
            // bit 1024 (0x400) is set, rereading all settings in that case. The value read before
            // the write only supplies attributes; it is replaced by the mask rather than merged
            // with it.
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom..." + "\r\n");

            long initmask = 0x0010;

            CreateAndRegisterVariable(regstatus);

            // nacteni deviceRAW registru
            longvalue = mStatus.GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);

            // nastaveni masky inicializace
            longvalue = initmask;

            // zapsani do zarizeni
            mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);

            CreateAndRegisterVariable(regstatus);
            mDriver.UpdateItem(mStatusItem);

            string a = mStatus.GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Represented).ToString();
            // The readback uses the Represented transformation and passes through a string before
            // the bit test; for example 0x0410 has bit 1024 set and reports OK.
            if ((Convert.ToInt32(a) & 1024) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!" + "\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!" + "\r\n");
            }
        }

        //Periodicke cteni stavu modulu
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {

            // Values come from FormMain.Blocks rather than the driver, so the display shows
            // whatever was last stored there for this station. The block holding register 3
            // supplies the connection flag (error value 1 shows Disconnected), and bit 256 of that
            // register toggles the Init label. When no block covers register 3, ErrorValue stays 0
            // and the status reads Connected.
            Register register = new Register(channel, realadresamodulu, 3);
            Popis popis = new Popis();
                        

            //chyba
            if (register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            
            //Test zda uz probehl init
            if ((register.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            //stav rele
            register.Update(channel, realadresamodulu, regrelay);
            // The same Register object is reused for register 1. If no block covers it, LongValue
            // keeps the previous lookup's value. Each relay bit colours its button and writes "1"
            // or "0" into the resume table at index n-1.
            if ((register.LongValue & 1) > 0)
            {
                BtRelay1.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                BtRelay1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 0);
            }

            if ((register.LongValue & 2) > 0)
            {
                BtRelay2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 1);
            }

            if ((register.LongValue & 4) > 0)
            {
                BtRelay3.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                popis.Update(channel, realadresamodulu, "0", 2);
                BtRelay3.BackColor = System.Drawing.Color.Empty;
            }
            if ((register.LongValue & 8) > 0)
            {
                BtRelay4.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                BtRelay4.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 3);
            }
            if ((register.LongValue & 16) > 0)
            {
                BtRelay5.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 4);
            }
            else
            {
                BtRelay5.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 4);
            }
            if ((register.LongValue & 32) > 0)
            {
                BtRelay6.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 5);
            }
            else
            {
                BtRelay6.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 5);
            }
            if ((register.LongValue & 64) > 0)
            {
                BtRelay7.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {
                BtRelay7.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 6);
            }
            if ((register.LongValue & 128) > 0)
            {
                BtRelay8.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 7);
            }
            else
            {
                BtRelay8.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 7);
            }
            if ((register.LongValue & 256) > 0)
            {
                BtRelay9.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 8);
            }
            else
            {
                BtRelay9.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 8);
            }
            if ((register.LongValue & 512) > 0)
            {
                BtRelay10.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 9);
            }
            else
            {
                BtRelay10.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 9);
            }
            if ((register.LongValue & 1024) > 0)
            {
                BtRelay11.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 10);
            }
            else
            {
                BtRelay11.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 10);
            }
            if ((register.LongValue & 2048) > 0)
            {
                BtRelay12.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 11);
            }
            else
            {
                BtRelay12.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 11);
            }

            //Posouvani uptime
            register.Update(channel, realadresamodulu, reguptime1);
            // Uptime combines two registers with 1007 as the high word; for example 1006 = 5 and
            // 1007 = 2 give 5 + (2 << 16) = 131077.
            uptime = Convert.ToInt64(register.LongValue);
            register.Update(channel, realadresamodulu, reguptime2);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(register.LongValue << 16));
            // Register 1010 is displayed as the EEPROM write count.
            register.Update(channel, realadresamodulu, regeepromwrites);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(register.LongValue);
            
        }
        #endregion

        #region Status line
        //##################### STATUS LINE #################

        //MENU RUN->CLOSE
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        //MENU RUN->WRITE ALL TO EEPROM
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        //OTEVRI GRAF Z MENU TOOLS>GRAPH
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frm = new graph_demo.FormGraph();
            frm.Show();
        }

        //VYTVORI SEZMAN REGISTRU (TOOLS)
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two register-list menu items differ only in the final flag passed to
            // FormRegisterList: false here, true for the open item.
            FormRegisterList frmListRegister = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            frmListRegister.Show();
        }

        //OTEVRE SEZNAM REGISTRU Z SUBORU (TOOLS)
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmListRegister = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            frmListRegister.Show();
        }

        //MENU RUN->REFRESH
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }
        #endregion

        #region Velke a male
        /// <summary>
        /// Widens to the three-column layout, and service users also get the initialization group
        /// and the extra height. Both picture boxes sit at the same spot, so exactly one of them is
        /// shown at a time.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
             PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            ChangeFormSize(630, 390);
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = true;
                ChangeFormSize(630, 520);
            }
            
        }

        /// <summary>
        /// Returns to the narrow layout and, for service users, hides the initialization group
        /// again.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(320, 390);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = false;
            }
            
        }
        #endregion

        #region Zapis

        //zapis stavu RELE
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            // Each button toggles its own bit in register 1, using 1 << (n-1) for relay n; for
            // example relay 5 is 0x0010.
            SetNegativeValue(0X0001);
        }
        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0002);
        }
        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0004);
        }
        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0008);
        }
        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0010);
        }
        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0020);
        }
        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0040);
        }
        private void BtRelay8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0080);
        }
        private void BtRelay9_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0100);
        }
        private void BtRelay10_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0200);
        }
        private void BtRelay11_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0400);
        }
        private void BtRelay12_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0X0800);
        }

        //zapis hodnot OFFline action
        private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While writes are allowed, the choice sets relay 1's bit in command register 1101 and
            // state register 1102. None clears both bits, Relay On sets both, and Relay Off sets
            // the command bit and clears the state bit. The command register is written first.
            // readnastaveni decodes these bit pairs the same way.
            if (allowwrite)
            {
                if (TbOfflineActionRelay1.Text == "None")
                {
                    SetMaskValue(0x0001, 0, regrelaycom);
                    SetMaskValue(0x0001, 0, regrelaystate);
                }

                if (TbOfflineActionRelay1.Text == "Relay On")
                {
                    SetMaskValue(0x0001, 1, regrelaycom);
                    SetMaskValue(0x0001, 1, regrelaystate);
                }

                if (TbOfflineActionRelay1.Text == "Relay Off")
                {
                    SetMaskValue(0x0001, 1, regrelaycom);
                    SetMaskValue(0x0001, 0, regrelaystate);
                }
            }
        }
        /// <summary>
        /// Relays 2 to 12 repeat the relay 1 pattern with mask 1 &lt;&lt; (n-1), passing the mask
        /// itself as setvalue when setting; relay 2 uses 2.
        /// </summary>
        private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay2.Text == "None")
                {
                    SetMaskValue(0x0002, 0, regrelaycom);
                    SetMaskValue(0x0002, 0, regrelaystate);
                }

                if (TbOfflineActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(0x0002, 2, regrelaycom);
                    SetMaskValue(0x0002, 2, regrelaystate);
                }

                if (TbOfflineActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(0x0002, 2, regrelaycom);
                    SetMaskValue(0x0002, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay3.Text == "None")
                {
                    SetMaskValue(0x0004, 0, regrelaycom);
                    SetMaskValue(0x0004, 0, regrelaystate);
                }

                if (TbOfflineActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(0x0004, 4, regrelaycom);
                    SetMaskValue(0x0004, 4, regrelaystate);
                }

                if (TbOfflineActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(0x0004, 4, regrelaycom);
                    SetMaskValue(0x0004, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay4.Text == "None")
                {
                    SetMaskValue(0x0008, 0, regrelaycom);
                    SetMaskValue(0x0008, 0, regrelaystate);
                }

                if (TbOfflineActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(0x0008, 8, regrelaycom);
                    SetMaskValue(0x0008, 8, regrelaystate);
                }

                if (TbOfflineActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(0x0008, 8, regrelaycom);
                    SetMaskValue(0x0008, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay5.Text == "None")
                {
                    SetMaskValue(0x0010, 0, regrelaycom);
                    SetMaskValue(0x0010, 0, regrelaystate);
                }

                if (TbOfflineActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(0x0010, 16, regrelaycom);
                    SetMaskValue(0x0010, 16, regrelaystate);
                }

                if (TbOfflineActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(0x0010, 16, regrelaycom);
                    SetMaskValue(0x0010, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay6.Text == "None")
                {
                    SetMaskValue(0x0020, 0, regrelaycom);
                    SetMaskValue(0x0020, 0, regrelaystate);
                }

                if (TbOfflineActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(0x0020, 32, regrelaycom);
                    SetMaskValue(0x0020, 32, regrelaystate);
                }

                if (TbOfflineActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(0x0020, 32, regrelaycom);
                    SetMaskValue(0x0020, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay7.Text == "None")
                {
                    SetMaskValue(0x0040, 0, regrelaycom);
                    SetMaskValue(0x0040, 0, regrelaystate);
                }

                if (TbOfflineActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(0x0040, 64, regrelaycom);
                    SetMaskValue(0x0040, 64, regrelaystate);
                }

                if (TbOfflineActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(0x0040, 64, regrelaycom);
                    SetMaskValue(0x0040, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay8.Text == "None")
                {
                    SetMaskValue(0x0080, 0, regrelaycom);
                    SetMaskValue(0x0080, 0, regrelaystate);
                }

                if (TbOfflineActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(0x0080, 128, regrelaycom);
                    SetMaskValue(0x0080, 128, regrelaystate);
                }

                if (TbOfflineActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(0x0080, 128, regrelaycom);
                    SetMaskValue(0x0080, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay9.Text == "None")
                {
                    SetMaskValue(0x0100, 0, regrelaycom);
                    SetMaskValue(0x0100, 0, regrelaystate);
                }

                if (TbOfflineActionRelay9.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 256, regrelaycom);
                    SetMaskValue(0x0100, 256, regrelaystate);
                }

                if (TbOfflineActionRelay9.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 256, regrelaycom);
                    SetMaskValue(0x0100, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay10.Text == "None")
                {
                    SetMaskValue(0x0200, 0, regrelaycom);
                    SetMaskValue(0x0200, 0, regrelaystate);
                }

                if (TbOfflineActionRelay10.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 512, regrelaycom);
                    SetMaskValue(0x0200, 512, regrelaystate);
                }

                if (TbOfflineActionRelay10.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 512, regrelaycom);
                    SetMaskValue(0x0200, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay11.Text == "None")
                {
                    SetMaskValue(0x0400, 0, regrelaycom);
                    SetMaskValue(0x0400, 0, regrelaystate);
                }

                if (TbOfflineActionRelay11.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 1024, regrelaycom);
                    SetMaskValue(0x0400, 1024, regrelaystate);
                }

                if (TbOfflineActionRelay11.Text == "Relay Off")
                {
                    SetMaskValue(0x0400, 1024, regrelaycom);
                    SetMaskValue(0x0400, 0, regrelaystate);
                }
            }
        }
        private void TbOfflineActionRelay12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay12.Text == "None")
                {
                    SetMaskValue(0x0800, 0, regrelaycom);
                    SetMaskValue(0x0800, 0, regrelaystate);
                }

                if (TbOfflineActionRelay12.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 2048, regrelaycom);
                    SetMaskValue(0x0800, 2048, regrelaystate);
                }

                if (TbOfflineActionRelay12.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 2048, regrelaycom);
                    SetMaskValue(0x0800, 0, regrelaystate);
                }
            }
        }

        //Zapis hodnot StartActionRelay 
        private void TbStartActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Start actions use 1104 as the enable register and 1105 as the state register. None
            // clears only the enable bit and leaves the state bit as it was. Relay On and Relay
            // Off set the enable bit, then set or clear the state bit.
            if (allowwrite)
            {
                if (TbStartActionRelay1.Text == "None")
                {
                    SetMaskValue(0x0001, 0, regrelaystartenable);
                }

                if (TbStartActionRelay1.Text == "Relay On")
                {
                    SetMaskValue(0x0001, 1, regrelaystartenable);
                    SetMaskValue(0x0001, 1, regrelaystart);
                }

                if (TbStartActionRelay1.Text == "Relay Off")
                {
                    SetMaskValue(0x0001, 1, regrelaystartenable);
                    SetMaskValue(0x0001, 0, regrelaystart);
                }
            }
        }
        /// <summary>
        /// Relays 2 to 12 follow the relay 1 start pattern with mask 1 &lt;&lt; (n-1).
        /// </summary>
        private void TbStartActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay2.Text == "None")
                {
                    SetMaskValue(0x0002, 0, regrelaystartenable);
                }

                if (TbStartActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(0x0002, 2, regrelaystartenable);
                    SetMaskValue(0x0002, 2, regrelaystart);
                }

                if (TbStartActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(0x0002, 2, regrelaystartenable);
                    SetMaskValue(0x0002, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay3.Text == "None")
                {
                    SetMaskValue(0x0004, 0, regrelaystartenable);
                }

                if (TbStartActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(0x0004, 4, regrelaystartenable);
                    SetMaskValue(0x0004, 4, regrelaystart);
                }

                if (TbStartActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(0x0004, 4, regrelaystartenable);
                    SetMaskValue(0x0004, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay4.Text == "None")
                {
                    SetMaskValue(0x0008, 0, regrelaystartenable);
                }

                if (TbStartActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(0x0008, 8, regrelaystartenable);
                    SetMaskValue(0x0008, 8, regrelaystart);
                }

                if (TbStartActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(0x0008, 8, regrelaystartenable);
                    SetMaskValue(0x0008, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay5.Text == "None")
                {
                    SetMaskValue(0x0010, 0, regrelaystartenable);
                }

                if (TbStartActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(0x0010, 16, regrelaystartenable);
                    SetMaskValue(0x0010, 16, regrelaystart);
                }

                if (TbStartActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(0x0010, 16, regrelaystartenable);
                    SetMaskValue(0x0010, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay6.Text == "None")
                {
                    SetMaskValue(0x0020, 0, regrelaystartenable);
                }

                if (TbStartActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(0x0020, 32, regrelaystartenable);
                    SetMaskValue(0x0020, 32, regrelaystart);
                }

                if (TbStartActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(0x0020, 32, regrelaystartenable);
                    SetMaskValue(0x0020, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay7.Text == "None")
                {
                    SetMaskValue(0x0040, 0, regrelaystartenable);
                }

                if (TbStartActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(0x0040, 64, regrelaystartenable);
                    SetMaskValue(0x0040, 64, regrelaystart);
                }

                if (TbStartActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(0x0040, 64, regrelaystartenable);
                    SetMaskValue(0x0040, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay8.Text == "None")
                {
                    SetMaskValue(0x0080, 0, regrelaystartenable);
                }

                if (TbStartActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(0x0080, 128, regrelaystartenable);
                    SetMaskValue(0x0080, 128, regrelaystart);
                }

                if (TbStartActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(0x0080, 128, regrelaystartenable);
                    SetMaskValue(0x0080, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay9.Text == "None")
                {
                    SetMaskValue(0x0100, 0, regrelaystartenable);
                }

                if (TbStartActionRelay9.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 256, regrelaystartenable);
                    SetMaskValue(0x0100, 256, regrelaystart);
                }

                if (TbStartActionRelay9.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 256, regrelaystartenable);
                    SetMaskValue(0x0100, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay10.Text == "None")
                {
                    SetMaskValue(0x0200, 0, regrelaystartenable);
                }

                if (TbStartActionRelay10.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 512, regrelaystartenable);
                    SetMaskValue(0x0200, 512, regrelaystart);
                }

                if (TbStartActionRelay10.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 512, regrelaystartenable);
                    SetMaskValue(0x0200, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay11.Text == "None")
                {
                    SetMaskValue(0x0400, 0, regrelaystartenable);
                }

                if (TbStartActionRelay11.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 1024, regrelaystartenable);
                    SetMaskValue(0x0400, 1024, regrelaystart);
                }

                if (TbStartActionRelay11.Text == "Relay Off")
                {
                    SetMaskValue(0x0400, 1024, regrelaystartenable);
                    SetMaskValue(0x0400, 0, regrelaystart);
                }
            }
        }
        private void TbStartActionRelay12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay12.Text == "None")
                {
                    SetMaskValue(0x0800, 0, regrelaystartenable);
                }

                if (TbStartActionRelay12.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 2048, regrelaystartenable);
                    SetMaskValue(0x0800, 2048, regrelaystart);
                }

                if (TbStartActionRelay12.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 2048, regrelaystartenable);
                    SetMaskValue(0x0800, 0, regrelaystart);
                }
            }
        }

        //Zapsati casu aplha
        private void TbOfflineActionRelayTime_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry so that a rejected value can be put back.
            lastvalue = TbOfflineActionRelayTime.Text;
        }
        private void TbOfflineActionRelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the value. Values below 256 replace the low 16 bits of register 1103,
            // while 300 is rejected and the saved text restored. Text that is not a number makes a
            // Convert call throw, and so does a negative: Convert.ToUInt16("-5") throws although
            // -5 < 256. Either way the catch restores the saved text.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0x00FFFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), regrelaytime);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                        TbOfflineActionRelayTime.Text = lastvalue;
                }
                catch (Exception ex)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }
        private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits with the same checks, so a value already confirmed with
            // Enter is written a second time.
            try
            {
                if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                {
                    SetMaskValue(0x00FFFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), regrelaytime);
                    lastvalue = TbOfflineActionRelayTime.Text;
                }
                else
                    TbOfflineActionRelayTime.Text = lastvalue;
            }
            catch (Exception ex)
            {
                TbOfflineActionRelayTime.Text = lastvalue;
            }
        }
        private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking from the list commits only while allowwrite is set, unlike Enter and leave,
            // which write regardless of it.
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0x00FFFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), regrelaytime);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                        TbOfflineActionRelayTime.Text = lastvalue; 
                }
                catch (Exception ex)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }

        //Zapis adresy modulu
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {

                    // Accepts 1 to 255; 0 and values above 255 restore the saved text. Negative or
                    // out-of-range text makes a Convert call throw, which restores it too. An
                    // accepted address replaces the low 16 bits of register 1003.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort adresa = Convert.ToUInt16(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0x00FFFF, adresa, regaddress);
                        lastvalue = CbNewAddress.Text;

                    }
                }

                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and leave apply the same checks and write without looking at allowwrite.
            if (e.KeyCode == Keys.Return)
            {

                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort adresa = Convert.ToUInt16(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0x00FFFF, adresa, regaddress);
                        lastvalue = CbNewAddress.Text;

                    }
                }

                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort adresa = Convert.ToUInt16(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0x00FFFF, adresa, regaddress);
                    lastvalue = CbNewAddress.Text;

                }
            }

            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        //Sw reset
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Same handshake as writealltoeeprom, with bit 1 (0x0002) of the status register as the
        /// request and bit 8192 (0x2000) as the go-ahead. Once the go-ahead is seen, bit 0 of
        /// register 1011 is set and success is shown. i equals 3 only when the loop runs out, which
        /// selects the error box. The timer is stopped for the whole exchange.
        /// </summary>
        private void reset()
        {
            //Zastaveni Cteni
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0002, 2, regstatus);
            int i;
            for (i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables(regstatus, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.PrimaryConfiguration, out attributes, ValueTransformation.Raw);
                if ((longvalue & 8192) > 0)
                {
                    SetMaskValue(0X0001, 1, regswreset);
                    string allmessage = "Reset OK!";
                    string allcaption = "Reset";
                    MessageBoxButtons allbuttons = MessageBoxButtons.OK;
                    DialogResult allresult;

                    // Displays the MessageBox.
                    allresult = MessageBox.Show(allmessage, allcaption, allbuttons);
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }

            if (i == 3)
            {
                string allmessage = "Reset error!";
                string allcaption = "Reset error!";
                MessageBoxButtons allbuttons = MessageBoxButtons.OK;
                DialogResult allresult;
                allresult = MessageBox.Show(allmessage, allcaption, allbuttons);
            }
            //Povoleni cteni
            ReadingTimer.Enabled = true;
        }

        //Baudrate
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e){
            // Maps the chosen text back to a code from 10 to 17 and writes it over the low 16 bits
            // of register 1004; for example 19200 writes 14. Text that matches no entry keeps br
            // from the last read or choice. The background is reset to clear any red set by
            // readbaudrate.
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

                ushort registr = Convert.ToUInt16(br);

                SetMaskValue(0xFFFF, registr, regbaudrate);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }

        }

        #endregion

        /// <summary>
        /// Setting minimum, maximum and current size to one value fixes the window size;
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The components container owns the timer and tooltip, so disposing it releases both.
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
        /// Designer layout with group boxes for settings, relay buttons, offline actions, start
        /// actions and initialization, plus the menu and status bar. All 24 action combos share
        /// relayActions, so the "None", "Relay On" and "Relay Off" texts compared in the handlers
        /// and set in readnastaveni must match these items. The action and initialization groups
        /// start hidden until readusermode or the size buttons show them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_F00D_fw_0106));
            System.Drawing.Font regularFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            System.Drawing.Font boldFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            object[] relayActions = new object[] { "None", "Relay On", "Relay Off" };
            this.GbStartAction = new System.Windows.Forms.GroupBox();
            this.TbStartActionRelay12 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay11 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay9 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay10 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TbStartActionRelay8 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TbStartActionRelay4 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TbStartActionRelay7 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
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
            this.TbOfflineActionRelay12 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay11 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay9 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay10 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelayTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelayTime = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay8 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.BtRelay10 = new System.Windows.Forms.Button();
            this.BtRelay9 = new System.Windows.Forms.Button();
            this.BtRelay11 = new System.Windows.Forms.Button();
            this.BtRelay12 = new System.Windows.Forms.Button();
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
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
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbStartAction
            // 
            this.GbStartAction.Controls.Add(this.TbStartActionRelay12);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay11);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay9);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay10);
            this.GbStartAction.Controls.Add(this.label9);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay8);
            this.GbStartAction.Controls.Add(this.label10);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay4);
            this.GbStartAction.Controls.Add(this.label11);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay7);
            this.GbStartAction.Controls.Add(this.label12);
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
            this.GbStartAction.Font = boldFont;
            this.GbStartAction.Location = new System.Drawing.Point(471, 27);
            this.GbStartAction.Name = "GbStartAction";
            this.GbStartAction.Size = new System.Drawing.Size(150, 295);
            this.GbStartAction.TabIndex = 4;
            this.GbStartAction.TabStop = false;
            this.GbStartAction.Text = "Start action";
            this.GbStartAction.Visible = false;
            // 
            // TbStartActionRelay12
            // 
            this.TbStartActionRelay12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay12.Font = regularFont;
            this.TbStartActionRelay12.FormattingEnabled = true;
            this.TbStartActionRelay12.Items.AddRange(relayActions);
            this.TbStartActionRelay12.Location = new System.Drawing.Point(74, 247);
            this.TbStartActionRelay12.Name = "TbStartActionRelay12";
            this.TbStartActionRelay12.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay12.TabIndex = 63;
            this.TbStartActionRelay12.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay12_SelectedIndexChanged);
            // 
            // TbStartActionRelay11
            // 
            this.TbStartActionRelay11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay11.Font = regularFont;
            this.TbStartActionRelay11.FormattingEnabled = true;
            this.TbStartActionRelay11.Items.AddRange(relayActions);
            this.TbStartActionRelay11.Location = new System.Drawing.Point(74, 226);
            this.TbStartActionRelay11.Name = "TbStartActionRelay11";
            this.TbStartActionRelay11.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay11.TabIndex = 62;
            this.TbStartActionRelay11.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay11_SelectedIndexChanged);
            // 
            // TbStartActionRelay9
            // 
            this.TbStartActionRelay9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay9.Font = regularFont;
            this.TbStartActionRelay9.FormattingEnabled = true;
            this.TbStartActionRelay9.Items.AddRange(relayActions);
            this.TbStartActionRelay9.Location = new System.Drawing.Point(74, 184);
            this.TbStartActionRelay9.Name = "TbStartActionRelay9";
            this.TbStartActionRelay9.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay9.TabIndex = 60;
            this.TbStartActionRelay9.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay9_SelectedIndexChanged);
            // 
            // TbStartActionRelay10
            // 
            this.TbStartActionRelay10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay10.Font = regularFont;
            this.TbStartActionRelay10.FormattingEnabled = true;
            this.TbStartActionRelay10.Items.AddRange(relayActions);
            this.TbStartActionRelay10.Location = new System.Drawing.Point(74, 205);
            this.TbStartActionRelay10.Name = "TbStartActionRelay10";
            this.TbStartActionRelay10.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay10.TabIndex = 61;
            this.TbStartActionRelay10.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay10_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Font = regularFont;
            this.label9.Location = new System.Drawing.Point(6, 250);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 13);
            this.label9.TabIndex = 58;
            this.label9.Text = "Relay12";
            // 
            // TbStartActionRelay8
            // 
            this.TbStartActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay8.Font = regularFont;
            this.TbStartActionRelay8.FormattingEnabled = true;
            this.TbStartActionRelay8.Items.AddRange(relayActions);
            this.TbStartActionRelay8.Location = new System.Drawing.Point(74, 163);
            this.TbStartActionRelay8.Name = "TbStartActionRelay8";
            this.TbStartActionRelay8.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay8.TabIndex = 46;
            this.TbStartActionRelay8.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay8_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Font = regularFont;
            this.label10.Location = new System.Drawing.Point(6, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 59;
            this.label10.Text = "Relay11";
            // 
            // TbStartActionRelay4
            // 
            this.TbStartActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay4.Font = regularFont;
            this.TbStartActionRelay4.FormattingEnabled = true;
            this.TbStartActionRelay4.Items.AddRange(relayActions);
            this.TbStartActionRelay4.Location = new System.Drawing.Point(74, 79);
            this.TbStartActionRelay4.Name = "TbStartActionRelay4";
            this.TbStartActionRelay4.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay4.TabIndex = 42;
            this.TbStartActionRelay4.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay4_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Font = regularFont;
            this.label11.Location = new System.Drawing.Point(6, 208);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 13);
            this.label11.TabIndex = 56;
            this.label11.Text = "Relay10";
            // 
            // TbStartActionRelay7
            // 
            this.TbStartActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay7.Font = regularFont;
            this.TbStartActionRelay7.FormattingEnabled = true;
            this.TbStartActionRelay7.Items.AddRange(relayActions);
            this.TbStartActionRelay7.Location = new System.Drawing.Point(74, 142);
            this.TbStartActionRelay7.Name = "TbStartActionRelay7";
            this.TbStartActionRelay7.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay7.TabIndex = 45;
            this.TbStartActionRelay7.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay7_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Font = regularFont;
            this.label12.Location = new System.Drawing.Point(6, 187);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 13);
            this.label12.TabIndex = 57;
            this.label12.Text = "Relay9";
            // 
            // TbStartActionRelay3
            // 
            this.TbStartActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay3.Font = regularFont;
            this.TbStartActionRelay3.FormattingEnabled = true;
            this.TbStartActionRelay3.Items.AddRange(relayActions);
            this.TbStartActionRelay3.Location = new System.Drawing.Point(74, 58);
            this.TbStartActionRelay3.Name = "TbStartActionRelay3";
            this.TbStartActionRelay3.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay3.TabIndex = 41;
            this.TbStartActionRelay3.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay3_SelectedIndexChanged);
            // 
            // TbStartActionRelay5
            // 
            this.TbStartActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay5.Font = regularFont;
            this.TbStartActionRelay5.FormattingEnabled = true;
            this.TbStartActionRelay5.Items.AddRange(relayActions);
            this.TbStartActionRelay5.Location = new System.Drawing.Point(74, 100);
            this.TbStartActionRelay5.Name = "TbStartActionRelay5";
            this.TbStartActionRelay5.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay5.TabIndex = 43;
            this.TbStartActionRelay5.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay5_SelectedIndexChanged);
            // 
            // TbStartActionRelay1
            // 
            this.TbStartActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay1.Font = regularFont;
            this.TbStartActionRelay1.FormattingEnabled = true;
            this.TbStartActionRelay1.Items.AddRange(relayActions);
            this.TbStartActionRelay1.Location = new System.Drawing.Point(74, 16);
            this.TbStartActionRelay1.Name = "TbStartActionRelay1";
            this.TbStartActionRelay1.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay1.TabIndex = 39;
            this.TbStartActionRelay1.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay1_SelectedIndexChanged);
            // 
            // TbStartActionRelay6
            // 
            this.TbStartActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay6.Font = regularFont;
            this.TbStartActionRelay6.FormattingEnabled = true;
            this.TbStartActionRelay6.Items.AddRange(relayActions);
            this.TbStartActionRelay6.Location = new System.Drawing.Point(74, 121);
            this.TbStartActionRelay6.Name = "TbStartActionRelay6";
            this.TbStartActionRelay6.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay6.TabIndex = 44;
            this.TbStartActionRelay6.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay6_SelectedIndexChanged);
            // 
            // TbStartActionRelay2
            // 
            this.TbStartActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay2.Font = regularFont;
            this.TbStartActionRelay2.FormattingEnabled = true;
            this.TbStartActionRelay2.Items.AddRange(relayActions);
            this.TbStartActionRelay2.Location = new System.Drawing.Point(74, 37);
            this.TbStartActionRelay2.Name = "TbStartActionRelay2";
            this.TbStartActionRelay2.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay2.TabIndex = 40;
            this.TbStartActionRelay2.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay2_SelectedIndexChanged);
            // 
            // LbStartActionRelay8
            // 
            this.LbStartActionRelay8.AutoSize = true;
            this.LbStartActionRelay8.Font = regularFont;
            this.LbStartActionRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbStartActionRelay8.Name = "LbStartActionRelay8";
            this.LbStartActionRelay8.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay8.TabIndex = 0;
            this.LbStartActionRelay8.Text = "Relay 8";
            // 
            // LbStartActionRelay4
            // 
            this.LbStartActionRelay4.AutoSize = true;
            this.LbStartActionRelay4.Font = regularFont;
            this.LbStartActionRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbStartActionRelay4.Name = "LbStartActionRelay4";
            this.LbStartActionRelay4.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay4.TabIndex = 0;
            this.LbStartActionRelay4.Text = "Relay 4";
            // 
            // LbStartActionRelay5
            // 
            this.LbStartActionRelay5.AutoSize = true;
            this.LbStartActionRelay5.Font = regularFont;
            this.LbStartActionRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbStartActionRelay5.Name = "LbStartActionRelay5";
            this.LbStartActionRelay5.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay5.TabIndex = 0;
            this.LbStartActionRelay5.Text = "Relay 5";
            // 
            // LbStartActionRelay7
            // 
            this.LbStartActionRelay7.AutoSize = true;
            this.LbStartActionRelay7.Font = regularFont;
            this.LbStartActionRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbStartActionRelay7.Name = "LbStartActionRelay7";
            this.LbStartActionRelay7.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay7.TabIndex = 0;
            this.LbStartActionRelay7.Text = "Relay 7";
            // 
            // LbStartActionRelay1
            // 
            this.LbStartActionRelay1.AutoSize = true;
            this.LbStartActionRelay1.Font = regularFont;
            this.LbStartActionRelay1.Location = new System.Drawing.Point(6, 19);
            this.LbStartActionRelay1.Name = "LbStartActionRelay1";
            this.LbStartActionRelay1.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay1.TabIndex = 0;
            this.LbStartActionRelay1.Text = "Relay 1";
            // 
            // LbStartActionRelay6
            // 
            this.LbStartActionRelay6.AutoSize = true;
            this.LbStartActionRelay6.Font = regularFont;
            this.LbStartActionRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbStartActionRelay6.Name = "LbStartActionRelay6";
            this.LbStartActionRelay6.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay6.TabIndex = 0;
            this.LbStartActionRelay6.Text = "Relay 6";
            // 
            // LbStartActionRelay3
            // 
            this.LbStartActionRelay3.AutoSize = true;
            this.LbStartActionRelay3.Font = regularFont;
            this.LbStartActionRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbStartActionRelay3.Name = "LbStartActionRelay3";
            this.LbStartActionRelay3.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay3.TabIndex = 0;
            this.LbStartActionRelay3.Text = "Relay 3";
            // 
            // LbStartActionRelay2
            // 
            this.LbStartActionRelay2.AutoSize = true;
            this.LbStartActionRelay2.Font = regularFont;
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
            this.GbSettings.Font = boldFont;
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
            this.TbAddress.TabIndex = 151;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 150;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 149;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = regularFont;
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
            this.LbModul.Font = regularFont;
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
            this.CbBaudrate.Font = regularFont;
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
            this.LbAddress.Font = regularFont;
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
            this.LbBaudrate.Font = regularFont;
            this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 0;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = regularFont;
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(49, 13);
            this.LbFirmware.TabIndex = 0;
            this.LbFirmware.Text = "Firmware";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbNewAddress.Font = regularFont;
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
            this.LbNewAddress.Font = regularFont;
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
            this.GbInitialization.Font = boldFont;
            this.GbInitialization.Location = new System.Drawing.Point(3, 328);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(618, 115);
            this.GbInitialization.TabIndex = 5;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = regularFont;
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
            this.TbInitialization.Font = regularFont;
            this.TbInitialization.Location = new System.Drawing.Point(6, 19);
            this.TbInitialization.Multiline = true;
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(456, 90);
            this.TbInitialization.TabIndex = 0;
            // 
            // GbOfflineAction
            // 
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay12);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay11);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay9);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay10);
            this.GbOfflineAction.Controls.Add(this.label5);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelayTime);
            this.GbOfflineAction.Controls.Add(this.label6);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelayTime);
            this.GbOfflineAction.Controls.Add(this.label7);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay8);
            this.GbOfflineAction.Controls.Add(this.label8);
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
            this.GbOfflineAction.Font = boldFont;
            this.GbOfflineAction.Location = new System.Drawing.Point(315, 27);
            this.GbOfflineAction.Name = "GbOfflineAction";
            this.GbOfflineAction.Size = new System.Drawing.Size(150, 295);
            this.GbOfflineAction.TabIndex = 3;
            this.GbOfflineAction.TabStop = false;
            this.GbOfflineAction.Text = "Offline action";
            this.GbOfflineAction.Visible = false;
            // 
            // TbOfflineActionRelay12
            // 
            this.TbOfflineActionRelay12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay12.Font = regularFont;
            this.TbOfflineActionRelay12.FormattingEnabled = true;
            this.TbOfflineActionRelay12.Items.AddRange(relayActions);
            this.TbOfflineActionRelay12.Location = new System.Drawing.Point(74, 247);
            this.TbOfflineActionRelay12.Name = "TbOfflineActionRelay12";
            this.TbOfflineActionRelay12.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay12.TabIndex = 55;
            this.TbOfflineActionRelay12.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay12_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay11
            // 
            this.TbOfflineActionRelay11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay11.Font = regularFont;
            this.TbOfflineActionRelay11.FormattingEnabled = true;
            this.TbOfflineActionRelay11.Items.AddRange(relayActions);
            this.TbOfflineActionRelay11.Location = new System.Drawing.Point(74, 226);
            this.TbOfflineActionRelay11.Name = "TbOfflineActionRelay11";
            this.TbOfflineActionRelay11.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay11.TabIndex = 54;
            this.TbOfflineActionRelay11.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay11_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay9
            // 
            this.TbOfflineActionRelay9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay9.Font = regularFont;
            this.TbOfflineActionRelay9.FormattingEnabled = true;
            this.TbOfflineActionRelay9.Items.AddRange(relayActions);
            this.TbOfflineActionRelay9.Location = new System.Drawing.Point(74, 184);
            this.TbOfflineActionRelay9.Name = "TbOfflineActionRelay9";
            this.TbOfflineActionRelay9.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay9.TabIndex = 52;
            this.TbOfflineActionRelay9.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay9_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay10
            // 
            this.TbOfflineActionRelay10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay10.Font = regularFont;
            this.TbOfflineActionRelay10.FormattingEnabled = true;
            this.TbOfflineActionRelay10.Items.AddRange(relayActions);
            this.TbOfflineActionRelay10.Location = new System.Drawing.Point(74, 205);
            this.TbOfflineActionRelay10.Name = "TbOfflineActionRelay10";
            this.TbOfflineActionRelay10.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay10.TabIndex = 53;
            this.TbOfflineActionRelay10.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay10_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = regularFont;
            this.label5.Location = new System.Drawing.Point(6, 250);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "Relay12";
            // 
            // LbOfflineActionRelayTime
            // 
            this.LbOfflineActionRelayTime.AutoSize = true;
            this.LbOfflineActionRelayTime.Font = regularFont;
            this.LbOfflineActionRelayTime.Location = new System.Drawing.Point(6, 272);
            this.LbOfflineActionRelayTime.Name = "LbOfflineActionRelayTime";
            this.LbOfflineActionRelayTime.Size = new System.Drawing.Size(30, 13);
            this.LbOfflineActionRelayTime.TabIndex = 0;
            this.LbOfflineActionRelayTime.Text = "Time";
            // 
            // label6
            // 
            this.label6.Font = regularFont;
            this.label6.Location = new System.Drawing.Point(6, 229);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Relay11";
            // 
            // TbOfflineActionRelayTime
            // 
            this.TbOfflineActionRelayTime.Font = regularFont;
            this.TbOfflineActionRelayTime.FormattingEnabled = true;
            this.TbOfflineActionRelayTime.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.TbOfflineActionRelayTime.Location = new System.Drawing.Point(74, 269);
            this.TbOfflineActionRelayTime.Name = "TbOfflineActionRelayTime";
            this.TbOfflineActionRelayTime.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelayTime.TabIndex = 38;
            this.TbOfflineActionRelayTime.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelayTime_SelectedIndexChanged);
            this.TbOfflineActionRelayTime.Enter += new System.EventHandler(this.TbOfflineActionRelayTime_Enter);
            this.TbOfflineActionRelayTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOfflineActionRelayTime_KeyDown);
            this.TbOfflineActionRelayTime.Leave += new System.EventHandler(this.TbOfflineActionRelayTime_Leave);
            // 
            // label7
            // 
            this.label7.Font = regularFont;
            this.label7.Location = new System.Drawing.Point(6, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 48;
            this.label7.Text = "Relay10";
            // 
            // TbOfflineActionRelay8
            // 
            this.TbOfflineActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay8.Font = regularFont;
            this.TbOfflineActionRelay8.FormattingEnabled = true;
            this.TbOfflineActionRelay8.Items.AddRange(relayActions);
            this.TbOfflineActionRelay8.Location = new System.Drawing.Point(74, 163);
            this.TbOfflineActionRelay8.Name = "TbOfflineActionRelay8";
            this.TbOfflineActionRelay8.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay8.TabIndex = 37;
            this.TbOfflineActionRelay8.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay8_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Font = regularFont;
            this.label8.Location = new System.Drawing.Point(6, 187);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 49;
            this.label8.Text = "Relay 9";
            // 
            // TbOfflineActionRelay4
            // 
            this.TbOfflineActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay4.Font = regularFont;
            this.TbOfflineActionRelay4.FormattingEnabled = true;
            this.TbOfflineActionRelay4.Items.AddRange(relayActions);
            this.TbOfflineActionRelay4.Location = new System.Drawing.Point(74, 79);
            this.TbOfflineActionRelay4.Name = "TbOfflineActionRelay4";
            this.TbOfflineActionRelay4.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay4.TabIndex = 33;
            this.TbOfflineActionRelay4.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay4_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay7
            // 
            this.TbOfflineActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay7.Font = regularFont;
            this.TbOfflineActionRelay7.FormattingEnabled = true;
            this.TbOfflineActionRelay7.Items.AddRange(relayActions);
            this.TbOfflineActionRelay7.Location = new System.Drawing.Point(74, 142);
            this.TbOfflineActionRelay7.Name = "TbOfflineActionRelay7";
            this.TbOfflineActionRelay7.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay7.TabIndex = 36;
            this.TbOfflineActionRelay7.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay7_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay3
            // 
            this.TbOfflineActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay3.Font = regularFont;
            this.TbOfflineActionRelay3.FormattingEnabled = true;
            this.TbOfflineActionRelay3.Items.AddRange(relayActions);
            this.TbOfflineActionRelay3.Location = new System.Drawing.Point(74, 58);
            this.TbOfflineActionRelay3.Name = "TbOfflineActionRelay3";
            this.TbOfflineActionRelay3.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay3.TabIndex = 32;
            this.TbOfflineActionRelay3.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay3_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay5
            // 
            this.TbOfflineActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay5.Font = regularFont;
            this.TbOfflineActionRelay5.FormattingEnabled = true;
            this.TbOfflineActionRelay5.Items.AddRange(relayActions);
            this.TbOfflineActionRelay5.Location = new System.Drawing.Point(74, 100);
            this.TbOfflineActionRelay5.Name = "TbOfflineActionRelay5";
            this.TbOfflineActionRelay5.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay5.TabIndex = 34;
            this.TbOfflineActionRelay5.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay5_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay1
            // 
            this.TbOfflineActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay1.Font = regularFont;
            this.TbOfflineActionRelay1.FormattingEnabled = true;
            this.TbOfflineActionRelay1.Items.AddRange(relayActions);
            this.TbOfflineActionRelay1.Location = new System.Drawing.Point(74, 16);
            this.TbOfflineActionRelay1.Name = "TbOfflineActionRelay1";
            this.TbOfflineActionRelay1.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay1.TabIndex = 30;
            this.TbOfflineActionRelay1.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay1_SelectedIndexChanged);
            // 
            // LbOfflineActionRelay8
            // 
            this.LbOfflineActionRelay8.AutoSize = true;
            this.LbOfflineActionRelay8.Font = regularFont;
            this.LbOfflineActionRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbOfflineActionRelay8.Name = "LbOfflineActionRelay8";
            this.LbOfflineActionRelay8.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay8.TabIndex = 0;
            this.LbOfflineActionRelay8.Text = "Relay 8";
            // 
            // LbOfflineActionRelay4
            // 
            this.LbOfflineActionRelay4.AutoSize = true;
            this.LbOfflineActionRelay4.Font = regularFont;
            this.LbOfflineActionRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbOfflineActionRelay4.Name = "LbOfflineActionRelay4";
            this.LbOfflineActionRelay4.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay4.TabIndex = 0;
            this.LbOfflineActionRelay4.Text = "Relay 4";
            // 
            // LbOfflineActionRelay7
            // 
            this.LbOfflineActionRelay7.AutoSize = true;
            this.LbOfflineActionRelay7.Font = regularFont;
            this.LbOfflineActionRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbOfflineActionRelay7.Name = "LbOfflineActionRelay7";
            this.LbOfflineActionRelay7.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay7.TabIndex = 0;
            this.LbOfflineActionRelay7.Text = "Relay 7";
            // 
            // LbOfflineActionRelay3
            // 
            this.LbOfflineActionRelay3.AutoSize = true;
            this.LbOfflineActionRelay3.Font = regularFont;
            this.LbOfflineActionRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbOfflineActionRelay3.Name = "LbOfflineActionRelay3";
            this.LbOfflineActionRelay3.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay3.TabIndex = 0;
            this.LbOfflineActionRelay3.Text = "Relay 3";
            // 
            // LbOfflineActionRelay6
            // 
            this.LbOfflineActionRelay6.AutoSize = true;
            this.LbOfflineActionRelay6.Font = regularFont;
            this.LbOfflineActionRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbOfflineActionRelay6.Name = "LbOfflineActionRelay6";
            this.LbOfflineActionRelay6.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay6.TabIndex = 0;
            this.LbOfflineActionRelay6.Text = "Relay 6";
            // 
            // LbOfflineActionRelay2
            // 
            this.LbOfflineActionRelay2.AutoSize = true;
            this.LbOfflineActionRelay2.Font = regularFont;
            this.LbOfflineActionRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbOfflineActionRelay2.Name = "LbOfflineActionRelay2";
            this.LbOfflineActionRelay2.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay2.TabIndex = 0;
            this.LbOfflineActionRelay2.Text = "Relay 2";
            // 
            // LbOfflineActionRelay5
            // 
            this.LbOfflineActionRelay5.AutoSize = true;
            this.LbOfflineActionRelay5.Font = regularFont;
            this.LbOfflineActionRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbOfflineActionRelay5.Name = "LbOfflineActionRelay5";
            this.LbOfflineActionRelay5.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay5.TabIndex = 0;
            this.LbOfflineActionRelay5.Text = "Relay 5";
            // 
            // TbOfflineActionRelay6
            // 
            this.TbOfflineActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay6.Font = regularFont;
            this.TbOfflineActionRelay6.FormattingEnabled = true;
            this.TbOfflineActionRelay6.Items.AddRange(relayActions);
            this.TbOfflineActionRelay6.Location = new System.Drawing.Point(74, 121);
            this.TbOfflineActionRelay6.Name = "TbOfflineActionRelay6";
            this.TbOfflineActionRelay6.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay6.TabIndex = 35;
            this.TbOfflineActionRelay6.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay6_SelectedIndexChanged);
            // 
            // LbOfflineActionRealay1
            // 
            this.LbOfflineActionRealay1.AutoSize = true;
            this.LbOfflineActionRealay1.Font = regularFont;
            this.LbOfflineActionRealay1.Location = new System.Drawing.Point(6, 19);
            this.LbOfflineActionRealay1.Name = "LbOfflineActionRealay1";
            this.LbOfflineActionRealay1.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRealay1.TabIndex = 0;
            this.LbOfflineActionRealay1.Text = "Relay 1";
            // 
            // TbOfflineActionRelay2
            // 
            this.TbOfflineActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay2.Font = regularFont;
            this.TbOfflineActionRelay2.FormattingEnabled = true;
            this.TbOfflineActionRelay2.Items.AddRange(relayActions);
            this.TbOfflineActionRelay2.Location = new System.Drawing.Point(74, 37);
            this.TbOfflineActionRelay2.Name = "TbOfflineActionRelay2";
            this.TbOfflineActionRelay2.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay2.TabIndex = 31;
            this.TbOfflineActionRelay2.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay2_SelectedIndexChanged);
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.BackColor = System.Drawing.Color.Transparent;
            this.GbDigitalOutputs.Controls.Add(this.label1);
            this.GbDigitalOutputs.Controls.Add(this.label2);
            this.GbDigitalOutputs.Controls.Add(this.label3);
            this.GbDigitalOutputs.Controls.Add(this.label4);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay10);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay9);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay11);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay12);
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
            this.GbDigitalOutputs.Font = boldFont;
            this.GbDigitalOutputs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GbDigitalOutputs.Location = new System.Drawing.Point(159, 27);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(150, 295);
            this.GbDigitalOutputs.TabIndex = 1;
            this.GbDigitalOutputs.TabStop = false;
            this.GbDigitalOutputs.Text = "Digital outputs";
            // 
            // label1
            // 
            this.label1.Font = regularFont;
            this.label1.Location = new System.Drawing.Point(6, 250);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Relay12";
            // 
            // label2
            // 
            this.label2.Font = regularFont;
            this.label2.Location = new System.Drawing.Point(6, 229);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Relay11";
            // 
            // label3
            // 
            this.label3.Font = regularFont;
            this.label3.Location = new System.Drawing.Point(6, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "Relay10";
            // 
            // label4
            // 
            this.label4.Font = regularFont;
            this.label4.Location = new System.Drawing.Point(6, 187);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 45;
            this.label4.Text = "Relay9";
            // 
            // BtRelay10
            // 
            this.BtRelay10.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay10.Font = regularFont;
            this.BtRelay10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay10.Location = new System.Drawing.Point(74, 204);
            this.BtRelay10.Name = "BtRelay10";
            this.BtRelay10.Size = new System.Drawing.Size(70, 21);
            this.BtRelay10.TabIndex = 41;
            this.BtRelay10.Text = "Relay 10";
            this.BtRelay10.UseVisualStyleBackColor = true;
            this.BtRelay10.Click += new System.EventHandler(this.BtRelay10_Click);
            // 
            // BtRelay9
            // 
            this.BtRelay9.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay9.Font = regularFont;
            this.BtRelay9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay9.Location = new System.Drawing.Point(74, 183);
            this.BtRelay9.Name = "BtRelay9";
            this.BtRelay9.Size = new System.Drawing.Size(70, 21);
            this.BtRelay9.TabIndex = 40;
            this.BtRelay9.Text = "Relay 9";
            this.BtRelay9.UseVisualStyleBackColor = true;
            this.BtRelay9.Click += new System.EventHandler(this.BtRelay9_Click);
            // 
            // BtRelay11
            // 
            this.BtRelay11.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay11.Font = regularFont;
            this.BtRelay11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay11.Location = new System.Drawing.Point(74, 225);
            this.BtRelay11.Name = "BtRelay11";
            this.BtRelay11.Size = new System.Drawing.Size(70, 21);
            this.BtRelay11.TabIndex = 42;
            this.BtRelay11.Text = "Relay 11";
            this.BtRelay11.UseVisualStyleBackColor = true;
            this.BtRelay11.Click += new System.EventHandler(this.BtRelay11_Click);
            // 
            // BtRelay12
            // 
            this.BtRelay12.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay12.Font = regularFont;
            this.BtRelay12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay12.Location = new System.Drawing.Point(74, 246);
            this.BtRelay12.Name = "BtRelay12";
            this.BtRelay12.Size = new System.Drawing.Size(70, 21);
            this.BtRelay12.TabIndex = 43;
            this.BtRelay12.Text = "Relay 12";
            this.BtRelay12.UseVisualStyleBackColor = true;
            this.BtRelay12.Click += new System.EventHandler(this.BtRelay12_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(127, 269);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 39;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(127, 269);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 38;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // LbRelay8
            // 
            this.LbRelay8.Font = regularFont;
            this.LbRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbRelay8.Name = "LbRelay8";
            this.LbRelay8.Size = new System.Drawing.Size(41, 13);
            this.LbRelay8.TabIndex = 20;
            this.LbRelay8.Text = "Relay8";
            // 
            // LbRelay4
            // 
            this.LbRelay4.Font = regularFont;
            this.LbRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbRelay4.Name = "LbRelay4";
            this.LbRelay4.Size = new System.Drawing.Size(41, 13);
            this.LbRelay4.TabIndex = 20;
            this.LbRelay4.Text = "Relay4";
            // 
            // LbRelay7
            // 
            this.LbRelay7.Font = regularFont;
            this.LbRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbRelay7.Name = "LbRelay7";
            this.LbRelay7.Size = new System.Drawing.Size(41, 13);
            this.LbRelay7.TabIndex = 21;
            this.LbRelay7.Text = "Relay7";
            // 
            // LbRelay3
            // 
            this.LbRelay3.Font = regularFont;
            this.LbRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbRelay3.Name = "LbRelay3";
            this.LbRelay3.Size = new System.Drawing.Size(41, 13);
            this.LbRelay3.TabIndex = 21;
            this.LbRelay3.Text = "Relay3";
            // 
            // LbRelay6
            // 
            this.LbRelay6.Font = regularFont;
            this.LbRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbRelay6.Name = "LbRelay6";
            this.LbRelay6.Size = new System.Drawing.Size(41, 13);
            this.LbRelay6.TabIndex = 18;
            this.LbRelay6.Text = "Relay6";
            // 
            // LbRelay2
            // 
            this.LbRelay2.Font = regularFont;
            this.LbRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbRelay2.Name = "LbRelay2";
            this.LbRelay2.Size = new System.Drawing.Size(41, 13);
            this.LbRelay2.TabIndex = 18;
            this.LbRelay2.Text = "Relay2";
            // 
            // LbRelay5
            // 
            this.LbRelay5.Font = regularFont;
            this.LbRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbRelay5.Name = "LbRelay5";
            this.LbRelay5.Size = new System.Drawing.Size(41, 13);
            this.LbRelay5.TabIndex = 19;
            this.LbRelay5.Text = "Relay5";
            // 
            // LbRelay1
            // 
            this.LbRelay1.Font = regularFont;
            this.LbRelay1.Location = new System.Drawing.Point(6, 19);
            this.LbRelay1.Name = "LbRelay1";
            this.LbRelay1.Size = new System.Drawing.Size(41, 13);
            this.LbRelay1.TabIndex = 19;
            this.LbRelay1.Text = "Relay1";
            // 
            // BtRelay6
            // 
            this.BtRelay6.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay6.Font = regularFont;
            this.BtRelay6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay6.Location = new System.Drawing.Point(74, 120);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(70, 21);
            this.BtRelay6.TabIndex = 15;
            this.BtRelay6.Text = "Relay 6";
            this.BtRelay6.UseVisualStyleBackColor = true;
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay2.Font = regularFont;
            this.BtRelay2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay2.Location = new System.Drawing.Point(74, 36);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(70, 21);
            this.BtRelay2.TabIndex = 11;
            this.BtRelay2.Text = "Relay 2";
            this.BtRelay2.UseVisualStyleBackColor = true;
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay5.Font = regularFont;
            this.BtRelay5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay5.Location = new System.Drawing.Point(74, 99);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(70, 21);
            this.BtRelay5.TabIndex = 14;
            this.BtRelay5.Text = "Relay 5";
            this.BtRelay5.UseVisualStyleBackColor = true;
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay1
            // 
            this.BtRelay1.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay1.Font = regularFont;
            this.BtRelay1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay1.Location = new System.Drawing.Point(74, 15);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(70, 21);
            this.BtRelay1.TabIndex = 10;
            this.BtRelay1.Text = "Relay 1";
            this.BtRelay1.UseVisualStyleBackColor = true;
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // BtRelay7
            // 
            this.BtRelay7.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay7.Font = regularFont;
            this.BtRelay7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay7.Location = new System.Drawing.Point(74, 141);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(70, 21);
            this.BtRelay7.TabIndex = 16;
            this.BtRelay7.Text = "Relay 7";
            this.BtRelay7.UseVisualStyleBackColor = true;
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // BtRelay8
            // 
            this.BtRelay8.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay8.Font = regularFont;
            this.BtRelay8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay8.Location = new System.Drawing.Point(74, 162);
            this.BtRelay8.Name = "BtRelay8";
            this.BtRelay8.Size = new System.Drawing.Size(70, 21);
            this.BtRelay8.TabIndex = 17;
            this.BtRelay8.Text = "Relay 8";
            this.BtRelay8.UseVisualStyleBackColor = true;
            this.BtRelay8.Click += new System.EventHandler(this.BtRelay8_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay3.Font = regularFont;
            this.BtRelay3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay3.Location = new System.Drawing.Point(74, 57);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(70, 21);
            this.BtRelay3.TabIndex = 12;
            this.BtRelay3.Text = "Relay 3";
            this.BtRelay3.UseVisualStyleBackColor = true;
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay4.Font = regularFont;
            this.BtRelay4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay4.Location = new System.Drawing.Point(74, 78);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(70, 21);
            this.BtRelay4.TabIndex = 13;
            this.BtRelay4.Text = "Relay 4";
            this.BtRelay4.UseVisualStyleBackColor = true;
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(624, 24);
            this.menuStrip1.TabIndex = 124;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.sWResetToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sWResetToolStripMenuItem.Image")));
            this.sWResetToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.sWResetToolStripMenuItem.Text = "SW reset    (F9)";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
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
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT,
            this.toolStripProgressBar1,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 328);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(624, 25);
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
            this.toolStripStatusINIT.Size = new System.Drawing.Size(44, 20);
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
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusEEPROMWRITE.Image")));
            this.toolStripStatusEEPROMWRITE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(102, 20);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(66, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // Form_id_F00D_fw_0106
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 353);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbStartAction);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbOfflineAction);
            this.Controls.Add(this.GbDigitalOutputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(640, 520);
            this.MinimumSize = new System.Drawing.Size(320, 290);
            this.Name = "Form_id_F00D_fw_0106";
            this.Text = "B-RO12-01 (?)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form210_FormClosed);
            this.Load += new System.EventHandler(this.Form210_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form210_KeyDown);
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
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GbStartAction;
        private System.Windows.Forms.ComboBox TbStartActionRelay4;
        private System.Windows.Forms.ComboBox TbStartActionRelay3;
        private System.Windows.Forms.ComboBox TbStartActionRelay1;
        private System.Windows.Forms.ComboBox TbStartActionRelay2;
        private System.Windows.Forms.Label LbStartActionRelay4;
        private System.Windows.Forms.Label LbStartActionRelay1;
        private System.Windows.Forms.Label LbStartActionRelay3;
        private System.Windows.Forms.Label LbStartActionRelay2;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbNewAddress;
        /// <summary>
        /// Left with the default editable style, so typed addresses reach the Enter, KeyDown and
        /// Leave handlers.
        /// </summary>
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.GroupBox GbOfflineAction;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay4;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay3;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay1;
        private System.Windows.Forms.Label LbOfflineActionRelay4;
        private System.Windows.Forms.Label LbOfflineActionRelay3;
        private System.Windows.Forms.Label LbOfflineActionRelay2;
        private System.Windows.Forms.Label LbOfflineActionRealay1;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay2;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button BtRelay4;
        private System.Windows.Forms.Button BtRelay6;
        private System.Windows.Forms.Button BtRelay5;
        private System.Windows.Forms.Button BtRelay7;
        private System.Windows.Forms.Button BtRelay8;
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
        /// <summary>
        /// The designer sets no Interval, so the WinForms default of 100 ms applies. Load enables
        /// the timer, and writealltoeeprom and reset pause it.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.Label LbOfflineActionRelayTime;
        /// <summary>
        /// Editable like the address box, so a typed time reaches the Enter, KeyDown and Leave
        /// handlers as well as the list choice.
        /// </summary>
        private System.Windows.Forms.ComboBox TbOfflineActionRelayTime;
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
        private System.Windows.Forms.Label LbRelay8;
        private System.Windows.Forms.Label LbRelay7;
        private System.Windows.Forms.Label LbRelay6;
        private System.Windows.Forms.Label LbRelay5;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.ComboBox TbStartActionRelay12;
        private System.Windows.Forms.ComboBox TbStartActionRelay11;
        private System.Windows.Forms.ComboBox TbStartActionRelay9;
        private System.Windows.Forms.ComboBox TbStartActionRelay10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay12;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay11;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay9;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button BtRelay10;
        private System.Windows.Forms.Button BtRelay9;
        private System.Windows.Forms.Button BtRelay11;
        private System.Windows.Forms.Button BtRelay12;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;

        #endregion

        //Cteni hodnoty registru z vycitanych bloku
        private class Register
        {
            /// <summary>
            /// Looks up one register of one station in FormMain.Blocks[channel]. Each block is a
            /// long[,]: row 0 holds station address, first register, register count and error flag;
            /// row 1 holds the values; row 2 holds a second value per register, returned as text.
            /// Example: a block starting at 1 with count 12 serves register 3 from column 2.
            /// </summary>
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// The first block whose station and range match wins. When none matches, the fields
            /// keep their defaults: value 0, text null and error 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] block in FormMain.Blocks[this.channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound excludes start + length, one past the last register of a
                        // block of that length.
                        if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
                        {
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Same lookup for a reused instance; when nothing matches, the values from the
            /// previous lookup remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
                        {
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }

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

        //Zapis stavu do struktury Resume
        private class Popis
        {
            /// <summary>
            /// Edits the shared resume tables in FormMain.FormResume, matching them by the string
            /// forms of channel and address; the fields only record the arguments of the last call.
            /// </summary>
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Writes statusvalue into row 2 at column statusindex of the first matching table, and
            /// changes nothing without a match. statusindex must stay below 12, the table width set
            /// in createresumedata.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] resumetable in FormMain.FormResume)
                {
                    if (resumetable[0, 0] == channel.ToString())
                    {
                        if (resumetable[0, 1] == adress.ToString())
                        {
                            resumetable[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns right after removing the first matching table, so the foreach does not
            /// continue over a collection that has just changed.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] resumetable in FormMain.FormResume)
                {
                    if (resumetable[0, 0] == channel.ToString())
                    {
                        if (resumetable[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(resumetable);
                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }
	}
}
