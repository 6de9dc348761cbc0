/*
 * Reads and writes the configuration registers of one Modbus station from a Windows Forms window.
 * Each register access first rebuilds a communication variable for the holding register it needs
 * and registers it with mDriver. It then either updates that variable to read it or writes it, so
 * every access overwrites mStatus, mStatusItem and m100Variables. On load and on refresh,
 * readsettings fills the controls while allowwrite is false; after that, the change handlers send
 * edits back through SetMaskValue. A timer polls status bits to show the connection state and
 * several indicators, and FormMain.programuser decides the form size and which panels are visible.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Diagnostics;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using ESG.Graphs.Implementation.Base;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Collections.Generic;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0121 : Form
    {
        /// <summary>
        /// Writes hodnota to holding register registr. The register is read first only to get its
        /// current value attributes, which the write reuses; the old value itself is thrown away.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            // ReadingTimer_Tick locks on the same object, the form itself.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 status_reg = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            status_reg = hodnota;
            mStatus.SetInt64Value(ValueSelection.New, status_reg, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);

            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Calls SetMaskValue(1, 1, 2), then reads register registr and writes the value it just
        /// read back to that register unchanged. The attributes go through the form field
        /// attributes, not a local.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            System.Threading.Monitor.Enter(this);
            SetMaskValue(1, 1, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            Int64 status_reg = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            mStatus.SetInt64Value(ValueSelection.New, status_reg, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Chooses the channel for mDriver from the transport type in FormMain.COMCHANNEL[channel,
        /// 0]. "Serial" uses the serial channel at index channel, while "TCP" and "TCPGate" both
        /// use the TCP channel at that index. Any other type leaves mDriver as it was. The telegram
        /// duration limit then comes from FormTransferChannel.timeout, in milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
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
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration
                = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        /// <summary>
        /// Replaces mStatus and mStatusItem with a variable for the single register registr on
        /// station realadresamodulu. It reads with ReadHoldingRegisters, writes with
        /// WriteMultipleRegisters and is registered with mDriver. Callers then call
        /// mDriver.UpdateItem to read mStatusItem or WriteItem to write it.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            mStatus = new Int64CommunicationVariable(
                "", "",
                ValueAccess.ReadWrite,
                0, Guid.Empty);

            ModbusHWAddress tmpAddress = new ModbusHWAddress();
            // Convert.ToByte throws for numbers outside 0 to 255, so realadresamodulu must be set
            // before any register access.
            tmpAddress.StationNumber = Convert.ToByte(realadresamodulu);
            tmpAddress.AnalogType = AnalogType.HoldingRegister;
            tmpAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            tmpAddress.ReadStartingAddress = registr;
            tmpAddress.ReadQuantityInputs = 1;
            tmpAddress.WriteStartingAddress = registr;
            tmpAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = tmpAddress;

            mStatusItem = new UpdaterItem(mStatus);

            UpdaterItemsList list = new UpdaterItemsList();
            list.Add(mStatusItem);
            mDriver.RegisterData(list);
        }
        /// <summary>
        /// Registers length consecutive holding registers starting at startadress. Variable i reads
        /// address startadress + i with quantity length - i, so index 0 covers the whole block. For
        /// example, startadress 2 and length 2 give register 2 with quantity 2 and register 3 with
        /// quantity 1. mStatus shares index 0's address object and goes into the list first; the
        /// read methods update only mStatusItem and then take values from m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable(
                    "M200 Stavy", "",
                    ValueAccess.ReadWrite,
                    0, Guid.Empty);
                }
                // These variables get no write address or write function, and this form only ever
                // reads them.
                m100Variables[i] = new Int64CommunicationVariable(
                    i.ToString(), "",
                    ValueAccess.ReadWrite,
                    0, Guid.Empty);
                ModbusHWAddress tmpAddress = new ModbusHWAddress();
                tmpAddress.StationNumber = Convert.ToByte(realadresamodulu);
                tmpAddress.AnalogType = AnalogType.HoldingRegister;
                tmpAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                tmpAddress.ReadStartingAddress = startadress + i;
                tmpAddress.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = tmpAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    list.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = tmpAddress;

                UpdaterItem mStatusItem1 = new UpdaterItem(m100Variables[i]);
                list.Add(mStatusItem1);
            }
            mDriver.RegisterData(list);
        }

        /// <summary>
        /// Reloads every control from the station. allowwrite stays false during the reads so that
        /// change handlers fired when control text is set do not write values back. readusermode
        /// also runs here, so the layout is reapplied on each refresh.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readusermode();
            readmodule();
            readaddress();
            readbaudrate();
            readnastaveni();
            // The initialization group stays enabled only when realadresamodulu is 1 or less.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Reads holding register 1 as the firmware number. On bad quality it reports a read error
        /// and returns early. Otherwise the box turns green when fwlist contains the number, or red
        /// with a warning box when it does not. The number is then shown in decimal and hex: 289
        /// appears as "289 (121)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int registr = (int)m100Variables[0].GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            // Quality is a set of flags, so the Bad bits are masked out and compared rather than
            // the whole value.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(registr))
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

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(registr) + " (" + String.Format("{0:X}", registr) + ")";
        }

        /// <summary>
        /// Reads holding register 0 and shows it as the module id in decimal and hex; 4660 appears
        /// as "4660 (1234)".
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";
            String[] param = this.Text.Split('(');
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Reads registers 2 and 3 in one block. Only the low byte of register 3 holds the address,
        /// so a raw 0x1203 gives 3. When bit 0x0100 of register 2 is clear, a read address that
        /// differs from realadresamodulu turns the box red. The address is also copied into
        /// CbNewAddress, whose change handlers check allowwrite.
        /// </summary>
        private void readaddress()
        {
            int registr;
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long status = m100Variables[0].GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            registr = (int)m100Variables[1].GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            readadresamodulu = Convert.ToInt32(registr & 0xFF);
            if ((status & 0x0100) > 0) //INIT ?
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        /// <summary>
        /// Reads register 3 and decodes its high byte as a baud rate code from 10 to 17. For
        /// example, 0x0D05 gives code 13, which shows "9600". Any other code leaves the text as it
        /// was and turns the box red. CbBaudrate_SelectedIndexChanged later reuses the code kept in
        /// br.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);

            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            // Masking before the shift drops the low byte, so 0x0E00 gives 14.
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) CbBaudrate.Text = "1200";
            else if (br == 11) CbBaudrate.Text = "2400";
            else if (br == 12) CbBaudrate.Text = "4800";
            else if (br == 13) CbBaudrate.Text = "9600";
            else if (br == 14) CbBaudrate.Text = "19200";
            else if (br == 15) CbBaudrate.Text = "38400";
            else if (br == 16) CbBaudrate.Text = "57600";
            else if (br == 17) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Sets the form size and visibility for FormMain.programuser. "lite" gets only the
        /// 310-wide layout, "user" the wide layout without the initialization group, and "service"
        /// the wide, taller layout with it. Any other value changes nothing.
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

        /// <summary>
        /// Has no body in this form, though readsettings still calls it in sequence.
        /// </summary>
        private void readnastaveni()
        {
        }

        /// <summary>
        /// Stops polling and calls SetMaskValue(1, 1, 2). It then checks register 2 up to three
        /// times, 100 ms apart, for bit 0x200. When the bit is seen, the address from CbNewAddress
        /// is passed to SetMaskValue with mask 255 and register 3, and a success box appears; after
        /// three misses a failure box appears. Both paths end at doconec, which restarts the timer.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;

            SetMaskValue(1, 1, 2);
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
                if ((longvalue & 0x200) > 0)
                {
                    ushort newaddr = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, newaddr, 3);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Skips the failure message, so it appears only after all three checks miss.
                    goto doconec;
                }
                // Blocks the calling thread, so the whole loop waits at most about 300 ms.
                System.Threading.Thread.Sleep(100);
            }
            string failMessage = "Cannot write to EEPROM!";
            string failCaption = "Writing to EEPROM finished";
            MessageBoxButtons failButtons = MessageBoxButtons.OK;
            DialogResult failResult;
            // Displays the MessageBox.
            failResult = MessageBox.Show(failMessage, failCaption, failButtons);
        doconec:
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// realadresamodulu must be set from FormTransferChannel.adress before readsettings,
        /// because each register access uses it as the station number. createresumedata adds this
        /// window's table to FormMain.FormResume. The timer starts only after the first full read.
        /// </summary>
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

        /// <summary>
        /// Removes this channel and station from frmTransfer and from a new Popis instance, then
        /// stops polling.
        /// </summary>
        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamodulu);
            Popis lastpopis = new Popis();
            lastpopis.Remove(channel, realadresamodulu);
            ReadingTimer.Enabled = false;
        }

        private void FormUI_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// F5 rereads the settings and the current tab, just as the refresh menu item does. F8 runs
        /// writealltoeeprom, and F1 opens help topic 400 from the help file in the startup folder.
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
        /// Remembers the text on entry so the Leave and SelectedIndexChanged handlers can restore
        /// it when an address is rejected.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Accepts only addresses from 1 to 255; "300", for example, restores lastvalue without
        /// writing anything. Text that is not a number, or that falls outside the Int16 range,
        /// makes Convert.ToInt16 throw. The catch then shows "Address not set!" and restores
        /// lastvalue. A valid address goes to SetMaskValue with mask 255 and register 3, which
        /// matches the low byte readaddress decodes, and then becomes lastvalue.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The non-short-circuit | runs both conversions, and either one can throw into
                    // the catch.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                        goto ende;
                    }
                    ushort newaddr = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, newaddr, 3);
                    lastvalue = CbNewAddress.Text;
                ende: ;
                }
                catch (Exception)
                {
                    string message = "Address not set!";
                    string caption = "Address not set!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Error;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons, icon);
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Applies the same checks and write as CbNewAddress_Leave when an address is picked from
        /// the list.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                        goto ende;
                    }
                    ushort newaddr = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, newaddr, 3);
                    lastvalue = CbNewAddress.Text;
                ende: ;
                }
                catch (Exception)
                {
                    string message = "Address not set!";
                    string caption = "Address not set!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Error;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons, icon);
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Adds a 3 by 10 string table to FormMain.FormResume. Row 0 holds the channel, station
        /// address, window title and "10", which equals the number of names in row 1. Row 1 lists
        /// the signal names, and row 2 is left null.
        /// </summary>
        private void createresumedata()
        {
            string[,] pole = new string[3, 10];
            pole[0, 0] = channel.ToString();
            pole[0, 1] = realadresamodulu.ToString();
            pole[0, 2] = this.Text;
            pole[0, 3] = "10";

            pole[1, 0] = "RELAY1";
            pole[1, 1] = "RELAY2";
            pole[1, 2] = "RELAY3";
            pole[1, 3] = "DI1";
            pole[1, 4] = "DI2";
            pole[1, 5] = "PUSH";
            pole[1, 6] = "SET TEMP";
            pole[1, 7] = "ACTUAL TEMP";
            pole[1, 8] = "SET RH";
            pole[1, 9] = "ACTUAL RH";
            FormMain.FormResume.Add(pole);
        }
        /// <summary>
        /// Writes 1 to register statusLSB without calling UpdateItem first, so the attributes come
        /// from the newly created variable.
        /// </summary>
        private void iniceprom()
        {
            longvalue = 1;
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes attributes;
            Int64 status_reg = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            status_reg = longvalue;
            mStatus.SetInt64Value(ValueSelection.New, status_reg, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Polls on each tick, building Register objects for this channel and station and
        /// refreshing status through Update before reading any bits. An ErrorValue of 1 shows
        /// Disconnected. Bit 0x100 of init toggles the INIT picture, the same flag readaddress
        /// tests on register 2. Each of bits 0x400 to 0x4000 of status shows or hides one
        /// indicator.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register status = new Register(channel, realadresamodulu, 1);
            Popis lastpopis = new Popis();
            System.Threading.Monitor.Enter(this);
            status.Update(channel, realadresamodulu, 3);
            Register init = new Register(channel, realadresamodulu, 2);
            if (status.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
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
            if ((status.LongValue & 0x400) == 0)
            {
                RbSettingsHTTPFTPdisable.Hide();
            }
            else
            {
                RbSettingsHTTPFTPdisable.Show();
            }
            if ((status.LongValue & 0x800) == 0)
            {
                RbSettingsServiceConnector.Hide();
            }
            else
            {
                RbSettingsServiceConnector.Show();
            }
            if ((status.LongValue & 0x1000) == 0)
            {
                RbSettingsAutoAddressing.Hide();
            }
            else
            {
                RbSettingsAutoAddressing.Show();
            }
            if ((status.LongValue & 0x2000) == 0)
            {
                RbSettingsBusScan.Hide();
            }
            else
            {
                RbSettingsBusScan.Show();
            }
            if ((status.LongValue & 0x4000) == 0)
            {
                RbSettingsBusError.Hide();
            }
            else
            {
                RbSettingsBusError.Show();
            }
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Setting the minimum, maximum and current size to the same value fixes the window size.
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = MinimumSize;
            this.Size = MinimumSize;
        }

        /// <summary>
        /// Writes 16 to register statusMSB, waits one second, then reads the register again and
        /// tests bit 0x400. When the bit is set, all settings are reread and OK is logged;
        /// otherwise Failed is logged.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n"); ;
            long initvalue = 16;
            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attributes;
            Int64 status_reg = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.Raw);
            status_reg = initvalue;
            mStatus.SetInt64Value(ValueSelection.New, status_reg, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);

            // This sleep blocks the calling thread for the full second before the read-back.
            System.Threading.Thread.Sleep(1000);
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // The value is read with the String transformation, turned into text and parsed again
            // by Convert.ToInt32 before the bit test.
            string datum = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.String).ToString();
            if ((Convert.ToInt32(datum) & 0x400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        /// <summary>
        /// Maps the chosen rate to the code readbaudrate decodes and moves it into the high byte.
        /// "19200", for example, gives 14, shifted to 0x0E00, which goes to SetMaskValue with mask
        /// 0xFF00 and register 3. Text that matches no rate leaves br at its previous value.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;
                ushort newbr = (ushort)(br << 8);
                SetMaskValue(0xFF00, newbr, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Clears allowwrite, then reads the selected tab through its own reader; indexes above 8
        /// read nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            if (MainPanel.SelectedIndex == 0) readtabsettings();
            if (MainPanel.SelectedIndex == 1) readMP1();
            if (MainPanel.SelectedIndex == 2) readMP2();
            if (MainPanel.SelectedIndex == 3) readMP3();
            if (MainPanel.SelectedIndex == 4) readMP4();
            if (MainPanel.SelectedIndex == 5) readMP5();
            if (MainPanel.SelectedIndex == 6) readMP6();
            if (MainPanel.SelectedIndex == 7) readMP7();
            if (MainPanel.SelectedIndex == 8) readMP8();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens a register list window for this station. The last argument is false here and true
        /// in openSettingFileToolStripMenuItem_Click.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList fs = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            fs.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph fs = new graph_demo.FormGraph();
            fs.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        /// <summary>
        /// Changes only the maximum and current size, so unlike ChangeFormSize it leaves the
        /// minimum size as it was.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new System.Drawing.Size(780, 578);
            this.Size = new System.Drawing.Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new System.Drawing.Size(780, 465);
            this.Size = new System.Drawing.Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList fs = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            fs.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Restores the wide layout. For the service user, the second ChangeFormSize replaces the
        /// first with the taller layout and shows the initialization group.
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
        /// Shrinks to the 310-wide layout and hides the initialization group.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 470);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

        /// <summary>
        /// Each of the eight MP check boxes owns one bit of register 19, from MP1 at 0x01 to MP8 at
        /// 0x80. Each passes its bit as the mask and either the bit or 0 as the value. allowwrite
        /// stops these writes while settings load. MP1 passes 1, which equals its mask.
        /// </summary>
        private void ChBSettingsActivedeviceMP1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP1.Checked) SetMaskValue(0x01, 1, 19); else SetMaskValue(0x01, 0, 19);
            }
        }

        private void ChBSettingsActivedeviceMP2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP2.Checked) SetMaskValue(0x02, 0x02, 19); else SetMaskValue(0x02, 0, 19);
            }
        }

        private void ChBSettingsActivedeviceMP3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP3.Checked) SetMaskValue(0x04, 0x04, 19); else SetMaskValue(0x04, 0, 19);
            }
        }

        private void ChBSettingsActivedeviceMP4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP4.Checked) SetMaskValue(0x08, 0x08, 19); else SetMaskValue(0x08, 0, 19);
            }
        }

        private void ChBSettingsActivedeviceMP5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP5.Checked) SetMaskValue(0x10, 0x10, 19); else SetMaskValue(0x10, 0, 19);
            }
        }

        private void ChBSettingsActivedeviceMP6_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP6.Checked) SetMaskValue(0x20, 0x20, 19); else SetMaskValue(0x20, 0, 19);
            }
        }

        private void ChBSettingsActivedeviceMP7_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP7.Checked) SetMaskValue(0x40, 0x40, 19); else SetMaskValue(0x40, 0, 19);
            }
        }

        /// <summary>
        /// MP8 uses 0x80, the top bit of the low byte.
        /// </summary>
        private void ChBSettingsActivedeviceMP8_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP8.Checked) SetMaskValue(0x80, 0x80, 19); else SetMaskValue(0x80, 0, 19);
            }
        }
    }
}
