/*
 * Drives the settings window for one Modbus module. It builds a ModbusUpdateDriver on the channel
 * picked from FormMain.COMCHANNEL, then reads and writes single holding registers of the station
 * at realadresamodulu. Each read or write first rebuilds the shared mStatus, mStatusItem and
 * m100Variables through a CreateAndRegisterVariables method and registers them with mDriver, and
 * only then calls UpdateItem or WriteItem, so these steps must stay in that order. Load fills the
 * controls from the device, a timer then polls status registers for the indicators, and control
 * handlers send edits back through SetMaskValue, gated by the allowwrite flag.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;



namespace Caldelio
{
    public partial class Form_id_0092_fw_0117 : Form
    {
        /// <summary>
        /// Rewrites the register at registr with the value just read from it, sent as the Required
        /// value. The lock on this is the same one ReadingTimer_Tick takes, so a tick cannot
        /// interleave with this read-then-write sequence. It calls SetMaskValue(1, 1, 2) first,
        /// before the variable for registr is built.
        /// </summary>
        void SetValuetoeeprom(int registr)
        {
            System.Threading.Monitor.Enter(this);
            SetMaskValue(1, 1, 2);
            // Replaces mStatus and mStatusItem, so the UpdateItem and WriteItem below act on the
            // register at registr and not on whatever was registered before.
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            // The attributes returned by this read are passed unchanged into the set call on the
            // next line.
            Int64 tempSetValue = mStatus.GetInt64(0, out attributes, ValueTransformation.None);//read require value
            mStatus.SetInt64Value(ValueSelection.Required, tempSetValue, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);

        }

        //############################################################################################
        //############################################################################################
        //############################################################################################
        void CreateAndOpenChannelAndDriver()
        {
            // Chooses the driver's channel from the text in column 0 of FormMain.COMCHANNEL for
            // this channel index. "TCP" and "TCPGate" both take the channel from mTCPChannel. Only
            // "Serial" uses mSerialChannel. If the text matches none of the three, mDriver is not
            // replaced here.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {

                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);

            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            ((mDriver.DriverParameters as ModbusDriverParameters))
            .MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);



        }

        //############################################################################################
        private void CreateAndRegisterVariables(int registr)
        {
            mStatus = new Int64CommunicationVariable("",
             "", ValueAccess.ReadWrite, 0, Guid.Empty);
            ModbusHWAddress communicationAddress = new ModbusHWAddress();
            communicationAddress.StationNumber = Convert.ToByte(realadresamodulu);
            communicationAddress.AnalogType = AnalogType.Word;
            communicationAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            communicationAddress.ReadStartingAddress = registr;
            communicationAddress.ReadQuantityInputs = 1;
            communicationAddress.WriteStartingAddress = registr;
            communicationAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = communicationAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList itemsList = new UpdaterItemsList();
            itemsList.Add(mStatusItem);

            // Registration must happen before the caller's UpdateItem or WriteItem on mStatusItem.
            mDriver.RegisterData(itemsList);


        }
        //############################################################################################
        private void CreateAndRegisterVariables100(int startadress,int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList itemsList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // mStatus is built only on the first pass and shares the address object of
                // m100Variables[0]. Its item is added to the list ahead of that variable.
                if (i == 0) { mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty); }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "",
                          ValueAccess.ReadWrite, 0, Guid.Empty);
                ModbusHWAddress communicationAddress = new ModbusHWAddress();
                communicationAddress.StationNumber = Convert.ToByte(realadresamodulu);
                communicationAddress.AnalogType = AnalogType.Word;
                communicationAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                communicationAddress.ReadStartingAddress = startadress + i;
                communicationAddress.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = communicationAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    itemsList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = communicationAddress;
                UpdaterItem uItem = new UpdaterItem(m100Variables[i]);
                itemsList.Add(uItem);
            }
            mDriver.RegisterData(itemsList);


        }
        //############################################################################################
        private void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readusermode();

            readmodule();
            readaddress();
            readbaudrate();
            readnastaveni();
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
        /// <summary>
        /// Reads register 1 as the firmware number. On bad quality it shows an error and returns
        /// before any colouring by fwlist. Otherwise the box turns green if fwlist contains the
        /// number and red after a warning if it does not. For example, 291 is shown as "291 (123)",
        /// decimal followed by hex.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int tempSetValue = Convert.ToInt32(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None));//read require value
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(tempSetValue))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(tempSetValue) + " (" + string.Format("{0:X}", tempSetValue) + ")";

        }
        /// <summary>
        /// Reads register 0 and shows it in decimal and hex, for example 4660 as "4660 (1234)". The
        /// result of splitting the window title is not used afterwards.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);//read current value
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
            string[] module = this.Text.Split('(');
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = SystemColors.Control;
        }
        /// <summary>
        /// Reads registers 2 and 3 in one registration. The low byte of register 3 is the address
        /// shown. For example, 0x0105 gives 5. If bit 0x100 of register 2 is set, the box shows
        /// "(INIT)" in yellow. Otherwise it turns red when the address read differs from
        /// realadresamodulu.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 tempRequireValue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);//read require value
            Int64 tempCurrentValue = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.None);//read current value
            readadresamodulu = Convert.ToInt32(tempCurrentValue & 0xff);
            if ((tempRequireValue & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Seeds the new-address combo with the address read, so writealltoeeprom sends this
            // value unless the user changes it.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }
        /// <summary>
        /// Takes the high byte of register 3 as a baud code from 10 to 17. For example, 0x0D05
        /// gives code 13, which shows 9600. Any other code leaves the text unchanged and turns the
        /// combo red. CbBaudrate_SelectedIndexChanged uses the inverse of this mapping.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);//read current value
            br = Convert.ToInt16((longvalue & 0xff00) >> 8);
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else
                CbBaudrate.BackColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// Sizes the form and shows or hides controls by FormMain.programuser. "lite" gets the
        /// narrow 310-wide form without baudrate, tabs or resize buttons. "service" gets the
        /// 590-high form with the initialization group. "user" gets the full width without that
        /// group. For any other value, nothing changes.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 470);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                MainPanel.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                MainPanel.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(765, 470);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                MainPanel.Visible = true;
            }

        }
        private void readnastaveni()
        {
        
        }
        /// <summary>
        /// Stops the timer, calls SetMaskValue(1, 1, 2), then polls register 2 up to three times,
        /// 100 ms apart, for bit 0x0200. When the bit appears, it sends the address from
        /// CbNewAddress into the low byte of register 3 and reports success. After three misses it
        /// reports failure. The timer is re-enabled either way.
        /// </summary>
        private void writealltoeeprom()
        {
            // Keeps ReadingTimer from firing while registers are re-registered here and while the
            // message boxes, which pump messages, are open.
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);

            bool written = false;
            for (int i = 0; i < 3; i++)
            {
                // Re-registering on every pass replaces mStatusItem, so each UpdateItem fetches a
                // fresh copy of register 2.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);//read current value
                if ((longvalue & 0x0200) > 0)
                {
                    // Convert.ToInt16 throws here if the combo text is not a number, and this
                    // method has no catch for it.
                    ushort tempSetValue = (ushort)Convert.ToInt16(CbNewAddress.Text);//read require value
                    SetMaskValue(0x00ff, tempSetValue, 3);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    written = true;
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                }
            }

            if (!written)
            {
                string message = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
        }

        //############################################################################################
        private void FormUI_Load(object sender, EventArgs e)
        {

            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamodulu = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            readtabsettings();
            allowwrite = true;
            ReadingTimer.Enabled = true;
        }
        //############################################################################################
        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Deregisters this module address from the transfer form and from a new Popis
            // instance, then stops polling.
            frmTransfer.BlockRemove(realadresamodulu);
            Popis Pr = new Popis();
            Pr.Remove(channel, realadresamodulu);
            ReadingTimer.Enabled = false;
        }
        private void FormUI_Activated(object sender, EventArgs e)
        {
            // When the form is activated while minimized, it lets pending window messages run.
            if (WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }
        /// <summary>
        /// F5 reloads the settings and the current tab, F8 writes to EEPROM, and F1 opens topic 400
        /// of modcomtool.chm from the application folder.
        /// </summary>
        private void FormUI_KeyDown(object sender, KeyEventArgs e)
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        /// <summary>
        /// Remembers the combo text on entry, so an invalid edit can be rolled back to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }
        /// <summary>
        /// Accepts a new address from 1 to 255 and sends it into the low byte of register 3 through
        /// SetMaskValue with mask 0x00ff. Out-of-range numbers such as 0 or 300 silently restore
        /// lastvalue. Text that is not a number, or too large for Int16 such as 70000, throws,
        /// shows "Address not set!" and also restores lastvalue.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort tempSetValue = (ushort)Convert.ToInt16(CbNewAddress.Text);//read require value
                        SetMaskValue(0x00ff, tempSetValue, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    string message = "Address not set!";
                    string caption = "Address not set!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icons = MessageBoxIcon.Hand;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons, icons);
                    CbNewAddress.Text = lastvalue;
                }
            }

        }
        /// <summary>
        /// Same validation and write as CbNewAddress_Leave, run when an item is picked from the
        /// list instead of typed.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort tempSetValue = (ushort)Convert.ToInt16(CbNewAddress.Text);//read require value
                        SetMaskValue(0x00ff, tempSetValue, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    string message = "Address not set!";
                    string caption = "Address not set!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icons = MessageBoxIcon.Hand;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons, icons);
                    CbNewAddress.Text = lastvalue;
                }
            }

        }

        /// <summary>
        /// Builds a 3-by-10 table for FormMain.FormResume. Row 0 holds the channel, the module
        /// address, the window title and "10". Row 1 holds ten signal names. Row 2 is left null.
        /// </summary>
        private void createresumedata()
        {
            string[,] tmp = new string[3, 10];
            tmp[0, 0] = channel.ToString();
            tmp[0, 1] = realadresamodulu.ToString();
            tmp[0, 2] = this.Text;
            tmp[0, 3] = "10";
            tmp[1, 0] = "RELAY1";
            tmp[1, 1] = "RELAY2";
            tmp[1, 2] = "RELAY3";
            tmp[1, 3] = "DI1";
            tmp[1, 4] = "DI2";
            tmp[1, 5] = "PUSH";
            tmp[1, 6] = "SET TEMP";
            tmp[1, 7] = "ACTUAL TEMP";
            tmp[1, 8] = "SET RH";
            tmp[1, 9] = "ACTUAL RH";
            FormMain.FormResume.Add(tmp);
        }

        //############################################################################################
        //############################################################################################
        private void iniceprom()
        {
            longvalue = 0x0001;
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes attributes4 = new RuntimeValueAttributes();
            Int64 tempSetValue = mStatus.GetInt64(0, out attributes4, ValueTransformation.None);//read require value
            tempSetValue = longvalue;
            mStatus.SetInt64Value(ValueSelection.Required, tempSetValue, attributes4, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
        }
        //############################################################################################
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register Rg = new Register(channel, realadresamodulu, 1);
            Popis Pr = new Popis();
            System.Threading.Monitor.Enter(this);
            // Register 3 is polled each tick. Its bits 0x400 to 0x4000 and bit 0x100 of register 2
            // decide which status indicators are shown.
            Rg.Update(channel, realadresamodulu, 3);
            // The Register object for register 2 is created here but not passed to Update, unlike
            // Rg above.
            Register init = new Register(channel, realadresamodulu, 2);
            if (Rg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";

            }
            if ((init.LongValue & 0x100) == 0)
            {
                PictureInit.Visible = false;
            }
            else
            {
                PictureInit.Visible = true;
            }

            if ((Rg.LongValue & 0x400) == 0)
            {
                RbSettingsHTTPFTPdisable.Hide();
            }
            else
            {
                RbSettingsHTTPFTPdisable.Show();
            }
            if ((Rg.LongValue & 0x800) == 0)
            {
                RbSettingsServiceConnector.Hide();
            }
            else
            {
                RbSettingsServiceConnector.Show();
            }
            if ((Rg.LongValue & 0x1000) == 0)
            {
                RbSettingsAutoAddressing.Hide();
            }
            else
            {
                RbSettingsAutoAddressing.Show();
            }
            if ((Rg.LongValue & 0x2000) == 0)
            {
                RbSettingsBusScan.Hide();
            }
            else
            {
                RbSettingsBusScan.Show();
            }
            if ((Rg.LongValue & 0x4000) == 0)
            {
                RbSettingsBusError.Hide();
            }
            else
            {
                RbSettingsBusError.Show();
            }
            System.Threading.Monitor.Exit(this);

        }
        //############################################################################################
        //############################################################################################
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = this.MinimumSize;
            Size = this.MinimumSize;
        }
        /// <summary>
        /// Writes 16 to the statusMSB register, waits one second for the device, then re-registers
        /// and reads it back. The text from the Hexa transformation is converted with
        /// Convert.ToInt32 and tested for bit 0x0400. On success the settings are reloaded. The log
        /// box shows OK or Failed.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // This local longvalue hides the class field of the same name, so the field keeps its
            // value.
            Int64 longvalue = 16;
            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attributes4 = new RuntimeValueAttributes();
            Int64 tempSetValue = mStatus.GetInt64(0, out attributes4, ValueTransformation.None);//read require value
            tempSetValue = longvalue;
            mStatus.SetInt64Value(ValueSelection.Required, tempSetValue, attributes4, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Thread.Sleep(1000);
            // Re-registering replaces mStatusItem again, so the UpdateItem that follows reads a
            // fresh value and not the one just written.
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            string text = mStatus.GetInt64(0, out attributes4, ValueTransformation.Hexa).ToString();
            if ((Convert.ToInt32(text) & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else { TbInitialization.AppendText("Initialization eeprom: Failed!\r\n"); }

        }
        //############################################################################################
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                ushort val = (ushort)(br << 8);
                SetMaskValue(0xff00, val, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }

        }
        /// <summary>
        /// Clears allowwrite, then runs the read method for the selected tab, 0 through 8. Index 0
        /// reuses readtabsettings from startup.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            if (MainPanel.SelectedIndex == 0) { readtabsettings(); }
            if (MainPanel.SelectedIndex == 1) { readMP1(); }
            if (MainPanel.SelectedIndex == 2) { readMP2(); }
            if (MainPanel.SelectedIndex == 3) { readMP3(); }
            if (MainPanel.SelectedIndex == 4) { readMP4(); }
            if (MainPanel.SelectedIndex == 5) { readMP5(); }
            if (MainPanel.SelectedIndex == 6) { readMP6(); }
            if (MainPanel.SelectedIndex == 7) { readMP7(); }
            if (MainPanel.SelectedIndex == 8) { readMP8(); }
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        //############################################################################################
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument is false here and true in openSettingFileToolStripMenuItem_Click.
            // Both open FormRegisterList for the same module and channel.
            FormRegisterList form4 = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            form4.Show();
        }
        //############################################################################################
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph form5 = new graph_demo.FormGraph();
            form5.Show();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds 113 pixels of height, from 465 to 578, to show the initialization area.
            // closeInitializationToolStripMenuItem_Click shrinks it back to 465.
            this.MaximumSize = new Size(780, 465 + 113);
            Size = new Size(780, 465 + 113);
        }
        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(780, 465);
            Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList form11 = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            form11.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens an http address built from column 1 of FormMain.COMCHANNEL with the system's
            // default handler.
            Process.Start("http://"+FormMain.COMCHANNEL[channel, 1]);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Expands to the 765-wide form and swaps the resize buttons. Only the "service" user gets
        /// the taller 590 height with the initialization group shown.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(765, 470);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Collapses to the narrow 310-wide layout and hides the initialization group.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 470);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

        /// <summary>
        /// Each MP checkbox drives one bit of register 19, in order from MP1 to MP8: 1, 2, 4, 8,
        /// 16, 32, 64 and 128. For example, checking MP3 sends SetMaskValue(4, 4, 19) and clearing
        /// it sends SetMaskValue(4, 0, 19).
        /// </summary>
        private void ChBSettingsActivedeviceMP1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP1.Checked)
                {
                    SetMaskValue(1, 1, 19);
                }
                else
                {
                    SetMaskValue(1, 0, 19);
                }
            }
        }

        private void ChBSettingsActivedeviceMP2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP2.Checked)
                {
                    SetMaskValue(2, 2, 19);
                }
                else
                {
                    SetMaskValue(2, 0, 19);
                }
            }
        }

        private void ChBSettingsActivedeviceMP3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP3.Checked)
                {
                    SetMaskValue(4, 4, 19);
                }
                else
                {
                    SetMaskValue(4, 0, 19);
                }
            }
        }

        private void ChBSettingsActivedeviceMP4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP4.Checked)
                {
                    SetMaskValue(8, 8, 19);
                }
                else
                {
                    SetMaskValue(8, 0, 19);
                }
            }
        }

        private void ChBSettingsActivedeviceMP5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP5.Checked)
                {
                    SetMaskValue(16, 16, 19);
                }
                else
                {
                    SetMaskValue(16, 0, 19);
                }
            }
        }

        private void ChBSettingsActivedeviceMP6_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP6.Checked)
                {
                    SetMaskValue(32, 32, 19);
                }
                else
                {
                    SetMaskValue(32, 0, 19);
                }
            }
        }

        private void ChBSettingsActivedeviceMP7_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP7.Checked)
                {
                    SetMaskValue(64, 64, 19);
                }
                else
                {
                    SetMaskValue(64, 0, 19);
                }
            }
        }

        private void ChBSettingsActivedeviceMP8_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP8.Checked)
                {
                    SetMaskValue(128, 128, 19);
                }
                else
                {
                    SetMaskValue(128, 0, 19);
                }
            }
        }

        /// <summary>
        /// Index 0 clears and index 1 sets bit 1 of register 21. Any other index writes nothing.
        /// </summary>
        private void CbSettingsComplexMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSettingsComplexMode.SelectedIndex == 0)
                {
                    SetMaskValue(1, 0, 21);
                }
                else if (CbSettingsComplexMode.SelectedIndex == 1)
                {
                    SetMaskValue(1, 1, 21);
                }
            }
        }

        /// <summary>
        /// The retry count is the low nibble of register 20, masked with 15, and the value sent
        /// equals the selected index, 0 to 3. Any other index writes nothing.
        /// </summary>
        private void CbSettingsRetries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSettingsRetries.SelectedIndex == 0)
                {
                    SetMaskValue(15, 0, 20);
                }
                else if (CbSettingsRetries.SelectedIndex == 1)
                {
                    SetMaskValue(15, 1, 20);
                }
                else if (CbSettingsRetries.SelectedIndex == 2)
                {
                    SetMaskValue(15, 2, 20);
                }
                else if (CbSettingsRetries.SelectedIndex == 3)
                {
                    SetMaskValue(15, 3, 20);
                }
            }
        }

        /// <summary>
        /// Writes the same register 19 bit 1 as ChBSettingsActivedeviceMP1, from the MP1 tab.
        /// </summary>
        private void ChBMP1ActivedeviceMP1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBMP1ActivedeviceMP1.Checked)
                {
                    SetMaskValue(1, 1, 19);
                }
                else
                {
                    SetMaskValue(1, 0, 19);
                }
            }
        }
    }
}
