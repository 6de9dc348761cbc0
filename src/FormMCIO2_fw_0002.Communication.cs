using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using Monitor = System.Threading.Monitor;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    // The constructor, channel setup, reads, loading, closing and reading-timer handlers of this
    // window, with the control fields they use.
    public partial class FormMCIO2_fw_0002
    {

        public FormMCIO2_fw_0002(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();

            // Runs after InitializeComponent, so every designer-created control already exists when the
            // channel and driver are set up.
            CreateAndOpenChannelAndDriver();
        }

        private void CreateAndOpenChannelAndDriver()
        {
            //Vytvorenie serioveho COM kanalu a driveru
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];                
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];                
                mDriver.InitDriver(null);                
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                //Vytvorenie sietoveho TCP kanalu a driveru                
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];                
                mDriver.InitDriver(null);
                
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void CreateAndRegisterVariables(int register)
        {
            //Premenna pre Status
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);
            //Parametre pre mod a proh zvlast
            ModbusHWAddress statusHWAddress = new ModbusHWAddress();
            // adresamoduluIO must convert to a byte in the range 0 to 255, or Convert.ToByte
            // throws.
            statusHWAddress.StationNumber = Convert.ToByte(adresamoduluIO);
            statusHWAddress.AnalogType = AnalogType.ModulIO;
            statusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            statusHWAddress.ReadStartingAddress = register;
            // Exactly one holding register is read, and the same address is used for writes
            // through WriteMultipleRegisters.
            statusHWAddress.ReadQuantityInputs = 0x01;
            statusHWAddress.WriteStartingAddress = register;
            statusHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;                                            
            mStatus.CommunicationParameters = statusHWAddress;
            //Vytvorenie objektu iterujuceho premennu
            mStatusItem = new UpdaterItem(mStatus);
            //Vytvorenie zoznamu aktualizujucich premennych
            UpdaterItemsList itemsList = new UpdaterItemsList();
            itemsList.Add(mStatusItem);
            //Registracia aktualizujucich premennych
            mDriver.RegisterData(itemsList);
        }

        private void SetMaskValue(Int64 mask, UInt16 setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Variable);
            // As in SetRelayValue, a failed read skips the write completely.
            if ((attributes.Quality & ValueQualities.Error) == ValueQualities.Error)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Variable);
                mDriver.WriteItem(mStatusItem);
            }
        }

        private void SetRelayValue(Int64 mask)
        {
            Monitor.Enter(this);
            // The item is re-created for register 9 on every call, because SetMaskValue points the
            // same mStatusItem at other addresses.
            CreateAndRegisterVariables(9);
            // The fresh read comes before the toggle, so the bit flipped is the module's current
            // state, not a stale copy.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Variable);
            // If the read quality is Error, nothing is written and only a message box is shown.
            // The relay state is left as it was.
            if ((attributes.Quality & ValueQualities.Error) == ValueQualities.Error)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                if ((longvalue & mask) > 0)
                {
                    longvalue &= ~mask;
                }
                else
                {
                    longvalue |= mask;
                }
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Variable);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        private void readnastaveni()
        {
            CreateAndOpenChannelAndDriver();
            br = 13;
            TbAddress.Text = Convert.ToString(adresamoduluIO);
            comboBox24.Text = Convert.ToString(adresamoduluIO);
            this.Text = "MCIO(" + Convert.ToString(adresamoduluIO) + ")";
            CreateAndRegisterVariables(1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes tmpAttrs;
            long hodnota = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // The firmware word is shown in decimal on the label and in hex in the text box.
            // Example: 259 shows as "(103)".
            label21.Text = "Firmware: " + Convert.ToString(hodnota);
            TbFirmware.Text = "(" + string.Format("{0:X}", hodnota) + ")";
            LbModul.Text = "MCIO";
            TbIdentification.Text = "(100)";
            CreateAndRegisterVariables(3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // 65280 is 0xFF00, so the baud code is the high byte of register 3. Example: 0x0D05
            // gives 13, which shows 9600.
            hodnota = (longvalue & 65280) >> 8;
            br = (short)hodnota;
            // Codes 10..17 map to 1200..115200 baud, each step doubling, except 57600 and 115200
            // at the top. Any other code leaves CbBaudrate text as it was, while br still takes
            // the raw code.
            if (hodnota == 10)
            {
                CbBaudrate.Text = "1200";
            }
            if (hodnota == 11)
            {
                CbBaudrate.Text = "2400";
            }
            if (hodnota == 12)
            {
                CbBaudrate.Text = "4800";
            }
            if (hodnota == 13)
            {
                CbBaudrate.Text = "9600";
            }
            if (hodnota == 14)
            {
                CbBaudrate.Text = "19200";
            }
            if (hodnota == 15)
            {
                CbBaudrate.Text = "38400";
            }
            if (hodnota == 16)
            {
                CbBaudrate.Text = "57600";
            }
            if (hodnota == 17)
            {
                CbBaudrate.Text = "115200";
            }
        }

        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// If no block matches, the values stay 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (Int64[,] reg in FormMain.Blocks[this.channel])
                {
                    if (reg[0, 0] == Convert.ToInt64(adress))
                        if (reg[0, 1] <= register & register < reg[0, 2] + reg[0, 1])
                        {
                            // Offset from the block's first register: with first register 100,
                            // register 103 reads column 3.
                            this.longvalue = reg[1, register - reg[0, 1]];
                            this.stringvalue = Convert.ToString(reg[2, register - reg[0, 1]]);
                            // The error code is stored once per block, so every register in the
                            // block shares it.
                            this.errorvalue = Convert.ToInt32(reg[0, 3]);
                            return;
                        }
                }
            }

            /// <summary>
            /// Without a match, the values from the previous lookup are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                
                foreach (Int64[,] reg in FormMain.Blocks[channel])
                {
                    if (reg[0, 0] == Convert.ToInt64(adress))
                        if (reg[0, 1] <= register & register < reg[0, 2] + reg[0, 1])
                        {
                            this.longvalue = reg[1, register - reg[0, 1]];
                            this.stringvalue = Convert.ToString(reg[2, register - reg[0, 1]]);
                            this.errorvalue = Convert.ToInt32(reg[0, 3]);
                            return;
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

        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {

            }

            /// <summary>
            /// Only the first entry whose channel and address match, compared as text, gets the
            /// status at row 2, column statusindex. With no match nothing changes.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] adresy in FormMain.FormResume)
                {
                    if (adresy[0, 0] == Convert.ToString(channel))
                        if (adresy[0, 1] == Convert.ToString(adress))
                        {
                            adresy[2, statusindex] =  statusvalue;
                            return;
                        }
                }
            }
            
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] adresy in FormMain.FormResume)
                {
                    if (adresy[0, 0] == Convert.ToString(channel))
                        if (adresy[0, 1] == Convert.ToString(adress))
                        {
                            // Returning right after Remove stops the foreach before it steps on
                            // over the changed collection.
                            FormMain.FormResume.Remove(adresy);
                            return;
                        }
                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }

    private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
    private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
    private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
    private bool allowwrite;
            private long longvalue;
    private double doublevalue;
            private int channel;
    private FormTransferChannel frmTransfer;
    private int adresamoduluIO;

        private void FormMCIO2_fw_0002_Load(object sender, EventArgs e)
        {
            adresamoduluIO = FormTransferChannel.adress;
            readusermode();
            readsettings();
            readnastaveni();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        private void FormMCIO2_fw_0002_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Writes are blocked before the port is closed and before the timer stops.
            allowwrite = false;
            CalibratorPort.Close();
            ReadingTimer.Enabled = false;
            // Both the transfer block and the popisPombali entries for this channel and address
            // are removed. Otherwise they would stay registered after the form is gone.
            frmTransfer.BlockRemove(adresamoduluIO);
            Caldelio.FormMCIO2_fw_0002.Popis popisPombali = new Caldelio.FormMCIO2_fw_0002.Popis();
            popisPombali.Remove(channel, adresamoduluIO);
        }

        private void tmTick_Tick(object sender, EventArgs e)
        {
            // The lock on the form is shared with SetRelayValue. A relay toggle cannot interleave
            // its read-modify-write with a polling pass, and the tick cannot repaint in the middle
            // of a toggle.
            Monitor.Enter(this);
            // Register 3 is the status word. Its read error decides the connection label, and its
            // bit 0x100 decides whether the INIT indicator shows.
            Register regStatus = new Register(channel, adresamoduluIO, 3);
            Popis popisPombali = new Popis();

            // ErrorValue 1 means the read failed. The remaining reads in this tick still run and
            // repaint with whatever values they return.
            if (regStatus.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 0x100 of register 3 only toggles the INIT indicator. It is separate from bit
            // 0x100 of register 16, which drives BtLDI1 below.
            if ((regStatus.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            // DI
            regStatus.Update(channel, adresamoduluIO, 16);
            // Bits 0x01 to 0x80 of register 16 are DI1 to DI8. Each one is published under index 0
            // to 7, which must match the names DI1 to DI8 in createresumedata.
            if ((regStatus.LongValue & 1) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 0);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 0);
            }
            if ((regStatus.LongValue & 2) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 1);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 1);
            }
            if ((regStatus.LongValue & 4) > 0)
            {
                BtDI3.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 2);
            }
            else
            {
                BtDI3.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 2);
            }
            if ((regStatus.LongValue & 8) > 0)
            {
                BtDI4.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 3);
            }
            else
            {
                BtDI4.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 3);
            }
            if ((regStatus.LongValue & 0x10) > 0)
            {
                BtDI5.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 4);
            }
            else
            {
                BtDI5.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 4);
            }
            if ((regStatus.LongValue & 0x20) > 0)
            {
                BtDI6.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 5);
            }
            else
            {
                BtDI6.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 5);
            }
            if ((regStatus.LongValue & 0x40) > 0)
            {
                BtDI7.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 6);
            }
            else
            {
                BtDI7.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 6);
            }
            if ((regStatus.LongValue & 0x80) > 0)
            {
                BtDI8.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 7);
            }
            else
            {
                BtDI8.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 7);
            }
            // LDI status
            if ((regStatus.LongValue & 0x100) > 0)
            {
                // Bits 0x100 to 0x8000 of the same register 16 word only colour the LDI buttons.
                // They are not published through popisPombali, so they have no index in the resume
                // table.
                BtLDI1.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI1.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x200) > 0)
            {
                BtLDI2.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI2.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x400) > 0)
            {
                BtLDI3.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI3.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x800) > 0)
            {
                BtLDI4.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI4.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x1000) > 0)
            {
                BtLDI5.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI5.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x2000) > 0)
            {
                BtLDI6.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI6.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x4000) > 0)
            {
                BtLDI7.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI7.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x8000) > 0)
            {
                BtLDI8.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI8.BackColor = Color.Empty;
            }

            // DO
            regStatus.Update(channel, adresamoduluIO, 10);
            // Bits 0x01 to 0x80 of register 10 are relays 1 to 8, published under index 8 to 15
            // (DO1 to DO8). These bits are the ones SetRelayValue toggles with the same masks.
            if ((regStatus.LongValue & 1) > 0)
            {
                BtRelay1.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 8);
            }
            else
            {
                BtRelay1.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 8);
            }
            if ((regStatus.LongValue & 2) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 9);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 9);
            }
            if ((regStatus.LongValue & 4) > 0)
            {
                BtRelay3.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 10);
            }
            else
            {
                BtRelay3.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 10);
            }
            if ((regStatus.LongValue & 8) > 0)
            {
                BtRelay4.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 11);
            }
            else
            {
                BtRelay4.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 11);
            }
            if ((regStatus.LongValue & 0x10) > 0)
            {
                BtRelay5.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 12);
            }
            else
            {
                BtRelay5.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 12);
            }
            if ((regStatus.LongValue & 0x20) > 0)
            {
                BtRelay6.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 13);
            }
            else
            {
                BtRelay6.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 13);
            }
            if ((regStatus.LongValue & 0x40) > 0)
            {
                BtRelay7.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 14);
            }
            else
            {
                BtRelay7.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 14);
            }
            if ((regStatus.LongValue & 0x80) > 0)
            {
                BtRelay8.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 15);
            }
            else
            {
                BtRelay8.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 15);
            }

            // AI1
            regStatus.Update(channel, adresamoduluIO, 17);
            // Each analog channel maps the raw 0 to 65535 register linearly onto its range r and
            // offset d. For example, with r = 10, d = 0 and raw 32768, the result is 10 / 65535 *
            // 32768 = 5.00008, which is shown as "5.000".
            double registervalue = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnota = ((r1 / 65535) * registervalue) + d1;
            LbAI1Value.Text = string.Format("{0:F3}", propocitanahodnota);
            // The hex label shows the raw register, unaffected by scaling or the sensor
            // conversion.
            LbAI1HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            // The sensor conversions leave their result in the shared field teplotacidla, so it
            // must be formatted right after each call, before the next channel overwrites it. If
            // the range text matches none of these strings, the label keeps the scaled value with
            // three decimals.
            if (CbAI1Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI1Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI1Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI1Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI1Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            // The published value is the label text, so it carries two decimals for a temperature
            // range and three otherwise. AI1 to AI8 use index 16 to 23, matching createresumedata.
            popisPombali.Update(channel, adresamoduluIO, LbAI1Value.Text, 16);

            // AI2
            regStatus.Update(channel, adresamoduluIO, 18);
            double registervaluetwo = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnotatwo = ((r2 / 65535) * registervaluetwo) + d2;
            LbAI2Value.Text = string.Format("{0:F3}", propocitanahodnotatwo);
            LbAI2HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            if (CbAI2Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI2Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI2Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI2Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI2Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI2Value.Text, 17);

            // AI3
            regStatus.Update(channel, adresamoduluIO, 19);
            double registervaluethree = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnotathree = ((r3 / 65535) * registervaluethree) + d3;
            LbAI3Value.Text = string.Format("{0:F3}", propocitanahodnotathree);
            LbAI3HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            if (CbAI3Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI3Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI3Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI3Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI3Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI3Value.Text, 18);

            // AI4
            regStatus.Update(channel, adresamoduluIO, 20);
            double registervaluefour = Convert.ToDouble((regStatus.LongValue));

            double propocitanahodnotafour = ((r4 / 65535) * registervaluefour) + d4;
            LbAI4Value.Text = string.Format("{0:F3}", propocitanahodnotafour);
            LbAI4HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);


            if (CbAI4Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI4Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI4Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI4Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI4Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI4Value.Text, 19);

            // AI5
            regStatus.Update(channel, adresamoduluIO, 21);
            double registervaluefive = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnotafive = ((r5 / 65535) * registervaluefive) + d5;
            LbAI5Value.Text = string.Format("{0:F3}", propocitanahodnotafive);
            LbAI5HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            if (CbAI5Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI5Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI5Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI5Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI5Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI5Value.Text, 20);

            // AI6
            regStatus.Update(channel, adresamoduluIO, 22);
            double registervalue6 = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnota6 = ((r6 / 65535) * registervalue6) + d6;
            LbAI6Value.Text = string.Format("{0:F3}", propocitanahodnota6);
            LbAI6HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            if (CbAI6Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI6Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI6Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI6Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI6Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI6Value.Text, 21);

            // AI7
            regStatus.Update(channel, adresamoduluIO, 23);
            double registervalue7 = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnota7 = ((r7 / 65535) * registervalue7) + d7;
            LbAI7Value.Text = string.Format("{0:F3}", propocitanahodnota7);
            LbAI7HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);
            if (CbAI7Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI7Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI7Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI7Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI7Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI7Value.Text, 22);


            // AI8
            regStatus.Update(channel, adresamoduluIO, 24);
            double registervalue8 = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnota8 = ((r8 / 65535) * registervalue8) + d8;
            LbAI8Value.Text = string.Format("{0:F3}", propocitanahodnota8);
            LbAI8HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);
            if (CbAI8Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI8Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI8Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI8Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI8Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI8Value.Text, 23);
            // Every path through this method reaches this line. An exception thrown earlier would
            // leave the lock held.
            Monitor.Exit(this);
        }

        private void createresumedata()
        {
            string[,] pole = new string[3, 24];
            pole[0, 0] = channel.ToString();
            pole[0, 1] = adresamoduluIO.ToString();
            pole[0, 2] = this.Text;
            // The count stays equal to the number of named columns, which is 8 DI + 8 DO + 8 AI.
            pole[0, 3] = "24";
            pole[1, 0] = "DI1";
            pole[1, 1] = "DI2";
            pole[1, 2] = "DI3";
            pole[1, 3] = "DI4";
            pole[1, 4] = "DI5";
            pole[1, 5] = "DI6";
            pole[1, 6] = "DI7";
            pole[1, 7] = "DI8";
            pole[1, 8] = "DO1";
            pole[1, 9] = "DO2";
            pole[1, 10] = "DO3";
            pole[1, 11] = "DO4";
            pole[1, 12] = "DO5";
            pole[1, 13] = "DO6";
            pole[1, 14] = "DO7";
            pole[1, 15] = "DO8";
            pole[1, 16] = "AI1";
            pole[1, 17] = "AI2";
            pole[1, 18] = "AI3";
            pole[1, 19] = "AI4";
            pole[1, 20] = "AI5";
            pole[1, 21] = "AI6";
            pole[1, 22] = "AI7";
            pole[1, 23] = "AI8";
            FormMain.FormResume.Add(pole);
            // The calibrator port is taken here. FormMCIO2_fw_0002_FormClosed closes it, so it has to be
            // set before the form can close.
            CalibratorPort = FormMain.calibratorport;
        }

        private void readsettings()
        {
            allowwrite = false;
            readAO();
            readrozsahy();
            readextra();
            readrelaystartofflineaction();
            readlatchdisabled();
            allowwrite = true;
        }

        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(465, 520);
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = true;
                ChangeFormSize(790, 685);
                label49.Visible = true;
                CbBaudrate.Visible = true;
                groupBox12.Visible = true;
                PbMinSize.Visible = true;
                BtSetVarAO.Visible = true;
                LbAI1_8ApplyToAll.Visible = true;
                CbAI1_8ApplyToAll.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                label49.Visible = true;
                CbBaudrate.Visible = true;
                groupBox12.Visible = true;
                ChangeFormSize(790, 520);
            }
            else if (FormMain.programuser == "extra")
            {
                PbMinSize.Visible = true;
                label49.Visible = true;
                CbBaudrate.Visible = true;
                groupBox12.Visible = true;
                ChangeFormSize(960, 520);
            }
        }

    private Button BtDI1;
    private Button BtDI2;
    private Button BtDI3;
    private Button BtDI4;
    private Button BtDI5;
    private Button BtDI6;
    private Button BtDI7;
    private Button BtDI8;
    private Button BtLDI1;
    private Button BtLDI2;
    private Button BtLDI3;
    private Button BtLDI4;
    private Button BtLDI5;
    private Button BtLDI6;
    private Button BtLDI7;
    private Button BtLDI8;
    private Button BtRelay1;
    private Button BtRelay2;
    private Button BtRelay3;
    private Button BtRelay4;
    private Button BtRelay5;
    private Button BtRelay6;
    private Button BtRelay7;
    private Button BtRelay8;
    private Button BtSetVarAO;
    private SerialPort CalibratorPort;
    private ComboBox CbAI1Range;
    private ComboBox CbAI1_8ApplyToAll;
    private ComboBox CbAI2Range;
    private ComboBox CbAI3Range;
    private ComboBox CbAI4Range;
    private ComboBox CbAI5Range;
    private ComboBox CbAI6Range;
    private ComboBox CbAI7Range;
    private ComboBox CbAI8Range;
    private ComboBox CbBaudrate;

        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

    private GroupBox GbInitialization;
    private Label LbAI1HexaValue;
    private Label LbAI1Value;
    private Label LbAI1_8ApplyToAll;
    private Label LbAI2HexaValue;
    private Label LbAI2Value;
    private Label LbAI3HexaValue;
    private Label LbAI3Value;
    private Label LbAI4HexaValue;
    private Label LbAI4Value;
    private Label LbAI5HexaValue;
    private Label LbAI5Value;
    private Label LbAI6HexaValue;
    private Label LbAI6Value;
    private Label LbAI7HexaValue;
    private Label LbAI7Value;
    private Label LbAI8HexaValue;
    private Label LbAI8Value;
    private Label LbModul;
    private PictureBox PbMaxSize;
    private PictureBox PbMinSize;
    public Timer ReadingTimer;
    private TextBox TbAddress;
    private TextBox TbFirmware;
    private TextBox TbIdentification;
    private TextBox TbInitialization;
    private int br;
    private ComboBox comboBox24;
    private ComboBox comboxoffline1;
    private ComboBox comboxoffline2;
    private ComboBox comboxoffline3;
    private ComboBox comboxoffline4;
    private ComboBox comboxoffline5;
    private ComboBox comboxoffline6;
    private ComboBox comboxoffline7;
    private ComboBox comboxoffline8;
    private ComboBox comboxstart1;
    private ComboBox comboxstart2;
    private ComboBox comboxstart3;
    private ComboBox comboxstart4;
    private ComboBox comboxstart5;
    private ComboBox comboxstart6;
    private ComboBox comboxstart7;
    private ComboBox comboxstart8;
    private double d1;
    private double d2;
    private double d3;
    private double d4;
    private double d5;
    private double d6;
    private double d7;
    private double d8;
    private GroupBox groupBox12;
    private Label label21;
    private Label label49;
    private double r1;
    private double r2;
    private double r3;
    private double r4;
    private double r5;
    private double r6;
    private double r7;
    private double r8;

        private void readAO()
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(10);
            mDriver.UpdateItem(mStatusItem);
            //registry
            RuntimeValueAttributes mAttrValue;
            Int64 rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            // The raw value is scaled by 10/4095, so a raw 4095 shows as "10.00" and a raw 819 as
            // "2.00". This matches the counts that kalibruj10 writes to the same registers 10 to
            // 14.
            CbValueAO1.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);

            // Each block registers a new variable for the next register. Reading mStatus
            // afterwards only returns the register most recently passed to
            // CreateAndRegisterVariables.
            Monitor.Enter(this);
            CreateAndRegisterVariables(11);
            mDriver.UpdateItem(mStatusItem);
            //registry
            rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            CbValueAO2.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);

            Monitor.Enter(this);
            CreateAndRegisterVariables(12);
            mDriver.UpdateItem(mStatusItem);
            //registry
            rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            CbValueAO3.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);

            Monitor.Enter(this);
            CreateAndRegisterVariables(13);
            mDriver.UpdateItem(mStatusItem);
            //registry
            rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            CbValueAO4.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);

            Monitor.Enter(this);
            CreateAndRegisterVariables(14);
            mDriver.UpdateItem(mStatusItem);
            //registry
            rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            CbValueAO5.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);
        }

        private void readextra()
        {
            Monitor.Enter(this);
            RuntimeValueAttributes tmpAttrs;
            CreateAndRegisterVariables(25);
            mDriver.UpdateItem(mStatusItem);
            long extra = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);

            comboBox14.Text = string.Format("{0:F2}", extra * (10.0 / 4095.0));
            Monitor.Enter(this);
            CreateAndRegisterVariables(26);
            mDriver.UpdateItem(mStatusItem);
            extra = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            comboBox15.Text = string.Format("{0:F2}", extra * (10.0 / 4095.0));
            Monitor.Enter(this);
            CreateAndRegisterVariables(24);
            mDriver.UpdateItem(mStatusItem);
            extra = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // Only a set bit changes a check box. A cleared bit leaves its current state.
            if ((extra & 0x01) > 0)
            {
                checkBox7.Checked = true;
            }
            if ((extra & 0x02) > 0)
            {
                checkBox8.Checked = true;
            }
        }

        private void readlatchdisabled()
        {
            CreateAndRegisterVariables(9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes tmpAttrs;
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);

            if ((longvalue & 0x0100) == 0)
            {
                TbLatchDI1.Text = "Disabled";
            }
            if ((longvalue & 0x0200) == 0)
            {
                TbLatchDI2.Text = "Disabled";
            }
            if ((longvalue & 0x0400) == 0)
            {
                TbLatchDI3.Text = "Disabled";
            }
            if ((longvalue & 0x0800) == 0)
            {
                TbLatchDI4.Text = "Disabled";
            }
            if ((longvalue & 0x1000) == 0)
            {
                TbLatchDI5.Text = "Disabled";
            }
            if ((longvalue & 0x2000) == 0)
            {
                TbLatchDI6.Text = "Disabled";
            }
            if ((longvalue & 0x4000) == 0)
            {
                TbLatchDI7.Text = "Disabled";
            }
            if ((longvalue & 0x8000) == 0)
            {
                TbLatchDI8.Text = "Disabled";
            }
        }

        private void readrelaystartofflineaction()
        {
            RuntimeValueAttributes tmpAttrs;
            CreateAndRegisterVariables(7);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // Register 7 low byte gives the offline relay state per channel, with bit 0 = relay 1
            // through bit 7 = relay 8.
            if ((longvalue & 0x0001) > 0)
            {
                comboxoffline1.Text = "Relay On";
            }
            if ((longvalue & 0x0002) > 0)
            {
                comboxoffline2.Text = "Relay On";
            }
            if ((longvalue & 0x0004) > 0)
            {
                comboxoffline3.Text = "Relay On";
            }
            if ((longvalue & 0x0008) > 0)
            {
                comboxoffline4.Text = "Relay On";
            }
            if ((longvalue & 0x0010) > 0)
            {
                comboxoffline5.Text = "Relay On";
            }
            if ((longvalue & 0x0020) > 0)
            {
                comboxoffline6.Text = "Relay On";
            }
            if ((longvalue & 0x0040) > 0)
            {
                comboxoffline7.Text = "Relay On";
            }
            if ((longvalue & 0x0080) > 0)
            {
                comboxoffline8.Text = "Relay On";
            }

            // The set and cleared tests together always leave each offline combo at either "Relay
            // On" or "Relay Off" before the "None" pass.
            if ((longvalue & 0x0001) == 0)
            {
                comboxoffline1.Text = "Relay Off";
            }
            if ((longvalue & 0x0002) == 0)
            {
                comboxoffline2.Text = "Relay Off";
            }
            if ((longvalue & 0x0004) == 0)
            {
                comboxoffline3.Text = "Relay Off";
            }
            if ((longvalue & 0x0008) == 0)
            {
                comboxoffline4.Text = "Relay Off";
            }
            if ((longvalue & 0x0010) == 0)
            {
                comboxoffline5.Text = "Relay Off";
            }
            if ((longvalue & 0x0020) == 0)
            {
                comboxoffline6.Text = "Relay Off";
            }
            if ((longvalue & 0x0040) == 0)
            {
                comboxoffline7.Text = "Relay Off";
            }
            if ((longvalue & 0x0080) == 0)
            {
                comboxoffline8.Text = "Relay Off";
            }
            // The high byte of register 7 is the wait time. Example: 0x0A05 shifted right by 8
            // gives 10.
            CbWaitTime.Text = Convert.ToString(longvalue >> 8);
            Monitor.Enter(this);
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // Register 6 high byte: a cleared bit means no offline action for that relay. This
            // replaces the On/Off text just written from register 7.
            if ((longvalue & 0x0100) == 0)
            {
                comboxoffline1.Text = "None";
            }
            if ((longvalue & 0x0200) == 0)
            {
                comboxoffline2.Text = "None";
            }
            if ((longvalue & 0x0400) == 0)
            {
                comboxoffline3.Text = "None";
            }
            if ((longvalue & 0x0800) == 0)
            {
                comboxoffline4.Text = "None";
            }
            if ((longvalue & 0x1000) == 0)
            {
                comboxoffline5.Text = "None";
            }
            if ((longvalue & 0x2000) == 0)
            {
                comboxoffline6.Text = "None";
            }
            if ((longvalue & 0x4000) == 0)
            {
                comboxoffline7.Text = "None";
            }
            if ((longvalue & 0x8000) == 0)
            {
                comboxoffline8.Text = "None";
            }
            // Register 6 low byte gives the latch level per digital input. A cleared bit shows
            // "Log(0)" and a set bit shows "Log(1)". readlatchdisabled may later replace either
            // with "Disabled".
            if ((longvalue & 0x0001) == 0)
            {
                TbLatchDI1.Text = "Log(0)";
            }
            if ((longvalue & 0x0002) == 0)
            {
                TbLatchDI2.Text = "Log(0)";
            }
            if ((longvalue & 0x0004) == 0)
            {
                TbLatchDI3.Text = "Log(0)";
            }
            if ((longvalue & 0x0008) == 0)
            {
                TbLatchDI4.Text = "Log(0)";
            }
            if ((longvalue & 0x0010) == 0)
            {
                TbLatchDI5.Text = "Log(0)";
            }
            if ((longvalue & 0x0020) == 0)
            {
                TbLatchDI6.Text = "Log(0)";
            }
            if ((longvalue & 0x0040) == 0)
            {
                TbLatchDI7.Text = "Log(0)";
            }
            if ((longvalue & 0x0080) == 0)
            {
                TbLatchDI8.Text = "Log(0)";
            }
            if ((longvalue & 0x0001) > 0)
            {
                TbLatchDI1.Text = "Log(1)";
            }
            if ((longvalue & 0x0002) > 0)
            {
                TbLatchDI2.Text = "Log(1)";
            }
            if ((longvalue & 0x0004) > 0)
            {
                TbLatchDI3.Text = "Log(1)";
            }
            if ((longvalue & 0x0008) > 0)
            {
                TbLatchDI4.Text = "Log(1)";
            }
            if ((longvalue & 0x0010) > 0)
            {
                TbLatchDI5.Text = "Log(1)";
            }
            if ((longvalue & 0x0020) > 0)
            {
                TbLatchDI6.Text = "Log(1)";
            }
            if ((longvalue & 0x0040) > 0)
            {
                TbLatchDI7.Text = "Log(1)";
            }
            if ((longvalue & 0x0080) > 0)
            {
                TbLatchDI8.Text = "Log(1)";
            }
            Monitor.Exit(this);

            Monitor.Enter(this);
            CreateAndRegisterVariables(8);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);

            // Register 8 high byte gives the start-up relay state, with bit 8 = relay 1 through
            // bit 15 = relay 8.
            if ((longvalue & 0x0100) > 0)
            {
                comboxstart1.Text = "Relay On";
            }
            if ((longvalue & 0x0200) > 0)
            {
                comboxstart2.Text = "Relay On";
            }
            if ((longvalue & 0x0400) > 0)
            {
                comboxstart3.Text = "Relay On";
            }
            if ((longvalue & 0x0800) > 0)
            {
                comboxstart4.Text = "Relay On";
            }
            if ((longvalue & 0x1000) > 0)
            {
                comboxstart5.Text = "Relay On";
            }
            if ((longvalue & 0x2000) > 0)
            {
                comboxstart6.Text = "Relay On";
            }
            if ((longvalue & 0x4000) > 0)
            {
                comboxstart7.Text = "Relay On";
            }
            if ((longvalue & 0x8000) > 0)
            {
                comboxstart8.Text = "Relay On";
            }

            if ((longvalue & 0x0100) == 0)
            {
                comboxstart1.Text = "Relay Off";
            }
            if ((longvalue & 0x0200) == 0)
            {
                comboxstart2.Text = "Relay Off";
            }
            if ((longvalue & 0x0400) == 0)
            {
                comboxstart3.Text = "Relay Off";
            }
            if ((longvalue & 0x0800) == 0)
            {
                comboxstart4.Text = "Relay Off";
            }
            if ((longvalue & 0x1000) == 0)
            {
                comboxstart5.Text = "Relay Off";
            }
            if ((longvalue & 0x2000) == 0)
            {
                comboxstart6.Text = "Relay Off";
            }
            if ((longvalue & 0x4000) == 0)
            {
                comboxstart7.Text = "Relay Off";
            }
            if ((longvalue & 0x8000) == 0)
            {
                comboxstart8.Text = "Relay Off";
            }

            // Register 8 low byte: a cleared bit means no start-up action and overrides the On/Off
            // text set just above.
            if ((longvalue & 0x0001) == 0)
            {
                comboxstart1.Text = "None";
            }
            if ((longvalue & 0x0002) == 0)
            {
                comboxstart2.Text = "None";
            }
            if ((longvalue & 0x0004) == 0)
            {
                comboxstart3.Text = "None";
            }
            if ((longvalue & 0x0008) == 0)
            {
                comboxstart4.Text = "None";
            }
            if ((longvalue & 0x0010) == 0)
            {
                comboxstart5.Text = "None";
            }
            if ((longvalue & 0x0020) == 0)
            {
                comboxstart6.Text = "None";
            }
            if ((longvalue & 0x0040) == 0)
            {
                comboxstart7.Text = "None";
            }
            if ((longvalue & 0x0080) == 0)
            {
                comboxstart8.Text = "None";
            }
        }

        private void readrozsahy()
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes tmpAttrs;
            long rozsahy = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);

            if ((rozsahy & 0x000F) == 0)
            {
                r1 = 20;
                d1 = 0;
                CbAI1Range.Text = "0-20mA";
                label38.Text = "mA";
            }
            if ((rozsahy & 0x000F) == 1)
            {
                r1 = 180;
                d1 = 20;
                CbAI1Range.Text = "20-200Ohm";
                label38.Text = "Ohm";
            }
            if ((rozsahy & 0x000F) == 2)
            {
                r1 = 10;
                d1 = 0;
                CbAI1Range.Text = "0-10V";
                label38.Text = "V";
            }
            if ((rozsahy & 0x000F) == 3)
            {
                r1 = 1580;
                d1 = 20;
                CbAI1Range.Text = "20-1600Ohm";
                label38.Text = "Ohm";
            }
            if ((rozsahy & 0x000F) == 4)
            {
                r1 = 4980;
                d1 = 20;
                CbAI1Range.Text = "20-5000Ohm";
                label38.Text = "Ohm";
            }
            // The masked nibble is compared without shifting, so the constants are code times 16:
            // 16 = code 1, 48 = code 3.
            if ((rozsahy & 0x00F0) == 0)
            {
                r2 = 20;
                d2 = 0;
                CbAI2Range.Text = "0-20mA";
                label39.Text = "mA";
            }
            if ((rozsahy & 0x00F0) == 16)
            {
                r2 = 180;
                d2 = 20;
                CbAI2Range.Text = "20-200Ohm";
                label39.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 32)
            {
                r2 = 10;
                d2 = 0;
                CbAI2Range.Text = "0-10V";
                label39.Text = "V";
            }
            if ((rozsahy & 0x00F0) == 48)
            {
                r2 = 1580;
                d2 = 20;
                CbAI2Range.Text = "20-1600Ohm";
                label39.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 64)
            {
                r2 = 4980;
                d2 = 20;
                CbAI2Range.Text = "20-5000Ohm";
                label39.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 0)
            {
                r3 = 20;
                d3 = 0;
                CbAI3Range.Text = "0-20mA";
                label40.Text = "mA";
            }
            // Here the constants are code times 256, so 512 = code 2 (0-10V).
            if ((rozsahy & 0x0F00) == 256)
            {
                r3 = 180;
                d3 = 20;
                CbAI3Range.Text = "20-200Ohm";
                label40.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 512)
            {
                r3 = 10;
                d3 = 0;
                CbAI3Range.Text = "0-10V";
                label40.Text = "V";
            }
            if ((rozsahy & 0x0F00) == 768)
            {
                r3 = 1580;
                d3 = 20;
                CbAI3Range.Text = "20-1600Ohm";
                label40.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 1024)
            {
                r3 = 4980;
                d3 = 20;
                CbAI3Range.Text = "20-5000Ohm";
                label40.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0)
            {
                r4 = 20;
                d4 = 0;
                CbAI4Range.Text = "0-20mA";
                label41.Text = "mA";
            }
            // In the top nibble the constants are code times 0x1000.
            if ((rozsahy & 0xF000) == 0x1000)
            {
                r4 = 180;
                d4 = 20;
                CbAI4Range.Text = "20-200Ohm";
                label41.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0x2000)
            {
                r4 = 10;
                d4 = 0;
                CbAI4Range.Text = "0-10V";
                label41.Text = "V";
            }
            if ((rozsahy & 0xF000) == 0x3000)
            {
                r4 = 1580;
                d4 = 20;
                CbAI4Range.Text = "20-1600Ohm";
                label41.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0x4000)
            {
                r4 = 4980;
                d4 = 20;
                CbAI4Range.Text = "20-5000Ohm";
                label41.Text = "Ohm";
            }

            // The same nibble layout is read again from register 5 for AI5..AI8.
            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            rozsahy = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            if ((rozsahy & 0x000F) == 0)
            {
                r5 = 20;
                d5 = 0;
                CbAI5Range.Text = "0-20mA";
                label42.Text = "mA";
            }
            if ((rozsahy & 0x000F) == 1)
            {
                r5 = 180;
                d5 = 20;
                CbAI5Range.Text = "20-200Ohm";
                label42.Text = "Ohm";
            }
            if ((rozsahy & 0x000F) == 2)
            {
                r5 = 10;
                d5 = 0;
                CbAI5Range.Text = "0-10V";
                label42.Text = "V";
            }
            if ((rozsahy & 0x000F) == 3)
            {
                r5 = 1580;
                d5 = 20;
                CbAI5Range.Text = "20-1600Ohm";
                label42.Text = "Ohm";
            }
            if ((rozsahy & 0x000F) == 4)
            {
                r5 = 4980;
                d5 = 20;
                CbAI5Range.Text = "20-5000Ohm";
                label42.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 0)
            {
                r6 = 20;
                d6 = 0;
                CbAI6Range.Text = "0-20mA";
                label43.Text = "mA";
            }
            if ((rozsahy & 0x00F0) == 16)
            {
                r6 = 180;
                d6 = 20;
                CbAI6Range.Text = "20-200Ohm";
                label43.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 32)
            {
                r6 = 10;
                d6 = 0;
                CbAI6Range.Text = "0-10V";
                label43.Text = "V";
            }
            if ((rozsahy & 0x00F0) == 48)
            {
                r6 = 1580;
                d6 = 20;
                CbAI6Range.Text = "20-1600Ohm";
                label43.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 64)
            {
                r6 = 4980;
                d6 = 20;
                CbAI6Range.Text = "20-5000Ohm";
                label43.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 0)
            {
                r7 = 20;
                d7 = 0;
                CbAI7Range.Text = "0-20mA";
                label44.Text = "mA";
            }
            if ((rozsahy & 0x0F00) == 256)
            {
                r7 = 180;
                d7 = 20;
                CbAI7Range.Text = "20-200Ohm";
                label44.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 512)
            {
                r7 = 10;
                d7 = 0;
                CbAI7Range.Text = "0-10V";
                label44.Text = "V";
            }
            if ((rozsahy & 0x0F00) == 768)
            {
                r7 = 1580;
                d7 = 20;
                CbAI7Range.Text = "20-1600Ohm";
                label44.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 1024)
            {
                r7 = 4980;
                d7 = 20;
                CbAI7Range.Text = "20-5000Ohm";
                label44.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0)
            {
                r8 = 20;
                d8 = 0;
                CbAI8Range.Text = "0-20mA";
                label45.Text = "mA";
            }
            if ((rozsahy & 0xF000) == 0x1000)
            {
                r8 = 180;
                d8 = 20;
                CbAI8Range.Text = "20-200Ohm";
                label45.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0x2000)
            {
                r8 = 10;
                d8 = 0;
                CbAI8Range.Text = "0-10V";
                label45.Text = "V";
            }
            if ((rozsahy & 0xF000) == 0x3000)
            {
                r8 = 1580;
                d8 = 20;
                CbAI8Range.Text = "20-1600Ohm";
                label45.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0x4000)
            {
                r8 = 4980;
                d8 = 20;
                CbAI8Range.Text = "20-5000Ohm";
                label45.Text = "Ohm";
            }
        }

    private double teplotacidla;
    private ToolStripStatusLabel toolStripStatusINIT;
    private ToolStripStatusLabel toolStripStatusSTATUS;

    private void vypocitejPt100(string text) {
      doublevalue = Convert.ToDouble(text);
      if (doublevalue < 92.16) {
        teplotacidla = -20;
      } else if (doublevalue == 92.16) {
        teplotacidla = -20;
      } else if ((doublevalue > 92.16) & (doublevalue < 96.09)) {
        var s21 = 3.930000000000007; // 96,09 - 92,16
        var s22 = 96.09 - doublevalue;
        teplotacidla = -1 * (10 + 10 / s21 * s22);
      } else if (doublevalue == 96.09) {
        teplotacidla = -10;
      } else if ((doublevalue > 96.09) & (doublevalue < 100)) {
        var s11 = 3.9099999999999966; // 100 - 96,09
        var s12 = 100 - doublevalue;
        // Example: 98.045 is 1.955 below 100, half of 3.91, so the result is -(0 + 5) = -5 °C.
        teplotacidla = -1 * (0 + 10 / s11 * s12);
      } else if (doublevalue == 100)
      {
        teplotacidla = 0;
      } else if ((doublevalue > 100) & (doublevalue < 103.9)) {
        var m21 = 3.9000000000000057; // 103,9 - 100
        var m22 = 103.9 - doublevalue;
        // Example: 101.95 is 1.95 below 103.9, half of 3.9, so the result is 10 - 5 = 5 °C.
        teplotacidla = 10 - 10 / m21 * m22;
      } else if (doublevalue == 103.9) {
        teplotacidla = 10;
      } else if ((doublevalue > 103.9) & (doublevalue < 107.79)) {
        var m11 = 3.8900000000000006; // 107,79 - 103,9
        var m12 = 107.79 - doublevalue;
        teplotacidla = 20 - 10 / m11 * m12;
      } else if (doublevalue == 107.79) {
        teplotacidla = 20;
      } else if ((doublevalue > 107.79) & (doublevalue < 111.67)) {
        var h21 = 3.8799999999999955; // 111,67 - 107,79
        var h22 = 111.67 - doublevalue;
        teplotacidla = 30 - 10 / h21 * h22;
      } else if (doublevalue == 111.67) {
        teplotacidla = 30;
      } else if ((doublevalue > 111.67) & (doublevalue < 115.54)) {
        var g21 = 3.8700000000000045; // 115.54 - 111.67
        var g22 = 115.54 - doublevalue;
        teplotacidla = 40 - 10 / g21 * g22;
      } else if (doublevalue == 115.54) {
        teplotacidla = 40;
      } else if ((doublevalue > 115.54) & (doublevalue < 119.4)) {
        var f21 = 3.8599999999999994; // 119.4 - 115.54
        var f22 = 119.4 - doublevalue;
        teplotacidla = 50 - 10 / f21 * f22;
      } else if (doublevalue == 119.4) {
        teplotacidla = 50;
      } else if ((doublevalue > 119.4) & (doublevalue < 123.24)) {
        var d21 = 3.839999999999989; // 123.24 - 119.4
        var d22 = 123.24 - doublevalue;
        teplotacidla = 60 - 10 / d21 * d22;
      } else if (doublevalue == 123.24) {
        teplotacidla = 60;
      } else if ((doublevalue > 123.24) & (doublevalue < 127.08)) {
        var a11 = 3.8400000000000034; // 127.08 - 123.24
        var a12 = 127.08 - doublevalue;
        teplotacidla = 70 - 10 / a11 * a12;
      } else if (doublevalue == 127.08) {
        teplotacidla = 70;
      } else if ((doublevalue > 127.08) & (doublevalue < 130.9)) {
        var b21 = 3.8200000000000074; // 130.9 - 127.08
        var b22 = 130.9 - doublevalue;
        teplotacidla = 80 - 10 / b21 * b22;
      } else if (doublevalue == 130.9) {
        teplotacidla = 80;
      } else if ((doublevalue > 130.9) & (doublevalue < 134.71)) {
        var c21 = 3.8100000000000023; // 134.71 - 130.9
        var c22 = 134.71 - doublevalue;
        teplotacidla = 90 - 10 / c21 * c22;
      } else if (doublevalue == 134.71) {
        teplotacidla = 90;
      } else if ((doublevalue > 134.71) & (doublevalue < 138.51)) {
        var e21 = 3.799999999999983; // 138.51 - 134.71
        var e22 = 138.51 - doublevalue;
        teplotacidla = 100 - 10 / e21 * e22;
      } else if (doublevalue == 138.51) {
        teplotacidla = 100;
      } else if (doublevalue > 138.51) {
        teplotacidla = 100;
      }
    }

        private void vypocitejPt1000(String text)
        {
            doublevalue = Convert.ToDouble(text);
            // Anything below the first table point reads as -20 rather than being extrapolated.
            if (doublevalue < 921.6)
            {
                teplotacidla = -20;
            }
            else if (doublevalue == 921.6)
            {
                teplotacidla = -20;
            }
            else if (921.6 < doublevalue && doublevalue < 960.9)
            {
                // Every segment uses the same pattern: rozsah is the ohm width of the 10 degree
                // step, delka is the distance down from the upper point, and the result is the
                // upper temperature minus delka scaled to degrees.
                double rozsah = (960.9 - 921.6);
                double delka = 960.9 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                // Below zero the upper point of the segment is -10, so the sign is applied to the
                // whole sum. Example: 941.25 ohm gives rozsah = 39.3, delka = 19.65, skokNaStupen
                // = 0.2545 and -(10 + 5.0) = -15.0.
                teplotacidla = -1 * (10 + skokNaStupen * delka);
            }
            else if (doublevalue == 960.9)
            {
                // The exact-equality branches return the same value the neighbouring segments
                // reach at their ends, so the curve stays continuous at each table point.
                teplotacidla = -10;
            }
            else if (960.9 < doublevalue && doublevalue < 1000.0)
            {
                double rozsah = 1000.0 - 960.9;
                double delka = 1000.0 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                // The upper point here is 0 degrees. Example: 980.45 ohm gives delka = 19.55 and
                // rozsah = 39.1, which is -(0 + 5.0) = -5.0.
                teplotacidla = -1 * (0 + skokNaStupen * delka);
            }
            else if (doublevalue == 1000.0)
            {
                teplotacidla = 0;
            }
            else if (1000.0 < doublevalue && doublevalue < 1039.0)
            {
                double rozsah = 1039.0 - 1000.0;
                double delka = 1039.0 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 10 - skokNaStupen * delka;
            }
            else if (doublevalue == 1039.0)
            {
                teplotacidla = 10;
            }
            else if (1039 < doublevalue && doublevalue < 1077.9)
            {
                double rozsah = 1077.9 - 1039;
                double delka = 1077.9 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 20 - skokNaStupen * delka;
            }
            else if (doublevalue == 1077.9)
            {
                teplotacidla = 20;
            }
            else if (1077.9 < doublevalue && doublevalue < 1116.7)
            {
                double rozsah = 1116.7 - 1077.9;
                double delka = 1116.7 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 30 - skokNaStupen * delka;
            }
            else if (doublevalue == 1116.7)
            {
                teplotacidla = 30;
            }
            else if (1116.7 < doublevalue && doublevalue < 1155.4)
            {
                double rozsah = 1155.4 - 1116.7;
                double delka = 1155.4 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 40 - skokNaStupen * delka;
            }
            else if (doublevalue == 1155.4)
            {
                teplotacidla = 40;
            }
            else if (1155.4 < doublevalue && doublevalue < 1194.0)
            {
                double rozsah = 1194.0 - 1155.4;
                double delka = 1194.0 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 50 - skokNaStupen * delka;
            }
            else if (doublevalue == 1194.0)
            {
                teplotacidla = 50;
            }
            else if (1194.0 < doublevalue && doublevalue < 1232.4)
            {
                double rozsah = 1232.4 - 1194.0;
                double delka = 1232.4 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 60 - skokNaStupen * delka;
            }
            else if (doublevalue == 1232.4)
            {
                teplotacidla = 60;
            }
            else if (1232.4 < doublevalue && doublevalue < 1270.8)
            {
                double rozsah = 1270.8 - 1232.4;
                double delka = 1270.8 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 70 - skokNaStupen * delka;
            }
            else if (doublevalue == 1270.8)
            {
                teplotacidla = 70;
            }
            else if (1270.8 < doublevalue && doublevalue < 1309.0)
            {
                double rozsah = 1309.0 - 1270.8;
                double delka = 1309.0 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 80 - skokNaStupen * delka;
            }
            else if (doublevalue == 1309.0)
            {
                teplotacidla = 80;
            }
            else if (1309.0 < doublevalue && doublevalue < 1347.1)
            {
                double rozsah = 1347.1 - 1309.0;
                double delka = 1347.1 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 90 - skokNaStupen * delka;
            }
            else if (doublevalue == 1347.1)
            {
                teplotacidla = 90;
            }
            else if (1347.1 < doublevalue && doublevalue < 1385.1)
            {
                double rozsah = 1385.1 - 1347.1;
                double delka = 1385.1 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 100 - skokNaStupen * delka;
            }
            else if (doublevalue == 1385.1)
            {
                teplotacidla = 100;
            }
            else if (1385.1 < doublevalue)
            {
                // Above the last table point the result stays at 100. Values are not extrapolated
                // past the table.
                teplotacidla = 100;
            }
        }

    private void vypocitejPt500(string text) {
      doublevalue = Convert.ToDouble(text);
      if (doublevalue < 460.8) {
        teplotacidla = -20;
      } else if (doublevalue == 460.8) {
        teplotacidla = -20;
      } else if ((doublevalue > 460.8) & (doublevalue < 480.45)) {
        var s21 = 19.649999999999977; // 480,45 - 460,8
        var s22 = 480.45 - doublevalue;
        teplotacidla = -1 * (10 + 10 / s21 * s22);
      } else if (doublevalue == 480.45) {
        teplotacidla = -10;
      } else if ((doublevalue > 480.45) & (doublevalue < 500)) {
        var s11 = 19.5; // 500 - 480.45
        var s12 = 500 - doublevalue;
        teplotacidla = -1 * (0 + 10 / s11 * s12);
      } else if (doublevalue == 500)
      {
        teplotacidla = 0;
      } else if ((doublevalue > 500) & (doublevalue < 519.5)) {
        var m21 = 19.5; // 519.5 - 500
        var m22 = 519.5 - doublevalue;
        // Example: 509.75 is 9.75 below 519.5, half of 19.5, so the result is 10 - 5 = 5 °C.
        teplotacidla = 10 - 10 / m21 * m22;
      } else if (doublevalue == 519.5) {
        teplotacidla = 10;
      } else if ((doublevalue > 519.5) & (doublevalue < 538.95)) {
        var m11 = 19.450000000000045; // 538.95 - 519.5
        var m12 = 538.95 - doublevalue;
        teplotacidla = 20 - 10 / m11 * m12;
      } else if (doublevalue == 538.95) {
        teplotacidla = 20;
      } else if ((doublevalue > 538.95) & (doublevalue < 558.35)) {
        var h21 = 19.399999999999977; // 558.35- 538.95
        var h22 = 558.35 - doublevalue;
        teplotacidla = 30 - 10 / h21 * h22;
      } else if (doublevalue == 558.35) {
        teplotacidla = 30;
      } else if ((doublevalue > 558.35) & (doublevalue < 577.7)) {
        var g21 = 19.350000000000023; // 577,7 - 558.35
        var g22 = 577.7 - doublevalue;
        teplotacidla = 40 - 10 / g21 * g22;
      } else if (doublevalue == 577.7) {
        teplotacidla = 40;
      } else if ((doublevalue > 577.7) & (doublevalue < 597)) {
        var f21 = 19.3; // 597 - 577,7
        var f22 = 597 - doublevalue;
        teplotacidla = 50 - 10 / f21 * f22;
      } else if (doublevalue == 597) {
        teplotacidla = 50;
      } else if ((doublevalue > 597) & (doublevalue < 616.2)) {
        var d21 = 19.200000000000045; // 616,2 - 597
        var d22 = 616.2 - doublevalue;
        teplotacidla = 60 - 10 / d21 * d22;
      } else if (doublevalue == 616.2) {
        teplotacidla = 60;
      } else if ((doublevalue > 616.2) & (doublevalue < 635.4)) {
        var a11 = 19.199999999999932; // 635,4 - 616,2
        var a12 = 635.4 - doublevalue;
        teplotacidla = 70 - 10 / a11 * a12;
      } else if (doublevalue == 635.4) {
        teplotacidla = 70;
      } else if ((doublevalue > 635.4) & (doublevalue < 654.5)) {
        var b21 = 19.100000000000023; // 654,5 - 635,4
        var b22 = 654.5 - doublevalue;
        teplotacidla = 80 - 10 / b21 * b22;
      } else if (doublevalue == 654.5) {
        teplotacidla = 80;
      } else if ((doublevalue > 654.5) & (doublevalue < 673.55)) {
        var c21 = 19.049999999999955; // 673,55 - 654,5
        var c22 = 673.55 - doublevalue;
        teplotacidla = 90 - 10 / c21 * c22;
      } else if (doublevalue == 673.55) {
        teplotacidla = 90;
      } else if ((doublevalue > 673.55) & (doublevalue < 692.55)) {
        var e21 = 19.0; // 692,55 - 673,55
        var e22 = 692.55 - doublevalue;
        teplotacidla = 100 - 10 / e21 * e22;
      } else if (doublevalue == 692.55) {
        teplotacidla = 100;
      } else if (doublevalue > 692.55) {
        teplotacidla = 100;
      }
    }
    }
}
