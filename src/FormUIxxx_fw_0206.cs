/*
 * Builds a Windows Forms window for one Modbus device, reading and writing its holding registers
 * and showing only the controls that suit the device's module id. The constructor creates a
 * ModbusUpdateDriver bound to the serial or TCP channel chosen by the caller. Each read or write
 * then replaces the shared mStatus / mStatusItem (or m100Variables) with fresh variables,
 * registers them with the driver, refreshes them with UpdateItem and, for writes, sets the cache
 * value and calls WriteItem. The helpers share these fields and the attributes and longvalue
 * fields, so each one reads whatever the most recent Create… call registered. Loading the form
 * reads firmware, user mode, module id, address, baud rate and settings, then starts ReadingTimer;
 * keys F5, F8, F9 and F1 refresh, save to EEPROM, reset and open help.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;

namespace Caldelio
{
	public partial class FormUIxxx_fw_0206 : Form
	{

	/// <summary>
	/// Holding register numbers passed as Modbus addresses. Several names share one register, for
	/// example statusLSB and statusMSB (2), setpresencemode and setdaynightmode (19), rtchodiny and
	/// rtcden (77), so they can stand for different bits or bytes of the same 16-bit word.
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
	private int decplaces1 = 48 ;
	private int decplaces2 = 49 ;
	private int decplaces3 = 50 ;
	private int decplaces4 = 51 ;
	private int decplaces5 = 52 ;
	private int decplaces6 = 53 ;
	private int decplaces7 = 54 ;
	private int step1 = 56 ;
	private int step2 = 57 ;
	private int step3 = 58 ;
	private int step4 = 59 ;
	private int mbtimeout = 60 ;
	private int showmode = 61 ;
	private int showtime = 62 ;
	private int editreturntime = 62 ;
	private int instantedit = 63 ;
	private int quckeditmodenumber = 63 ;
	private int longpushtime = 64 ;
	private int allowedoperationmodes = 65 ;
	private int presencemodeeditmask = 66 ;
	private int daynightmodeeditmask = 66 ;
	private int fanmodeeditmask = 67 ;
	private int remotelocalsymbols0 = 70 ;
	private int remotelocalsymbols1 = 71 ;
	private int remotelocalsymbols2 = 72 ;
	private int displaysymbols0 = 73 ;
	private int displaysymbols1 = 74 ;
    private int displaysymbols2 = 75;
	private int rtcsekundy = 76 ;
	private int rtchodiny = 77 ;
	private int rtcden = 77 ;
	private int rtcdatum = 78 ;
	private int rtcmesic = 78 ;
	private int rtcrok = 79 ;
	private int remote0 = 80 ;
	private int remote0symbols0 = 81 ;
	private int remote0symbols1 = 82 ;
	private int remote0symbols2 = 83 ;
	private int remote1 = 84 ;
	private int remote1symbols0 = 85 ;
	private int remote1symbols1 = 86 ;
    private int remote1symbols2 = 87;
    private int remote2 = 88;
	private int remote2symbols0 = 89 ;
	private int remote2symbols1 = 90 ;
	private int remote2symbols2 = 91 ;
    private int remote3 = 92;
    private int remote3symbols0 = 93;
    private int remote3symbols1 = 94;
    private int remote3symbols2 = 95;
	private int remote4 = 96 ;
    private int remote4symbols0 = 97;
    private int remote4symbols1 = 98;
    private int remote4symbols2 = 99;

    /// <summary>
    /// Firmware values that readfirmware accepts as supported; a register 1 value of 206 colours
    /// the firmware box green, and any other value raises a warning.
    /// </summary>
    private List<int> fwlist = new List<int>() { 206 };

    private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Order matters: channel must be set before CreateAndOpenChannelAndDriver indexes
		/// FormMain.COMCHANNEL with it, and InitializeComponent must run first because the serial
		/// branch disables a menu item.
		/// </summary>
		public FormUIxxx_fw_0206(FormTransferChannel frmTransfer)
		{
			channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			// konstruktor
			InitializeComponent();
			CreateAndOpenChannelAndDriver();
		}
// maskovana cast promenne
private void SetMaskValue(long mask, long setvalue, int adress)
{
	// Read-modify-write of one register: only the bits in mask are replaced, and the rest keep the
	// value just read from the device.
	CreateAndRegisterVariables(adress);
	mDriver.UpdateItem(this.mStatusItem);
	longvalue = mStatus.GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.None);
	// If the read reports a hardware error, nothing is written, so a stale or zero value never
	// overwrites the register.
	if ((attributes.Quality&RuntimeValueQuality.HardwareReadWriteError)==RuntimeValueQuality.HardwareReadWriteError)
	{
		MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
	}
	else
	{
	// Example: register 3 holds 0x0D05, mask 255, setvalue 20 gives 0x0D00 | 0x14 = 0x0D14.
	// setvalue is ORed in as given, so any bits it has outside mask are set too.
	longvalue = longvalue & ~mask;
	longvalue = longvalue | setvalue;
	mStatus.SetInt64Value(ValueSelection.Cache, longvalue, attributes, ValueTransformation.None);
	mDriver.WriteItem(this.mStatusItem);
	} 
}
// bit stav rele
private void SetRelayValue(long mask)
{
	// The lock on this is also taken by SetValue and SetValuetoeeprom, so these calls cannot
	// replace the shared mStatus / mStatusItem while one of the others is between its read and its
	// write.
	System.Threading.Monitor.Enter(this);//ochrana pri prilis rychlem odesilani zprav na kanal

	CreateAndRegisterVariables(relay);
	mDriver.UpdateItem(this.mStatusItem);
	RuntimeValueAttributes valueattributes;
	long value = mStatus.GetInt64(ValueSelection.DeviceValue, out valueattributes, ValueTransformation.None);

	// Toggles the mask bits of the relay register. Example: value 0b0101, mask 0b0001 gives
	// 0b0100. With a multi-bit mask, all mask bits are cleared if any one is set, and otherwise
	// all are set.
	if((value & mask) >0)
	{
	value = value & ~mask;
	}
	else
	{
	value = value | mask;
	}

	// The toggled value is written only when the read succeeded, so a failed read does not push a
	// guessed relay state.
	if ((valueattributes.Quality&RuntimeValueQuality.HardwareReadWriteError)!=RuntimeValueQuality.HardwareReadWriteError)
	{
		mStatus.SetInt64Value(ValueSelection.Cache, value, valueattributes, ValueTransformation.None);
		mDriver.WriteItem(this.mStatusItem);
	}

	System.Threading.Monitor.Exit(this);
}
// stav polozky
private void SetValue(long hodnota, int registr)
{
	// Writes hodnota as the whole register value. The read before it only supplies valueattributes
	// for SetInt64Value, and the value read is discarded.
	System.Threading.Monitor.Enter(this);//ochrana pri prilis rychlem odesilani zprav na kanal
	// The finally block releases the lock even if the driver throws, so later locked calls cannot
	// block forever.
	try
	{

	CreateAndRegisterVariables(registr);
	mDriver.UpdateItem(this.mStatusItem);
	RuntimeValueAttributes valueattributes;
	long value = mStatus.GetInt64(ValueSelection.DeviceValue, out valueattributes, ValueTransformation.None);
	value = hodnota;
	
	mStatus.SetInt64Value(ValueSelection.Cache, value, valueattributes, ValueTransformation.None);
	mDriver.WriteItem(this.mStatusItem);

	}
	finally
	{
	System.Threading.Monitor.Exit(this);
	}

}
		
/// <summary>
/// Sets bit 0 of register 2 first, then reads register registr and writes the same value back, so
/// the device receives a write of its current contents.
/// </summary>
private void SetValuetoeeprom(int registr)
{
	System.Threading.Monitor.Enter(this);//ochrana pri prilis rychlem odesilani zprav na kanal
	shortvalue=1;
	SetMaskValue(1,1,2);
	CreateAndRegisterVariables(registr);
	mDriver.UpdateItem(this.mStatusItem);
	long value=mStatus.GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.None);
		
	mStatus.SetInt64Value(ValueSelection.Cache, value, attributes, ValueTransformation.None);
	mDriver.WriteItem(this.mStatusItem);

	System.Threading.Monitor.Exit(this);

}

/// <summary>
/// The channel type string chooses the channel array: "Serial" uses mSerialChannel, while "TCP" and
/// "TCPGate" both use mTCPChannel. Only the serial branch disables web settings.
/// </summary>
private void CreateAndOpenChannelAndDriver()
{
	if(FormMain.COMCHANNEL[channel, 0] == "Serial")
	{
	// vytvoreni driveru
	mDriver = new ModbusUpdateDriver();
	mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
	mDriver.InitDriver(null);
	webSettingsToolStripMenuItem.Enabled = false;
	}
	if(FormMain.COMCHANNEL[channel, 0] == "TCP")
	{
	mDriver = new ModbusUpdateDriver();
	mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
	mDriver.InitDriver(null);
	}
	if(FormMain.COMCHANNEL[channel, 0] == "TCPGate")
	{
	mDriver = new ModbusUpdateDriver();
	mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
	mDriver.InitDriver(null);
	}
	(mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
}

/// <summary>
/// Builds a fresh variable for a single 16-bit holding register at station realadresamoduluUI. It
/// is read with ReadHoldingRegisters and written with WriteMultipleRegisters at the same address.
/// It replaces mStatus and mStatusItem, so callers use these right after this call.
/// </summary>
private void CreateAndRegisterVariables(int registr)
{
	this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0);
	ModbusHWAddress address = new ModbusHWAddress();
	// Convert.ToByte throws OverflowException for a station address outside 0 to 255.
	address.StationNumber = Convert.ToByte(realadresamoduluUI);
	address.AnalogType = AnalogType.Type16Bit;
	address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
	address.ReadStartingAddress = registr;
	address.ReadQuantityInputs = 1;
	address.WriteStartingAddress = registr;
	address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
	mStatus.CommunicationParameters = address;
	this.mStatusItem = new UpdaterItem(mStatus);
	UpdaterItemsList list = new UpdaterItemsList();
	list.Add(mStatusItem);
	mDriver.RegisterData(list);
}

/// <summary>
/// Registers length variables for consecutive registers. Element i starts at startadress + i and
/// reads length − i registers. Example: (2, 2) gives element 0 reading registers 2 and 3, and
/// element 1 reading register 3. No write address is set, so these variables are only read.
/// </summary>
private void CreateAndRegisterVariables100(int startadress, int length)
{
	m100Variables = new Int64CommunicationVariable[length];
	UpdaterItemsList list = new UpdaterItemsList();
	for (int i = 0; i < length; i++)
	{
		// mStatus is created only on the first pass and shares element 0's address (see below).
		// Callers refresh mStatusItem and then read m100Variables.
		if (i == 0 )
		{
			this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0);
		}
		m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0);
		ModbusHWAddress address = new ModbusHWAddress();
		address.StationNumber = Convert.ToByte(realadresamoduluUI);
		address.AnalogType = AnalogType.Type16Bit;
		address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
		address.ReadStartingAddress = (startadress + i);
		address.ReadQuantityInputs = (length - i);
		if (i == 0 )
		{
			mStatus.CommunicationParameters = address;
			this.mStatusItem = new UpdaterItem(mStatus);
			list.Add(mStatusItem);
		}
		m100Variables[i].CommunicationParameters = address;
		UpdaterItem item = new UpdaterItem(m100Variables[i]);
		list.Add(item);
	}
	mDriver.RegisterData(list);
}

private void readsettings()
{
	// allowwrite stays false while the reads below fill the controls and is set to true again only
	// after all of them finish.
	allowwrite = false;
	readfirmware();
	readusermode();
	readmodule();
	readaddress();
	readbaudrate();
	readnastaveni();
 	// For any device address above 1, the initialization group is disabled.
 	if (realadresamoduluUI >1 )
	{
		GbInitialization.Enabled = false;
	}

	allowwrite = true;
}

private void readfirmware()
{
	// Reads register 1 as the firmware number.
	CreateAndRegisterVariables100(1,1);
	mDriver.UpdateItem(this.mStatusItem);
	int firmware = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.None));
	// On a read error, the method returns before the fwlist check, so no unsupported-firmware
	// warning is added to the error.
	if ((attributes.Quality&RuntimeValueQuality.HardwareReadWriteError)==RuntimeValueQuality.HardwareReadWriteError)
	{
		MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
		LbFirmware.Text = "Firmware: ";
		TbFirmwareHex.Text = "Read error!";
		TbFirmwareHex.BackColor = Color.Red;
		return;
	}

    if (fwlist.Contains(firmware))
    {
        TbFirmwareHex.BackColor = Color.LightGreen;
        toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
    }
    else
    {
        MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
        TbFirmwareHex.BackColor = Color.Red;
        toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
    }
	LbFirmware.Text = "Firmware: ";
	// Example: firmware 206 is shown as "206 (CE)", in decimal and then hexadecimal.
	TbFirmwareHex.Text = Convert.ToString(firmware)  + " (" + string.Format("{0:X}",firmware) + ")";
}

private void readmodule()
{
	// Register 0 holds the module id that selects the visible controls.
	CreateAndRegisterVariables100(0,1);
	mDriver.UpdateItem(this.mStatusItem);
	longvalue = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.None);
	TbModulHexa.Text = Convert.ToString(longvalue) +" ("+string.Format("{0:X}",longvalue)+")";
    string[] stringlist = this.Text.Split('(');
    LbModul.Text = "Module id:";
    TbModulHexa.BackColor = SystemColors.Control;
    // The cast to ushort keeps the low 16 bits of the value read.
    showcontrol((ushort)longvalue);
}
/// <summary>
/// The order of these blocks matters because later blocks show or hide panels that earlier blocks
/// already set. For example, Panel_DO2 is hidden for an id that is not in id_do1;
/// Gb_Digital_DigitalOutputs stays shown for every id in id_dout.
/// </summary>
private void showcontrol(ushort id)
{
    ushort[] id_digital = { 512, 513, 514, 544, 577, 578, 581, 663, 665, 1537, 1538, 1568, 1601, 1602, 1605, 1793, 1794, 1824, 1857, 1858, 1861 };
    ushort[] id_rtc_tpo = { 514, 544, 578, 581, 594, 597, 610, 613, 626, 629, 642, 645, 1538, 1568, 1602, 1605, 1618, 1621, 1634, 1637, 1650, 1653, 1666, 1669, 1794, 1824, 1858, 1861, 1874, 1877, 1890, 1893, 1906, 1909, 1922, 1925, 4640, 4677 };
    ushort[] id_dout = { 514, 544, 578, 581, 594, 597, 610, 613, 626, 629, 642, 645, 663, 664, 1538, 1568, 1602, 1605, 1618, 1621, 1634, 1637, 1650, 1653, 1666, 1669, 1794, 1824, 1858, 1861, 1874, 1877, 1890, 1893, 1906, 1909, 1922, 1925, 4609, 4640, 4673, 4677 };
    ushort[] id_do1 = { 544, 581, 597, 613, 629, 645, 663, 664, 1568, 1605, 1621, 1637, 1653, 1669, 1824, 1861, 1877, 1893, 1909, 1925, 4609, 4640, 4673, 4677 };
    ushort[] id_do2 = { 514, 544, 581, 594, 597, 613, 626, 629, 645, 663, 664, 1568, 1605, 1621, 1637, 1653, 1669, 1824, 1861, 1877, 1893, 1909, 1925, 4609, 4640, 4673, 4677 };
    ushort[] id_do3 = { 4609, 4640, 4673, 4677 };
    ushort[] id_di2 = { 1537, 1538, 1568, 1601, 1602, 1605, 1617, 1618, 1621, 1633, 1634, 1637, 1649, 1650, 1653, 1665, 1666, 1669, 1793, 1794, 1824, 1857, 1858, 1861, 1873, 1874, 1877, 1889, 1890, 1893, 1905, 1906, 1909, 1921, 1922, 1925 };

    ushort[] id_do1do2 = { 514, 544, 578, 581, 594, 597, 610, 613, 626, 629, 642, 645, 4609, 4640, 4673, 4677 };

    // An id outside id_digital also hides Gbox_Digital, which later blocks can show again.
    if (Array.IndexOf(id_digital, id) != -1) { 
        Panel_PushButton.Show(); PanelLatchPUSH.Show(); GbKnobSettings.Show(); Gb_Digital_Digitalinputs.Show(); }
    else
    { Panel_PushButton.Hide(); PanelLatchPUSH.Hide(); GbKnobSettings.Hide(); Gb_Digital_Digitalinputs.Hide(); Gbox_Digital.Hide(); }

    if (Array.IndexOf(id_rtc_tpo, id) != -1) { 
        GboxRTC.Show(); Gbox_TPO.Show(); timeScheduleToolStripMenuItem.Visible = true; } 
    else { 
        // The Show branches never add tab pages back, so a tab removed here stays removed for the
        // life of the form, even if a later F5 refresh reads a different id.
        GboxRTC.Hide(); Gbox_TPO.Hide(); tabControl1.TabPages.Remove(TpTPG); timeScheduleToolStripMenuItem.Visible = false;}

    if (Array.IndexOf(id_dout, id) != -1) {
        Panel_DO1.Show(); PanelDO1.Show(); Gb_Digital_DigitalOutputs.Show(); Gbox_Digital.Show(); }
    else {
        Panel_DO1.Hide(); PanelDO1.Hide(); Gb_Digital_DigitalOutputs.Hide(); tabControl1.TabPages.Remove(TpDigital); }

    if (Array.IndexOf(id_do1, id) != -1) {
        Panel_DO2.Show(); PanelDO2.Show(); Gb_Digital_DigitalOutputs.Show(); Gbox_Digital.Show(); }
    else {
        // Gb_Digital_DigitalOutputs stays visible when the id is in id_dout, even though it is not
        // in id_do1.
        Panel_DO2.Hide(); PanelDO2.Hide(); if (Array.IndexOf(id_dout, id) == -1) Gb_Digital_DigitalOutputs.Hide(); }

    if (Array.IndexOf(id_do2, id) != -1) {
        PanelLatchDI1.Show(); PanelLatchDI2.Show(); Panel_DI1.Show(); Panel_DI2.Show(); PanelDO1.Show(); Gb_Digital_Digitalinputs.Show(); Gb_Digital_DigitalOutputs.Show(); Gbox_Digital.Show(); }
    else
    { PanelLatchDI1.Hide(); PanelLatchDI2.Hide(); Panel_DI1.Hide(); Panel_DI2.Hide(); Panel_DO2.Hide(); PanelDO2.Hide(); Gb_Digital_Digitalinputs.Hide(); if (Array.IndexOf(id_dout, id) == -1) Gb_Digital_DigitalOutputs.Hide(); }

    if (Array.IndexOf(id_do3, id) != -1) {
        // Every id in id_do3 is also in id_do2, so the previous block has already shown Panel_DI2
        // and PanelLatchDI2. For example, id 4640 ends with these two hidden and Panel_DO3 shown.
        Panel_DO3.Show(); Gbox_Digital.Show(); Panel_DI2.Hide(); PanelLatchDI2.Hide(); }
    else {
        Panel_DO3.Hide(); tabControl1.TabPages.Remove(TpSunBlind); }

    if (Array.IndexOf(id_di2, id) != -1) {
        // For ids in id_di2, the CF firmware panel takes the place of the address, new-address and
        // baud rate panels.
        Panel_CFFirmware.Show(); Panel_Address.Hide(); Panel_NewAddress.Hide(); Panel_Address.Hide(); Panel_Baudrate.Hide(); }
    else 
    {  Panel_CFFirmware.Hide(); Panel_Address.Show(); Panel_NewAddress.Show(); Panel_Address.Show(); Panel_Baudrate.Show();
    }

    // The DI1, DI2 and push-button count labels appear only for ids in id_do1do2.
    if (Array.IndexOf(id_do1do2, id) != -1) 
    {  LbDI1Count.Show(); LbDI2Count.Show(); LbPushCount.Show();  }
    else
    {  LbDI1Count.Hide(); LbDI2Count.Hide(); LbPushCount.Hide(); }
}

private void readaddress()
{
	// Reads register 2 (status) and register 3, whose low byte is the device address. Example:
	// register 3 = 0x0D14 gives address 20.
	CreateAndRegisterVariables100(2,2);
	mDriver.UpdateItem(this.mStatusItem);
	long statusM = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.None);
	long adresa = m100Variables[1].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.None);
	readadresamoduluUI = Convert.ToInt32(adresa & 0x000000FF);
	// Status bit 0x0100 marks the INIT state and turns the box yellow. Otherwise, an address that
	// differs from the one this form connects to turns red.
	if ((statusM & 0x0100)>0)
	{
		TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
		TbAddress.BackColor = Color.Yellow ;
	}
	else
	{
		TbAddress.Text = Convert.ToString(readadresamoduluUI) ;
		TbAddress.BackColor = SystemColors.Control;

		if(readadresamoduluUI != realadresamoduluUI)
		{
			TbAddress.BackColor = Color.Red;
		}
	}
	CbNewAddress.Text = Convert.ToString(readadresamoduluUI) ;
}

private void readbaudrate()
{
	// The baud rate code is the high byte of register 3, the same register that holds the address
	// in its low byte. Example: 0x0D14 gives code 13, shown as "9600". Codes 10 to 17 are mapped,
	// and any other code turns the box red.
	CreateAndRegisterVariables100(3,1);
	mDriver.UpdateItem(this.mStatusItem);
	CbBaudrate.BackColor = SystemColors.Window;
	longvalue = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.None);
	br = Convert.ToInt16((longvalue & 0x0000FF00)>>8);
	if (br==10) {CbBaudrate.Text = "1200"    ;}
	else if (br==11) {CbBaudrate.Text = "2400"    ;}
	else if (br==12) {CbBaudrate.Text = "4800"    ;}
	else if (br==13) {CbBaudrate.Text = "9600"    ;}
	else if (br==14) {CbBaudrate.Text = "19200"    ;}
	else if (br==15) {CbBaudrate.Text = "38400"   ;}
	else if (br==16) {CbBaudrate.Text = "57600"   ;}
	else if (br==17) {CbBaudrate.Text = "115200"  ;}
	else CbBaudrate.BackColor = Color.Red;
}

/// <summary>
/// Each known programuser value sets the form size and the visibility of baud rate, size buttons,
/// initialization group and tabs. Any other value leaves them as they are.
/// </summary>
private void readusermode()
{
    if (FormMain.programuser=="lite")
    {
        ChangeFormSize(310, 470);
        LbBaudrate.Visible = false;
        CbBaudrate.Visible = false;
        GbInitialization.Visible = false;
        PbMinSize.Visible = false;
        PbMaxSize.Visible = false;
        tabControl1.Visible = false;
    }
    if (FormMain.programuser=="service")
    {
        ChangeFormSize(765, 590);
        LbBaudrate.Visible = true;
        CbBaudrate.Visible = true;
        GbInitialization.Visible = true;
        PbMinSize.Visible = true;
        PbMaxSize.Visible = true;
        tabControl1.Visible = true;
    }
    if (FormMain.programuser=="user")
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
//	called by void readsettings();
private void readnastaveni()
{
    readtemperature();
}
private void writealltoeeprom()
{
	// ReadingTimer is stopped during the save and re-enabled on both the success path and the
	// failure path.
	ReadingTimer.Enabled = false;
	// Setting bit 0 of register 2 starts the save. The loop then polls register 2 up to three
	// times, 100 ms apart, for bit 0x0200.
	SetMaskValue(1,1,2);
	for(int wait=0 ; wait<3 ; wait++)
	{
	CreateAndRegisterVariables100(2,1);
	mDriver.UpdateItem(this.mStatusItem);
	longvalue = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.None);

	if((longvalue & 0x0200)>0)
	{
		// With mask 0 and setvalue 0, this reads register 10 and writes the same value back
		// unchanged.
		SetMaskValue(0,0,10);
		MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
		ReadingTimer.Enabled = true;
		return;
	}
	System.Threading.Thread.Sleep(100);
	}
	// After three polls without bit 0x0200, about 300 ms plus bus time, the save is reported as
	// failed.
	MessageBox.Show("Cannot write to EEPROM!", "Writing to EEPROM finished", MessageBoxButtons.OK);
	ReadingTimer.Enabled = true;
}

private void FormUI_Load(object sender, EventArgs e)
{
	 bordersize = System.Windows.Forms.SystemInformation.FrameBorderSize.Width;
	 // realadresamoduluUI must be set before readsettings, because every register variable uses it
	 // as its station number.
	 realadresamoduluUI = FormTransferChannel.adress;
     // readusermode also runs again inside readsettings.
     readusermode();
	 readsettings();
	 createresumedata();
	 ReadingTimer.Enabled = true;
}
private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
{
	// provede se po uzavreni okna
	frmTransfer.BlockRemove(realadresamoduluUI);
	Popis p = new Popis();
	p.Remove(channel,realadresamoduluUI);

	ReadingTimer.Enabled = false;
}
private void FormUI_Activated(object sender, EventArgs e)
{
	// okno aktivovano
        if (this.WindowState == FormWindowState.Minimized)
        {
            Application.DoEvents();
        }
}

private void FormUI_KeyDown(object sender, KeyEventArgs e)
{
	if(e.KeyCode == Keys.F5 )
	{//aktualizace
	// F5 refreshes the current tab first and then rereads all settings.
	tabControl1_SelectedIndexChanged(sender, e);
	readsettings();
	}
	if(e.KeyCode == Keys.F8 )
	{//prepis do eeprom
	writealltoeeprom();
	}
	if(e.KeyCode == Keys.F9 )
	{//restart modulu
	reset();
	}
	if(e.KeyCode == Keys.F1)
	{//help
	// F1 opens topic 400 of modcomtool.chm from the application folder.
	Help.ShowHelp(this, Application.StartupPath.ToString()+"\\modcomtool.chm", HelpNavigator.TopicId, "400");		
	}

}

private void CbNewAddress_Enter(object sender, EventArgs e)
{
	// Remembers the current address text so an invalid entry can be restored.
	lastvalue= CbNewAddress.Text;
}

private void CbNewAddress_Leave(object sender, EventArgs e)
{
	try
	{
		// Accepted range is 1 to 255. Example: "300" restores the previous text, and "20" calls
		// SetMaskValue(255, 20, 3), which changes only the low byte of register 3 and keeps the
		// baud code. Non-numeric text or values beyond the Int16 range make Convert throw, and the
		// catch below restores the text.
		if( Convert.ToInt16(CbNewAddress.Text)>255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
		{
			CbNewAddress.Text = lastvalue;
		}
		else
		{
			ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);		
			SetMaskValue(255,value,3);
			lastvalue  = CbNewAddress.Text;
		}
	}
	catch(Exception) 
	{
		DialogResult result = MessageBox.Show("Address not set!", "Address not set!", MessageBoxButtons.OK , MessageBoxIcon.Error );
		CbNewAddress.Text = lastvalue;
	}
}

private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
{
	try
	{
		// Same check and write as the Leave handler, so picking an entry from the list writes the
		// address immediately.
		if( Convert.ToInt16(CbNewAddress.Text)>255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
		{
			CbNewAddress.Text = lastvalue;
		}
		else
		{
			ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);			
			SetMaskValue(255,value,3);
			lastvalue  = CbNewAddress.Text;
		}
	}
	catch(Exception) 
	{
		DialogResult result = MessageBox.Show("Address not set!", "Address not set!", MessageBoxButtons.OK , MessageBoxIcon.Error );
		CbNewAddress.Text = lastvalue;
	}
}

}
}
