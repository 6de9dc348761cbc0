/*
 * Shows a configuration form for a UI09x module at one Modbus station address on a serial, TCP or
 * TCP gateway channel. Each register access follows the same steps: build and register a fresh
 * communication variable for the register, call UpdateItem on the driver to read it, then
 * optionally set a new client value and call WriteItem. The read helpers and setters share state
 * through the fields mStatus, mStatusItem, m100Variables, longvalue and attributes, so the steps
 * must run in that order and each read must finish before the next register call replaces those
 * fields. On load the form reads firmware, model, address and baud rate, and fits its layout to
 * the detected model and the user level. Address edits are written into the low byte of register
 * 3, and F8 commits settings to EEPROM by setting bit 0 of register 2 and polling it for a
 * completion bit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESG;
using ESG.RcWare;
using ESG.RcWare.SCADA;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.Graphs;
using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Runtime.InteropServices;
using System.Threading;


namespace Caldelio
{
    public partial class FormUI09x : Form
    {
        /// <summary>
        /// Holding register numbers used by this form. Several names share one number (statusLSB
        /// and statusMSB are both 2, relay and latchenable both 6, settemp-area pairs such as
        /// setpresencemode and setdaynightmode both 19), so a write through either name targets the
        /// same register.
        /// </summary>
        private int statusLSB = 2;
        private int statusMSB = 2;
        private int serialportsettings = 4;

        private int relay = 6;
        private int latchenable = 6;

        private int settemp = 10;
        private int setdaytemp = 11;
        private int setnighttemp = 12;
        private int setoutsidetemp = 13;
        private int setdhwtemp = 14;
        private int setheatingcurve = 15; 
        private int setrh = 17;
        private int setpresencemode = 19;
        private int setdaynightmode = 19;
        private int setfanmode = 20;
        private int settings = 22;
        private int latchstate = 23;
        private int relaystate = 24;
        private int relaystartenable = 25;
        private int relaystart = 25;
        private int mintemp = 26;
        private int maxtemp = 27;
        private int minoutsidetemp = 28;
        private int maxoutsidetemp = 29;
        private int mindhwtemp = 30;
        private int maxdhwtemp = 31;

        private int corrtemp = 32;
        private int minrh = 33;
        private int maxrh = 34;
        private int corrh = 35;

        private int minremote0 = 36;
        private int maxremote0 = 37;
        private int minremote1 = 38;
        private int maxremote1 = 39;
        private int minremote2 = 40;
        private int maxremote2 = 41;
        private int minremote3 = 42;
        private int maxremote3 = 43;
        private int minremote4 = 44;
        private int maxremote4 = 45;

        private int decplaces1 = 48;
        private int decplaces2 = 49;
        private int decplaces3 = 50;
        private int decplaces4 = 51;
        private int decplaces5 = 52;
        private int decplaces6 = 53;
        private int decplaces7 = 54;

        private int step1 = 56;
        private int step2 = 57;
        private int step3 = 58;
        private int step4 = 59;

        private int mbtimeout = 60;
        private int showmode = 61;
        private int showtime = 62;
        private int editreturntime = 62;
        private int instantedit = 63;
        private int quckeditmodenumber = 63;
        private int longpushtime = 64;
        private int allowedoperationmodes = 65;
        private int presencemodeeditmask = 66;
        private int daynightmodeeditmask = 66;
        private int fanmodeeditmask = 67;
        private int remotelocalsymbols0 = 70;
        private int remotelocalsymbols1 = 71;
        private int remotelocalsymbols2 = 72;
        private int displaysymbols0 = 73;
        private int displaysymbols1 = 74;
        private int displaysymbols2 = 75;

        private int remote0 = 80;
        private int remote0symbols0 = 81;
        private int remote0symbols1 = 82;
        private int remote0symbols2 = 83;

        private int remote1 = 84;
        private int remote1symbols0 = 85;
        private int remote1symbols1 = 86;
        private int remote1symbols2 = 87;

        private int remote2 = 88;
        private int remote2symbols0 = 89;
        private int remote2symbols1 = 90;
        private int remote2symbols2 = 91;

        private int remote3 = 92;
        private int remote3symbols0 = 93;
        private int remote3symbols1 = 94;
        private int remote3symbols2 = 95;

        private int remote4 = 96;
        private int remote4symbols0 = 97;
        private int remote4symbols1 = 98;
        private int remote4symbols2 = 99;

        /// <summary>
        /// Designer container for the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormUI09x(FormTransferChannel frmTransfer)
        {
            // The channel index is read from a static on FormTransferChannel before the designer
            // runs, because driver creation below picks the channel object by this index.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Runs after InitializeComponent because the serial branch disables
            // webSettingsToolStripMenuItem, which exists only once the designer has run.
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one register. The current value is read, the bits in mask are
        /// cleared and setvalue is ORed in. For example, current 0x0D05, mask 0xff and setvalue 12
        /// give 0x0D00 | 0x0C = 0x0D0C. setvalue is not masked, so any of its bits outside mask are
        /// set too. If the read comes back with Bad quality, a message box is shown and nothing is
        /// written.
        /// </summary>
        void SetMaskValue(Int64 mask, Int64 setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.PostIOServer);

            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Show MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clearing before ORing lets bits that were 1 inside the mask become 0. Without
                // it, a new value could only add bits.
                longvalue = longvalue & ~mask;
                longvalue = longvalue | setvalue;
                mStatus.SetInt64Value(ValueSelection.ClientValue, longvalue, attributes, ValueTransformation.PostIOServer);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles a bit group in the relay register. If any bit of mask is set, all mask bits are
        /// cleared; otherwise all mask bits are set. For example, mask 0x3 with value 0x1 gives
        /// 0x0, and with value 0x4 it gives 0x7. The form's monitor is held throughout. A Bad
        /// quality read writes nothing and shows no message.
        /// </summary>
        void SetRelayValue(Int64 mask)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes relayattributes;
            Int64 relayvalue = mStatus.GetInt64(ValueSelection.RawValue, out relayattributes, ValueTransformation.PostIOServer);
            if ((relayvalue & mask) > 0)
            {
                relayvalue = relayvalue & ~mask;
            }
            else {
                relayvalue = relayvalue | mask;
            }

            if ((relayattributes.Quality & RuntimeValueQuality.Bad) != RuntimeValueQuality.Bad)
            {
                mStatus.SetInt64Value(ValueSelection.ClientValue, relayvalue, relayattributes, ValueTransformation.PostIOServer);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Writes hodnota unchanged to one register. The read comes first only to get current
        /// attributes, which are passed back with the write; the value read is discarded.
        /// try/finally releases the monitor even if the driver throws.
        /// </summary>
        void SetValue(Int64 hodnota, int registr)
        {
            Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            Int64 value = mStatus.GetInt64(ValueSelection.RawValue, out valueattributes, ValueTransformation.PostIOServer);
            value =hodnota;
            mStatus.SetInt64Value(ValueSelection.ClientValue, value, valueattributes, ValueTransformation.PostIOServer);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Sets bit 0 of register 2 through SetMaskValue, then reads the target register and writes
        /// the same value back. Monitor.Enter is reentrant for the same thread, so nested locking
        /// by the called helpers does not block.
        /// </summary>
        void SetValuetoeeprom(int registr)
        {
            Monitor.Enter(this);

            shortvalue = 1;
            SetMaskValue(1,1,2);

            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            Int64 value = mStatus.GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.PostIOServer);
            mStatus.SetInt64Value(ValueSelection.ClientValue, value, attributes, ValueTransformation.PostIOServer);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
        }

        /// <summary>
        /// Chooses the driver by the channel type string in FormMain.COMCHANNEL. "TCP" and
        /// "TCPGate" both use the TCP channel object at this index, and only "Serial" disables the
        /// web settings menu item. The final line needs one of the three branches to have assigned
        /// mDriver.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel,0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
                webSettingsToolStripMenuItem.Enabled = false;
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
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }    

        /// <summary>
        /// Replaces mStatus and mStatusItem with a new single-register variable and registers it on
        /// the driver. It reads one holding register at registr and writes back to the same address
        /// with the write-multiple-registers function. The station number comes from
        /// realadresamoduluUI, and Convert.ToByte throws if that value is outside 0..255.
        /// </summary>
        void CreateAndRegisterVariables(int registr)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
            ModbusHWAddress hwAddress = new ModbusHWAddress();
            hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
            hwAddress.AnalogType = AnalogType.Basic;
            hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
            hwAddress.ReadStartingAddress = registr;
            hwAddress.ReadQuantityInputs = 1;
            hwAddress.WriteStartingAddress = registr;
            hwAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegister;

            mStatus.CommunicationParameters = hwAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList parameters = new UpdaterItemsList();
            parameters.Add(mStatusItem);
            mDriver.RegisterData(parameters);
        }

        /// <summary>
        /// Registers length consecutive variables for a block read starting at startadress. Element
        /// i reads at startadress+i with quantity length-i, so every element reaches the end of the
        /// block. For example, start 2 and length 2 give element 0 at 2 with quantity 2 and element
        /// 1 at 3 with quantity 1. mStatus is built only for element 0 and shares its address, and
        /// callers run UpdateItem on mStatusItem and then read values from m100Variables. No write
        /// function is set on these addresses.
        /// </summary>
        void CreateAndRegisterVariables100(int startadress, int length)
        {


            m100Variables = new Int64CommunicationVariable[length];


            UpdaterItemsList parameters = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                ModbusHWAddress hwAddress = new ModbusHWAddress();
                hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
                hwAddress.AnalogType = AnalogType.Basic;
                hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                hwAddress.ReadStartingAddress = startadress+i;
                hwAddress.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    parameters.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = hwAddress;
                UpdaterItem item100 = new UpdaterItem(m100Variables[i]);
                parameters.Add(item100);
            }
            mDriver.RegisterData(parameters);
        }

        private void readsettings()
        {
            // allowwrite stays false for the whole read sequence and goes back to true only at the
            // end. An exception in any read leaves it false.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Station addresses above 1 disable the initialization group.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Register 1 holds the firmware number. Values below 100 raise a warning and mark the
        /// field red. The field shows the decimal value followed by hex, for example 256 gives "256
        /// (100)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables(1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.PostIOServer);
            if (longvalue < 100)
            {
                string message = "Old version of firmware! Some functions may not be available.";
                string caption = "Old version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";
        }

        /// <summary>
        /// Register 0 identifies the model, and each recognized code fits the form. For example,
        /// 0x292 (658 decimal) selects UI092, the only branch that shows the humidity group and
        /// keeps the humidity tab. 0x290 and 0x295 also disable the digital groups, and 0x295
        /// removes the digital tab instead of the humidity tab. Any other code is shown red and
        /// leaves the layout unchanged.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.PostIOServer);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";

            if (longvalue == 0x290)
            {
                GboxRH.Hide();
                GbDigital.Hide();
                GbDigitalDI.Enabled = false;
                GboxDigitalOutputs.Enabled = false;
                tabControl1.TabPages.Remove(TPHumidity);
                // The window title set here is later copied into the summary data by
                // createresumedata, so readmodule must run before that.
                this.Text = "UI090 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI090";
                GbKnobSettings.Show();
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else if (longvalue == 0x291)
            {
                GboxRH.Hide();
                tabControl1.TabPages.Remove(TPHumidity);
                this.Text = "UI091 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI091";
                GbKnobSettings.Show();
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else if (longvalue == 0x292)
            {
                GboxRH.Show();
                this.Text = "UI092 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI092";
                GbKnobSettings.Show();
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else if (longvalue == 0x293)
            {
                GboxRH.Hide();
                tabControl1.TabPages.Remove(TPHumidity);
                this.Text = "UI093 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI093";
                GbKnobSettings.Hide();
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else if (longvalue == 0x294)
            {
                this.Text = "UI094 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI094";
                GbKnobSettings.Hide();
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else if (longvalue == 0x295)
            {
                GboxRH.Hide();
                GbDigital.Hide();
                GbDigitalDI.Enabled = false;
                GboxDigitalOutputs.Enabled = false;
                tabControl1.TabPages.Remove(TPDigital);
                this.Text = "UI095 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI095";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 in one block. Bit 0x100 of register 2 marks the module as in
        /// initialization mode. The low byte of register 3 is the stored station address, so
        /// register 3 = 0x0D05 gives address 5.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 status = m100Variables[0].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.PostIOServer);
            Int64 i = m100Variables[1].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.PostIOServer);

            readadresamoduluUI = Convert.ToInt32(i & 0xff);
            if ((status & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red marks a module whose stored address differs from the address this form uses
                // to reach it, for example after a new address was written but not yet applied by
                // a reboot.
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            this.CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }

        /// <summary>
        /// The high byte of register 3 holds a baud-rate code. Codes 10 to 17 map to 1200 through
        /// 115200, so 0x0D05 gives (0x0D00 &gt;&gt; 8) = 13, which is 9600. The background is reset
        /// first so that an earlier red mark clears once a valid code is read. An unknown code
        /// turns it red and leaves the text as it was.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.PostIOServer);
            br = Convert.ToInt16((longvalue & 0xff00) >> 8);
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
            else
            CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Adjusts size and visibility for the three user levels "lite", "service" and "user". Any
        /// other value of FormMain.programuser leaves the layout unchanged. Only "service" shows
        /// the initialization group.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 465);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(760, 590);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                tabControl1.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                ChangeFormSize(760, 465);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            }
        }

        /// <summary>
        /// Reads the settings of the temperature tab through readTPTemperature.
        /// </summary>
        private void readnastaveni()
        {
            readTPTemperature();
        }

        /// <summary>
        /// Stops the reading timer, then sets bit 0 of register 2 to request an EEPROM write. It
        /// polls register 2 up to three times, 100 ms apart, for bit 0x200. On success it rewrites
        /// register 3 with mask 0 and value 0, which leaves the register's value unchanged, reports
        /// completion and returns before ReadingTimer is turned back on. Only the failure path
        /// re-enables the timer.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);
            for (int j = 0; j < 3; j++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.PostIOServer);
                if ((longvalue & 0x200) > 0)
                {
                    SetMaskValue(0, 0, 3);
                    string message1 = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption1 = "Writing to EEPROM finished";
                    MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                    DialogResult result1 = MessageBox.Show(message1, caption1, buttons1);
                    return;
                }
                Thread.Sleep(100);
            }
            string message = "Cannot write to EEPROM!";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            // Show MessageBox.
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        private void FormUI09x_Load(object sender, EventArgs e)
        {
            // The station address must be set first, because every register address built later
            // takes its station number from realadresamoduluUI.
            realadresamoduluUI = FormTransferChannel.adress;
            readusermode();
            readsettings();
            // Runs after readsettings so that the window title already holds the detected model
            // name.
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        private void FormUI09x_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases this address on the transfer form and removes the channel/address entry
            // from Popis, then stops the timer so no further ticks touch the driver.
            frmTransfer.BlockRemove(realadresamoduluUI);
            FormUI09x.Popis PP1 = new Popis();
            PP1.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }

        private void FormUI09x_Activated(object sender, EventArgs e)
        {
            // When the form is activated while minimized, pending window messages are processed
            // first.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        private void FormUI09x_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 rereads all settings and reruns the tab-change handler so the current tab
            // refreshes too. F8 writes to EEPROM, and F1 opens help topic 400 from modcomtool.chm
            // in the start-up folder.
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
                System.Windows.Forms.Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", System.Windows.Forms.HelpNavigator.TopicId, "400");
            }
        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Keeps the text from before editing so that invalid input can be restored.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // The two comparisons can never both be true, so the XOR rejects a value if
                    // either is true, accepting only 1..255. Non-numeric or out-of-Int16 text
                    // makes Convert.ToInt16 throw, and the catch restores lastvalue.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) < 1)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort myShort = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        // Only the low byte of register 3 changes, so the baud code in the high
                        // byte stays. For example, 0x0D05 with new address 12 becomes 0x0D0C. The
                        // new address becomes active only after an EEPROM write and a reboot.
                        SetMaskValue((Int64)0xff, (Int64)(myShort), 3);
                        lastvalue = CbNewAddress.Text;
                    }    
                }
                catch(System.Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Same validation and write as pressing Enter, so confirming with Enter and then leaving
        /// the box writes the address twice.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) < 1)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort myShort = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue((Int64)0xff, (Int64)(myShort), 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (System.Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Picking an entry from the list writes it at once, using the same checks as the other
        /// address handlers.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) < 1)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort myShort = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue((Int64)0xff, (Int64)(myShort), 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (System.Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Builds a 3 x 12 summary table and adds it to FormMain.FormResume. Row 0 holds the
        /// channel, address, window title and the column count "12". Row 1 holds the twelve signal
        /// labels, and row 2 is left unset.
        /// </summary>
        void createresumedata()
        {
            string[,] data = new string[3, 12];


            data[0, 0] = channel.ToString();
            data[0, 1] = realadresamoduluUI.ToString();
            data[0, 2] = this.Text;
            data[0, 3] = "12";
            data[1, 0] = "RELAY1";
            data[1, 1] = "RELAY2";
            data[1, 2] = "RELAY3";
            data[1, 3] = "DI1";
            data[1, 4] = "DI2";
            data[1, 5] = "PUSH";
            data[1, 6] = "SET TEMP";
            data[1, 7] = "ACTUAL TEMP";
            data[1, 8] = "SET RH";
            data[1, 9] = "ACTUAL RH";
            data[1, 10] = "ACTUAL CO2 ppm";
            data[1, 11] = "ACTUAL CO2 %";


            FormMain.FormResume.Add(data);
        }


    }
}
