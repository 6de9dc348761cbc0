/*
 * Reads and writes the settings of one Modbus module and shows them on the FormUI450 form. The
 * constructor builds a ModbusUpdateDriver for the channel's serial or TCP port. Every register
 * access then goes through CreateAndRegisterVariables, which replaces the shared
 * mStatus/mStatusItem pair with a one-register holding variable; the driver then reads that
 * register (UpdateItem) or writes it (WriteItem). SetValue overwrites a whole register, while
 * SetMaskValue reads the register first and changes the bits under a mask. On load the station
 * address is taken and Readsettings fills the controls. On close the module's entry is dropped
 * from the transfer form and from FormMain.FormResume through the nested Popis helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI450
    {
        int statusLSB = 2;
        int statusMSB = 2;
        /// <summary>
        /// Holding-register numbers. relaystartenable and relaystart both name register 25: its
        /// bits 0x100/0x200 enable the two start actions, and its bits 0x1/0x2 choose on or off.
        /// </summary>
        int relaystartenable = 25;
        int relaystart = 25;
        int corrh = 35;
        int relaytime = 24;
        int decplacestemp = 48;
        int decplacesrh = 49;
        bool readingsettings;

        public FormUI450(FormTransferChannel frmTransfer)
        {
            // channel must be set before CreateAndOpenChannelAndDriver, which indexes
            // FormMain.COMCHANNEL and the channel arrays with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;

            InitializeComponent();
            CreateAndOpenChannelAndDriver();

        }

        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// mStatus and mStatusItem are replaced on every CreateAndRegisterVariables call, so they
        /// always refer to the register named last; read or write them right after that call.
        /// </summary>
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable mStatus;
        private long longvalue;
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Station number for every variable; it is assigned in FormUI450_Load, after the
        /// constructor has run.
        /// </summary>
        private int realadresamoduluUI;
        private int channel;
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Humidity correction text as shown by the last Readsettings.
        /// </summary>
        public string lastvalue;

        private void SetMaskValue(long mask, Int32 adress, long setvalue)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            // Reads the current register value into the shared longvalue and attributes, so the
            // write below keeps the bits outside mask.
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = ("Set error!");
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                return;
            }
            // Clears the mask bits, then ORs setvalue in unmasked, so setvalue should carry bits
            // inside mask only. Example: 0x0305 with mask 0x0300 and setvalue 0x0100 gives 0x0105.
            longvalue = longvalue & ~mask;
            longvalue = longvalue | setvalue;
            mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.ApplyNumericalRescale);
            mDriver.WriteItem(mStatusItem);
        }

        private void SetValue(long hodnota, Int32 registr)
        {
            // Locks on the form, so two SetValue calls never interleave their register, read and
            // write steps on the shared mStatus.
            Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The read value is discarded; the read supplies the attributes that are passed back
            // with the write.
            long ldat = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            
            ldat = hodnota;
           
            mStatus.SetInt64Value(ValueSelection.WriteValue, ldat, attributes, ValueTransformation.ApplyNumericalRescale);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
        }

        private void CreateAndOpenChannelAndDriver()
        {
             //Create driver
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);     
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                    mDriver = new ModbusUpdateDriver();
                    mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                    mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void CreateAndRegisterVariables(Int32 registr)
        {
            //Create variables
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);

            ModbusHWAddress hwAddress = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for station numbers above 255.
            hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
            hwAddress.AnalogType = AnalogType.Holding;
            // Reads one register with function 3 and writes the same address with function 16
            // (write multiple registers).
            hwAddress.ReadFunctionCode = FunctionCode._3ReadHoldingRegister;
            hwAddress.ReadStartingAddress = registr;
            hwAddress.ReadQuantityInputs = 1;
            hwAddress.WriteStartingAddress = registr;
            hwAddress.WriteFunctionCode = FunctionCode._16WriteMultipleRegisters;
            mStatus.CommunicationParameters = hwAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updateItems = new UpdaterItemsList();
            updateItems.Add(mStatusItem);
            // Registers a new one-item list with the driver on every call.
            mDriver.RegisterData(updateItems);
        }

        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum and maximum to the same size fixes the window size; the width
            // grows by FormMain.BorderWidth.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = MinimumSize;
            this.Size = MinimumSize;
        }

        private void FormUI450_Load(object sender, EventArgs e)
        {
            // The module address must be set before Readsettings, because every variable is built
            // with this station number.
            realadresamoduluUI = FormTransferChannel.adress;
            Readsettings();
        }

        /// <summary>
        /// Fills the setting controls with what their handlers write: the wait time (low byte of
        /// relaytime), the start actions (bits 0x100/0x200 of relaystartenable and 0x1/0x2 of
        /// relaystart), the humidity correction in hundredths and the decimal places (temperature
        /// in the low nibble, humidity in bits 8 to 11). readingsettings keeps the handlers from
        /// writing back while the controls change.
        /// </summary>
        private void Readsettings()
        {
            readingsettings = true;
            CreateAndRegisterVariables(relaytime);
            mDriver.UpdateItem(mStatusItem);
            long a = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            CbWaitTime.Text = Convert.ToString(a & 0xff);

            // Both reads hit register 25, so enable and start hold the same word.
            CreateAndRegisterVariables(relaystartenable);
            mDriver.UpdateItem(mStatusItem);
            long enable = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            CreateAndRegisterVariables(relaystart);
            mDriver.UpdateItem(mStatusItem);
            long start = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // The start bit is looked at only when the enable bit is set. Example: a word of
            // 0x0101 gives "Relay On" for action 1 and "None" for action 2.
            if ((enable & 0x100) == 0)
            {
                CbStartAction1.Text = "None";
            }
            else if ((start & 0x1) > 0)
            {
                CbStartAction1.Text = "Relay On";
            }
            else
            {
                CbStartAction1.Text = "Relay Off";
            }
            if ((enable & 0x200) == 0)
            {
                CbStartAction2.Text = "None";
            }
            else if ((start & 0x2) > 0)
            {
                CbStartAction2.Text = "Relay On";
            }
            else
            {
                CbStartAction2.Text = "Relay Off";
            }

            CreateAndRegisterVariables(corrh);
            mDriver.UpdateItem(mStatusItem);
            a = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // Signed hundredths: 0xFF06 shows -2.50.
            TbCorrRH.Text = String.Format("{0:F2}", Convert.ToDouble((short)a) / 100);
            lastvalue = TbCorrRH.Text;

            CreateAndRegisterVariables(decplacestemp);
            mDriver.UpdateItem(mStatusItem);
            a = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            CbDecShowPlacesTemp.Text = Convert.ToString(a & 0x0F);
            CreateAndRegisterVariables(decplacesrh);
            mDriver.UpdateItem(mStatusItem);
            a = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // Example: 0x0201 gives 2 decimal places.
            CbDecShowPlacesHumidity.Text = Convert.ToString((a & 0xF00) >> 8);
            readingsettings = false;
        }

        private void FormUI450_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops this module from the transfer form, then from FormMain.FormResume, and finally
            // stops the polling timer.
            frmTransfer.BlockRemove(realadresamoduluUI);
            Popis block = new Popis();
            block.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }

        /// <summary>
        /// Finds the FormResume entry whose cell [0,0] holds the channel and cell [0,1] holds the
        /// address.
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

            public void Update(int kanal, int adress, String statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;

                // Only the first matching entry is changed; row 2, column statusindex gets the new
                // status text. No match leaves FormResume unchanged.
                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == kanal.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            a[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                this.channel = kanal;

                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == kanal.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            // Returns right after Remove, so the loop does not continue over the
                            // changed collection.
                            FormMain.FormResume.Remove(a);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Holds the text given to the last Update on this instance; Remove does not set it.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
    }
}
