/*
 * A Windows Forms window that reads and configures one Modbus room-unit module over a channel
 * chosen elsewhere, addressed by station number. On load it records the station address, reads
 * identification, address and baud-rate registers, and shapes the window to the module type and
 * user mode. Each register access rebuilds the shared mStatus/mStatusItem pair through
 * CreateAndRegisterVariables or CreateAndRegisterVariables100, then asks mDriver to update or
 * write that item. Writes change only masked bits of a register. Saving to EEPROM sets a request
 * bit and polls a status bit. Closing the window releases the address and stops the reading timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;



namespace Caldelio
{
    public partial class FormUI09x_fw_0204 : Form
    {
        //registers
        int statusLSB = 2;
        int statusMSB = 2;
        int serialportsettings = 4;
        int relay = 6;
        int latchenable = 6;
        //--------------
        int settemp = 10;
        int setdaytemp = 11;
        int setnighttemp = 12;
        int setoutsidetemp = 13;
        int setdhwtemp = 14;
        int setheatingcurve = 15;
        int setrh = 17;
        int setpresencemode = 19;
        int setdaynightmode = 19;
        int setfanmode = 20;
        int settings = 22;
        //--------------
        int latchstate = 23;
        int relaystate = 24;
        int relaystartenable = 25;
        int relaystart = 25;

        int mintemp = 26;
        int maxtemp = 27;
        int minoutsidetemp = 28;
        int maxoutsidetemp = 29;
        int mindhwtemp = 30;
        int maxdhwtemp = 31;
        int corrtemp = 32;
        int minrh = 33;
        int maxrh = 34;
        int corrh = 35;
        int minremote0 = 36;
        int maxremote0 = 37;
        int minremote1 = 38;
        int maxremote1 = 39;
        int minremote2 = 40;
        int maxremote2 = 41;
        int minremote3 = 42;
        int maxremote3 = 43;
        int minremote4 = 44;
        int maxremote4 = 45;
        int decplaces1 = 48;
        int decplaces2 = 49;
        int decplaces3 = 50;
        int decplaces4 = 51;
        int decplaces5 = 52;
        int decplaces6 = 53;
        int decplaces7 = 54;
        int step1 = 56;
        int step2 = 57;
        int step3 = 58;
        int step4 = 59;
        int mbtimeout = 60;
        int showmode = 61;
        int showtime = 62;
        int editreturntime = 62;
        int instantedit = 63;
        int quckeditmodenumber = 63;
        int longpushtime = 64;
        int allowedoperationmodes = 65;
        int presencemodeeditmask = 66;
        int daynightmodeeditmask = 66;
        int fanmodeeditmask = 67;
        int remotelocalsymbols0 = 70;
        int remotelocalsymbols1 = 71;
        int remotelocalsymbols2 = 72;
        int displaysymbols0 = 73;
        int displaysymbols1 = 74;
        int displaysymbols2 = 75;
  

        int remote0 = 80;
        int remote0symbols0 = 81;
        int remote0symbols1 = 82;
        int remote0symbols2 = 83;
        int remote1 = 84;
        int remote1symbols0 = 85;
        int remote1symbols1 = 86;
        int remote1symbols2 = 87;
        int remote2 = 88;
        int remote2symbols0 = 89;
        int remote2symbols1 = 90;
        int remote2symbols2 = 91;
        int remote3 = 92;
        int remote3symbols0 = 93;
        int remote3symbols1 = 94;
        int remote3symbols2 = 95;
        int remote4 = 96;
        int remote4symbols0 = 97;
        int remote4symbols1 = 98;
        int remote4symbols2 = 99;

        /// <summary>
        /// Firmware numbers that readfirmware accepts; any other value read from register 1 is
        /// shown in red with a warning, but the window stays usable.
        /// </summary>
        List<int> fwlist = new List<int> { 200 ,204};
        System.ComponentModel.IContainer components = null;

        public FormUI09x_fw_0204(FormTransferChannel frmTransfer)
        {
            // The channel index comes from a static field of FormTransferChannel, not from the
            // frmTransfer argument; it indexes FormMain.COMCHANNEL and the channel arrays when the
            // driver is built.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;

            // InitializeComponent must run first, because CreateAndOpenChannelAndDriver disables
            // webSettingsToolStripMenuItem on serial channels and that control exists only after
            // initialization.
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one register: the bits in mask are cleared and setvalue is ORed in.
        /// Example: register 0x12AB, mask 0xFF00, setvalue 0x3400 gives 0x00AB | 0x3400 = 0x34AB.
        /// setvalue is not masked, so bits outside mask in setvalue are also set. This method takes
        /// no lock itself. SetValuetoeeprom calls it while holding the Monitor, which is
        /// re-entrant.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = Convert.ToInt64(mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            // If the read came back offline, nothing is written, because the stale value would
            // overwrite the device register.
            if ((attributes.Quality & ValueQuality.Offline) == ValueQuality.Offline)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
            
                mStatus.SetInt64Value(ValueSelection.UserWrite,longvalue, attributes, ValueTransformation.User);
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Toggles the bits in mask within the relay register. If any of them is set, all of them
        /// are cleared; otherwise all are set. Example: value 3, mask 2 gives 1; value 1, mask 2
        /// gives 3. The write is skipped silently when the read was offline.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // The lock guards the shared mStatus/mStatusItem fields, which every
            // CreateAndRegisterVariables call replaces.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            long value = Convert.ToInt64(mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            if ((value & mask) > 0) { value &= ~mask; }
            else value |= mask;
            if ((attributes.Quality & ValueQuality.Offline) != ValueQuality.Offline)
            {
                mStatus.SetInt64Value(ValueSelection.UserWrite, value, attributes, ValueTransformation.User);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Writes hodnota into register registr as a whole value. The preceding read only fills
        /// attributes, which are passed back with the write. The value read is discarded.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            long value = Convert.ToInt64(mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            value = hodnota;
            mStatus.SetInt64Value(ValueSelection.UserWrite, value, attributes, ValueTransformation.User);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Sets bit 0 of register 2 (the same request writealltoeeprom uses) and then writes
        /// register registr back with the value just read from it.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            System.Threading.Monitor.Enter(this);
            shortvalue = 1;
            SetMaskValue(1, 1, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            long value = Convert.ToInt64(mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            mStatus.SetInt64Value(ValueSelection.UserWrite, value, attributes, ValueTransformation.User);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Parses the text box, checks it against min..max, and writes it to register reg - 1:
        /// shifted into the high byte for "MSB", into the low byte for "LSB", or as the whole word
        /// for anything else. Example: text "25" with "MSB" gives 25 &lt;&lt; 8 = 6400 (0x1900),
        /// written under mask 0xFF00. Text that is out of range or not a number shows a message and
        /// restores lastvalue. lastvalue is updated only after a successful write.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos,int min, int max)
        {
            try
            {
                   double check = Convert.ToDouble(control.Text);
            if ((check >= min) && (check <= max))
            {

                if (pos == "MSB")
                {
                    // The cast to ushort keeps only the low 16 bits, so a large value under "MSB"
                    // loses its upper byte.
                    shortvalue = (ushort)(Convert.ToInt64(check) << 8);
                    SetMaskValue(0xFF00, shortvalue, reg - 1);
                }
                else if (pos == "LSB")
                {
                    shortvalue = (ushort)Convert.ToInt64(check);
                    SetMaskValue(0xFF, shortvalue, reg - 1);
                }
                else
                {
                    shortvalue = (ushort)Convert.ToInt64(check);
                    SetMaskValue(0xFFFF, shortvalue, reg - 1);
                }
                lastvalue = control.Text;
            }
            else
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }

            }
            catch(Exception)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// Builds a ModbusUpdateDriver on the serial or TCP channel object for this channel index.
        /// The kind is taken from the text in COMCHANNEL[channel, 0]. "TCPGate" uses the same TCP
        /// channel array as "TCP". Web settings are only disabled for "Serial".
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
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
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double)FormTransferChannel.timeout);
        }
        /// <summary>
        /// Builds a fresh variable for one holding register at station realadresamoduluUI. It reads
        /// with function code 3 and writes with function code 16 at the same address. The variable
        /// is registered with the driver. mStatus and mStatusItem are overwritten on every call, so
        /// callers must finish their update or write before the next call.
        /// </summary>
        private void CreateAndRegisterVariables(int registr) //vytvoří variable a registruje na uimodul
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws if the address is outside 0..255.
            address.StationNumber = Convert.ToByte(realadresamoduluUI);
            address.AnalogType = AnalogType.SIGNED;
            address.ReadFunctionCode = FunctionCode.READ_HOLDING_REGISTERS;
            address.ReadStartingAddress = registr;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = registr;
            address.WriteFunctionCode = FunctionCode.WRITE_MULTIPLE_REGISTERS;
            mStatus.CommunicationParameters = address;
           
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList items = new UpdaterItemsList();
            items.Add(mStatusItem);
            mDriver.RegisterData(items);
        }
        /// <summary>
        /// Builds length consecutive registers starting at startadress, one variable per register.
        /// Each variable's read block runs from its own address to the end of the range; for
        /// startadress 213 and length 2 these are 213 with quantity 2 and 214 with quantity 1.
        /// mStatus is also pointed at the first address with the full quantity, and callers update
        /// only mStatusItem before reading values from m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length) //vytvoří variable a registruje na uimodul
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList items = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(realadresamoduluUI);
                address.AnalogType = AnalogType.SIGNED;
                address.ReadFunctionCode = FunctionCode.READ_HOLDING_REGISTERS;
                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new UpdaterItem(mStatus);
                    items.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = address;
                UpdaterItem item1 = new UpdaterItem(m100Variables[i]);
                items.Add(item1);
                
            }
            mDriver.RegisterData(items);
        }
        /// <summary>
        /// Runs every read in a fixed order, with allowwrite false while controls are being filled.
        /// readmodule changes the title and tabs, and readaddress sets CbNewAddress.Text.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readserial();
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            // The initialization group is only left enabled while the module is talked to at
            // station address 1 (or 0).
            if (realadresamoduluUI > 1) { GbInitialization.Enabled = false; }
            allowwrite = true;
        }
        private void readserial()
        {
            // The serial number spans registers 213 and 214: low word first, then high word.
            // Example: 0x1234 (4660) and 2 give 2 << 16 = 131072, plus 4660, which is 135732. Only
            // the low word is masked to 16 bits.
            CreateAndRegisterVariables100(213, 2);
           mDriver.UpdateItem(mStatusItem);
            long serialLow = Convert.ToInt64( m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User)) & 0xFFFF;
            long serialHigh = Convert.ToInt64( m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            PictureSerialNumber.Text = " " + Convert.ToString(serialLow + (serialHigh << 16));    
        }
        private void readfirmware()
        {
           CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // The firmware number is register 1. It is shown in decimal and hex, for example 204
            // shows as "204 (CC)".
            int fw = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            // The offline check comes after the read, and on failure the method returns before the
            // firmware list is checked.
            if ((attributes.Quality & ValueQuality.Offline) == ValueQuality.Offline)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(fw))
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
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
        }
        private void readmodule()
        {
            // Register 0 holds the module type code. Each of the four known codes sets the window
            // title (with the station address), hides the controls that type lacks, and always
            // removes the humidity tab. Any other code is only shown, in red.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = Convert.ToInt64(m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            // The known-type branches keep this text without a space before the bracket. The
            // unknown branch rewrites it with a space.
            TbModulHexa.Text = Convert.ToString(longvalue) + "(" + string.Format("{0:X}", longvalue) + ")";
            if (longvalue == 2304)
            {
                tabControl1.TabPages.Remove(TPHumidity);
                this.Text = "UI010BL (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI010BL";
                GbCO2.Hide();
                // Tab indexes 12 and 2 are counted after TPHumidity has been removed just above,
                // so they refer to positions in the reduced tab list.
                tabControl1.TabPages[12].Hide();
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DO3.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else if (longvalue == 2455)
            {
                tabControl1.TabPages.Remove(TPHumidity);
                Panel_DO3.Hide();
                this.Text = "UI 901BL (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI 901BL";
                GbKnobSettings.Show();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else if (longvalue == 2456)
            {
                tabControl1.TabPages.Remove(TPHumidity);
                this.Text = "UI 903BL (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI 903BL";
                Panel_DO3.Hide();
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else if (longvalue == 2457)
            {
                tabControl1.TabPages.Remove(TPHumidity);
                this.Text = "UI 905BL (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI 905BL";
                Panel_DO3.Hide();
                GboxDO.Hide();
                GboxDI.Hide();
                tabControl1.TabPages[2].Hide();
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                GbKnobSettings.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
                TbModulHexa.BackColor = Color.Red;
            }

        }
        private void readaddress()
        {
            // Reads registers 2 and 3. Bit 8 (0x100) of register 2 marks the INIT state. The low
            // byte of register 3 is the address stored in the module; readbaudrate reads that
            // register's high byte.
            CreateAndRegisterVariables100(2, 2);

            mDriver.UpdateItem(mStatusItem);
            long a = Convert.ToInt64(m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            long b = Convert.ToInt64(m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            
            readadresamoduluUI = Convert.ToInt32(b & 0xFF);

            if ((a & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                // Red means the stored address differs from the station address used to reach the
                // module, for example after a new address was written but not yet applied.
                if ((readadresamoduluUI) != (realadresamoduluUI))
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            CbNewAddress.Text = Convert.ToString(readadresamoduluUI); ;

        }
        /// <summary>
        /// The baud-rate code is the high byte of register 3, and codes 10 to 17 map to 1200 to
        /// 115200. Example: register 0x0D05 gives br = 13, shown as "9600". Any other code leaves
        /// the text unchanged and paints the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);

            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = Convert.ToInt64(m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor= Color.Red;
        }
        /// <summary>
        /// Sets size and visibility from FormMain.programuser. "lite" hides the tabs and baud rate,
        /// "service" shows everything including initialization, and "user" shows all but
        /// initialization. Any other value leaves the layout as it is.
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
        private void readnastaveni()
        {
            readTPTemperature();
            
        }
        /// <summary>
        /// Tries up to three times. Each attempt sets bit 0 of register 2 and waits one timeout,
        /// then reads register 2 back and waits again. Bit 9 (512) set counts as done. The timer is
        /// stopped during this so it does not use the shared driver items, and DoEvents lets the
        /// button text repaint before the blocking sleeps.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            BtWriteAllToEeprom.Text = "Writing...";
            Application.DoEvents();
            bool written = false;
            for (int i = 0; i < 3; i++)
            {
                SetMaskValue(1, 1, 2);
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                CreateAndRegisterVariables100(2, 1);

                mDriver.UpdateItem(mStatusItem);
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                longvalue = Convert.ToInt64(m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.User));
                if ((longvalue & 512) > 0)
                {
                    // With mask 0 and value 0 this reads register 3 and writes it back unchanged.
                    SetMaskValue(0, 0, 3);
                    System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    written = true;
                    break;
                }
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
            }
            if (!written)
            {
                string message = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            Application.DoEvents();
            ReadingTimer.Enabled = true;
        }
        #region Read and write in timer

        /// <summary>
        /// The station address must be stored before readsettings, since every register variable
        /// takes its station number from realadresamoduluUI. createresumedata runs after
        /// readsettings so the summary picks up the title that readmodule set.
        /// </summary>
        private void FormUI09x_Load(object sender, EventArgs e)
        {
            realadresamoduluUI = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Releases the address with the transfer form and the Popis list, and stops periodic
        /// reading.
        /// </summary>
        private void FormUI09x_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluUI);
            Popis m = new Popis();
            m.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }
        #endregion

        private void FormUI09x_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }
        /// <summary>
        /// F5 re-reads all settings and refreshes the current tab, F8 saves to EEPROM, and F1 opens
        /// help topic "400" from the .chm next to the executable.
        /// </summary>
        private void FormUI09x_KeyDown(object sender, KeyEventArgs e)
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
        /// Remembers the text on entry so an invalid edit can be reverted.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }
        /// <summary>
        /// On Return the text must parse as a 16-bit number from 1 to 255. Otherwise, or if parsing
        /// throws, the previous text is restored. A valid address is written into the low byte of
        /// register 3 with mask 255, which keeps the baud-rate byte in the high half.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The two comparisons cannot both be true, so the XOR is true exactly when the
                    // value is below 1 or above 255.
                    if (((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) < 1)) == true)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort set = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(255, set, 3);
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
        /// Same check and write as on Return, so leaving the box also commits a valid address.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) < 1)) == true)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort set = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, set, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Picking an item from the list commits it with the same check and write.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) < 1)) == true)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort set = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, set, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Builds a 3×12 table for FormMain.FormResume. Row 0 holds the channel, the station
        /// address, the window title and the column count "12". Row 1 holds twelve column names.
        /// Row 2 is left empty.
        /// </summary>
        private void createresumedata()
        {
            string[,] fill = new string[3, 12];
            fill[0, 0] = channel.ToString();
            fill[0, 1] = realadresamoduluUI.ToString();
            fill[0, 2] = this.Text;
            fill[0, 3] = "12";
            fill[1, 0] = "RELAY1";
            fill[1, 1] = "RELAY2";
            fill[1, 2] = "RELAY3";
            fill[1, 3] = "DI1";
            fill[1, 4] = "DI2";
            fill[1, 5] = "PUSH";
            fill[1, 6] = "SET TEMP";
            fill[1, 7] = "ACTUAL TEMP";
            fill[1, 8] = "SET RH";
            fill[1, 9] = "ACTUAL RH";
            fill[1, 10] = "ACTUAL CO2 ppm";
            fill[1, 11] = "ACTUAL CO2 %";
            FormMain.FormResume.Add(fill);
        }
        }
}
