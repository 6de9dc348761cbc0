/*
 * Reads and writes the holding registers of one Modbus station through an RcWare SCADA Modbus
 * driver, and shows the results in a Windows Forms dialog. The constructor builds the driver for
 * the selected channel. Every later read or write first rebuilds the shared mStatus/mStatusItem
 * (and, for blocks, m100Variables) with CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, then calls UpdateItem or WriteItem on mStatusItem. readsettings
 * runs the register readers in a fixed order to fill the controls. The Set* helpers do
 * read-modify-write updates on single registers, and writealltoeeprom sends a store command and
 * polls for its completion flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0206 : Form
    {

        /// <summary>
        /// Register numbers of the device settings. Several entries share a number
        /// (statusLSB/statusMSB, relay/latchenable, showtime/editreturntime, rtchodiny/rtcden and
        /// others), so those settings live in different bytes or bits of one register. A number
        /// passed to SetValueFromControl is reduced by one before it is addressed; SetRelayValue
        /// uses relay as given.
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
        /// readfirmware compares the value of register 1 against this list and colours the firmware
        /// box green on a match and red otherwise.
        /// </summary>
        List<int> fwlist = new List<int> { 206 };         //supported firmware
        /// <summary>
        /// readmodule compares the value of register 0 against this list. The ids are written in
        /// decimal, while showcontrol lists the same kind of ids in hex; for example 2304 is
        /// 0x0900. An id missing from the list is only marked red, and showcontrol still runs for
        /// it.
        /// </summary>
        List<long> idlist = new List<long> { 2304, 2305, 2306, 2336, 2385, 2304, 2386, 2389, 2455, 2456, 2457, 662, 663, 664, 665 }; //supported hw id

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// channel is taken from the static FormTransferChannel.kanal before the driver is built,
        /// because CreateAndOpenChannelAndDriver indexes COMCHANNEL and the channel arrays with it.
        /// InitializeComponent must run first because the serial branch disables a menu item.
        /// </summary>
        public FormUIxxxBL_fw_0206(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of register adress, which is used as given with no offset. The current
        /// value is read into the shared longvalue and attributes, the bits in mask are cleared,
        /// and setvalue is ORed in. Example: register 0x1234, mask 0x00ff, setvalue 0x0056 gives
        /// 0x1200, then 0x1256. Any bits of setvalue outside mask are also set. If the read quality
        /// is Bad, a message is shown and nothing is written.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            if ((attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad) != ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad)
            {
                longvalue = longvalue & ~mask;
                longvalue = longvalue | setvalue;
                mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WriteValue, longvalue, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
                mDriver.WriteItem(mStatusItem);
            }
            else
            {
                string zprava, caption;
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                zprava = "Set error!";
                caption = "Set error!";
                result = MessageBox.Show(zprava, caption, buttons);

            }
        }
        /// <summary>
        /// Toggles the bits in mask in the relay register: if any of them is set they are all
        /// cleared, otherwise they are all set. As in SetMaskValue, nothing is written after a
        /// failed read.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // Locks on the form because every register access replaces the shared mStatus and
            // mStatusItem fields; SetValue and SetValuetoeeprom take the same lock.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            long hodnota = mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            // The test is on any bit of mask. Example: value 0x05 with mask 0x06 gives 0x04, which
            // is above zero, so the result is 0x05 & ~0x06 = 0x01.
            if ((hodnota & mask) > 0)
            {
                hodnota &= ~mask;
            }
            else
            {
                hodnota |= mask;
            }
            if ((attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad) != ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad)
            {
                mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WriteValue, hodnota, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Writes hodnota as the whole value of register registr. The read beforehand registers the
        /// item and fills the attributes object that is passed back to SetInt64Value; the value it
        /// returns is replaced by hodnota.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            long hodnotaStatus = mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            hodnotaStatus = hodnota;
            mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WriteValue, hodnotaStatus, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// First sets bit 0 of register 2 through SetMaskValue, which is the same bit
        /// writealltoeeprom uses as its store command. It then reads register registr and, if the
        /// read quality is not Bad, writes the same value back unchanged.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            System.Threading.Monitor.Enter(this);
            shortvalue = 0x0001;
            SetMaskValue(1, 1, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            long hodnotaStatus = mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            if ((attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad) != ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad)
            {
                mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WriteValue, hodnotaStatus, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Parses the control text as a double with the current culture and accepts it only within
        /// min..max inclusive. pos selects the byte that is written into register reg - 1. Example:
        /// text "21" with "MSB" gives 21 &lt;&lt; 8 = 0x1500 under mask 0xff00. Text "21.6" passes
        /// the range check and is rounded by Convert.ToInt64 to 22. Any pos other than "MSB" or
        /// "LSB" writes the whole 16-bit word.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double hodnota = Convert.ToDouble(control.Text);
                if (hodnota >= min && hodnota <= max)
                {
                    if (pos == "MSB")
                    {
                        shortvalue = (ushort)(Convert.ToInt64(hodnota) << 8);
                        SetMaskValue(0xff00, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        shortvalue = (ushort)Convert.ToInt64(hodnota);
                        SetMaskValue(0x00ff, shortvalue, reg - 1);
                    }
                    else
                    {
                        shortvalue = (ushort)Convert.ToInt64(hodnota);
                        SetMaskValue(0xffff, shortvalue, reg - 1);
                    }
                    // lastvalue is a single field shared by all controls. It keeps the last
                    // accepted text and is put back into whichever control is rejected next.
                    lastvalue = control.Text;

                }
                else
                {
                    string zprava, caption;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    zprava = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    result = MessageBox.Show(zprava, caption, buttons);
                    control.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string zprava, caption;
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                zprava = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                result = MessageBox.Show(zprava, caption, buttons);
                control.Text = lastvalue;
            }
        }
        #region suppport procedures

        /// <summary>
        /// Picks the channel object by the type string in COMCHANNEL[channel, 0]. "Serial" uses
        /// mSerialChannel; "TCP" and "TCPGate" both use mTCPChannel. Apart from the array used, the
        /// branches differ only in that serial disables the web settings menu item. The driver's
        /// telegram time limit is then set to FormTransferChannel.timeout milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
                webSettingsToolStripMenuItem.Enabled = false;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);

            }

            ((mDriver.DriverParameters as ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusDriverParameters).MaxTelegramDuration) = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);

        }
        /// <summary>
        /// Replaces mStatus and mStatusItem with a new variable for one holding register. The
        /// variable reads one register at registr and writes it with Write Multiple Registers. The
        /// station is realadresamoduluUI, which must fit in a byte or Convert.ToByte throws. Each
        /// call registers a new item with the driver, and callers then use mStatusItem for
        /// UpdateItem and WriteItem.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite);
            ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress hwa = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
            hwa.StationNumber = Convert.ToByte(realadresamoduluUI);
            hwa.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
            hwa.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadOutputHoldingRegisters;
            hwa.ReadStartingAddress = registr;
            hwa.ReadQuantityInputs = 1;
            hwa.WriteStartingAddress = registr;
            hwa.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = hwa;
            mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
            ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList items = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
            items.Add(mStatusItem);
            mDriver.RegisterData(items);
        }


        /// <summary>
        /// Builds length variables for consecutive registers from startadress. Entry i reads from
        /// startadress + i with quantity length - i. mStatus is given the same address object as
        /// entry 0, so it covers the whole block. Callers update only mStatusItem and then read
        /// every m100Variables entry, so they rely on that one request for the block. Example:
        /// (213, 2) makes entry 0 at 213 with quantity 2 and entry 1 at 214 with quantity 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[length];
            ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList items = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite);
                }
                m100Variables[i] = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable(i.ToString(), "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite);
                ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress hwa = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
                hwa.StationNumber = Convert.ToByte(realadresamoduluUI);
                hwa.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
                hwa.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadOutputHoldingRegisters;
                hwa.ReadStartingAddress = startadress + i;
                hwa.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwa;
                    mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
                    items.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = hwa;
                ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem statusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(m100Variables[i]);
                items.Add(statusItem);
            }
            mDriver.RegisterData(items);
        }
       
        #endregion

        /// <summary>
        /// allowwrite is false while the readers fill the controls and becomes true only after all
        /// of them have run. readaddress must follow readmodule here, because showcontrol has
        /// already chosen the visible panels by then.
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

            // The initialization group is disabled only for station addresses above 1; for 0 and 1
            // its Enabled state is left as it was.
            if (realadresamoduluUI > 1)

            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Registers 213 and 214 hold the serial number with the low word first. Example: 0x0001
        /// and 0x0002 give 0x0001 + (0x0002 &lt;&lt; 16) = 131073.
        /// </summary>
        private void readserial()
        {

            CreateAndRegisterVariables100(213, 2);
            mDriver.UpdateItem(mStatusItem);
            long sn0 = m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            long sn1 = m100Variables[1].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            PictureSerialNumber.Text = " " + Convert.ToString(sn0 + (sn1 << 16));
        }
        /// <summary>
        /// Reads register 1. A Bad quality shows an error and returns before the fwlist check.
        /// Otherwise the value is shown in decimal and in hex; for example 206 is shown as "206
        /// (CE)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            if ((attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");

            }
            else
            {
                string zprava, caption;
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                zprava = "Unsupported version of firmware! Some functions may not be available.";
                caption = "Unsupported version of firmware!";
                result = MessageBox.Show(zprava, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");

            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";


        }
        /// <summary>
        /// Reads register 0. The {0:X} format adds no padding, so 2304 is shown as "2304 (900)".
        /// showcontrol receives the low 16 bits through the ushort cast, and it runs whether or not
        /// the id is in idlist.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            showcontrol((ushort)longvalue);
            if (!idlist.Contains(longvalue))
            {
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbModulHexa, "Module unsupported");
            }
        }
        /// <summary>
        /// Shows or hides panels by checking id against each owner group in turn, and a later check
        /// can undo an earlier one. Example with 0x0900: the pushbutton group shows GboxDI. RTC
        /// fails, so TPTPG is removed. The DI check fails, so the DI panels and Gbox_Digital are
        /// hidden, but GboxDI stays because the id is a pushbutton owner. CO2 fails, so TPCO2 is
        /// removed, and TPBL stays. Removed tab pages are never re-added here.
        /// </summary>
        private void showcontrol(ushort id)
        {
            #region HWowners

            ushort[] PUSHBUTTONuzivatele = { 0x0900, 0x0901, 0x0902, 0x0920, 0x0997, 0x0999 };//module que vlastni push_button
            ushort[] RTCknoflikueuzivatele = { 0x0902, 0x0920, 0x0952, 0x0955 };//knoflíky co vlstní RTC clock
            ushort[] DOURPstatusuzivatele = { 0x0902, 0x0920, 0x0952, 0x0955, 0x0997, 0x0998 };
            ushort[] DOUzivatele = { 0x0920, 0x0955, 0x0997, 0x0998 }; //knfolíky co vlastní dou 
            ushort[] DIuzivatele = { 0x0902, 0x0920, 0x0952, 0x0955, 0x0997, 0x0998, 0x0297, 0x0298 };
            ushort[] CO2 = { 0x0296, 0x0297, 0x0298, 0x0299, 0x0997, 0x0998, 0x0999 };// kde je aktivní vstup i CO2 
            ushort[] bezCO2 = { 0x0900, 0x0901, 0x0902, 0x0920, 0x0951, 0x0952, 0x0955, 0x0997, 0x0998, 0x0999 };


#endregion
            if (PUSHBUTTONuzivatele.Contains(id)) { Panel_PushButton.Show(); PanelLatchPUSH.Show(); GbKnobSettings.Show(); GboxDI.Show(); } else { Panel_PushButton.Hide(); PanelLatchPUSH.Hide(); GbKnobSettings.Hide(); GboxDI.Hide(); }
            if (RTCknoflikueuzivatele.Contains(id)) { GboxRTC.Show(); } else { GboxRTC.Hide(); tabControl1.TabPages.Remove(TPTPG); }
            if (DOURPstatusuzivatele.Contains(id)) { Panel_DO1.Show(); PanelDO1.Show(); Gb_Digital_DigitalOutputs.Show(); Gbox_Digital.Show(); } else { Panel_DO1.Hide(); PanelDO1.Hide(); }
            if (DOUzivatele.Contains(id)) { Panel_DO2.Show(); PanelDO2.Show(); Gb_Digital_DigitalOutputs.Show(); Gbox_Digital.Show(); } else { Panel_DO2.Hide(); PanelDO2.Hide(); }
            // The DI else branch also hides Panel_DO2 and PanelDO2, even when the DOUzivatele
            // check above showed them.
            if (DIuzivatele.Contains(id)) { PanelLatchDI1.Show(); PanelLatchDI2.Show(); Panel_DI1.Show(); Panel_DI2.Show(); GboxDI.Show(); Gbox_Digital.Show(); } else { PanelLatchDI1.Hide(); PanelLatchDI2.Hide(); Panel_DI1.Hide(); Panel_DI2.Hide(); Panel_DO2.Hide(); PanelDO2.Hide(); if (!PUSHBUTTONuzivatele.Contains(id)) GboxDI.Hide(); Gbox_Digital.Hide(); }
            if (!CO2.Contains(id)) { GbCO2.Hide(); tabControl1.TabPages.Remove(TPCO2); }
            if (!bezCO2.Contains(id)) { tabControl1.TabPages.Remove(TPBL); }
        }
        /// <summary>
        /// Reads registers 2 and 3. The address is the low byte of register 3, so 0x0D05 gives 5.
        /// Bit 8 (0x100) of register 2 marks INIT mode and turns the box yellow. Otherwise the box
        /// turns red when the address read differs from realadresamoduluUI, the station used for
        /// communication.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long hodnota0 = m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            long hodnota1 = m100Variables[1].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            readadresamoduluUI = Convert.ToInt32(hodnota1 & 0xff);
            if ((hodnota0 & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }
        /// <summary>
        /// Register 3 holds the baud code in its high byte, and readaddress uses the low byte for
        /// the address. Example: 0x0D05 gives (0x0D00) &gt;&gt; 8 = 0x0D, which is shown as "9600".
        /// The background is reset first so that an earlier red clears. An unknown code leaves the
        /// text unchanged and turns the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
            br = Convert.ToInt16((longvalue & 0xff00) >> 8);
            if (br == 0x0a) { CbBaudrate.Text = "1200"; }
            else if (br == 0x0b) { CbBaudrate.Text = "2400"; }
            else if (br == 0x0c) { CbBaudrate.Text = "4800"; }
            else if (br == 0x0d) { CbBaudrate.Text = "9600"; }
            else if (br == 0x0e) { CbBaudrate.Text = "19200"; }
            else if (br == 0x0f) { CbBaudrate.Text = "38400"; }
            else if (br == 0x10) { CbBaudrate.Text = "57600"; }
            else if (br == 0x11) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// FormMain.programuser selects the layout. "lite" is a small window without the tabs or
        /// baud rate. "service" is the full size with the initialization group. "user" is the full
        /// width but shorter, without the initialization group. Any other value leaves the size and
        /// visibility unchanged.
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
        /// ReadingTimer is stopped so that its reads do not replace the shared variables during the
        /// sequence, and DoEvents repaints the button text. Up to three attempts are made. Each
        /// attempt sets bit 0 of register 2, waits, reads register 2 and waits again, then treats
        /// bit 9 (0x0200) as done. The sleeps block the UI thread for up to three timeouts per
        /// attempt.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            BtWriteAllToEeprom.Text = "Writing...";
            Application.DoEvents();
            for (int i = 0; i < 3; i++)
            {
                SetMaskValue(0x0001, 0x0001, 2);
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                longvalue = m100Variables[0].GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Decimal);
                if ((longvalue & 0x0200) > 0)
                {
                    // Mask 0 and value 0 make SetMaskValue write register 3 back as it was read:
                    // longvalue & ~0 | 0 = longvalue.
                    SetMaskValue(0x0, 0x0000, 3);
                    System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                    string zprava, caption;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    zprava = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    caption = "Writing to EEPROM finished";
                    result = MessageBox.Show(zprava, caption, buttons);
                    break;
                }
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                // The failure message is shown only after the third attempt has not seen bit 9
                // set.
                if (i == 2)
                {
                    string zprava, caption;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    zprava = "Cannot write to EEPROM!";
                    caption = "Writing to EEPROM finished";
                    result = MessageBox.Show(zprava, caption, buttons);

                }
            }
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            Application.DoEvents();
            ReadingTimer.Enabled = true;
        }
    }
}
