/*
 * Provides a Windows Forms panel for one Modbus I/O module on a configured channel: it reads the
 * module's identity, firmware, address, baud rate and settings, lets the user change the address,
 * and polls status on a timer. The constructor opens a ModbusUpdateDriver for the channel. Load
 * then sets the station address, reads everything and starts ReadingTimer. Each read or write
 * first rebuilds and registers the shared mStatus/mStatusItem (and for block reads m100Variables),
 * updates mStatusItem, and then reads the received values. Because the helpers overwrite those
 * shared fields, each register access must finish before the next one starts.
 */
namespace Caldelio {
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using graph_demo;
    using ESG.RcWare.SCADA.Runtime.Shared.Channels;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class FormMXIO_fw_0009 : Form
    {
        // Variables

        //supported firmware
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int> { 9 };

        /// <summary>
        /// Single entry, filled in readsettings with the calibrator port name.
        /// </summary>
        private string[] ports = new string[1];
        /// <summary>
        /// Formatting 1 with one decimal gives "1.0" or "1,0" depending on the current culture, so
        /// character 1 is the culture's decimal separator.
        /// </summary>
        private string sign = string.Format("{0:F1}", 1).Substring(1, 1);
        private IContainer components = null;


        /// <summary>
        /// The channel index comes from the static FormTransferChannel.kanal, not from the
        /// frmTransfer argument. The driver is opened here, but the station address is only set in
        /// Load, so no register access may happen before Load.
        /// </summary>
        public FormMXIO_fw_0009(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        #region Set methods

        /// <summary>
        /// Read-modify-write of one holding register: it reads the current value, clears the mask
        /// bits and ORs in setvalue. setvalue is not limited to the mask, so any bits outside the
        /// mask are also set. Example: register 0x1A05, mask 0xFF, setvalue 12 gives 0x1A00 | 0x0C
        /// = 0x1A0C. The Monitor on this serializes use of the shared mStatus and mStatusItem
        /// fields.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            //Nastavi zadanou hodnotu podle masky, pouziti pri RW register
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(adress);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Received, out valueAttributes);
            // On a communication failure nothing is written; the user only gets a message box.
            if ((valueAttributes.Quality & ValueQuality.BadCommunication) == ValueQuality.BadCommunication)
            {
                string strText = "Set error!";
                string strCaption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(strText, strCaption, buttons);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.Written, this.longvalue, valueAttributes);
                this.mDriver.WriteItem(this.mStatusItem);
            }

            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Toggles the mask bits of a register. If any masked bit is set, all masked bits are
        /// cleared; otherwise all are set. Example with mask 0x4: value 0x6 becomes 0x2, and 0x2
        /// becomes 0x6. With a multi-bit mask 0x3 and value 0x1, both bits end up cleared.
        /// </summary>
        private void SetRelayValue(int adress, long mask)
        {
            //Nastavi zadanou hodnotu podle masky, pouziti pri INPUT register - budicky
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(adress);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The quality is read into the shared attributes field, and those same attributes are
            // passed back on the write below.
            long kontrol = mStatus.GetInt64(ValueSelection.Received, out this.attributes);
            if ((this.attributes.Quality & ValueQuality.BadCommunication) == ValueQuality.BadCommunication)
            {
                string strText = "Set error!";
                string strCaption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(strText, strCaption, buttons);
            }
            else
            {
                if ((kontrol & mask) > 0)
                {
                    kontrol &= ~mask;
                }
                else
                {
                    kontrol |= mask;
                }

                this.mStatus.SetInt64Value(ValueSelection.Written, kontrol, this.attributes);
                this.mDriver.WriteItem(this.mStatusItem);
            }

            System.Threading.Monitor.Exit(this);
        }

        #endregion

        #region Io driver methods

        /// <summary>
        /// Picks the channel object by the channel's type string in FormMain.COMCHANNEL. "TCPGate"
        /// and "TCP" both use the TCP channel array. The type must be one of the three strings,
        /// because the timeout line at the end uses mDriver.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            //na sériovém portu
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            //na tcpgate
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            //na tcp
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration =
                TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a fresh single-register variable at the given address and registers it with the
        /// driver on every call. The station number is realadresamoduluMXIO, so that field must
        /// already hold the module address. Reads use read multiple registers with quantity 1;
        /// writes use write multiple registers at the same address.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.WriteRead, 0, Guid.Empty);
            ModbusHWAddress parameters = new ModbusHWAddress();
            parameters.StationNumber = Convert.ToByte(this.realadresamoduluMXIO);
            parameters.AnalogType = AnalogType.AnalogOutput;
            parameters.ReadFunctionCode = FunctionCode.RdMultRegs;
            parameters.ReadStartingAddress = register;
            parameters.ReadQuantityInputs = 1;
            parameters.WriteStartingAddress = register;
            parameters.WriteFunctionCode = FunctionCode.WrMultRegs;
            this.mStatus.CommunicationParameters = parameters;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            UpdaterItemsList list = new UpdaterItemsList();
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Builds one variable per register for a block of length registers. Element i reads from
        /// startadress+i with quantity length-i, and every element writes at startadress. Example:
        /// (2, 2) gives element 0 reading registers 2–3 and element 1 reading register 3. mStatus
        /// shares element 0's parameters and is added to the list first. Callers then update only
        /// mStatusItem and read m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.WriteRead, 0, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.WriteRead, 0, Guid.Empty);

