/*
 * Code-behind for a Modbus device form that reads and writes single holding registers on one
 * station. The constructor opens a driver on the channel selected in FormTransferChannel, and
 * Form_Load later sets the station number that every register variable uses. Each access creates a
 * fresh variable, registers it with the driver, then updates or writes it through mStatusItem.
 * This means mStatus and mStatusItem always refer to the most recently registered register. The
 * EEPROM routines and SetMaskValue follow this create, update, then write sequence.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F043_fw_0105
    {
        /// <summary>
        /// Holds the most recently registered register; it is replaced on every
        /// CreateAndRegisterVariable call, so it must be read right after that call.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
        bool allowwrite;
        long longvalue, uptime;
        string lastvalue;
        int channel, br, realaddressmodule;
        /// <summary>
        /// Register numbers as used by the form; CreateAndRegisterVariable subtracts one, so status
        /// 1002 is requested at starting address 1001.
        /// </summary>
        int status = 1002, address = 1003;

        public Form_id_F043_fw_0105(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // The driver exists from construction, but the station number stays 0 until Form_Load
            // runs, so registers should only be accessed after the form loads.
            CreateAndOpenChannelAndDriver();
        }

        #region Code for form communication
        private void SetMaskValue(long mask, ushort setvalue, int adress)//zapis s maskou
        {
            // Reads the current register value first, so a masked write leaves the other bits as
            // the device holds them; for example, with a current value of 0x0010, mask 0x0001 and
            // setvalue 1, the result is 0x0010 & ~0x0001 = 0x0010, then 0x0010 | 1 = 0x0011.
            CreateAndRegisterVariable(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes);
            // If the read quality is invalid, nothing is written and only a message is shown.
            if ((attributes.Quality & RuntimeValueQuality.InvalidValue) == RuntimeValueQuality.InvalidValue)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                var result = MessageBox.Show(message, caption,
                               MessageBoxButtons.OK);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.Desired, longvalue, attributes);//zapis hodnotu do stanice
                mDriver.WriteItem(mStatusItem);
            }
        }
        #endregion

        #region Code for communication
        #region create comunication channel and driver
        private void CreateAndOpenChannelAndDriver()
        {
            // The channel's type string selects the channel object; "TCPGate" and "TCP" both take
            // the TCP channel at the same index.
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
        private void CreateAndRegisterVariable(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);
            UpdaterItemsList mReadDataUpdaterItems = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException when the station number is outside 0 to 255.
            address.StationNumber = Convert.ToByte(realaddressmodule);
            address.AnalogType = AnalogType.HoldingRegister;
            address.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegister;
            address.ReadStartingAddress = register - 1;
            // Reads and writes exactly one register at the same address, using a multiple-register
            // write for the write path.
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
        /// Registers one variable per register in a block; mStatus shares the address object of
        /// element 0.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mReadAIDataUpdaterItems = new UpdaterItemsList();
            for (int ADRESS = 0; ADRESS < length; ADRESS++)
            {
                if (ADRESS == 0)
                {
                    mStatus = new Int64CommunicationVariable("States", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                }
                m100Variables[ADRESS] = new Int64CommunicationVariable(ADRESS.ToString(), "", ValueAccess.ReadOnly, 0, Guid.Empty);
                //address
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(realaddressmodule);
                address.AnalogType = AnalogType.HoldingRegister;
                address.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegister;
                address.ReadStartingAddress = startadress + ADRESS - 1;
                // The read quantity shrinks along the block; with start 1002 and length 3, the
                // elements read from address 1001 for 3 registers, 1002 for 2, and 1003 for 1.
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

        #region write to eeprom
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;           //vypnout cteni
            // Stopping the timer first keeps periodic reads from replacing mStatus between the
            // read and write inside SetMaskValue.
            SetMaskValue(0x0001, 1, this.status);
            // A mask and value of zero write back the register's current value unchanged.
            SetMaskValue(0x0000, 0, this.address);
            const string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            const string caption = "Writing to EEPROM finished";
            var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;            //a zapnout cteni
        }
        #endregion
        #region ini eeprom
        private void initialization()
        {
            long a = 0x0010;										//INIT=1
            // The value read into b is discarded, because b is then assigned a, so the write
            // always sends 0x0010.
            CreateAndRegisterVariable(status);
            long b = mStatus.GetInt64(ValueSelection.Current, out attributes);
            b = a;
            mStatus.SetInt64Value(ValueSelection.Desired, b, attributes);
            mDriver.WriteItem(mStatusItem);
            // Re-registers the status register to read back the device's state after the write.
            CreateAndRegisterVariable(status);
            mDriver.UpdateItem(mStatusItem);
            string c = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw).ToString();
            // The raw value is checked for bit 0x0400; when that bit is set the result is reported
            // as OK, and otherwise as failed.
            if ((Convert.ToInt32(c) & 0x0400) > 0) MessageBox.Show("Initialization eeprom: OK!", "Initialization", MessageBoxButtons.OK);
            else MessageBox.Show("Initialization eeprom: Failed!", "Initialization", MessageBoxButtons.OK);
        }
        #endregion

        #region Code for the form
        private void Form_Load(object sender, EventArgs e)
        {
            // Captures the station number here, after construction, so later register variables
            // use this address.
            realaddressmodule = FormTransferChannel.adress;
            allowwrite = true;
            ReadingTimer.Enabled = true;                            //zapnout readingtimer
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reading stops before the map entry is released, so no timer read runs against a
            // module being removed.
            ReadingTimer.Enabled = false;                           //vypnout cteni
            frmTransfer.BlockRemove(realaddressmodule);              //vycistit vybrany index na mape
            Popis ppv = new Popis();
            // Also removes the entry keyed by channel and station from Popis.
            ppv.Remove(channel, realaddressmodule);
        }
        #endregion
    }
}
