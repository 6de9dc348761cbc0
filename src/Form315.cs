/*
 * Shows and edits the settings of one eight-relay Modbus module on the channel taken from
 * FormTransferChannel.kanal, at the station address read from FormTransferChannel.adress when the
 * form loads. Loading reads holding registers 0–3 and 5–7 directly through a ModbusUpdateDriver
 * and fills the settings, offline-action and start-action controls from them. After that a timer
 * refreshes the relay, manual/value, uptime and EEPROM-write indicators from register blocks
 * cached in FormMain.Blocks, and copies each relay state into this module's row in
 * FormMain.FormResume. User edits go back as read-modify-write operations on one register at a
 * time, through SetMaskValue or SetNegativeValue. The allowwrite flag is cleared while settings
 * load, so that filling the combo boxes does not write back to the device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using graph_demo;

namespace Caldelio
{
    public partial class Form315 : Form
    {
      
        /// <summary>
        /// Variable for the most recent single-register request. It is replaced on every
        /// CreateAndRegisterVariables or CreateAndRegisterVariables100 call, so it only holds the
        /// register that was registered last.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register in the range most recently registered by
        /// CreateAndRegisterVariables100. Index 0 is the start address, so m100Variables[2] after a
        /// (5, 3) call is register 7.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item wrapping mStatus. UpdateItem and WriteItem act on this item, so it must be
        /// the item from the latest registration before any read or write.
        /// </summary>
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        /// <summary>
        /// Firmware values that readfirmware treats as supported; here only the value 1.
        /// </summary>
        List<int> fwlist = new List<int> { 1 };
        /// <summary>
        /// Modbus driver bound to the channel object chosen in CreateAndOpenChannelAndDriver. All
        /// direct register traffic of the form goes through it.
        /// </summary>
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out parameter that receives the quality flags of the last GetInt64 call.
        /// SetMaskValue passes it back unchanged when it writes.
        /// </summary>
        RuntimeValueAttributes attributes;

        /// <summary>
        /// Gate for every write-on-change handler. It is false while readsettings fills controls
        /// and true afterwards, so only user changes reach the device.
        /// </summary>
        bool allowwrite;
        /// <summary>
        /// Baud rate code, from 10 for 1200 to 17 for 115200. It is held in the high byte of
        /// register 3 and shared between readbaudrate and CbBaudrate_SelectedIndexChanged.
        /// </summary>
        int br;
        /// <summary>
        /// Index into FormMain.COMCHANNEL, the FormTransferChannel channel arrays, FormMain.Blocks
        /// and the summary rows.
        /// </summary>
        int channel;
        /// <summary>
        /// Station address used for every Modbus request and cache lookup. It is set from
        /// FormTransferChannel.adress in Form315_Load.
        /// </summary>
        int realadresamodulu315;
        /// <summary>
        /// Address stored in the low byte of register 3 on the device. It can differ from
        /// realadresamodulu315 until the module restarts with it.
        /// </summary>
        int readadresamodulu315;
        /// <summary>
        /// Scratch value for SetMaskValue and readbaudrate.
        /// </summary>
        long longvalue;
        /// <summary>
        /// Scratch value in the timer tick. It first holds the low uptime word and later the first
        /// EEPROM counter.
        /// </summary>
        long uptime;
        /// <summary>
        /// Text to restore when input in CbNewAddress or TbOfflineActionRelayTime is rejected. Both
        /// controls share this one field, and each sets it when it gets focus.
        /// </summary>
        string lastvalue;
       
        public Form315(FormTransferChannel frmTransfer)
        {
            // The channel must be set before CreateAndOpenChannelAndDriver runs, because that
            // method uses it to index FormMain.COMCHANNEL and the channel arrays.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // The driver is created in the constructor but makes no requests yet. The station
            // address is only known once Form315_Load sets realadresamodulu315.
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Reads one holding register, clears the bits in mask, ORs in setvalue and writes the
        /// register back. Bits outside mask keep their device value. setvalue is ORed exactly as
        /// given, so callers pass values that lie within mask. With mask 0 and setvalue 0 the
        /// register is written back unchanged.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // A fresh variable is registered on every call, so the read below fetches the current
            // device value instead of a stale one.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            // On a hardware error the user is told, and nothing is written, so a bad read cannot
            // be written back as zeros.
            if ((attributes.Quality & CommunicationQualities.HW_ERROR) == CommunicationQualities.HW_ERROR)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                return;
            }
            // Example: register 5 holds 0x0101 and Relay 1 is switched to "Relay Off" with mask
            // 257 (0x101) and setvalue 1. 0x0101 & ~0x0101 = 0, then 0 | 1 = 0x0001.
            longvalue &= ~mask;
            longvalue |= setvalue;
            // The value is stored as ScaledCalibrated and then sent through WriteItem, using the
            // WriteMultipleRegisters code set during registration.
            mStatus.SetInt64Value(ValueSelection.ScaledCalibrated, longvalue, attributes);
            mDriver.WriteItem(mStatusItem);
            return;
        }
        /// <summary>
        /// Toggles the bits of mask in one register. The relay buttons call it with one bit each on
        /// register 4.
        /// </summary>
        private void SetNegativeValue(long mask, int address)
        {
            // Locks the form object for the whole read-toggle-write, so another caller that also
            // locks the form cannot interleave its own read and write of the same register.
            Monitor.Enter(this);
            CreateAndRegisterVariables(address);
            mDriver.UpdateItem(mStatusItem);
            Int64 tempValue = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            if ((attributes.Quality & CommunicationQualities.HW_ERROR) == CommunicationQualities.HW_ERROR)
            {
                // The lock is released on this early return as well as at the end. Any new exit
                // path must also call Monitor.Exit.
                Monitor.Exit(this);
                return;
            }
            // If any masked bit is set, all masked bits are cleared; otherwise they are set.
            // Example: register 4 = 0x05 and mask 4 gives 0x05 & 4 = 4 > 0, so the result is 0x01.
            if ((tempValue & mask) > 0)
            {
                tempValue &= ~mask;
            }
            else
            {
                tempValue |= mask;
            }
            mStatus.SetInt64Value(ValueSelection.ScaledCalibrated, tempValue, attributes);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
        }
        /// <summary>
        /// Chooses the channel object by the type string in FormMain.COMCHANNEL[channel, 0].
        /// "Serial" uses the serial channel array; "TCPGate" and "TCP" both use the TCP channel
        /// array. The type must be one of these three, because the timeout line after the checks
        /// dereferences mDriver. The timeout comes from FormTransferChannel.timeout, in
        /// milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0]== "Serial")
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
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        /// <summary>
        /// Registers a single holding register, given by its number, for both reading and writing,
        /// and makes mStatus and mStatusItem point at it. Each call hands a new one-item list to
        /// the driver.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable(
                "",
                "",
                ValueAccess.ReadWrite,
                0,
                System.Guid.Empty
                );
            UpdaterItemsList mList = new UpdaterItemsList();
            ModbusHWAddress mModbusAddress = new ModbusHWAddress();
            // Convert.ToByte throws on addresses above 255, so the station address must fit in one
            // byte.
            mModbusAddress.StationNumber = Convert.ToByte(realadresamodulu315);
            mModbusAddress.AnalogType = AnalogType.Word;   //Word
            mModbusAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;   //ReadHoldingRegister
            mModbusAddress.ReadStartingAddress = register;
            // Exactly one 16-bit word is read. Word values therefore range from 0 to 65535.
            mModbusAddress.ReadQuantityInputs = 1; // Default DI - 1, Default AI - 2
            mModbusAddress.WriteStartingAddress = register;
            // Writes go to the same register that was read, which is what lets SetMaskValue do a
            // read-modify-write.
            mModbusAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = mModbusAddress;
            mStatusItem = new UpdaterItem(mStatus);
            mList.Add(mStatusItem);
            mDriver.RegisterData(mList);
        }
        /// <summary>
        /// Registers length consecutive holding registers starting at startadress, one variable
        /// each, in a single list. mStatus and mStatusItem share the address of the first register.
        /// Callers update mStatusItem and then read the values from the entries of m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mList = new UpdaterItemsList();
            for (int i=0; i< length;i++)
            {
                // Only the first pass creates mStatus, so mStatusItem refers to the start address
                // of the range.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable(
                    "M200 Stavy",
                    "",
                    ValueAccess.ReadWrite,
                    0,
                    System.Guid.Empty
                    );
                }
                m100Variables[i] = new Int64CommunicationVariable(
                    Convert.ToString(i),
                    "",
                    ValueAccess.ReadWrite,
                    0,
                    System.Guid.Empty
                    );
                ModbusHWAddress mModbusAddress = new ModbusHWAddress();
                mModbusAddress.StationNumber = Convert.ToByte(realadresamodulu315);
                mModbusAddress.AnalogType = AnalogType.Word;   //Word
                mModbusAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;   //ReadHoldingRegister
                mModbusAddress.ReadStartingAddress = startadress + i;
                // Each item's read quantity stretches to the end of the range. For (5, 3): item 0
                // reads 5 with quantity 3, item 1 reads 6 with quantity 2, and item 2 reads 7 with
                // quantity 1.
                mModbusAddress.ReadQuantityInputs = length - i; // Default DI - 1, Default AI - 2
                if (i == 0)
                {
                    // mStatus and m100Variables[0] receive the same address object, so both
                    // describe the first register.
                    mStatus.CommunicationParameters = mModbusAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    mList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = mModbusAddress;
                UpdaterItem mStatusItem100 = new UpdaterItem(m100Variables[i]);
                mList.Add(mStatusItem100);
            }
            mDriver.RegisterData(mList);
        }
        /// <summary>
        /// Reloads every setting from the device in a fixed order. readaddress must run before
        /// GbInitialization is checked, and readusermode sets visibility before the combo boxes are
        /// filled.
        /// </summary>
        private void readsettings()
        {
            // Cleared first, because assigning Text to the DropDownList combo boxes raises
            // SelectedIndexChanged. Without this, every loaded value would be written straight
            // back.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Example: with address 2 the initialization group stays visible for service users but
            // is disabled. It is left as it is when the address is 1 or lower.
            if (realadresamodulu315 > 1)
            {
                GbInitialization.Enabled = false;
            }
            // readfirmware may show an error and return early, but the remaining reads still run,
            // and writes are enabled again either way.
            allowwrite = true;
        }
        /// <summary>
        /// Reads register 1 and shows it in decimal and hexadecimal. The box turns green when the
        /// value is in fwlist and red otherwise, or red with "Read error!" when the read reports
        /// HW_ERROR.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1,1);
            mDriver.UpdateItem(mStatusItem);
            int value = (int)m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            // A read error stops here, so the value text and the supported/unsupported checks
            // below are skipped.
            if ((attributes.Quality & CommunicationQualities.HW_ERROR) == CommunicationQualities.HW_ERROR)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // An unsupported value still gets displayed after the warning dialog; only the colour
            // and the tooltip differ.
            if (fwlist.Contains(value))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Example: a value of 26 is shown as "26 (1A)".
            TbFirmwareHex.Text = Convert.ToString(value) + " (" + String.Format("{0:X}", value) + ")";
        }

        /// <summary>
        /// Reads register 0 and shows it as decimal with hex in brackets. The box is grey only for
        /// 49 and red for any other value. No quality check is made here.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long temp = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            // Case 49 M315
            if (temp == 49)
            {
                string[] title = this.Text.Split('(');
                LbModul.Text = "Module id:";
                // Example: 49 is shown as "49 (31)".
                TbModulHexa.Text = Convert.ToString(temp) + " (" + String.Format("{0:X}", temp) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(temp) + " (" + String.Format("{0:X}", temp) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            } 
        }
        /// <summary>
        /// Reads registers 2 and 3 in one range. The address shown is the low byte of register 3,
        /// and bit 0x100 of register 2 marks the INIT state.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long temp = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            long temp2 = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes);
            // Example: register 3 = 0x0D05 gives 0x0D05 & 0xFF = 5. The high byte, 0x0D, is the
            // baud rate code used by readbaudrate.
            readadresamodulu315 = Convert.ToInt32(temp2 & 0xFF);
            // In the INIT state the box is yellow and the mismatch check below is skipped.
            if ((temp & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu315) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu315);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red means the stored address differs from the address the form is talking to,
                // for example after a new address was written but the module has not restarted
                // yet.
                if (readadresamodulu315 != realadresamodulu315)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // This assignment happens while allowwrite is false, so
            // CbNewAddress_SelectedIndexChanged does not write it back.
            CbNewAddress.Text = Convert.ToString(readadresamodulu315);
        }
        /// <summary>
        /// Decodes the high byte of register 3 into a baud rate. Codes 10–17 map in order onto the
        /// eight CbBaudrate entries; any other code leaves the text alone and turns the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3,1);
            mDriver.UpdateItem(mStatusItem);
            this.CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            // Example: register 3 = 0x0D05 gives (0x0D05 & 0xFF00) >> 8 = 13, which is shown as
            // "9600".
            br = Convert.ToInt16((longvalue & 0xFF00)>>8);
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
            else
                this.CbBaudrate.BackColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// Sets the window size and which groups are shown, based on FormMain.programuser. "lite"
        /// gets the compact 310×300 view with outputs disabled, "service" gets 735×415 with the
        /// initialization group, and "user" gets 735×300 without it. Any other value leaves the
        /// layout from the designer.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                GbInitialization.Visible = false;
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
                this.GbDigitalOutputs.Enabled = false;
            }
            if (FormMain.programuser == "service")
            {
                this.PbMinSize.Visible = true;
                this.GbDigitalOutputs.Enabled = true;
                this.GbInitialization.Visible = true;
                this.GbOfflineAction.Visible = true;
                this.GbStartAction.Visible = true;
                this.GbInitialization.Visible = true;
                ChangeFormSize(735, 415);
                this.PbMinSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                this.PbMinSize.Visible = true;
                this.GbDigitalOutputs.Enabled = true;
                this.GbInitialization.Visible = false;
                this.GbOfflineAction.Visible = true;
                this.GbStartAction.Visible = true;
                ChangeFormSize(735, 300);
            }
        }
        /// <summary>
        /// Reads registers 5–7 and sets the 16 action combo boxes. For each relay n (bit index
        /// 0–7), bit n of register 5 enables the offline action and bit n+8 chooses On or Off. Bit
        /// n+8 of register 6 enables the start action and bit n of register 7 chooses On or Off.
        /// The low byte of register 6 is the offline time.
        /// </summary>
        private void readnastaveni()
        {
            // The lock taken here is not released inside this method, so the form stays locked by
            // the UI thread after the first load.
            Monitor.Enter(this);
            CreateAndRegisterVariables100(5, 3);
            mDriver.UpdateItem(mStatusItem);
            long value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            // The order matters: On/Off are assigned first and "None" is assigned last, so a
            // cleared enable bit wins. Example: register 5 = 0x0100 sets Relay 1 to "Relay On",
            // then bit 0x1 is 0 and it ends as "None".
            if ((value & 0x100) > 0)
            {
                this.TbOfflineActionRelay1.Text = "Relay On";
            }
            if ((value & 0x200) > 0)
            {
                this.TbOfflineActionRelay2.Text = "Relay On";
            }
            if ((value & 0x400) > 0)
            {
                this.TbOfflineActionRelay3.Text = "Relay On";
            }
            if ((value & 0x800) > 0)
            {
                this.TbOfflineActionRelay4.Text = "Relay On";
            }
            if ((value & 0x1000) > 0)
            {
                this.TbOfflineActionRelay5.Text = "Relay On";
            }
            if ((value & 0x2000) > 0)
            {
                this.TbOfflineActionRelay6.Text = "Relay On";
            }
            if ((value & 0x4000) > 0)
            {
                this.TbOfflineActionRelay7.Text = "Relay On";
            }
            if ((value & 0x8000) > 0)
            {
                this.TbOfflineActionRelay8.Text = "Relay On";
            }
            //--------------------------------------------------
            if ((value & 0x100) == 0)
            {
                this.TbOfflineActionRelay1.Text = "Relay Off";
            }
            if ((value & 0x200) == 0)
            {
                this.TbOfflineActionRelay2.Text = "Relay Off";
            }
            if ((value & 0x400) == 0)
            {
                this.TbOfflineActionRelay3.Text = "Relay Off";
            }
            if ((value & 0x800) == 0)
            {
                this.TbOfflineActionRelay4.Text = "Relay Off";
            }
            if ((value & 0x1000) == 0)
            {
                this.TbOfflineActionRelay5.Text = "Relay Off";
            }
            if ((value & 0x2000) == 0)
            {
                this.TbOfflineActionRelay6.Text = "Relay Off";
            }
            if ((value & 0x4000) == 0)
            {
                this.TbOfflineActionRelay7.Text = "Relay Off";
            }
            if ((value & 0x8000) == 0)
            {
                this.TbOfflineActionRelay8.Text = "Relay Off";
            }
            //---------------------------------------------------
            if ((value & 0x1) == 0)
            {
                // The low-byte enable bits of register 5 decide "None" for the offline actions and
                // override the On/Off text set above.
                this.TbOfflineActionRelay1.Text = "None";
            }
            if ((value & 0x2) == 0)
            {
                this.TbOfflineActionRelay2.Text = "None";
            }
            if ((value & 0x4) == 0)
            {
                this.TbOfflineActionRelay3.Text = "None";
            }
            if ((value & 0x8) == 0)
            {
                this.TbOfflineActionRelay4.Text = "None";
            }
            if ((value & 0x10) == 0)
            {
                this.TbOfflineActionRelay5.Text = "None";
            }
            if ((value & 0x20) == 0)
            {
                this.TbOfflineActionRelay6.Text = "None";
            }
            if ((value & 0x40) == 0)
            {
                this.TbOfflineActionRelay7.Text = "None";
            }
            if ((value & 0x80) == 0)
            {
                this.TbOfflineActionRelay8.Text = "None";
            }
            // m100Variables[2] is register 7; its low byte carries the On/Off choice for the start
            // actions.
            value = m100Variables[2].GetInt64(ValueSelection.Raw, out attributes);
            if ((value & 0x1 )> 0)
            {
                this.TbStartActionRelay1.Text = "Relay On";
            }
            if ((value & 0x2) > 0)
            {
                this.TbStartActionRelay2.Text = "Relay On";
            }
            if ((value & 0x4) > 0)
            {
                this.TbStartActionRelay3.Text = "Relay On";
            }
            if ((value & 0x8) > 0)
            {
                this.TbStartActionRelay4.Text = "Relay On";
            }
            if ((value & 0x10) > 0)
            {
                this.TbStartActionRelay5.Text = "Relay On";
            }
            if ((value & 0x20) > 0)
            {
                this.TbStartActionRelay6.Text = "Relay On";
            }
            if ((value & 0x40) > 0)
            {
                this.TbStartActionRelay7.Text = "Relay On";
            }
            if ((value & 0x80) > 0)
            {
                this.TbStartActionRelay8.Text = "Relay On";
            }
            //---------------------------------------------------
            if ((value & 0x1) == 0)
            {
                this.TbStartActionRelay1.Text = "Relay Off";
            }
            if ((value & 0x2) == 0)
            {
                this.TbStartActionRelay2.Text = "Relay Off";
            }
            if ((value & 0x4) == 0)
            {
                this.TbStartActionRelay3.Text = "Relay Off";
            }
            if ((value & 0x8) == 0)
            {
                this.TbStartActionRelay4.Text = "Relay Off";
            }
            if ((value & 0x10) == 0)
            {
                this.TbStartActionRelay5.Text = "Relay Off";
            }
            if ((value & 0x20) == 0)
            {
                this.TbStartActionRelay6.Text = "Relay Off";
            }
            if ((value & 0x40) == 0)
            {
                this.TbStartActionRelay7.Text = "Relay Off";
            }
            if ((value & 0x80) == 0)
            {
                this.TbStartActionRelay8.Text = "Relay Off";
            }
            // m100Variables[1] is register 6. Its high byte holds the start-action enable bits,
            // and those are applied last so that "None" overrides.
            value = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes);
            // Example: register 6 = 0x0305 shows time 5, and relays 1 and 2 keep their start
            // action while relays 3–8 become "None".
            this.TbOfflineActionRelayTime.Text = Convert.ToString(value & 0xff);
            if ((value & 0x100) == 0)
            {
                this.TbStartActionRelay1.Text = "None";
            }
            if ((value & 0x200) == 0)
            {
                this.TbStartActionRelay2.Text = "None";
            }
            if ((value & 0x400) == 0)
            {
                this.TbStartActionRelay3.Text = "None";
            }
            if ((value & 0x800) == 0)
            {
                this.TbStartActionRelay4.Text = "None";
            }
            if ((value & 0x1000) == 0)
            {
                this.TbStartActionRelay5.Text = "None";
            }
            if ((value & 0x2000) == 0)
            {
                this.TbStartActionRelay6.Text = "None";
            }
            if ((value & 0x4000) == 0)
            {
                this.TbStartActionRelay7.Text = "None";
            }
            if ((value & 0x8000) == 0)
            {
                this.TbStartActionRelay8.Text = "None";
            }
        }
        /// <summary>
        /// Sets bit 0 of register 2, rewrites register 3 with its current value, and then reports
        /// that the write is done. The wording of the message says a restart applies the new
        /// address and baud rate.
        /// </summary>
        private void writealltoeeprom()
        {
            // The timer is paused because the modal message box keeps pumping messages, so ticks
            // could otherwise run while the dialog is open.
            ReadingTimer.Enabled = false;
            // Mask 1 with value 1 sets only bit 0 of register 2 and leaves its other bits as read.
            SetMaskValue(1, 1, 2);
            // Mask 0 removes no bits and ORs in nothing, so register 3 is read and written back as
            // it is.
            SetMaskValue(0, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        //------------------------------------------------------------------
        #region Events
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Reads come from the cached blocks in FormMain.Blocks, not from the device. The error
            // flag of the block that holds register 3 decides the connection status. If no block
            // matches, ErrorValue stays 0 and LongValue stays 0, so the status reads
            // "Connected..." and all indicators show off.
            Register regContainer = new Register(channel, realadresamodulu315, 3);
            Register initContainer = new Register(channel, realadresamodulu315, 2);
            Popis popContainer = new Popis();
            // Only the value 1 counts as an error; any other flag value shows "Connected...".
            bool dataError = regContainer.ErrorValue == 1 ? true : false;
            if (dataError)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of register 2, as cached, shows or hides the INIT indicator.
            if ((initContainer.LongValue & 0x100) == 0)
            {
                this.toolStripStatusINIT.Visible = false;
            }
            else
            {
                this.toolStripStatusINIT.Visible = true;
            }
            // The same Register object is reused with Update. Bits 0–7 of cached register 5 colour
            // relay buttons 1–8 and write "1" or "0" into summary slots 0–7.
            regContainer.Update(channel, realadresamodulu315, 5);
            if ((regContainer.LongValue & 0x1) > 0)
            {
                //relay1 true         
                this.BtRelay1.BackColor = Color.LightGreen;
                // This fills row[2, 0] of this module's FormResume row, which createresumedata
                // created with room for eight states.
                popContainer.Update(channel, realadresamodulu315, "1", 0);
            }
            else
            {
                //relay1 false
                this.BtRelay1.BackColor = Color.Empty;
                popContainer.Update(channel, realadresamodulu315, "0", 0);
            }
            if ((regContainer.LongValue & 0x2) > 0)
            {
                //relay2 true         
                this.BtRelay2.BackColor = Color.LightGreen;
                popContainer.Update(channel, realadresamodulu315, "1", 1);
            }
            else
            {
                //relay2 false
                this.BtRelay2.BackColor = Color.Empty;
                popContainer.Update(channel, realadresamodulu315, "0", 1);
            }
            if ((regContainer.LongValue & 0x4) > 0)
            {
                //relay3 true         
                this.BtRelay3.BackColor = Color.LightGreen;
                popContainer.Update(channel, realadresamodulu315, "1", 2);
            }
            else
            {
                //relay3 false
                popContainer.Update(channel, realadresamodulu315, "0", 2);
                this.BtRelay3.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x8) > 0)
            {
                //relay4 true         
                this.BtRelay4.BackColor = Color.LightGreen;
                popContainer.Update(channel, realadresamodulu315, "1", 3);
            }
            else
            {
                //relay4 false
                this.BtRelay4.BackColor = Color.Empty;
                popContainer.Update(channel, realadresamodulu315, "0", 3);
            }
            if ((regContainer.LongValue & 0x10) > 0)
            {
                //relay5 true         
                this.BtRelay5.BackColor = Color.LightGreen;
                popContainer.Update(channel, realadresamodulu315, "1", 4);
            }
            else
            {
                //relay5 false
                this.BtRelay5.BackColor = Color.Empty;
                popContainer.Update(channel, realadresamodulu315, "0", 4);
            }
            if ((regContainer.LongValue & 0x20) > 0)
            {
                //relay6 true         
                this.BtRelay6.BackColor = Color.LightGreen;
                popContainer.Update(channel, realadresamodulu315, "1", 5);
            }
            else
            {
                //relay6 false
                this.BtRelay6.BackColor = Color.Empty;
                popContainer.Update(channel, realadresamodulu315, "0", 5);
            }
            if ((regContainer.LongValue & 0x40) > 0)
            {
                //relay7 true         
                this.BtRelay7.BackColor = Color.LightGreen;
                popContainer.Update(channel, realadresamodulu315, "1", 6);
            }
            else
            {
                //relay7 false
                this.BtRelay7.BackColor = Color.Empty;
                popContainer.Update(channel, realadresamodulu315, "0", 6);
            }
            if ((regContainer.LongValue & 0x80) > 0)
            {
                //relay8 true         
                this.BtRelay8.BackColor = Color.LightGreen;
                popContainer.Update(channel, realadresamodulu315, "1", 7);
            }
            else
            {
                //relay8 false
                this.BtRelay8.BackColor = Color.Empty;
                popContainer.Update(channel, realadresamodulu315, "0", 7);
            }

            // In cached register 9, the low byte drives the manual indicators 1–8 and the high
            // byte, bits 0x100–0x8000, drives the value indicators 1–8.
            regContainer.Update(channel, realadresamodulu315, 9);

            if ((regContainer.LongValue & 0x1) > 0)
            {
                //BtmanualOC1 true         
                this.BtmanualOC1.BackColor = Color.LightGreen;
            }
            else
            {
                //BtmanualOC1 false
                this.BtmanualOC1.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x2) > 0)
            {
                //BtmanualOC2 true         
                this.BtmanualOC2.BackColor = Color.LightGreen;
            }
            else
            {
                //BtmanualOC2 false
                this.BtmanualOC2.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x4) > 0)
            {
                //BtmanualOC3 true         
                this.BtmanualOC3.BackColor = Color.LightGreen;
            }
            else
            {
                //BtmanualOC3 false
                this.BtmanualOC3.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x8) > 0)
            {
                //BtmanualOC4 true         
                this.BtmanualOC4.BackColor = Color.LightGreen;
            }
            else
            {
                //BtmanualOC4 false
                this.BtmanualOC4.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x10) > 0)
            {
                //BtmanualOC5 true         
                this.BtmanualOC5.BackColor = Color.LightGreen;
            }
            else
            {
                //BtmanualOC5 false
                this.BtmanualOC5.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x20) > 0)
            {
                //BtmanualOC6 true         
                this.BtmanualOC6.BackColor = Color.LightGreen;
            }
            else
            {
                //BtmanualOC6 false
                this.BtmanualOC6.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x40) > 0)
            {
                //BtmanualOC7 true         
                this.BtmanualOC7.BackColor = Color.LightGreen;
            }
            else
            {
                //BtmanualOC7 false
                this.BtmanualOC7.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x80) > 0)
            {
                //BtmanualOC8 true         
                this.BtmanualOC8.BackColor = Color.LightGreen;
            }
            else
            {
                //BtmanualOC8 false
                this.BtmanualOC8.BackColor = Color.Empty;
            }
            //-----------------------------------------------------
            if ((regContainer.LongValue & 0x100) > 0)
            {
                //BtOC1 true         
                this.BtValueOC1.BackColor = Color.LightGreen;
            }
            else
            {
                //BtOC1 false
                this.BtValueOC1.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x200) > 0)
            {
                //BtOC2 true         
                this.BtValueOC2.BackColor = Color.LightGreen;
            }
            else
            {
                //BtOC2 false
                this.BtValueOC2.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x400) > 0)
            {
                //BtOC3 true         
                this.BtValueOC3.BackColor = Color.LightGreen;
            }
            else
            {
                //BtOC3 false
                this.BtValueOC3.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x800) > 0)
            {
                //BtOC4 true         
                this.BtValueOC4.BackColor = Color.LightGreen;
            }
            else
            {
                //BtOC4 false
                this.BtValueOC4.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x1000) > 0)
            {
                //BtOC5 true         
                this.BtValueOC5.BackColor = Color.LightGreen;
            }
            else
            {
                //BtOC5 false
                this.BtValueOC5.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x2000) > 0)
            {
                //BtOC6 true         
                this.BtValueOC6.BackColor = Color.LightGreen;
            }
            else
            {
                //BtOC6 false
                this.BtValueOC6.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x4000) > 0)
            {
                //BtOC7 true         
                this.BtValueOC7.BackColor = Color.LightGreen;
            }
            else
            {
                //BtOC7 false
                this.BtValueOC7.BackColor = Color.Empty;
            }
            if ((regContainer.LongValue & 0x8000) > 0)
            {
                //BtOC8 true         
                this.BtValueOC8.BackColor = Color.LightGreen;
            }
            else
            {
                //BtOC8 false
                this.BtValueOC8.BackColor = Color.Empty;
            }
            // Uptime is the 32-bit number formed from register 10 (low word) and register 11 (high
            // word).
            regContainer.Update(channel, realadresamodulu315, 10);
            uptime = Convert.ToInt64(regContainer.LongValue);
           
            regContainer.Update(channel, realadresamodulu315, 11);
            // Example: register 10 = 5 and register 11 = 2 gives 5 + (2 << 16) = 5 + 131072 =
            // 131077.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(regContainer.LongValue << 16));
            
            regContainer.Update(channel, realadresamodulu315, 12);
            uptime = Convert.ToInt64(regContainer.LongValue);
            regContainer.Update(channel, realadresamodulu315, 13);
            // Shows cached register 12 and register 13 as "r12/r13". Example: 40 and 100000 are
            // shown as "40/100000".
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(uptime) +"/"+ Convert.ToString(regContainer.LongValue);
        }
        /// <summary>
        /// Sets the address, loads the settings, adds the summary row and only then starts the
        /// timer, so that ticks have a FormResume row to update.
        /// </summary>
        private void Form315_Load(object sender, EventArgs e)
        {
            // Must come before readsettings, because every Modbus request uses this value as its
            // station number.
            realadresamodulu315 = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Stops the timer first so that no tick runs against the summary row after it is removed.
        /// It then passes the address to frmTransfer.BlockRemove and drops this module's FormResume
        /// row.
        /// </summary>
        private void Form315_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu315);
            Popis popClosing = new Popis();
            popClosing.Remove(channel, realadresamodulu315);
        }
        /// <summary>
        /// KeyPreview is set on the form, so these keys work while any child control has focus. F5
        /// reloads the settings, F8 writes to EEPROM and F1 opens help.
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
                // Opens help topic "400" in modcomtool.chm from the application's start folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }

        }
        /// <summary>
        /// Adds a 3×8 summary row: row 0 holds channel, address, window title and the relay count
        /// "8", row 1 holds relay names, and row 2 starts as nulls. Popis.Update fills row 2 on
        /// each tick and finds the row by its channel and address strings.
        /// </summary>
        private void createresumedata()
        {
            //resume zostavy
            string[,] row = new string[3, 8];
            row[0, 0] = channel.ToString();
            row[0, 1] = realadresamodulu315.ToString();
            row[0, 2] = this.Text;
            row[0, 3] = "8";
            row[1, 0] = "Relay1";
            row[1, 1] = "Relay2";
            row[1, 2] = "Relay3";
            row[1, 3] = "Relay4";
            row[1, 4] = "Relay5";
            row[1, 5] = "Relay6";
            row[1, 6] = "Relay7";
            row[1, 7] = "Relay8";
            // A second form for the same channel and address would add a second row, but Popis
            // only updates and removes the first match.
            FormMain.FormResume.Add(row);
        }
        #endregion
        //button settings
        #region button settings
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            // Does the same as F8 and the menu item.
            writealltoeeprom();
        }
        /// <summary>
        /// Writes 16 to register 2, reads it back, and reports success when bit 0x400 is set. On
        /// success all settings are reloaded.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText(System.Environment.NewLine);
            TbInitialization.AppendText("Initializating eeprom..." + System.Environment.NewLine);
            long data = 16; //set bit 4 = initialization eeprom
            // The register is registered but not read before the write, so the value taken from
            // mStatus below is replaced by data anyway.
            CreateAndRegisterVariables(2);  
            long hwTempValue = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            // This replaces the whole register with 16, not just one bit; every other bit of
            // register 2 is written as 0.
            hwTempValue = data;
            mStatus.SetInt64Value(ValueSelection.ScaledCalibrated, hwTempValue, attributes);
            mDriver.WriteItem(mStatusItem);
            // Registers again so the read-back uses a fresh variable instead of the value that was
            // just written.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            string temp = mStatus.GetInt64(ValueSelection.Raw, out attributes,ValueTransformation.NoTransformation).ToString();
            // Example: a read-back of 0x0410 has 0x0410 & 0x0400 = 0x400 > 0, so it is reported as
            // OK.
            if ((Convert.ToInt32(temp) & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!" + System.Environment.NewLine);
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!" + System.Environment.NewLine);
            }
        }
        #endregion
        //side main menu
        #region main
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
            FormGraph frmGraph = new FormGraph();
            frmGraph.Show();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the module label text, address and channel. The final false opens the list
            // form in create mode; the open-file handler below passes true.
            FormRegisterList frmRegisterList = new FormRegisterList(frmTransfer, this.LbModul.Text, realadresamodulu315, channel, false);
            frmRegisterList.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmRegisterList = new FormRegisterList(frmTransfer, this.LbModul.Text, realadresamodulu315, channel, true);
            frmRegisterList.Show();
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }
        #endregion
        #region picturebox
        /// <summary>
        /// Widens the window to 735×300 and hides the initialization group. For service users it
        /// grows to 735×415 and shows the group again.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(735, 300);
            this.PbMaxSize.Visible = false;
            this.PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = true;
                ChangeFormSize(735, 415);
            }
        }
        /// <summary>
        /// Shrinks the window to 310×300 so only the first two groups fit, and swaps which picture
        /// box is visible.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            this.PbMaxSize.Visible = true;
            this.PbMinSize.Visible = false;
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = false;
            }    
        }
        #endregion
        //Tlačítka relé
        #region Relay
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            // Each relay button toggles its own bit of register 4: relay 1 uses 1, relay 2 uses 2,
            // and so on up to relay 8 with 128.
            this.SetNegativeValue(1, 4);
        }
        private void BtRelay2_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(2, 4);
        }
        private void BtRelay3_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(4, 4);
        }
        private void BtRelay4_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(8, 4);
        }
        private void BtRelay5_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(16, 4);
        }
        private void BtRelay6_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(32, 4);
        }
        private void BtRelay7_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(64, 4);
        }
        private void BtRelay8_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(128, 4);
        }
        #endregion
        #region Combobox OfflineActionOut+StartActionOut
        //selectedindexchanged offline
        private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes register 5 for relay 1. Bit 0 enables the offline action and bit 8 (256)
            // chooses On; 257 is both bits together. The other seven handlers follow the same
            // pattern with the bits shifted by relay number.
            if (allowwrite == true)
            {
                if (this.TbOfflineActionRelay1.Text == "None")
                {
                    // "None" clears only the enable bit, so the On/Off bit keeps whatever value it
                    // had.
                    SetMaskValue(1, 0, 5);
                }
                if (this.TbOfflineActionRelay1.Text == "Relay On")
                {
                    // Sets both bits. Example: 0x0000 becomes 0x0101.
                    SetMaskValue(257, 257, 5);
                }
                if (this.TbOfflineActionRelay1.Text == "Relay Off")
                {
                    // Keeps the enable bit and clears the On bit. Example: 0x0101 becomes 0x0001.
                    SetMaskValue(257, 1, 5);
                }
            }
        }
        private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbOfflineActionRelay2.Text == "None")
                {
                    SetMaskValue(2, 0, 5);
                }
                if (this.TbOfflineActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(514, 514, 5);
                }
                if (this.TbOfflineActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(514, 2, 5);
                }
            }

        }
        private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbOfflineActionRelay3.Text == "None")
                {
                    SetMaskValue(4, 0, 5);
                }
                if (this.TbOfflineActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(1028, 1028, 5);
                }
                if (this.TbOfflineActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(1028, 4, 5);
                }
            }
        }
        private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbOfflineActionRelay4.Text == "None")
                {
                    SetMaskValue(8, 0, 5);
                }
                if (this.TbOfflineActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(2056, 2056, 5);
                }
                if (this.TbOfflineActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(2056, 8, 5);
                }
            }
        }
        private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbOfflineActionRelay5.Text == "None")
                {
                    SetMaskValue(16, 0, 5);
                }
                if (this.TbOfflineActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(4112, 4112, 5);
                }
                if (this.TbOfflineActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(4112, 16, 5);
                }
            }
        }
        private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbOfflineActionRelay6.Text == "None")
                {
                    SetMaskValue(32, 0, 5);
                }
                if (this.TbOfflineActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(8224, 8224, 5);
                }
                if (this.TbOfflineActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(8224, 32, 5);
                }
            }
        }
        private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbOfflineActionRelay7.Text == "None")
                {
                    SetMaskValue(64, 0, 5);
                }
                if (this.TbOfflineActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(16448, 16448, 5);
                }
                if (this.TbOfflineActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(16448, 64, 5);
                }
            }
        }
        private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbOfflineActionRelay8.Text == "None")
                {
                    SetMaskValue(128, 0, 5);
                }
                if (this.TbOfflineActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(32896, 32896, 5);
                }
                if (this.TbOfflineActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(32896, 128, 5);
                }
            }
        }
        /// <summary>
        /// Keeps the current text so it can be restored if the edit is rejected.
        /// </summary>
        private void TbOfflineActionRelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = TbOfflineActionRelayTime.Text;
        }
        /// <summary>
        /// On Return, a valid time (below 256 and not negative) is written to the low byte of
        /// register 6, while the start-action enable bits in the high byte stay as they are.
        /// </summary>
        private void TbOfflineActionRelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Example: "300" fails the < 256 check and is reverted. "-1" passes it, but
                    // Convert.ToUInt16 throws, so the catch reverts it. Text that is not a number
                    // also throws and is reverted.
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(255, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 6);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                        TbOfflineActionRelayTime.Text = lastvalue;
                }
                catch (Exception )
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Performs the same check and write when focus leaves. It is not gated by allowwrite.
        /// </summary>
        private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                {
                    SetMaskValue(255, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 6);
                    lastvalue = TbOfflineActionRelayTime.Text;
                }
                else
                    TbOfflineActionRelayTime.Text = lastvalue;
            }
            catch (Exception)
            {
                TbOfflineActionRelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Performs the same check and write when an item is picked from the list, but only after
        /// loading has finished.
        /// </summary>
        private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(255, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 6);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                        TbOfflineActionRelayTime.Text = lastvalue;
                }
                catch (Exception)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }
        //selectedindexchanged start
        private void TbStartActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Start action for relay 1. "None" clears enable bit 8 of register 6. On or Off sets
            // that bit and then sets or clears bit 0 of register 7. The other seven handlers
            // repeat this with the bits shifted.
            if (allowwrite == true)
            {
                if (this.TbStartActionRelay1.Text == "None")
                {
                    // Only the enable bit changes; the On/Off bit in register 7 keeps its value.
                    SetMaskValue(256, 0, 6);
                }
                if (this.TbStartActionRelay1.Text == "Relay On")
                {
                    // Two separate read-modify-write cycles: register 6 first, then register 7. If
                    // the second write fails, the enable bit is already set.
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 1, 7);
                }
                if (this.TbStartActionRelay1.Text == "Relay Off")
                {
                    SetMaskValue(256, 256, 6);
                    // Mask 1 with value 0 clears bit 0 of register 7, which selects Off.
                    SetMaskValue(1, 0, 7);
                }
            }
        }        
        private void TbStartActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbStartActionRelay2.Text == "None")
                {
                    SetMaskValue(512, 0, 6);
                }
                if (this.TbStartActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 2, 7);
                }
                if (this.TbStartActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 0, 7);
                }
            }

        }
        private void TbStartActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbStartActionRelay3.Text == "None")
                {
                    SetMaskValue(1024, 0, 6);
                }
                if (this.TbStartActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 4, 7);
                }
                if (this.TbStartActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 0, 7);
                }
            }
        }
        private void TbStartActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbStartActionRelay4.Text == "None")
                {
                    SetMaskValue(2048, 0, 6);
                }
                if (this.TbStartActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(2048, 2048, 6);
                    SetMaskValue(8, 8, 7);
                }
                if (this.TbStartActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(2048, 2048, 6);
                    SetMaskValue(8, 0, 7);
                }
            }
        }
        private void TbStartActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbStartActionRelay5.Text == "None")
                {
                    SetMaskValue(4096, 0, 6);
                }
                if (this.TbStartActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(4096, 4096, 6);
                    SetMaskValue(16, 16, 7);
                }
                if (this.TbStartActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(4096, 4096, 6);
                    SetMaskValue(16, 0, 7);
                }
            }
        }
        private void TbStartActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbStartActionRelay6.Text == "None")
                {
                    SetMaskValue(8192, 0, 6);
                }
                if (this.TbStartActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(8192, 8192, 6);
                    SetMaskValue(32, 32, 7);
                }
                if (this.TbStartActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(8192, 8192, 6);
                    SetMaskValue(32, 0, 7);
                }
            }
        }
        private void TbStartActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbStartActionRelay7.Text == "None")
                {
                    SetMaskValue(16384, 0, 6);
                }
                if (this.TbStartActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(16384, 16384, 6);
                    SetMaskValue(64, 64, 7);
                }
                if (this.TbStartActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(16384, 16384, 6);
                    SetMaskValue(64, 0, 7);
                }
            }
        }
        private void TbStartActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.TbStartActionRelay8.Text == "None")
                {
                    SetMaskValue(32768, 0, 6);
                }
                if (this.TbStartActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(32768, 32768, 6);
                    SetMaskValue(128, 128, 7);
                }
                if (this.TbStartActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(32768, 32768, 6);
                    SetMaskValue(128, 0, 7);
                }
            }
        }
        //kombobox new address
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            //write
            if (allowwrite == true)
            {
                try
                {
                    // Accepts 1–255. Example: "0" and "300" are reverted to lastvalue. "-5" passes
                    // this check, but Convert.ToUInt16 then throws and the catch reverts it.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        // The value is written into the low byte of register 3 with mask 255, so
                        // the baud rate code in the high byte stays unchanged.
                        UInt16 data = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(255, data, 3);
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
        /// Keeps the text from when the box got focus, to restore if the input is rejected.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        } 
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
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
                        UInt16 data = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(255, data, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception )
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Validates and writes on focus loss without checking allowwrite, so leaving the box after
        /// a reload writes the address that was read back into register 3.
        /// </summary>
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
                    UInt16 data = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(255, data, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        //kombobox baudrate
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            //write
            if (allowwrite == true)
            {
                // Maps the chosen text to codes 10–17, the reverse of readbaudrate. If the text
                // matches none of them, br keeps its previous value.
                if (this.CbBaudrate.Text == "1200")
                {
                    br = 10;
                }
                if (this.CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (this.CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (this.CbBaudrate.Text == "9600")
                {
                    br = 13;
                }
                if (this.CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (this.CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (this.CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (this.CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // Example: 9600 gives br = 13, and 13 << 8 = 0x0D00 = 3328.
                UInt16 data = Convert.ToUInt16(br << 8);
                // Mask 0xFF00 replaces only the high byte, so the address in the low byte of
                // register 3 is kept.
                SetMaskValue(0xFF00, data, 3);
                this.CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }

        }
        #endregion
        /// <summary>
        /// Fixes the window to one size by making the minimum and maximum equal.
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // Example: ChangeFormSize(310, 300) gives a fixed size of (310 + FormMain.BorderWidth)
            // × 300.
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height );
            this.MaximumSize = this. MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Reads one register value from the blocks cached in FormMain.Blocks[channel] instead of
        /// from the device. Row 0 of a block holds station address, first register, length and an
        /// error flag. Rows 1 and 2 hold the values indexed from the first register.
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
            /// The constructor calls Update at once, so the properties hold the requested register
            /// as soon as the object exists.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.channel = channel;
                Update(channel, adress, register);
            }
            /// <summary>
            /// Looks up the register in the first block whose station address and range match. If
            /// none match, the fields keep their previous values, which are 0 or null for a new
            /// object.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                // Each block is a long[,]; FormMain.Blocks[channel] must exist for this channel,
                // or the indexing fails.
                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound excludes first register + length. Example: a block
                        // starting at 2 with length 12 accepts registers 2..13.
                        if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
                        {
                            // The register is converted to a column by subtracting the block's
                            // first register. Example: register 5 in a block starting at 2 reads
                            // column 3.
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            // The error flag belongs to the whole block, so every register in that
                            // block reports the same ErrorValue.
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
        /// Writes relay states into the module's FormResume row created by createresumedata, and
        /// removes that row when the form closes.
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
            /// Sets row[2, statusindex] in the first row whose channel and address strings match.
            /// If there is no such row, nothing changes. statusindex must be 0–7 to fit the 3×8
            /// row.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] row in FormMain.FormResume)
                {
                    // Matching is by string, so channel 1 matches only a row holding "1" in row[0,
                    // 0].
                    if (row[0, 0] == channel.ToString())
                    {
                        if (row[0, 1] == adress.ToString())
                        {
                            row[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes the first row that matches channel and address.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] row in FormMain.FormResume)
                {
                    if (row[0, 0] == channel.ToString())
                    {
                        if (row[0, 1] == adress.ToString())
                        {
                            // Returning right after Remove means the enumeration never continues
                            // over the collection it has just changed.
                            FormMain.FormResume.Remove(row);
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