                ModbusHWAddress parameters = new ModbusHWAddress();
                parameters.StationNumber = Convert.ToByte(this.realadresamoduluMXIO);
                parameters.AnalogType = AnalogType.AnalogOutput;
                parameters.ReadFunctionCode = FunctionCode.RdMultRegs;
                parameters.ReadStartingAddress = startadress + i;
                parameters.ReadQuantityInputs = length - i;
                parameters.WriteStartingAddress = startadress;
                parameters.WriteFunctionCode = FunctionCode.WrMultRegs;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = parameters;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);
                }

                this.m100Variables[i].CommunicationParameters = parameters;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);
            }
            this.mDriver.RegisterData(list);
        }
        #endregion

        #region Reading data from module

        /// <summary>
        /// allowwrite stays false while the module is read back. The order matters: readaddress
        /// compares against realadresamoduluMXIO, and the baud rate is read again inside
        /// readnastaveni.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            ports[0] = FormMain.calibratorport.PortName;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // The initialization group is disabled for module addresses above 2.
            if (realadresamoduluMXIO > 2)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1. On bad communication it marks the field red and returns before the
        /// version check.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);

            this.mDriver.UpdateItem(this.mStatusItem);
            int firmware_version = (int)this.m100Variables[0].GetInt64(ValueSelection.Received, out this.attributes);
            if ((this.attributes.Quality & ValueQuality.BadCommunication) == ValueQuality.BadCommunication)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            //firmware control
            if (fwlist.Contains(firmware_version))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                var msgResult = MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";
            // Shows decimal and hex, e.g. 9 gives "9 (9)" and 26 gives "26 (1A)".
            TbFirmwareHex.Text = Convert.ToString(firmware_version) + " (" + string.Format("{0:X}", firmware_version) + ")";
        }

        /// <summary>
        /// Reads register 0 without a quality check. Only the two listed ids are accepted; any
        /// other id is shown on red. LbModul is relabelled only on a match.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long modul_id = this.m100Variables[0].GetInt64(ValueSelection.Received, out valueAttributes);

            if ((modul_id == 259) | (modul_id == 33027))
            {
                string[] text = this.Text.Split('(');
                this.LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul_id) + " (" + string.Format("{0:X}", modul_id) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul_id) + " (" + string.Format("{0:X}", modul_id) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Register 2 holds the control flags and register 3 the communication settings. The
        /// address is the low byte of register 3, e.g. 0x0A05 gives 5.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long control = this.m100Variables[0].GetInt64(ValueSelection.Received, out valueAttributes);
            long commset = this.m100Variables[1].GetInt64(ValueSelection.Received, out valueAttributes);
            readadresamoduluMXIO = Convert.ToInt32(commset & 0xFF);
            // With bit 0x100 of register 2 set, the address is shown with "(INIT)" on yellow and
            // is not compared. Otherwise it turns red when it differs from the address this form
            // talks to.
            if ((control & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMXIO) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMXIO);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamoduluMXIO != realadresamoduluMXIO)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Seeds the edit box with the read address; lastvalue is only set when the box is
            // entered or a value is committed.
            CbNewAddress.Text = Convert.ToString(readadresamoduluMXIO);
        }

        /// <summary>
        /// The baud code is the high byte of register 3. Example: 0x0E05 gives (0x0E00 &gt;&gt; 8)
        /// = 14, which maps to 19200. Codes outside 10–17 leave the text unchanged and turn the box
        /// red. The shared longvalue field is overwritten.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);

            this.mDriver.UpdateItem(this.mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = this.m100Variables[0].GetInt64(ValueSelection.Received, out this.attributes);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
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
        /// Sets the layout by FormMain.programuser. "lite" shows a narrow form without baud rate or
        /// initialization, "service" shows every apply-to-all control, and "user" hides them. Any
        /// other value leaves the layout as designed.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(460, 485);
                this.LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(795, 600);
                this.CbAIOApplyToAll.Visible = true;
                this.LbAI1_8ApplyToAll.Visible = true;
                this.LbAI9_16ApplyToAll.Visible = true;
                this.CbAIOUnitApplyToAll.Visible = true;
                this.LbAIOApplyToAll.Visible = true;
                this.LbDOApplyToAll.Visible = true;
                this.CbDOApplyToAll.Visible = true;
                this.CbAI1_8ApplyToAll.Visible = true;
                this.CbAI9_16ApplyToAll.Visible = true;
                this.LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(790, 485);
                this.CbAIOApplyToAll.Visible = false;
                this.LbAI1_8ApplyToAll.Visible = false;
                this.LbAI9_16ApplyToAll.Visible = false;
                this.CbAIOUnitApplyToAll.Visible = false;
                this.LbAIOApplyToAll.Visible = false;
                this.LbDOApplyToAll.Visible = false;
                this.CbDOApplyToAll.Visible = false;
                CbAI1_8ApplyToAll.Visible = false;
                CbAI9_16ApplyToAll.Visible = false;
                this.LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Turns allowwrite back on at its end, so readsettings is already writable again before
        /// its own last step.
        /// </summary>
        private void readnastaveni()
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
        /// Sets bit 0 of register 2, then writes register 3 back with its current value (mask 0,
        /// value 0). ReadingTimer is stopped because the modal message box keeps the message loop
        /// running, which would otherwise let ticks fire in between.
        /// </summary>
        private void writealltoeeprom()
        {
            this.ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);
            SetMaskValue(0, 0, 3);
            string strText = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string strCaption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(strText, strCaption, buttons);
            this.ReadingTimer.Enabled = true;
        }
        #endregion

        #region Events

        /// <summary>
        /// The module address must be taken from FormTransferChannel.adress before readsettings,
        /// because every register helper uses it as the Modbus station number. The summary data is
        /// built after the read, so it carries the updated form title.
        /// </summary>
        private void FormMaxiMulti_Load(object sender, EventArgs e)
        {
            //adresa pøenesena pøi pøidání kanálu do pole kanálù
            this.realadresamoduluMXIO = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Passes the channel and module address to frmTransfer.BlockRemove and to Popis.Remove on
        /// close.
        /// </summary>
        private void FormMaxiMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluMXIO);
            Popis widget = new Popis();
            widget.Remove(this.channel, this.realadresamoduluMXIO);
        }

        private void FormMaxiMulti_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 re-reads everything, F8 runs the same sequence as the write-all-to-EEPROM menu
            // item, and F1 opens topic 400 of the help file next to the executable.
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormMaxiMulti_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The same validation runs on selection, Enter and Leave. The two range tests cannot both
        /// be true, so the XOR behaves as an OR rejecting values outside 1–255. Non-numeric text,
        /// or numbers beyond Int16, throw and are caught. Both kinds of rejection restore
        /// lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) ^ (System.Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort novaadresa = (ushort)(System.Convert.ToInt16(CbNewAddress.Text));
                    // Replaces only the low byte of register 3, e.g. entering 12 into 0x1A05
                    // writes 0x1A0C.
                    SetMaskValue(0xFF, novaadresa, 3);
                    this.lastvalue = this.CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the text on entry so a rejected edit can be reverted.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.CbNewAddress.Text;
        }

        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) ^ (System.Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort novaadresa = (ushort)(System.Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0xFF, novaadresa, 3);
                        this.lastvalue = this.CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box commits again even if the value did not change, which issues another
        /// write to register 3.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) ^ (System.Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort novaadresa = (ushort)(System.Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, novaadresa, 3);
                    this.lastvalue = this.CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Registers this module's summary as a 3 by 88 table. Row 0 holds the channel, address,
        /// form title and the count "88". Row 1 names 32 DI, 32 DO, 16 AI and 8 AO, which adds up
        /// to 88. Row 2 is left null here.
        /// </summary>
        private void createresumedata()
        {
            string[,] array = new string[3, 88];

            array[0, 0] = Convert.ToString(this.channel);
            array[0, 1] = Convert.ToString(this.realadresamoduluMXIO);
            array[0, 2] = this.Text;
            array[0, 3] = "88";
            array[1, 0] = "DI1";
            array[1, 1] = "DI2";
            array[1, 2] = "DI3";
            array[1, 3] = "DI4";
            array[1, 4] = "DI5";
            array[1, 5] = "DI6";
            array[1, 6] = "DI7";
            array[1, 7] = "DI8";
            array[1, 8] = "DI9";
            array[1, 9] = "DI10";
            array[1, 10] = "DI11";
            array[1, 11] = "DI12";
            array[1, 12] = "DI13";
            array[1, 13] = "DI14";
            array[1, 14] = "DI15";
            array[1, 15] = "DI16";
            array[1, 16] = "DI17";
            array[1, 17] = "DI18";
            array[1, 18] = "DI19";
            array[1, 19] = "DI20";
            array[1, 20] = "DI21";
            array[1, 21] = "DI22";
            array[1, 22] = "DI23";
            array[1, 23] = "DI24";
            array[1, 24] = "DI25";
            array[1, 25] = "DI26";
            array[1, 26] = "DI27";
            array[1, 27] = "DI28";
            array[1, 28] = "DI29";
            array[1, 29] = "DI30";
            array[1, 30] = "DI31";
            array[1, 31] = "DI32";
            array[1, 32] = "DO1";
            array[1, 33] = "DO2";
            array[1, 34] = "DO3";
            array[1, 35] = "DO4";
            array[1, 36] = "DO5";
            array[1, 37] = "DO6";
            array[1, 38] = "DO7";
            array[1, 39] = "DO8";
            array[1, 40] = "DO9";
            array[1, 41] = "DO10";
            array[1, 42] = "DO11";
            array[1, 43] = "DO12";
            array[1, 44] = "DO13";
            array[1, 45] = "DO14";
            array[1, 46] = "DO15";
            array[1, 47] = "DO16";
            array[1, 48] = "DO17";
            array[1, 49] = "DO18";
            array[1, 50] = "DO19";
            array[1, 51] = "DO20";
            array[1, 52] = "DO21";
            array[1, 53] = "DO22";
            array[1, 54] = "DO23";
            array[1, 55] = "DO24";
            array[1, 56] = "DO25";
            array[1, 57] = "DO26";
            array[1, 58] = "DO27";
            array[1, 59] = "DO28";
            array[1, 60] = "DO29";
            array[1, 61] = "DO30";
            array[1, 62] = "DO31";
            array[1, 63] = "DO32";
            array[1, 64] = "AI1";
            array[1, 65] = "AI2";
            array[1, 66] = "AI3";
            array[1, 67] = "AI4";
            array[1, 68] = "AI5";
            array[1, 69] = "AI6";
            array[1, 70] = "AI7";
            array[1, 71] = "AI8";
            array[1, 72] = "AI9";
            array[1, 73] = "AI10";
            array[1, 74] = "AI11";
            array[1, 75] = "AI12";
            array[1, 76] = "AI13";
            array[1, 77] = "AI14";
            array[1, 78] = "AI15";
            array[1, 79] = "AI16";
            array[1, 80] = "AO1";
            array[1, 81] = "AO2";
            array[1, 82] = "AO3";
            array[1, 83] = "AO4";
            array[1, 84] = "AO5";
            array[1, 85] = "AO6";
            array[1, 86] = "AO7";
            array[1, 87] = "AO8";

            FormMain.FormResume.Add(array);

        }

        #endregion

        #region Menu events

        /// <summary>
        /// Both menu items open FormRegisterList for this module and channel; they differ only in
        /// the final boolean argument.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList form = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamoduluMXIO, channel, false);
            form.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList form = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamoduluMXIO, channel, true);
            form.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph form = new FormGraph();
            form.Show();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Writes the text of TbInfo to the chosen file, with polling paused while the dialog is
        /// open. A failure to open or write is shown as a message.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "CSV file (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    System.IO.Stream fs = saveFileDialog1.OpenFile();
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write(TbInfo.Text);
                    sw.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Save error!", MessageBoxButtons.OK);
                }
            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Always applies the 790×485 size first. The service user then gets 790×600 and the
        /// initialization group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            ChangeFormSize(790, 485);

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(790, 600); //max pro service
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            ChangeFormSize(460, 485);
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Each tick updates the connection indicator from ErrorValue, shows or hides the INIT
        /// indicator from bit 0x100 of the status register, and builds the uptime. Then the DO, DI,
        /// AI and latched-DI readers run.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register r = new Register(channel, realadresamoduluMXIO, 3); //stavova registr
            Popis ClosePopis = new Popis();

            if (r.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }

            if ((r.LongValue & 0x100) == 0x00)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            r.Update(channel, realadresamoduluMXIO, 1000);
            longvalue = Convert.ToInt64(r.LongValue);
            r.Update(channel, realadresamoduluMXIO, 1001);
            // The value read with 1000 is the low word and the one with 1001 the high word.
            // Example: 16 and 2 give 16 + (2 << 16) = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(r.LongValue << 16));

            ReadDO();
            ReadDI();
            ReadAI1();
            ReadAI2();
            ReadLatchDI();
        }
        #endregion

        #region Resize Window
        /// <summary>
        /// Setting the minimum and maximum to the same size fixes the window size.
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        #endregion
    }
}
