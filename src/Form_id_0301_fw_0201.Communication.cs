using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0301_fw_0201
    {

        public Form_id_0301_fw_0201(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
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
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC200);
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
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC200);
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

        private void SetRelayValue(long mask)
        {
            // The monitor on this form is held from the read until the write completes.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long value = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            // On a transmission error nothing is written and only the message box is shown.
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
            if (this.realadresamoduluUC200 > 1)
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
            // Values below 0x201 (513 decimal) raise the warning and mark the field red. The
            // value is still displayed.
            if (this.longvalue < 0x201L)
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
            // Only 0x301 (769 decimal) is shown on the normal background. Any other id is still
            // displayed, but on red.
            if (moduleId == 0x301L)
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
            this.readadresamoduluUC200 = Convert.ToInt32(addressRegister & 0xffL);
            // Bit 0x100 of register 2 switches the display to the "(INIT)" form on yellow. In that
            // state no comparison against the configured address is made.
            if ((status & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC200) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC200);
                this.TbAddress.BackColor = SystemColors.Control;
                // Red marks a device address that differs from the address this form talks to.
                if (this.readadresamoduluUC200 != this.realadresamoduluUC200)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box is preset with the address read from the device, whatever its
            // state.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC200);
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
            this.br = Convert.ToInt16((this.longvalue & 0xff00L) >> 8);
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

        private void readnastaveni()
        {
            // allowwrite is held false while controls are filled from device values, so change
            // handlers such as CbNewAdress_SelectedIndexChanged do not send those values back to
            // the controller.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        private void sortprogram()
        {
            // The counter advances by 2 per pass, here and again at the end of the body, so the
            // outer loop runs 5 times (j = 1, 3, 5, 7, 9). That is enough bubble-sort passes to
            // order 6 pairs.
            for (int j = 1; j < 11; j++)
            {
                // The index advances by 2 per step, so only the time slots (54, 56, ... 62) are
                // compared, each with the next pair's time. The last comparison reaches slots 64
                // and 65.
                for (int i = 54; i < 64; i++)
                {
                    // Strictly greater, so pairs with equal times keep their order.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Saves the later pair before it is overwritten, because both of its slots
                        // are replaced by the earlier pair.
                        long first_time = SCHEDULE[i + 2];
                        long second_time = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = first_time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = second_time;
                    }
                    i++;
                }
                j++;
            }
            // The next six blocks repeat the same pass with base offsets 66, 78, 90, 102, 114 and
            // 126, 12 slots apart.
            for (int j1 = 1; j1 < 11; j1++)
            {
                for (int x = 66; x < 76; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j1++;
            }
            for (int j2 = 1; j2 < 11; j2++)
            {
                for (int x = 78; x < 88; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j2++;
            }

            for (int j3 = 1; j3 < 11; j3++)
            {
                for (int x = 90; x < 100; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j3++;
            }
            for (int j4 = 1; j4 < 11; j4++)
            {
                for (int x = 102; x < 112; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j4++;
            }
            for (int j5 = 1; j5 < 11; j5++)
            {
                for (int x = 114; x < 124; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j5++;
            }
            for (int j6 = 1; j6 < 11; j6++)
            {
                for (int x = 126; x < 136; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j6++;
            }
        }

        private void FormUC230_Load(object sender, EventArgs e)
        {
            // The address is read from FormTransferChannel before anything else, because
            // readsettings and the closing handler rely on
            // realadresamoduluUC200.
            realadresamoduluUC200 = FormTransferChannel.adress;
            
            readusermode();

            readsettings();
            
            tabControl1_SelectedIndexChanged(sender, e);

            serialPort1 = FormMain.calibratorport;

            ReadingTimer.Enabled = true;


        }

        private void FormUC230_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters this module address from the transfer and overview lists so that closed
            // forms are no longer polled.
            frmTransfer.BlockRemove(realadresamoduluUC200);

            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluUC200);
        }

        private class Register{
            
            private int channel, adress, register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Takes the first block on this channel whose row 0 matches the address and whose
                // range from item[0, 1] to item[0, 1] + item[0, 2], exclusive, holds the register.
                // If none matches, the values stay 0, null and 0.
                foreach (long[,] item in FormMain.Blocks[this.channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((item[0, 1] <= register) & (register < item[0, 2] + item[0, 1]))
                        {
                            // Column is the offset from the block's first register, e.g. first
                            // register 100 and register 105 give column 5. Row 1 holds the
                            // numbers, row 2 the text, and item[0, 3] the block's error.
                            this.longvalue = item[1, register - item[0, 1]];
                            this.stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            this.errorvalue= Convert.ToInt32(item[0, 3]);
                        
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Unlike the constructor, the channel field is not stored, and the previous values are
            /// kept when no block matches.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach(long[,] item in FormMain.Blocks[channel]){
                    if (item[0,0]== Convert.ToInt64(adress)){
                        if ((item[0, 1] <= register) & (register < item[0, 2] + item[0, 1])){
                            this.longvalue = item[1, register - item[0, 1]];
                            this.stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            this.errorvalue = Convert.ToInt32(item[0, 3]);

                            break;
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

        private class Popis{
             private int channel, adress,statusindex;
            private string statusvalue;
            public Popis()
            {
            }
            /// <summary>
            /// Aktualizuje lokální data
            /// </summary>
            /// <param name="channel">channel položky</param>
            /// <param name="adress">adresa položky</param>
            /// <param name="statusvalue">text položky</param>
            /// <param name="statusindex">index položky</param>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // Channel and address are matched as text against row 0. Only the first matching
                // entry gets the status text, in row 2 at statusindex.
                foreach(string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            item[2, statusindex]=statusvalue;
                            break;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // The loop stops right after the removal, so enumeration never
                            // continues over the changed collection.
                            FormMain.FormResume.Remove(item);
                            break;
                        }
                    }
                }
            }
            public string StringValue
            {
                get { return statusvalue; }
            }
        }

        public static long[] SCHEDULE = new long[138];
        private static bool allowwrite;
        private int br;
        private string casmin;
        private string cassec;
        private int channel;
        private int den;
        private FormTransferChannel frmTransfer;
        private string lastvalue;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            private long longvalue;
        private int realadresamoduluUC200;
        private int readadresamoduluUC200;
        private short shortvalue;
        private long uptime;
        private ushort ushortvalue;
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;
        private System.IO.Ports.SerialPort serialPort1;
    }
}
