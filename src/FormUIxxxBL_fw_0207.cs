/*
 * Reads and writes holding registers of one Modbus station for a Windows Forms dialog, through a
 * single ModbusUpdateDriver bound to the serial or TCP channel that FormMain.COMCHANNEL names for
 * the current channel index. Each register access first builds a fresh communication variable with
 * CreateAndRegisterVariables (one register) or CreateAndRegisterVariables100 (a block) and
 * registers it with the driver. It then calls UpdateItem to read or WriteItem to write. The shared
 * fields mStatus, mStatusItem, m100Variables, longvalue and attributes are overwritten by every
 * access, so each result must be used before the next one. The constructor must open the driver
 * before any access, and realadresamoduluUI must hold the station number before variables are
 * built. readsettings runs the startup reads with allowwrite cleared, and writealltoeeprom
 * performs a retried save sequence.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0207 : Form
	{
		// zapsane stavy
		private int statusLSB = 2,
		statusMSB = 2,
		serialportsettings = 4,
		relay = 6,
		latchenable = 6,
		settemp = 10,
		setdaytemp = 11,
		setnighttemp = 12,
		setoutsidetemp = 13,
		setdhwtemp = 14,
		setheatingcurve = 15,
		setrh = 17,
		setpresencemode = 19,
		setdaynightmode = 19,
		setfanmode = 20,
		settings = 22,
		latchstate = 23,
		relaystate = 24,
		relaystartenable = 25,
		relaystart = 25,
		mintemp = 26,
		maxtemp = 27,
		minoutsidetemp = 28,
		maxoutsidetemp = 29,
		mindhwtemp = 30,
		maxdhwtemp = 31,
		corrtemp = 32,
		minrh = 33,
		maxrh = 34,
		corrh = 35,
		minremote0 = 36,
		maxremote0 = 37,
		minremote1 = 38,
		maxremote1 = 39,
		minremote2 = 40,
		maxremote2 = 41,
		minremote3 = 42,
		maxremote3 = 43,
		minremote4 = 44,
		maxremote4 = 45,
		decplaces1 = 48,
		decplaces2 = 49,
		decplaces3 = 50,
		decplaces4 = 51,
		decplaces5 = 52,
		decplaces6 = 53,
		decplaces7 = 54,
		step1 = 56,
		step2 = 57,
		step3 = 58,
		step4 = 59,
		mbtimeout = 60,
		showmode = 61,
		showtime = 62,
		editreturntime = 62,
		instantedit = 63,
		quckeditmodenumber = 63,
		longpushtime = 64,
		allowedoperationmodes = 65,
		presencemodeeditmask = 66,
		daynightmodeeditmask = 66,
		fanmodeeditmask = 67,
		remotelocalsymbols0 = 70,
		remotelocalsymbols1 = 71,
		remotelocalsymbols2 = 72,
		displaysymbols0 = 73,
		displaysymbols1 = 74,
		displaysymbols2 = 75,
		rtcsekundy = 76,
		rtchodiny = 77,
		rtcden = 77,
		rtcdatum = 78,
		rtcmesic = 78,
		rtcrok = 79,
		remote0 = 80,
		remote0symbols0 = 81,
		remote0symbols1 = 82,
		remote0symbols2 = 83,
		remote1 = 84,
		remote1symbols0 = 85,
		remote1symbols1 = 86,
		remote1symbols2 = 87,
		remote2 = 88,
		remote2symbols0 = 89,
		remote2symbols1 = 90,
		remote2symbols2 = 91,
		remote3 = 92,
		remote3symbols0 = 93,
		remote3symbols1 = 94,
		remote3symbols2 = 95,
		remote4 = 96,
		remote4symbols0 = 97,
		remote4symbols1 = 98,
		remote4symbols2 = 99;
		/// <summary>
		/// Firmware numbers that readfirmware accepts; with only 207 listed, any other value turns
		/// the firmware box red and shows a warning.
		/// </summary>
		private List<int> fwlist = new List<int> { 207 };
		/// <summary>
		/// Module ids that readmodule treats as known; any other id read from register 0x00 turns
		/// the module box red.
		/// </summary>
		private List<long> idlist = new List<long> { 0x900, 0x901, 0x902, 0x920, 0x951, 0x900, 0x952, 0x955, 0x997, 0x998, 0x999, 0x296, 0x297, 0x298, 0x299, 0x905 };
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent has to run before CreateAndOpenChannelAndDriver, because the serial
		/// branch of that method disables webSettingsToolStripMenuItem, which must already exist.
		/// </summary>
		public FormUIxxxBL_fw_0207(FormTransferChannel frmTransfer)
		{
			channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();

			CreateAndOpenChannelAndDriver();
		}

		/// <summary>
		/// Read-modify-write of one register: bits in mask are cleared and setvalue is ORed in, so
		/// setvalue should stay inside mask. On Bad read quality a message is shown and nothing is
		/// written.
		/// </summary>
		private void SetMaskValue(long mask, long setvalue, int adress)
		{            
			CreateAndRegisterVariables(adress);
			mDriver.UpdateItem(mStatusItem);

			longvalue = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
            if ((attributes.Quality & RuntimeQualities.Bad) == RuntimeQualities.Bad)
            {
				string message = "Set error!";
				string title = "Set error!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
			}
            else
            {
				// Example with mask 0xFF00, setvalue 0x0500 and register 0x1234: 0x1234 & 0x00FF =
				// 0x0034, then | 0x0500 = 0x0534.
				longvalue &= ~mask;
				longvalue |= setvalue;
				mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Raw);
				mDriver.WriteItem(mStatusItem);
			}
		}

		/// <summary>
		/// Toggles the bits of mask in the relay register (6). If any mask bit is set, all mask
		/// bits are cleared; otherwise all are set. For example, mask 0x0003 with value 0x0001
		/// gives 0x0000.
		/// </summary>
		private void SetRelayValue(long mask)
		{
			// The lock on this serializes the method with SetValue and SetValuetoeeprom, which
			// lock the same object.
			System.Threading.Monitor.Enter(this);
			CreateAndRegisterVariables(relay);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes valueAttributes;
			long value = mStatus.GetInt64(ValueSelection.ReadValue, out valueAttributes, ValueTransformation.Raw);

			if ((value & mask) > 0)
			{
				value &= ~mask;
			}
			else
			{
				value |= mask;
			}

			// The toggled value is written only when the read quality is not Bad, so a failed read
			// never writes a computed value.
			if ((valueAttributes.Quality & RuntimeQualities.Bad) != RuntimeQualities.Bad)
			{
				mStatus.SetInt64Value(ValueSelection.WriteValue, value, valueAttributes, ValueTransformation.Raw);
				mDriver.WriteItem(mStatusItem);
			}
			System.Threading.Monitor.Exit(this);
		}

		/// <summary>
		/// Writes hodnota to register registr as a whole 16-bit value. The preceding read only
		/// supplies valueAttributes, and the write goes out without a quality check.
		/// </summary>
		private void SetValue(long hodnota, int registr)
		{
			System.Threading.Monitor.Enter(this);
			CreateAndRegisterVariables(registr);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes valueAttributes;
			long value = mStatus.GetInt64(ValueSelection.ReadValue, out valueAttributes, ValueTransformation.Raw);
			value = hodnota;

			mStatus.SetInt64Value(ValueSelection.WriteValue, value, valueAttributes, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);
			System.Threading.Monitor.Exit(this);
		}

		/// <summary>
		/// Sets bit 0 of register 2 through SetMaskValue, then reads register registr and writes
		/// the same value back when the read quality is good.
		/// </summary>
		private void SetValuetoeeprom(int registr)
		{
			System.Threading.Monitor.Enter(this);
			shortvalue = 0x0001;
			SetMaskValue(0x0001, 0x0001, 2);
			CreateAndRegisterVariables(registr);
			mDriver.UpdateItem(mStatusItem);

			long value = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
			if ((attributes.Quality & RuntimeQualities.Bad) != RuntimeQualities.Bad)
			{
				mStatus.SetInt64Value(ValueSelection.WriteValue, value, attributes, ValueTransformation.Raw);
				mDriver.WriteItem(mStatusItem);
			}
			System.Threading.Monitor.Exit(this);
		}

		/// <summary>
		/// Parses the text box as a number and checks it against min..max before rounding, so 25.4
		/// passes and is sent as 25. Convert.ToInt64 rounds halves to even, so 2.5 becomes 2. "MSB"
		/// writes into the high byte, "LSB" into the low byte, and anything else writes the whole
		/// word, always to register reg - 1. Out-of-range or unparsable text shows the allowed
		/// range and restores lastvalue.
		/// </summary>
		private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
		{     
			try
			{
				double valnew = Convert.ToDouble(control.Text);
				if ((valnew >= min) && (valnew <= max))
				{
					if (pos == "MSB")
					{
						// Example: text "25" gives 25 << 8 = 0x1900, which the 0xFF00 mask places
						// in the high byte and leaves the low byte unchanged.
						shortvalue = (ushort)(Convert.ToInt64(valnew) << 8);
						SetMaskValue(0xFF00, shortvalue, reg - 1);
					}
					else if (pos == "LSB")
					{
						shortvalue = (ushort)(Convert.ToInt64(valnew));
						SetMaskValue(0x00FF, shortvalue, reg - 1);
					}
					else
					{
						shortvalue = (ushort)(Convert.ToInt64(valnew));
						SetMaskValue(0xFFFF, shortvalue, reg - 1);
					}
					// Remembered so that a later rejected entry can put this accepted text back
					// into its control.
					lastvalue = control.Text;
				}
				else
				{
					string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					string title = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					control.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				string title = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				control.Text = lastvalue;
			}
		}

		/// <summary>
		/// Chooses the channel by the string in FormMain.COMCHANNEL. "Serial" uses mSerialChannel
		/// and disables the web settings menu, while "TCP" and "TCPGate" both use mTCPChannel. If
		/// no string matches, mDriver is not assigned here. Afterwards the driver's
		/// MaxTelegramDuration is set to FormTransferChannel.timeout milliseconds.
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
		{
			if (FormMain.COMCHANNEL[channel,0] == "Serial")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = (ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel)FormTransferChannel.mSerialChannel[channel];
				mDriver.InitDriver(null);
				webSettingsToolStripMenuItem.Enabled = false;
			}

			if (FormMain.COMCHANNEL[channel, 0] == "TCP")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = (ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
			}

			if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = (ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
			}

			(mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
		}

		/// <summary>
		/// Builds one Int64 variable for a single holding register at registr. It is read with
		/// ReadHoldingRegisters and written with WriteMultipleRegisters at the same address, on
		/// station realadresamoduluUI. Convert.ToByte throws if the station exceeds 255. The new
		/// variable replaces mStatus and mStatusItem.
		/// </summary>
		private void CreateAndRegisterVariables(int registr)
		{
			mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);

			ModbusHWAddress hwAddress = new ModbusHWAddress();
			hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
			hwAddress.AnalogType = AnalogType.Holding;
			hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
			hwAddress.ReadStartingAddress = registr;
			hwAddress.ReadQuantityInputs = 1;
			hwAddress.WriteStartingAddress = registr;
			hwAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

			mStatus.CommunicationParameters = hwAddress;
			mStatusItem = new UpdaterItem(mStatus);

			UpdaterItemsList updaterList = new UpdaterItemsList();
			updaterList.Add(mStatusItem);
			mDriver.RegisterData(updaterList);
		}

		/// <summary>
		/// Builds a block of length variables at consecutive addresses, each asking for the
		/// registers from its own address to the block end. mStatus gets the first address and is
		/// listed first. Example with 0xD5 and length 2: mStatus and element 0 use 0xD5 with
		/// quantity 2, and element 1 uses 0xD6 with quantity 1. Callers update only mStatusItem and
		/// then read m100Variables.
		/// </summary>
		private void CreateAndRegisterVariables100(int startadress, int length)
		{
			m100Variables = new Int64CommunicationVariable[length];
			UpdaterItemsList updaterList = new UpdaterItemsList();

			for (int i = 0; i < length; i++)
			{
				if (i == 0)
				{
					mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
				}
				m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

				ModbusHWAddress hwAddress = new ModbusHWAddress();
				hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
				hwAddress.AnalogType = AnalogType.Holding;
				hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
				hwAddress.ReadStartingAddress = startadress + i;
				hwAddress.ReadQuantityInputs = length - i;

				if (i == 0)
				{
					mStatus.CommunicationParameters = hwAddress;
					mStatusItem = new UpdaterItem(mStatus);
					updaterList.Add(mStatusItem);
				}

				m100Variables[i].CommunicationParameters = hwAddress;
				UpdaterItem mStatusItemTemp = new UpdaterItem(m100Variables[i]);
				updaterList.Add(mStatusItemTemp);
			}
			mDriver.RegisterData(updaterList);
		}

		/// <summary>
		/// allowwrite stays false while the reads fill the controls and is set back to true at the
		/// end. readmodule runs before the others because its showcontrol call decides which panels
		/// and tabs remain.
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

			// Initialization controls are disabled whenever the station number used for
			// communication is above 1.
			if (realadresamoduluUI > 1)
			{
				GbInitialization.Enabled = false;
			}

			allowwrite = true;
		}

		/// <summary>
		/// The serial number spans registers 0xD5 and 0xD6, with the low word first. Example:
		/// 0x0010 and 0x0002 give 0x0010 + 0x20000 = 131088.
		/// </summary>
		private void readserial()
        {
			CreateAndRegisterVariables100(0xD5, 0x02);
			mDriver.UpdateItem(mStatusItem);

            long value1 = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
			long value2 = m100Variables[1].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
			PictureSerialNumber.Text = " " + Convert.ToString(value1 + (value2 << 16));
        }

		/// <summary>
		/// Reads register 0x01. On Bad quality it shows an error and returns before the version
		/// check. Otherwise it prints the number in decimal and hex, such as 207 (CF).
		/// </summary>
		private void readfirmware()
		{
			CreateAndRegisterVariables100(0x01, 0x01);
			mDriver.UpdateItem(mStatusItem);

            int valueFw = (int)m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
            if ((attributes.Quality & RuntimeQualities.Bad) == RuntimeQualities.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }

			if (fwlist.Contains(valueFw))
			{
				TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
				toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
			}
			else
			{
				string message = "Unsupported version of firmware! Some functions may not be available.";
				string title = "Unsupported version of firmware!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				TbFirmwareHex.BackColor = System.Drawing.Color.Red;
				toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
			}
			
			LbFirmware.Text = "Firmware: ";
			TbFirmwareHex.Text = Convert.ToString(valueFw) + " (" + valueFw.ToString("X") + ")";
		}

		/// <summary>
		/// Reads register 0x00 as the module id and passes it to showcontrol even when the id is
		/// unknown. In that case showcontrol hides every id-specific group box and panel and
		/// removes the TPG, CO2 and BL tabs.
		/// </summary>
		private void readmodule()
		{
			CreateAndRegisterVariables100(0x00, 0x01);
			mDriver.UpdateItem(mStatusItem);
		
			longvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
			TbModulHexa.Text = Convert.ToString(longvalue) + " (" + longvalue.ToString("X") + ")";

			LbModul.Text = "Module id:";
			TbModulHexa.BackColor = System.Drawing.SystemColors.Control;

			// zapnuti vlastni vrstvy pro modul
			showcontrol((ushort)longvalue);

			if (!idlist.Contains(longvalue))			// neznámý modul
            {
				TbModulHexa.Text = Convert.ToString(longvalue) + " (" + longvalue.ToString("X") + ")";
				TbModulHexa.BackColor = System.Drawing.Color.Red;
				toolTip1.SetToolTip(this.TbModulHexa, "Module unsupported");
			}
		}

		/// <summary>
		/// Each array lists the ids that get one UI section. The local idlist hides the field of
		/// the same name and lacks 0x296 to 0x299. Removed tab pages are not re-added here. Example
		/// for 0x900: pushbutton panels are shown, RTC is hidden and TPTPG is removed, both DO
		/// panels are hidden, the DI panels are hidden but GboxDI stays, Gbox_Digital is hidden,
		/// TPCO2 is removed and TPBL is kept.
		/// </summary>
		private void showcontrol(ushort id)
		{
			ushort[] idlistpush = { 0x900, 0x901, 0x902, 0x920, 0x997, 0x999, 0x905 };						// panel pushbutton, panel latchenable pushbutton
			ushort[] idlistrtc = { 0x902, 0x920, 0x952, 0x955 };											// panel RTC + TPG
			ushort[] idlistdo1 = { 0x902, 0x920, 0x952, 0x955, 0x997, 0x998, 0x905 };					// panel DO1
			ushort[] idlistdo2 = { 0x920, 0x955, 0x997, 0x998 };											// panel DO2
			ushort[] idlistdi = { 0x902, 0x920, 0x952, 0x955, 0x997, 0x998, 0x297, 0x298, 0x905 };			// panel DI 
			ushort[] idlistCO2TAB = { 0x296, 0x297, 0x298, 0x299, 0x997, 0x998, 0x999, 0x905 };			// TAB CO2
			ushort[] idlist = { 0x900, 0x901, 0x902, 0x920, 0x951, 0x952, 0x955, 0x997, 0x998, 0x999, 0x905 };					// TAB NASTAVENI

			if (idlistpush.Contains(id))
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

			if (idlistrtc.Contains(id))
			{
				GboxRTC.Show();
			}
			else
			{
				GboxRTC.Hide();
				tabControl1.TabPages.Remove(TPTPG);
			}

			if (idlistdo1.Contains(id))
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

			if (idlistdo2.Contains(id))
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

			

			if (idlistdi.Contains(id))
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
				// GboxDI is also used by pushbutton modules, so it is hidden only when the
				// pushbutton branch above did not show it.
				if (!idlistpush.Contains(id))
					GboxDI.Hide();
				Gbox_Digital.Hide();

			}

			if (!idlistCO2TAB.Contains(id))
            {
				GbCO2.Hide();
				tabControl1.TabPages.Remove(TPCO2);
			}

			if (!idlist.Contains(id))
			{
				tabControl1.TabPages.Remove(TPBL);
			}
		}

		/// <summary>
		/// Reads registers 0x02 and 0x03. The module address is the low byte of register 0x03. Bit
		/// 0x0100 of register 0x02 marks the box yellow with "(INIT)". Otherwise the box turns red
		/// when the address differs from the station actually addressed.
		/// </summary>
		private void readaddress()
		{
			CreateAndRegisterVariables100(0x02, 0x02);
			mDriver.UpdateItem(mStatusItem);

			long value1 = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
			long value2 = m100Variables[1].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);

			readadresamoduluUI = Convert.ToInt32(value2 & 0x00FF);

			if ((value1 & 0x0100) > 0)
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

			CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
		}

		/// <summary>
		/// The baud code is the high byte of register 0x03, whose low byte readaddress uses as the
		/// address. Codes 10 to 17 map to 1200 to 115200, and any other code turns the box red.
		/// Example: 0x0D01 gives code 13, which is 9600.
		/// </summary>
		private void readbaudrate()
		{
			CreateAndRegisterVariables100(0x03, 0x01);
			mDriver.UpdateItem(mStatusItem);

			CbBaudrate.BackColor = System.Drawing.SystemColors.Window;

			longvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);

			br = Convert.ToInt16((longvalue & 0xFF00) >> 8);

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
		/// Sets form size and control visibility for the "lite", "service" and "user" modes. Any
		/// other value of FormMain.programuser leaves the form unchanged.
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
		/// Disables ReadingTimer so that its ticks do not run during the sequence, and calls
		/// DoEvents so the "Writing..." text paints before the blocking sleeps. Up to three tries
		/// each set bit 0 of register 2 and read the register back. When bit 0x0200 is set, the try
		/// counts as success. Without success, each try sleeps three times the timeout, so 500 ms
		/// gives up to 4.5 s in all.
		/// </summary>
		private void writealltoeeprom()
		{
			ReadingTimer.Enabled = false;
			BtWriteAllToEeprom.Text = "Writing...";
			Application.DoEvents();
			bool written = false;
			for (int zapis = 0; zapis < 3; zapis++)
			{
				SetMaskValue(0x0001, 0x0001, 2);
				System.Threading.Thread.Sleep(FormTransferChannel.timeout);
				CreateAndRegisterVariables100(0x02, 0x01);
				mDriver.UpdateItem(mStatusItem);
				System.Threading.Thread.Sleep(FormTransferChannel.timeout);
				longvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
				if ((longvalue & 0x0200)>0)
				{
					// Mask 0 with value 0 leaves every bit as read, so register 3 is read and
					// written back unchanged.
					SetMaskValue(0, 0, 0x0003);
					System.Threading.Thread.Sleep(FormTransferChannel.timeout);
					{
						string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
						string title = "Writing to EEPROM finished";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						written = true;
						break;
					}
				}
				System.Threading.Thread.Sleep(FormTransferChannel.timeout);
			}
			// Reached with written still false only when none of the three tries saw bit 0x0200
			// set.
			if (!written)
			{
				string message = "Cannot write to EEPROM!";
				string title = "Writing to EEPROM finished";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
			}
			BtWriteAllToEeprom.Text = "Write all to eeprom";
			Application.DoEvents();
			ReadingTimer.Enabled = true;
		}
	}
}
