/*
 * A Windows Forms dialog that reads and configures one Modbus module, addressed by station number,
 * over the channel chosen in FormTransferChannel. The constructor builds a ModbusUpdateDriver for
 * that channel. On load, the dialog reads holding registers 0 to 3 (module id, firmware, reset
 * flags and address/baud code) into text boxes, adapts the layout to the user mode, and adds the
 * module to the summary view. Every read or write first registers fresh communication variables,
 * calls UpdateItem, and reads the shared fields mStatus, mStatusItem, m100Variables, attributes
 * and value. Each register access therefore replaces what the previous one left there. Writes are
 * read-modify-write cycles on a single register.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using graph_demo;

namespace Caldelio
{
    public partial class FormFC020_fw_0012 : Form
    {
        /// <summary>
        /// Port names are taken once, when the form object is created, so ports attached later do
        /// not appear in this array.
        /// </summary>
        string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Firmware values that readfirmware accepts as supported. A value read from register 1
        /// that is not in this list turns the firmware box red and shows a warning.
        /// </summary>
        List<int> fwlist = new List<int> { 12 };

        /// <summary>
        /// Decimal separator of the current culture: formatting 1 with F1 gives "1.0" or "1,0", and
        /// the character at index 1 is the separator.
        /// </summary>
        string sign = String.Format("{0:F1}", 1)[1].ToString();

        private System.ComponentModel.IContainer components = null;

        public FormFC020_fw_0012(FormTransferChannel frmTransfer)
        {
            // The transfer form is stored before InitializeComponent so that it is available to
            // the close handler. The channel is captured once from the static
            // FormTransferChannel.kanal, and the driver is built here so it exists before the Load
            // handler starts reading.
            this.frmTransfer = frmTransfer;
            InitializeComponent();

            channel = FormTransferChannel.kanal;

            CreateAndOpenChannelAndDriver();
        }

        void SetRelayValue(long mask)
        {
            // Locks on the form so this read-modify-write cannot interleave with the register-3
            // write in the menu handler, which takes the same lock.
            lock (this)
            {
                // Toggles the mask bits in register 6. If any mask bit is set, all mask bits are
                // cleared; otherwise they are all set. Example: register 0b0101 with mask 0b0100
                // becomes 0b0001, and with mask 0b0010 it becomes 0b0111.
                CreateAndRegisterVariables(6);
                mDriver.UpdateItem(mStatusItem);

                RuntimeValueAttributes attributes;
                long setvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes);

                bool kokot = (attributes.Quality & BasicDataQuality.CommunicationError) == BasicDataQuality.CommunicationError;

                // On a communication error the user is told and nothing is written.
                if (kokot)
                {
                    System.Windows.Forms.DialogResult dresult = System.Windows.Forms.MessageBox.Show("Set error!", "Set error!",
                       System.Windows.Forms.MessageBoxButtons.OK);
                }
                else
                {
                    if ((setvalue & mask) > 0L)
                    {
                        setvalue &= ~mask;
                    }
                    else
                    {
                        setvalue |= mask;
                    }
                    // The attributes returned by the read are passed back with the new set value.
                    mStatus.SetInt64Value(ValueSelection.Setvalue, setvalue, attributes);
                    mDriver.WriteItem(mStatusItem);
                }
            }
        }

        void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // Clears the mask bits in register adresa and then ORs in setvalue. Example: 0x0130
            // with mask 0x0001 and setvalue 1 gives 0x0131. A mask of 0 with a setvalue of 0
            // writes the read value back unchanged. The result goes through the shared field
            // value.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            value = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            bool kokot = (attributes.Quality & BasicDataQuality.CommunicationError) == BasicDataQuality.CommunicationError;

            if (kokot)
            {
                System.Windows.Forms.DialogResult dresult = System.Windows.Forms.MessageBox.Show("Set error!", "Set error!",
                                   System.Windows.Forms.MessageBoxButtons.OK);
            }
            else
            {
                value &= ~mask;
                value |= setvalue;
                mStatus.SetInt64Value(ValueSelection.Setvalue, value, attributes);
                mDriver.WriteItem(mStatusItem);
            }
        }

        void CreateAndOpenChannelAndDriver()
        {
            // The channel type string selects the channel array. "TCPGate" and "TCP" both use
            // mTCPChannel, and any other string creates no new driver here.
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
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }



        void CreateAndRegisterVariables(int register)
        {
            // Each call replaces mStatus and mStatusItem with a variable for one holding register.
            // It is read with function 3 (quantity 1) and written with function 16 at the same
            // address. The station number is the module address; Convert.ToByte throws
            // OverflowException for addresses above 255.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0L, Guid.Empty);
            UpdaterItemsList itemsList = new UpdaterItemsList();
            ModbusHWAddress parameters;
            parameters = new ModbusHWAddress();
            parameters.StationNumber = Convert.ToByte(realadresamoduluFC020);
            parameters.AnalogType = AnalogType.Word;
            parameters.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            parameters.ReadStartingAddress = register;
            parameters.ReadQuantityInputs = 1;
            parameters.WriteStartingAddress = register;
            parameters.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = parameters;
            mStatusItem = new UpdaterItem(mStatus);
            itemsList.Add(mStatusItem);
            mDriver.RegisterData(itemsList);
        }

        void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Builds one variable per register from startadress to startadress+length-1. Element i
            // reads with quantity length-i, so (2, 2) gives register 2 with quantity 2 and
            // register 3 with quantity 1.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList itemsList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is created only for i == 0 and shares element 0's address object.
                    // Callers pass only mStatusItem to UpdateItem and then read the values from
                    // m100Variables.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0L, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0L, Guid.Empty);

                ModbusHWAddress parameters;
                parameters = new ModbusHWAddress();
                parameters.StationNumber = Convert.ToByte(realadresamoduluFC020);
                parameters.AnalogType = AnalogType.Word;
                parameters.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;

                parameters.ReadStartingAddress = startadress + i;
                parameters.ReadQuantityInputs = length-i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = parameters;
                    mStatusItem = new UpdaterItem(mStatus);
                    itemsList.Add(mStatusItem);
                }
                

              

                m100Variables[i].CommunicationParameters = parameters;
                UpdaterItem item0 = new UpdaterItem(m100Variables[i]);
                itemsList.Add(item0);

            }


            mDriver.RegisterData(itemsList);
        }


        void readsettings()
        {
            // allowwrite stays false while the controls are being filled and becomes true only
            // after all reads. readaddress runs before the address check below.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            // The initialization group is disabled for any module address above 1.
            if (realadresamoduluFC020 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        void readfirmware()
        {
            // Register 1 holds the firmware number. On a communication error the method shows the
            // error and returns before any support check.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (Int32)m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            if ((attributes.Quality & BasicDataQuality.CommunicationError) == BasicDataQuality.CommunicationError)
            {
                System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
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
                System.Windows.Forms.DialogResult dresult = System.Windows.Forms.MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!",
                System.Windows.Forms.MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
                
            LbFirmware.Text = "Firmware: ";
            // Shows decimal and hex; firmware 12 displays as "12 (C)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + String.Format("{0:X}", firmware) + ")";

        }

        void readmodule()
        {
            // Register 0 is the module id. 1281 (0x501) is shown as "1281 (501)" on the normal
            // background, and any other value is shown on red.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long modul = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            if (modul == 1281)
            {
                string[] tmp = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        void readaddress()
        {
            // Reads registers 2 and 3 together. The low byte of register 3 is the address, and bit
            // 8 (0x100) of register 2 marks INIT. Example: register 3 = 0x0D07 and register 2 =
            // 0x0101 display "7 (INIT)" on yellow.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long comreset = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            long modbusaddress = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes);
            readadresamoduluFC020 = Convert.ToInt32(modbusaddress & 0xff);

            if ((comreset & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC020) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC020);
                TbAddress.BackColor = SystemColors.Control;
                // Red marks a module answering at a different address than the one this form was
                // opened with.
                if (readadresamoduluFC020 != realadresamoduluFC020)
                {
                    TbAddress.BackColor = Color.Red;
                    toolTip1.SetToolTip(TbAddress, "com addres is different from reg address ");
                }
            }
            // Prefills the new-address box so that a later write keeps the current address unless
            // the user edits it.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC020);
        }

        void readbaudrate()
        {
            /// Baudrate
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            // The high byte of register 3 is the baud code, stored in br for the register-3 write
            // in the menu handler. Example: 0x0D07 gives 13, which selects 9600.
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

        void readusermode()
        {
            // Layout depends on FormMain.programuser. Only "lite", "service" and "user" change it;
            // any other value leaves the designer layout.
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

        void readnastaveni()
        {
            // Leaves allowwrite true whatever it was before.
            allowwrite = false;
            allowwrite = true; 
        }

        void writealltoeeprom()
        {
            // Polling is stopped so timer reads do not interleave with these writes, and it
            // resumes only after the user closes the message box.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 and then writes register 3 back with its current value
            // (mask 0, setvalue 0).
            SetMaskValue(0x0001, 0b_0000_0001, 2);
            SetMaskValue(0x0000, 0b_0000_0000, 3);
            System.Windows.Forms.DialogResult dresult = System.Windows.Forms.MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished",
                             System.Windows.Forms.MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }





        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The address must be set before any read, because every variable uses it as the
            // station number. The user mode is applied here and again inside readsettings.
            realadresamoduluFC020 = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();

            readpresencemode();
            ReadingTimer.Enabled = true;
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases this address in the transfer form and removes the entry for this channel
            // and address through Popis.Remove.
            frmTransfer.BlockRemove(realadresamoduluFC020);
            FormFC020_fw_0012.Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluFC020);
        }

        private void FormFC020_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // F5 rereads all settings and refreshes the current tab, F8 runs the EEPROM write,
                // and F1 opens topic "400" of modcomtool.chm in the startup folder.
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString()+ "\\modcomtool.chm", HelpNavigator.TopicId, "400");                
            }

        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Processes pending window messages when the form is activated while minimized.
                Application.DoEvents();
            }
        }

        void iniceprom()
        {
            // Sets bit 0 of register 2, the same first step that both EEPROM writes perform.
            SetMaskValue(1L, 0b_0000_0001, 2);
        }

        void createresumedata()
        {
            
            // Row 0 holds channel, address, title and the count of names in row 1 (14). Row 1
            // lists the value names for the summary view. Row 2 stays empty here.
            String[,] wdata = new String[3, 14];
            wdata[0, 0] = channel.ToString();
            wdata[0, 1] = realadresamoduluFC020.ToString();
            wdata[0, 2] = this.Text;
            wdata[0, 3] = "14";
            wdata[1, 0] = "OUTFAN1";
            wdata[1, 1] = "OUTFAN2";
            wdata[1, 2] = "OUTFAN3";
            wdata[1, 3] = "OUTDO4";
            wdata[1, 4] = "OUTDO5";
            wdata[1, 5] = "DOHEAT";
            wdata[1, 6] = "DOCOOL";
            wdata[1, 7] = "DI1";
            wdata[1, 8] = "DI2";
            wdata[1, 9] = "DI3";
            wdata[1, 10] = "DI4";
            wdata[1, 11] = "ACTUALTEMP";
            wdata[1, 12] = "ACTUALOUTTEMP";
            wdata[1, 13] = "UCCOMSTATE";
            FormMain.FormResume.Add(wdata);
            // Takes the calibrator port from FormMain.
            CalibratorSerialPort = FormMain.calibratorport;
        }

        /// <summary>
        /// Register 3 is rebuilt as baud code in the high byte and the new address in the low byte.
        /// Example: br 13 and address 7 give 0x0D07. If the address box is not a number from 0 to
        /// 255, nothing is written and the user is told.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            short newaddress;
            if (!Int16.TryParse(CbNewAddress.Text, out newaddress) || newaddress < 0 || newaddress > 255)
            {
                System.Windows.Forms.MessageBox.Show("Invalid address!", "Set error!",
                                 System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            // Polling is stopped for the write, bit 0 of register 2 is set first, and then
            // register 3 is written under the same lock as SetRelayValue.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, 0b_0000_0001, 2);
            lock (this)
            {
                CreateAndRegisterVariables(3);
                mDriver.UpdateItem(mStatusItem);

              
                long setvalue;
                RuntimeValueAttributes attributes;
                // The read value is replaced on the next line; the read refreshes the attributes
                // passed with the write. br is whatever the last readbaudrate left.
                setvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes);
                setvalue = (br << 8) + newaddress;
                mStatus.SetInt64Value(ValueSelection.Setvalue, setvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }
            System.Windows.Forms.DialogResult dresult = System.Windows.Forms.MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished",
                             System.Windows.Forms.MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which releases this module's address.
            Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens another independent, non-modal graph window.
            FormGraph fg = new FormGraph();
            fg.Show();
        }
    }
}
