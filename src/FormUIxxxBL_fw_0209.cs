/*
 * A Windows Forms dialog that reads and writes single Modbus holding registers on one module, over
 * the serial or TCP channel picked in the constructor. Every access follows one pattern. A helper
 * builds fresh communication variables for a register or a block and registers them with mDriver,
 * replacing the shared mStatus, mStatusItem and m100Variables fields. The caller then updates or
 * writes mStatusItem and reads the result back from those variables. readsettings runs the read
 * steps in a fixed order, filling controls and showing or hiding panels and tabs by the module id.
 * Writes are read-modify-write on bit masks, and writealltoeeprom sets a command bit and polls for
 * a completion bit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0209 : Form
	{
		/// <summary>
		/// Register numbers on the module. Where two names share a number (2, 6, 19, 25, 62, 63,
		/// 66, 77, 78), they address the same register.
		/// </summary>
		private int statusLSB = 2;
		private int statusMSB = 2;
		private int serialportsettings = 4;
		/// <summary>
		/// The register whose bits SetRelayValue toggles.
		/// </summary>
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
		private int extcorrtemp = 217;
		private int showmode2 = 218;

		/// <summary>
		/// Firmware numbers that readfirmware marks as supported. Any other number only shows a
		/// warning, and reading continues.
		/// </summary>
		private List<int> fwlist = new List<int> { 209 };
		/// <summary>
		/// Module ids that readmodule accepts. An id outside this list is still passed to
		/// showcontrol before it is marked red.
		/// </summary>
		private List<long> idlist = new List<long> { 2304, 2305, 2306, 2336, 2385, 2304, 2386, 2389, 2455, 2456, 2457, 662, 663, 664, 665, 2309, 515, 2307, 516, 518, 517 };

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The channel index comes from the static FormTransferChannel.kanal, not from frmTransfer.
		/// InitializeComponent must run first because CreateAndOpenChannelAndDriver disables a
		/// designer menu item for serial channels.
		/// </summary>
		public FormUIxxxBL_fw_0209(FormTransferChannel frmTransfer)
		{
			channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();
			CreateAndOpenChannelAndDriver();
		}

		/// <summary>
		/// Read-modify-write of one register: the bits in mask are cleared and setvalue is ORed in.
		/// The result lands in the shared longvalue and attributes fields. No lock is taken here,
		/// although SetValuetoeeprom calls it while holding one.
		/// </summary>
		private void SetMaskValue(long mask, long setvalue, int adress)
		{
			CreateAndRegisterVariables(adress);
			mDriver.UpdateItem(mStatusItem);
			longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
			// On a bad read the register is left untouched, so a stale value is never written
			// back.
			if ((attributes.Quality & ValueQuality.Bad) > 0U)
			{
				MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
			}
			else
			{
				// Example: register 0x1234, mask 0xFF00, setvalue 0x0500 gives 0x0034, then
				// 0x0534. setvalue is not masked, so any bits it has outside mask are set too.
				longvalue = longvalue & ~mask;
				longvalue |= setvalue;
				mStatus.SetInt64Value(ValueSelection.UnprocessedValue, longvalue, attributes);
				mDriver.WriteItem(mStatusItem);
			}
		}

		/// <summary>
		/// Toggles the mask bits in the relay register under a lock on this form. The lock matters
		/// because each step replaces the shared mStatus and mStatusItem.
		/// </summary>
		private void SetRelayValue(long mask)
		{
			Monitor.Enter(this);
			CreateAndRegisterVariables(relay);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			long longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
			// If any mask bit is set, all mask bits are cleared; otherwise all are set. Example:
			// value 0x1, mask 0x3 gives 0x0; value 0x0 gives 0x3.
			if ((longvalue & mask) > 0)
			{
				longvalue &= ~mask;
			}
			else
			{
				longvalue |= mask;
			}
			// On a bad-quality read the toggle is dropped silently, with no message.
			if ((attributes.Quality & ValueQuality.Bad) == 0U)
			{
				mStatus.SetInt64Value(ValueSelection.UnprocessedValue, longvalue, attributes);
				mDriver.WriteItem(mStatusItem);
			}
			Monitor.Exit(this);
		}

		/// <summary>
		/// Writes hodnota to register registr as a whole value under the form lock.
		/// </summary>
		private void SetValue(long hodnota, int registr)
		{
			Monitor.Enter(this);
			CreateAndRegisterVariables(registr);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			// The read is kept only for the attributes it returns, which are passed into the
			// write. The value itself is overwritten, and quality is not checked here.
			long longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
			longvalue = hodnota;
			mStatus.SetInt64Value(ValueSelection.UnprocessedValue, longvalue, attributes);
			mDriver.WriteItem(mStatusItem);
			Monitor.Exit(this);
		}

		/// <summary>
		/// Sets bit 0 of register 2, the same command writealltoeeprom sends. It then reads
		/// register registr and writes the same value back.
		/// </summary>
		private void SetValuetoeeprom(int registr)
		{
			Monitor.Enter(this);
			shortvalue = 1;
			SetMaskValue(1, 1, 2);
			CreateAndRegisterVariables(registr);
			mDriver.UpdateItem(mStatusItem);
			long longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
			if ((attributes.Quality & ValueQuality.Bad) == 0U)
			{
				// The value written is the one just read, unchanged, and only when the read was
				// good.
				mStatus.SetInt64Value(ValueSelection.UnprocessedValue, longvalue, attributes);
				mDriver.WriteItem(mStatusItem);
			}
			Monitor.Exit(this);
		}

		/// <summary>
		/// Parses a text box and writes it into register reg - 1, as the high byte ("MSB"), the low
		/// byte ("LSB") or the whole 16-bit word (any other pos). On success the text is remembered
		/// in lastvalue; on failure the box reverts to it.
		/// </summary>
		private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
		{
			try
			{
				// Parsing uses the current culture. Any exception in this block, including one
				// from the driver calls, ends in the same message and revert.
				double dvalue = Convert.ToDouble(control.Text);
				if (dvalue >= min && dvalue <= max)
				{
					// Example: text "25" with "MSB" gives 25 << 8 = 0x1900 under mask 0xFF00. With
					// "LSB" it gives 0x0019 under mask 0xFF. Convert.ToInt64 rounds half to even,
					// so 2.5 becomes 2.
					if (pos == "MSB")
					{
						shortvalue = (ushort)(Convert.ToInt64(dvalue) << 8);
						SetMaskValue(0xFF00, shortvalue, reg - 1);
					}
					else if (pos == "LSB")
					{
						shortvalue = (ushort)Convert.ToInt64(dvalue);
						SetMaskValue(0xFF, shortvalue, reg - 1);
					}
					else
					{
						shortvalue = (ushort)Convert.ToInt64(dvalue);
						SetMaskValue(0xFFFF, shortvalue, reg - 1);
					}
					// Only a value that passed the range check becomes the restore point.
					lastvalue = control.Text;
				}
				else
				{
					MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", MessageBoxButtons.OK);
					control.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", MessageBoxButtons.OK);
				control.Text = lastvalue;
			}
		}

		/// <summary>
		/// Creates mDriver for the channel type stored in FormMain.COMCHANNEL[channel, 0], then
		/// sets the telegram timeout from FormTransferChannel.timeout in milliseconds.
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
		{
			if (FormMain.COMCHANNEL[channel, 0] == "Serial")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
				mDriver.InitDriver(null);
				// The web settings menu is disabled only for serial channels.
				webSettingsToolStripMenuItem.Enabled = false;
			}
			if (FormMain.COMCHANNEL[channel, 0] == "TCP")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
			}
			// "TCPGate" uses the same TCP channel array and setup as "TCP".
			if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
			}
			((mDriver.DriverParameters) as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
		}

		/// <summary>
		/// Builds one new variable for a single holding register and registers it with mDriver. It
		/// reads with function ReadHoldingRegister, quantity 1, and writes with
		/// WriteHoldingRegisters at the same address. It replaces mStatus and mStatusItem, so every
		/// register access must call it before UpdateItem or WriteItem.
		/// </summary>
		private void CreateAndRegisterVariables(int registr)
		{
			mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
			ModbusHWAddress modbusHWAddress = new ModbusHWAddress();
			// Convert.ToByte throws an OverflowException if realadresamoduluUI is outside 0..255.
			modbusHWAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
			modbusHWAddress.AnalogType = AnalogType.InputRegister;
			modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
			modbusHWAddress.ReadStartingAddress = registr;
			modbusHWAddress.ReadQuantityInputs = 1;
			modbusHWAddress.WriteStartingAddress = registr;
			modbusHWAddress.WriteFunctionCode = FunctionCode.WriteHoldingRegisters;
			this.mStatus.CommunicationParameters = modbusHWAddress;
			this.mStatusItem = new UpdaterItem(this.mStatus);
			UpdaterItemsList updaterItemsList = new UpdaterItemsList();
			updaterItemsList.Add(this.mStatusItem);
			this.mDriver.RegisterData(updaterItemsList);
		}
		/// <summary>
		/// Builds variables for length consecutive registers starting at startadress, all
		/// registered in one list. Callers update only mStatusItem and then read m100Variables, so
		/// they rely on that one read reaching every item in the list. No write address is set
		/// here.
		/// </summary>
		private void CreateAndRegisterVariables100(int startadress, int length)
		{

			m100Variables = new Int64CommunicationVariable[length];
			UpdaterItemsList updaterItemsList = new UpdaterItemsList();


			for (int i = 0; i < length; i++)
			{
				// mStatus is created only on the first pass and shares element 0's address, so
				// mStatusItem stands for the whole block.
				if (i == 0)
					mStatus = new Int64CommunicationVariable("M200 Stavy", "",ValueAccess.ReadWrite,0,Guid.Empty);
				
				m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);
				ModbusHWAddress modbusHWAddress = new ModbusHWAddress();
				modbusHWAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
				modbusHWAddress.AnalogType = AnalogType.InputRegister;
				modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
				modbusHWAddress.ReadStartingAddress = startadress + i;
				// Entry i reads length - i registers. Example: (213, 2) gives address 213 with
				// quantity 2, and 214 with quantity 1.
				modbusHWAddress.ReadQuantityInputs = length - i;

				if (i == 0)
				{
					mStatus.CommunicationParameters = modbusHWAddress;
					mStatusItem = new UpdaterItem(mStatus);
					updaterItemsList.Add(mStatusItem);
				}
				m100Variables[i].CommunicationParameters = modbusHWAddress;
				UpdaterItem updaterItem = new UpdaterItem(m100Variables[i]);
				updaterItemsList.Add(updaterItem);
			}
			mDriver.RegisterData(updaterItemsList);
		}

		/// <summary>
		/// Runs all read steps with allowwrite false, then sets it true again. readmodule runs
		/// before readaddress, readbaudrate and readusermode.
		/// </summary>
		private void readsettings()
		{
			this.allowwrite = false;
			this.readserial();
			this.readfirmware();
			this.readmodule();
			this.readaddress();
			this.readbaudrate();
			this.readusermode();
			this.readnastaveni();

			// The initialization group is disabled when the station address is above 1.
			if (realadresamoduluUI > 1)
			{
				this.GbInitialization.Enabled = false;
			}

			this.allowwrite = true;
		}
		/// <summary>
		/// Reads the serial number from registers 213 and 214. No quality check is made.
		/// </summary>
		private void readserial()
		{
			CreateAndRegisterVariables100(213, 2);
			mDriver.UpdateItem(mStatusItem);
			long msb = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			long lsb = m100Variables[1].GetInt64(ValueSelection.Value, out attributes);

			// The first register is the low word. Example: 213 = 1 and 214 = 2 give 1 + (2 << 16)
			// = 131073, shown with a leading space.
			PictureSerialNumber.Text = " " + Convert.ToString((msb + (lsb << 16)));
		}

		/// <summary>
		/// Reads the firmware number from register 1 and colours the box by whether fwlist contains
		/// it.
		/// </summary>
		private void readfirmware()
		{
			CreateAndRegisterVariables100(1, 1);
			mDriver.UpdateItem(mStatusItem);
			int fw = (int)m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			// On a bad read it returns before the supported check, so the box keeps the red error
			// state.
			if ((attributes.Quality & ValueQuality.Bad) > 0U)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				LbFirmware.Text = "Firmware: ";
				TbFirmwareHex.Text = "Read error!";
				TbFirmwareHex.BackColor = System.Drawing.Color.Red;
				return;
			}
			if (fwlist.Contains(fw))
			{
				TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
				toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
			}
			else
			{
				MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
				TbFirmwareHex.BackColor = System.Drawing.Color.Red;
				toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
			}

			LbFirmware.Text = "Firmware: ";
			// Example: 209 is shown as "209 (D1)".
			TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
		}

		/// <summary>
		/// Reads the module id from register 0, shows it in decimal and hex, and passes it to
		/// showcontrol. No quality check is made.
		/// </summary>
		private void readmodule()
		{
			CreateAndRegisterVariables100(0, 1);
			mDriver.UpdateItem(mStatusItem);
			longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
			LbModul.Text = "Module id:";
			TbModulHexa.BackColor = System.Drawing.SystemColors.Control;

			//showcontrol
			showcontrol((ushort)longvalue);

			// This check runs after showcontrol, so an unknown id still gets panels chosen from
			// the tables below.
			if (!idlist.Contains(longvalue))
			{
				TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
				TbModulHexa.BackColor = System.Drawing.Color.Red;
				toolTip1.SetToolTip(TbModulHexa, "Module unsupported");
			}
		}

		/// <summary>
		/// Shows or hides panels and tabs by whether the module id appears in each table. Example:
		/// 2304 keeps the push-button and latch panels and the TPBL tab, hides the DO, DI and RTC
		/// groups, and removes the TPTPG, TPCO2 and TPAI tabs.
		/// </summary>
		private void showcontrol(ushort id)
		{
			ushort[] latch = { 2304, 2305, 2306, 2336, 2455, 2457, 2309, 515, 2307, 517 };
			ushort[] rtc = { 2306, 2336, 2386, 2389 };
			ushort[] do1 = { 2306, 2336, 2386, 2389, 2455, 2456, 2309, 515, 2307, 516, 518, 517 };
			ushort[] do2 = { 2336, 2389, 2455, 2456 };
			ushort[] di = { 2306, 2336, 2386, 2389, 2455, 2456, 663, 664, 2309, 515, 2307, 516, 518, 517 };
			ushort[] co2 = { 2306, 2336, 2386 };
			ushort[] custom = { 662, 663, 664, 665, 2455, 2456, 2457, 2309, 518 };
			ushort[] latchrelay = { 2304, 2305, 2306, 2336, 2385, 2386, 2389, 2455, 2456, 2457, 2309, 2307 };
			ushort[] ai = { 2309, 515, 2307, 516, 518, 517 };

			if (latch.Contains(id))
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
			if (rtc.Contains(id)) { GboxRTC.Show(); }
			else
			{
				GboxRTC.Hide();
				// Removed tab pages are not added back anywhere here, so a later call with another
				// id cannot restore them.
				this.tabControl1.TabPages.Remove(TPTPG);
			}
			if (do1.Contains(id))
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
			if (do2.Contains(id))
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
			// This branch runs after the DO branches, so its else would hide Gbox_Digital and the
			// DO2 panels. In the current tables every DO1 and DO2 id is also in di, so that never
			// undoes them.
			if (di.Contains(id))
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
				// GboxDI stays visible for latch modules that have no DI.
				if (!latch.Contains(id))
					GboxDI.Hide();
				Gbox_Digital.Hide();
			}
			if (!custom.Contains(id))
			{
				GbCO2.Hide();
				tabControl1.TabPages.Remove(TPCO2);
			}
			if (!latchrelay.Contains(id))
			{
				tabControl1.TabPages.Remove(TPBL);
			}
			if (!ai.Contains(id))
			{
				GbAI.Hide();
				tabControl1.TabPages.Remove(TPAI);
				ChbPt1000.Checked = false;
			}
		}
		/// <summary>
		/// Reads registers 2 and 3. It shows the module's stored address and flags INIT mode or a
		/// mismatch with the address used for communication.
		/// </summary>
		private void readaddress()
		{
			CreateAndRegisterVariables100(2, 2);
			mDriver.UpdateItem(mStatusItem);
			long msb = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			long lsb = m100Variables[1].GetInt64(ValueSelection.Value, out attributes);

			// The address is the low byte of register 3. Example: 0x0D05 gives address 5, while
			// readbaudrate takes 0x0D = 13 from the high byte of the same register.
			readadresamoduluUI = Convert.ToInt32(lsb & 0xFF);

			// Bit 8 of register 2 marks INIT. In that case the mismatch check is skipped.
			if ((msb & 0x100) > 0) //INIT
			{
				TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
				TbAddress.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				TbAddress.Text = Convert.ToString(readadresamoduluUI);
				TbAddress.BackColor = System.Drawing.SystemColors.Control;
				// realadresamoduluUI is the station number used in every request, so red means the
				// module answered under a different stored address.
				if (readadresamoduluUI != realadresamoduluUI)
				{
					TbAddress.BackColor = System.Drawing.Color.Red;
				}
			}
			CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
		}

		/// <summary>
		/// Decodes the baud rate code from the high byte of register 3. Codes 10 to 17 map to 1200
		/// through 115200; any other code leaves the text as it was and turns the box red.
		/// </summary>
		private void readbaudrate()
		{
			CreateAndRegisterVariables100(3, 1);
			mDriver.UpdateItem(mStatusItem);
			CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			br = Convert.ToInt16(((longvalue & 0xFF00) >> 8));

			//1200 9600 19200 57600 
			//10   13   14    16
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

		/// <summary>
		/// Sizes the form and sets control visibility by FormMain.programuser. Any string other
		/// than the three checked leaves everything as it is.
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
		/// The only step here is readTPTemperature.
		/// </summary>
		private void readnastaveni()
		{
			readTPTemperature();
		}

		/// <summary>
		/// Asks the module to store its settings, trying up to three times. Each try sets bit 0 of
		/// register 2, waits, rereads register 2 and checks bit 9 (0x200).
		/// </summary>
		private void writealltoeeprom()
		{
			ReadingTimer.Enabled = false;
			BtWriteAllToEeprom.Text = "Writing...";
			// DoEvents lets the button repaint "Writing..." before the loop blocks the UI thread
			// with Sleep.
			Application.DoEvents();
			// A failed try sleeps three times, so three failures block for 9 × timeout. Example: a
			// 500 ms timeout gives at least 4.5 s.
			for (int i = 0; i < 3; i++)
			{
				SetMaskValue(1, 1, 2); //zapsat do eeprom
				System.Threading.Thread.Sleep(FormTransferChannel.timeout);

				// Register 2 is re-registered here because SetMaskValue left the single-register
				// variables in place.
				CreateAndRegisterVariables100(2, 1);
				mDriver.UpdateItem(mStatusItem);
				System.Threading.Thread.Sleep(FormTransferChannel.timeout);
				longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
				if ((longvalue & 0x200) > 0) //uspesne ulozeno do eeprom
				{
					// Mask 0 and value 0 read register 3 and write it back unchanged.
					SetMaskValue(0x0, 0x0, 3);
					System.Threading.Thread.Sleep(FormTransferChannel.timeout);
					MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
					break;
				}
				System.Threading.Thread.Sleep(FormTransferChannel.timeout);
				// The failure message appears only after the third try.
				if (i == 2)
				{
					MessageBox.Show("Cannot write to EEPROM!", "Writing to EEPROM finished", MessageBoxButtons.OK);
				}
			}
			BtWriteAllToEeprom.Text = "Write all to eeprom";
			Application.DoEvents();
			// ReadingTimer is turned on again after both success and failure.
			ReadingTimer.Enabled = true;
		}
	}
}
