/*
 * A Windows Forms window that reads and writes one controller's Modbus holding registers over the
 * channel picked in FormTransferChannel. The constructor builds a ModbusUpdateDriver for that
 * channel. Every later read or write rebuilds the shared mStatus variable (and m100Variables for
 * block reads) for the target register, registers it with the driver, calls UpdateItem to read and
 * WriteItem to send. readsettings runs the read helpers in a fixed order to fill the controls, and
 * showcontrol shows or hides panels and tabs by module id. writealltoeeprom sets a command bit in
 * register 2 and polls it for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;
using Caldelio;
using System.Diagnostics;



namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0217 : Form
    {
        /// <summary>
        /// Register numbers for the controller's parameters. Several names share one number, such
        /// as setpresencemode and setdaynightmode at 19 or rtchodiny and rtcden at 77, so they
        /// address the same register. When one of these is passed as reg to SetValueFromControl,
        /// the request goes to the number minus one.
        /// </summary>
        int statusLSB = 2;
        int statusMSB = 2;
        int serialportsettings = 4;
        int relay = 6;
        int latchenable = 6;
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
        int latchstate = 23;
        int relaystate = 24;
        int relaystartenable = 25;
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
        int rtcsekundy = 76;
        int rtchodiny = 77;
        int rtcden = 77;
        int rtcdatum = 78;
        int rtcmesic = 78;
        int rtcrok = 79;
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
        /// Registers above the main block, at 217 and up.
        /// </summary>
        int extcorrtemp = 217;
        int showmode2 = 218;
        int pirsensoractivestatus = 220;
        int pirsensordelay = 221;

        /// <summary>
        /// Firmware versions that readfirmware accepts as supported. Any other value read from
        /// register 1 turns the firmware box red and shows a warning, but reading goes on.
        /// </summary>
        List<int> fwlist = new List<int> { 217 };

        // 626 = Debugger
        // 625 = Communication Manager
        List<Int64> idlist = new List<Int64> { 629, 626, 625, 513, 512, 2304, 2305, 2306, 2336, 2385, 2304, 2386, 2389, 2455, 2456, 2457, 662, 663, 664, 665, 666, 2309, 515, 2307, 516, 518, 517, 514, 544, 593, 594, 597, 61483, 61484, 61485, 61486, 61487, 61488, 61490, 61491, 61492, 61493, 61482, 519, 2311, 520, 521, 2313, 522 };

        /// <summary>
        /// Designer container for the form's components.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal rather than from
        /// frmTransfer. InitializeComponent must run before the driver is opened, because
        /// CreateAndOpenChannelAndDriver disables a menu item for serial channels.
        /// </summary>
        public FormUIxxxBL_fw_0217(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();

            CreateAndOpenChannelAndDriver();   // Create and open driver
        }
        /// <summary>
        /// Read-modify-write of one register: reads it, clears the bits in mask, ORs in setvalue
        /// and writes the result back. Example: the register holds 0x1234, mask is 0xFF00 and
        /// setvalue is 0x0500, giving 0x0034 | 0x0500 = 0x0534. setvalue is not masked, so bits
        /// outside mask can still be set. The method takes no lock itself.
        /// </summary>
        private void SetMaskValue(Int64 mask, Int64 setvalue, int adress)
        {
            // Rebuilds mStatus and mStatusItem for this register. Any earlier variable held in
            // those fields is replaced.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = 0;
            // attributes is a shared field, and its Quality from this read decides below whether
            // the write happens.
            longvalue = mStatus.GetInt64(ValueSelection.InputValue, out attributes);
            bool test;
            // On a fatal read quality nothing is written, so a failed read cannot send 0 with the
            // mask applied.
            test = ((attributes.Quality & ValueQuality.FatalError) == ValueQuality.FatalError);
            if (test == true)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.OutputValue, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Toggles the mask bits in the relay register (6). If any bit of mask is set in the
        /// current value, all mask bits are cleared; otherwise all are set. Example: value 0x0005
        /// with mask 0x0004 becomes 0x0001, and with mask 0x0002 becomes 0x0007.
        /// </summary>
        private void SetRelayValue(Int64 mask)
        {
            // Locks on the form so the shared mStatus and mStatusItem are not rebuilt by another
            // locked helper between the read and the write.
            Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes relayattributes;
            Int64 relayvalue = mStatus.GetInt64(ValueSelection.InputValue, out relayattributes);
            if ((relayvalue & mask) > 0)
            {
                relayvalue &= ~mask;
            }
            else
            {
                relayvalue |= mask;
            }
            // The toggled value is written only when the read did not report a fatal error, so a
            // failed read does not turn into a forced change.
            if ((relayattributes.Quality & ValueQuality.FatalError) != ValueQuality.FatalError)
            {
                mStatus.SetInt64Value(ValueSelection.OutputValue, relayvalue, relayattributes);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }
        /// <summary>
        /// Writes hodnota to register registr as a whole value. The prior read only supplies the
        /// attributes passed to SetInt64Value, and the write is sent whatever that read's quality
        /// was.
        /// </summary>
        private void SetValue(Int64 hodnota, int registr)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            Int64 value = mStatus.GetInt64(ValueSelection.InputValue, out valueattributes);
            value = hodnota;
            mStatus.SetInt64Value(ValueSelection.OutputValue, value, valueattributes);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
        }
        /// <summary>
        /// Sets bit 0 of register 2 through SetMaskValue, then reads register registr and writes
        /// the same value back if the read succeeded. SetMaskValue runs inside this method's
        /// Monitor lock, and the lock is re-entrant for the same thread.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            Monitor.Enter(this);
            shortvalue = 1;
            SetMaskValue(1, 1, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            Int64 tmp = mStatus.GetInt64(ValueSelection.InputValue, out attributes);
            if ((attributes.Quality & ValueQuality.FatalError) != ValueQuality.FatalError)
            {
                mStatus.SetInt64Value(ValueSelection.OutputValue, tmp, attributes);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);

        }
        /// <summary>
        /// Parses a text box and writes it to register reg - 1, either as the high byte (pos
        /// "MSB"), the low byte ("LSB") or the whole 16-bit word (any other pos). The value must
        /// lie within min..max inclusive. Example: text "21" with pos "MSB" gives 21 &lt;&lt; 8 =
        /// 0x1500, written with mask 0xFF00 so the low byte stays as it was.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double pomvalue = Convert.ToDouble(control.Text);
                if ((pomvalue >= ((Double)min)) & (pomvalue <= ((Double)max)))
                {
                    if (pos == "MSB")
                    {
                        // Convert.ToInt64 rounds a fractional value to the nearest integer before
                        // the shift, so "20.6" is sent as 21.
                        shortvalue = (ushort)(Convert.ToInt64(pomvalue) << 8);
                        SetMaskValue(0xFF00, shortvalue, reg - 1);
                    }
                    else
                    {
                        if (pos == "LSB")
                        {
                            shortvalue = (ushort)Convert.ToInt64(pomvalue);
                            SetMaskValue(0x00FF, shortvalue, reg - 1);
                        }
                        else
                        {
                            shortvalue = (ushort)Convert.ToInt64(pomvalue);
                            SetMaskValue(0xFFFF, shortvalue, reg - 1);
                        }
                    }
                    // lastvalue keeps the last accepted text so a rejected entry can be put back
                    // in the box.
                    lastvalue = control.Text;
                }
                else
                {
                    string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Restores the previous accepted text after an out-of-range value. No write is
                    // sent.
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }
        }
        /// <summary>
        /// Picks the channel type from FormMain.COMCHANNEL[channel, 0]. "Serial" uses the serial
        /// channel array; "TCP" and "TCPGate" both use the TCP channel array, with identical setup.
        /// The web settings menu item is disabled only for serial.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if ((FormMain.COMCHANNEL[channel, 0]) == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);

                webSettingsToolStripMenuItem.Enabled = false;
            }
            if ((FormMain.COMCHANNEL[channel, 0]) == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if ((FormMain.COMCHANNEL[channel, 0]) == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a single-register variable at registr for the station at realadresamoduluUI. It
        /// reads with Read Output Registers, quantity 1, and writes with Write Multiple Registers
        /// at the same address. It then registers a fresh one-item list with the driver.
        /// Convert.ToByte throws if the station address is above 255.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            // Replaces the shared mStatus on every call. Each helper that calls this must read or
            // write through mStatusItem before another call rebuilds it.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);
            ModbusHWAddress modbusAddr = new ModbusHWAddress();
            modbusAddr.StationNumber = Convert.ToByte(realadresamoduluUI);
            modbusAddr.AnalogType = AnalogType.AnalogOutput;
            modbusAddr.ReadFunctionCode = FunctionCode.ReadOutputRegisters;
            modbusAddr.ReadStartingAddress = registr;
            modbusAddr.ReadQuantityInputs = 1;
            modbusAddr.WriteStartingAddress = registr;
            modbusAddr.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = modbusAddr;

            mStatusItem = new UpdaterItem(mStatus);

            UpdaterItemsList updateableItems = new UpdaterItemsList();
            updateableItems.Add(mStatusItem);
            mDriver.RegisterData(updateableItems);
        }
        /// <summary>
        /// Builds length variables for consecutive registers from startadress. Element i reads
        /// startadress + i with quantity length - i. Example: (213, 2) gives element 0 at 213 for 2
        /// registers and element 1 at 214 for 1. No write address is set, so these are used only
        /// for reading.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updateableItems = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // mStatus is created for element 0 and shares its ModbusHWAddress object. Callers
                // update only mStatusItem, whose read covers all length registers, and then take
                // the values from m100Variables.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.Read, 0, Guid.Empty);
                ModbusHWAddress modbusAddr = new ModbusHWAddress();
                modbusAddr.StationNumber = Convert.ToByte(realadresamoduluUI);
                modbusAddr.AnalogType = AnalogType.AnalogOutput;
                modbusAddr.ReadFunctionCode = FunctionCode.ReadOutputRegisters;
                modbusAddr.ReadStartingAddress = startadress + i;
                modbusAddr.ReadQuantityInputs = length-i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = modbusAddr;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateableItems.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = modbusAddr;
                UpdaterItem m100VariablesItem;
                m100VariablesItem = new UpdaterItem(m100Variables[i]);
                updateableItems.Add(m100VariablesItem);
            }
            mDriver.RegisterData(updateableItems);

        }
        /// <summary>
        /// Runs the read helpers in a fixed order. readaddress sets readadresamoduluUI before the
        /// later reads, and readmodule's showcontrol sets which panels exist before readnastaveni
        /// fills them. allowwrite is false for the whole sequence and true again at the end.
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
            // A controller already at a station address above 1 gets its initialization group
            // disabled.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
        /// <summary>
        /// The serial number spans two registers, 213 (low word) and 214 (high word). Example: 1
        /// and 2 give 1 + 2 × 65536 = 131073.
        /// </summary>
        private void readserial()
        {
            CreateAndRegisterVariables100(213, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 lsb;
            Int64 msb;
            lsb = m100Variables[0].GetInt64(ValueSelection.InputValue, out attributes);
            msb = m100Variables[1].GetInt64(ValueSelection.InputValue, out attributes);

            PictureSerialNumber.Text = " " + Convert.ToString(lsb + (msb * 65536));

        }
        /// <summary>
        /// Reads the firmware number from register 1. A fatal read error shows a message, marks the
        /// box red and returns before the support check.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int fw;
            fw = (int)m100Variables[0].GetInt64(ValueSelection.InputValue, out attributes);
            if ((attributes.Quality & ValueQuality.FatalError) == ValueQuality.FatalError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(fw) == false)
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            else
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows the number in decimal and hex, for example 217 as "217 (D9)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";

        }
        /// <summary>
        /// Reads the module id from register 0. The cast to ushort keeps only the low 16 bits for
        /// showcontrol, while the idlist check uses the full value. An unknown id only turns the
        /// box red; the panels are still set by showcontrol.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.InputValue, out attributes);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
            LbModul.Text = "Module id:"; 
            TbModulHexa.BackColor = SystemColors.Control;
            showcontrol((ushort)longvalue);
            if (idlist.Contains(longvalue) == false)
            {
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
                TbModulHexa.BackColor = Color.Red;
                toolTip1.SetToolTip(TbModulHexa, "Module unsupported");
            }
            
        }
        /// <summary>
        /// Each array lists module ids, in hex, that get a group of controls. For example 0x900
        /// (2304) is in b0 and ba only: it gets the push-button, latch, knob and DI panels and
        /// keeps the TPBL tab. The checks run in order, so the b7 branch comes after b5 and b4; its
        /// else hides Panel_DO2, PanelDO2 and Gbox_Digital even if those earlier checks showed
        /// them.
        /// </summary>
        private void showcontrol(ushort id)
        {
            ushort[] b0 = new ushort[] {0x900,0x901,0x902,0x920,0x997,0x999,0x905,0x203,0x903,0x205,0x905,0x207,0x907,0x209,0x909,0xF02B,0xF02C,0xF02F,0xF030,0xF032,0xF035};
            ushort[] b2 = new ushort[] {0x202,0x220,0x252,0x255,0x955,0x902,0x920,0x952,0x955,0xF02F,0xF030,0xF035,0xF02A};
            ushort[] b4 = new ushort[] {0x920,0x955,0x997,0x998,0x29A,0x297,0x298,0x220,0x255,0xF030,0xF035,0xF02A};
            ushort[] b5 = new ushort[] {0x902,0x907,0x920,0x952,0x955,0x997,0x998,0x905,0x203,0x903,0x204,0x206,0x207,0x208,0x205,0x29A,0x297,0x298,0x209,0x909,0x20A,0x220,0x202,0x252,0x255,0xF02F,0xF030,0xF035,0xF02A};
            ushort[] b6 = new ushort[] {0x905,0x907,0x203,0x903,0x204,0x206,0x207,0x205,0x207,0x208,0x209,0x907,0x909,0x20A};
            ushort[] b7 = new ushort[] {0x902,0x907,0x920,0x952,0x955,0x997,0x998,0x297,0x298,0x29A,0x905,0x203,0x903,0x204,0x206,0x205,0x207,0x208,0x29A,0x209,0x909,0x20A,0x220,0x202,0x252,0x255,0xF02F,0xF030,0xF035,0xF02A};
            ushort[] b8 = new ushort[] { 0x207,0x208,0x209,0x907,0x909,0x20A };
            ushort[] b9 = new ushort[] { 0x296,0x297,0x298,0x29A,0x299,0x997,0x998,0x999,0x905,0x206,0x205,0x209,0x909,0x20A,0xF032,0xF033,0xF034,0xF035,0xF02A };
            ushort[] ba = new ushort[] { 0x900,0x901,0x902,0x920,0x951,0x952,0x955,0x997,0x998,0x999,0x905,0x903,0x907,0x909 };
            if (b0.Contains(id) == true)
            {
                Panel_PushButton.Show();
                PanelLatchPUSH.Show();
                GbKnobSettings.Show();
                GboxDI.Show();
            }
            else
            {
                Panel_PushButton.Hide();
                PanelLatchPUSH.Hide();
                GbKnobSettings.Hide();
                GboxDI.Hide();
            }
            if (b2.Contains(id) == true)
            {
                GboxRTC.Show();
            }
            else
            {
                GboxRTC.Hide();
                // Besides hiding the RTC group, removes the TPTPG tab from the tab control.
                tabControl1.TabPages.Remove(TPTPG);
                
            }
            if (b5.Contains(id) == true)
            {
                Panel_DO1.Show();
                PanelDO1.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                Panel_DO1.Hide();
                PanelDO1.Hide();
            }
            if (b4.Contains(id) == true)
            {
                Panel_DO2.Show();
                PanelDO2.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                Panel_DO2.Hide();
                PanelDO2.Hide();
            }
            if (b7.Contains(id) == true)
            {
                PanelLatchDI1.Show();
                PanelLatchDI2.Show();
                Panel_DI1.Show();
                Panel_DI2.Show();
                GboxDI.Show();
                Gbox_Digital.Show();
                
            }
            else
            {
                PanelLatchDI1.Hide();
                PanelLatchDI2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                Panel_DO2.Hide();
                PanelDO2.Hide();
                // Ids in b0 keep GboxDI, which the b0 branch showed, even when they lack the b7
                // digital inputs.
                if (!b0.Contains(id))
                    GboxDI.Hide();
                Gbox_Digital.Hide();

            }
            if (b9.Contains(id) == false)
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
            }
            if (ba.Contains(id) == false)
            {
                tabControl1.TabPages.Remove(TPBL);
            }
            // Modules not in b6 lose the analog input tab. ChbPt1000 is made visible but
            // unchecked.
            if (b6.Contains(id) == false)
            {
                ChbPt1000.Visible = true;
                GbAI.Hide();
                tabControl1.TabPages.Remove(TPAI);
                ChbPt1000.Checked = false;
             
            }
            if (b8.Contains(id) == true)
            {
                Panel_PIR.Show();
                GbPIR.Show();
            }
            else
            {
                Panel_PIR.Hide();
                GbPIR.Hide();
            }
        }
        
        /// <summary>
        /// Register 2's bit 0x0100 marks the controller as in its init state. The station address
        /// is the low byte of register 3. Example: register 3 = 0x0D05 gives address 5. Without
        /// init, the box turns red when this address differs from realadresamoduluUI, the address
        /// the form talks to.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 lsb;
            Int64 msb;
            lsb = m100Variables[0].GetInt64(ValueSelection.InputValue, out attributes);
            msb = m100Variables[1].GetInt64(ValueSelection.InputValue, out attributes);
            readadresamoduluUI = Convert.ToInt32(msb & 0x00FF);
            if ((lsb & 0x0100) > 0) //na stranke je status init
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else //status je v poradku
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }
        /// <summary>
        /// The baud code is the high byte of register 3, which readaddress also reads for the
        /// low-byte address. Example: 0x0D05 gives code 13, shown as 9600. Codes 10 to 17 map to
        /// 1200 to 115200; any other code leaves the text as it was and colours the box red.
        /// </summary>
        private void readbaudrate()
        {
            // Baudrate
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.InputValue, out attributes);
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
        /// Sizes the form and shows or hides controls by FormMain.programuser. "lite" hides the
        /// baud rate, the size buttons and the tab control. "service" shows everything, including
        /// initialization. "user" shows all but initialization. Any other value leaves the designer
        /// layout.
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
        /// The settings read is delegated to readTPTemperature.
        /// </summary>
        private void readnastaveni()
        {
            readTPTemperature();
        }
        /// <summary>
        /// Pauses ReadingTimer and re-enables it at the end. Application.DoEvents lets the button
        /// text repaint before the blocking sequence starts.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            BtWriteAllToEeprom.Text = "Writing...";
            Application.DoEvents();
            // Up to three attempts. Each sets bit 0 of register 2, waits, reads register 2 back
            // and checks bit 0x0200. A failed attempt sleeps three times the timeout; with a
            // timeout of 500 ms that is 1.5 s per attempt and 4.5 s in all before the error
            // message.
            for (int i = 0; i < 3; i++)
            {
                SetMaskValue(0x0001, 0x0001, 2);
                Thread.Sleep(FormTransferChannel.timeout);
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                Thread.Sleep(FormTransferChannel.timeout);
                longvalue = m100Variables[0].GetInt64(ValueSelection.InputValue, out attributes);
                if ((longvalue & 0x0200) > 0)
                {
                    // A mask of 0 clears nothing and a value of 0 adds nothing, so register 3 is
                    // read and written back unchanged.
                    SetMaskValue(0x0000, 0x0000, 3);
                    Thread.Sleep(FormTransferChannel.timeout);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    break;
                }
                else
                {
                    Thread.Sleep(FormTransferChannel.timeout);
                }
                // Reached only when the third attempt also failed, since a success breaks out of
                // the loop first.
                if (i == 2)
                {
                    string message = "Cannot write to EEPROM!";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            Application.DoEvents();
            ReadingTimer.Enabled = true;
        }
    }
}
