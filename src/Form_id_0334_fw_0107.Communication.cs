/*
 * Talks Modbus to one controller through a ModbusUpdateDriver bound to the channel chosen in
 * FormTransferChannel. Each read or write first builds new Int64CommunicationVariable objects for
 * holding registers on station realadresamoduluUC300 and registers them with the driver. It then
 * calls UpdateItem to read and, for writes, WriteItem to send. mStatus and mStatusItem are
 * replaced by every registration call, so a method must read and write the item it has just
 * registered. Writes read the register first, and a transmission error shows a message box and
 * skips the write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0334_fw_0107
    {
        /// <summary>
        /// Replaced by every CreateAndRegisterVariables or CreateAndRegisterVariables100 call, so
        /// it always refers to the most recently registered address.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register of the last block registered by CreateAndRegisterVariables100;
        /// index 0 is the block's start address.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// False while readsettings fills the controls from the device, and true once it has
        /// finished.
        /// </summary>
        private bool allowwrite;
        private int channel;
        /// <summary>
        /// Station number placed in every Modbus address. Convert.ToByte throws OverflowException
        /// if it is above 255.
        /// </summary>
        private int realadresamoduluUC300;
        /// <summary>
        /// Address reported by the device, compared with realadresamoduluUC300 in readaddress.
        /// </summary>
        private int readadresamoduluUC300;
        public int br;
        public int bordersize;
        private long longvalue;
        private short shortvalue;
        private ushort ushortvalue;
        public string valueminreltempcorr;
        public string valuemaxreltempcorr;
        public string lastvalue;
        /// <summary>
        /// Firmware values that readfirmware reports as supported.
        /// </summary>
        private List<int> fwlist = new List<int> { 107 };

        /// <summary>
        /// The channel index is read from the static FormTransferChannel.kanal, so that must be set
        /// before the form is built. The driver is opened here, before Load reads anything.
        /// </summary>
        public Form_id_0334_fw_0107(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Chooses the channel from the text in FormMain.COMCHANNEL[channel, 0]. Serial uses
        /// mSerialChannel, and both TCPGate and TCP use mTCPChannel. The telegram timeout comes
        /// from FormTransferChannel.timeout in milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double) FormTransferChannel.timeout);
        }

        /// <summary>
        /// Binds mStatus to the single holding register at register. It is read with ReadRegisters,
        /// quantity 1, and written with WriteMultipleRegisters to the same address. A new list
        /// holding only this item is registered with the driver.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC300);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Registers length variables for consecutive registers starting at startadress. Variable i
        /// reads at startadress + i with quantity length - i, so item 0 spans the whole block. For
        /// example, (36, 8) gives item 0 at 36 reading 8 registers and item 7 at 43 reading 1.
        /// mStatus gets the same address as item 0. Callers update only mStatusItem and then read
        /// the m100Variables entries.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC300);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadRegisters;
                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);
                }
                this.m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);
            }
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Read-modify-write of one register: clears the bits in mask, then ORs in setvalue, so
        /// bits of setvalue outside mask are set too. Example: 0x00F3 with mask 0x0F and setvalue
        /// 0x05 becomes 0x00F5. With mask and setvalue both 0, the value just read is written back.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                // The new raw value is stored with the attributes returned by the read.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// The read serves only to check the link. On success the whole register is replaced by
        /// setvalue, sign-extended to long.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.mStatus.SetInt64Value(ValueSelection.RawValue, (long) setvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Fills the controls in a fixed order with allowwrite held false. A station address above
        /// 1 disables the initialization group.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            if (this.realadresamoduluUC300 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Toggles the masked bits of register 6. If any masked bit is set, all of them are
        /// cleared; otherwise all are set. Example: value 0b0101 with mask 0b0110 has bit 0b0100
        /// set, so it becomes 0b0001.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // Holding the lock on the form keeps the read and the write of one toggle together
            // when other callers lock the same instance.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long value = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                if ((value & mask) > 0L)
                {
                    value &= ~mask;
                }
                else
                {
                    value |= mask;
                }
                this.mStatus.SetInt64Value(ValueSelection.RawValue, value, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }

    }
}
