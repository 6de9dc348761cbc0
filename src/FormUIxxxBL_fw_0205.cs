/*
 * Windows Forms dialog that reads and writes the holding registers of one Modbus station through a
 * driver bound to the channel the caller selected. The constructor builds the driver; every later
 * read or write first rebuilds communication variables with CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, then calls UpdateItem and reads the result, or changes the value
 * and calls WriteItem. mStatus, mStatusItem, m100Variables, attributes and longvalue are shared
 * fields that each of these calls overwrites, so reads and writes must run one after another.
 * readsettings fills the form from a fixed sequence of reads, and writealltoeeprom sets a register
 * bit and polls for a confirmation bit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0205 : Form
	{
        #region Deklarace promennych
        /// <summary>
        /// Holding register numbers used by the setters and readers below. Some names share one
        /// number (statusLSB and statusMSB, rtchodiny and rtcden, for example), so they address the
        /// same register. A few of them are mutable fields rather than const.
        /// </summary>
        const int statusLSB = 2;
        const int statusMSB = 2;
        const int serialportsettings = 4;
        const int relay = 6;
        const int latchenable = 6;
        const int settemp = 10;
        const int setdaytemp = 11;
        const int setnighttemp = 12;
        const int setoutsidetemp = 13;
        const int setdhwtemp = 14;
        const int setheatingcurve = 15;
        const int setrh = 17;
        const int setpresencemode = 19;
        const int setdaynightmode = 19;
        const int setfanmode = 20;
        const int settings = 22;
        const int latchstate = 23;
        const int relaystate = 24;
        const int relaystartenable = 25;
        const int relaystart = 25;
        const int mintemp = 26;
        const int maxtemp = 27;
        const int minoutsidetemp = 28;
        const int maxoutsidetemp = 29;
        const int mindhwtemp = 30;
        const int maxdhwtemp = 31;
        const int corrtemp = 32;
        const int minrh = 33;
        const int maxrh = 34;
        const int corrh = 35;
        const int minremote0 = 36;
        const int maxremote0 = 37;
        const int minremote1 = 38;
        const int maxremote1 = 39;
        int minremote2 = 40;
        int maxremote2 = 41;
        int minremote3 = 42;
        int maxremote3 = 43;
        const int minremote4 = 44;
        const int maxremote4 = 45;
        const int decplaces1 = 48;
        const int decplaces2 = 49;
        const int decplaces3 = 50;
        int decplaces4 = 51;
        int decplaces5 = 52;
        const int decplaces6 = 53;
        const int decplaces7 = 54;
        const int step1 = 56;
        const int step2 = 57;
        int step3 = 58;
        const int step4 = 59;
        const int mbtimeout = 60;
        const int showmode = 61;
        const int showtime = 62;
        const int editreturntime = 62;
        const int instantedit = 63;
        const int quckeditmodenumber = 63;
        const int longpushtime = 64;
        const int allowedoperationmodes = 65;
        const int presencemodeeditmask = 66;
        const int daynightmodeeditmask = 66;
        const int fanmodeeditmask = 67;
        const int remotelocalsymbols0 = 70;
        const int remotelocalsymbols1 = 71;
        const int remotelocalsymbols2 = 72;
        const int displaysymbols0 = 73;
        const int displaysymbols1 = 74;
        const int displaysymbols2 = 75;
        const int rtcsekundy = 76;
        const int rtchodiny = 77;
        const int rtcden = 77;
        const int rtcdatum = 78;
        const int rtcmesic = 78;
        const int rtcrok = 79;
        const int remote0 = 80;
        const int remote0symbols0 = 81;
        const int remote0symbols1 = 82;
        const int remote0symbols2 = 83;
        const int remote1 = 84;
        const int remote1symbols0 = 85;
        const int remote1symbols1 = 86;
        const int remote1symbols2 = 87;
        int remote2 = 88;
        const int remote2symbols0 = 89;
        const int remote2symbols1 = 90;
        const int remote2symbols2 = 91;
        int remote3 = 92;
        const int remote3symbols0 = 93;
        const int remote3symbols1 = 94;
        const int remote3symbols2 = 95;
        const int remote4 = 96;
        const int remote4symbols0 = 97;
        const int remote4symbols1 = 98;
        const int remote4symbols2 = 99;

        /// <summary>
        /// Firmware values that readfirmware marks as supported; it compares them against the raw
        /// content of register 1.
        /// </summary>
        List<int> fwlist = new List<int>() { 205 };
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Konstruktor
		/// <summary>
		/// Konstruktor
		/// </summary>

		public FormUIxxxBL_fw_0205(FormTransferChannel frmTransfer)
		{

            // The channel index comes from a static on FormTransferChannel, not from the
            // frmTransfer argument; CreateAndOpenChannelAndDriver uses it to index
            // FormMain.COMCHANNEL and the channel arrays.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;

			// Must run before CreateAndOpenChannelAndDriver, because that method disables
			// webSettingsToolStripMenuItem, which exists only after the designer code has run.
			InitializeComponent();

            CreateAndOpenChannelAndDriver();
		}
        #endregion
        #region SetValue
       /// <summary>
        /// set uint value
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {

            // Read-modify-write of a single register: the value is read, the bits in mask are
            // cleared, setvalue is ORed in, and the result is written back. Example: mask 0xFF00,
            // setvalue 0x1500 and a register holding 0x12AB give 0x00AB | 0x1500 = 0x15AB. Called
            // with mask 1, setvalue 1 and address 2, it sets bit 0 of register 2.
            this.CreateAndRegisterVariables(adress);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.longvalue = this.mStatus.GetInt64(0, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);

            // Bit 1 of the quality (value 2) marks a failed read. In that case nothing is written,
            // so a stale or empty value never overwrites the register.
            if ((((int)(this.attributes.Quality)) & (1 << 1)) == (1 << 1))
            {
                //Invalid quality!
                string messageBoxText = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                // Show MessageBox
                result = MessageBox.Show(messageBoxText, caption, button);
            }
            else
            {
                // Using ~mask on a long also clears every bit above bit 15 that lies outside the
                // mask. A mask of 0 leaves the value as read, so the call writes back the current
                // content unchanged.
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Output, this.longvalue, this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
                this.mDriver.WriteItem(this.mStatusItem);
            }

           }

        #region SetRelayValue
        /// <summary>
        /// Toggles the bits in mask within the relay register (6). If any masked bit is set, all
        /// masked bits are cleared; otherwise they are all set. Example: mask 0x0001 turns 0x0003
        /// into 0x0002. The lock on this keeps the read and the write together.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            Monitor.Enter(this);

            this.CreateAndRegisterVariables(relay);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long value = this.mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            if ((value & mask) > 0)
            {
                value &= ~mask;
            }
            else
            {
                value |= mask;
            }
            // On a failed read the toggled value is dropped silently. Unlike SetMaskValue, no
            // message is shown.
            if ((((int)(attributes.Quality)) & (1 << 1)) != (1 << 1))
            {
                this.mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Output, value, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
                this.mDriver.WriteItem(this.mStatusItem);
            }

            Monitor.Exit(this);
        }
        #endregion
        /// <summary>
        /// set value to register
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long value = this.mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            value = hodnota;
            this.mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Output, value, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            this.mDriver.WriteItem(this.mStatusItem);

            Monitor.Exit(this);
        }

        /// <summary>
        /// Sets bit 0 of register 2 through SetMaskValue, then reads register registr and writes
        /// the same value back if the read quality is good. Monitor locks are re-entrant, so the
        /// nested call runs under the same lock.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            Monitor.Enter(this);

            shortvalue = 1;
            SetMaskValue(1, 1, 2);

            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(this.mStatusItem);
            long value = this.mStatus.GetInt64(0, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            if ((((int)(attributes.Quality)) & (1 << 1)) != (1 << 1))
            {
                this.mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Output, value, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
                this.mDriver.WriteItem(this.mStatusItem);
            }

            Monitor.Exit(this);
        }

        #endregion
        #region Metody
        /// <summary>
        /// Validates a text box and writes its number into register reg - 1. pos "MSB" places the
        /// value in the high byte (mask 0xFF00), "LSB" in the low byte (mask 0x00FF), and any other
        /// string writes the whole word. Example: text "21" with pos MSB gives 21 &lt;&lt; 8 =
        /// 0x1500. min and max bound the value inclusively.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double value = System.Convert.ToDouble(control.Text);

                if (value >= min && value <= max)
                {
                    if (pos == "MSB")
                    {
                        // Convert.ToInt64 rounds fractional input to the nearest integer (ties to
                        // even), so 21.5 becomes 22 before the shift. The ushort cast keeps only
                        // the low 16 bits.
                        shortvalue = (ushort)(System.Convert.ToInt64(value) << 8);
                        SetMaskValue(65280, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        shortvalue = (ushort)System.Convert.ToInt64(value);
                        SetMaskValue(255, shortvalue, reg - 1);
                    }
                    else
                    {
                        shortvalue = (ushort)System.Convert.ToInt64(value);
                        SetMaskValue(65535, shortvalue, reg - 1);

                    }
                    // lastvalue remembers the last accepted text. Both rejection paths put it back
                    // into the control, and it is shared by every control that uses this method.
                    lastvalue = control.Text;
                }
                else
                {
                     string messageBoxText = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons button = MessageBoxButtons.OK;

                    DialogResult result;

                    // Show MessageBox
                    result = MessageBox.Show(messageBoxText, caption, button);
                    control.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string messageBoxText = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                // Show MessageBox
                result = MessageBox.Show(messageBoxText, caption, button);
                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// vytvoření a otevření kanálu a driveru
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // Picks the channel by the type string stored for this channel index. Serial uses the
            // serial channel array, while TCP and TCPGate both take the TCP channel array. Each
            // branch creates a new ModbusUpdateDriver and initialises it with null parameters.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = (ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel)FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
                // The web settings menu is disabled only for serial connections.
                webSettingsToolStripMenuItem.Enabled = false;
                
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = (ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);

            }
         

            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = (ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);


            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);

        }

        /// <summary>
        /// Create variables and register them to driver. 
        /// </summary>
        /// 
        private void CreateAndRegisterVariables(int registr)
        {
            //Client operates only one variable. The same communication variable object can be read/written in this
            //client application because variable read and variable updated is merged in one screen.

            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, System.Guid.Empty);

            //Configure its communication parameters. Only read parameters are specified because Read write variables are written
            //with the same Object Type, Station Number and Starting Address as they are read from.
            ModbusHWAddress address = new ModbusHWAddress();
            // The station number is realadresamoduluUI converted to a byte, so values outside
            // 0–255 throw here.
            address.StationNumber = Convert.ToByte(realadresamoduluUI);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            address.ReadStartingAddress = registr;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = registr;
            // Reads use function ReadHoldingRegisters and writes use WriteMultipleHoldingRegisters
            // at the same address, with a quantity of one register.
            address.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;

            this.mStatus.CommunicationParameters = address;

            //Create updater item enabling concrete Variable to be updated/written.
            this.mStatusItem = new UpdaterItem(this.mStatus);

            //Create updates list and add item to it.
            UpdaterItemsList updaterItemsInList = new UpdaterItemsList();
            updaterItemsInList.Add(this.mStatusItem);

            //Register Variables to the driver. Data Updates will be performed automatically after this call.
            this.mDriver.RegisterData(updaterItemsInList);
        }

        /// <summary>
        /// Builds length variables for consecutive registers starting at startadress. Variable i
        /// reads from startadress + i with quantity length - i. mStatus gets the same address as
        /// variable 0 and is put first in the list, so callers run UpdateItem on mStatusItem and
        /// then read the values from m100Variables. Example: (213, 2) gives variable 0 at 213 with
        /// quantity 2 and variable 1 at 214 with quantity 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updaterItemsInList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, System.Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0, System.Guid.Empty);


                //Configure its communication parameters. Only read parameters are specified because Read write variables are written
                //with the same Object Type, Station Number and Starting Address as they are read from.
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(realadresamoduluUI);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;

                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;

                    //Create updater item enabling concrete Variable to be updated/written.
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    updaterItemsInList.Add(this.mStatusItem);
                }
                m100Variables[i].CommunicationParameters = address;

                UpdaterItem test = new UpdaterItem(m100Variables[i]);
                updaterItemsInList.Add(test);




            }
            //Register Variables to the driver. Data Updates will be performed automatically after this call.
            this.mDriver.RegisterData(updaterItemsInList);
        }
        #endregion

        #region Navaznost na ostatni formy

        /// <summary>
        /// allowwrite stays false for the whole read sequence and becomes true only at the end.
        /// readaddress sets readadresamoduluUI before the final check. Initialisation is disabled
        /// when the station address is above 1.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            this.readserial();
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void readserial()
        {
            // The serial number spans registers 213 and 214, with the second register as the high
            // word. Example: 0x1234 and 0x0001 give 4660 + 65536 = 70196.
            this.CreateAndRegisterVariables100(213, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            ulong firstserialvalue = (ulong)this.m100Variables[0].GetInt64(0, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            ulong secondserialvalue = (ulong)this.m100Variables[1].GetInt64(0, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            PictureSerialNumber.Text = " " + Convert.ToString(firstserialvalue + ((ulong)secondserialvalue << 16));
        }

        private void readfirmware()
        {
            
            // The firmware number sits in register 1. On a read error the method shows a message,
            // marks the box red and returns without the supported-version check.
            this.CreateAndRegisterVariables100(1, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            int firmwareValue = (int)this.m100Variables[0].GetInt64(0, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            if ((((int)(this.attributes.Quality)) & (1 << 1)) == (1 << 1))
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (fwlist.Contains(firmwareValue))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string messageBoxText = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                // Show MessageBox
                result = MessageBox.Show(messageBoxText, caption, button);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // The box shows the decimal value followed by its hex form. For example, 205 is shown
            // as "205 (CD)".
            TbFirmwareHex.Text = Convert.ToString(firmwareValue) + " (" + string.Format("{0:X}", firmwareValue) + ")";

            

        }

        private void readmodule()
        {
            // Register 0 holds the module id. showcontrol first sets panel visibility from the id
            // groups, and the chain below then hides further controls for specific ids. Id 0x0997
            // returns right after showcontrol, and any id not listed is marked red.
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            longvalue = this.m100Variables[0].GetInt64(0, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            TbModulHexa.Text = Convert.ToString(this.longvalue) + " (" + string.Format("{0:X}", this.longvalue) + ")";


            string[] nazev = this.Text.Split('(');
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            showcontrol((ushort)longvalue);

           
            if (longvalue == 0x0900)
            {
                GbCO2.Hide();
                 tabControl1.TabPages.Remove(TPCO2);
                 Panel_DO1.Hide();
                 Panel_DO2.Hide();
                 Panel_DI1.Hide();
                 Panel_DI2.Hide();
                 tabControl1.TabPages.Remove(TPDigital);
            }
            else if (longvalue == 0x0901)
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                tabControl1.TabPages.Remove(TPDigital);
            }
            else if (longvalue == 0x0902)
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                Panel_DO2.Hide();
                PanelDO2.Hide();
             
            }
            else if (longvalue == 0x0920)
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
            }
            else if (longvalue == 0x0951)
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
            else if (longvalue == 0x0952)
            {
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                Panel_DO2.Hide();
                PanelDO2.Hide();
            }
            else if (longvalue == 0x0955)
            {
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
            }
            else if (longvalue == 0x0997)
            {
                return;
            }
            else if (longvalue == 0x0998)
            {
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
            }
            else if (longvalue == 0x0999)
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
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Each array lists the module ids that have one feature group. For every group, the
        /// matching controls are shown when id is listed and hidden otherwise. The local relay
        /// array hides the class constant of the same name inside this method.
        /// </summary>
        private void showcontrol(ushort id)
        {
            ushort[] push = new ushort[] { 0x0900, 0x0901, 0x0902, 0x0920, 0x0997, 0x0999 };
            ushort[] calendar = new ushort[] { 0x0902, 0x0920, 0x0952, 0x0955 };
            ushort[] relay = new ushort[] { 0x0902, 0x0920, 0x0952, 0x0955, 0x0997, 0x0998 };
            ushort[] latch = new ushort[] { 0x0920, 0x0955, 0x0997, 0x0998 };
            ushort[] pinversion = new ushort[] { 0x0902, 0x0920, 0x0952, 0x0955, 0x0997, 0x0998 };
            ushort[] antilegionella = new ushort[] { 0x0902, 0x0920, 0x0952 };
            

            if (push.Contains(id))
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
            if (calendar.Contains(id))
            {
                GboxRTC.Show();
            }
            else
            {
                GboxRTC.Hide();
                // Ids without the calendar feature also lose the TPTPG tab page. Removing a page
                // that is already gone leaves the collection unchanged.
                tabControl1.TabPages.Remove(TPTPG);
            }
            if (relay.Contains(id))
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

            if (latch.Contains(id))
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

            if (pinversion.Contains(id))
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
                // For ids outside pinversion, this branch also hides the second output panels.
                // Every id in latch is also in pinversion, so the latch branch above is never
                // overridden here.
                Panel_DO2.Hide();
                PanelDO2.Hide();
            }

                
           
        }

        private void readaddress()
        {
            // Reads registers 2 and 3. Bit 8 of register 2 marks initialisation mode, and the low
            // byte of register 3 is the address stored in the module. Example: register 3 = 0x0D05
            // gives address 5.
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long address = m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            long value = m100Variables[1].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);

            readadresamoduluUI = Convert.ToInt32((value & 0x00ff));
            if ((address & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // A red address box means the stored address differs from the station address this
                // form talks to (realadresamoduluUI).
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }
        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            // The baudrate code is the high byte of register 3, and codes 10 to 17 map to 1200
            // through 115200. Example: 0x0D05 gives code 13, shown as 9600. Any other code leaves
            // the text unchanged and marks the box red.
            br = Convert.ToInt16((longvalue & 0xff00) >> 8);
            if (br == 10)
                CbBaudrate.Text = "1200";
            else if (br == 11)
                CbBaudrate.Text = "2400";
            else if (br == 12)
                CbBaudrate.Text = "4800";
            else if (br == 13)
                CbBaudrate.Text = "9600";
            else if (br == 14)
                CbBaudrate.Text = "19200";
            else if (br == 15)
                CbBaudrate.Text = "38400";
            else if (br == 16)
                CbBaudrate.Text = "57600";
            else if (br == 17)
                CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        private void readusermode()
        {
            
            // The form size and visible controls depend on the user level in FormMain.programuser:
            // "lite" shows the smallest set, "user" hides only initialisation, and "service" shows
            // everything. Any other string changes nothing.
            if (FormMain.programuser == "lite")
            {
                this.ChangeFormSize(310, 465);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(760, 590);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                tabControl1.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                this.ChangeFormSize(760, 465);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            }
        }
        
        #region OkenniClassicka
        private void readnastaveni()
        {
            this.readTPTemperature();
        }
        #endregion
        /// <summary>
        /// Up to three attempts: set bit 0 of register 2, wait one timeout, read register 2 back,
        /// and check bit 9 (2 * 256 = 512). When bit 9 is set, register 3 is written back unchanged
        /// through a zero mask and success is reported. The reading timer is stopped for the whole
        /// sequence so its reads do not interleave with these.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            BtWriteAllToEeprom.Text = "Writing...";
            // DoEvents lets the button show "Writing..." before the blocking sleeps begin.
            Application.DoEvents();
            bool written = false;
            for (int i = 0; i < 3; i++)
            {
                this.SetMaskValue(1, 1, 2);
                Thread.Sleep(FormTransferChannel.timeout);
                this.CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(this.mStatusItem);
                Thread.Sleep(FormTransferChannel.timeout);
                longvalue = m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
                if ((longvalue & (2 * 256)) > 0)
                {
                    this.SetMaskValue(0, 0, 3);
                    Thread.Sleep(FormTransferChannel.timeout);
                   string messageBoxText = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons button = MessageBoxButtons.OK;

                    DialogResult result;

                    // Show MessageBox
                    result = MessageBox.Show(messageBoxText, caption, button);
                    written = true;
                    break;
                }
                else
                {
                    Thread.Sleep(FormTransferChannel.timeout);
                    continue;
                }
            }
            // A failure message appears only after all three attempts end without bit 9 set.
            if (!written)
            {
                string messageboxText = "Cannot write to EEPROM!";
                string captioncom = "Writing to EEPROM finished";
                MessageBoxButtons buttoncom = MessageBoxButtons.OK;

                DialogResult resultcom;

                // Show MessageBox
                resultcom = MessageBox.Show(messageboxText, captioncom, buttoncom);
            }
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            Application.DoEvents();
            // The timer is re-enabled on both the success and the failure path.
            ReadingTimer.Enabled = true;
        }
        #endregion
    }
}
