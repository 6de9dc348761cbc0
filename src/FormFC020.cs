/*
 * Runs a WinForms panel for one Modbus module: it reads the module's settings from holding
 * registers, shows them, and writes address, baud rate and bit flags back. The driver is created
 * once in the constructor. Each read or write first builds fresh communication variables and
 * registers them with that driver, then updates or writes the item held in mStatusItem. Load must
 * set realadresamoduluFC020 before any register access, because every variable uses it as the
 * Modbus station number. The fields br, value and attributes are shared between methods, so
 * writing the address depends on a baud code read earlier.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO.Ports;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using graph_demo;
using ESG;

namespace Caldelio
{
    public partial class FormFC020 : Form
    {
        /// <summary>
        /// Serial port names are taken once, when the form is constructed.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Firmware values 9, 10 and 11 count as supported in readfirmware.
        /// </summary>
        private List<int> fwlist = new List<int>() { 0x09, 0x0a, 0x0b};
        /// <summary>
        /// Gives the current culture's decimal separator: 1 formatted with F1 is "1.0" or "1,0",
        /// and the character at index 1 is the separator.
        /// </summary>
        string sign = String.Format("{0:F1}", 1).Substring(1, 1);
        private System.ComponentModel.IContainer components = null;
		
		
        /// <summary>
        /// The channel index and the driver are set up here, so the driver already exists when Load
        /// starts reading registers.
        /// </summary>
        public FormFC020(FormTransferChannel frmTransfer)
        {
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.channel = FormTransferChannel.kanal;

            this.CreateAndOpenChannelAndDriver();
            
        }
        /// <summary>
        /// Toggles the bits of mask in holding register 6 under a lock on the form. If any masked
        /// bit is set, every masked bit is cleared; otherwise all are set. For example, 0x0005 with
        /// mask 0x0004 becomes 0x0001, and 0x0001 with the same mask becomes 0x0005. On a BadComm
        /// read it only shows an error and writes nothing.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            System.Threading.Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes recordAttr;

            // The register is read fresh just before the change, so the toggle starts from the
            // module's current state.
            var registry = mStatus.GetInt64(ValueSelection.Input, out recordAttr);


            if ((recordAttr.Quality & TransferQualities.BadComm) ==
               TransferQualities.BadComm)
            {
                var message = "Set error!";
                var caption = "Set error!";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);

            }
            else
            {
                if ((registry & mask) > 0)
                {
                    registry &= ~mask;
                }
                else
                {
                    registry |= mask;
                }

                // The read attributes are passed back with the new value.
                mStatus.SetInt64Value(ValueSelection.Output, registry, recordAttr);
                this.mDriver.WriteItem(this.mStatusItem);
            }

            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Read-modify-write on any holding register: clears the bits in mask, then ORs in
        /// setvalue. For example, 0x0100 with mask 0x0001 and setvalue 0x0001 becomes 0x0101. With
        /// mask and setvalue both 0 the value read is written back unchanged. The result goes into
        /// the shared field value.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            
            CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes recordAttr;

            value = mStatus.GetInt64(ValueSelection.Input, out recordAttr);


            if ((recordAttr.Quality & TransferQualities.BadComm) ==
               TransferQualities.BadComm)
            {
                var message = "Set error!";
                var caption = "Set error!";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);

            }
            else
            {
                    value &= ~mask;
                    value |= setvalue;
                mStatus.SetInt64Value(ValueSelection.Output, value, recordAttr);
                mDriver.WriteItem(mStatusItem);
            }
            
            
            
        }
        /// <summary>
        /// Picks the channel by the text in column 0 of FormMain.COMCHANNEL. "Serial" uses the
        /// serial channel list, while "TCPGate" and "TCP" both use the TCP channel list. The
        /// telegram timeout is then taken from FormTransferChannel.timeout in milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if ((FormMain.COMCHANNEL[channel, 0] == "Serial"))
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                this.mDriver.InitDriver(null);
            }
            if ((FormMain.COMCHANNEL[channel, 0] == "TCPGate"))
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                this.mDriver.InitDriver(null);
            }
            if ((FormMain.COMCHANNEL[channel, 0] == "TCP"))
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                this.mDriver.InitDriver(null);

            }
           

            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        /// <summary>
        /// Makes a new single-register variable for one holding register. It is read with Read
        /// Holding Registers (quantity 1) and written with Write Multiple Registers at the same
        /// address. Calling it replaces mStatus and mStatusItem, so later UpdateItem and WriteItem
        /// calls use this register.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, System.Guid.Empty);

            UpdaterItemsList items = new UpdaterItemsList();
            ModbusHWAddress mba = new ModbusHWAddress();
            // The station number comes from the address the module was opened with, not from the
            // address read back from it.
            mba.StationNumber = Convert.ToByte(realadresamoduluFC020);
            mba.AnalogType = AnalogType.Holding;
            mba.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            mba.ReadStartingAddress = register;
            mba.ReadQuantityInputs = 1;
            mba.WriteStartingAddress = register;
            mba.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            this.mStatus.CommunicationParameters = mba;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            items.Add(this.mStatusItem);

            this.mDriver.RegisterData(items);

        }
        /// <summary>
        /// Builds length variables for consecutive registers starting at startadress. Variable i
        /// points at startadress + i with a quantity of length - i. For (2, 2), variable 0 covers
        /// registers 2 and 3 and variable 1 covers register 3. mStatus gets the same address as
        /// variable 0 and is the item callers pass to UpdateItem; they then read the values from
        /// m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            

            UpdaterItemsList items = new UpdaterItemsList();
            for (int i=0; i < length; i++)
            { 
            // mStatus is created only on the first pass, so it is tied to the first register of
            // the block.
            if (i==0){
                this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, System.Guid.Empty);
                    }
            
            m100Variables[i] = new Int64CommunicationVariable(System.Convert.ToString(i), "", ValueAccess.ReadWrite, 0, System.Guid.Empty);
            
            ModbusHWAddress mba = new ModbusHWAddress();
            mba.StationNumber = Convert.ToByte(realadresamoduluFC020);
            mba.AnalogType = AnalogType.Holding;
            mba.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            mba.ReadStartingAddress = startadress + i;
            mba.ReadQuantityInputs = length - i;
            if (i == 0)
            {
                this.mStatus.CommunicationParameters = mba;
                this.mStatusItem = new UpdaterItem(this.mStatus);
                items.Add(this.mStatusItem);
            }

            m100Variables[i].CommunicationParameters = mba;
            UpdaterItem m100Item = new UpdaterItem(m100Variables[i]);

            items.Add(m100Item);
            }
            this.mDriver.RegisterData(items);
            
        }
        /// <summary>
        /// Reads all shown settings in a fixed order with allowwrite false, and sets it true again
        /// at the end. readaddress must run before an address write, because it fills
        /// readadresamoduluFC020. readbaudrate must run too, because it sets br, which
        /// writeAllToEepromToolStripMenuItem_Click puts in the high byte of register 3.
        /// </summary>
        private void readsettings()
        {
            this.allowwrite = false;
            
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            
            // Module addresses above 1 disable the initialization group.
            if (realadresamoduluFC020 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            this.allowwrite = true;
           
        }
        /// <summary>
        /// Register 1 holds the firmware value. For example, 10 is in fwlist and shows as "10 (A)"
        /// on green. A BadComm read shows an error and returns before the list check.
        /// </summary>
        private void readfirmware()
        {
            this.CreateAndRegisterVariables100(1, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.Input, out attributes);
            if ((attributes.Quality & TransferQualities.BadComm) == TransferQualities.BadComm)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                this.LbFirmware.Text = "Firmware: ";
                this.TbFirmwareHex.Text = "Read error!";
                this.TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(firmware))
            {
                this.TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                var message = "Unsupported version of firmware! Some functions may not be available.";
                var caption = "Unsupported version of firmware!";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                this.TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            this.LbFirmware.Text = "Firmware: ";
            this.TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
        }
        /// <summary>
        /// Register 0 is expected to hold 0x0501, which shows as "1281 (501)". Any other value is
        /// still shown, but on red. The read quality is not checked here.
        /// </summary>
        private void readmodule()
        {
           
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long registers = m100Variables[0].GetInt64(ValueSelection.Input, out attributes);
            if (registers == 0x0501)
            {
                String[] m_verze = this.Text.Split('(');
                
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(registers)+" ("+string.Format("{0:X}", registers)+")"; 
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.BackColor = Color.Red;
                this.TbModulHexa.Text = Convert.ToString(registers) + " (" + string.Format("{0:X}", registers) + ")";
                
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 in one block. The low byte of register 3 is the module's stored
        /// address, and bit 0x0100 of register 2 marks init mode, shown as "(INIT)" on yellow.
        /// Outside init mode, a stored address that differs from the one used to talk to the module
        /// is shown on red.
        /// </summary>
        private void readaddress()
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long registerinit = m100Variables[0].GetInt64(ValueSelection.Input, out attributes);
            long registeradress = m100Variables[1].GetInt64(ValueSelection.Input, out attributes);
            readadresamoduluFC020 = Convert.ToInt32(registeradress & 0x00FF);
            if ((registerinit & 0x0100) > 0)
            {
                this.TbAddress.Text = Convert.ToString(readadresamoduluFC020) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(readadresamoduluFC020);
                this.TbAddress.BackColor = SystemColors.Control;
                if (readadresamoduluFC020 != realadresamoduluFC020)
                {
                    this.TbAddress.BackColor = Color.Red;
                    toolTip1.SetToolTip(TbFirmwareHex, "com addres is different from reg address ");
                }         
            }

            // The new-address box starts from the stored address, so writing without editing it
            // keeps that address.
            this.CbNewAddress.Text = Convert.ToString(readadresamoduluFC020);
        }
        /// <summary>
        /// The high byte of register 3 is a baud code. For example, 0x0D05 gives br 0x0D, which is
        /// 9600. Codes 0x0A to 0x11 map to 1200 to 115200, and any other code marks the box red
        /// without changing its text.
        /// </summary>
        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            value = m100Variables[0].GetInt64(ValueSelection.Input, out attributes);
            br = Convert.ToInt16((value & 0xFF00) >> 8);


            if (br == 0x0A) { this.CbBaudrate.Text = "1200"; CbSerialPortSettingsBaudrate.Text = "1200"; }
            else if (br == 0x0B) { this.CbBaudrate.Text = "2400"; CbSerialPortSettingsBaudrate.Text = "2400"; }
            else if (br == 0x0C) { this.CbBaudrate.Text = "4800"; CbSerialPortSettingsBaudrate.Text = "4800"; }
            else if (br == 0x0D) { this.CbBaudrate.Text = "9600"; CbSerialPortSettingsBaudrate.Text = "9600"; }
            else if (br == 0x0E) { this.CbBaudrate.Text = "19200"; CbSerialPortSettingsBaudrate.Text = "19200"; }
            else if (br == 0x0F) { this.CbBaudrate.Text = "38400"; CbSerialPortSettingsBaudrate.Text = "38400"; }
            else if (br == 0x10) { this.CbBaudrate.Text = "57600"; CbSerialPortSettingsBaudrate.Text = "57600"; }
            else if (br == 0x11) { this.CbBaudrate.Text = "115200"; CbSerialPortSettingsBaudrate.Text = "115200"; }
            else { this.CbBaudrate.BackColor = Color.Red; }
        }
        /// <summary>
        /// Sets the form size and which controls are visible for the "lite", "service" and "user"
        /// modes. Any other value leaves the layout as it is.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                this.ChangeFormSize(310, 510);
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
                this.GbInitialization.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                //Show hidden fields
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.ChangeFormSize(720, 630);
                this.GbInitialization.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                //Show hidden fields
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.ChangeFormSize(720, 510);
                this.GbInitialization.Visible = false;
            }
        }
        private void readnastaveni()
        {
            this.allowwrite = false;
            //v tuto chvili nic
            this.allowwrite = true;

        }
        /// <summary>
        /// Disables the reading timer around the writes. It sets bit 0x0001 of register 2, then
        /// rewrites register 3 with its own current value, since mask 0 and setvalue 0 leave it
        /// unchanged.
        /// </summary>
        private void writealltoeeprom()
        {
            this.ReadingTimer.Enabled = false;
            this.SetMaskValue(0x0001, 0x0001, 2);
            this.SetMaskValue(0x0000, 0x0000, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            this.ReadingTimer.Enabled = true;
        }
        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The station number is set before the first register access in readsettings.
            this.realadresamoduluFC020 = FormTransferChannel.adress;
            this.readusermode();
             this.readsettings();
            createresumedata();
            this.readpresencemode();
            // Periodic reading starts only after the settings have been read and the summary data
            // added.
            this.ReadingTimer.Enabled = true;
            
        }

        /// <summary>
        /// Releases the module's address on the transfer form and removes the module from the
        /// profile by channel and address.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(this.realadresamoduluFC020);
            //remove modul from profile
            Popis popis= new Popis();
            popis.Remove(this.channel, realadresamoduluFC020);
        }

        private void FormFC020_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reads the settings again and refreshes the current tab; F8 writes to EEPROM; F1
            // opens help topic 400 from modcomtool.chm in the startup folder.
            if (e.KeyCode == Keys.F5)
            {
                this.readsettings();
                this.tabControl1_SelectedIndexChanged(sender, e);
             }
            if (e.KeyCode == Keys.F8)
            {
                this.writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }
       
        /// <summary>
        /// Sets only the flag bit 0x0001 in register 2, the same first step as both EEPROM write
        /// paths.
        /// </summary>
        private void iniceprom()
        {
            this.SetMaskValue(0x0001, 0x0001, 0X0002);
        }
        
        private void createresumedata()
        {
            // Row 0 holds channel, address, window title and the signal count 14. Row 1 holds the
            // 14 signal names.
            string[,] resultaway = new string[3,14];
            // Row 0 and row 1 are filled here; row 2 stays null in this method.
            resultaway[0, 0] = channel.ToString();
            resultaway[0, 1] = this.realadresamoduluFC020.ToString();
            resultaway[0, 2] = this.Text;
            resultaway[0, 3] = "14";
            resultaway[1, 0] = "OUTFAN1";
            resultaway[1, 1] = "OUTFAN2";
            resultaway[1, 2] = "OUTFAN3";
            resultaway[1, 3] = "OUTDO4";
            resultaway[1, 4] = "OUTDO5";
            resultaway[1, 5] = "DOHEAT";
            resultaway[1, 6] = "DOCOOL";
            resultaway[1, 7] = "DI1";
            resultaway[1, 8] = "DI2";
            resultaway[1, 9] = "DI3";
            resultaway[1, 10] = "DI4";
            resultaway[1, 11] = "ACTUALTEMP";
            resultaway[1, 12] = "ACTUALOUTTEMP";
            resultaway[1, 13] = "UCCOMSTATE";
            // The array is added to FormMain.FormResume, and the calibrator port is copied from
            // FormMain at the same point.
            FormMain.FormResume.Add(resultaway);
            this.CalibratorSerialPort=FormMain.calibratorport;
        }

        /// <summary>
        /// Writes a new address to the low byte of register 3 and keeps the baud code br from the
        /// last readbaudrate. The input must parse as 0 to 255, so it fits in the low byte;
        /// anything else stops before any write. The timer stays off from the flag write until the
        /// final message is closed.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            short newaddress;
            if (!short.TryParse(this.CbNewAddress.Text, out newaddress) || newaddress < 0 || newaddress > 255)
            {
                MessageBox.Show("Invalid address!", "Set error!", MessageBoxButtons.OK);
                return;
            }
            this.ReadingTimer.Enabled = false;
            // Sets the register 2 flag bit before register 3 is rewritten, in the same order as
            // writealltoeeprom.
            this.SetMaskValue(0x0001, 0x0001, 0X0002);
            // The lock covers the read and the write of register 3, the same lock SetRelayValue
            // takes.
            System.Threading.Monitor.Enter(this);
            this.CreateAndRegisterVariables(3);
            this.mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes recordAttr;

            var registry = mStatus.GetInt64(ValueSelection.Input, out recordAttr);

            // Builds the new register 3 value: the baud code read earlier in the high byte and the
            // chosen address in the low byte. With br 0x0D and address 5 this gives 0x0D05.
            registry = (br << 8) + newaddress;

            mStatus.SetInt64Value(ValueSelection.Output, registry, recordAttr);
            this.mDriver.WriteItem(this.mStatusItem);
            System.Threading.Monitor.Exit(this);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            this.ReadingTimer.Enabled = true;
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Each click opens a new, separate graph window.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph cohled = new graph_demo.FormGraph();
            cohled.Show();
        }
        
    }
}
