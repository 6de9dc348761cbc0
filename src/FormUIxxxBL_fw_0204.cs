/*
 * Reads and writes single holding registers on a Modbus device whose registers hold set
 * temperatures, humidity, relay, latch and display settings, and adapts a settings form to the
 * device that answers. The constructor builds a ModbusUpdateDriver on the serial or TCP channel
 * chosen in FormTransferChannel. Every access first calls CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, which replace the shared mStatus, mStatusItem and m100Variables.
 * UpdateItem then reads and WriteItem writes, so accesses must run one after another. readsettings
 * reads the serial number, firmware, module id, address and baud rate and hides controls by module
 * id; writealltoeeprom asks the device to store its settings and polls for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : Form
    {
        // modbus registers in modcom firmware

        // --- READ / WRITE ---
        private int statusLSB = 2;  // W: enable writing to EEPROM
        private int statusMSB = 2;  // R: operating mode
        private int serialportsettings = 4;  // W: new address and baudrate
        private int relay = 6;  // R: relay state (analog output)
        private int latchenable = 6; // W: LATCH enable
        // SET
        private int settemp = 10; // R/W: room set value
        private int setdaytemp = 11; // R/W: day set temp
        private int setnighttemp = 12; // R/W: night set temp
        private int setoutsidetemp = 13; // R/W: outside set value
        private int setdhwtemp = 14; // R/W: hot water set value
        private int setheatingcurve = 15; // R/W: heating curve setting
        private int setrh = 17; // R/W: humidity set value
		private int setpresencemode = 19; // R/W: presence set mode
		private int setdaynightmode = 19; // R/W: day-night set mode
		private int setfanmode = 20; // R/W: fan set mode
		private int settings = 22; // R/W: LATCH mode and DO state after startup
        private int latchstate = 23; // R/W: LATCH state
        private int relaystate = 24; // R/W: relay state
        private int relaystartenable = 25;
        private int relaystart = 25; // W: relay state fiction enable
        private int mintemp = 26; // R/W: room temp min value
        private int maxtemp = 27; // R/W: room temp max value
        private int minoutsidetemp = 28; // R/W: outside temp min value
        private int maxoutsidetemp = 29; // R/W: outside temp max value
        private int mindhwtemp = 30; // R/W: DHW temp min value
        private int maxdhwtemp = 31; // R/W: DHW temp max value
        private int corrtemp = 32; // R/W: room temp correction
        private int minrh = 33; // R/W: humidity min value
        private int maxrh = 34; // R/W: humidity max value
        private int corrh = 35; // R/W: humidity correction
		private int minremote0 = 36; // R/W: Min delta value 0
		private int maxremote0 = 37; // R/W: Max delta value 0
		private int minremote1 = 38; // R/W: Min delta value 1
		private int maxremote1 = 39; // R/W: Max delta value 1
		private int minremote2 = 40; // R/W: Min delta value 2
		private int maxremote2 = 41; // R/W: Max delta value 2
		private int minremote3 = 42; // R/W: Min delta value 3
		private int maxremote3 = 43; // R/W: Max delta value 3
		private int minremote4 = 44; // R/W: Min delta value 4
		private int maxremote4 = 45; // R/W: Max delta value 4
		private int decplaces1 = 48; // R/W: Decimal places (temperature value)
		private int decplaces2 = 49; // R/W: Decimal places (temperature correction)
		private int decplaces3 = 50; // R/W: Decimal places (relay ON time)
		private int decplaces4 = 51; // R/W: Decimal places (humidity value)
		private int decplaces5 = 52; // R/W: Decimal places (outside temperature)
		private int decplaces6 = 53; // R/W: Decimal places (dhw temperature)
		private int decplaces7 = 54; // R/W: Decimal places (humidity correction)
		private int step1 = 56; // Temperature Step
		private int step2 = 57; // Humidity Step
		private int step3 = 58; // OutdoorTemp. Step
		private int step4 = 59; // DHW Step
		private int mbtimeout = 60; // R/W: Timeout for master to slave 
		private int showmode = 61; // R/W: Screensaver displays mode (0..2)
		private int showtime = 62; // R/W: Time for screensaver mode
		private int editreturntime = 62;  // R/W: Return time in edit mode
		private int instantedit = 63; // R/W: Use current mode for edit (0..1)
		private int quckeditmodenumber = 63; // R/W: Quick edit mode - left arrow button
		private int longpushtime = 64;  // R/W: Long push time
        private int allowedoperationmodes = 65; // R/W: Alowed operation modes
        private int presencemodeeditmask = 66; // R/W: Presence mode in night mode Edit (0..1)
        private int daynightmodeeditmask = 66; // R/W: Day-Night mode in Edit (0..1)
        private int fanmodeeditmask = 67; // R/W: Fan mode in night mode Edit (0..1)
		private int remotelocalsymbols0 = 70;
		private int remotelocalsymbols1 = 71;
		private int remotelocalsymbols2 = 72;
		private int displaysymbols0 = 73;
		private int displaysymbols1 = 74;
		private int displaysymbols2 = 75;
        // REMOTE VALUES
        private int remote0 = 80; // R/W: Remote value 0
		private int remote0symbols0 = 81;
		private int remote0symbols1 = 82;
		private int remote0symbols2 = 83;
		private int remote1 = 84; // R/W: Remote value 1
		private int remote1symbols0 = 85;
		private int remote1symbols1 = 86;
		private int remote1symbols2 = 87;
		private int remote2 = 88; // R/W: Remote value 2
		private int remote2symbols0 = 89;
		private int remote2symbols1 = 90;
		private int remote2symbols2 = 91;
		private int remote3 = 92; // R/W: Remote value 3
		private int remote3symbols0 = 93;
		private int remote3symbols1 = 94;
		private int remote3symbols2 = 95;
		private int remote4 = 96; // R/W: Remote value 4
		private int remote4symbols0 = 97;
		private int remote4symbols1 = 98;
		private int remote4symbols2 = 99;

		/// <summary>
		/// Firmware values readfirmware accepts without a warning, compared with the raw decimal
		/// value of register 1; any other value still fills the form but marks the firmware box
		/// red.
		/// </summary>
		List<Int32> fwlist = new List<Int32> { 200, 204};



        /// <summary>
        /// Read-modify-write of one register: clears the bits in mask, ORs in setvalue, then
        /// writes. setvalue is not masked, so any bit it carries outside mask is also set. On a
        /// communication error it shows "Set error!" and writes nothing. It uses the shared
        /// longvalue and attributes and takes no lock itself; SetValuetoeeprom calls it while
        /// holding the lock, and Monitor allows the same thread to enter again.
        /// </summary>
        private void SetMaskValue(Int64 mask, Int64 setvalue, Int32 adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            // This read supplies both the current register value and the quality checked next; the
            // attributes are reused for the write.
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            if ((attributes.Quality & RuntimeValueQuality.CommunicationError) == RuntimeValueQuality.CommunicationError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Example: register 0x1234, mask 0xFF00, setvalue 0x5600 gives 0x1234 & 0x00FF =
                // 0x0034, then 0x0034 | 0x5600 = 0x5634, so the low byte survives.
                longvalue = (longvalue & (~mask));
                longvalue = longvalue | setvalue;
                mStatus.SetInt64Value(ValueSelection.NewValue, longvalue, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the relay bits in mask within the relay register under the form's lock. It reads
        /// into a local attributes variable, so the shared attributes field is left alone. The
        /// write happens only when the read did not report a communication error.
        /// </summary>
        private void SetRelayValue(Int64 mask)
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes relayattributes;
            Int64 relayvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out relayattributes, ValueTransformation.None);
            // With a multi-bit mask, any one set bit clears the whole mask, and all the bits are
            // set only when none was set. Example: value 0b0101 with mask 0b0100 gives 0b0001;
            // with mask 0b0110 it also gives 0b0001.
            if ((relayvalue & mask) > 0)
            {
                relayvalue = relayvalue & (~mask);
            }
            else
            {
                relayvalue = relayvalue | mask;
            }
            if ((relayattributes.Quality & RuntimeValueQuality.CommunicationError) != RuntimeValueQuality.CommunicationError)
            {
                mStatus.SetInt64Value(ValueSelection.NewValue, relayvalue, relayattributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Writes hodnota as the whole register value under the form's lock. The value read first
        /// is discarded; the read only supplies the attributes that SetInt64Value needs.
        /// </summary>
        private void SetValue(Int64 hodnota, Int32 registr)
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes registerattributes;
            Int64 registervalue = mStatus.GetInt64(ValueSelection.CurrentValue, out registerattributes, ValueTransformation.None);
            registervalue = hodnota;
            mStatus.SetInt64Value(ValueSelection.NewValue, registervalue, registerattributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Under the form's lock, sets bit 0 of register statusLSB, then reads register registr and
        /// writes the same value back.
        /// </summary>
        private void SetValuetoeeprom(Int32 registr)
        {
            System.Threading.Monitor.Enter(this);
            shortvalue = 1;
            // Bit 0 of register 2 is the EEPROM-write enable named in the statusLSB comment, set
            // before the rewrite that follows.
            SetMaskValue(1, 1, statusLSB);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            Int64 eepromvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            if ((attributes.Quality & RuntimeValueQuality.CommunicationError) != RuntimeValueQuality.CommunicationError)
            {
                // The value written is the one just read, so the register contents do not change.
                mStatus.SetInt64Value(ValueSelection.NewValue, eepromvalue, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }

        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double controlvalue = Convert.ToDouble(control.Text);
                if ((controlvalue >= min) && (controlvalue <= max))
                {
                    if (pos == "MSB") {
                        // Convert.ToInt64 rounds to the nearest integer, with halves going to the
                        // even one. Example: "25" gives 25 << 8 = 6400 = 0x1900, written under
                        // mask 0xFF00 so the low byte is kept; "21.5" becomes 22.
                        shortvalue = (UInt16)(Convert.ToInt64(controlvalue) << 8);
                        SetMaskValue(0xFF00, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // The low byte uses mask 0xFF, so the high byte of the register is kept.
                        shortvalue = (UInt16)Convert.ToInt64(controlvalue);
                        SetMaskValue(0xFF, shortvalue, reg - 1);
                    }
                    else
                    {
                        // Mask 0xFFFF replaces the whole register.
                        shortvalue = (UInt16)Convert.ToInt64(controlvalue);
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
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Out of range: the box goes back to the last accepted text.
                    control.Text = lastvalue;
                }   
            }
            catch (Exception)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            } 
        }

        /// <summary>
        /// Chooses the channel by the type string in FormMain.COMCHANNEL for this channel index.
        /// "TCP" and "TCPGate" both take the channel from mTCPChannel, and only the serial case
        /// disables the web settings menu item. The last line sets the Modbus telegram time limit
        /// from FormTransferChannel.timeout, in milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // MODBUS serial
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
                webSettingsToolStripMenuItem.Enabled = false;
            }
            // MODBUS TCP
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            // MODBUS TCP_GATE
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private IContainer components = null;

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal. InitializeComponent
        /// runs before the driver is built because the serial branch disables a menu item that must
        /// already exist.
        /// </summary>
        public FormUIxxxBL_fw_0204(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            
            InitializeComponent();

            CreateAndOpenChannelAndDriver();

        }

        /// <summary>
        /// Creates a new variable for one holding register on each call and replaces mStatus and
        /// mStatusItem with it. Reads use ReadHoldingRegisters and writes use
        /// WritePresetHoldingReg, both at the same address with quantity 1. The item is registered
        /// with mDriver before callers update or write it.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
            ModbusHWAddress itemaddress = new ModbusHWAddress();

            // The station number is realadresamoduluUI; Convert.ToByte throws OverflowException
            // outside 0..255.
            itemaddress.StationNumber = Convert.ToByte(realadresamoduluUI);
            itemaddress.AnalogType = AnalogType.Holding;
            itemaddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            itemaddress.ReadStartingAddress = registr;
            itemaddress.ReadQuantityInputs = 1;
            itemaddress.WriteStartingAddress = registr;
            itemaddress.WriteFunctionCode = FunctionCode.WritePresetHoldingReg;
            // Register the variables by sending them to the driver
            mStatus.CommunicationParameters = itemaddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList variablesToRegister = new UpdaterItemsList();
            variablesToRegister.Add(mStatusItem);
            mDriver.RegisterData(variablesToRegister);
        }

        /// <summary>
        /// Creates length variables for consecutive registers startadress .. startadress+length-1.
        /// mStatus is an extra item with the same address as element 0, so its read spans the whole
        /// block. The callers that follow call UpdateItem on mStatusItem alone and then take values
        /// from m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];       
            UpdaterItemsList variablesToRegisterMain = new UpdaterItemsList();
            for (Int32 i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);
                ModbusHWAddress m100address = new ModbusHWAddress();
                m100address.StationNumber = Convert.ToByte(realadresamoduluUI);
                m100address.AnalogType = AnalogType.Holding;
                m100address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                m100address.ReadStartingAddress = startadress + i;
                // Item i reads from its own register to the block end. Example: startadress 213,
                // length 2 gives mStatus and element 0 reading 213 with quantity 2, and element 1
                // reading 214 with quantity 1.
                m100address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = m100address;
                    mStatusItem = new UpdaterItem(mStatus);
                    variablesToRegisterMain.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = m100address;
                UpdaterItem m100mStatusItem = new UpdaterItem(m100Variables[i]);

                variablesToRegisterMain.Add(m100mStatusItem);
            }
            mDriver.RegisterData(variablesToRegisterMain);
        }

        /// <summary>
        /// Runs all reads in a fixed order with allowwrite false, and sets it back to true only
        /// after the last read.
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

            // The initialization group stays usable only while the polled station address is 0 or
            // 1.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Shows a 32-bit serial number from registers 213 and 214, low word first. Example: 213 =
        /// 2 and 214 = 1 give 2 + (1 &lt;&lt; 16) = 65538.
        /// </summary>
        private void readserial()
        {
            CreateAndRegisterVariables100(213, 2);
            mDriver.UpdateItem(mStatusItem);

            Int64 A1 = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            Int64 A2 = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);

            PictureSerialNumber.Text = " " + Convert.ToString(A1 + (A2 << 16));
        }

        /// <summary>
        /// Reads register 1 as the firmware number. On a communication error it shows a message,
        /// marks the box red and returns before the supported-version check.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmwhar = (int)m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            if ((attributes.Quality & RuntimeValueQuality.CommunicationError) == RuntimeValueQuality.CommunicationError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(firmwhar))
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
            // Shows decimal and hex together; for example 204 shows as "204 (CC)".
            TbFirmwareHex.Text = Convert.ToString(firmwhar) + " (" + string.Format("{0:X}", firmwhar) + ")";
        }

        /// <summary>
        /// Reads register 0 as the module id. showcontrol first sets visibility from its feature
        /// tables, then the branches below hide more for particular ids. For an id not listed here,
        /// only the id box turns red, and the result of showcontrol stands.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = SystemColors.Control;
            // The cast keeps the low 16 bits of the id for the table lookups in showcontrol.
            showcontrol((UInt16)longvalue);

            // Modcom_K1
            if (longvalue == 2304)
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                tabControl1.TabPages.Remove(TPDigital);
            }

            // Modcom_K2
            else if (longvalue == 2305)
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                tabControl1.TabPages.Remove(TPDigital);
            }

            // Modcom_K3
            else if (longvalue == 2306)
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                Panel_DO2.Hide();
                PanelDO2.Hide();
            }

            // Modcom_K50
            else if (longvalue == 2336)
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
            }

            // Modcom_A1
            else if (longvalue == 2385)
            {
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                tabControl1.TabPages.Remove(TPDigital);
            }

            // Modcom_A2
            else if (longvalue == 2386)
            {
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                Panel_DO2.Hide();
                PanelDO2.Hide();
            }

            // Modcom_A50
            else if (longvalue == 2389)
            {
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
            }

            // Modcom_EMPIR1
            else if (longvalue == 2455)
            {
                // For this id, nothing beyond what showcontrol decided is hidden.
                return;
            }

            // Modcom_EMPIR2
            else if (longvalue == 2456)
            {
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
            }

            // Modcom_EMPIR3
            else if (longvalue == 2457)
            {
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                tabControl1.TabPages.Remove(TPDigital);
            }

            else
            {
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Shows or hides panels by whether id appears in each table, and later blocks can undo
        /// earlier ones. DO2 panels end up visible only when id is in both d2 and di1, because the
        /// digital-input else branch hides them again. Gb_Digital_DigitalOutputs stays visible if
        /// id is in dio or d2, while Gbox_Digital is never hidden here. Tab pages removed here are
        /// not added back.
        /// </summary>
        private void showcontrol(ushort id)
        {
            ushort[] pushleds = { 0x0200, 0x0201, 0x0202, 0x0220, 0x0241, 0x0242, 0x0245, 0x0601, 0x0602, 0x0620, 0x0641, 0x0642, 0x0645, 0x0701, 0x0702, 0x0720, 0x0741, 0x0742, 0x0745 };
            ushort[] rtc = { 0x0202, 0x0220, 0x0242, 0x0245, 0x0252, 0x0255, 0x0262, 0x0265, 0x0272, 0x0275, 0x0282, 0x0285, 0x0602, 0x0620, 0x0642, 0x0645, 0x0652, 0x0655, 0x0662, 0x0665, 0x0672, 0x0675, 0x0682, 0x0685, 0x0702, 0x0720, 0x0742, 0x0745, 0x0752, 0x0755, 0x0762, 0x0765, 0x0772, 0x0775, 0x0782, 0x0785, 0x1220, 0x1245 };
            ushort[] rh = { 0x0241, 0x0242, 0x0245, 0x0261, 0x0262, 0x0265, 0x0281, 0x0282, 0x0285, 0x0641, 0x0642, 0x0645, 0x0661, 0x0662, 0x0665, 0x0681, 0x0682, 0x0685, 0x0741, 0x0742, 0x0745, 0x0761, 0x0762, 0x0765, 0x0781, 0x0782, 0x0785 };
            ushort[] dio = { 0x0202, 0x0220, 0x0242, 0x0245, 0x0252, 0x0255, 0x0262, 0x0265, 0x0272, 0x0275, 0x0282, 0x0285, 0x0602, 0x0620, 0x0642, 0x0645, 0x0652, 0x0655, 0x0662, 0x0665, 0x0672, 0x0675, 0x0682, 0x0685, 0x0702, 0x0720, 0x0742, 0x0745, 0x0752, 0x0755, 0x0762, 0x0765, 0x0772, 0x0775, 0x0782, 0x0785, 0x1201, 0x1220, 0x1241, 0x1245 };
            ushort[] d2 = { 0x0220, 0x0245, 0x0255, 0x0265, 0x0275, 0x0285, 0x0620, 0x0645, 0x0655, 0x0665, 0x0675, 0x0685, 0x0720, 0x0745, 0x0755, 0x0765, 0x0775, 0x0785, 0x1201, 0x1220, 0x1241, 0x1245 };
            ushort[] di1 = { 0x0202, 0x0220, 0x0245, 0x0255, 0x0265, 0x0272, 0x0275, 0x0285, 0x0620, 0x0645, 0x0655, 0x0665, 0x0675, 0x0685, 0x0720, 0x0745, 0x0755, 0x0765, 0x0775, 0x0785, 0x1201, 0x1220, 0x1241, 0x1245 };
            ushort[] d1 = { 0x1201, 0x1220, 0x1241, 0x1245 };

            // PushButton and Latch
            if (pushleds.Contains(id))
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

            // RTC
            if (rtc.Contains(id))
            {
                GboxRTC.Show();
            }
            else
            {
                GboxRTC.Hide();
                // Without RTC support the TPTPG tab page is removed from the tab control.
                tabControl1.TabPages.Remove(TPTPG);
            }

            // HumiditT
            if (rh.Contains(id))
            {
                GbHumidity.Show();
                GboxRH.Show();
            }
            else
            {
                GbHumidity.Hide();
                GboxRH.Hide();
            }

            // DigitalOutput 1
            if (dio.Contains(id))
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
                Gb_Digital_DigitalOutputs.Hide();
            }

            // DigitalOutput 2
            if (d2.Contains(id))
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
                if (!dio.Contains(id))
                {
                    Gb_Digital_DigitalOutputs.Hide();
                }
            }

            // DigitalInput
            if (di1.Contains(id))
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
            }

            // Gears (D1 / D2 DI1 DI2)
            if (d1.Contains(id))
            {
                Gbox_Digital.Show();
                Panel_DI2.Hide();
                PanelLatchDI2.Hide();
            }
            else
            {
                try
                {
                    // Removes whichever page is 14th at this point, after any earlier removals
                    // have shifted the pages. If fewer pages remain, the out-of-range exception is
                    // swallowed.
                    tabControl1.TabPages.RemoveAt(13);

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reads registers 2 and 3. The device address is the low byte of register 3; bit 0x0100 of
        /// register 2 marks the device as being in INIT (yellow). Otherwise the box turns red when
        /// the address read differs from realadresamoduluUI, the station being polled. Example:
        /// register 3 = 0x0D05 gives address 5.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 A0 = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            Int64 A1 = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);

            readadresamoduluUI = Convert.ToInt32(A1 & 0xFF);

            if ((A0 & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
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
        /// Decodes the high byte of register 3 as a baud-rate code. Example: 0x0D05 gives (0x0D05
        /// &amp; 0xFF00) &gt;&gt; 8 = 13, shown as 9600. A code outside 10..17 leaves the text as
        /// it was and marks the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            switch (br)
            {
                case 10: CbBaudrate.Text = "1200"; break;
                case 11: CbBaudrate.Text = "2400"; break;
                case 12: CbBaudrate.Text = "4800"; break;
                case 13: CbBaudrate.Text = "9600"; break;
                case 14: CbBaudrate.Text = "19200"; break;
                case 15: CbBaudrate.Text = "38400"; break;
                case 16: CbBaudrate.Text = "57600"; break;
                case 17: CbBaudrate.Text = "115200"; break;
                default: CbBaudrate.BackColor = Color.Red; break;
            }
        }

        /// <summary>
        /// Sizes the form and sets control visibility by FormMain.programuser. Any value other than
        /// "lite", "service" or "user" leaves the designer settings unchanged.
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
        /// Reading the settings pages comes down to the temperature tab.
        /// </summary>
        private void readnastaveni()
        {
            readTPTemperature();
        }

        /// <summary>
        /// Stops ReadingTimer for the whole sequence and restarts it at the end. DoEvents repaints
        /// the button text before the UI thread blocks. The loop makes up to 3 attempts: set the
        /// EEPROM-enable bit in register statusLSB, wait, read register statusMSB, wait, and test
        /// bit 9 (value 512) as confirmation. A failed attempt waits once more, so three failures
        /// block for about nine timeouts.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            BtWriteAllToEeprom.Text = "Writing...";
            Application.DoEvents();
            bool written = false;
            for (Int32 i = 0; i < 3; i++)
            {
                SetMaskValue(1, 1, statusLSB);
                Thread.Sleep(FormTransferChannel.timeout);
                CreateAndRegisterVariables100(statusMSB, 1);
                mDriver.UpdateItem(mStatusItem);
                Thread.Sleep(FormTransferChannel.timeout);
                longvalue = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
                if ((longvalue & 512) > 0)
                {
                    // Mask 0 and value 0 make SetMaskValue write register 3 back unchanged after a
                    // confirmed store.
                    SetMaskValue(0, 0, 3);
                    Thread.Sleep(FormTransferChannel.timeout);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    written = true;
                    break;

                }
                Thread.Sleep(FormTransferChannel.timeout);
            }

            // All three attempts ended without bit 9 set.
            if (!written)
            {
                string messageError = "Cannot write to EEPROM!";
                string captionError = "Writing to EEPROM finished";
                MessageBoxButtons buttonsError = MessageBoxButtons.OK;
                DialogResult resultError;
                resultError = MessageBox.Show(messageError, captionError, buttonsError);
            }

            BtWriteAllToEeprom.Text = "Write all to eeprom";
            Application.DoEvents();
            ReadingTimer.Enabled = true;
        }

    }
}
