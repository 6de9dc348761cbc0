/*
 * A Windows Forms dialog that reads and changes the settings of one Modbus device (station number
 * `realadresamoduluFC020`) through a `ModbusUpdateDriver` bound to the channel chosen in
 * `FormTransferChannel`. On load it reads holding registers 0 to 3 (module id, firmware, a status
 * word with an init flag, and a word packing the baud code and address) and shows them, colouring
 * unexpected values red. Each read or write first builds and registers a fresh communication
 * variable, replacing the shared `mStatus`, `mStatusItem` and `m100Variables` fields, then updates
 * or writes it. So registration must always come before the driver call that uses those fields.
 * Writes are read-modify-write on a single register.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using System.IO.Ports;

namespace Caldelio
{
    /// <summary>
    /// FC020
    /// </summary>
    public partial class FormFC020_fw_0100 : Form
    {
        /// <summary>
        /// Serial port names present when the form is created; the list is not refreshed later.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Decimal separator of the current culture: formatting 1 with F1 gives "1.0" or "1,0", and
        /// the character at index 1 is the separator.
        /// </summary>
        private string sign = string.Format("{0:F1}", 1).Substring(1, 1);
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// `frmTransfer` is stored before `InitializeComponent`. The static
        /// `FormTransferChannel.kanal` must already hold the channel index, because the driver
        /// setup below indexes the channel tables with it.
        /// </summary>
        public FormFC020_fw_0100(FormTransferChannel frmTransfer)
        {
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            channel = FormTransferChannel.kanal;
            
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Toggles the bits of `mask` in holding register 6. It takes a lock on the form, reads the
        /// register, flips the bits and writes the whole register back.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // The lock spans the registration, the read and the write, so another locked access on
            // this form cannot interleave between reading and writing the register.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 value = mStatus.GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Normal);

            // If the read quality is Bad, only a message is shown and nothing is written. The
            // value read is not trusted for modification.
            bool bad = ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad);
            if (bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {

                // Any set bit of the mask counts as on, and then all mask bits are cleared. For
                // example, value 0b0101 with mask 0b0100 becomes 0b0001, and with mask 0b1000 it
                // becomes 0b1101.
                if ((value & mask) > 0)
                {
                    value &= ~mask;
                }
                else
                {
                    value |= mask;
                }
                mStatus.SetInt64Value(ValueSelection.NormalValue, value, attributes, ValueTransformation.Normal);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Read-modify-write of holding register `adresa`: it clears the mask bits, then ORs in
        /// `setvalue`. The result is kept in the shared `value` field, which `readbaudrate` also
        /// uses.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            value = mStatus.GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Normal);

            bool bad = ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad);
            if (bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Example: value 0x0102, mask 0x01, setvalue 0x01 gives 0x0103. With mask 0 and
                // setvalue 0, the register is written back unchanged.
                value &= ~mask;             //clear
                value |= setvalue;       //set
                mStatus.SetInt64Value(ValueSelection.NormalValue, value, attributes, ValueTransformation.Normal);
                mDriver.WriteItem(mStatusItem);
            }
        }


        /// <summary>
        /// The driver type is the same for all three channel kinds. Only the associated channel
        /// differs: the serial channel table for "Serial", and the TCP table for "TCPGate" and
        /// "TCP". After that, the telegram timeout is taken from `FormTransferChannel.timeout` in
        /// milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                this.mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                this.mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                this.mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                this.mDriver.InitDriver(null);
            }
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Replaces `mStatus` and `mStatusItem` with a new variable for one holding register of
        /// this station and registers it with the driver. Every call registers another item.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
                this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);

                UpdaterItemsList statusList = new UpdaterItemsList();
                ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress statusAddress = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();

                statusAddress.StationNumber = Convert.ToByte(realadresamoduluFC020);
                statusAddress.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
                statusAddress.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters;
                // Reading (function ReadHoldingRegisters, one register) and writing
                // (WriteMultipleHldRegisters) use the same register address, so a
                // read-modify-write hits one register.
                statusAddress.ReadStartingAddress = register;
                statusAddress.ReadQuantityInputs = 1;
                statusAddress.WriteStartingAddress = register;
                statusAddress.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.WriteMultipleHldRegisters;

                this.mStatus.CommunicationParameters = statusAddress;

                this.mStatusItem = new UpdaterItem(this.mStatus);
                statusList.Add(this.mStatusItem);

                this.mDriver.RegisterData(statusList);
        }
        /// <summary>
        /// Create  modbus data variables FC020
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Creates one variable per register from `startadress` to `startadress + length - 1`.
            // `mStatus` is also replaced by a variable sharing the first register's address and is
            // added to the list first. Callers then update only `mStatusItem` and read the values
            // from `m100Variables`.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList m100List = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0, Guid.Empty);
                ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress m100Address = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();

                m100Address.StationNumber = Convert.ToByte(realadresamoduluFC020);
                m100Address.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
                m100Address.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters;
                m100Address.ReadStartingAddress = startadress + i;
                // Each item requests the registers from its own address to the end of the block.
                // With start 2 and length 2, item 0 reads 2 registers at address 2, and item 1
                // reads 1 register at address 3.
                m100Address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = m100Address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    m100List.Add(this.mStatusItem);
                }
                m100Variables[i].CommunicationParameters = m100Address;
                UpdaterItem item100 = new UpdaterItem(m100Variables[i]);
                m100List.Add(item100);
            }
            this.mDriver.RegisterData(m100List);

        }
        /// <summary>
        /// Firmware values accepted as supported by `readfirmware`.
        /// </summary>
        private List<int> fwlist = new List<int> { 100 };

        /// <summary>
        /// `allowwrite` stays false while the reads fill the controls and becomes true once all of
        /// them are done. An address above 1 disables the initialization group.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readmodule();         
            readaddress();          
            readbaudrate();         
            readusermode();
            readnastaveni();
            if (realadresamoduluFC020 > 1) { GbInitialization.Enabled = false; }
            allowwrite = true;

        }
        /// <summary>
        /// Reads register 1. A Bad quality shows an error and leaves the firmware box red without
        /// checking the list.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Normal));
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // The firmware is shown in decimal and hex, for example 100 becomes "100 (64)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
        }
        /// <summary>
        /// Reads register 0. Only the value 1281 (shown as "1281 (501)") gets the normal colour;
        /// any other value is shown red. The read quality is not checked here.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Normal);

            if (module == 1281)
            {
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Register 2 is a status word and register 3 holds the address in its low byte. For
        /// example, 0x0D05 gives address 5.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long status = m100Variables[0].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Normal);
            long comaddress = m100Variables[1].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Normal);
            readadresamoduluFC020 = Convert.ToInt32(comaddress & 0xff);

            // Bit 0x100 of the status marks init mode, shown in yellow. Otherwise the address read
            // from the device is compared with the station address used to reach it, and a
            // mismatch is shown red.
            if ((status & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC020) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC020);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamoduluFC020 != realadresamoduluFC020)
                {
                    TbAddress.BackColor = Color.Red;
                    toolTip1.SetToolTip(TbAddress, "com addres is different from reg address ");
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC020);
        }
        /// <summary>
        /// The baud code is the high byte of register 3. For example, 0x0D05 gives code 13, which
        /// maps to 9600. Codes 10 to 17 map to 1200 up to 115200. For any other code, the box turns
        /// red and its text is left as it was. The code is kept in `br` for the address write.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            value = m100Variables[0].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Normal);
            br = Convert.ToInt16((value & 0xff00) >> 8);
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
                CbSerialPortSettingsBaudrate.Text = "1200";
            }
            else if (br == 11)
            {
                CbBaudrate.Text = "2400";
                CbSerialPortSettingsBaudrate.Text = "2400";
            }
            else if (br == 12)
            {
                CbBaudrate.Text = "4800";
                CbSerialPortSettingsBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                CbBaudrate.Text = "9600";
                CbSerialPortSettingsBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                CbBaudrate.Text = "19200";
                CbSerialPortSettingsBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                CbBaudrate.Text = "38400";
                CbSerialPortSettingsBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                CbBaudrate.Text = "57600";
                CbSerialPortSettingsBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                CbBaudrate.Text = "115200";
                CbSerialPortSettingsBaudrate.Text = "115200";
            }
            else
                CbBaudrate.BackColor = Color.Red;
        }
        /// <summary>
        /// Chooses the form size and visible controls from `FormMain.programuser`. An unknown user
        /// value changes nothing.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {               
                ChangeFormSize(310, 510);
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbInitialization.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                ChangeFormSize(720, 510);
                GbInitialization.Visible = false;
            }
        }
        /// <summary>
        /// Ends with `allowwrite` true, so a later call of `readsettings` resets it the same way.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;
            allowwrite = true;

        }
        /// <summary>
        /// Reading is paused while the init bit (bit 0 of register 2) is set and register 3 is
        /// written back unchanged. A failed read only shows a message, and the finished message
        /// still follows.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x01, 0x01, 2); // init
            SetMaskValue(0x00, 0x00, 3); //write data into EEPROM
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }



        /// <summary>
        /// The station address must be set before any read, because every register address built by
        /// this form uses it as the station number.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            //realadresamoduluFC020 obsahuje realnou adresu tejto instancie programu
            realadresamoduluFC020 = FormTransferChannel.adress;

            // `readsettings` calls `readusermode` again, so the layout is applied twice on load.
            readusermode();
            readsettings();
            createresumedata();
            readpresencemode();
            ReadingTimer.Enabled = true;
        }


        /// <summary>
        /// Releases this station's entry in the transfer form and its description entry for the
        /// channel.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC020);
            Popis pop = new Popis();
            pop.Remove(channel, realadresamoduluFC020);
        }

        /// <summary>
        /// F5 re-reads all settings and refreshes the current tab, F8 writes the EEPROM, and F1
        /// opens help.
        /// </summary>
        private void FormFC020_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                // The help file is expected beside the executable, and this form opens topic id
                // "400".
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized) //max stabilistation
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sets only the init bit in register 2, without writing register 3.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(0x01, 0x01, 2); // init
        }
        /// <summary>
        /// The summary array is handed to `FormMain.FormResume`, and the calibrator port is copied
        /// from `FormMain` at the same time.
        /// </summary>
        private void createresumedata()
        {
            // Row 0 holds channel, address, title and the item count (14); row 1 holds the 14 item
            // names in order.
            string[,] resumedata = new string[3, 14];
            resumedata[0, 0] = channel.ToString();
            resumedata[0, 1] = realadresamoduluFC020.ToString();
            resumedata[0, 2] = this.Text;
            resumedata[0, 3] = "14";
            resumedata[1, 0] = "OUTFAN1";
            resumedata[1, 1] = "OUTFAN2";
            resumedata[1, 2] = "OUTFAN3";
            resumedata[1, 3] = "OUTDO4";
            resumedata[1, 4] = "OUTDO5";
            resumedata[1, 5] = "DOHEAT";
            resumedata[1, 6] = "DOCOOL";
            resumedata[1, 7] = "DI1";
            resumedata[1, 8] = "DI2";
            resumedata[1, 9] = "DI3";
            resumedata[1, 10] = "DI4";
            resumedata[1, 11] = "ACTUALTEMP";
            resumedata[1, 12] = "ACTUALOUTTEMP";
            resumedata[1, 13] = "UCCOMSTATE";
            FormMain.FormResume.Add(resumedata);
            CalibratorSerialPort = FormMain.calibratorport;
        }
        /// <summary>
        /// Writes a new address into register 3 while keeping the baud code read earlier. Input
        /// outside 0 to 255 or non-numeric text, such as "300" or "abc", is rejected before
        /// anything is sent.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)//FC020
        {
            short newaddress;
            if (!short.TryParse(CbNewAddress.Text, out newaddress) || newaddress < 0 || newaddress > 255)
            {
                MessageBox.Show("Invalid address!", "Set error!", MessageBoxButtons.OK);
                return;
            }
            ReadingTimer.Enabled = false;
            SetMaskValue(0x01, 0x01, 2); // init

            // The value read here is replaced before writing; only its attributes are passed on to
            // `SetInt64Value`.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(3);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long value = mStatus.GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Normal);

            // Example: baud code 13 and new address 5 give (13 << 8) + 5 = 3333, which is 0x0D05.
            // `br` comes from the last `readbaudrate`.
            value = (br << 8) + newaddress;
            mStatus.SetInt64Value(ValueSelection.NormalValue, value, attributes, ValueTransformation.Normal);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens another non-modal graph window.
            graph_demo.FormGraph graph = new graph_demo.FormGraph();
            graph.Show();
        }
    }
}
