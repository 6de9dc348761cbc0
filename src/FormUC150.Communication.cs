using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUC150
    {
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable[] m100Variables;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        private int channel;
        private int realadresamodulu;
        private int readadresamodulu;
        private long longvalue;
        private short shortvalue;
        private long value;
        private int uptime;
        private System.IO.Ports.SerialPort serialPort1;
        public int br;
        public int den;
        public string cassec;
        public string casmin;
        public static long[] SCHEDULE = new long[138];

        public FormUC150(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.realadresamodulu = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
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
            address.StationNumber = Convert.ToByte(this.realadresamodulu);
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
                address.StationNumber = Convert.ToByte(this.realadresamodulu);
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
                // The short is sign-extended to long, so -1 is written as -1L.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, (long) setvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        private void readsettings()
        {
            allowwrite = false;
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            // The initialization group stays enabled only when the configured address is 0 or 1.
            if (this.realadresamodulu > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void readfirmware()
        {
            this.CreateAndRegisterVariables(1);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Values below 0x3E9 (1001 decimal) raise the warning and mark the field red. The
            // value is still displayed.
            if (this.longvalue < 0x3e9L)
            {
                string message = "Old version of firmware! Some functions may not be available.";
                string caption = "Old version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbFirmwareHex.BackColor = Color.Red;
            }
            this.LbFirmware.Text = "Firmware: ";
            // Shown as decimal followed by hex, e.g. 1001 becomes "1001 (3E9)".
            this.TbFirmwareHex.Text = Convert.ToString(this.longvalue) + " (" + $"{this.longvalue:X}" + ")";
        }

        private void readmodule()
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long moduleId = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Only 0x324 (804 decimal) is shown on the normal background. Any other id is still
            // displayed, but on red.
            if (moduleId == 0x324L)
            {
                this.Text.Split(new char[] { '(' });
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readaddress()
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long status = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Example: register 3 = 0x0D05 gives address 5.
            this.readadresamodulu = Convert.ToInt32((addressRegister & 0xffL));
            // Bit 0x100 of register 2 switches the display to the "(INIT)" form on yellow. In that
            // state no comparison against the configured address is made.
            if ((status & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamodulu) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamodulu);
                this.TbAddress.BackColor = SystemColors.Control;
                // Red marks a device address that differs from the address this form talks to.
                if (this.readadresamodulu != this.realadresamodulu)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box is preset with the address read from the device, whatever its
            // state.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamodulu);
        }

        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The background is reset before decoding, so red from an earlier unknown code does
            // not persist after a valid read.
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Masking and shifting keep the code in 0–255, so Convert.ToInt16 cannot overflow.
            // Example: 0x0D05 gives 13, which is 9600.
            this.br = Convert.ToInt16(((this.longvalue & 0xff00L) >> 8));
            if (this.br == 10)
            {
                this.CbBaudrate.Text = "1200";
            }
            else if (this.br == 11)
            {
                this.CbBaudrate.Text = "2400";
            }
            else if (this.br == 12)
            {
                this.CbBaudrate.Text = "4800";
            }
            else if (this.br == 13)
            {
                this.CbBaudrate.Text = "9600";
            }
            else if (this.br == 14)
            {
                this.CbBaudrate.Text = "19200";
            }
            else if (this.br == 15)
            {
                this.CbBaudrate.Text = "38400";
            }
            else if (this.br == 0x10)
            {
                this.CbBaudrate.Text = "57600";
            }
            else if (this.br == 0x11)
            {
                this.CbBaudrate.Text = "115200";
            }
            else
            {
                // An unknown code leaves the combo text unchanged and only marks it red.
                this.CbBaudrate.BackColor = Color.Red;
            }
        }

        private void readusermode()
        {
            // Each user level sets its own window size and visibility; a programuser value other
            // than these three leaves the designer defaults untouched.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                ChangeFormSize(720, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }

        }

        private class Register
        {
            #region Definice promennych
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;
            #endregion

            /// <summary>
            /// Looks up one register in the cached blocks of a channel. A block's row 0 is its
            /// header: [0,0] address, [0,1] first register, [0,2] count, [0,3] error code. Row 1
            /// holds values and row 2 holds the text.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] memory in FormMain.Blocks[this.channel])
                {
                    if (memory[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((memory[0, 1] <= register) & (register < (memory[0, 2] + memory[0, 1])))
                        {
                            // The column is the offset from the block's first register. For
                            // example, first register 100 and register 105 give column 5.
                            longvalue = memory[1, register - memory[0, 1]];
                            stringvalue = System.Convert.ToString(memory[2, register - memory[0, 1]]);
                            errorvalue = System.Convert.ToInt32(memory[0, 3]);
                            return;
                        }
                    }
                }
                // If no block matches, the values stay at their defaults (0, null, 0).
                return;
            }
            /// <summary>
            /// Unlike the constructor, this does not store the channel. If nothing matches, it
            /// keeps the values from the previous lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] memory in FormMain.Blocks[channel])
                {
                    if (memory[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((memory[0, 1] <= register) & (register < (memory[0, 2] + memory[0, 1])))
                        {
                            longvalue = memory[1, register - memory[0, 1]];
                            stringvalue = System.Convert.ToString(memory[2, register - memory[0, 1]]);
                            errorvalue = System.Convert.ToInt32(memory[0, 3]);
                            return;
                        }
                    }
                }
            }
            #region Definice vlastnosti
            public long LongValue
            {
                get
                {
                    return longvalue;
                }
            }
            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }
            public int ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }
            #endregion
        }

        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {

            }
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                // Channel and address are matched as decimal text, so channel 3 matches "3". Only
                // the first matching entry is changed.
                foreach (string[,] memory in FormMain.FormResume)
                {
                    if (memory[0, 0] == channel.ToString())
                    {
                        if (memory[0, 1] == adress.ToString())
                        {
                            memory[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] memory in FormMain.FormResume)
                {
                    if (memory[0, 0] == channel.ToString())
                    {
                        if (memory[0, 1] == adress.ToString())
                        {
                            // The return must stay right after Remove, because continuing to
                            // enumerate a changed collection fails.
                            FormMain.FormResume.Remove(memory);
                            return;
                        }
                    }
                }
            }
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
