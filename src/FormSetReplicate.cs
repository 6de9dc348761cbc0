using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    /// <summary>
    /// Writes the value of the register chosen in the register view of a channel window
    /// (FormTransferChannel.cellregister, celldeci, cellname) into the same register of every
    /// address of a range, through the channel of FormTransferChannel.kanal.
    /// </summary>
    public partial class FormSetReplicate : Form
    {
        Int64CommunicationVariable mStatus;

        private ModbusUpdateDriver mDriver;
        UpdaterItem mStatusItem;
        RuntimeValueAttributes attributes;

        Int32 channel;

        public FormSetReplicate()
        {
            channel = FormTransferChannel.kanal;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                mDriver.InitDriver(null); // No driver initialization data
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                mDriver.InitDriver(null); // No driver initialization data
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                mDriver.InitDriver(null); // No driver initialization data
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void CreateAndRegisterVariables(byte station, int register)
        {
            // Create needed variables

            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);

            var variablesForSet = new UpdaterItemsList();
            var hwa = new ModbusHWAddress();

            // Specify HW address for commmunication variables and HW properties
            hwa.StationNumber = station;
            hwa.AnalogType = AnalogType.SignedValue;

            hwa.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            hwa.ReadStartingAddress = register;
            hwa.ReadQuantityInputs = 1;

            hwa.WriteStartingAddress = register;
            hwa.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;

            mStatus.CommunicationParameters = hwa;

            mStatusItem = new UpdaterItem(mStatus);

            variablesForSet.Add(mStatusItem);

            // Register var for communication
            mDriver.RegisterData(variablesForSet);
        }

        private void FormSetReplicate_Load(object sender, EventArgs e)
        {
            LbRegisterValue.Text = FormTransferChannel.cellregister;
            LbNameValue.Text = FormTransferChannel.cellname;
            TbValue.Text = FormTransferChannel.celldeci;
            TbFromAddress.Text = FormTransferChannel.celladdress;
            TbToAddress.Text = FormTransferChannel.celladdress;
        }

        /// <summary>
        /// Writes the value into the register of each address from TbFromAddress to TbToAddress
        /// and lists for each address whether the module took it. Addresses must be 1 to 255 and
        /// the value a 16-bit register value (-32768 to 65535); other text is refused.
        /// </summary>
        private void BtReplicate_Click(object sender, EventArgs e)
        {
            Int64 value;
            byte from;
            byte to;
            try
            {
                value = Convert.ToInt64(TbValue.Text);
                if (value < -32768 | value > 65535)
                    throw new OverflowException();
                from = Convert.ToByte(TbFromAddress.Text);
                to = Convert.ToByte(TbToAddress.Text);
            }
            catch
            {
                string message = Convert.ToString("Bad format of value!");
                string title = Convert.ToString("Bad format of value!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult zresult = MessageBox.Show(message, title, buttons);
                return;
            }

            int register = Convert.ToInt32(FormTransferChannel.cellregister);
            LbxResult.Items.Clear();
            for (int adresa = from; adresa <= to; adresa++)
            {
                CreateAndRegisterVariables((byte)adresa, register);
                mStatus.SetInt64Value(ValueSelection.Setpoint, value, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
                mStatus.GetInt64(ValueSelection.Real, out attributes, ValueTransformation.Raw);

                if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
                    LbxResult.Items.Add(adresa.ToString() + ": Set error!");
                else
                    LbxResult.Items.Add(adresa.ToString() + ": OK");
                LbxResult.TopIndex = LbxResult.Items.Count - 1;
                LbxResult.Refresh();
            }
        }

        private void BtClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
