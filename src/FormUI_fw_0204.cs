/*
 * Windows Forms window that configures and monitors one Modbus module, reading and writing single
 * holding registers over the channel chosen in FormTransferChannel. For each read or write, a
 * fresh communication variable is built for the target register at station realadresamoduluUI,
 * registered with the shared ModbusUpdateDriver and updated, and then its value is read or
 * written. mStatus and mStatusItem are replaced on every such call, so each helper must finish
 * with them before the next one starts. On load, the form applies the user mode, reads firmware,
 * module id, address and baudrate, shows or hides panels by module id, and then starts
 * ReadingTimer. Key presses and the address combo box turn user actions into masked register
 * writes, and F8 runs a confirmed save to EEPROM through command bits in register 2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using System.IO.Ports;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {

        //Status bits values
        int statusLSB = 2;
        /// <summary>
        /// Holding register numbers on the module. Several names share one register, for example
        /// statusLSB and statusMSB are both 2, and setpresencemode and setdaynightmode are both 19.
        /// </summary>
        int statusMSB = 2;
        int serialportsettings = 4;
        int relay = 6;
        int latchenable = 6;

        //Setpoint values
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
        /// Firmware numbers that readfirmware accepts as supported. 204 is displayed as "204 (CC)"
        /// and colours the box green, and any other value raises a warning.
        /// </summary>
        List<int> fwlist = new List<int> {204};

        public FormUI_fw_0204(FormTransferChannel frmTransfer)
        {
            // The channel index has to be set before CreateAndOpenChannelAndDriver runs, because
            // it selects both the channel type string and the channel object.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;

            InitializeComponent();
            // Runs after InitializeComponent because the serial branch disables
            // webSettingsToolStripMenuItem, which must already exist.
            CreateAndOpenChannelAndDriver();

        }

        //Set mask value on selected address
        private void SetMaskValue(long mask, long setvalue, Int32 adress)
        {
            // This read-modify-write replaces only the bits in mask. Example: the register holds
            // 0x0D12, mask is 255 and setvalue is 5, so 0x0D12 & ~0xFF gives 0x0D00, and OR 5
            // gives 0x0D05. setvalue is ORed in unmasked, so callers pass values that fit inside
            // mask.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // A bad read quality shows "Set error!" and returns before anything is written, so the
            // register keeps its old value.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = ("Set error!");
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                return;
            }
            longvalue = longvalue & ~mask;
            longvalue = longvalue | setvalue;
            mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.ApplyNumericalRescale);
            mDriver.WriteItem(mStatusItem);
        }

        //Set relay on selected address
        private void SetRelayValue(long mask)
        {
            // The same object lock is taken by SetValue and SetValuetoeeprom, so these helpers do
            // not interleave their use of mStatus when called from different threads.
            Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long ldat = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);

            // Toggles the masked bits as a group. If any of them is set, all are cleared,
            // otherwise all are set. Example: mask 0b10 on 0b11 gives 0b01, and the same mask on
            // 0b01 gives 0b11.
            if ((ldat & mask) > 0)
            {
                ldat = ldat & ~mask;
            }
            else
            {
                ldat = ldat | mask;
            }
            // A bad read leaves ldat unwritten and shows no message, so a failed toggle goes
            // unnoticed by the user.
            if ((attributes.Quality & ValueQuality.Bad) != ValueQuality.Bad)
            {
                mStatus.SetInt64Value(ValueSelection.WriteValue, ldat, attributes, ValueTransformation.ApplyNumericalRescale);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        //Set mask set value on selected address
        private void SetValue(long hodnota, Int32 registr)
        {
            Monitor.Enter(this);
            try
            {
            // The register is read first even though its value is replaced below. The read fills
            // attributes, which SetInt64Value takes along with the new value.
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long ldat = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            
            ldat = hodnota;
           
            mStatus.SetInt64Value(ValueSelection.WriteValue, ldat, attributes, ValueTransformation.ApplyNumericalRescale);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            // Releasing in finally keeps the lock from staying held when registration, update or
            // write throws.
            Monitor.Exit(this);
            }
        }

        //Save settings to EEPROM on selected address
        private void SetValuetoeeprom(Int32 registr)
        {
            Monitor.Enter(this);
            shortvalue = 1;
            // Sets bit 0 of register 2, the same command bit writealltoeeprom sets. SetMaskValue
            // does not lock, and Monitor is reentrant, so calling it while this method holds the
            // lock cannot deadlock.
            SetMaskValue(1, 1, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            // The value of registr is read and written back unchanged, so the module receives a
            // write of its current value for that register.
            long ldat = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            mStatus.SetInt64Value(ValueSelection.WriteValue, ldat, attributes, ValueTransformation.ApplyNumericalRescale);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
        }

        //Create channel and modbus driver
        private void CreateAndOpenChannelAndDriver()
        {
             //Create driver
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                // Each supported channel type creates a new ModbusUpdateDriver bound to that
                // channel. Serial channels come from mSerialChannel, and both TCP variants come
                // from mTCPChannel under the same index.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);     
                // Only the serial branch disables the web settings menu item. TCP and TCPGate
                // leave it as the designer set it.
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
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        //Create and register variable
        private void CreateAndRegisterVariables(Int32 registr)
        {
            //Create variables
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);

            // Convert.ToByte throws OverflowException when realadresamoduluUI is above 255, so the
            // station number must already be within 0–255.
            ModbusHWAddress hwAddress = new ModbusHWAddress();
            hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
            hwAddress.AnalogType = AnalogType.Holding;
            // Reads use function code 3 and writes use function code 16 on the same register, one
            // register at a time. The variable can therefore be updated and then written back at
            // the same address.
            hwAddress.ReadFunctionCode = FunctionCode._3ReadHoldingRegister;
            hwAddress.ReadStartingAddress = registr;
            hwAddress.ReadQuantityInputs = 1;
            hwAddress.WriteStartingAddress = registr;
            hwAddress.WriteFunctionCode = FunctionCode._16WriteMultipleRegisters;
            mStatus.CommunicationParameters = hwAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updateItems = new UpdaterItemsList();
            updateItems.Add(mStatusItem);
            // A new single-item list is registered on every call, and the new mStatusItem is the
            // one callers must pass to UpdateItem or WriteItem.
            mDriver.RegisterData(updateItems);
        }

        //Create and register a block of variables
        private void CreateAndRegisterVariables100(Int32 startadress, Int32 length)
        {
            // Builds length variables where variable i reads register startadress+i with quantity
            // length-i. Example: (2, 2) gives variable 0 reading registers 2–3 and variable 1
            // reading register 3 alone.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updateItems = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // mStatus is created only for the first entry and shares the first address object,
                // so its read covers the whole block. The callers shown update only mStatusItem
                // and then read the m100Variables entries.
                if (i == 0) { mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, Guid.Empty); }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0, Guid.Empty);
                ModbusHWAddress hwAddress = new ModbusHWAddress();
                hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
                hwAddress.AnalogType = AnalogType.Holding;
                hwAddress.ReadFunctionCode = FunctionCode._3ReadHoldingRegister;
                hwAddress.ReadStartingAddress = startadress+i;
                hwAddress.ReadQuantityInputs = length-i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateItems.Add(mStatusItem);
                }
                // No write address or write function code is set here, so these block variables
                // are used for reading only.
                m100Variables[i].CommunicationParameters = hwAddress;
                UpdaterItem newitem = new UpdaterItem(m100Variables[i]);
                updateItems.Add(newitem);  
            }
            mDriver.RegisterData(updateItems);
        }
        //Read module settings
        void readsettings()
        {
            // allowwrite is false while the reads run and is set again only after every read step
            // has returned.
            allowwrite = false;
            // Order matters: firmware is checked first, user mode sets sizes and visibility,
            // readmodule shows or hides panels by module id, and then address and baudrate are
            // filled in.
            readfirmware();
            readusermode();
            readmodule();
            readaddress();
            readbaudrate();
            readnastaveni();
            // For any module address above 1, the initialization group is disabled after reading.
            // Addresses 0 and 1 leave it as it was.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;
        }

        //read firmware
        void readfirmware()
        {

            // Firmware number comes from holding register 1.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            Int32 fw = (Int32)m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // On a bad read the method returns early, shows "Read error!" in red and leaves the
            // tooltip unchanged.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = ("Unsupported version of firmware! Some functions may not be available.");
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows decimal and hexadecimal together. Firmware 204 appears as "204 (CC)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
        }

        //Read module adress
        void readmodule()
        {
            // Module id comes from holding register 0 and is shown in decimal and hexadecimal, for
            // example 0x245 appears as "581 (245)".
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
            string[] lt = this.Text.Split('(');
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = SystemColors.Control;

            // The id is cast to UInt16 so it can be looked up in the hexadecimal id tables in
            // showcontrol.
            showcontrol((UInt16)longvalue);
        }

        void showcontrol(UInt16 id)
        {
            // Each table lists module ids for which a group of controls is shown. The blocks below
            // run in order, and later blocks can hide a control an earlier one showed.
            UInt16[] simplestat = { 0x200, 0x201, 0x202, 0x220, 0x241, 0x242, 0x245, 0x601, 0x602, 0x620, 0x641, 0x642, 0x645, 0x701, 0x702, 0x720, 0x741, 0x742, 0x745 };
            UInt16[] simplerko = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x602, 0x620, 0x642, 0x645, 0x652, 0x655, 0x662, 0x665, 0x672, 0x675, 0x682, 0x685, 0x702, 0x720, 0x742, 0x745, 0x752, 0x755, 0x762, 0x765, 0x772, 0x775, 0x782, 0x785, 0x1220, 0x1245 };
            UInt16[] simplehum = { 0x241, 0x242, 0x245, 0x261, 0x262, 0x265, 0x281, 0x282, 0x285, 0x641, 0x642, 0x645, 0x661, 0x662, 0x665, 0x681, 0x682, 0x685, 0x741, 0x742, 0x745, 0x761, 0x762, 0x765, 0x781, 0x782, 0x785 };
            UInt16[] simpledo1 = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x602, 0x620, 0x642, 0x645, 0x652, 0x655, 0x662, 0x665, 0x672, 0x675, 0x682, 0x685, 0x702, 0x720, 0x742, 0x745, 0x752, 0x755, 0x762, 0x765, 0x772, 0x775, 0x782, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledo2 = { 0x220, 0x245, 0x255, 0x265, 0x275, 0x285, 0x620, 0x645, 0x655, 0x665, 0x675, 0x685, 0x720, 0x745, 0x755, 0x765, 0x775, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledi1 = { 0x202, 0x220, 0x245, 0x255, 0x265, 0x272, 0x275, 0x285, 0x620, 0x645, 0x655, 0x665, 0x675, 0x685, 0x720, 0x745, 0x755, 0x765, 0x775, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledo3 = { 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] CF = { 0x601, 0x602, 0x620, 0x641, 0x642, 0x645, 0x651, 0x652, 0x655, 0x661, 0x662, 0x665, 0x671, 0x672, 0x675, 0x681, 0x682, 0x685, 0x701, 0x702, 0x720, 0x741, 0x742, 0x745, 0x751, 0x752, 0x755, 0x761, 0x762, 0x765, 0x771, 0x772, 0x775, 0x781, 0x782, 0x785 };
            UInt16[] InputCount = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x1201, 0x1220, 0x1241, 0x1245 };
            // Gbox_Digital is hidden here when the id is not in simplestat and is shown again by
            // any later digital block that matches. Example: 0x1201 is not in simplestat but is in
            // simpledo1, so Gbox_Digital ends up visible.
            if (simplestat.Contains(id))
            {
                Panel_PushButton.Show();
                PanelLatchPUSH.Show();
                GbKnobSettings.Show();
                Gb_Digital_Digitalinputs.Show();    

            }

            else
            {
                Panel_PushButton.Hide();
                PanelLatchPUSH.Hide();
                GbKnobSettings.Hide();
                Gb_Digital_Digitalinputs.Hide();
                Gbox_Digital.Hide();
            }
            if (simplerko.Contains(id))
            {
                GboxRTC.Show();
                Gbox_TPO.Show();
                timeScheduleToolStripMenuItem.Visible = true;
            }
            else
            {
                GboxRTC.Hide();
                Gbox_TPO.Hide();
                timeScheduleToolStripMenuItem.Visible = false;
            }
            if (simplehum.Contains(id))
            {
                GbHumidity.Show();
                GboxRH.Show();
            }
            else
            {
                GbHumidity.Hide();
                GboxRH.Hide();
            }
            if (simpledo1.Contains(id))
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
            // Panel_DO2 shown here can be hidden again by the simpledi1 else branch. An id in
            // simpledo2 but not in simpledi1 would end with DO2 hidden, although 0x220 and the
            // other ids shown in simpledo2 are also in simpledi1.
            if (simpledo2.Contains(id))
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
                // The output group is hidden only when the simpledo1 check above did not show it.
                if (!simpledo1.Contains(id))
                    Gb_Digital_DigitalOutputs.Hide();
            }
            if (simpledi1.Contains(id))
            {
                PanelLatchDI1.Show();
                PanelLatchDI2.Show();
                Panel_DI1.Show();
                Panel_DI2.Show();
                Gb_Digital_Digitalinputs.Show();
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
            // Panel_DI2 and PanelLatchDI2 shown by simpledi1 are hidden again for the simpledo3
            // ids. Example: 0x1201 ends with DO1, DO2, DO3 and DI1 visible but DI2 hidden.
            if (simpledo3.Contains(id))
            {
                Panel_DO3.Show();
                Gbox_Digital.Show();
                Panel_DI2.Hide();
                PanelLatchDI2.Hide();
            }
            else
            {
                // Removes whichever page is at index 13 at that moment, and any exception is
                // absorbed, for example when fewer than 14 pages exist. Because readsettings can
                // run again on F5, a later run removes the page that has moved into index 13.
                try
                    {tabControl1.TabPages.RemoveAt(13);}
                catch { }

                Panel_DO3.Hide();
            }
            // For ids in CF, the address, new address and baudrate panels are hidden and the CF
            // firmware panel is shown. Every other id gets the reverse.
            if (CF.Contains(id))
            {
                Panel_CFFirmware.Show();
                Panel_Address.Hide();
                Panel_NewAddress.Hide();
                Panel_Address.Hide();
                Panel_Baudrate.Hide();
            }
            else
            {
                Panel_CFFirmware.Hide();
                Panel_Address.Show();
                Panel_NewAddress.Show();
                Panel_Address.Show();
                Panel_Baudrate.Show();
            }

            // Input counters are shown only for ids in InputCount, for example 0x1245, and hidden
            // for ids such as 0x200.
            if (InputCount.Contains(id))
            {
                LbDI1Count.Show();
                LbDI2Count.Show();
                LbPushCount.Show();
            }
            else
            {
                LbDI1Count.Hide();
                LbDI2Count.Hide();
                LbPushCount.Hide();
            }

        }

        //Read address in EEPROM and RAM
        void readaddress()
        {
            // Reads registers 2 and 3 in one block. Register 2 holds status bits and register 3
            // holds the address in its low byte.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long ldat_init = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);

            long ldat_Address = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // Only the low byte counts as the address. Example: register 3 holding 0x0D05 gives
            // address 5.
            readadresamoduluUI = Convert.ToInt32(ldat_Address & 255);
            // Bit 8 (value 256) of register 2 switches the display to "(INIT)" on yellow. In that
            // case the address is not compared with the connected address.
            if ((ldat_init & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                // Red marks an address in the register that differs from the station address this
                // form talks to.
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Pre-fills the new address box with the address just read, so editing starts from the
            // current value.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }

        //Read baudrate in EEPROM and RAM
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);

            // The baudrate code sits in the high byte of register 3. Example: 0x0D05 & 0xFF00 =
            // 0x0D00, shifted right by 8 gives 13, which displays 9600.
            br = Convert.ToInt16((longvalue & 65280) >> 8);
            if (br == 10) //1200
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)//2400
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)//4800
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)//9600
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)//19200
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)//38400
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)//57600
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)//115200
            {
                CbBaudrate.Text = "115200";

            }
            else CbBaudrate.BackColor = Color.Red;
        }

        //Read and use program mode
        void readusermode()
        {
            // Only the three exact strings "lite", "service" and "user" change the layout. Any
            // other value leaves sizes and visibility as they were.
            if (FormMain.programuser == "lite")
            {
                // Lite mode shrinks the form to 310×470 and hides the baudrate, initialization,
                // size buttons and the whole tab control.
                ChangeFormSize(310, 470);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                tabControl1.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(765, 470);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                // User mode matches service mode except that the initialization group stays hidden
                // and the form height is 470 instead of 590.
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            } 
        }

        //Read other settings
        void readnastaveni()
        {
            
            readtemperature();
            

        }

        //Save settings to EEPROM
        void writealltoeeprom()
        {

            // ReadingTimer is off while the save sequence runs and is enabled again at the end,
            // whether or not the save was confirmed.
            ReadingTimer.Enabled = false;
            // Setting bit 0 of register 2 starts the save. The loop then polls register 2 for bit
            // 9 (value 512) as confirmation.
            SetMaskValue(1, 1, 2);
            bool written = false;
            // Up to three polls 100 ms apart, run on the calling thread. A save that never
            // confirms blocks for about 300 ms plus three reads before the failure message
            // appears.
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
                if ((longvalue & 512) > 0)
                {
                    // Mask 0 with value 0 leaves register 10 unchanged (v & ~0 | 0 = v), so this
                    // writes the current value of register 10 back to it.
                    SetMaskValue(0, 0, 10);
                    string message = ("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.");
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    written = true;
                    break;
                }

                    else
                   Thread.Sleep(100);
            }
            // Without a confirmation bit after three polls the user sees "Cannot write to
            // EEPROM!", shown under the same caption as the success message.
            if (!written)
            {
                string message = ("Cannot write to EEPROM!");
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
        }


        #region Events

        private void FormUI_Load(object sender, EventArgs e)
        {
         
            // Border width is stored in bordersize for later use.
            bordersize = SystemInformation.FrameBorderSize.Width;
            // The station address must be set before any read, because every variable built for a
            // read or write uses it as its Modbus station number.
            realadresamoduluUI = FormTransferChannel.adress;

            // readsettings calls readusermode again, so the mode layout is applied twice during
            // load.
            readusermode();
            readsettings();
            createresumedata();
            // Periodic reading starts only after the initial settings read and createresumedata
            // have finished.
            ReadingTimer.Enabled = true;
        }

        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases this module's address on the channel in both FormTransferChannel and Popis,
            // then stops the timer.
            frmTransfer.BlockRemove(realadresamoduluUI);
            Popis block = new Popis();
            block.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }

        private void FormUI_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // DoEvents runs only when the form is activated while minimized, which lets
                // pending window messages be processed.
                Application.DoEvents();
            }
        }

        private void FormUI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // F5 first re-runs the tab change handler for the current page and then rereads
                // all settings. The F keys are checked independently, so each key press runs at
                // most its own branch.
                tabControl1_SelectedIndexChanged(sender, e);
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
            if (e.KeyCode == Keys.F1)
            {
                // F1 opens topic "400" of modcomtool.chm from the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }

        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry so an invalid or failed entry can be restored on leave.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 1–255. Non-numeric text or a value beyond the Int16 range makes
                // Convert.ToInt16 throw, which the catch below turns into "Address not set!" with
                // the old text restored.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                   UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                   // Mask 255 replaces only the low byte of register 3 and keeps the baudrate code
                   // in the high byte. Example: 0x0D05 with a new address of 17 becomes 0x0D11.
                   SetMaskValue(255, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                string message = ("Address not set!");
                string caption = "Address not set!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Hand);
                CbNewAddress.Text = lastvalue;
            }
        }

        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Uses the same validation and write as CbNewAddress_Leave. Picking an item from
                // the list and then leaving the box writes the same address twice.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                string message = ("Address not set!");
                string caption = "Address not set!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Hand);
                CbNewAddress.Text = lastvalue;
            }
        }
        #endregion //Events

    }
}
