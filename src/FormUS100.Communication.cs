using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUS100
    {
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable[] m100Variables;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        private static bool allowwrite;
        private int channel;
        private int realadresamoduluUS100;
        private long longvalue;
        public int den;
        public string lastvalue;

        public FormUS100(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.realadresamoduluUS100 = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
            // The window reads no settings into its controls, so the user's changes are written
            // from here on (the designer's own settings above are not).
            allowwrite = true;
        }

        private void FormUS100_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The module's blocks are no longer polled once its window is closed.
            frmTransfer.BlockRemove(realadresamoduluUS100);
        }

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

        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException unless the address is in 0–255.
            address.StationNumber = Convert.ToByte(this.realadresamoduluUS100);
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

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // Index 0 gets two variables on the same address object: mStatus, which drives the
                // update, and m100Variables[0].
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamoduluUS100);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadRegisters;
                address.ReadStartingAddress = startadress + i;
                // Each item's quantity runs to the end of the block, so the first item covers all
                // the registers. Example: startadress 2, length 2 gives item 0 reading registers
                // 2–3 and item 1 reading register 3.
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
                // The mask is cleared before the OR. Without it, mask bits already set on the
                // device would stay set.
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        private void SetValue(long hodnota, int registr)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            this.mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes valueAttributes;
            long value = this.mStatus.GetInt64(ValueSelection.NewValue, out valueAttributes, ValueTransformation.User);

            // The value just read is discarded; only valueAttributes from the read is used.
            value = hodnota;

            this.mStatus.SetInt64Value(ValueSelection.ModifiedValue, value, valueAttributes, ValueTransformation.User);
            this.mDriver.WriteItem(this.mStatusItem);
            Monitor.Exit(this);
        }

        private void ChangeFormSize(int width, int height)//Set fixed form size
        {
            // Width is widened by the main form's border width, and min, max and size are set
            // equal so the user cannot resize the window.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void writealltoeeprom()
        {
            // Polling is paused so the timer's reads do not interleave with the status checks
            // below; it is re-enabled only on the failure path.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x00000001, 0x00000001, 2);
            
            for(int i=0; i<3; i++)
            {
                // Registers a fresh variable set each attempt so UpdateItem reads the current
                // status word rather than a stale value.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.VendorValue, out attributes, ValueTransformation.Normal);


                if((longvalue&0x00000200) > 0)
                {
                    // Clears mask group 3 after a confirmed write; the new address and baudrate
                    // only take effect after the controller reboots.
                    SetMaskValue(0x0000, 0x0000, 3);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                
                    return;
                }
                Thread.Sleep(100);
            }            

            string errorMessage = "Cannot write to EEPROM!";
            string errorCaption = "Writing to EEPROM finished";
                    
            MessageBoxButtons errorButtons = MessageBoxButtons.OK;
            DialogResult errorResult;

            errorResult = MessageBox.Show(errorMessage, errorCaption, errorButtons);

            ReadingTimer.Enabled = true;

            
        }
    }
}
