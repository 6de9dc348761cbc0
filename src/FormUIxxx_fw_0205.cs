/*
 * A Windows Forms window reads and writes one Modbus module's holding registers through a Modbus
 * update driver bound to the serial or TCP channel the transfer form picked, and shows or hides
 * panels by the module id it reads. Loading the form sets the station address, reads firmware,
 * user mode, module id, address, baud rate and settings, then starts the reading timer. Every
 * register access builds a fresh variable that replaces the shared mStatus, mStatusItem and
 * m100Variables fields, then calls UpdateItem or WriteItem on it, so each read or write must use
 * these fields right after creating them. Writes read the register first, so its quality and
 * attributes go into the write.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : Form
    {
        #region INIT
        /// <summary>
        /// Holding-register numbers for the module's values; several names share a number
        /// (statusLSB and statusMSB are both 2, setpresencemode and setdaynightmode both 19), so
        /// they address the same register. Register 2 also carries flags used below: bit 0 starts
        /// the EEPROM write, bit 8 (256) marks INIT, and bit 9 (512) reports that the EEPROM write
        /// is done.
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

        /// <summary>
        /// The clock values share registers in pairs: rtchodiny and rtcden both use 77, and
        /// rtcdatum and rtcmesic both use 78.
        /// </summary>
        private int rtcsekundy = 76;
        private int rtchodiny = 77;
        private int rtcden = 77;
        private int rtcdatum = 78;
        private int rtcmesic = 78;
        private int rtcrok = 79;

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
        /// readfirmware compares register 1 against this list; a value of 205 is the only one
        /// treated as supported.
        /// </summary>
        List<int> fwlist = new List<int>() { 205 };

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region KONSTRUKTOR
        /// <summary>
        /// InitializeComponent has to run before CreateAndOpenChannelAndDriver, because the serial
        /// branch disables webSettingsToolStripMenuItem, which InitializeComponent creates. The
        /// channel index comes from the static FormTransferChannel.kanal and not from the
        /// frmTransfer instance.
        /// </summary>
        public FormUIxxx_fw_0205(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        #endregion

        #region SETTINGS

        //Nastavenie binarnych parametrov
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // Reads the register first so that the bits outside the mask survive the write.
            // Example: register 0x0D05, mask 255, setvalue 7 gives (0x0D05 & ~0xFF) | 7 = 0x0D07.
            // setvalue is ORed in unmasked, so callers keep it inside the mask. No lock is taken
            // here.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Runtime, out attributes);
            // On bad read quality only a message is shown and nothing is written, so a failed read
            // never overwrites the register with a stale value.
            if (((attributes.Quality & QualityCodes.OPCBad) == QualityCodes.OPCBad))
            {
                DialogResult result = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.Value, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }
        }

        //Nastavenie relay
        private void SetRelayValue(long mask)
        {
            // Toggles the bits in mask in the relay register. If any masked bit is set, all masked
            // bits are cleared; otherwise all are set. Example: register 0b0101 with mask 0b0100
            // gives 0b0001. Monitor.Exit is not in a finally block, so an exception from the
            // driver leaves the lock held.
            Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long longvalue = mStatus.GetInt64(ValueSelection.Runtime, out attributes);
            if ((longvalue & mask) > 0)
            {
                longvalue &= ~mask;
            }
            else
            {
                longvalue |= mask;
            }
            // The new value is computed before this check, but it is written only when the read
            // was not OPCBad; otherwise the call changes nothing and shows no message.
            if ((attributes.Quality & QualityCodes.OPCBad) != QualityCodes.OPCBad)
            {
                mStatus.SetInt64Value(ValueSelection.Value, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        //Nastavenie normalnej hodnoty
        private void SetValue(long hodnota, int registr)
        {
            // Writes hodnota as the whole register value. The read is kept only to get fresh
            // attributes for SetInt64Value. The finally block releases the lock even if the driver
            // throws.
            Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long longvalue = mStatus.GetInt64(ValueSelection.Runtime, out attributes);
            longvalue = hodnota;
            mStatus.SetInt64Value(ValueSelection.Value, longvalue, attributes);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            Monitor.Exit(this);
            }
        }

        //Nastaveni 1 do EEPROM
        private void SetValuetoeeprom(int registr)
        {            
            // Sets bit 0 of register 2 through SetMaskValue, then reads register registr and
            // writes the same value straight back. shortvalue is set to 1 here but not read in
            // this method.
            Monitor.Enter(this);
            shortvalue = 1;
            SetMaskValue(1, 1, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.Runtime, out attributes);
            mStatus.SetInt64Value(ValueSelection.Value, longvalue, attributes);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
        }

        /// <summary>
        /// Only the COMCHANNEL strings "Serial", "TCP" and "TCPGate" create a driver. TCP and
        /// TCPGate both bind to mTCPChannel at the same index, and only Serial disables web
        /// settings.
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

            (mDriver.DriverParameters as ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        //Vytvorenie jedneho registru
        private void CreateAndRegisterVariables(int registr)
        {
            // Each call replaces mStatus and mStatusItem with a new one-register variable on
            // station realadresamoduluUI. It reads with function ReadHoldingRegisters and writes
            // with WriteMultipleHoldingRegisters at the same address. Convert.ToByte throws
            // OverflowException if the address is above 255.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0L, Guid.Empty);
            ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress settings = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
            settings.StationNumber = Convert.ToByte(realadresamoduluUI);
            settings.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
            settings.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters;
            settings.ReadStartingAddress = registr;
            settings.ReadQuantityInputs = 1;
            settings.WriteStartingAddress = registr;
            settings.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.WriteMultipleHoldingRegisters;
            mStatus.CommunicationParameters = settings;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList itemsList = new UpdaterItemsList();
            itemsList.Add(mStatusItem);
            mDriver.RegisterData(itemsList);
        }

        //Vytvorenie 100 registrov pre read
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Builds length variables for consecutive registers. Variable i starts at startadress
            // + i and asks for length - i registers. The first register is also bound to the new
            // mStatus, whose item is the one callers pass to UpdateItem. Example: (2, 2) gives
            // mStatus and m100Variables[0] reading registers 2–3, and m100Variables[1] reading
            // register 3 with a quantity of 1.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList itemsList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0L, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0L, Guid.Empty);
                ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress settings = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
                settings.StationNumber = Convert.ToByte(realadresamoduluUI);
                settings.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
                settings.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters;
                settings.ReadStartingAddress = startadress + i;
                settings.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = settings;
                    mStatusItem = new UpdaterItem(mStatus);
                    itemsList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = settings;
                UpdaterItem mStatusItem1 = new UpdaterItem(m100Variables[i]);
                itemsList.Add(mStatusItem1);

            }
            mDriver.RegisterData(itemsList);
        }

        //Citanie settings - vola ostatne a odistribuuje citane hodnoty==============================================================================
        private void readsettings()
        {
            // allowwrite stays false while the controls are filled from the module. If any read
            // throws, it is not set back to true. readusermode also runs in FormUI_Load, so on
            // load it runs twice.
            allowwrite = false;
            readfirmware();
            readusermode();
            readmodule();
            readaddress();
            readbaudrate();
            readnastaveni();

            // The initialization group is enabled only while the form talks to address 0 or 1.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void readfirmware()
        {
            // Register 1 holds the firmware number. Example: 205 is shown as "205 (CD)" on green
            // because fwlist contains it; any other number gets a warning box and red.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int software = (int)m100Variables[0].GetInt64(ValueSelection.Runtime, out attributes);
            // On bad quality the method returns before the fwlist check, so the text box keeps the
            // "Read error!" text on red.
            if ((attributes.Quality & QualityCodes.OPCBad) == QualityCodes.OPCBad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }

            if (fwlist.Contains(software))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                DialogResult result = MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(software) + " (" + $"{software:X}" + ")";            
        }

        //citanie modulu
        private void readmodule()
        {
            // Register 0 holds the module id. It is shown in decimal with hex in parentheses
            // (0x245 shows as "581 (245)") and passed to showcontrol truncated to 16 bits. No
            // quality check is made here. The typ array is split from the title but not used
            // further.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Runtime, out attributes);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + $"{longvalue:X}" + ")";
            string[] typ = this.Text.Split('(');
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            showcontrol((ushort)longvalue);
        }

        //zobrazenie ovladaneho modulu
        private void showcontrol(ushort id)
        {
            // jednotky ktore chceme mat
            ushort[] Jdesatn_a_pushtlacitoFWxxAx = { 0x200, 0x201, 0x202, 0x220, 0x241, 0x242, 0x245, 0x297, 0x299, 0x601, 0x602, 0x620, 0x641, 0x642, 0x645, 0x701, 0x702, 0x720, 0x741, 0x742, 0x745 };
            // mam uz tu rok a den v tyzdni a jednotku na meranie teploty dhw
            ushort[] JbezSZzobrazenim_a_rok_den_dhwFWxx = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x602, 0x620, 0x642, 0x645, 0x652, 0x655, 0x662, 0x665, 0x672, 0x675, 0x682, 0x685, 0x702, 0x720, 0x742, 0x745, 0x752, 0x755, 0x762, 0x765, 0x772, 0x775, 0x782, 0x785, 0x1220, 0x1245 };
            // pomenujem si jednotky kde budu Relatka a logicke jednotky 
            ushort[] JperiodickasondaFW0205R_a_DO12jednot = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x297, 0x298, 0x602, 0x620, 0x642, 0x645, 0x652, 0x655, 0x662, 0x665, 0x672, 0x675, 0x682, 0x685, 0x702, 0x720, 0x742, 0x745, 0x752, 0x755, 0x762, 0x765, 0x772, 0x775, 0x782, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            // a na tychto jednotkach bude iba Relatka tj bez DO12 jendotiek 
            ushort[] FW0205Ajednotkyrelatka = { 0x220, 0x245, 0x255, 0x265, 0x275, 0x285, 0x297, 0x298, 0x620, 0x645, 0x655, 0x665, 0x675, 0x685, 0x720, 0x745, 0x755, 0x765, 0x775, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            // digital in
            ushort[] FW0205xDI1jednotky1 = { 0x202, 0x220, 0x245, 0x252, 0x255, 0x265, 0x272, 0x275, 0x285, 0x297, 0x298, 0x620, 0x645, 0x655, 0x665, 0x675, 0x685, 0x720, 0x745, 0x755, 0x765, 0x775, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            // DO3 
            ushort[] FW0205xDO3 = { 0x1201, 0x1220, 0x1241, 0x1245 };
            // verziaFW205.3                                           
            ushort[] verziaFW0205_3jednotky = { 0x601, 0x602, 0x620, 0x641, 0x642, 0x645, 0x651, 0x652, 0x655, 0x661, 0x662, 0x665, 0x671, 0x672, 0x675, 0x681, 0x682, 0x685, 0x701, 0x702, 0x720, 0x741, 0x742, 0x745, 0x751, 0x752, 0x755, 0x761, 0x762, 0x765, 0x771, 0x772, 0x775, 0x781, 0x782, 0x785 };
            // Each array is a set of module ids; showcontrol tests id membership in each set in
            // turn, and the result decides which panels are shown.
            ushort[] Digitalinputy = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x1201, 0x1220, 0x1241, 0x1245 };

            //SducePanel_PushButton - tlacidlo a Knob setting
            if (((ICollection<ushort>)Jdesatn_a_pushtlacitoFWxxAx).Contains(id))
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
            };

            //GbRozsirena1RTCTTP-   jednotky kde je jiu RTC a TPO 
            if (((ICollection<ushort>)JbezSZzobrazenim_a_rok_den_dhwFWxx).Contains(id))
            {
                GboxRTC.Show();
                Gbox_TPO.Show();
                timeScheduleToolStripMenuItem.Visible = true;
            }
            else
            {
                GboxRTC.Hide();
                Gbox_TPO.Hide();
                // The tab page is removed from the TabControl, not hidden, and no branch here adds
                // it back, so a later call with another id does not restore TpTPG. TpDigital and
                // TpSunBlind below work the same way.
                tabControl1.TabPages.Remove(TpTPG);
                timeScheduleToolStripMenuItem.Visible = false;
            }

            //Panel_DO1 -  ak je zadany modul v poli, zobrazi sa, inak skryje, ak je odkryty, zobrazi aj panel
            if (((ICollection<ushort>)JperiodickasondaFW0205R_a_DO12jednot).Contains(id))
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
                tabControl1.TabPages.Remove(TpDigital);
            }
            //Panel_DO2 - ak je zadany modul v poli, zobrazi sa, inak skryje, ak je odkryty, zobrazi aj panel 
            if (((ICollection<ushort>)FW0205Ajednotkyrelatka).Contains(id))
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
                // The outputs group stays visible when the id is in the DO1 list, because the DO1
                // block above already showed it for that id.
                if (!((ICollection<ushort>)JperiodickasondaFW0205R_a_DO12jednot).Contains(id))
                    Gb_Digital_DigitalOutputs.Hide();
            }
            // PanelLatch -  ak je zadany modul v poli, zobrazi sa, inak skryje, ak je odkryty, zobrazi aj panel 
            if (((ICollection<ushort>)FW0205xDI1jednotky1).Contains(id))
            {
                PanelLatchDI1.Show();
                PanelLatchDI2.Show();
                Panel_DI1.Show();
                Panel_DI2.Show();
                PanelDO1.Show();
                Gb_Digital_Digitalinputs.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                PanelLatchDI1.Hide();
                PanelLatchDI2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                // If the id is outside the DI list, the DO2 panels shown by the previous block are
                // hidden again. For example, 0x242 shows DO1 but ends up with DO2 hidden.
                Panel_DO2.Hide();
                PanelDO2.Hide();
                Gb_Digital_Digitalinputs.Hide();
                if (!((ICollection<ushort>)JperiodickasondaFW0205R_a_DO12jednot).Contains(id))
                    Gb_Digital_DigitalOutputs.Hide();
            }
            // Panel_DO3
            if (((ICollection<ushort>)FW0205xDO3).Contains(id))
            {
                Panel_DO3.Show();
                Gbox_Digital.Show();
                Panel_DI2.Hide();
                PanelLatchDI2.Hide();
            }
            else
            {
                Panel_DO3.Hide();
                tabControl1.TabPages.Remove(TpSunBlind);
            }
            // CF Firmware
            if (((ICollection<ushort>)verziaFW0205_3jednotky).Contains(id))
            {
                // Modules in this list show the firmware panel instead of the address, new-address
                // and baud-rate panels; all other ids get the reverse.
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
            // Digitalne vstupy
            if (((ICollection<ushort>)Digitalinputy).Contains(id))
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

        //citanie adresy ModulAddress
        private void readaddress()
        {
            // Reads registers 2 and 3 in one request. The station address is the low byte of
            // register 3 (0x0D05 gives 5). Bit 8 of register 2 marks INIT and shows the address on
            // yellow. Otherwise it is shown on red when it differs from the address the form is
            // polling. attributes ends up holding the second variable's quality.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long longvalue1 = m100Variables[0].GetInt64(ValueSelection.Runtime, out attributes);
            long longvalue4 = m100Variables[1].GetInt64(ValueSelection.Runtime, out attributes);
            readadresamoduluUI = Convert.ToInt32(longvalue4 & 255);
            if ((longvalue1 & 256) > 0)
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
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // The new-address box starts from the address the module reports, so
            // CbNewAddress_Enter can restore it.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }

        //citanie baudrate
        private void readbaudrate()
        {
            // The baud code is the high byte of register 3, the same register whose low byte holds
            // the address. Example: 0x0D05 gives br 13, shown as "9600". Codes 10–17 map to
            // 1200–115200; any other code leaves the previous text and turns the box red.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Runtime, out attributes);
            br = Convert.ToInt16((longvalue & 65280) >> 8);
            if (br == 10)
                CbBaudrate.Text = "1200";
            else
            if (br == 11)
                CbBaudrate.Text = "2400";
            else
            if (br == 12)
                CbBaudrate.Text = "4800";
            else
            if (br == 13)
                CbBaudrate.Text = "9600";
            else
            if (br == 14)
                CbBaudrate.Text = "19200";
            else
            if (br == 15)
                CbBaudrate.Text = "38400";
            else
            if (br == 16)
                CbBaudrate.Text = "57600";
            else
            if (br == 17)
                CbBaudrate.Text = "115200";
            else
                CbBaudrate.BackColor = Color.Red;
        }

        //zistenie rezimu (editacna skupina)
        private void readusermode()
        {
            // The three user modes set the form size and which controls are visible. Only
            // "service" shows the initialization group. Any other programuser value leaves size
            // and visibility as they were.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 470);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }
            //Rezim service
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
            //Rezim user
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(765, 470);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            }
        }

        //citanie nastaveni
        private void readnastaveni()
        {
            readtemperature();
        }

        //Zapis 1 do EEPROM
        private void writealltoeeprom()
        {
            // The reading timer is stopped so that its reads do not interleave with the write
            // sequence. It is enabled again on both the success and the failure path.
            ReadingTimer.Enabled = false;
            // Setting bit 0 of register 2 starts the EEPROM write. Register 2 is then polled up to
            // 3 times, 100 ms apart, for bit 9 (512). Thread.Sleep blocks the UI thread for up to
            // about 300 ms.
            SetMaskValue(1, 1, 2);
            int opakovani = 0;
            bool zapisane = false;
            while (opakovani < 3)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Runtime, out attributes);
                if ((longvalue & 512) > 0)
                {
                    // With mask 0 and value 0, SetMaskValue writes register 10 back with the value
                    // it just read.
                    SetMaskValue(0, 0, 10);
                    DialogResult result = MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
                    zapisane = true;
                    break;
                }
                Thread.Sleep(100);
                opakovani++;
            }
            if (!zapisane)
            {
                DialogResult setresult = MessageBox.Show("Cannot write to EEPROM!", "Writing to EEPROM finished", MessageBoxButtons.OK);
            }
            ReadingTimer.Enabled = true;
            
        }

        #endregion

        #region EVENTS

        // nacitanie formu
        private void FormUI_Load(object sender, EventArgs e)
        {
            // realadresamoduluUI must be set before readsettings, because every register variable
            // takes its station number from it.
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamoduluUI = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        //zatvorenie formu
        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing passes channel and address to frmTransfer.BlockRemove and to a new Popis
            // instance's Remove, then stops the reading timer.
            frmTransfer.BlockRemove(realadresamoduluUI);
            //Prelozenie popisu
            FormUIxxx_fw_0205.Popis prelozenie = new FormUIxxx_fw_0205.Popis();
            prelozenie.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }

        //prekreslenie formu
        private void FormUI_Activated(object sender, EventArgs e)
        {
            //znovuotvorenie z minimalizovany
            if (WindowState == FormWindowState.Minimized)
            {
                // Runs the pending message loop when the form is activated while minimized.
                Application.DoEvents();
            }
        }

        //prehliadnutie klavesnice na funkcnych klavesach
        private void FormUI_KeyDown(Object sender, KeyEventArgs e)
        {
            //Nacitaj F5
            if (e.KeyCode == Keys.F5)
            {
                // F5 rereads the selected tab through its change handler and then all settings; F8
                // writes to EEPROM, F9 calls reset, and F1 opens help topic "400" from
                // modcomtool.chm in the startup folder.
                tabControl1_SelectedIndexChanged(sender, e);
                readsettings();
            }
            //Uloz do eeprom F8
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            //Reset F9
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
            //Help F1
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        //nastavenie noveho modulu
        private void CbNewAddress_Enter(object sender, System.EventArgs e)
        {
            // Remembers the text on entry, so an invalid entry on leave can be restored to it.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAddress_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Only 1–255 is accepted. "300" is restored silently. "abc" or a number outside
                // the Int16 range makes Convert.ToInt16 throw, which shows "Address not set!" and
                // restores the text. The | operator evaluates both conversions.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort longvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    // Mask 255 replaces only the low byte of register 3, the address, and keeps
                    // the baud code in the high byte. Example: 0x0D05 with new address 9 becomes
                    // 0x0D09.
                    SetMaskValue(255, longvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                DialogResult setresult = MessageBox.Show("Address not set!", "Address not set!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CbNewAddress.Text = lastvalue;
            }
        }

        private void CbNewAddress_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same check and write as CbNewAddress_Leave, run when an address is picked from
                // the list. A failed conversion restores lastvalue, which CbNewAddress_Enter set.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort longvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, longvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                DialogResult setresult = MessageBox.Show("Address not set!", "Address not set!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CbNewAddress.Text = lastvalue;
            }
        }
        #endregion
    }
}
