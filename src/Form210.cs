/*
 * Runs the window for an eight-relay Modbus module. On load it reads the module's holding
 * registers through a ModbusUpdateDriver and fills the settings, offline-action and start-action
 * controls. Each user change is written back by reading the register, replacing the masked bits
 * and writing the whole value again; relay buttons toggle single output bits the same way. A timer
 * refreshes the connection, relay, uptime and EEPROM-write displays from the shared
 * FormMain.Blocks cache instead of the driver, and copies relay states into this module's
 * FormMain.FormResume entry. While the controls are being filled from the device, allowwrite must
 * stay false, or their change handlers write the values straight back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form210 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Current single communication variable. Every CreateAndRegisterVariables or
        /// CreateAndRegisterVariables100 call replaces it, so a read or write must come right after
        /// its own registration call.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Variables from the last CreateAndRegisterVariables100 call, where index i stands for
        /// register start+i. Readers index it right after that call, before any other registration
        /// replaces it.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item that wraps mStatus and is passed to UpdateItem and WriteItem. It is
        /// replaced together with mStatus.
        /// </summary>
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out target of most GetInt64 calls. SetMaskValue and SetNegativeValue pass the
        /// attributes from their read back into SetInt64Value. The code treats bit 2 of its Quality
        /// as a failed read.
        /// </summary>
        RuntimeValueAttributes attributes;
        /// <summary>
        /// Gate for the combo box change handlers. readsettings clears it while it sets control
        /// texts from the device and sets it again at the end, so filling the controls triggers no
        /// writes.
        /// </summary>
        public Boolean allowwrite = false;

        /// <summary>
        /// Baud rate code, from 0x0A for 1200 up to 0x11 for 115200. It is shared by readbaudrate
        /// and CbBaudrate_SelectedIndexChanged; the change handler keeps the last code when the
        /// text matches no listed rate.
        /// </summary>
        int br;
        int channel;
        /// <summary>
        /// Station number for every Modbus request and every cache lookup. Form210_Load sets it
        /// from FormTransferChannel.adress, so no register call may run before Load. Convert.ToByte
        /// throws on it for values above 255.
        /// </summary>
        int realadresamodulu210;
        /// <summary>
        /// Address the device reports in the low byte of register 3. It is shown and compared with
        /// realadresamodulu210 to flag a mismatch.
        /// </summary>
        int readadresamodulu210;
        /// <summary>
        /// Scratch value for SetMaskValue and readbaudrate. readnastaveni declares a local of the
        /// same name that hides it.
        /// </summary>
        long longvalue;
        /// <summary>
        /// Low word of the uptime, taken from cached register 9 before the high word from register
        /// 10 is added.
        /// </summary>
        long uptime;
        /// <summary>
        /// Text to restore when an entry in CbNewAddress or TbOfflineActionRelayTime is rejected.
        /// Both boxes share it and each sets it on Enter, so it holds the value of whichever box
        /// gained focus last.
        /// </summary>
        public string lastvalue;

        /// <summary>
        /// The channel index comes from the static FormTransferChannel.kanal. The frmTransfer
        /// argument is kept for BlockRemove and the register list windows. The driver is built
        /// here, but no register is read until Load supplies the station address.
        /// </summary>
        public Form210(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one holding register: it registers the address, reads it, clears
        /// the bits in mask, ORs in setvalue and writes the result. Bits of setvalue outside mask
        /// are ORed in too. For example, a register value of 0x0305 with mask 0x101 and setvalue
        /// 0x01 becomes 0x0204 and then 0x0205.
        /// </summary>
        void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // A failed read shows a message and skips the write. This way a value that was never
            // read is not sent back to the module.
            if (((int)attributes.Quality & 2) == 2)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clearing before ORing lets one call both set and clear bits under the mask, as
                // the "Relay Off" handlers need.
                longvalue &= ~mask;
                longvalue |= setvalue;
                // The merged value is written as the setpoint together with the attributes
                // returned by the read.
                mStatus.SetInt64Value(ValueSelection.Setpoint, longvalue, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
            
        }

        /// <summary>
        /// Toggles output bits in register 4. If any masked bit is set, all masked bits are
        /// cleared; otherwise all are set. The callers pass single bits, so with mask 0x04 a value
        /// of 0x05 becomes 0x01, and 0x01 becomes 0x05. A failed read skips the write without a
        /// message, unlike SetMaskValue.
        /// </summary>
        void SetNegativeValue(long mask)
        {
            // Takes the lock on the form object, the same object readnastaveni locks.
            Monitor.Enter(this);
            CreateAndRegisterVariables(4);
            mDriver.UpdateItem(mStatusItem);
            long vystup = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // Any overlap with the mask counts as on, which only matters for masks of more than
            // one bit.
            if ((vystup & mask) > 0)
            {
                vystup &= ~mask;
            }
            else
            {
                vystup |= mask;
            }
            if (((int)attributes.Quality & 2) != 2)
            {
                mStatus.SetInt64Value(ValueSelection.Setpoint, vystup, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Builds the driver for the channel type stored in FormMain.COMCHANNEL[channel, 0].
        /// "Serial" uses the serial channel entry, while "TCPGate" and "TCP" both use the TCP
        /// channel entry. After the branches, the maximum telegram duration is set from
        /// FormTransferChannel.timeout in milliseconds, which assumes one branch created mDriver.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {
            //seriova linka
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            //tcp gate linka
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            //TCP linka
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);

        }

        /// <summary>
        /// Builds a one-register variable at the given address. It reads with the
        /// read-holding-registers function and writes with write-multiple-registers at the same
        /// address. A new items list is registered with the driver on every call, and callers
        /// follow with UpdateItem or WriteItem on mStatusItem.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
            UpdaterItemsList ItemsList = new UpdaterItemsList();
            ModbusHWAddress hwAddress = new ModbusHWAddress();
            // The station comes from the form's field, not a parameter, so this needs
            // realadresamodulu210 set by Load.
            hwAddress.StationNumber = Convert.ToByte(realadresamodulu210); 
            hwAddress.AnalogType = AnalogType.Unsigned;
            hwAddress.ReadFunctionCode = FunctionCode.READ_HOLDING_REGISTERS;
            hwAddress.ReadStartingAddress = register;
            hwAddress.ReadQuantityInputs = 1;
            hwAddress.WriteStartingAddress = register;
            hwAddress.WriteFunctionCode = FunctionCode.WRITE_MULTIPLE_REGISTERS;
            mStatus.CommunicationParameters = hwAddress;
            mStatusItem = new UpdaterItem(mStatus);
            ItemsList.Add(mStatusItem);
            mDriver.RegisterData(ItemsList);
        }

        /// <summary>
        /// Builds one variable per register from startadress to startadress+length-1. Only the
        /// first is also wrapped as mStatus/mStatusItem, and callers update that item and then read
        /// the array entries. For example, readnastaveni calls it with (5, 3) and reads registers
        /// 5, 6 and 7 from indexes 0, 1 and 2.
        /// </summary>
        void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList ItemsList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // mStatus is created only for index 0 and gets the same hwAddress object as
                // m100Variables[0].
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);
                ModbusHWAddress hwAddress = new ModbusHWAddress();
                hwAddress.StationNumber = Convert.ToByte(realadresamodulu210); 
                hwAddress.AnalogType = AnalogType.Unsigned;
                hwAddress.ReadFunctionCode = FunctionCode.READ_HOLDING_REGISTERS;
                hwAddress.ReadStartingAddress = startadress+i;
                // The quantity counts down, so each entry's request runs to the end of the span.
                // Start 5 with length 3 gives quantities 3, 2 and 1 at registers 5, 6 and 7.
                hwAddress.ReadQuantityInputs = length-i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    ItemsList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = hwAddress;
                UpdaterItem mTempItem = new UpdaterItem(m100Variables[i]);
                ItemsList.Add(mTempItem);
            }
            // Both the mStatus item and all array items go into one list registered in a single
            // call.
            mDriver.RegisterData(ItemsList);
        }

        /// <summary>
        /// Re-reads everything from the module in a fixed order: firmware (register 1), module id
        /// (0), address (2–3), baud rate (3), the user-mode layout, then the relay actions (5–7).
        /// It is called from Load, F5, the Refresh menu and after a successful initialization.
        /// </summary>
        void readsettings()
        {
            // Cleared before any control text is set, because setting Text on these combo boxes
            // fires their change handlers.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Only stations 0 and 1 keep the Initialization group enabled.
            if (realadresamodulu210 > 1)
            {
                GbInitialization.Enabled = false;
            }
            // Re-enabled only after every read, so user edits from here on are written to the
            // module.
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 and marks the firmware box green if the value is in fwlist, or red with
        /// a warning otherwise.
        /// </summary>
        void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int testvalue = (int)m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // On a failed read it shows the error and returns early. readsettings still runs the
            // remaining reads.
            if (((int)attributes.Quality & 2) == 2)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (fwlist.Contains(testvalue))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows decimal then uppercase hex: 3 gives "3 (3)" and 26 gives "26 (1A)".
            TbFirmwareHex.Text = Convert.ToString(testvalue) + " (" + string.Format("{0:X}", testvalue) + ")";
        }

        /// <summary>
        /// Firmware versions that count as supported; only 3 is listed.
        /// </summary>
        private List<int> fwlist = new List<int> { 3};

        /// <summary>
        /// Reads register 0 and accepts only module id 0x21, shown as "33 (21)". Any other value is
        /// shown on red. No read-quality check is made here.
        /// </summary>
        void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long testvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            if (testvalue == 0x21)
            {
                string [] name = this.Text.Split('(');
                // This label text is later passed to the register list windows, so it is "Module
                // id:" only after a matching id.
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(testvalue) + " (" + String.Format("{0:X}", testvalue) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(testvalue) + " (" + String.Format("{0:X}", testvalue) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3: register 2 holds the INIT flag, and the low byte of register 3
        /// holds the address.
        /// </summary>
        void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long value = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            long testvalue = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // Only the low byte is the address. Register 3 = 0x0D05 gives address 5; the high byte
            // 0x0D is the baud code read by readbaudrate.
            readadresamodulu210 = Convert.ToInt32(testvalue & 255);
            // When bit 8 (256) of register 2 is set, the address is shown as "(INIT)" on yellow
            // and the mismatch check is skipped.
            if ((value & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu210) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString((readadresamodulu210));
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red marks a reported address that differs from the station this form is talking
                // to.
                if (readadresamodulu210 != realadresamodulu210)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // Seeds the new-address box. Because allowwrite is false here, its change handler
            // writes nothing.
            CbNewAddress.Text = Convert.ToString(readadresamodulu210);
        }

        /// <summary>
        /// The baud code is the high byte of register 3. For 0x0D05, (0x0D05 &amp; 65280) &gt;&gt;
        /// 8 gives 0x0D, which is shown as "9600".
        /// </summary>
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            br = Convert.ToInt16((longvalue & 65280) >> 8);
            // Codes 0x0A through 0x11 map to the eight listed rates in order. Any other code
            // leaves the text unchanged and paints the box red.
            if (br == 0x0A) CbBaudrate.Text = "1200";
            else if (br == 0x0B) CbBaudrate.Text = "2400";
            else if (br == 0x0C) CbBaudrate.Text = "4800";
            else if (br == 0x0D) CbBaudrate.Text = "9600";
            else if (br == 0x0E) CbBaudrate.Text = "19200";
            else if (br == 0x0F) CbBaudrate.Text = "38400";
            else if (br == 0x10) CbBaudrate.Text = "57600";
            else if (br == 0x11) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Adjusts visible groups and the fixed window size by the value of FormMain.programuser. A
        /// value other than "lite", "service" or "user" leaves the layout unchanged.
        /// </summary>
        void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbDigitalOutputs.Enabled = false;
                GbOfflineAction.Visible = false;
                GbStartAction.Visible = false;
                // A width of 310 covers only the Settings and Digital outputs columns, which sit
                // at x 3 and 159 and are each 150 wide.
                ChangeFormSize(310, 300);
            }

            if (FormMain.programuser == "service")
            {
                PbMinSize.Visible = true;
                GbInitialization.Visible = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                GbInitialization.Visible = true;
                GbDigitalOutputs.Enabled = true;
                // The extra height of 415 makes room for the Initialization group, which sits
                // below the four columns.
                ChangeFormSize(625, 415);
            }

            if (FormMain.programuser == "user")
            {
                PbMinSize.Visible = true;
                GbInitialization.Visible = false;
                GbDigitalOutputs.Enabled = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                // Shows all four columns at the shorter height, with the Initialization group
                // hidden.
                ChangeFormSize(625, 300);
            }
        }

        /// <summary>
        /// Fills the action combos from registers 5, 6 and 7. Each relay uses an enable bit and a
        /// value bit. For offline actions, register 5 holds the enable bits in its low byte and the
        /// values in its high byte. For start actions, the enables are in the high byte of register
        /// 6 and the values in the low byte of register 7. The low byte of register 6 holds the
        /// offline time.
        /// </summary>
        void readnastaveni()
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables100(5, 3);
            mDriver.UpdateItem(mStatusItem);

            long longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // First every offline relay is set to On or Off from its high-byte bit (relay n uses
            // bit 8+n-1). The later None checks then override relays whose enable bit is clear.
            if ((longvalue & 256) > 0)
            {
                TbOfflineActionRelay1.Text = "Relay On";
            }
            if ((longvalue & 512) > 0)
            {
                TbOfflineActionRelay2.Text = "Relay On";
            }
            if ((longvalue & 1024) > 0)
            {
                TbOfflineActionRelay3.Text = "Relay On";
            }
            if ((longvalue & 2048) > 0)
            {
                TbOfflineActionRelay4.Text = "Relay On";
            }
            if ((longvalue & 4096) > 0)
            {
                TbOfflineActionRelay5.Text = "Relay On";
            }
            if ((longvalue & 8192) > 0)
            {
                TbOfflineActionRelay6.Text = "Relay On";
            }
            if ((longvalue & 16384) > 0)
            {
                TbOfflineActionRelay7.Text = "Relay On";
            }
            if ((longvalue & 32768) > 0)
            {
                TbOfflineActionRelay8.Text = "Relay On";
            }
            if ((longvalue & 256) == 0)
            {
                TbOfflineActionRelay1.Text = "Relay Off";
            }
            if ((longvalue & 512) == 0)
            {
                TbOfflineActionRelay2.Text = "Relay Off";
            }
            if ((longvalue & 1024) == 0)
            {
                TbOfflineActionRelay3.Text = "Relay Off";
            }
            if ((longvalue & 2048) == 0)
            {
                TbOfflineActionRelay4.Text = "Relay Off";
            }
            if ((longvalue & 4096) == 0)
            {
                TbOfflineActionRelay5.Text = "Relay Off";
            }
            if ((longvalue & 8192) == 0)
            {
                TbOfflineActionRelay6.Text = "Relay Off";
            }
            if ((longvalue & 16384) == 0)
            {
                TbOfflineActionRelay7.Text = "Relay Off";
            }
            if ((longvalue & 32768) == 0)
            {
                TbOfflineActionRelay8.Text = "Relay Off";
            }

            // A clear enable bit wins whatever the value bit is. With register 5 = 0x0103, relay 1
            // (bits 0x01 and 0x100 set) shows Relay On, relay 2 (0x02 set, 0x200 clear) shows
            // Relay Off, and relays 3–8 show None.
            if ((longvalue & 1) == 0)
            {
                TbOfflineActionRelay1.Text = "None";
            }
            if ((longvalue & 2) == 0)
            {
                TbOfflineActionRelay2.Text = "None";
            }
            if ((longvalue & 4) == 0)
            {
                TbOfflineActionRelay3.Text = "None";
            }
            if ((longvalue & 8) == 0)
            {
                TbOfflineActionRelay4.Text = "None";
            }
            if ((longvalue & 16) == 0)
            {
                TbOfflineActionRelay5.Text = "None";
            }
            if ((longvalue & 32) == 0)
            {
                TbOfflineActionRelay6.Text = "None";
            }
            if ((longvalue & 64) == 0)
            {
                TbOfflineActionRelay7.Text = "None";
            }
            if ((longvalue & 128) == 0)
            {
                TbOfflineActionRelay8.Text = "None";
            }

            // Index 2 is register 7, whose low-byte bits give each start relay On (set) or Off
            // (clear).
            longvalue = m100Variables[2].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            if ((longvalue & 1) > 0)
            {
                TbStartActionRelay1.Text = "Relay On";
            }
            if ((longvalue & 2) > 0)
            {
                TbStartActionRelay2.Text = "Relay On";
            }
            if ((longvalue & 4) > 0)
            {
                TbStartActionRelay3.Text = "Relay On";
            }
            if ((longvalue & 8) > 0)
            {
                TbStartActionRelay4.Text = "Relay On";
            }
            if ((longvalue & 16) > 0)
            {
                TbStartActionRelay5.Text = "Relay On";
            }
            if ((longvalue & 32) > 0)
            {
                TbStartActionRelay6.Text = "Relay On";
            }
            if ((longvalue & 64) > 0)
            {
                TbStartActionRelay7.Text = "Relay On";
            }
            if ((longvalue & 128) > 0)
            {
                TbStartActionRelay8.Text = "Relay On";
            }
            if ((longvalue & 1) == 0)
            {
                TbStartActionRelay1.Text = "Relay Off";
            }
            if ((longvalue & 2) == 0)
            {
                TbStartActionRelay2.Text = "Relay Off";
            }
            if ((longvalue & 4) == 0)
            {
                TbStartActionRelay3.Text = "Relay Off";
            }
            if ((longvalue & 8) == 0)
            {
                TbStartActionRelay4.Text = "Relay Off";
            }
            if ((longvalue & 16) == 0)
            {
                TbStartActionRelay5.Text = "Relay Off";
            }
            if ((longvalue & 32) == 0)
            {
                TbStartActionRelay6.Text = "Relay Off";
            }
            if ((longvalue & 64) == 0)
            {
                TbStartActionRelay7.Text = "Relay Off";
            }
            if ((longvalue & 128) == 0)
            {
                TbStartActionRelay8.Text = "Relay Off";
            }

            // Index 1 is register 6. Its low byte is shown as the offline time, and its high-byte
            // bits are the start-action enables. With register 6 = 0x010A and register 7 = 0x01,
            // the time shows "10", relay 1 shows Relay On and the other relays show None.
            longvalue = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            TbOfflineActionRelayTime.Text = Convert.ToString(longvalue & 255);
            if ((longvalue & 256) == 0)
            {
                TbStartActionRelay1.Text = "None";     
            }
            if ((longvalue & 512) == 0)
            {
                TbStartActionRelay2.Text = "None";   
            }
            if ((longvalue & 1024) == 0)
            {
                TbStartActionRelay3.Text = "None";   
            }
            if ((longvalue & 2048) == 0)
            {
                TbStartActionRelay4.Text = "None";   
            }
            if ((longvalue & 4096) == 0)
            {
                TbStartActionRelay5.Text = "None";   
            }
            if ((longvalue & 8192) == 0)
            {
                TbStartActionRelay6.Text = "None";   
            }
            if ((longvalue & 16384) == 0)
            {
                TbStartActionRelay7.Text = "None";   
            }
            if ((longvalue & 32768) == 0)
            {
                TbStartActionRelay8.Text = "None";  
            }
            
        }

        /// <summary>
        /// Sets bit 0 of register 2 while keeping its other bits, then shows the completion
        /// message. The timer is stopped for the whole sequence and restarted only after the
        /// message box is closed.
        /// </summary>
        void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 0x01, 2);
            // With mask 0 and value 0 the merged value equals the value read, so register 3 is
            // read and written back unchanged.
            SetMaskValue(0, 0x00, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Order matters here. The station address must be set before readsettings issues requests,
        /// and the resume entry must exist before the first timer tick, because Popis.Update only
        /// changes an existing entry.
        /// </summary>
        private void Form210_Load(object sender, EventArgs e)
        {
            realadresamodulu210 = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Stops the timer first so no tick runs against the cleared state, then releases this
        /// station's block and removes its resume entry.
        /// </summary>
        private void Form210_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu210);
            Popis popis = new Popis();
            popis.Remove(channel,realadresamodulu210);
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even when a child control has focus. F5
        /// re-reads, F8 writes to EEPROM, and F1 opens help topic "400" in modcomtool.chm in the
        /// startup folder.
        /// </summary>
        private void Form210_KeyDown(object sender, KeyEventArgs e)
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\"+"modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Adds this module's summary entry to FormMain.FormResume. Row 0 holds the channel,
        /// station address, window title and state count; row 1 holds the eight relay names; row 2
        /// holds the relay states, which the timer fills through Popis.Update with "1" or "0".
        /// </summary>
        void createresumedata()
        {
            string [,] data = new string [3, 8];
            data[0, 0] = channel.ToString();
            data[0, 1] = realadresamodulu210.ToString();
            data[0, 2] = this.Text;
            // The count matches the eight names in row 1 and the indexes 0 to 7 the timer writes
            // in row 2.
            data[0, 3] = "8"; //pocet stavu
            data[1, 0] = "Relay1";
            data[1, 1] = "Relay2";
            data[1, 2] = "Relay3";
            data[1, 3] = "Relay4";
            data[1, 4] = "Relay5";
            data[1, 5] = "Relay6";
            data[1, 6] = "Relay7";
            data[1, 7] = "Relay8";
            FormMain.FormResume.Add(data);            
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Writes 0x10 to register 2, reads the register back, and reports success only when bit
        /// 1024 is set, after which it re-reads all settings.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            long bitmask = 0x10;
            CreateAndRegisterVariables(2);
            // The value comes from a newly created variable before any UpdateItem and is replaced
            // at once, so register 2 is written with 0x10 alone and its other bits are cleared.
            long value = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            value = bitmask;
            mStatus.SetInt64Value(ValueSelection.Setpoint, value, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
            // Registering again creates a fresh variable for the read-back. The check uses the
            // Default transformation and no quality test.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            string vystup = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Default).ToString();
            if ((Convert.ToInt32(vystup) & 1024) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        /// <summary>
        /// Updates the status bar and relay buttons from the FormMain.Blocks cache only; it sends
        /// no Modbus request of its own.
        /// </summary>
        void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 2 bit 8 (0x100) drives the INIT indicator.
            Register statusbarValues = new Register(channel, realadresamodulu210, 3);
            // If no cached block covers the register, the new Register keeps zeros. Its ErrorValue
            // is then 0 and "Connected..." is shown.
            Register initValue = new Register(channel, realadresamodulu210, 2);
            Popis popis = new Popis();
            // ErrorValue is the error flag of the block that covers register 3, so a value of 1
            // means that block's last poll failed.
            if (statusbarValues.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
                }

            if ((initValue.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false; 
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            // The same object is pointed at register 5. If no block covers it, the values from
            // register 3 stay in place.
            statusbarValues.Update(channel, realadresamodulu210, 5);
            // Bits 0 to 7 drive relays 1 to 8. A value of 0x05 paints relays 1 and 3 green, writes
            // "1" to resume slots 0 and 2, and writes "0" to the rest.
            if ((statusbarValues.LongValue & 0x01) > 0)
            {
                this.BtRelay1.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu210, "1", 0);
            }
            else
            {
                this.BtRelay1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu210, "0", 0);
            }


            if ((statusbarValues.LongValue & 0x02) > 0)
            {
                this.BtRelay2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu210, "1", 1);
            }
            else
            {
                this.BtRelay2.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu210, "0", 1);
            }

            if ((statusbarValues.LongValue & 0x04) > 0)
            {
                this.BtRelay3.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu210, "1", 2);
            }
            else {
                popis.Update(channel, realadresamodulu210, "0", 2);
                this.BtRelay3.BackColor = System.Drawing.Color.Empty;}

            if ((statusbarValues.LongValue & 0x08) > 0)
            {
                this.BtRelay4.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu210, "1", 3);
            }
            else
            {
                this.BtRelay4.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu210, "0", 3);
            }


            if ((statusbarValues.LongValue & 0x10) > 0)
            {
                this.BtRelay5.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu210, "1", 4);
            }
            else
            {
                this.BtRelay5.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu210, "0", 4);
            }
            if ((statusbarValues.LongValue & 0x20) > 0)
            {
                this.BtRelay6.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu210, "1", 5);
            }
            else
            {
                this.BtRelay6.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu210, "0", 5);
            }
            if ((statusbarValues.LongValue & 0x40) > 0)
            {
                this.BtRelay7.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu210, "1", 6);
            }
            else
            {
                this.BtRelay7.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu210, "0", 6);
            }
            if ((statusbarValues.LongValue & 0x80) > 0)
            {
                this.BtRelay8.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu210, "1", 7);
            }
            else
            {
                this.BtRelay8.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu210, "0", 7);
            }

            // Uptime is two 16-bit words: register 9 is the low word and register 10 the high
            // word. Values 0x1234 and 0x0002 give 4660 + 131072 = 135732.
            statusbarValues.Update(channel, realadresamodulu210, 9);
            uptime = Convert.ToInt64(statusbarValues.LongValue);
            statusbarValues.Update(channel, realadresamodulu210, 10);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(statusbarValues.LongValue << 16));
            // Register 11 is shown as the EEPROM write counter.
            statusbarValues.Update(channel, realadresamodulu210, 11);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(statusbarValues.LongValue);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Each click opens a new, independent chart window.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graf = new graph_demo.FormGraph();
            graf.Show();
        }

        /// <summary>
        /// Opens the register list window for this station and channel. It passes the current
        /// module label, which is "Module id:" only after a matching id. The Open item differs only
        /// in the last argument.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList list = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu210, channel, false);
            list.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList list = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu210, channel, true);
            list.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// The two pictures share one position and swap visibility, so only one size toggle shows
        /// at a time. Expanding restores the 625-wide layout, and service mode also shows the
        /// Initialization group at the taller height.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            ChangeFormSize(625, 300);
            if (FormMain.programuser == "service")
            {
                this.GbInitialization.Visible = true;
                ChangeFormSize(625, 415);
            }
        }

        /// <summary>
        /// Fixes the window at the 310-wide layout that leaves only Settings and Digital outputs,
        /// computed the same way as ChangeFormSize.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(310 + FormMain.BorderWidth, 300);
            this.MaximumSize = new System.Drawing.Size(310 + FormMain.BorderWidth, 300);
            this.Size = new System.Drawing.Size(310 + FormMain.BorderWidth, 300);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            if (FormMain.programuser == "service")
            {
                this.GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Relay N toggles bit N-1 of register 4. The button colour follows only on a later timer
        /// tick from the cache.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x01);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x02);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x04);
        }

        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x08);
        }

        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x10);
        }

        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x20);
        }

        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x40);
        }

        private void BtRelay8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x80);
        }
        /// <summary>
        /// Offline action for relay 1 in register 5: enable bit 0x01, value bit 0x100. "None"
        /// clears only the enable bit and keeps the value bit. Nothing is written while allowwrite
        /// is false.
        /// </summary>
        private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay1.Text == "None")
                {
                    SetMaskValue(0x01, 0x00, 5);
                }
                if (TbOfflineActionRelay1.Text == "Relay On")
                {
                    // Sets both the enable and value bits: 0x0000 becomes 0x0101.
                    SetMaskValue(0x101, 0x101, 5);
                }
                if (TbOfflineActionRelay1.Text == "Relay Off")
                {
                    // Keeps the enable bit and clears the value bit: 0x0101 becomes 0x0001.
                    SetMaskValue(0x101, 0x01, 5);
                }
            }
        }

        /// <summary>
        /// Same scheme as relay 1, with enable bit 0x02 and value bit 0x200.
        /// </summary>
        private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay2.Text == "None")
                {
                    SetMaskValue(0x02, 0x00, 5);
                }
                if (TbOfflineActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(0x202, 0x202, 5);
                }
                if (TbOfflineActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(0x202, 0x02, 5);
                }
            }
        }

        /// <summary>
        /// Same scheme, with enable bit 0x04 and value bit 0x400.
        /// </summary>
        private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay3.Text == "None")
                {
                    SetMaskValue(0x04, 0x00, 5);
                }
                if (TbOfflineActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(0x404, 0x404, 5);
                }
                if (TbOfflineActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(0x404, 0x04, 5);
                }
            }
        }

        /// <summary>
        /// Same scheme, with enable bit 0x08 and value bit 0x800.
        /// </summary>
        private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbOfflineActionRelay4.Text == "None")
            {
                SetMaskValue(0x08, 0x00, 5);
            }
            if (TbOfflineActionRelay4.Text == "Relay On")
            {
                SetMaskValue(0x808, 0x808, 5);
            }
            if (TbOfflineActionRelay4.Text == "Relay Off")
            {
                SetMaskValue(0x808, 0x08, 5);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable bit 0x10 and value bit 0x1000.
        /// </summary>
        private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbOfflineActionRelay5.Text == "None")
            {
                SetMaskValue(0x10, 0x00, 5);
            }
            if (TbOfflineActionRelay5.Text == "Relay On")
            {
                SetMaskValue(0x1010, 0x1010, 5);
            }
            if (TbOfflineActionRelay5.Text == "Relay Off")
            {
                SetMaskValue(0x1010, 0x10, 5);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable bit 0x20 and value bit 0x2000.
        /// </summary>
        private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbOfflineActionRelay6.Text == "None")
            {
                SetMaskValue(0x20, 0x00, 5);
            }
            if (TbOfflineActionRelay6.Text == "Relay On")
            {
                SetMaskValue(0x2020, 0x2020, 5);
            }
            if (TbOfflineActionRelay6.Text == "Relay Off")
            {
                SetMaskValue(0x2020, 0x20, 5);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable bit 0x40 and value bit 0x4000.
        /// </summary>
        private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbOfflineActionRelay7.Text == "None")
            {
                SetMaskValue(0x40, 0x00, 5);
            }
            if (TbOfflineActionRelay7.Text == "Relay On")
            {
                SetMaskValue(0x4040, 0x4040, 5);
            }
            if (TbOfflineActionRelay7.Text == "Relay Off")
            {
                SetMaskValue(0x4040, 0x40, 5);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable bit 0x80 and value bit 0x8000.
        /// </summary>
        private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbOfflineActionRelay8.Text == "None")
            {
                SetMaskValue(0x80, 0x00, 5);
            }
            if (TbOfflineActionRelay8.Text == "Relay On")
            {
                SetMaskValue(0x8080, 0x8080, 5);
            }
            if (TbOfflineActionRelay8.Text == "Relay Off")
            {
                SetMaskValue(0x8080, 0x80, 5);
            }
            }
        }

        /// <summary>
        /// Start action for relay 1 uses two registers: enable bit 0x100 in register 6 and value
        /// bit 0x01 in register 7. "None" clears only the enable bit, so register 7 keeps the old
        /// value.
        /// </summary>
        private void TbStartActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbStartActionRelay1.Text == "None")
            {
                SetMaskValue(0x100, 0x0000, 6);
            }
            if (TbStartActionRelay1.Text == "Relay On")
            {
                // On and Off each make two separate read-modify-write cycles, enable first. If the
                // first read fails, the second write still runs.
                SetMaskValue(0x100, 0x100, 6);
                SetMaskValue(0x01, 0x01, 7);
            }
            if (TbStartActionRelay1.Text == "Relay Off")
            {
                SetMaskValue(0x100, 0x100, 6);
                SetMaskValue(0x01, 0x00, 7);
            }
            }
        }

        /// <summary>
        /// Same scheme as relay 1, with enable 0x200 in register 6 and value 0x02 in register 7.
        /// </summary>
        private void TbStartActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbStartActionRelay2.Text == "None")
            {
                SetMaskValue(0x200, 0x0000, 6);
            }
            if (TbStartActionRelay2.Text == "Relay On")
            {
                SetMaskValue(0x200, 0x200, 6);
                SetMaskValue(0x02, 0x02, 7);
            }
            if (TbStartActionRelay2.Text == "Relay Off")
            {
                SetMaskValue(0x200, 0x200, 6);
                SetMaskValue(0x02, 0x00, 7);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable 0x400 in register 6 and value 0x04 in register 7.
        /// </summary>
        private void TbStartActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbStartActionRelay3.Text == "None")
            {
                SetMaskValue(0x400, 0x0000, 6);
            }
            if (TbStartActionRelay3.Text == "Relay On")
            {
                SetMaskValue(0x400, 0x400, 6);
                SetMaskValue(0x04, 0x04, 7);
            }
            if (TbStartActionRelay3.Text == "Relay Off")
            {
                SetMaskValue(0x400, 0x400, 6);
                SetMaskValue(0x04, 0x00, 7);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable 0x800 in register 6 and value 0x08 in register 7.
        /// </summary>
        private void TbStartActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbStartActionRelay4.Text == "None")
            {
                SetMaskValue(0x800, 0x0000, 6);
            }
            if (TbStartActionRelay4.Text == "Relay On")
            {
                SetMaskValue(0x800, 0x800, 6);
                SetMaskValue(0x08, 0x08, 7);
            }
            if (TbStartActionRelay4.Text == "Relay Off")
            {
                SetMaskValue(0x800, 0x800, 6);
                SetMaskValue(0x08, 0x00, 7);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable 0x1000 in register 6 and value 0x10 in register 7.
        /// </summary>
        private void TbStartActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbStartActionRelay5.Text == "None")
            {
                SetMaskValue(0x1000, 0x0000, 6);
            }
            if (TbStartActionRelay5.Text == "Relay On")
            {
                SetMaskValue(0x1000, 0x1000, 6);
                SetMaskValue(0x10, 0x10, 7);
            }
            if (TbStartActionRelay5.Text == "Relay Off")
            {
                SetMaskValue(0x1000, 0x1000, 6);
                SetMaskValue(0x10, 0x00, 7);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable 0x2000 in register 6 and value 0x20 in register 7.
        /// </summary>
        private void TbStartActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbStartActionRelay6.Text == "None")
            {
                SetMaskValue(0x2000, 0x0000, 6);
            }
            if (TbStartActionRelay6.Text == "Relay On")
            {
                SetMaskValue(0x2000, 0x2000, 6);
                SetMaskValue(0x20, 0x20, 7);
            }
            if (TbStartActionRelay6.Text == "Relay Off")
            {
                SetMaskValue(0x2000, 0x2000, 6);
                SetMaskValue(0x20, 0x00, 7);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable 0x4000 in register 6 and value 0x40 in register 7.
        /// </summary>
        private void TbStartActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbStartActionRelay7.Text == "None")
            {
                SetMaskValue(0x4000, 0x0000, 6);
            }
            if (TbStartActionRelay7.Text == "Relay On")
            {
                SetMaskValue(0x4000, 0x4000, 6);
                SetMaskValue(0x40, 0x40, 7);
            }
            if (TbStartActionRelay7.Text == "Relay Off")
            {
                SetMaskValue(0x4000, 0x4000, 6);
                SetMaskValue(0x40, 0x00, 7);
            }
            }
        }

        /// <summary>
        /// Same scheme, with enable 0x8000 in register 6 and value 0x80 in register 7.
        /// </summary>
        private void TbStartActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            if (TbStartActionRelay8.Text == "None")
            {
                SetMaskValue(0x8000, 0x0000, 6);
            }
            if (TbStartActionRelay8.Text == "Relay On")
            {
                SetMaskValue(0x8000, 0x8000, 6);
                SetMaskValue(0x80, 0x80, 7);
            }
            if (TbStartActionRelay8.Text == "Relay Off")
            {
                SetMaskValue(0x8000, 0x8000, 6);
                SetMaskValue(0x80, 0x00, 7);
            }
            }
        }

        /// <summary>
        /// Writes a new address picked from the list into the low byte of register 3. Rejected or
        /// unparsable text is replaced by lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Both conditions cannot hold at once, so the XOR acts as OR and only 1 to 255
                    // is accepted. "0" and "300" are restored, "abc" throws FormatException and
                    // "40000" throws OverflowException; both exceptions are caught and restored.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort ne = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        // Mask 0xFF keeps the baud code in the high byte: 0x0D05 with address 7
                        // becomes 0x0D07.
                        SetMaskValue(0xFF, ne, 3);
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
        /// Saves the text on focus so a rejected entry can be undone.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Writes a typed address when Enter is pressed, with the same range check. Unlike the
        /// selection handler, it does not check allowwrite.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            {
                if (e.KeyCode == Keys.Enter)
                {
                    try
                    {
                        if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                        {
                            CbNewAddress.Text = lastvalue;
                        }
                        else
                        {
                            ushort ne = (ushort)Convert.ToInt16(CbNewAddress.Text);
                            SetMaskValue(0xFF, ne, 3);
                            lastvalue = CbNewAddress.Text;
                        }
                    }
                    catch (Exception)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every focus loss, so a value already written with Enter, or left unchanged, is
        /// written again. It does not check allowwrite.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, newaddress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Converts the selected rate to its code and writes it into the high byte of register 3,
        /// keeping the address byte.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") br = 0x0A;
                if (CbBaudrate.Text == "2400") br = 0x0B;
                if (CbBaudrate.Text == "4800") br = 0x0C;
                if (CbBaudrate.Text == "9600") br = 0x0D;
                if (CbBaudrate.Text == "19200") br = 0x0E;
                if (CbBaudrate.Text == "38400") br = 0x0F;
                if (CbBaudrate.Text == "57600") br = 0x10;
                if (CbBaudrate.Text == "115200") br = 0x11;
                // The code moves into the high byte: 9600 gives 0x0D, then 0x0D00, and with mask
                // 0xFF00 register 0x0D05 stays 0x0D05 while 0x0A05 becomes 0x0D05.
                ushort baudvalue = (ushort)(br << 8);
                SetMaskValue(0xFF00, baudvalue, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Locks the window to one size by making the minimum, maximum and current sizes equal.
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            Size = this.MinimumSize;
        }

        /// <summary>
        /// Saves the time text so a rejected entry can be restored.
        /// </summary>
        private void TbOfflineActionRelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = TbOfflineActionRelayTime.Text;
        }

        /// <summary>
        /// On Enter, writes the typed offline time into the low byte of register 6. Mask 0xFF keeps
        /// the start-action enable bits in the high byte.
        /// </summary>
        private void TbOfflineActionRelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // "300" fails the check and is restored. "-1" passes the check, but
                    // Convert.ToUInt16 throws, so it is restored by the catch. Any value from 0 to
                    // 255 is accepted even though the list only offers 1 to 10.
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
        /// Runs on every focus loss without checking allowwrite, so the current time is written
        /// again even when unchanged.
        /// </summary>
        private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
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

        /// <summary>
        /// Writes a time picked from the list, with the same range check as typed entry.
        /// </summary>
        private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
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
        /// Reads one register value from the cached blocks in FormMain.Blocks[channel]. In each
        /// long[,] block, row 0 holds the station, start register, length and error flag, and row 1
        /// holds the values. Row 2 at the same offset is read into StringValue.
        /// </summary>
        class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // The first block with a matching station that covers the register wins, and the
                // scan stops there.
                foreach (long[,] block in FormMain.Blocks[this.channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound excludes start+length. Example: a block starting at 3
                        // with length 9 matches registers 3..11.
                        if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
                        {
                            // The column is the offset from the block start: a block starting at 3
                            // gives register 5 from column 2.
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup for another register without touching the stored
            /// channel. When nothing matches, the previous values stay, so a later read can show an
            /// earlier register's value.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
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

        /// <summary>
        /// Edits this module's entry in FormMain.FormResume, which createresumedata added. Entries
        /// are matched by the string forms of channel and station address in row 0.
        /// </summary>
        class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Only the first matching entry is changed. statusindex addresses row 2, which has
            /// eight columns, so indexes 0 to 7 are valid. Without a match nothing changes.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] data in FormMain.FormResume)
                {
                    if (data[0, 0] == channel.ToString())
                    {
                        if (data[0, 1] == adress.ToString())
                        {
                            data[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes the first matching entry. Returning straight after the removal ends the
            /// enumeration before the collection is read again.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] data in FormMain.FormResume)
                {
                    if (data[0, 0] == channel.ToString())
                    {
                        if (data[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(data);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the last status text passed to Update, or null before any update.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
        
    }
}
