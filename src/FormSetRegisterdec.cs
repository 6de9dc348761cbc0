/*
 * Shows one register of a channel window in a dialog and writes a new value to it over Modbus. The
 * constructor takes the channel index from FormTransferChannel.kanal and binds a
 * ModbusUpdateDriver to that channel's serial or TCP channel object. Load copies the selected
 * cell's address, register, name and decimal value into the controls. When Set is clicked, the
 * value is range-checked, a one-register variable is registered with the driver, and the value is
 * written. The driver's result quality then decides whether the dialog closes or shows an error.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    /// <summary>
    /// Edits the value of the register chosen in the register view of a channel window
    /// (FormTransferChannel.celladdress, cellregister, celldeci, cellname) and writes it to the
    /// module through the channel of FormTransferChannel.kanal.
    /// </summary>
    public partial class FormSetRegisterdec : Form
    {
        Int64CommunicationVariable mStatus;

        private ModbusUpdateDriver mDriver;
        UpdaterItem mStatusItem;
        /// <summary>
        /// Filled by GetInt64 after each write; its Quality flags decide whether the write counts
        /// as successful.
        /// </summary>
        RuntimeValueAttributes attributes;

        /// <summary>
        /// Index into FormMain.COMCHANNEL and the FormTransferChannel channel arrays, copied before
        /// the driver is built.
        /// </summary>
        Int32 channel;

        public FormSetRegisterdec()
        {
            channel = FormTransferChannel.kanal;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void CreateAndOpenChannelAndDriver()
        {
            // The first column of COMCHANNEL names the channel kind: "Serial" uses mSerialChannel,
            // while "TCPGate" and "TCP" both use mTCPChannel; mDriver is assigned only in these
            // branches.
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

        /// <summary>
        /// Builds one signed variable at the given station and register that reads one holding
        /// register and writes with PresetMultipleRegisters at the same address, then registers it
        /// with mDriver. A new variable and item are created on every Set click.
        /// </summary>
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

        private void FormSetRegisterdec_Load(object sender, EventArgs e)
        {
            LbAddressValue.Text = FormTransferChannel.celladdress;
            LbRegisterValue.Text = FormTransferChannel.cellregister;
            LbNameValue.Text = FormTransferChannel.cellname;
            TbValue.Text = FormTransferChannel.celldeci;
        }

        /// <summary>
        /// Writes the typed value, a 16-bit register value (-32768 to 65535), into the register.
        /// Other text is refused and the window stays open.
        /// </summary>
        private void BtSet_Click(object sender, EventArgs e)
        {
            Int64 value;
            try
            {
                value = Convert.ToInt64(TbValue.Text);
                // Both a parse failure and an out-of-range number land in the same catch. For
                // example, "70000" parses but is above 65535, so it throws OverflowException and
                // shows the format message.
                if (value < -32768 | value > 65535)
                    throw new OverflowException();
            }
            catch
            {
                string message = Convert.ToString("Bad format of value! ( " + TbValue.Text + " )");
                string title = Convert.ToString("Bad format of value!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult zresult = MessageBox.Show(message, title, buttons);
                return;
            }

            // The address and register texts are converted outside the try, so a failed conversion
            // here is not handled by the catch above.
            CreateAndRegisterVariables(Convert.ToByte(FormTransferChannel.celladdress), Convert.ToInt32(FormTransferChannel.cellregister));
            // Order matters: the setpoint is stored first, WriteItem then sends it, and only
            // afterwards are the resulting attributes read back.
            mStatus.SetInt64Value(ValueSelection.Setpoint, value, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
            mStatus.GetInt64(ValueSelection.Real, out attributes, ValueTransformation.Raw);

            // Tests the Bad bit of the quality flags. The error box leaves the dialog open, so the
            // user can edit the value and retry.
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
            }
            else
            {
                this.Close();
            }
        }

        private void BtCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
