/*
 * Drives a Modbus settings form for one controller module. It builds a ModbusUpdateDriver on the
 * serial or TCP channel chosen for this form. It then reads device registers by creating fresh
 * communication variables, registering them with the driver and updating them. Each read helper
 * replaces the shared mStatus, mStatusItem and m100Variables fields, so a value must be taken
 * right after the matching UpdateItem call and before the next helper runs. Writes go through
 * SetMaskValue, which reads one register, changes only the masked bits and writes it back.
 * Keyboard shortcuts and menu items reuse the same read and write paths.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFA010_fw_0104 : Form
    {
        // settings value to one byte
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // Replaces mStatus and mStatusItem with a single-register variable at adresa on the
            // station held in realadresamoduluFA010, so the read and the write below target that
            // one holding register.
            CreateAndRegisterVariables(adresa);

            mDriver.UpdateItem(mStatusItem);
            // The freshly read register goes into the shared value field, and the attributes
            // returned here are passed back unchanged on the write below.
            value = mStatus.GetInt64(ValueSelection.KeepLast, out RuntimeValueAttributes attributes);
            int quality = (int)attributes.Quality;
            // Bit 2 of the quality word is treated as a failed read. In that case nothing is
            // written, since the masked update below needs the register's current contents.
            bool bad = ((quality & 2) == 2);

            if (bad == true)
            {
                string txt = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(txt, caption, buttons);
            }
            else
            {
                // Clearing the mask bits and then OR-ing setvalue keeps every other bit. For
                // example, old value 0x1234, mask 0xff and setvalue 0x05 give 0x1200 and then
                // 0x1205. setvalue itself is not masked, so any bits it has outside mask are set
                // as well.
                value &= ~mask;
                value |= setvalue;
                mStatus.SetInt64Value(ValueSelection.ForceSet, value, attributes);
                // The value goes out with WriteMultipleRegisters to the same register that was
                // just read.
                mDriver.WriteItem(mStatusItem);
            }
        }

        // create channel and communication driver
        private void CreateAndOpenChannelAndDriver()
        {
            // COMCHANNEL[channel, 0] selects the transport. Serial takes its channel from the
            // serial table, while TCPGate and TCP both take the TCP table entry and also show the
            // uptime status label.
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
        // create variable for 1 register
        private void CreateAndRegisterVariables(int register)
        {
            // Each call builds a new variable and updater item, replacing whatever mStatus and
            // mStatusItem held before.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();

            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = Convert.ToByte(realadresamoduluFA010);
            address.AnalogType = AnalogType.HoldingRegister;
            address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            // Read and write use the same register, and only one register is read, so SetMaskValue
            // writes back exactly the word it read.
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = address;

            mStatusItem = new UpdaterItem(mStatus);
            list.Add(mStatusItem);
            // Registration happens here, before SetMaskValue calls UpdateItem and WriteItem on
            // mStatusItem.
            mDriver.RegisterData(list);
        }
        // create variable for 100 register
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Builds one variable per register, from startadress to startadress + length - 1, into
            // m100Variables. It also creates mStatus at the first address. Callers update
            // mStatusItem and then read m100Variables entries.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(realadresamoduluFA010);
                address.AnalogType = AnalogType.HoldingRegister;
                address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                address.ReadStartingAddress = (startadress + i);
                // Each variable's read block runs from its own register to the end of the range.
                // With startadress 2 and length 2, element 0 reads registers 2 to 3 and element 1
                // reads register 3 only.
                address.ReadQuantityInputs = length - i;

                // mStatus gets the same address object as element 0, so its item covers the whole
                // range. This is the item that every read helper passes to UpdateItem.
                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new UpdaterItem(mStatus);
                    list.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = address;
                UpdaterItem m100Item = new UpdaterItem(m100Variables[i]);
                list.Add(m100Item);
            }

            // The status item is first in the list, followed by one item per element.
            mDriver.RegisterData(list);
        }

        // read actual device settings
        private void readsettings()
        {
            // allowwrite is false while the readers below fill in the controls. readnastaveni sets
            // it back to true when it returns, so the address check at the end already runs with
            // allowwrite true.
            allowwrite = false;
            readfirmware();
            readhardware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // The initialization group is disabled for any module address above 1.
            if (realadresamoduluFA010 > 1) { GbInitialization.Enabled = false; }
            allowwrite = true;
        }
        // read actual firmware
        private void readfirmware()
        {
            // Reads the single register 1 as the firmware number.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int fw = (int)m100Variables[0].GetInt64(ValueSelection.KeepLast, out attributes);
            // A bad-quality read shows an error and marks the field red. It returns before the
            // fwlist check, so no version text is filled in.
            if (((int)attributes.Quality & 2) == 2)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // A version counts as supported only if fwlist contains it. Any other version is still
            // displayed, but with a warning, a red field and a tooltip.
            if (fwlist.Contains(fw) == true)
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string txt = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(txt, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // The number is shown as decimal, then hex, so 260 becomes "260 (104)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }
        // read hardware version
        private void readhardware()
        {
            // Reads register 5. Unlike readfirmware, no quality check is made before the value is
            // displayed.
            CreateAndRegisterVariables100(5, 1);
            mDriver.UpdateItem(mStatusItem);
            int sch = (int)m100Variables[0].GetInt64(ValueSelection.KeepLast, out attributes);
            TbHardwareHex.Text = Convert.ToString(sch) + " (" + String.Format("{0:X}", sch) + ")";
        }
        // read controller module id
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.KeepLast, out attributes);
            // Only id 0x50C sets the label and leaves the field in the normal control colour. Any
            // other id is shown in red, and the label is left as it was.
            if (module == 0x50C)
            {
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }
        // read device address from two register
        private void readaddress()
        {
            // Reads registers 2 and 3 together. The low byte of the second register is taken as
            // the module address, so 0x0107 gives 7.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long statusWord = m100Variables[0].GetInt64(ValueSelection.KeepLast, out attributes);
            long addressWord = m100Variables[1].GetInt64(ValueSelection.KeepLast, out attributes);
            readadresamoduluFA010 = (Convert.ToInt32(addressWord & 0xff));
            // If bit 0x100 of register 2 is set, the address is shown yellow with "(INIT)" and not
            // compared. Otherwise it turns red when it differs from the address used to reach the
            // module.
            if ((statusWord & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFA010) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFA010);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamoduluFA010 != realadresamoduluFA010)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // The new-address box starts from the address just read, and CbNewAdress_Enter later
            // saves it as the fallback value.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFA010);
        }
        // read baudrate
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.KeepLast, out attributes);
            // The baud code is the high byte of register 3, so 0x0D01 gives 13, which is shown as
            // 9600. Codes outside 10 to 17 leave the box text unchanged.
            br = Convert.ToInt16((value & 0xff00) >> 8);

            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
        }
        // read RF frequence and tx pwr
        private void readrffrequencepwr()
        {
            // Register 151 + FA_MB_OFFSET carries a frequency code in its low byte and a power
            // code in its high byte. Codes 0 to 3 and 0 to 8 map to the texts below, and any other
            // code leaves the box unchanged.
            CreateAndRegisterVariables100(151 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.KeepLast, out attributes);
            frq = Convert.ToInt16(value & 0xff);
            if (frq == 0) { Cb_RFSettings_Frequence.Text = "868.95 MHz (T)"; }
            else if (frq == 1) { Cb_RFSettings_Frequence.Text = "868.3 MHz (S)"; }
            else if (frq == 2) { Cb_RFSettings_Frequence.Text = "868.1 MHz (R)"; }
            else if (frq == 3) { Cb_RFSettings_Frequence.Text = "869.525 MHz (C)"; }

            rfpwr = Convert.ToInt16((value & 0xff00) >> 8);
            if (rfpwr == 0) { Cb_UASettings_Power.Text = "+20 dBm"; }
            else if (rfpwr == 1) { Cb_UASettings_Power.Text = "+15 dBm"; }
            else if (rfpwr == 2) { Cb_UASettings_Power.Text = "+10 dBm"; }
            else if (rfpwr == 3) { Cb_UASettings_Power.Text = "+5 dBm"; }
            else if (rfpwr == 4) { Cb_UASettings_Power.Text = "0 dBm"; }
            else if (rfpwr == 5) { Cb_UASettings_Power.Text = "-5 dBm"; }
            else if (rfpwr == 6) { Cb_UASettings_Power.Text = "-10 dBm"; }
            else if (rfpwr == 7) { Cb_UASettings_Power.Text = "-15 dBm"; }
            else if (rfpwr == 8) { Cb_UASettings_Power.Text = "-20 dBm"; }

            // Register 28 + FA_MB_OFFSET is read on its own, and only its high byte is used, as
            // the power code for the second power box. This overwrites the shared value and rfpwr
            // fields.
            CreateAndRegisterVariables100(28 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.KeepLast, out attributes);
            rfpwr = Convert.ToInt16((value & 0xff00) >> 8);
            if (rfpwr == 0) { Cb_FASettings_Power.Text = "+20 dBm"; }
            else if (rfpwr == 1) { Cb_FASettings_Power.Text = "+15 dBm"; }
            else if (rfpwr == 2) { Cb_FASettings_Power.Text = "+10 dBm"; }
            else if (rfpwr == 3) { Cb_FASettings_Power.Text = "+5 dBm"; }
            else if (rfpwr == 4) { Cb_FASettings_Power.Text = "0 dBm"; }
            else if (rfpwr == 5) { Cb_FASettings_Power.Text = "-5 dBm"; }
            else if (rfpwr == 6) { Cb_FASettings_Power.Text = "-10 dBm"; }
            else if (rfpwr == 7) { Cb_FASettings_Power.Text = "-15 dBm"; }
            else if (rfpwr == 8) { Cb_FASettings_Power.Text = "-20 dBm"; }
        }
        // presence of LITE components
        private void readusermode()
        {
            // programuser picks the layout. "lite" shrinks the form and hides the baudrate,
            // initialization and size controls, "service" shows all of them, and "user" shows all
            // except initialization. Any other value leaves the size and visibility unchanged.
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
        // read actual settings
        private void readnastaveni()
        {
            // presencemode and allowedmodes run with allowwrite false. The flag is set to true on
            // return even when the caller had already cleared it.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        // write all setting to EEPROM device
        private void writealltoeeprom()
        {
            // The reading timer stays off during both writes and the message, and is re-enabled
            // only after the user closes the message box.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 and keeps its other bits.
            SetMaskValue(0x1, 0x1, 2);
            // With a zero mask and zero value, this read-modify-write sends register 3 back with
            // its current contents.
            SetMaskValue(0x0, 0x0, 3);
            string txt = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(txt, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        // events
        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The module address must be set before any read, because every variable takes its
            // station number from realadresamoduluFA010. readsettings calls readusermode again.
            realadresamoduluFA010 = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            serialPort1 = FormMain.calibratorport;
            // The timer starts only after the first full read and the resume entry are in place.
            ReadingTimer.Enabled = true;
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both calls are keyed by realadresamoduluFA010, the address used for every read, and
            // the second also passes channel.
            frmTransfer.BlockRemove(realadresamoduluFA010);
            Popis description = new Popis();
            description.Remove(channel, realadresamoduluFA010);
        }

        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 rereads everything and then runs both tab change handlers. F8 writes to EEPROM,
            // F9 calls reset, and F1 opens help topic 400 from modcomtool.chm in the start folder.
            if (e.KeyCode == Keys.F5) { readsettings(); tabControl1_SelectedIndexChanged(sender, e); tabControl2_SelectedIndexChanged(sender, e); }
            if (e.KeyCode == Keys.F8) { writealltoeeprom(); }
            if (e.KeyCode == Keys.F9) { reset(); }
            if (e.KeyCode == Keys.F1) { Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400"); }
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // When the form is activated while minimized, pending window messages are processed
            // first.
            if (this.WindowState == FormWindowState.Minimized) { Application.DoEvents(); }
        }

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Keeps the text shown on entry as the value to restore when a later entry is
            // rejected.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Values 1 to 255 are accepted. Zero, negative and larger numbers, as well as text
                // that fails to convert, restore lastvalue. An accepted value replaces the low
                // byte of register 3, so 12 on 0x0D07 gives 0x0D0C.
                if ((Convert.ToInt16(CbNewAddress.Text)) > 255 || (Convert.ToInt16(CbNewAddress.Text)) <= 0) { CbNewAddress.Text = lastvalue; }
                else
                {
                    UInt16 ww = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, ww, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // Applies the same range check and register 3 write as a selection change, but
                    // only when Enter is pressed.
                    if ((Convert.ToInt16(CbNewAddress.Text)) > 255 || (Convert.ToInt16(CbNewAddress.Text)) <= 0) { CbNewAddress.Text = lastvalue; }
                    else
                    {
                        UInt16 ww = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, ww, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }

        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box runs the same check and write again, so a value already applied
                // on Enter or on selection is written once more.
                if ((Convert.ToInt16(CbNewAddress.Text)) > 255 || (Convert.ToInt16(CbNewAddress.Text)) <= 0) { CbNewAddress.Text = lastvalue; }
                else
                {
                    UInt16 ww = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, ww, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        private void createresumedata()
        {
            // Row 0 holds channel, module address, form title and column count, and row 1 holds
            // the 13 column names. Row 2 is not filled here, and the whole array is appended to
            // FormMain.FormResume.
            int columns = 13;
            string[,] set = new string[3, columns];
            set[0, 0] = channel.ToString();
            set[0, 1] = realadresamoduluFA010.ToString();
            set[0, 2] = this.Text;
            set[0, 3] = columns.ToString();
            set[1, 0] = "DI1";
            set[1, 1] = "DI2";
            set[1, 2] = "OUTHEAT";
            set[1, 3] = "OUTCOOL";
            set[1, 4] = "OUTFAN1";
            set[1, 5] = "OUTFAN2";
            set[1, 6] = "OUTFAN3";
            set[1, 7] = "PIDOUTHEAT";
            set[1, 8] = "PIDOUTCOOL";
            set[1, 9] = "FANSPEED";
            set[1, 10] = "UCCOMSTATE";
            set[1, 11] = "ACTUALTEMP";
            set[1, 12] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(set);
        }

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
            graph_demo.FormGraph graph = new graph_demo.FormGraph();
            graph.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the module label text, address and channel with false as the last argument.
            // The open-settings handler passes true instead.
            FormRegisterList frl = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFA010, channel, false);
            frl.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frl = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFA010, channel, true);
            frl.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Performs the same refresh as the F5 key.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
    }
}
