/*
 * Windows form that reads and sets up one Modbus station, whose address comes from
 * FormTransferChannel.adress, over the serial or TCP channel picked at startup. The constructor
 * builds a ModbusUpdateDriver for that channel. Each read helper then registers fresh variables
 * for a block of holding registers, updates them, and shows the values in the controls. Writes go
 * through SetMaskValue, a read-modify-write of a single register. mStatus, mStatusItem,
 * m100Variables, value and attributes are shared fields that each call replaces, so a read or
 * write must finish with them before the next one starts.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0113 : Form
    {
        /// <summary>
        /// Firmware values that readfirmware shows as supported, compared against register 1. The
        /// list holds only 113, which displays as "113 (71)".
        /// </summary>
        List<int> fwlist = new List<int> { 113 };

        private System.ComponentModel.IContainer components = null;

        public Form_id_0509_fw_0113(FormTransferChannel frmTransfer)
        {
            // The channel index comes from the static FormTransferChannel.kanal, not from the
            // passed instance. It must be set before CreateAndOpenChannelAndDriver, which indexes
            // COMCHANNEL and the channel arrays with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Runs after InitializeComponent because the TCP branches change
            // toolStripStatusUPTIME.
            CreateAndOpenChannelAndDriver();
        }

        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // Each call registers a new one-register variable with the driver, so mStatus and
            // mStatusItem now point at this register.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            value = mStatus.GetInt64(ValueSelection.Original, out valueAttributes);

            // If the read's quality has the bit with value 2 set, nothing is written and only a
            // message is shown.
            if (((int)valueAttributes.Quality & 2) == 2)
            {
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                // Clears the masked bits and then ORs in setvalue, which is not masked itself.
                // Example: register 0x0D05 with mask 0xFF and setvalue 0x11 gives 0x0D00, then
                // 0x0D11.
                value &= ~mask;
                value |= setvalue;
                // The new value goes into the Runtime selection with the attributes just read.
                // WriteItem then sends it with WriteMultipleRegisters to the same register.
                mStatus.SetInt64Value(ValueSelection.Runtime, value, valueAttributes);
                mDriver.WriteItem(mStatusItem);
            }
        }
        private void CreateAndOpenChannelAndDriver()
        {
            // The three checks are independent string matches on COMCHANNEL[channel, 0]. "Serial"
            // uses the serial channel array, while "TCPGate" and "TCP" both use the TCP array and
            // show the uptime label.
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
                toolStripStatusUPTIME.Visible = true;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadAndWrite, 0L);
            UpdaterItemsList mUpdaterItems = new UpdaterItemsList();
            ModbusHWAddress item = new ModbusHWAddress();
            // The station number is the address used to talk to the module. Convert.ToByte throws
            // OverflowException if that address is outside 0–255.
            item.StationNumber = Convert.ToByte(realadresamoduluFC010);
            item.AnalogType = AnalogType.Int16;
            item.ReadFunctionCode = FunctionCode.ReadHoldingRegsiters;
            item.ReadStartingAddress = register;
            item.ReadQuantityInputs = 1;
            // The write address equals the read address, which lets SetMaskValue write back the
            // same register it read.
            item.WriteStartingAddress = register;
            item.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = item;
            mStatusItem = new UpdaterItem(mStatus);
            mUpdaterItems.Add(mStatusItem);
            mDriver.RegisterData(mUpdaterItems);
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Sets up length consecutive registers, startadress through startadress+length-1, each
            // registered as its own Int16 variable.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mUpdaterItems = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadAndWrite, 0L);
                }
                
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadAndWrite, 0L);
                ModbusHWAddress item = new ModbusHWAddress();
                item.StationNumber = Convert.ToByte(realadresamoduluFC010);
                item.AnalogType = AnalogType.Int16;
                item.ReadFunctionCode = FunctionCode.ReadHoldingRegsiters;
                // Element i starts at startadress+i and reads length-i registers, so element 0
                // spans the whole block. With (2, 2), element 0 reads registers 2–3 and element 1
                // reads register 3.
                item.ReadStartingAddress = startadress+i;
                item.ReadQuantityInputs = length-i;

                if (i == 0)
                {
                    // mStatus shares element 0's address item and becomes mStatusItem. Callers
                    // pass that item to UpdateItem and then read values from m100Variables.
                    mStatus.CommunicationParameters = item;
                    mStatusItem = new UpdaterItem(mStatus);
                    mUpdaterItems.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = item;
                UpdaterItem u = new UpdaterItem(m100Variables[i]);
                mUpdaterItems.Add(u);
            }
            mDriver.RegisterData(mUpdaterItems);
        }

        private void readsettings()
        {
            // allowwrite stays cleared during the reads. readnastaveni sets it true again at its
            // own end, so it is already true while readUCfw runs.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            readUCfw();

            // Only station address 1 or lower keeps the initialization group enabled.
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
        private void readfirmware()
        {
            // Firmware version is holding register 1.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int fw = (int)m100Variables[0].GetInt64(ValueSelection.Original, out attributes);
            // On a Bad read the method shows the error and returns before any firmware check, so
            // the list comparison is never made.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }

            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                // An unsupported value still ends up displayed below, with a red background.
                MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", 
                    MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows decimal and hex, for example 113 becomes "113 (71)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
        }
        private void readmodule()
        {
            // Module id is holding register 0. The expected id is 1289, which displays as
            // "1289(509)". This read has no quality check.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.Original, out attributes);

            if (module == 1289)
            {
                string[] splitter1 = this.Text.Split('(');
                // The "Module id:" label is set only on a match, and it is passed to
                // FormRegisterList by the menu handlers.
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + "(" + string.Format("{0:X}", module) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + "(" + string.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + "(" + string.Format("{0:X}", module) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + "(" + string.Format("{0:X}", module) + ")");
                // Any other id is still shown in decimal and hex, but on red.
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }
        private void readUCfw()
        {
            // Register 146 is read without a quality check and shown in the status strip.
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);
            long fw = m100Variables[0].GetInt64(ValueSelection.Original, out attributes);
            toolStripStatusLabelUCFw.Text = "UC fw " + Convert.ToString(fw);
        }
        private void readaddress()
        {
            // Reads registers 2 and 3 in one block. Neither read's quality is checked, and the
            // second read overwrites attributes.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long mainregister = m100Variables[0].GetInt64(ValueSelection.Original, out attributes);
            long readadress = m100Variables[1].GetInt64(ValueSelection.Original, out attributes);
            // The device address is the low byte of register 3. Example: 0x0D05 gives 5.
            readadresamoduluFC010 = Convert.ToInt32(readadress & 0xFF);

            //check readadresamoduluFC010 with realstationaddress
            if ((mainregister & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // Seeds the new-address box with the value read from the device.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Original, out attributes);
            // The baud code is the high byte of register 3, the same register whose low byte holds
            // the address. Example: 0x0D05 gives 13, which maps to "9600".
            br = Convert.ToInt16((value & 0xFF00) >> 8);

            // Codes 10–17 map to 1200–115200. Any other code leaves CbBaudrate unchanged.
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
        }
        private void readusermode()
        {
            //user settings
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
                GbInitialization.Visible = false;
            }
        }
        private void readnastaveni()
        {
            // The mode reads run with allowwrite cleared, and it is set true again afterwards
            // whether or not the caller cleared it.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        private void writealltoeeprom()
        {
            // The polling timer is stopped so its reads cannot run in between these writes.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2.
            SetMaskValue(0x0001, 0x0001, 2);
            // A zero mask and value write register 3 back unchanged, so the current address and
            // baud bytes are sent again.
            SetMaskValue(0x0000, 0x0000, 3);
            MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished",
                MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The address must be set before any read, because every register item uses it as the
            // Modbus station number.
            realadresamoduluFC010 = FormTransferChannel.adress;
            // Layout is applied once before the device reads and again inside readsettings.
            readusermode();
            readsettings();
            createresumedata();
            serialPort1 = FormMain.calibratorport;
            // Periodic reading starts only after the settings have been read.
            ReadingTimer.Enabled = true;
        }
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears this station's entries, keyed by channel and address, from the transfer block
            // list and from Popis.
            frmTransfer.BlockRemove(realadresamoduluFC010);
            Popis h = new Popis();
            h.Remove(channel, realadresamoduluFC010);
        }
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            //refresh
            if (e.KeyCode == Keys.F5)
            {
                // F5 does the same as the Refresh menu item. The KeyEventArgs is passed on as
                // plain EventArgs to the tab handlers.
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }

            // reset
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
            //help
            if (e.KeyCode == Keys.F1)
            {
                // F1 opens topic 400 of modcomtool.chm from the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + @"\modcomtool.chm", System.Windows.Forms.HelpNavigator.TopicId, @"400");
            }
        }
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // When the form is minimized, pending window messages are processed right away.
                Application.DoEvents();
            }
        }
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry so an invalid entry can be put back.
            lastvalue = CbNewAddress.Text;
        }
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only 1–255 is accepted. Text that is not a number or is outside Int16 range
                // throws and is reverted in the catch. Example: "300" is reverted, while "17"
                // writes low byte 0x11 to register 3.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort valuetowrite = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    // Mask 0xFF replaces only the address byte and keeps the baud code in the high
                    // byte.
                    SetMaskValue(0xFF, valuetowrite, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                // This also reverts the text when SetMaskValue itself throws.
                CbNewAddress.Text = lastvalue;
            }

        }
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            // Same check and write as the selection handler, triggered by Enter.
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort valuetowrite = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0xFF, valuetowrite, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            // Leaving the box runs the same check and writes any valid text again, even if
            // unchanged, so one edit can be written more than once.
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort valuetowrite = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, valuetowrite, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        private void createresumedata()
        {
            // Row 0 holds channel, address, form title and the string "13". Row 1 holds sixteen
            // signal names, and row 2 is left empty.
            string[,] resumearray = new string[3, 16];

            resumearray[0, 0] = channel.ToString();                                             //channel 
            resumearray[0, 1] = realadresamoduluFC010.ToString();                               //adress
            resumearray[0, 2] = this.Text;                                                      //modulname
            resumearray[0, 3] = "13";                                                           //columns
            resumearray[1, 0] = "DI1";                                                          //columns name 1row
            resumearray[1, 1] = "DI2";
            resumearray[1, 2] = "OUTHEAT";
            resumearray[1, 3] = "OUTCOOL";
            resumearray[1, 4] = "OUTFAN1";
            resumearray[1, 5] = "OUTFAN2";
            resumearray[1, 6] = "OUTFAN3";
            resumearray[1, 7] = "PIDOUTHEAT";
            resumearray[1, 8] = "PIDOUTCOOL";
            resumearray[1, 9] = "FANSPEED";
            resumearray[1, 10] = "UCCOMSTATE";
            resumearray[1, 11] = "ACTUALTEMP";
            resumearray[1, 12] = "ACTUALOUTTEMP";
            resumearray[1, 13] = "AO1";
            resumearray[1, 14] = "A02";
            resumearray[1, 15] = "A03";

            // The table is added to the shared FormMain.FormResume list.
            FormMain.FormResume.Add(resumearray);
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmGraph = new graph_demo.FormGraph();
            frmGraph.Show();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two register-list menu items differ only in the last argument: false here, true
            // for opening a settings file.
            FormRegisterList frmRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            frmRegisterList.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            frmRegisterList.Show();
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as the F5 key.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
    }
}
