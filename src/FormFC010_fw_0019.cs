/*
 * Reads and rewrites single Modbus holding registers on one station over the channel picked in
 * FormTransferChannel. The constructor takes the static channel index, builds the controls, then
 * creates a Modbus driver bound to the serial or TCP channel that FormMain.COMCHANNEL names for
 * that index. SetMaskValue registers a fresh variable for the requested register, reads it,
 * replaces the masked bits and writes the whole register back. If the read reports a driver error,
 * a message box is shown and nothing is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Resources;
using System.Security.AccessControl;



namespace Caldelio

{
    public partial class FormFC010_fw_0019 : Form
    {
        /// <summary>
        /// Holds the last register value read by SetMaskValue, which is also the value it writes
        /// back.
        /// </summary>
        long value = 0;

        string cassec = null;
        string casmin = null;
        string valueminreltempcorr = null;
        string valuemaxreltempcorr = null;

        string lastvalue = null;

        List<int> fwlist = new List<int>() { 16, 19 };

        Int64CommunicationVariable mStatus;
        Int64CommunicationVariable[] m100Variables;
        UpdaterItem mStatusItem;

        

        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        RuntimeValueAttributes attributes;

        bool allowwrite = false;

        int br = 0, channel = 0;
        int realadresamoduluFC010 = 0;
        int readadresamoduluFC010 = 0;
        int den = 0;
        
        public FormFC010_fw_0019(FormTransferChannel frmTransfer)
        {
            // Must be set before CreateAndOpenChannelAndDriver, which uses it to index the channel
            // tables.
            channel = FormTransferChannel.kanal;

            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Runs after InitializeComponent because the TCP branches show toolStripStatusUPTIME.
            CreateAndOpenChannelAndDriver();
        }

       
        
        //set mask function
        void SetMaskValue(long mask, long setvalue, int adresa)
        {
            //create transfer variables
            CreateAndRegisterVariables(adresa);
            // Reads the register into mStatus so the later edit starts from the device's current
            // contents.
            mDriver.UpdateItem(mStatusItem);

            //read
            RuntimeValueAttributes valueAttributes;
            value = mStatus.GetInt64(ValueSelection.Original, out valueAttributes);

            // Only the DriverError bit of Quality is tested, so other quality flags still let the
            // write go ahead.
            bool qualityBad = ((int)valueAttributes.Quality & (int)(AttributesQuality.DriverError)) ==
                (int)AttributesQuality.DriverError;
            if (qualityBad)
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
                //sets
                value &= ~mask;
                // Example: read 0x00F3, mask 0x000F, setvalue 0x0005 gives 0x00F0 after clearing
                // and 0x00F5 after OR. Bits of setvalue outside the mask are also set, because
                // setvalue is not ANDed with mask.
                value |= setvalue;

                //Przygotowani parametru do zapisu                
                mStatus.SetInt64Value(ValueSelection.EditValue, value, valueAttributes);
                //zapisani celego rejestru do FC                                    
                mDriver.WriteItem(mStatusItem);
            }// else
        }//SetMaskValue



        //create driver
        void CreateAndOpenChannelAndDriver()
        {
            //serial
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                // Exactly one of the three branches matches a given type string. Each one builds a
                // new driver and attaches it to that channel's shared port object.
                mDriver = new ModbusUpdateDriver();
                //port
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }//==Serial

            //tcp gateway
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                // Gateway and plain TCP both use the same mTCPChannel table and differ only in the
                // string tested.
                mDriver = new ModbusUpdateDriver();
                //port
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                //uptime
                toolStripStatusUPTIME.Visible = true;
            }//tcpgate
            //tcp
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                //port
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                //uptime
                toolStripStatusUPTIME.Visible = true;
            }//tcp

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration =
                 TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }//CreateAndOpenChannelAndDriver

        //createannd register variable
        void CreateAndRegisterVariables(int register)
        {
            //mStatus with no value and empty associated point GUID
            mStatus = new Int64CommunicationVariable(String.Empty, String.Empty,
                ValueAccess.ReadWrite, 0, Guid.Empty);


            // A new list holding a single item is registered on every call, so each SetMaskValue
            // adds another registration with the driver.
            UpdaterItemsList itemsBitsList = new UpdaterItemsList();

            // HA fce zap/čtení
            ModbusHWAddress addressBitsHA = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for station numbers outside 0–255.
            addressBitsHA.StationNumber = System.Convert.ToByte(realadresamoduluFC010);
            addressBitsHA.AnalogType = AnalogType.HoldingRegister;
            addressBitsHA.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            addressBitsHA.ReadStartingAddress = register;
            // Quantity 1 covers one 16-bit register. The write uses WriteMultipleRegisters at the
            // same address, so the whole register is sent back.
            addressBitsHA.ReadQuantityInputs = 1;
            addressBitsHA.WriteStartingAddress = register;
            addressBitsHA.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;


            mStatus.CommunicationParameters = addressBitsHA;
            // Replaces the field that SetMaskValue then reads and writes through.
            mStatusItem = new UpdaterItem(mStatus);
            itemsBitsList.Add(mStatusItem);
            mDriver.RegisterData(itemsBitsList);

        }//CreateAndRegisterVariables


        
    }//FormFC010_fw_0019
}
