/*
 * Windows Forms window that reads and writes the Modbus holding registers of one module over a
 * serial, TCP or TCPGate channel and shows or hides its controls to suit the module type it reads.
 * The constructor takes the channel from FormTransferChannel and builds a ModbusUpdateDriver.
 * FormUI_Load then sets the station address and runs readsettings, which reads firmware, user
 * mode, module id, address, baud rate and settings in that order. Every register access first
 * rebuilds the shared mStatus and mStatusItem through CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, so each read or write must come right after its own register
 * call. Writes are either read-modify-write (SetMaskValue, SetRelayValue) or plain overwrites
 * (SetValue), and writealltoeeprom sets bit 0 of register 2 and then polls the same register for
 * completion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
	public partial class FormUIxxx_fw_0207 : Form
	{
        //offsety n24
        private const int statusLSB = 2;
        /// <summary>
        /// Holding register numbers used as Modbus start addresses. Several names share one number:
        /// statusLSB and statusMSB are both 2, and register 2 carries the store request (bit 0),
        /// the INIT flag (0x0100) and the store-done flag (0x0200) read by the methods below.
        /// </summary>
        private const int statusMSB = 2;
        private const int serialportsettings = 4;
        /// <summary>
        /// Register 6, shared with latchenable; SetRelayValue toggles bits in this register.
        /// </summary>
        private const int relay = 6;
        private const int latchenable = 6;
        /// <summary>
        /// Register 10; writealltoeeprom addresses it by the literal 10 and writes it back
        /// unchanged after a successful store.
        /// </summary>
        private int settemp = 10;
        private int setdaytemp = 11;
        private int setnighttemp = 12;
        private const int setoutsidetemp = 13;
        private const int setdhwtemp = 14;
        private const int setheatingcurve = 15;
        private const int setrh = 17;
        private const int setpresencemode = 19;
        private const int setdaynightmode = 19;
        private const int setfanmode = 20;
        private const int settings = 22;
        private const int latchstate = 23;
        private const int relaystate = 24;
        private const int relaystartenable = 25;
        private const int relaystart = 25;
        private int mintemp = 26;
        private const int maxtemp = 27;
        private const int minoutsidetemp = 28;
        private const int maxoutsidetemp = 29;
        private const int mindhwtemp = 30;
        private const int maxdhwtemp = 31;
        private const int corrtemp = 32;
        private const int minrh = 33;
        private const int maxrh = 34;
        private const int corrh = 35;
        private const int minremote0 = 36;
        private const int maxremote0 = 37;
        private const int minremote1 = 38;
        private const int maxremote1 = 39;
        private const int minremote2 = 40;
        private const int maxremote2 = 41;
        private const int minremote3 = 42;
        private const int maxremote3 = 43;
        private int minremote4 = 44;
        private int maxremote4 = 45;
        private int decplaces1 = 48;
        private const int decplaces2 = 49;
        private const int decplaces3 = 50;
        private const int decplaces4 = 51;
        private const int decplaces5 = 52;
        private const int decplaces6 = 53;
        private int decplaces7 = 54;
        private const int step1 = 56;
        private const int step2 = 57;
        private const int step3 = 58;
        private int step4 = 59;
        private const int mbtimeout = 60;
        private const int showmode = 61;
        private const int showtime = 62;
        private const int editreturntime = 62;
        private const int instantedit = 63;
        private const int quckeditmodenumber = 63;
        private const int longpushtime = 64;
        private const int allowedoperationmodes = 65;
        private const int presencemodeeditmask = 66;
        private const int daynightmodeeditmask = 66;
        private const int fanmodeeditmask = 67;
        private const int remotelocalsymbols0 = 70;
        private const int remotelocalsymbols1 = 71;
        private const int remotelocalsymbols2 = 72;
        private const int displaysymbols0 = 73;
        private const int displaysymbols1 = 74;
        private const int displaysymbols2 = 75;
        private const int rtcsekundy = 76;
        private const int rtchodiny = 77;
        private const int rtcden = 77;
        private const int rtcdatum = 78;
        private const int rtcmesic = 78;
        private const int rtcrok = 79;
        private const int remote0 = 80;
        private int remote0symbols0 = 81;
        private int remote0symbols1 = 82;
        private int remote0symbols2 = 83;
        private const int remote1 = 84;
        private int remote1symbols0 = 85;
        private int remote1symbols1 = 86;
        private int remote1symbols2 = 87;
        private const int remote2 = 88;
        private int remote2symbols0 = 89;
        private int remote2symbols1 = 90;
        private int remote2symbols2 = 91;
        private const int remote3 = 92;
        private int remote3symbols0 = 93;
        private int remote3symbols1 = 94;
        private int remote3symbols2 = 95;
        private int remote4 = 96;
        private int remote4symbols0 = 97;
        private int remote4symbols1 = 98;
        private int remote4symbols2 = 99;

        /// <summary>
        /// Firmware numbers, read from register 1, that readfirmware marks as supported; any other
        /// number gets the red "unsupported" state.
        /// </summary>
        List<int> fwlist = new List<int>() { 207 };

        private IContainer components = null;

		public FormUIxxx_fw_0207(FormTransferChannel frmTransfer)
		{
            // The channel index is taken from the static FormTransferChannel.kanal at construction
            // time, so it must already be set when the form is created.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            // InitializeComponent has to run first because CreateAndOpenChannelAndDriver disables
            // webSettingsToolStripMenuItem on serial channels.
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
		}

        /// <summary>
        /// Read-modify-write of one register: after the read it clears the bits in mask and ORs in
        /// setvalue, so bits of setvalue outside mask are set as well. Example: register 3 =
        /// 0x0D05, mask 0x00FF, setvalue 7 gives 0x0D00 | 7 = 0x0D07. With mask and setvalue both 0
        /// the value read is written back unchanged.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out attributes, 0x02);

            // On a bad-quality read only a message box is shown and nothing is written, so a
            // failed read never sends a value built from stale data.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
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
                mStatus.SetInt64Value(1, longvalue, attributes, 0x02);
                mDriver.WriteItem(mStatusItem);
            }
        }
		/// <summary>
		/// Toggles the bits in mask in register 6: bits that are set are cleared, otherwise they
		/// are set. Example: register 0x0005 with mask 0x0004 becomes 0x0001; with mask 0x0002 it
		/// becomes 0x0007.
		/// </summary>
		private void SetRelayValue(long mask)
		{
            System.Threading.Monitor.Enter(this);
			CreateAndRegisterVariables(relay);
			mDriver.UpdateItem(mStatusItem);
			
			RuntimeValueAttributes attrs;
			long value0 = mStatus.GetInt64(0, out attrs, 2);

			// The test only checks that at least one masked bit is set; with a mask of several
			// bits where only some are set, all of them are cleared.
			if ((value0 & mask) > 0) { value0 &= ~mask; }
			else { value0 |= mask; }
			
			// The toggled value is written only when the read had good quality, and no message is
			// shown otherwise.
			if ((attrs.Quality & ValueQuality.Bad) != ValueQuality.Bad)
			{
				mStatus.SetInt64Value(1, value0, attrs, 2);
				mDriver.WriteItem(mStatusItem);
			}

            System.Threading.Monitor.Exit(this);
		}
		/// <summary>
		/// Writes hodnota as the whole value of register registr. The lock keeps concurrent callers
		/// from swapping mStatus and mStatusItem between the register call and the write.
		/// </summary>
		private void SetValue(long hodnota, int registr)
		{
            System.Threading.Monitor.Enter(this);
            try
            {
			CreateAndRegisterVariables(registr);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes attrs;
			long value0 = mStatus.GetInt64(0, out attrs, 2);
			// The value read is replaced outright. The read still runs so that attrs is
			// filled in for the write.
			value0 = hodnota;
			mStatus.SetInt64Value(1, value0, attrs, 2);
			mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }
		}

        /// <summary>
        /// Sets bit 0 of register 2 through SetMaskValue, then reads register registr and writes
        /// the same value back to it.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            System.Threading.Monitor.Enter(this);
            shortvalue = 1;
            SetMaskValue(0x00000001, 0x00000001, statusLSB);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            long value0 = mStatus.GetInt64(0, out attributes, 0x02);
            //uschovat
            mStatus.SetInt64Value(1, value0, attributes, 0x02);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);
        }

        #region Universal functions

		/// <summary>
		/// The driver is created per form: serial channels use FormTransferChannel.mSerialChannel,
		/// while both TCP and TCPGate use FormTransferChannel.mTCPChannel. The web-settings menu is
		/// disabled only for serial channels.
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
		{
			//because there is not one channel for whole serialchannel list -> connecting with COM port starts with communication !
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

			(mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);      //tady se zadava Timeout odezvy v ms
		}

		/// <summary>
		/// Replaces mStatus and mStatusItem with a new one-register variable at the current station
		/// address, read with Read_Holding_Registers and written with Write_Multiple_Registers at
		/// the same address. Each call registers one more item with mDriver.
		/// </summary>
		private void CreateAndRegisterVariables(int registr)
		{
			mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
			ModbusHWAddress mParameters = new ModbusHWAddress();
			// Convert.ToByte throws for addresses above 255, so realadresamoduluUI must be in byte
			// range before any register access.
			mParameters.StationNumber = Convert.ToByte(realadresamoduluUI);
			mParameters.AnalogType = AnalogType.Holding;
			mParameters.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
			mParameters.ReadStartingAddress = registr;
			mParameters.ReadQuantityInputs = 1;

			mParameters.WriteStartingAddress = registr;
			mParameters.WriteFunctionCode = FunctionCode.Write_Multiple_Registers;
			mStatus.CommunicationParameters = mParameters;
			mStatusItem = new UpdaterItem(mStatus);
			UpdaterItemsList UpdateItems = new UpdaterItemsList();
			UpdateItems.Add(mStatusItem);
			mDriver.RegisterData(UpdateItems);
		}

		/// <summary>
		/// Builds length variables where variable i starts at startadress + i and asks for length -
		/// i registers. mStatus is rebuilt with the same parameters as variable 0 and becomes
		/// mStatusItem. Callers update mStatusItem and then read m100Variables, e.g. readaddress(2,
		/// 2) reads register 2 from index 0 and register 3 from index 1.
		/// </summary>
		private void CreateAndRegisterVariables100(int startadress, int length)
		{
			m100Variables = new Int64CommunicationVariable[length];
			UpdaterItemsList UpdaterItems = new UpdaterItemsList();

			for (int i = 0; i < length; i++)
			{
				if (i == 0) { mStatus = new Int64CommunicationVariable("Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty); }

				m100Variables[i] = new Int64CommunicationVariable("" + i, "", ValueAccess.ReadWrite, 0, Guid.Empty);
				ModbusHWAddress mParameters = new ModbusHWAddress();
				mParameters.StationNumber = Convert.ToByte(realadresamoduluUI);
				mParameters.AnalogType = AnalogType.Holding;
				mParameters.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
				mParameters.ReadStartingAddress = startadress + i;
				mParameters.ReadQuantityInputs = length - i;

				if (i == 0)
				{ 
					mStatus.CommunicationParameters = mParameters;
					mStatusItem = new UpdaterItem(mStatus);
					UpdaterItems.Add(mStatusItem);
				}

				m100Variables[i].CommunicationParameters = mParameters;
				UpdaterItem var100Item = new UpdaterItem(m100Variables[i]);
				UpdaterItems.Add(var100Item);
				
			}
			mDriver.RegisterData(UpdaterItems);

		}

		/// <summary>
		/// allowwrite is false while the read chain runs and is set back to true once every read
		/// has returned. readusermode runs before readmodule, so showcontrol acts on the layout
		/// that the user mode has already set.
		/// </summary>
		private void readsettings()
		{
            allowwrite = false;
            readfirmware();
            readusermode();
            readmodule();
			readaddress();
			readbaudrate();
			readnastaveni();

			// For station addresses above 1 the initialization group is disabled after the reads.
			if (realadresamoduluUI > 1) {GbInitialization.Enabled = false;}
            allowwrite = true;
		}

        /// <summary>
        /// Register 1 holds the firmware number. On a bad read the method stops after the error
        /// display and does not check fwlist.
        /// </summary>
        private void readfirmware()
		{
            CreateAndRegisterVariables100(1, 1);//modul type
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(0, out attributes, 0x02);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            
            //fw 207
            if (fwlist.Contains(firmware))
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
            // Shows the number in decimal with hex in brackets, e.g. 207 becomes "207 (CF)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + String.Format("{0:X}", firmware) + ")";
		}

		/// <summary>
		/// Register 0 holds the module id, shown as decimal and hex and then passed to showcontrol.
		/// The value is not checked for read quality here.
		/// </summary>
		private void readmodule()
		{
			CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, 0x02);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";

            string[] values = this.Text.Split('(');            
            LbModul.Text = "Module id:";
			TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            // The cast keeps the low 16 bits, which are the ids listed in showcontrol's tables.
            showcontrol((ushort)longvalue);
		}

        /// <summary>
        /// The blocks run in sequence and a later block can hide what an earlier one showed.
        /// Panel_DO2 is shown by the DigitalOut2Only block but hidden again when the id is not in
        /// DigitalIN; Gb_Digital_DigitalOutputs stays shown for every id in DigitalOUT. The order
        /// of the blocks therefore decides the final visibility.
        /// </summary>
        private void showcontrol(ushort id)
        {
            ushort[] control_PushButton = new ushort[] { 0x0200, 0x0201, 0x0202, 0x0220, 0x0241, 0x0242, 0x0245, 0x0297, 0x0299, 0x0601, 0x0602, 0x0620, 0x0641, 0x0642, 0x0645, 0x0701, 0x0702, 0x0720, 0x0741, 0x0742, 0x0745 };
            ushort[] control_RTC = new ushort[] { 0x0202, 0x0220, 0x0242, 0x0245, 0x0252, 0x0255, 0x0262, 0x0265, 0x0272, 0x0275, 0x0282, 0x0285, 0x0602, 0x0620, 0x0642, 0x0645, 0x0652, 0x0655, 0x0662, 0x0665, 0x0672, 0x0675, 0x0682, 0x0685, 0x0702, 0x0720, 0x0742, 0x0745, 0x0752, 0x0755, 0x0762, 0x0765, 0x0772, 0x0775, 0x0782, 0x0785, 0x1220, 0x1245 };
            ushort[] control_DigitalOUT = new ushort[] { 0x0202, 0x0220, 0x0242, 0x0245, 0x0252, 0x0255, 0x0262, 0x0265, 0x0272, 0x0275, 0x0282, 0x0285, 0x0297, 0x0298, 0x0602, 0x0620, 0x0642, 0x0645, 0x0652, 0x0655, 0x0662, 0x0665, 0x0672, 0x0675, 0x0682, 0x0685, 0x0702, 0x0720, 0x0742, 0x0745, 0x0752, 0x0755, 0x0762, 0x0765, 0x0772, 0x0775, 0x0782, 0x0785, 0x1201, 0x1220, 0x1241, 0x1245 };
            ushort[] control_DigitalOut2Only = new ushort[] { 0x0220, 0x0245, 0x0255, 0x0265, 0x0275, 0x0285, 0x0297, 0x0298, 0x0620, 0x0645, 0x0655, 0x0665, 0x0675, 0x0685, 0x0720, 0x0745, 0x0755, 0x0765, 0x0775, 0x0785, 0x1201, 0x1220, 0x1241, 0x1245 };
            ushort[] control_DigitalIN = new ushort[] { 0x0202, 0x0220, 0x0245, 0x0252, 0x0255, 0x0265, 0x0272, 0x0275, 0x0285, 0x0297, 0x0298, 0x0620, 0x0645, 0x0655, 0x0665, 0x0675, 0x0685, 0x0720, 0x0745, 0x0755, 0x0765, 0x0775, 0x0785, 0x1201, 0x1220, 0x1241, 0x1245 };
            ushort[] control_DI1=new ushort[] { 0x1201, 0x1220, 0x1241, 0x1245 };
            ushort[] control_CONF = new ushort[] { 0x0601, 0x0602, 0x0620, 0x0641, 0x0642, 0x0645, 0x0651, 0x0652, 0x0655, 0x0661, 0x0662, 0x0665, 0x0671, 0x0672, 0x0675, 0x0681, 0x0682, 0x0685, 0x0701, 0x0702, 0x0720, 0x0741, 0x0742, 0x0745, 0x0751, 0x0752, 0x0755, 0x0761, 0x0762, 0x0765, 0x0771, 0x0772, 0x0775, 0x0781, 0x0782, 0x0785 };
            ushort[] control_ADC = new ushort[] { 0x0202, 0x0220, 0x0242, 0x0245, 0x0252, 0x0255, 0x0262, 0x0265, 0x0272, 0x0275, 0x0282, 0x0285, 0x1201, 0x1220, 0x1241, 0x1245 };
            // Example id 0x1201: the push-button, RTC and CONF blocks take their hide branches,
            // the digital-output, input and DI1 blocks show their panels, DI1 hides Panel_DI2 and
            // PanelLatchDI2 again, and the address panels are shown.
            if (control_PushButton.Contains(id))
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

            if (control_RTC.Contains(id))
            {
                GboxRTC.Show();
                Gbox_TPO.Show();
                timeScheduleToolStripMenuItem.Visible = true;
            }
            else
            {
                GboxRTC.Hide();
                Gbox_TPO.Hide();
                // Tab pages are only removed in this method and never added back, so a later call
                // with another id does not restore a page that an earlier call removed.
                tabControl1.TabPages.Remove(TpTPG);
                timeScheduleToolStripMenuItem.Visible = false;
            }

            if (control_DigitalOUT.Contains(id))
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
            
            if (control_DigitalOut2Only.Contains(id))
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
                // Gb_Digital_DigitalOutputs stays visible if the earlier DigitalOUT block showed
                // it.
                if (!control_DigitalOUT.Contains(id))
                    Gb_Digital_DigitalOutputs.Hide();
            }

            if (control_DigitalIN.Contains(id))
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
                Panel_DO2.Hide();
                PanelDO2.Hide();
                Gb_Digital_Digitalinputs.Hide();
                if (!control_DigitalOUT.Contains(id))
                    Gb_Digital_DigitalOutputs.Hide();
            }
            
            if (control_DI1.Contains(id))
            {
                Panel_DO3.Show();
                Gbox_Digital.Show();
                Panel_DI2.Hide();
                PanelLatchDI2.Hide();
            }
            else
            {
                Panel_DO3.Hide();
                // Any id outside control_DI1 removes the TpSunBlind page.
                tabControl1.TabPages.Remove(TpSunBlind);
            }
            
            // CONF ids show the firmware panel instead of the address and baud-rate panels; all
            // other ids get the reverse.
            if (control_CONF.Contains(id))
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

            if (control_ADC.Contains(id))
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
        
		/// <summary>
		/// Reads registers 2 and 3 together: the address is the low byte of register 3, and bit
		/// 0x0100 of register 2 marks INIT. Example: register 3 = 0x0D05 gives address 5.
		/// </summary>
		private void readaddress()
		{
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long long1 = m100Variables[0].GetInt64(0, out attributes, 0x02);
            long long2 = m100Variables[1].GetInt64(0, out attributes, 0x02);
            readadresamoduluUI = Convert.ToInt32(long2 & 0x00ff);
        
            if ((long1 & 0x0100)>0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
                
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red means the address stored in the module differs from the address used to
                // reach it.
                if (readadresamoduluUI != realadresamoduluUI) { TbAddress.BackColor = System.Drawing.Color.Red; }
            }

            // The new-address box starts at the address read, so CbNewAddress_Enter saves that
            // value as the fallback.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
		}

		/// <summary>
		/// The baud-rate code is the high byte of register 3, e.g. 0x0D05 gives 13, shown as 9600.
		/// Codes outside 10 to 17 leave the text unchanged and turn the box red.
		/// </summary>
		private void readbaudrate()
		{
			CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // The colour is reset before decoding so that a red box from an earlier bad code does
            // not stay red.
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes, 0x02);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        // usermode0 - lite, usermode1-service, 2 - uživatelský režim
        private void readusermode()
{
// Each mode sets the form size and the visibility of the baud-rate, size and initialization
// controls and the tab control. A programuser value other than "lite", "service" or "user" leaves
// the layout unchanged.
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
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            }
}

		/// <summary>
		/// Only the temperature settings are read here.
		/// </summary>
		private void readnastaveni()
		{
            readtemperature();
		}
	
		/// <summary>
		/// Stops the reading timer, sets bit 0 of register 2, then polls register 2 up to three
		/// times for bit 0x0200 with 100 ms pauses. On success it writes register 10 back unchanged
		/// and reports completion. On the third miss it shows the failure message. The timer is
		/// enabled again in both cases.
		/// </summary>
		private void writealltoeeprom()
		{
            ReadingTimer.Enabled = false;
            SetMaskValue(0x00000001, 0x00000001, statusLSB);

            for(int i=0; i<3;i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(0, out attributes, 0x02);

                // A success on the last pass breaks out before the i == 2 check, so only one of
                // the two messages is shown.
                if ((longvalue & 0x0200) > 0)
                {
                    SetMaskValue(0x00000000, 0x00000000, 10);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    break;
                }
                // The pause also follows the third read, so a failure is reported about 300 ms
                // after the first poll plus the time taken by the reads.
                Thread.Sleep(100);
                if (i == 2)
                {
                    string message = "Cannot write to EEPROM!";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                }
            }

            ReadingTimer.Enabled = true;
        }

		#endregion

        #region UI Form akce

		/// <summary>
		/// The station address must be taken from FormTransferChannel.adress before readsettings,
		/// because every register variable uses it as the station number. The timer is started only
		/// after the first full read.
		/// </summary>
		private void FormUI_Load(object sender, EventArgs e)
		{
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamoduluUI = FormTransferChannel.adress;
            // readusermode runs here and again inside readsettings.
            readusermode();
        	readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
		}

        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes this module's entries by channel and station address, then stops the timer.
            frmTransfer.BlockRemove(realadresamoduluUI);
            FormUIxxx_fw_0207.Popis Odstranit = new FormUIxxx_fw_0207.Popis();
            Odstranit.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }

		private void FormUI_Activated(object sender, EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				// Lets pending window messages run when the form is activated while minimized.
				Application.DoEvents();
			}
		}

        private void FormUI_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reruns the tab-change handler and rereads all settings, F8 stores to EEPROM, F9
            // calls reset, and F1 opens help topic 400 in modcomtool.chm from the startup folder.
            if (e.KeyCode == Keys.F5)
            {
                this.tabControl1_SelectedIndexChanged(sender, e);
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        #endregion

        #region ZapisUI

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Keeps the text as it was on entry, so that invalid input can be put back when the
            // box is left.
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Accepts 1 to 255 and writes it into the low byte of register 3 through mask 0x00FF,
        /// which keeps the baud-rate code in the high byte. Example: 0x0D05 with new address 7
        /// becomes 0x0D07. Values out of range are reverted silently.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt16 throws for text that is not a number or lies outside the Int16
                // range; the catch below shows a message and restores lastvalue.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 temp = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x0000ff, temp, 3);
                    lastvalue = CbNewAddress.Text;

                }
            }
            catch (Exception ex)
            {
                string message = "Address not set!";
                string caption = "Address not set!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons, icon);
                CbNewAddress.Text = lastvalue;
            }

        }

        /// <summary>
        /// Same check and write as CbNewAddress_Leave, run when an address is picked from the list.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking an address out of range puts back the last accepted text instead of
                // writing it.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 temp = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x0000ff, temp, 3);
                    lastvalue = CbNewAddress.Text;

                }
            }
            catch (Exception ex)
            {
                string message = "Address not set!";
                string caption = "Address not set!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons, icon);
                CbNewAddress.Text = lastvalue;
            }

        }




        #endregion
	}
}
