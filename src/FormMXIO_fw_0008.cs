/*
 * Configures and monitors one Modbus I/O module through a ModbusUpdateDriver bound to the channel
 * chosen in FormTransferChannel. On load it reads the firmware, module id, station address, baud
 * rate and other settings from holding registers into the controls, and a timer then polls link
 * status, uptime and I/O. Every register access rebuilds the shared fields mStatus, mStatusItem
 * and m100Variables, and several methods also share longvalue and attributes, so each read has to
 * be used before the next access replaces them. Writes are read-modify-write cycles on one
 * register, taken under a lock on the form. The channel must be set before the driver is created,
 * and realadresamoduluMXIO must be set before any register is touched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Alarms;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Configuration;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Processes;
using ESG.RcWare.SCADA.Runtime.Shared.Utils;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using graph_demo;

namespace Caldelio
{
    public partial class FormMXIO_fw_0008 : Form
    {
        /// <summary>
        /// Holds one port name, which readsettings fills from the calibrator port each time
        /// settings are read.
        /// </summary>
        private string[] ports = new string[1];
        /// <summary>
        /// Firmware versions accepted by readfirmware; only 8 is listed, and any other value is
        /// still shown but flagged red.
        /// </summary>
        private List<int> fwlist = new List<int>() { 8 };
        /// <summary>
        /// Formatting 1 with one decimal gives "1.0" or "1,0" depending on the current culture, so
        /// the second character is the culture's decimal separator.
        /// </summary>
        private string sign = String.Format("{0:F1}", 1).Substring(1, 1);
        private System.ComponentModel.IContainer components = null;

        public FormMXIO_fw_0008(FormTransferChannel frmTransfer)
        {
            // The channel has to be set before CreateAndOpenChannelAndDriver runs, because the
            // driver's channel is looked up by this index.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        /// <summary>
        /// Replaces the bits selected by mask in one holding register with setvalue, keeping the
        /// other bits. Example: the register reads 0x0D05, mask is 0xff and setvalue is 7, so
        /// 0x0D05 &amp; ~0xff = 0x0D00, and 0x0D00 | 7 = 0x0D07 is written back. Bits of setvalue
        /// outside the mask are also set, because setvalue is ORed in without masking.
        /// </summary>
        void SetMaskValue(long mask, UInt16 setvalue, int adress)
        {
            // The lock on the form serialises this cycle with the other write helper, which takes
            // the same lock.
            Monitor.Enter(this);
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out valueattributes);
            // A set bit of value 2 in the quality marks the read as failed; in that case nothing
            // is written, so a stale value is never written back.
            if (((int)valueattributes.Quality & 2) == 2)
            { MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK); }
            else
            {
                longvalue = longvalue & ~mask;
                longvalue = longvalue | setvalue;
                // The merged value goes into the cached slot, which is what WriteItem then sends
                // with WriteMultipleRegisters.
                mStatus.SetInt64Value(ValueSelection.Cached, longvalue, valueattributes);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }
        /// <summary>
        /// Toggles the masked bits of one register: if any masked bit is set, all of them are
        /// cleared, otherwise all of them are set. Example: mask 0x4 on a register reading 0x6
        /// gives 0x2, and on 0x2 gives 0x6.
        /// </summary>
        void SetRelayValue(int adress, long mask)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            if (((int)attributes.Quality & 2) == 2)
            { MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK); }
            else
            {
                if ((longvalue & mask) > 0)
                {
                    longvalue = longvalue & ~mask;
                }
                else
                {
                    longvalue = longvalue | mask;
                }
                mStatus.SetInt64Value(ValueSelection.Cached, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        void CreateAndOpenChannelAndDriver()
        {
            // Only the strings "Serial", "TCPGate" and "TCP" create a driver. Serial uses the
            // serial channel array, while both TCP variants share the TCP channel array at the
            // same index.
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
        /// <summary>
        /// Builds a fresh variable for a single holding register at the module's station, reads it
        /// with quantity 1 and writes it back at the same address. It replaces mStatus and
        /// mStatusItem and registers a new item list with the driver on every call. Convert.ToByte
        /// throws when the station number is above 255.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);
            ModbusHWAddress mHWAddress = new ModbusHWAddress();
            mHWAddress.StationNumber = Convert.ToByte(realadresamoduluMXIO);
            mHWAddress.AnalogType = AnalogType.HoldingRegister;
            mHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            mHWAddress.ReadStartingAddress = register;
            mHWAddress.ReadQuantityInputs = 1;
            mHWAddress.WriteStartingAddress = register;
            mHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = mHWAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList mVariables2 = new UpdaterItemsList();
            mVariables2.Add(mStatusItem);
            mDriver.RegisterData(mVariables2);
        }
        /// <summary>
        /// Builds length variables that cover consecutive registers starting at startadress.
        /// Element i reads from startadress+i with quantity length-i. Example: (2, 2) makes element
        /// 0 read registers 2..3 and element 1 read register 3. Element 0 and mStatus share the
        /// same address object, and callers update only mStatusItem before reading values from
        /// m100Variables.
        /// </summary>
        void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mVariables2 = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0) { mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, Guid.Empty); }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0, Guid.Empty);
                ModbusHWAddress mHWAddress = new ModbusHWAddress();
                mHWAddress.StationNumber = Convert.ToByte(realadresamoduluMXIO);
                mHWAddress.AnalogType = AnalogType.HoldingRegister;
                mHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                mHWAddress.ReadStartingAddress = startadress + i;
                mHWAddress.ReadQuantityInputs = length - i;
                // The write address stays at startadress for every element, not startadress+i.
                mHWAddress.WriteStartingAddress = startadress;
                mHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = mHWAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    mVariables2.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = mHWAddress;
                UpdaterItem m100Item = new UpdaterItem(m100Variables[i]);
                mVariables2.Add(m100Item);
            }
            mDriver.RegisterData(mVariables2);
        }
        /// <summary>
        /// Reloads every displayed setting. allowwrite is false while the controls are being filled
        /// and is set true only at the end. The order matters: readaddress needs the driver, and
        /// readusermode only changes layout.
        /// </summary>
        void readsettings()
        {
            allowwrite = false;
            ports[0] = FormMain.calibratorport.PortName;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Initialization controls are disabled for any station number above 2.
            if (realadresamoduluMXIO > 2)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
        /// <summary>
        /// Reads register 1 as the firmware number and shows it in decimal and hex. Example: 8
        /// gives "8 (8)" on green, while 26 gives "26 (1A)" on red along with a warning box.
        /// </summary>
        void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Raw, out attributes));
            // On a failed read the method returns early, leaving an error text and a red box
            // instead of a number.
            if (((int)attributes.Quality & 2) == 2)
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
                MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + String.Format("{0:X}", firmware) + ")";
        }
        /// <summary>
        /// Reads register 0 and compares it to 259; only that value gets the normal background,
        /// which is shown as "259 (103)". Any other value is shown red. This method does not check
        /// the read quality.
        /// </summary>
        void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            long module = m100Variables[0].GetInt64(ValueSelection.Raw, out valueattributes);
            if (module == 259)
            {
                string[] typ = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Reads registers 2 and 3 in one block. The station address is the low byte of register 3,
        /// and bit 8 (value 256) of register 2 selects the INIT display. Example: register 3 =
        /// 0x0D05 gives address 5.
        /// </summary>
        void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            long confstatus = m100Variables[0].GetInt64(ValueSelection.Raw, out valueattributes);
            long adress = m100Variables[1].GetInt64(ValueSelection.Raw, out valueattributes);
            readadresamoduluMXIO = Convert.ToInt32(adress & 255);
            if ((confstatus & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMXIO) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMXIO);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red marks a module whose stored address differs from the address this form was
                // opened with.
                if (readadresamoduluMXIO != realadresamoduluMXIO) { TbAddress.BackColor = Color.Red; }
            }
            // Seeds the new-address box with the current address, which the address handlers later
            // use as the restore value.
            CbNewAddress.Text = Convert.ToString(readadresamoduluMXIO);
        }
        /// <summary>
        /// The baud code is the high byte of register 3. Example: 0x0D05 &amp; 0xFF00 = 0x0D00,
        /// shifted right by 8 gives 13, shown as "9600". Codes outside 10..17 leave the previous
        /// text in place and turn the box red.
        /// </summary>
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            br = Convert.ToInt16((longvalue & 65280) >> 8);
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = Color.Red;
        }
        /// <summary>
        /// Lays out the form for FormMain.programuser. "lite" gets the narrow layout without baud
        /// rate or initialization, "service" gets every control with a taller form, and "user" gets
        /// the wide layout without the apply-to-all controls. Any other value leaves the layout
        /// unchanged.
        /// </summary>
        void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(460, 485);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(795, 600);
                CbAIOApplyToAll.Visible = true;
                LbAI1_8ApplyToAll.Visible = true;
                LbAI9_16ApplyToAll.Visible = true;
                CbAIOUnitApplyToAll.Visible = true;
                LbAIOApplyToAll.Visible = true;
                LbDOApplyToAll.Visible = true;
                CbDOApplyToAll.Visible = true;
                CbAI1_8ApplyToAll.Visible = true;
                CbAI9_16ApplyToAll.Visible = true;
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(790, 485);
                CbAIOApplyToAll.Visible = false;
                LbAI1_8ApplyToAll.Visible = false;
                LbAI9_16ApplyToAll.Visible = false;
                CbAIOUnitApplyToAll.Visible = false;
                LbAIOApplyToAll.Visible = false;
                LbDOApplyToAll.Visible = false;
                CbDOApplyToAll.Visible = false;
                CbAI1_8ApplyToAll.Visible = false;
                CbAI9_16ApplyToAll.Visible = false;
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }
        /// <summary>
        /// Reads the remaining configuration groups with allowwrite held false. It calls
        /// readbaudrate again, so the baud rate is read twice during readsettings.
        /// </summary>
        void readnastaveni()
        {
            allowwrite = false;
            readbaudrate();
            ReadAO();
            ReadAIRange();
            ReadLatchDIset();
            ReadDOStart();
            ReadDOOffline();
            allowwrite = true;
        }
        /// <summary>
        /// The polling timer is stopped so its register reads do not interleave with the two writes
        /// below.
        /// </summary>
        void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            { SetMaskValue(0x1, 0x1, 2); }
            { SetMaskValue(0x0, 0x0, 3); }
            // The message tells the user that the address and baud rate apply only after the
            // controller reboots.
            MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// The station address must be assigned before readsettings, because every register address
        /// built afterwards uses it as the station number.
        /// </summary>
        private void FormMaxiMulti_Load(object sender, EventArgs e)
        {
            realadresamoduluMXIO = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Releases this module's entry in the transfer form and in the Popis list, both keyed by
        /// channel and station address.
        /// </summary>
        private void FormMaxiMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluMXIO);
            Popis d = new Popis();
            d.Remove(channel, realadresamoduluMXIO);
        }
        /// <summary>
        /// F5 reloads all settings, F8 writes to EEPROM, and F1 opens help topic "400" from
        /// modcomtool.chm in the application folder.
        /// </summary>
        private void FormMaxiMulti_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        private void FormMaxiMulti_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Accepts 1..255 and writes it into the low byte of register 3, which keeps the baud code
        /// in the high byte. Example: 0x0D05 with new address 7 becomes 0x0D07. 0 and 256..32767
        /// revert to lastvalue, and text that is non-numeric, negative or above 32767 throws and
        /// also reverts.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 value = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Remembers the value shown on entry so that an invalid edit can be restored.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }
        /// <summary>
        /// Pressing Enter applies the same check and write as a selection change.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 value = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, value, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Leaving the box applies the same check and write again, so a value already accepted is
        /// written a second time.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 value = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Builds a 3 by 88 table for FormMain.FormResume. Row 0 holds the channel, station
        /// address, window title and the count "88". Row 1 holds the signal names: DI1..DI32 at
        /// 0..31, DO1..DO32 at 32..63, AI1..AI16 at 64..79 and AO1..AO8 at 80..87. Row 2 stays
        /// empty.
        /// </summary>
        void createresumedata()
        {
            string[,] newline = new string[3, 88];
            newline[0, 0] = channel.ToString();
            newline[0, 1] = realadresamoduluMXIO.ToString();
            newline[0, 2] = this.Text;
            newline[0, 3] = "88";
            newline[1, 0] = "DI1";
            newline[1, 1] = "DI2";
            newline[1, 2] = "DI3";
            newline[1, 3] = "DI4";
            newline[1, 4] = "DI5";
            newline[1, 5] = "DI6";
            newline[1, 6] = "DI7";
            newline[1, 7] = "DI8";
            newline[1, 8] = "DI9";
            newline[1, 9] = "DI10";
            newline[1, 10] = "DI11";
            newline[1, 11] = "DI12";
            newline[1, 12] = "DI13";
            newline[1, 13] = "DI14";
            newline[1, 14] = "DI15";
            newline[1, 15] = "DI16";
            newline[1, 16] = "DI17";
            newline[1, 17] = "DI18";
            newline[1, 18] = "DI19";
            newline[1, 19] = "DI20";
            newline[1, 20] = "DI21";
            newline[1, 21] = "DI22";
            newline[1, 22] = "DI23";
            newline[1, 23] = "DI24";
            newline[1, 24] = "DI25";
            newline[1, 25] = "DI26";
            newline[1, 26] = "DI27";
            newline[1, 27] = "DI28";
            newline[1, 28] = "DI29";
            newline[1, 29] = "DI30";
            newline[1, 30] = "DI31";
            newline[1, 31] = "DI32";
            newline[1, 32] = "DO1";
            newline[1, 33] = "DO2";
            newline[1, 34] = "DO3";
            newline[1, 35] = "DO4";
            newline[1, 36] = "DO5";
            newline[1, 37] = "DO6";
            newline[1, 38] = "DO7";
            newline[1, 39] = "DO8";
            newline[1, 40] = "DO9";
            newline[1, 41] = "DO10";
            newline[1, 42] = "DO11";
            newline[1, 43] = "DO12";
            newline[1, 44] = "DO13";
            newline[1, 45] = "DO14";
            newline[1, 46] = "DO15";
            newline[1, 47] = "DO16";
            newline[1, 48] = "DO17";
            newline[1, 49] = "DO18";
            newline[1, 50] = "DO19";
            newline[1, 51] = "DO20";
            newline[1, 52] = "DO21";
            newline[1, 53] = "DO22";
            newline[1, 54] = "DO23";
            newline[1, 55] = "DO24";
            newline[1, 56] = "DO25";
            newline[1, 57] = "DO26";
            newline[1, 58] = "DO27";
            newline[1, 59] = "DO28";
            newline[1, 60] = "DO29";
            newline[1, 61] = "DO30";
            newline[1, 62] = "DO31";
            newline[1, 63] = "DO32";
            newline[1, 64] = "AI1";
            newline[1, 65] = "AI2";
            newline[1, 66] = "AI3";
            newline[1, 67] = "AI4";
            newline[1, 68] = "AI5";
            newline[1, 69] = "AI6";
            newline[1, 70] = "AI7";
            newline[1, 71] = "AI8";
            newline[1, 72] = "AI9";
            newline[1, 73] = "AI10";
            newline[1, 74] = "AI11";
            newline[1, 75] = "AI12";
            newline[1, 76] = "AI13";
            newline[1, 77] = "AI14";
            newline[1, 78] = "AI15";
            newline[1, 79] = "AI16";
            newline[1, 80] = "AO1";
            newline[1, 81] = "AO2";
            newline[1, 82] = "AO3";
            newline[1, 83] = "AO4";
            newline[1, 84] = "AO5";
            newline[1, 85] = "AO6";
            newline[1, 86] = "AO7";
            newline[1, 87] = "AO8";
            FormMain.FormResume.Add(newline);
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both menu items open the register list for this module; they differ only in the
            // final flag.
            FormRegisterList formregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluMXIO, channel, false);
            formregisterlist.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList formregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluMXIO, channel, true);
            formregisterlist.Show();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph graph = new FormGraph();
            graph.Show();
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Polling stops while the dialog is open and is restarted after it closes, whether or
            // not a file was saved.
            ReadingTimer.Enabled = false;
            this.saveFileDialog1.FileName = "";
            this.saveFileDialog1.Filter = "CSV file (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult dr = this.saveFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                try
                {
                    // Writes the info box text as is. An I/O error is shown.
                    Stream fileStream = this.saveFileDialog1.OpenFile();
                    StreamWriter osw = new StreamWriter(fileStream);
                    osw.Write(TbInfo.Text);
                    osw.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Save error!", MessageBoxButtons.OK);
                }
            }
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Sets the wide layout. For "service" users it then enlarges the form to 600 high and
        /// shows the initialization group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            ChangeFormSize(790, 485);
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(790, 600);
                GbInitialization.Visible = true;
            }
        }
        /// <summary>
        /// Returns to the narrow layout and hides the initialization group for every user mode.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            ChangeFormSize(460, 485);
            GbInitialization.Visible = false;
        }
        /// <summary>
        /// Each tick shows the link state from register 3's error flag and the INIT indicator from
        /// its bit 8 (value 256). It then reads uptime and refreshes the I/O groups.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register status = new Register(channel, realadresamoduluMXIO, 3);
            Popis d = new Popis();
            if (status.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            if ((status.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            status.Update(channel, realadresamoduluMXIO, 1000);
            longvalue = Convert.ToInt64(status.LongValue);
            status.Update(channel, realadresamoduluMXIO, 1001);
            // Uptime is register 1000 as the low word plus register 1001 shifted into the high
            // word. Example: low 5 and high 2 give 5 + 2·65536 = 131077.
            toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(status.LongValue << 16));
            ReadDO();
            ReadDI();
            ReadAI1();
            ReadAI2();
            ReadLatchDI();
        }
        /// <summary>
        /// Adds FormMain.BorderWidth to the width and sets the minimum, maximum and current size to
        /// the same value, which stops the user from resizing the form. The height is used as
        /// given.
        /// </summary>
        void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
    }
}
