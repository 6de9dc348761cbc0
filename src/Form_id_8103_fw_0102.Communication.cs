using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using graph_demo;
using ModComTool;

namespace Caldelio
{
    public partial class Form_id_8103_fw_0102
    {
        private ModbusUpdateDriver mDriver;
        private UpdaterItem mStatusItem;
        private long longvalue;
        private Int64CommunicationVariable mStatus;
        private bool allowwrite = false;
        private int channel;
        private FormTransferChannel frmTransfer;
        private Int64CommunicationVariable[] m100Variables;
        RuntimeValueAttributes attributes;
        private string[] ports = new string[1];
        private int br;
        private int readadresamoduluMXIO;
        private string lastvalue;
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int> { 258 };
        private int realadresamodulu;

        public Form_id_8103_fw_0102(FormTransferChannel frmTransfer)
        {
            //Nastavi se kanál
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void FormMaxiMulti_Load(object sender, EventArgs e)
        {
            //adresa pøenesena pøi pøidání kanálu do pole kanálù
            this.realadresamodulu = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            this.ReadingTimer.Enabled = true;
        }

        private void FormMaxiMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the address from the transfer form and removes its description entry.
            frmTransfer.BlockRemove(realadresamodulu);
            Popis widget = new Popis();
            widget.Remove(this.channel, this.realadresamodulu);
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register r = new Register(channel, realadresamodulu, 3); //stavova registr
            Register init = new Register(channel, realadresamodulu, 2);
            Popis ClosePopis = new Popis();

            // An ErrorValue of 1 on the status register read marks the connection as lost.
            if (r.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 0x100 of register 2 as read by Register controls the INIT indicator.
            if ((init.LongValue & 0x100) == 0x00)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // Uptime is split across two registers, 1000 holding the low word and 1001 the high
            // word. For example, low 16 and high 2 give 2*65536+16 = 131088.
            r.Update(channel, realadresamodulu, 1000);
            longvalue = Convert.ToInt64(r.LongValue);
            r.Update(channel, realadresamodulu, 1001);
            toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(r.LongValue << 16));
        }

