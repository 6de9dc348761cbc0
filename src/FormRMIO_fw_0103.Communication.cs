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
    public partial class FormRMIO_fw_0103
    {
        private int channel;
        private FormTransferChannel frmTransfer;
        private Int64 uptime;
        private string lastvalue;
        private int firmware;
        private bool allowwrite = false;
        private long longvalue;
        private UpdaterItem mStatusItem;
        private ModbusUpdateDriver mDriver;
        private Int64CommunicationVariable mStatus;
        private double doublevalue;
        private int br;
        RuntimeValueAttributes attributes;
        private Int64CommunicationVariable[] m100Variables;
        private ModComTool.Calib kalibrator;
        private List<int> fwlist = new List<int>() { 259 };
        private int realadresamodulu;
        private int readadresamoduluMiniIO;

        public FormRMIO_fw_0103(FormTransferChannel frmTransfer)
        {
            //Nastavi se kanál
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void FormMiniMulti_Load(object sender, EventArgs e)
        {
            // The module address is copied once at load. Every register read, Popis.Update call
            // and close-time removal uses this copy.
            realadresamodulu = FormTransferChannel.adress;
            // The settings are read before the timer starts, so the range texts that the live
            // scaling depends on are in place before the first tick.
            readsettings();
            // The resume entry is registered here, which has to happen before the timer starts
            // sending values to it.
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        private void FormMiniMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first so that no tick reads or updates this module after it has
            // been removed from the transfer and from Popis.
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu);
            Popis popisek = new Popis();
            popisek.Remove(channel, realadresamodulu);
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register read1 = new Register(channel, realadresamodulu, 3);
            Register initRegister = new Register(channel, realadresamodulu, 2);
            Popis Popis = new Popis();

            // An error value of 1 from the first read of register 3 is the only thing that marks
            // the module as disconnected. The later reads are made whatever that result is.
            if (read1.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of register 2 shows or hides the init indicator.
            if ((initRegister.LongValue & 0x100) == 0) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;

            // Register 12 is read twice on each tick. Bits 0-3 are the physical inputs here, and
            // bits 8-11 are the logical inputs further down.
            read1.Update(channel, realadresamodulu, 12);   // DI
            if ((read1.LongValue & 0x01) > 0) { BtDI1.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 0); }
            else { BtDI1.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 0); }
            if ((read1.LongValue & 0x02) > 0) { BtDI2.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 1); }
            else { BtDI2.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 1); }
            if ((read1.LongValue & 0x04) > 0) { BtDI3.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 2); }
            else { BtDI3.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 2); }
            if ((read1.LongValue & 0x08) > 0) { BtDI4.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 3); }
            else { BtDI4.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 3); }
            // Register 9 carries the seven relay states in bits 0-6.
            read1.Update(channel, realadresamodulu, 9);   // Relay
            if ((read1.LongValue & 0x01) > 0) { BtRelay1.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 4); }
            else { BtRelay1.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 4); }
            if ((read1.LongValue & 0x02) > 0) { BtRelay2.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 5); }
            else { BtRelay2.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 5); }
            if ((read1.LongValue & 0x04) > 0) { BtRelay3.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 6); }
            else { BtRelay3.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 6); }
            if ((read1.LongValue & 0x08) > 0) { BtRelay4.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 7); }
            else { BtRelay4.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 7); }
            if ((read1.LongValue & 0x10) > 0) { BtRelay5.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 8); }
            else { BtRelay5.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 8); }
            if ((read1.LongValue & 0x20) > 0) { BtRelay6.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 9); }
            else { BtRelay6.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 9); }
            if ((read1.LongValue & 0x40) > 0) { BtRelay7.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 10); }
            else { BtRelay7.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 10); }
            read1.Update(channel, realadresamodulu, 13);   // AI timer ch1
            // The scaling follows the range text set by readnastaveni. If the text matches none of
            // these, the label keeps its old value, and that old value is still sent to Popis
            // below.
            if (CbAOChangeRange1.Text == "0-10V")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                // For 0-10V the raw value is in millivolts. For example, 7350 shows as 7.350.
                double value = helpvalue / 1000;
                LbAIvalue1.Text = String.Format("{0:F3}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange1.Text == "Pt1000/3850")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                // For Pt1000 the raw value is hundredths of a degree offset by +50. For example,
                // 7550 shows as 25.50 °C and 0 shows as -50.00.
                double value = (helpvalue / 100) - 50;
                LbAIvalue1.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-20mA")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                // For 0-20mA the raw value is in microamps. For example, 12000 shows as 12.00.
                double value = helpvalue / 1000;
                LbAIvalue1.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-1600Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                // For both resistance ranges the raw value is tenths of an ohm. For example, 10850
                // shows as 1085.00.
                double value = helpvalue / 10;
                LbAIvalue1.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-5000Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIvalue1.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            Popis.Update(channel, realadresamodulu, LbAIvalue1.Text, 11);
            read1.Update(channel, realadresamodulu, 14);   // AI timer ch2
            if (CbAOChangeRange2.Text == "0-10V")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 1000;
                LbAIValue2.Text = String.Format("{0:F3}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange2.Text == "Pt1000/3850")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = (helpvalue / 100) - 50;
                LbAIValue2.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-20mA")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 1000;
                LbAIValue2.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-1600Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue2.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-5000Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue2.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            Popis.Update(channel, realadresamodulu, LbAIValue2.Text, 12);
            read1.Update(channel, realadresamodulu, 15);   // AI timer ch3 
            // AI3 and AI4 only have the three ranges readnastaveni can set for them.
            if (CbAOChangeRange3.Text == "Pt1000/3850")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = (helpvalue / 100) - 50;
                LbAIValue3.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa3.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-1600Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue3.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa3.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-5000Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue3.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa3.Text = String.Format("{0:X}", read1.LongValue);
            }
            Popis.Update(channel, realadresamodulu, LbAIValue3.Text, 13);
            read1.Update(channel, realadresamodulu, 16);   // AI timer ch4 
            if (CbAOChangeRange4.Text == "Pt1000/3850")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = (helpvalue / 100) - 50;
                LbAIValue4.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa4.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-1600Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue4.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa4.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-5000Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue4.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa4.Text = String.Format("{0:X}", read1.LongValue);
            }
            Popis.Update(channel, realadresamodulu, LbAIValue4.Text, 14);
            read1.Update(channel, realadresamodulu, 12);   // LDI
            if ((read1.LongValue & 0x0100) > 0) { BtLDI1.BackColor = Color.LightGreen; }
            else { BtLDI1.BackColor = Color.Empty; }
            if ((read1.LongValue & 0x0200) > 0) { BtLDI2.BackColor = Color.LightGreen; }
            else { BtLDI2.BackColor = Color.Empty; }
            if ((read1.LongValue & 0x0400) > 0) { BtLDI3.BackColor = Color.LightGreen; }
            else { BtLDI3.BackColor = Color.Empty; }
            if ((read1.LongValue & 0x0800) > 0) { BtLDI4.BackColor = Color.LightGreen; }
            else { BtLDI4.BackColor = Color.Empty; }

            // uptime
            read1.Update(channel, realadresamodulu, 1000);
            // The uptime is 32 bits split across two registers, with the low word in 1000 and the
            // high word in 1001.
            uptime = Convert.ToInt64(read1.LongValue);
            read1.Update(channel, realadresamodulu, 1001);

            // For example, a low word of 5 and a high word of 2 give 2·65536 + 5 = 131077.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(read1.LongValue << 16));

            // počet zapisů do eeprom
            read1.Update(channel, realadresamodulu, 20);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(read1.LongValue);
        }

        private void createresumedata()
        {
            // Row 0 holds the metadata: channel, address, form title and column count. Row 1 holds
            // the column names. The third row stays empty here.
            string[,] data = new string[3, 15];

            // FromTransfer ID
            data[0, 0] = channel.ToString();
            // Device order
            data[0, 1] = realadresamodulu.ToString();
            // Form Id
            data[0, 2] = this.Text;
            // Numeber of columns
            data[0, 3] = "15";

            // Columns
            data[1, 0] = "DI1";
            // The column positions must match the index arguments to Popis.Update in
            // ReadingTimer_Tick: DI in 0-3, relays in 4-10 and AI in 11-14.
            data[1, 1] = "DI2";
            data[1, 2] = "DI3";
            data[1, 3] = "DI4";
            data[1, 4] = "DO1";
            data[1, 5] = "DO2";
            data[1, 6] = "DO3";
            data[1, 7] = "DO4";
            data[1, 8] = "DO5";
            data[1, 9] = "DO6";
            data[1, 10] = "DO7";
            data[1, 11] = "AI1";
            data[1, 12] = "AI2";
            data[1, 13] = "AI3";
            data[1, 14] = "AI4";

            FormMain.FormResume.Add(data);
        }

        private void CreateAndOpenChannelAndDriver()
        {
            // Create a serial channel

            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            // Create TCP gate 
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                // TCPGate and TCP both use the TCP channel array. Only the label tells them apart
                // here.
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            //Create TCP channel
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void readsettings()
        {
            // While allowwrite is false, the control events raised by filling the fields must not
            // write back to the module. It is set to true again only after all the reads finish.
            allowwrite = false;
            // The reads run in order, and each one re-registers mStatus, so only the latest item
            // is current.
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Initialization is offered only while the configured address is 0 or 1.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes statusAttributes;
            longvalue = mStatus.GetInt64(ValueSelection.CurrentCommunicationValue, out statusAttributes);
            // On a bad-quality read nothing is written, because the new value would be built from
            // an unknown old one.
            if ((statusAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // error reading value
            }
            else
            {
                //zjisti aktualni hodnotu M201 a je vynuluje na pozadovanych mistech
                longvalue &= ~mask;
                //zapis do aktualni hodnoty M201 hodnotu na bity ktere potrebujeme
                longvalue |= setvalue;
                // The write sends the whole register with the other bits unchanged, using the
                // attributes from the read.
                mStatus.SetInt64Value(ValueSelection.NewCommunicationValue, longvalue, statusAttributes);
                mDriver.WriteItem(mStatusItem);
            }
        }

        private void writealltoeeprom()
        {

            // The reading timer is stopped so its register reads do not mix with the write request
            // and the confirmation polling. It is started again on both the success path and the
            // failure path.
            ReadingTimer.Enabled = false;
            // The sleep gives the module time to carry out the store before the first status
            // check.
            SetMaskValue(1, 1, 2);
            System.Threading.Thread.Sleep(500);

            int _retry;
            // Up to three checks are made, 100 ms apart. With the initial 500 ms, that waits about
            // 800 ms at most before reporting failure.
            for (_retry = 0; _retry < 3; _retry++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                // Bit 0x200 of the polled status is what the code treats as confirmation that the
                // EEPROM write finished.
                if ((longvalue & 0x200) > 0)
                {
                    // Once the write is confirmed, the request mask in item 3 is cleared.
                    SetMaskValue(0, 0, 3);

                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Setting _retry to 5 marks success. The loop on its own can only end with a
                    // value of 3 or less, and the check below uses this difference.
                    _retry = 5;
                    break;
                }
                else System.Threading.Thread.Sleep(100);
            }
            // Any value under 5 means no confirmation came during the retries.
            if (_retry < 5) {
                
                string message = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            
            }

            ReadingTimer.Enabled = true;
        }

        private void CreateAndRegisterVariables(int registr)
        {
            // Create variables
            mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0);
            // Create HW addresses and assign them to variables
            ModbusHWAddress statusAddress = new ModbusHWAddress();
            // The station number is always taken from realadresamodulu, not from the address
            // just read back; Convert.ToByte throws OverflowException if it is outside 0 to 255.
            statusAddress.StationNumber = Convert.ToByte(realadresamodulu);
            statusAddress.AnalogType = AnalogType.AdvantechNative;
            statusAddress.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
            statusAddress.ReadStartingAddress = registr;       // bity 0-8 16 clen pole zapisovaneho bitu stav relat
            statusAddress.ReadQuantityInputs = 1;
            statusAddress.WriteStartingAddress = registr;  // 16 clen pole zapisovaneho bitu stav relat
            statusAddress.WriteFunctionCode = FunctionCode.Write_Multiple_Registers;

            mStatus.CommunicationParameters = statusAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updateList = new UpdaterItemsList();
            updateList.Add(mStatusItem);
            mDriver.RegisterData(updateList);
        }

        private void kalibrujnew()  // autocalibration
        {
            try
            {
                // A fresh Calib object is made on each run, so no calibrator state carries over
                // from an earlier run.
                kalibrator = new ModComTool.Calib();
                double zvacsenie;
                double dev;
                // Only filled because GetInt64 needs an out argument; it is never read.
                RuntimeValueAttributes voidout;
                String message = "Connect calibrator on clips AI1 - AGND!";
                String caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);
                TbInfo.AppendText("Calibrating...\r\n");
                // set MUI to 1.6kΩ and calibrate

                if (Chb1600Ohm.Checked == true)
                {
                    // Firmware below 4 uses pictures 0, 1, 2 and 4; firmware 4 and up uses 6, 7, 8
                    // and 10 for the same settings.
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        // The picture and message are static fields, so they are set before
                        // ShowDialog for this dialog to show them.
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    // Repaints the form after the modal dialog closes, because the Sleep calls
                    // below block the UI thread.
                    this.Refresh();

                    // set calib AI to resistance 0-5kΩ, 4mA-20mA
                    SetMaskValue(65535, 13107, 4);  // command calib AI

                    // The calibrator must be at zero before the offset step. The 2 s pause lets
                    // the input settle before the module samples it.
                    kalibrator.SET("R", 0);         // set value calibrator
                    System.Threading.Thread.Sleep(2000);
                    // Bit 7 of register 2 unlocks calibration. It is set again before each step,
                    // so the unlock has to go before every offset or span command.
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    // Mask 240 writes only the upper nibble of the low byte: 0x20 selects the
                    // offset step, 0x40 the span step. Other bits of register 2 stay as they are.
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    // The 4 s wait gives the module time to finish the step before the calibrator
                    // moves on.
                    System.Threading.Thread.Sleep(4000);
                    // The span is taken at the full 1600 Ohm of the range, and only after the
                    // offset, so it is measured from the corrected zero.
                    kalibrator.SET("R", 1600);      // set value calibrator
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // The check is done at mid-scale, a point that was not used for calibration,
                    // so it tests the linearity between zero and span.
                    kalibrator.SET("R", 800);      // set value calibrator
                    // check deviations size
                    System.Threading.Thread.Sleep(3000);
                    // Binds the status item to register 12 before reading it, so the value read is
                    // the calibrated input and not the item used earlier.
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    // The cast to short makes the register signed, so a reading below zero shows
                    // as negative. Values above 32767 would wrap, but every expected value here
                    // (at most 25000) fits.
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out voidout, ValueTransformation.None);
                    // At 10 counts per Ohm, 800 Ohm should read 8000. A reading of 8007 gives 7
                    // counts, shown as 0.7 Ohm and OK. A reading of 8012 gives 12 counts and BAD.
                    zvacsenie = Math.Abs(doublevalue - 8000);
                    dev = doublevalue - 8000;
                    dev = dev / 10;
                    string deviation = string.Format("{0:F1}", dev);
                    // Pass limit is under 10 counts, so exactly 10 counts is BAD. The same limit
                    // is used for every range, whatever its unit.
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    // The calibrator output is opened here so the 5 kOhm block, or the next range,
                    // starts from an open output.
                    if (Chb5000Ohm.Checked == false)
                    {
                        kalibrator.SET("OPEN", 0);  // ukonci cele kalibratora
                    }
                    kalibrator.SET("OPEN", 0);  // ukonci cele kalibratora
                }

                // Lets pending UI messages run, so the log lines written so far appear before the
                // next blocking sequence.
                System.Windows.Forms.Application.DoEvents();

                // set MUI to 5kΩ and calibrate
                if (Chb5000Ohm.Checked == true)
                {
                    // When the 1600 Ohm block already ran, the inputs are on the resistance jumper
                    // setting, so the dialog is skipped.
                    if (Chb1600Ohm.Checked == false)
                    {
                        if (firmware < 4)
                        {
                            //these are dialogs of changing ranges of inputs
                            FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            frm.ShowDialog();
                        }
                        else
                        {
                            FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            frm.ShowDialog();
                        }
                    }

                    // set calib AI to resistance 0-5kΩ, 4mA-20mA
                    SetMaskValue(65535, 21845, 4);  // command calib AI

                    kalibrator.SET("R", 0);         // set value calibrator
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    // The span wait here is 3 s, not the 2 s of the 1600 Ohm block.
                    kalibrator.SET("R", 5000);      // set value calibrator

                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 2500);      // set value calibrator


                    // check deviations size
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    // 25000 still fits in a signed 16-bit register, so the short cast keeps it
                    // positive.
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out voidout, ValueTransformation.None);
                    // Same 10 counts per Ohm: 2500 Ohm should read 25000, and a deviation of 25
                    // counts shows as 2.5 Ohm.
                    zvacsenie = Math.Abs(doublevalue - 25000);
                    dev = doublevalue - 25000;
                    dev = dev / 10;
                    string deviation = string.Format("{0:F1}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    kalibrator.SET("OPEN", 0);  // ukonci cele kalibratora
                }

                System.Windows.Forms.Application.DoEvents();

                // set MUI to 20 mA and calibrate
                if (Chb20mA.Checked == true)
                {
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        frm.ShowDialog();
                    }
                    this.Refresh();

                    // set calib AI to current
                    SetMaskValue(65535, 17476, 4);  // command calib AI

                    // The current range is fed as a voltage through a resistance. Both outputs
                    // start at zero for the offset.
                    kalibrator.SET("U", 0);         // set voltage calibrator
                    kalibrator.SET("R", 0);         // set resistance calibrator
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    // With 100 Ohm set and 2.5 V applied, the span point is the top of the current
                    // scale as the module measures it.
                    kalibrator.SET("R", 100);       // set resistance calibrator
                    kalibrator.SET("U", 2.5);       // set voltage calibrator

                    System.Threading.Thread.Sleep(4000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // 1.25 V is half the span voltage. Across the 125 Ohm resistor named in the
                    // range dialog, that is 10 mA.
                    kalibrator.SET("U", 1.25);         // set voltage calibrator
                    System.Threading.Thread.Sleep(4000);

                    // check deviations size
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out voidout, ValueTransformation.None);
                    // The expected value is 1000 counts per mA: 10 mA reads 10000. Dividing by
                    // 1000 gives mA, so a deviation of 8 counts shows as 0.008 mA and OK.
                    zvacsenie = Math.Abs(doublevalue - 10000);
                    dev = doublevalue - 10000;
                    dev = dev / 1000;
                    string deviation = string.Format("{0:F3}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " mA\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " mA\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    // The voltage output is opened first, then the resistance is zeroed and
                    // opened, so the clips carry no signal into the next range.
                    kalibrator.SET("OPEN", 0);  // end voltage calibrator
                    kalibrator.SET("R", 0);     // set resistance calibrator
                    kalibrator.SET("OPEN", 0);  // end resistance calibrator
                }

                System.Windows.Forms.Application.DoEvents();

                // set MUI to 10 V and calibrate
                if (Chb10V.Checked == true)
                {
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        frm.ShowDialog();
                    }
                    this.Refresh();

                    // set calib AI to  voltage
                    SetMaskValue(65535, 8738, 4);   // command calib AI

                    kalibrator.SET("U", 0);         // set value calibrator
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 100);       // set resistance calibrator
                    // Span is taken at the full 10 V of the range.
                    kalibrator.SET("U", 10);        // set voltage calibrator

                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // 5 V is the mid-scale check point.
                    kalibrator.SET("U", 5);         // set value calibrator
                    System.Threading.Thread.Sleep(3000);

                    // check deviations size
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out voidout, ValueTransformation.None);
                    // At 1000 counts per V, 5 V reads 5000. A deviation of 9 counts shows as 0.009
                    // V and is still OK.
                    zvacsenie = Math.Abs(doublevalue - 5000);
                    dev = doublevalue - 5000;
                    dev = dev / 1000;
                    string deviation = string.Format("{0:F3}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " V\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " V\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    kalibrator.SET("OPEN", 0);  // end voltage calibrator
                    kalibrator.SET("R", 0);     // set resistance calibrator
                    kalibrator.SET("OPEN", 0);  // end resistance calibrator                
                }

                // The technician disconnects the calibrator before the outputs are driven and the
                // ranges are restored. This keeps the analog outputs from driving into the
                // calibrator.
                message = "Disconnect calibrator!";
                caption = "Disconnect calibrator";
                buttons = MessageBoxButtons.OK;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                // 4095 is the full count of the outputs, shown in the boxes as 10,00 V. Register 9
                // is AO1 and register 10 is AO2.
                if (ChbSetAO.Checked == true)
                {
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    // set AO1 to full scale with mask 65535
                    SetMaskValue(65535, 4095, 9);

                    //show full scale on output 1
                    CbAO1.Text = "10,00";
                    // The same full scale for the second output.
                    SetMaskValue(65535, 4095, 10);

                    //show full scale on output 2
                    CbAO2.Text = "10,00";
                }

                // stop cyclic reading
                ReadingTimer.Enabled = false;

                // change mode back to temperature
                SetMaskValue(1, 1, 2);

                // for all analog inputs set 
                if (firmware < 4)
                {
                    //these are dialogs of changing ranges of inputs
                    FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                    // The technician is shown the voltage setting and then the resistance setting,
                    // so the jumpers end up as the restored range codes below expect.
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    frm.ShowDialog();

                    // The same dialog instance is shown again. Only the static picture and message
                    // change between the two calls.
                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    frm.ShowDialog();
                }
                else
                {
                    FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    frm.ShowDialog();

                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    frm.ShowDialog();
                }

                this.Refresh();

                // set calib AI to original
                SetMaskValue(65535, 4370, 4);

                // Reads the module settings back after the writes, so the form shows what the
                // module now holds before cyclic reading starts again.
                readsettings();
                //start cyclic reading
                ReadingTimer.Enabled = true;
            }
            catch (Exception er)
            {
                // On any failure the sequence stops where it is. The module can be left in a
                // calibration range, because the restore steps are skipped. Cyclic reading is
                // still turned back on.
                TbInfo.AppendText(er.Message + "\r\n");
                String message = er.Message;
                String caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);

                //start cyclic reading
                ReadingTimer.Enabled = true;
            }

            // close communication with calibrator
            CalibratorSerialPort.Close();
        }

        private void readfirmware()
        {
            //Firmware
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // A bad-quality read is reported as a read error and no firmware value is shown.
            firmware = (int)m100Variables[0].GetInt64(0, out attributes);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // An unsupported firmware only gives a warning. The form stays open with all controls
            // active.
            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmware)+" ("+string.Format("{0:X}", firmware)+")";
            
        }

        private void readmodule()
        {
            //Modul type
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long modul= m100Variables[0].GetInt64(0, out attributes);
            // 33026 is 0x8102, the type id of this window. Any other id is shown but marked red.
            if(modul == 33026)
            {
                string[] fwversion = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        private void readaddress()
        {
            
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long adress2 = m100Variables[0].GetInt64(0, out attributes);
            long adress3 = m100Variables[1].GetInt64(0, out attributes);
            // Only the low byte of register 3 is the address. Example: 0x0A05 gives address 5.
            readadresamoduluMiniIO = Convert.ToInt32(adress3 & 0xFF);
            // Bit 8 of register 2 set means the module is in INIT, so the address is marked yellow
            // and not compared with the configured one.
            if ((adress2 & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO)+" (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // A red box means the module reports an address other than the one this form is
                // talking to.
                if (readadresamoduluMiniIO != realadresamodulu)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluMiniIO);
        }

        private void readbaudrate()
        {
           
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes);
            // The baud code sits in the high byte of the register. Example: 0x0D05 masked with
            // 0xFF00 and shifted right by 8 gives 13, which is shown as 9600.
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                CbBaudrate.Text = "115200";
            }
            else 
                CbBaudrate.BackColor = System.Drawing.Color.Red;

        }

        private void readusermode()
        {
            FormRMIO_fw_0103 mmf = this;
            // A user mode outside the four listed leaves the designer sizes and visibility
            // unchanged.
            if (FormMain.programuser == "lite")
            {
                // Lite mode shrinks the form and hides the baud rate, the initialization group and
                // both resize pictures.
                this.ChangeFormSize(310, 490);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            else if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(630, 620);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                this.ChangeFormSize(630, 490);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;

            }
            else if (FormMain.programuser == "extra")
            {
                // Extra mode does not touch the baud-rate controls, so they keep the visibility
                // set in the designer.
                this.ChangeFormSize(630, 490);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = false;
                GbInitialization.Visible = false;
                GbSettings.Visible = true;
            }
        }

        private void readnastaveni()
        {
            // The lock is taken on the form itself, so any other code that locks this form waits
            // until this settings read is done.
            Monitor.Enter(this);

            RuntimeValueAttributes attributes;

            // 100uint32_t Settings #1
            CreateAndRegisterVariables100(4, 7);
            // Seven variables from offset 4 are registered first, and UpdateItem runs once to fill
            // them. Every m100Variables index read below depends on this registration and its
            // order.
            mDriver.UpdateItem(mStatusItem);

            // Each analog input has its own 4-bit field here: AI1 in bits 0-3, AI2 in bits 4-7,
            // AI3 in bits 8-11 and AI4 in bits 12-15. For example, 0x5321 gives AI1=0-20mA,
            // AI2=0-10V, AI3=0-1600Ohm and AI4=Pt1000/3850.
            long longValue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // Field values 1 to 5 select the range. Any other value leaves the combo box and unit
            // label as they were. ReadingTimer_Tick compares these exact texts, so changing a
            // string here changes how the live value is scaled.
            if ((longValue & 0x000f) == 0x01)
            {
                CbAOChangeRange1.Text = "Pt1000/3850";
                LbAIRange1.Text = "°C";
            }
            else if ((longValue & 0x000f) == 0x02)
            {
                CbAOChangeRange1.Text = "0-10V";
                LbAIRange1.Text = "V";
            }
            else if ((longValue & 0x000f) == 0x03)
            {
                CbAOChangeRange1.Text = "0-1600Ohm";
                LbAIRange1.Text = "Ohm";
            }
            else if ((longValue & 0x000f) == 0x04)
            {
                CbAOChangeRange1.Text = "0-20mA";
                LbAIRange1.Text = "mA";
            }
            else if ((longValue & 0x000f) == 0x05)
            {
                CbAOChangeRange1.Text = "0-5000Ohm";
                LbAIRange1.Text = "Ohm";
            }
            if ((longValue & 0x00f0) == 0x10)
            {
                CbAOChangeRange2.Text = "Pt1000/3850";
                LbAIRange2.Text = "°C";
            }
            else if ((longValue & 0x00f0) == 0x20)
            {
                CbAOChangeRange2.Text = "0-10V";
                LbAIRange2.Text = "V";
            }
            else if ((longValue & 0x00f0) == 0x30)
            {
                CbAOChangeRange2.Text = "0-1600Ohm";
                LbAIRange2.Text = "Ohm";
            }
            else if ((longValue & 0x00f0) == 0x40)
            {
                CbAOChangeRange2.Text = "0-20mA";
                LbAIRange2.Text = "mA";
            }
            else if ((longValue & 0x00f0) == 0x50)
            {
                CbAOChangeRange2.Text = "0-5000Ohm";
                LbAIRange2.Text = "Ohm";
            }

            // AI3 and AI4 accept only the codes 1, 3 and 5 (Pt1000, 0-1600Ohm and 0-5000Ohm). The
            // 0-10V and 0-20mA codes are not shown for these two channels.
            if ((longValue & 0x0f00) == 0x0100)
            {
                CbAOChangeRange3.Text = "Pt1000/3850";
                LbAIRange3.Text = "°C";
            }
            else if ((longValue & 0x0f00) == 0x0300)
            {
                CbAOChangeRange3.Text = "0-1600Ohm";
                LbAIRange3.Text = "Ohm";
            }
            else if ((longValue & 0x0f00) == 0x0500)
            {
                CbAOChangeRange3.Text = "0-5000Ohm";
                LbAIRange3.Text = "Ohm";
            }

            if ((longValue & 0xf000) == 0x1000)
            {
                CbAOChangeRange4.Text = "Pt1000/3850";
                LbAIRange4.Text = "°C";
            }
            else if ((longValue & 0xf000) == 0x3000)
            {
                CbAOChangeRange4.Text = "0-1600Ohm";
                LbAIRange4.Text = "Ohm";
            }
            else if ((longValue & 0xf000) == 0x5000)
            {
                CbAOChangeRange4.Text = "0-5000Ohm";
                LbAIRange4.Text = "Ohm";
            }

            // 101uint32_t Settings #2
            longValue = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // The relay state for each offline action comes from bits 0-6. It is set here first
            // because the next block can replace it with "None". Keep this block ahead of that
            // one.
            if ((longValue & 0x01) > 0) CbOffllineActDO1.Text = "Relay On";
            if ((longValue & 0x02) > 0) CbOffllineActDO2.Text = "Relay On";
            if ((longValue & 0x04) > 0) CbOffllineActDO3.Text = "Relay On";
            if ((longValue & 0x08) > 0) CbOffllineActDO4.Text = "Relay On";
            if ((longValue & 0x10) > 0) CbOffllineActDO5.Text = "Relay On";
            if ((longValue & 0x20) > 0) CbOffllineActDO6.Text = "Relay On";
            if ((longValue & 0x40) > 0) CbOffllineActDO7.Text = "Relay On";
            if ((longValue & 0x01) == 0) CbOffllineActDO1.Text = "Relay Off";
            if ((longValue & 0x02) == 0) CbOffllineActDO2.Text = "Relay Off";
            if ((longValue & 0x04) == 0) CbOffllineActDO3.Text = "Relay Off";
            if ((longValue & 0x08) == 0) CbOffllineActDO4.Text = "Relay Off";
            if ((longValue & 0x10) == 0) CbOffllineActDO5.Text = "Relay Off";
            if ((longValue & 0x20) == 0) CbOffllineActDO6.Text = "Relay Off";
            if ((longValue & 0x40) == 0) CbOffllineActDO7.Text = "Relay Off";
            // The bits above the relay byte are shown as the wait time. For example, 0x0A41 gives
            // "10".
            CbWaitTime.Text = Convert.ToString(longValue >> 8);

            // 102uint32_t Settings #3
            longValue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // Bits 8-14 act as the enable flags for the offline actions. A clear bit replaces the
            // relay text set above with "None", so this step has to run after it.
            if ((longValue & 0x0100) == 0x0000) CbOffllineActDO1.Text = "None";
            if ((longValue & 0x0200) == 0x0000) CbOffllineActDO2.Text = "None";
            if ((longValue & 0x0400) == 0x0000) CbOffllineActDO3.Text = "None";
            if ((longValue & 0x0800) == 0x0000) CbOffllineActDO4.Text = "None";
            if ((longValue & 0x1000) == 0x0000) CbOffllineActDO5.Text = "None";
            if ((longValue & 0x2000) == 0x0000) CbOffllineActDO6.Text = "None";
            if ((longValue & 0x4000) == 0x0000) CbOffllineActDO7.Text = "None";
            // Bits 0-3 give the logical input states, Log(0) or Log(1). Settings #5 further down
            // can still replace them with "Disable".
            if ((longValue & 0x01) == 0x0000) CbLDIState1.Text = "Log(0)";
            if ((longValue & 0x02) == 0x0000) CbLDIState2.Text = "Log(0)";
            if ((longValue & 0x04) == 0x0000) CbLDIState3.Text = "Log(0)";
            if ((longValue & 0x08) == 0x0000) CbLDIState4.Text = "Log(0)";
            if ((longValue & 0x01) > 0) CbLDIState1.Text = "Log(1)";
            if ((longValue & 0x02) > 0) CbLDIState2.Text = "Log(1)";
            if ((longValue & 0x04) > 0) CbLDIState3.Text = "Log(1)";
            if ((longValue & 0x08) > 0) CbLDIState4.Text = "Log(1)";

            // 103uint32_t Settings #4
            longValue = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // In this register the relay state is in bits 8-14 and the enable flags are in bits
            // 0-6, the reverse of the offline-action layout. The "None" lines must stay after the
            // relay lines so they win.
            if ((longValue & 0x0100) > 0) CbStartActDO1.Text = "Relay On";
            if ((longValue & 0x0200) > 0) CbStartActDO2.Text = "Relay On";
            if ((longValue & 0x0400) > 0) CbStartActDO3.Text = "Relay On";
            if ((longValue & 0x0800) > 0) CbStartActDO4.Text = "Relay On";
            if ((longValue & 0x1000) > 0) CbStartActDO5.Text = "Relay On";
            if ((longValue & 0x2000) > 0) CbStartActDO6.Text = "Relay On";
            if ((longValue & 0x4000) > 0) CbStartActDO7.Text = "Relay On";
            if ((longValue & 0x0100) == 0) CbStartActDO1.Text = "Relay Off";
            if ((longValue & 0x0200) == 0) CbStartActDO2.Text = "Relay Off";
            if ((longValue & 0x0400) == 0) CbStartActDO3.Text = "Relay Off";
            if ((longValue & 0x0800) == 0) CbStartActDO4.Text = "Relay Off";
            if ((longValue & 0x1000) == 0) CbStartActDO5.Text = "Relay Off";
            if ((longValue & 0x2000) == 0) CbStartActDO6.Text = "Relay Off";
            if ((longValue & 0x4000) == 0) CbStartActDO7.Text = "Relay Off";
            if ((longValue & 0x01) == 0) CbStartActDO1.Text = "None";
            if ((longValue & 0x02) == 0) CbStartActDO2.Text = "None";
            if ((longValue & 0x04) == 0) CbStartActDO3.Text = "None";
            if ((longValue & 0x08) == 0) CbStartActDO4.Text = "None";
            if ((longValue & 0x10) == 0) CbStartActDO5.Text = "None";
            if ((longValue & 0x20) == 0) CbStartActDO6.Text = "None";
            if ((longValue & 0x40) == 0) CbStartActDO7.Text = "None";

            // 104/105/106/107/108/109/uint32_t Settings #5
            longValue = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // A clear bit in 8-11 disables the logical input. It replaces the Log text set earlier
            // and also disables that input's zeroing button, so this block has to run after
            // Settings #3.
            if ((longValue & 0x0100) == 0x0000) { CbLDIState1.Text = "Disable"; BtZeroLDI1.Enabled = false; }
            else BtZeroLDI1.Enabled = true;
            if ((longValue & 0x0200) == 0x0000) { CbLDIState2.Text = "Disable"; BtZeroLDI2.Enabled = false; }
            else BtZeroLDI2.Enabled = true;
            if ((longValue & 0x0400) == 0x0000) { CbLDIState3.Text = "Disable"; BtZeroLDI3.Enabled = false; }
            else BtZeroLDI3.Enabled = true;
            if ((longValue & 0x0800) == 0x0000) { CbLDIState4.Text = "Disable"; BtZeroLDI4.Enabled = false; }
            else BtZeroLDI4.Enabled = true;

            // 201//202/uint32_t AO #1 / AO #2
            longValue = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // The factor is 10/4095, which maps the raw analog output value onto 0-10. For
            // example, 4095 gives 10.00 and 2048 gives 5.00.
            CbAO1.Text = String.Format("{0:F2}", ((double)longValue * 0.002442002442002442));
            longValue = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            CbAO2.Text = String.Format("{0:F2}", ((double)longValue * 0.002442002442002442));

        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Create variables
            m100Variables = new Int64CommunicationVariable[length];
            //  variables list
            UpdaterItemsList updateList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is replaced on each call, so any item created by an earlier
                    // CreateAndRegisterVariables is no longer the one the methods update or write.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0);

                ModbusHWAddress m100Address = new ModbusHWAddress();
                m100Address.StationNumber = Convert.ToByte(realadresamodulu);
                m100Address.AnalogType = AnalogType.AdvantechNative;
                m100Address.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
                // driver vraci i registry za vybranym rozsahem - pokud se precte M1 vrati i M2-M10
                m100Address.ReadStartingAddress = startadress + i;
                // The quantity shrinks as i grows, so item i reads from startadress + i up to the
                // last register of the block. Example: startadress 2 and length 2 give register 2
                // with quantity 2 and register 3 with quantity 1.
                m100Address.ReadQuantityInputs = length - i;
                // status musis priradit datovy prvek aby se mohly dale komunikovat a update item aby bylo mozne cist/zapisovat
                if (i == 0)
                {
                    // mStatus and mStatusItem share the address of the first item, so one
                    // UpdateItem(mStatusItem) call refreshes the block. The readers then take
                    // every value from m100Variables.
                    mStatus.CommunicationParameters = m100Address;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = m100Address;
                UpdaterItem mItem = new UpdaterItem(m100Variables[i]);
                updateList.Add(mItem);
            }
            // register items to update
            mDriver.RegisterData(updateList);
        }

        private void ChangeFormSize(int width, int height)
        {
            // Setting minimum and maximum to the same size locks the form, so the user cannot
            // resize it. The border width is added so the client area keeps the requested width.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
    }
}
