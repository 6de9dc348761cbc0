/*
 * Manages one Modbus device on a shared channel: it reads the firmware, module id, station
 * address, baud rate and UC firmware from holding registers and shows them, with colours marking
 * supported or mismatched values. It also writes a new address and an INIT bit back to the device.
 * Each read rebuilds the communication variables, registers them with the shared
 * ModbusUpdateDriver, and then updates the status item. The read methods then take their values
 * from m100Variables. The station number used in every request is realadresamoduluFC010, so the
 * load handler sets it before any read. The visible controls and the form size depend on the user
 * mode held in FormMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using graph_demo;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0110 : Form
    {
        //fw v provozu
        List<int> fwlist = new List<int>() { 110 };

        //id v provozu
        List<int> idlist = new List<int>() {0xF021};

        private System.ComponentModel.IContainer components = null;
        
        //konstruktor
        public Form_id_F021_fw_0110(FormTransferChannel frmTransfer)
        {
            // The channel index comes from static state in FormTransferChannel, and it selects the
            // channel type and channel object in CreateAndOpenChannelAndDriver.
            // InitializeComponent must run before that call, because the driver setup changes
            // toolStripStatusUPTIME.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();

            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Performs a read-modify-write of one holding register. It rebuilds the single-register
        /// variable, reads the whole word, clears the bits in mask and ORs in setvalue. For
        /// example, with mask 0x00FF, setvalue 5 and a read value of 0x0D12, the result is 0x0D05.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);//read

            RuntimeValueAttributes valueAttributes;
            value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out valueAttributes);  //cteni celeho slova
            // Tests only the Communication flag of the read quality. The branch below depends on
            // it: when the flag is set, the method shows a message and writes nothing.
            bool online = (valueAttributes.Quality & ExtendedValueQuality.Communication) == ExtendedValueQuality.Communication;
            if (online)
            {
                string caption = "Set error!";
                string message = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                value &= ~mask;
                value |= setvalue;
                // The modified word is stored as the scaled value with the attributes from the
                // read, and WriteItem then sends it with the write function code set up in
                // CreateAndRegisterVariables.
                mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Scaled, value, valueAttributes);
                mDriver.WriteItem(mStatusItem);//write
            }
        }

        /// <summary>
        /// Creates the driver for the channel type named in FormMain.COMCHANNEL. "Serial" binds it
        /// to the serial channel, and both "TCPGate" and "TCP" bind it to the TCP channel and show
        /// the uptime label. The timeout line after the branches casts the driver's parameters, so
        /// it relies on one branch having assigned mDriver.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];//TCP 
                mDriver.InitDriver(null);

                toolStripStatusUPTIME.Visible = true;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];//TCP 
                mDriver.InitDriver(null);

                toolStripStatusUPTIME.Visible = true;
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds the one-register variable used by SetMaskValue. It reads one holding register and
        /// writes back to the same address with WriteMultipleHoldingRegisters, and the station
        /// number is the current realadresamoduluFC010. The new item list is registered with the
        /// driver on each call.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            //create item
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0);

            // vytvoreni a pripojeni parametru
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            {
                address.StationNumber = Convert.ToByte(realadresamoduluFC010);
                address.AnalogType = AnalogType.HoldingRegisters;
                address.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                address.ReadStartingAddress = register;
                address.ReadQuantityInputs = 1;

                address.WriteStartingAddress = register;
                address.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;
            }

            mStatus.CommunicationParameters = address;
            mStatusItem = new UpdaterItem(mStatus);
            updaterItems.Add(mStatusItem);
            
            mDriver.RegisterData(updaterItems);


        }

        /// <summary>
        /// Builds length consecutive variables starting at startadress. Element i reads from
        /// startadress + i with quantity length - i. With start 2 and length 2, element 0 asks for
        /// registers 2 and 3, and element 1 asks for register 3 alone.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                //create item
                if (i == 0) mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0);
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0);

                // vytvoreni a pripojeni parametru
                ModbusHWAddress address = new ModbusHWAddress();
                {
                    address.StationNumber = Convert.ToByte(realadresamoduluFC010);
                    address.AnalogType = AnalogType.HoldingRegisters;
                    address.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                    address.ReadStartingAddress = startadress + i;
                    address.ReadQuantityInputs = length-i;
                }
                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new UpdaterItem(mStatus);
                    updaterItems.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                updaterItems.Add(item);
            }
            
            mDriver.RegisterData(updaterItems);


        }

        /// <summary>
        /// Refreshes every displayed setting. allowwrite stays false during the reads.
        /// readnastaveni sets allowwrite back to true itself, so readUCfw runs after it is already
        /// true.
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
            readUCfw();

            // When the real address is above 1, the initialization group is disabled.
            if (realadresamoduluFC010 > 1) GbInitialization.Enabled = false;

             allowwrite = true;
        }       

        /// <summary>
        /// Reads register 1 as the firmware number and checks it against fwlist. With bad quality,
        /// it shows a read error, marks the box red and returns before the text is formatted.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);//read

            int raw = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Raw, out attributes));
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(raw))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string caption = "Unsupported version of firmware!";
                string message = "Unsupported version of firmware! Some functions may not be available.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";
            // Shows the number in decimal and hex, so 110 appears as "110 (6E)".
            this.TbFirmwareHex.Text = Convert.ToString(raw) + " (" + string.Format("{0:X}", raw) + ")";
        }

        /// <summary>
        /// Reads register 0 as the module id. It shows the id in decimal and hex, such as
        /// "61473(F021)" for the id in idlist, and marks any id not in idlist red. This read does
        /// not check the quality.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);//read

            int raw = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Raw, out attributes));

            if (idlist.Contains(raw))
            {
                string[] sup = this.Text.Split('(');
                LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(raw) + "(" + string.Format("{0:X}", raw) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(raw) + "(" + string.Format("{0:X}", raw) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(raw) + "(" + string.Format("{0:X}", raw) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(raw) + "(" + string.Format("{0:X}", raw) + ")");
                TbModulHexa.BackColor = Color.Red;
            }

        }

        /// <summary>
        /// Reads register 146 and shows it in the status strip as the UC firmware number.
        /// </summary>
        private void readUCfw()
        {
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);//read

            Int64 raw = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            toolStripStatusLabelUCFw.Text = "UC fw " + Convert.ToString(raw);

        }

        /// <summary>
        /// Reads registers 2 and 3 in one block. The address is the low byte of register 3, so
        /// 0x0D05 gives 5. Bit 0x100 of register 2 marks INIT mode and turns the box yellow.
        /// Otherwise, an address that differs from the one this form talks to is marked red.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);//read

            Int64 inputreg = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            Int64 holdreg = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes);
            readadresamoduluFC010 = Convert.ToInt32(holdreg & 0xFF);

            if ((inputreg & 0x100) > 0)
            {
                this.TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            // Seeds the new-address box with the value read, so the Enter handler stores it as
            // lastvalue for later restores.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        //cteni baudrate
        private void readbaudrate()
        {
            // Register 3 is shared with the address: the baud code is its high byte and the
            // address is its low byte.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);//read

            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);  //cteni celeho slova
            // For example, a word of 0x0E05 gives br = 14, which is shown as 19200.
            br = Convert.ToInt16((value & 0xFF00) >> 8);

            //        v registru 3 je prenosova rychlost
            //0x0A 1200
            //0x0B 2400
            //0x0C 4800
            //0x0D 9600
            //0x0E 19200
            //0x0F 38400
            //0x10 57600
            //0x11 115200
            if (br == 10)
            {
                // Codes outside 10 to 17 leave CbBaudrate showing whatever text it already had.
                CbBaudrate.Text = "1200";
            }
            else
            {
                if (br == 11)
                {
                    CbBaudrate.Text = "2400";
                }
                else
                {
                    if (br == 12)
                    {
                        CbBaudrate.Text = "4800";
                    }
                    else
                    {
                        if (br == 13)
                        {
                            CbBaudrate.Text = "9600";
                        }
                        else
                        {
                            if (br == 14)
                            {
                                CbBaudrate.Text = "19200";
                            }
                            else
                            {
                                if (br == 15)
                                {
                                    CbBaudrate.Text = "38400";
                                }
                                else
                                {
                                    if (br == 16)
                                    {
                                        CbBaudrate.Text = "57600";
                                    }
                                    else if (br == 17)
                                    {
                                        CbBaudrate.Text = "115200";
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //*** REZIM UZIVATELE ***
        // lite
        // service
        // user
        private void readusermode()
        {
            // Each mode sets its own form size and decides whether the baud-rate controls, the
            // size buttons and the initialization group are visible. A programuser value matching
            // none of the three modes leaves the layout unchanged.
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
                ChangeFormSize(715, 640);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;

                GbInitialization.Visible = true;

                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                ChangeFormSize(715, 515);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;

                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;

                //pro odstraneni moznosti spatne konfigurace
                GbInitialization.Visible = false;
            }
        }


        /// <summary>
        /// Reads the presence-mode and allowed-modes settings with allowwrite off, then turns it
        /// back on.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;

            presencemode();
            allowedmodes();

            allowwrite = true;
        }

        //uloz vse do eepromu
        private void writealltoeeprom()
        {
            // The polling timer is stopped for the two writes and started again after the message
            // box closes. The comment beside it says this keeps communication from dropping out.
            this.ReadingTimer.Enabled = false;  //vypni ktere zabrani vypadkum komunikace!!!

            // Sets bit 0 of register 2 and leaves the other bits of that register as read.
            SetMaskValue(0x1, 0x1, 2); //INIT
            // With mask 0 and value 0, the word of register 3 is written back exactly as it was
            // read.
            SetMaskValue(0, 0, 3);  //nastaveni adresy                        

            string caption = "Writing to EEPROM finished";
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);

            this.ReadingTimer.Enabled = true;
        }


        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The address must be set first, because every read in readsettings uses it as the
            // Modbus station number.
            realadresamoduluFC010 = FormTransferChannel.adress;

            // readusermode runs here and again inside readsettings, so the layout is applied
            // before the first device read.
            readusermode();

            readsettings();

            createresumedata();

            // Takes the serial port from FormMain.calibratorport before polling starts.
            serialPort1 = FormMain.calibratorport;

            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Releases this device's entry in the transfer form and in Popis, keyed by channel and
        /// address.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC010);

            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluFC010);
        }

        /// <summary>
        /// F5 rereads the settings and refreshes both tab controls, the same as the Refresh menu
        /// item. F8 writes to EEPROM, F9 calls reset, and F1 opens help topic 400 in the chm file
        /// in the startup folder.
        /// </summary>
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
            if (e.KeyCode == Keys.F1)
            {
                string helppath;
                helppath = Application.StartupPath.ToString() + "\\modcomtool.chm";
                Help.ShowHelp(this, helppath, HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// When the form is activated while minimized, pending window messages are processed.
        /// </summary>
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Saves the text on entry so that invalid input can be rolled back.
        /// </summary>
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Accepts addresses from 1 to 255. Text that is not a number, or that overflows Int16,
        /// throws and is caught, and like an out-of-range value it restores lastvalue. A valid
        /// value goes into the low byte of register 3 through mask 0x00FF, so the baud-rate high
        /// byte is kept. For example, typing 300 restores the old text, and typing 12 writes 12.
        /// </summary>
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, newvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        /// <summary>
        /// Enter applies the same check and write as a selection change.
        /// </summary>
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter))
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort newvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, newvalue, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }

        /// <summary>
        /// Leaving the box applies the same check and write again.
        /// </summary>
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, newvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        /// <summary>
        /// Builds a summary table of 3 by 16 strings and adds it to FormMain.FormResume. Row 0
        /// holds the channel, the address, the form title and the count "13". Row 1 holds 16 signal
        /// names. Row 2 is left with null entries.
        /// </summary>
        private void createresumedata()
        {
            string[,] temp = new string[3, 16];
            temp[0, 0] = channel.ToString();
            temp[0, 1] = realadresamoduluFC010.ToString();
            temp[0, 2] = this.Text;
            temp[0, 3] = "13";

            temp[1, 0] = "DI1";
            temp[1, 1] = "DI2";
            temp[1, 2] = "OUTHEAT";
            temp[1, 3] = "OUTCOOL";
            temp[1, 4] = "OUTFAN1";
            temp[1, 5] = "OUTFAN2";
            temp[1, 6] = "OUTFAN3";
            temp[1, 7] = "PIDOUTHEAT";
            temp[1, 8] = "PIDOUTCOOL";
            temp[1, 9] = "FANSPEED";
            temp[1, 10] = "UCCOMSTATE";
            temp[1, 11] = "ACTUALTEMP";
            temp[1, 12] = "ACTUALOUTTEMP";
            temp[1, 13] = "AO1";
            temp[1, 14] = "A02";
            temp[1, 15] = "A03";

            FormMain.FormResume.Add(temp);
        }

        #region Toolstripmenu

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph a = new FormGraph();
            a.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register list for this module and address. The last argument is false here
            // and true in the open-setting-file handler below.
            FormRegisterList a = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            a.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList a = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            a.Show();
        }

        /// <summary>
        /// Runs the same refresh sequence as the F5 key.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        #endregion
    }
}