        private void createresumedata()
        {
            // Row 0 holds channel, address, title and column count. Row 1 holds the names: 32 DI,
            // 32 DO, 16 AI and 8 AO, 88 in all. Row 2 stays empty. The "88" must match the second
            // dimension.
            string[,] array = new string[3, 88];

            array[0, 0] = Convert.ToString(this.channel);
            array[0, 1] = Convert.ToString(this.realadresamodulu);
            array[0, 2] = this.Text;
            array[0, 3] = "88";
            array[1, 0] = "DI1";
            array[1, 1] = "DI2";
            array[1, 2] = "DI3";
            array[1, 3] = "DI4";
            array[1, 4] = "DI5";
            array[1, 5] = "DI6";
            array[1, 6] = "DI7";
            array[1, 7] = "DI8";
            array[1, 8] = "DI9";
            array[1, 9] = "DI10";
            array[1, 10] = "DI11";
            array[1, 11] = "DI12";
            array[1, 12] = "DI13";
            array[1, 13] = "DI14";
            array[1, 14] = "DI15";
            array[1, 15] = "DI16";
            array[1, 16] = "DI17";
            array[1, 17] = "DI18";
            array[1, 18] = "DI19";
            array[1, 19] = "DI20";
            array[1, 20] = "DI21";
            array[1, 21] = "DI22";
            array[1, 22] = "DI23";
            array[1, 23] = "DI24";
            array[1, 24] = "DI25";
            array[1, 25] = "DI26";
            array[1, 26] = "DI27";
            array[1, 27] = "DI28";
            array[1, 28] = "DI29";
            array[1, 29] = "DI30";
            array[1, 30] = "DI31";
            array[1, 31] = "DI32";
            array[1, 32] = "DO1";
            array[1, 33] = "DO2";
            array[1, 34] = "DO3";
            array[1, 35] = "DO4";
            array[1, 36] = "DO5";
            array[1, 37] = "DO6";
            array[1, 38] = "DO7";
            array[1, 39] = "DO8";
            array[1, 40] = "DO9";
            array[1, 41] = "DO10";
            array[1, 42] = "DO11";
            array[1, 43] = "DO12";
            array[1, 44] = "DO13";
            array[1, 45] = "DO14";
            array[1, 46] = "DO15";
            array[1, 47] = "DO16";
            array[1, 48] = "DO17";
            array[1, 49] = "DO18";
            array[1, 50] = "DO19";
            array[1, 51] = "DO20";
            array[1, 52] = "DO21";
            array[1, 53] = "DO22";
            array[1, 54] = "DO23";
            array[1, 55] = "DO24";
            array[1, 56] = "DO25";
            array[1, 57] = "DO26";
            array[1, 58] = "DO27";
            array[1, 59] = "DO28";
            array[1, 60] = "DO29";
            array[1, 61] = "DO30";
            array[1, 62] = "DO31";
            array[1, 63] = "DO32";
            array[1, 64] = "AI1";
            array[1, 65] = "AI2";
            array[1, 66] = "AI3";
            array[1, 67] = "AI4";
            array[1, 68] = "AI5";
            array[1, 69] = "AI6";
            array[1, 70] = "AI7";
            array[1, 71] = "AI8";
            array[1, 72] = "AI9";
            array[1, 73] = "AI10";
            array[1, 74] = "AI11";
            array[1, 75] = "AI12";
            array[1, 76] = "AI13";
            array[1, 77] = "AI14";
            array[1, 78] = "AI15";
            array[1, 79] = "AI16";
            array[1, 80] = "AO1";
            array[1, 81] = "AO2";
            array[1, 82] = "AO3";
            array[1, 83] = "AO4";
            array[1, 84] = "AO5";
            array[1, 85] = "AO6";
            array[1, 86] = "AO7";
            array[1, 87] = "AO8";

            FormMain.FormResume.Add(array);

        }

        private class Register
        {
            /// <summary>
            /// Create new instance of Register with specific status flags.
            /// </summary>
            /// <param name="Channel">Uses this channel to connect to this register.</param>
            /// <param name="Adress">This register is emplaced on that address.</param>
            /// <param name="Register">This register is variable at that adress.</param>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Only the first block whose header matches is read. With no match the fields keep
                // their defaults: 0, null and 0.
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))//address
                    {
                        // Row 0 is the block header: address, first register, span and error
                        // flags. The range test excludes its upper bound, first + span.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            // The column is the offset from the block's first register. For
                            // example, with first register 100, register 105 reads column 5. Row 1
                            // holds the value and row 2 a second number kept as decimal text.
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            // The flags belong to the whole block, not to the single register. A
                            // header value outside the Int32 range makes Convert throw
                            // OverflowException.
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }

            }
            /// <summary>
            /// Updates this instance of Register with the current value and status flags.
            /// </summary>
            /// <param name="Channel">Uses this channel to connect to this register.</param>
            /// <param name="Adress">This register is emplaced on that address.</param>
            /// <param name="Register">This register is variable at that adress.</param>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                // With no matching block the previous values stay as they were.
                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))//address
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Is a variables value as Int64.
            /// </summary>
            public long LongValue { get { return longvalue; } }
            /// <summary>
            /// Is a variables value as String.
            /// </summary>
            public string StringValue { get { return stringvalue; } }
            /// <summary>
            /// Validation flags of variable;
            /// bit0 -- read error
            /// bit1 -- read timeout
            /// bit4 -- connection housekeeping
            /// bit5 -- connection going down
            /// bit6 -- connection going up
            /// bit7 -- not clonfigured at all
            /// </summary>
            public int ErrorValue { get { return errorvalue; } }
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
        }

        private class Popis
        {
            /// <summary>
            /// Update the Status flag with value 'statusvalue' on specific position 'statusindex'.
            /// </summary>
            /// <param name="channel">Part of identification.</param>
            /// <param name="adress">Part of identification.</param>
            /// <param name="statusvalue">New value of flag set.</param>
            /// <param name="statusindex">Position of flag set.</param>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                // These fields are stored even when no entry matches.
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    // Entries are matched on decimal text, so keys must be stored exactly as
                    // int.ToString writes them.
                    if (i[0, 0] == channel.ToString())
                        if (i[0, 1] == adress.ToString())
                        {
                            // Only the first matching entry changes. A statusindex outside row 2
                            // throws IndexOutOfRangeException.
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                }
            }
            /// <summary>
            /// Deletes the Status Flag identified with 'channel' and 'adress'.
            /// </summary>
            /// <param name="channel">Part of identification.</param>
            /// <param name="adress">Part of identification.</param>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                        if (i[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal stops the loop from going on over
                            // the changed collection, which a List enumerator would reject.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                }
            }
            /// <summary>
            /// Calls the actual value of Status flag.
            /// </summary>
            public string StringValue { get { return statusvalue; } }
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

        }

        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            //Nastavi zadanou hodnotu podle masky, pouziti pri RW register
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(adress);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Received, out valueAttributes);
            if ((valueAttributes.Quality & ValueQuality.BadCommunication) == ValueQuality.BadCommunication)
            {
                string strText = "Set error!";
                string strCaption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(strText, strCaption, buttons);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.Written, this.longvalue, valueAttributes);
                this.mDriver.WriteItem(this.mStatusItem);
            }

            System.Threading.Monitor.Exit(this);
        }

        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.WriteRead, 0, Guid.Empty);
            ModbusHWAddress parameters = new ModbusHWAddress();
            // Convert.ToByte throws for addresses above 255, so the form address must be 0–255.
            parameters.StationNumber = Convert.ToByte(this.realadresamodulu);
            parameters.AnalogType = AnalogType.AnalogOutput;
            parameters.ReadFunctionCode = FunctionCode.RdMultRegs;
            parameters.ReadStartingAddress = register;
            parameters.ReadQuantityInputs = 1;
            parameters.WriteStartingAddress = register;
            parameters.WriteFunctionCode = FunctionCode.WrMultRegs;
            this.mStatus.CommunicationParameters = parameters;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            UpdaterItemsList list = new UpdaterItemsList();
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        private void CreateAndOpenChannelAndDriver()
        {
            //na sériovém portu
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            //na tcpgate
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            //na tcp
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration =
                TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void readsettings()
        {
            allowwrite = false;
            ports[0] = FormMain.calibratorport.PortName;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // For addresses above 2 the initialization group is disabled after readusermode has
            // set its visibility.
            if (realadresamodulu > 2)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);

            this.mDriver.UpdateItem(this.mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = this.m100Variables[0].GetInt64(ValueSelection.Received, out this.attributes);
            // The high byte of register 3 is the baud code, 10–17 for 1200–115200 baud. For
            // example, 0x0D05 gives code 13, which is 9600. Any other code leaves the text
            // unchanged and marks the box red.
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = Color.Red;
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.WriteRead, 0, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.WriteRead, 0, Guid.Empty);

                ModbusHWAddress parameters = new ModbusHWAddress();
                parameters.StationNumber = Convert.ToByte(this.realadresamodulu);
                parameters.AnalogType = AnalogType.AnalogOutput;
                parameters.ReadFunctionCode = FunctionCode.RdMultRegs;
                parameters.ReadStartingAddress = startadress + i;
                parameters.ReadQuantityInputs = length - i;
                parameters.WriteStartingAddress = startadress;
                parameters.WriteFunctionCode = FunctionCode.WrMultRegs;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = parameters;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);
                }

                this.m100Variables[i].CommunicationParameters = parameters;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);
            }
            this.mDriver.RegisterData(list);
        }

        private void readfirmware()
        {
            // Register 1 holds the firmware version, which is checked against fwlist.
            CreateAndRegisterVariables100(1, 1);

            this.mDriver.UpdateItem(this.mStatusItem);
            int firmware_version = (int)this.m100Variables[0].GetInt64(ValueSelection.Received, out this.attributes);
            if ((this.attributes.Quality & ValueQuality.BadCommunication) == ValueQuality.BadCommunication)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            //firmware control
            if (fwlist.Contains(firmware_version))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                var msgResult = MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";
            // The value is shown in decimal and hex. For example, 26 is shown as "26 (1A)".
            TbFirmwareHex.Text = Convert.ToString(firmware_version) + " (" + string.Format("{0:X}", firmware_version) + ")";
        }

        private void readmodule()
        {
            // Register 0 holds the module id.
            CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long modul_id = this.m100Variables[0].GetInt64(ValueSelection.Received, out valueAttributes);

            // Only 259 (0x103) and 33027 (0x8103) are accepted; any other id is shown in red.
            if ((modul_id == 259) | (modul_id == 33027))
            {
                string[] text = this.Text.Split('(');
                this.LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul_id) + " (" + string.Format("{0:X}", modul_id) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul_id) + " (" + string.Format("{0:X}", modul_id) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readaddress()
        {
            // Register 2 carries the INIT flag (bit 0x100) and register 3 the communication
            // settings. The low byte of register 3 is the module address. For example, 0x0D05
            // gives address 5.
            CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long control = this.m100Variables[0].GetInt64(ValueSelection.Received, out valueAttributes);
            long commset = this.m100Variables[1].GetInt64(ValueSelection.Received, out valueAttributes);
            readadresamoduluMXIO = Convert.ToInt32(commset & 0xFF);
            if ((control & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMXIO) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMXIO);
                TbAddress.BackColor = SystemColors.Control;
                // Red means the address stored in the module differs from the address this form is
                // talking to.
                if (readadresamoduluMXIO != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluMXIO);
        }

        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(460, 485);
                this.LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(795, 600);
                this.CbAIOApplyToAll.Visible = true;
                this.LbAI1_8ApplyToAll.Visible = true;
                this.LbAI9_16ApplyToAll.Visible = true;
                this.CbAIOUnitApplyToAll.Visible = true;
                this.LbAIOApplyToAll.Visible = true;
                this.LbDOApplyToAll.Visible = true;
                this.CbDOApplyToAll.Visible = true;
                this.CbAI1_8ApplyToAll.Visible = true;
                this.CbAI9_16ApplyToAll.Visible = true;
                this.LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(790, 485);
                this.CbAIOApplyToAll.Visible = false;
                this.LbAI1_8ApplyToAll.Visible = false;
                this.LbAI9_16ApplyToAll.Visible = false;
                this.CbAIOUnitApplyToAll.Visible = false;
                this.LbAIOApplyToAll.Visible = false;
                this.LbDOApplyToAll.Visible = false;
                this.CbDOApplyToAll.Visible = false;
                CbAI1_8ApplyToAll.Visible = false;
                CbAI9_16ApplyToAll.Visible = false;
                this.LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }


        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Zero and values above 255 can never both be true, so the XOR acts as an OR and
                // rejects both, restoring the previous text. Text that Int16 cannot parse goes to
                // the catch and is restored too.
                if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) ^ (System.Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort novaadresa = (ushort)(System.Convert.ToInt16(CbNewAddress.Text));
                    // Mask 0xFF replaces only the low byte of register 3, so the baud code in the
                    // high byte is kept.
                    SetMaskValue(0xFF, novaadresa, 3);
                    this.lastvalue = this.CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Remembers the text to restore when the new address is rejected.
            this.lastvalue = this.CbNewAddress.Text;
        }

        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) ^ (System.Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort novaadresa = (ushort)(System.Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0xFF, novaadresa, 3);
                        this.lastvalue = this.CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) ^ (System.Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort novaadresa = (ushort)(System.Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, novaadresa, 3);
                    this.lastvalue = this.CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
    }
}
